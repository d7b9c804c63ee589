using System;
using System.Collections.Generic;
using System.Windows;
namespace BraveRex.Controls.OldPrimitives
{
	public class PointComparer : IComparer<Point>
	{
		private readonly PinPoint pinPoint;
		public PointComparer(PinPoint pinPoint)
		{
			this.pinPoint = pinPoint;
		}
		public int Compare(Point point1, Point point2)
		{
			PinPoint pinPoint = this.pinPoint;
			// Convert.ToInt32 rounds half to even (2.5 gives 2) and throws OverflowException
			// outside the int range.
			return Convert.ToInt32((point1 - pinPoint.Point - (point2 - pinPoint.Point)).LengthSquared);
		}
	}
}
