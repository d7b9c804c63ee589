using System;
using System.Collections.Generic;
using System.Windows;

namespace BraveRex.OldControls.Primitives {
    /// <summary>
    /// Orders points by squared distance from the pin point, nearest first; the pin is read on
    /// every call, so moving it changes the order.
    /// </summary>
    public class PointComparer : IComparer<Point> {
        private readonly PinPoint pinPoint;

        public PointComparer(PinPoint pinPoint) {
            this.pinPoint = pinPoint;
        }

        public int Compare(Point point1, Point point2) {
            var point = pinPoint.Point;
            var vector1 = point1 - point;
            var vector2 = point2 - point;
            // Convert.ToInt32 rounds the difference to even, so squared distances within 0.5 of
            // each other compare as equal, and a difference beyond Int32 range throws
            // OverflowException.
            var result = Convert.ToInt32(vector1.LengthSquared - vector2.LengthSquared);
            return result;
        }
    }
}
