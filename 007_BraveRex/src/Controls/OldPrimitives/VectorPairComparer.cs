using System;
using System.Collections.Generic;
using System.Windows;

namespace BraveRex.Controls.OldPrimitives
{
    internal class VectorPairComparer : IComparer<VectorPair> {
        public int Compare(VectorPair first, VectorPair second) {
            if (first == null || second == null)
                throw new ArgumentNullException();
            // Orders pairs by their longer vector's squared length; the difference is rounded to
            // int, so pairs within half a unit compare as equal.
            return Convert.ToInt32(GetLengthSquared(first) - GetLengthSquared(second));
        }

        private static double GetLengthSquared(VectorPair pair) {
            DimensionVector firstVector = pair.GetFirst();
            DimensionVector secondVector = pair.GetSecond();
            bool hasFirst = firstVector != null;
            bool hasSecond = secondVector != null;
            if (hasFirst && hasSecond)
                return Math.Max(firstVector.Vector.LengthSquared, secondVector.Vector.LengthSquared);
            if (hasFirst)
                return firstVector.Vector.LengthSquared;
            if (hasSecond)
                return secondVector.Vector.LengthSquared;
            // A pair with neither vector set has no length to compare and is rejected.
            throw new ArgumentException();
        }
    }
}
