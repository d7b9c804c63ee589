/*
 * Extends ExtendedDimension with a start point, a collection of dimension figures, and its own
 * string-keyed geometry and label lists, which only this class or its subclasses can replace.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using BraveRex.OldControls.Customization;
using BraveRex.OldControls.Figures;

namespace BraveRex.OldControls.Primitives {
	public class MultiDimension : ExtendedDimension {
		public Point StartPoint { get; private set; }
		public DimensionFigureCollection Figures { get; set; }
		protected internal override List<KeyValuePair<string, Geometry>> Geometries { get; protected set; }
		protected internal override List<KeyValuePair<string, LabelDescription>> Labels { get; protected set; }
	}
}
