using System;
using System.Collections.Generic;

namespace BraveRex.Controls.Internal
{
    /// <summary>
    /// Orders pairs by the longer of their two vectors' squared lengths.
    /// </summary>
    internal class VectorPairComparer : IComparer<VectorPair>
    {
        #region IComparer

        public int Compare(VectorPair first, VectorPair second)
        {
            if (first == null || second == null)
                throw new ArgumentNullException();

            if (first == second)
                return 0;

            var difference = MathExtensions.Round(GetLongestSquaredLength(first) - GetLongestSquaredLength(second), BraveRex.Constants.RoundFactor);

            if (difference != 0d)
                return Convert.ToInt32(MathExtensions.Ceiling(difference));

            // With equal lengths, a pair missing a vector sorts after the other; otherwise -1 is
            // returned, so two distinct pairs never compare equal here.
            if (first.GetFirst() == null || first.GetSecond() == null)
                return 1;

            return -1;
        }

        #endregion

        #region Helpers

        private static double GetLongestSquaredLength(VectorPair pair)
        {
            var hasFirst = pair.GetFirst() != null;
            var hasSecond = pair.GetSecond() != null;

            if (hasFirst && hasSecond)
                return Math.Max(pair.GetFirst().Vector.LengthSquared, pair.GetSecond().Vector.LengthSquared);

            if (hasFirst)
                return pair.GetFirst().Vector.LengthSquared;

            if (hasSecond)
                return pair.GetSecond().Vector.LengthSquared;

            // A pair with neither vector cannot be ranked and throws.
            throw new ArgumentException();
        }

        #endregion
    }
}
