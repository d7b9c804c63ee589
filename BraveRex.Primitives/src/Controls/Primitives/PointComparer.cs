/*
 * Orders points by their distance from a pin point, nearest first. The pin's current Point is read
 * on each comparison, so moving the pin changes later results.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace BraveRex.Controls.Primitives
{
    public class PointComparer : IComparer<Point>
    {
        #region Constructor

        public PointComparer(PinPoint pinPoint)
        {
            this.pinPoint = pinPoint;
        }

        #endregion

        #region IComparer

        /// <summary>
        /// Points equally far from the pin compare as 0, even when they differ.
        /// </summary>
        public int Compare(Point point1, Point point2)
        {
            var p = pinPoint.Point;

            // Squared distances avoid a square root.
            return (point1 - p).LengthSquared.CompareTo((point2 - p).LengthSquared);
        }

        #endregion
        #region Data

        private readonly PinPoint pinPoint;

        #endregion
    }
}
