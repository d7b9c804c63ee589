/*
 * Orders figure connections by the squared length of their figures' vectors, taking the longer of
 * the two when both figures are present.
 */
using System;
using System.Collections.Generic;
using BraveRex.OldControls.Figures;

namespace BraveRex.OldControls.Primitives {
    internal class AxisAngleComparer : IComparer<FigureConnection> {
        public int Compare(FigureConnection item1, FigureConnection item2) {
            // The double difference is rounded to the nearest int, so a difference of 0.3 gives 0
            // (equal) and 2.7 gives 3.
            return Convert.ToInt32(GetLengthSquared(item1) - GetLengthSquared(item2));
        }

        private static double GetLengthSquared(FigureConnection item) {
            var hasFirst = item.GetFirstFigure() != null;
            var hasSecond = item.GetSecondFigure() != null;
            if (hasFirst && hasSecond) {
                return Math.Max(item.GetFirstFigure().Vector.LengthSquared, item.GetSecondFigure().Vector.LengthSquared);
            }
            if (hasFirst) {
                return item.GetFirstFigure().Vector.LengthSquared;
            }
            if (hasSecond) {
                return item.GetSecondFigure().Vector.LengthSquared;
            }
            // A connection with neither figure has no length to rank, so comparing it throws.
            throw new ArgumentNullException("Unable to compare given objects.");
        }
    }
}
