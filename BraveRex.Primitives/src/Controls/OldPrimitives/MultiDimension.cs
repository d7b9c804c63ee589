/*
 * Holds the state of a multi-part dimension: its start point, its figures, and the named
 * geometries and labels that the base type reads through the overridden properties.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
namespace BraveRex.Controls.OldPrimitives
{
	public partial class MultiDimension : ExtendedDimension
	{
		private Point startPoint;
		private DimensionFigureCollection figures;
		private List<KeyValuePair<string, Geometry>> geometries;
		private List<KeyValuePair<string, LabelDescription>> labels;
		public DimensionFigureCollection Figures
		{
			get
			{
				return figures;
			}
			set
			{
				figures = value;
			}
		}
		public Point StartPoint
		{
			get
			{
				return startPoint;
			}
			// Only code inside this class can move the start point.
			private set
			{
				startPoint = value;
			}
		}
		/// <summary>
		/// Each entry pairs a string key with a geometry. Only this type and derived types can
		/// replace the list.
		/// </summary>
		protected internal override List<KeyValuePair<string, Geometry>> Geometries
		{
			get
			{
				return geometries;
			}
			protected set
			{
				geometries = value;
			}
		}
		protected internal override List<KeyValuePair<string, LabelDescription>> Labels
		{
			get
			{
				return labels;
			}
			protected set
			{
				labels = value;
			}
		}
	}
}
