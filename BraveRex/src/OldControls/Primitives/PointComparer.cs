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
            // The squared distances are compared directly, so any difference between them
            // orders the points, whatever its size.
            var result = vector1.LengthSquared.CompareTo(vector2.LengthSquared);
            return result;
        }
    }
}
