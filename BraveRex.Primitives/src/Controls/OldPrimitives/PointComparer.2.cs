/*
 * Orders points by squared distance from the pin's current position, nearest first, reading the
 * pin on every call so moving it changes later orderings.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace BraveRex.Controls.OldPrimitives
{
    public class PointComparer : IComparer<Point> {
        private readonly PinPoint pinPoint;
        public PointComparer(PinPoint pinPoint) {
            this.pinPoint = pinPoint;
        }
        public int Compare(Point point1, Point point2) {
            Point pt = pinPoint.Point;
            return (point1 - pt).LengthSquared.CompareTo
                ((point2 - pt).LengthSquared);
        }
    }
}
