/*
 * Orders connection points by the squared length of their longer neighbouring segment, or the only
 * one when a single side exists.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace BraveRex.Controls.OldPrimitives
{
    internal class VectorPairComparer : IComparer<ConnectionPoint> {
        public int Compare(ConnectionPoint first, ConnectionPoint second) {
            if (first == null || second == null)
                throw new ArgumentNullException();
            // Convert.ToInt32 rounds the difference, so lengths closer than 0.5 compare equal; for
            // example, 4.3 and 4.0 give 0. A difference beyond int range throws OverflowException.
            return Convert.ToInt32(GetLengthSquared(first) - GetLengthSquared(second));
        }

        private static double GetLengthSquared(ConnectionPoint pair) {
            IDimensionSegment firstVector = pair.PrecedingElement;
            IDimensionSegment secondVector = pair.FollowingElement;
            bool hasFirst = firstVector != null;
            bool hasSecond = secondVector != null;
            if (hasFirst && hasSecond)
                return Math.Max(firstVector.Vector.LengthSquared, secondVector.Vector.LengthSquared);
            if (hasFirst)
                return firstVector.Vector.LengthSquared;
            if (hasSecond)
                return secondVector.Vector.LengthSquared;
            // A point with neither neighbouring segment has no length to compare, so it is
            // rejected.
            throw new ArgumentException();
        }
    }
}
