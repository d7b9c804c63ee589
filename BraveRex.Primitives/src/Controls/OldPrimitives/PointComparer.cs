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
			// Orders points by their squared distance to the pin point.
			return (point1 - pinPoint.Point).LengthSquared.CompareTo((point2 - pinPoint.Point).LengthSquared);
		}
	}
}
