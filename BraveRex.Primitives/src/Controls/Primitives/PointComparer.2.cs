/*
 * Sorts points by how near they are to a pin point, closest first.
 */
namespace BraveRex.Controls.Primitives
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using BraveRex.Controls.Properties;
    using BraveRex.Dimensions;
    using BraveRex.Figures;
    using System;
    using netDxf;

    public class PointComparer : IComparer<Point>
    {
        private readonly PinPoint pinPoint;

        public PointComparer(PinPoint pinPoint)
        {
            this.pinPoint = pinPoint;
        }

        /// <summary>
        /// Compares the squared distances of the two points from the pin point.
        /// </summary>
        public int Compare(Point point1, Point point2)
        {
            // The pin is read on every call, so moving it between sorts changes the order; squared
            // lengths give the same order as distances without needing a square root.
            var offset = pinPoint.Point;
            return (point1 - offset).LengthSquared.CompareTo((point2 - offset).LengthSquared);
        }
    }
}
