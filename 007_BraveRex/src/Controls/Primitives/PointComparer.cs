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

        public int Compare(Point point1, Point point2)
        {
            var p = pinPoint.Point;

            // Squared distances avoid a square root. Convert.ToInt32 rounds, so a difference of at
            // most 0.5 counts as equal, e.g. 4.3 against 4.0 gives 0.
            return Convert.ToInt32((point1 - p).LengthSquared - (point2 - p).LengthSquared);
        }

        #endregion
        #region Data

        private readonly PinPoint pinPoint;

        #endregion
    }
}
