/*
 * Holds one bolt group's layout: upper, lower, right and left distances, a width, and two spacing
 * lists. Values are read-only after construction, and the BoltData constructor forwards its fields
 * unchanged to the main one.
 */
using System.Collections.Generic;
using EC3.Data;

namespace EC3.Calc.CalcHelper
{
	public class BoltParameters
	{
		#region Fields

		private double upper;
		private double lower;
		private double right;
		private double left;
		private double width;
		private List<double> distanceList;
		private List<double> disColList;
		#endregion

		#region Properties

		public double Upper
		{
			get { return upper; }
		}

		public double Lower
		{
			get { return lower; }
		}

		public double Right
		{
			get { return right; }
		}

		public double Left
		{
			get { return left; }
		}

		public List<double> DistanceList
		{
			get { return distanceList; }
		}

		public List<double> DisColList
		{
			get { return disColList; }
		}

		public double Width
		{
			get { return width; }
		}
		#endregion

		#region Constructors (1)

		/// <summary>
		/// Both lists are kept by reference, not copied, so later edits to the caller's lists, or
		/// to those returned by DistanceList and DisColList, show up in this object; null lists are
		/// accepted as given.
		/// </summary>
		public BoltParameters(double upper, double lower, double right, double left,double width, List<double> listd, List<double> listcol)
		{
			this.upper = upper;
			this.lower = lower;
			this.right = right;
			this.left = left;
			this.distanceList = listd;
			this.disColList =listcol;
			this.width = width;
		}

		/// <summary>
		/// The layout of the given bolts: their end distances, side distances (right, left), gauge
		/// and the row and column spacing lists.
		/// </summary>
		public BoltParameters(EC3.Data.BoltData bd)
			: this(bd.DistanceUpper, bd.DistanceLower, bd.DistanceSideRight, bd.DistanceSide, bd.Width, bd.ListSpaces, bd.ListSpacesColumn)
		{
		}

		#endregion
	}
}
