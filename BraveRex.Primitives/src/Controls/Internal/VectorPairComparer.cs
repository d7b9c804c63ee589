/*
 * Orders connection points by the squared length of the longer of their incoming and outgoing
 * vectors. The length difference is rounded before its sign is taken. On a tie, only the first
 * argument is checked: if it lacks either vector it sorts after the other point.
 */
using System;
using System.Collections.Generic;

namespace BraveRex.Controls.Internal
{
    internal class VectorPairComparer : IComparer<Primitives.ConnectionPoint>
    {
        #region IComparer

        public int Compare(Primitives.ConnectionPoint first, Primitives.ConnectionPoint second)
        {
            if (first == null || second == null)
                throw new ArgumentNullException();

            if (first == second)
                return 0;

            // Rounding with the shared factor makes near-equal lengths count as a tie, so they
            // fall through to the tie-break below.
            var difference = MathExtensions.Round(GetLongestSquaredLength(first) - GetLongestSquaredLength(second), BraveRex.Constants.RoundFactor);

            if (difference != 0d)
                return Math.Sign(difference);

            if (first.Incoming == null || first.Outgoing == null)
                return 1;

            return -1;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Picks the larger squared length when both vectors exist, for example 9 and 16 give 16; a
        /// point with no vectors throws.
        /// </summary>
        private static double GetLongestSquaredLength(Primitives.ConnectionPoint pair)
        {
            var hasFirst = pair.Incoming != null;
            var hasSecond = pair.Outgoing != null;

            if (hasFirst && hasSecond)
                return Math.Max(pair.Incoming.Vector.LengthSquared, pair.Outgoing.Vector.LengthSquared);

            if (hasFirst)
                return pair.Incoming.Vector.LengthSquared;

            if (hasSecond)
                return pair.Outgoing.Vector.LengthSquared;

            throw new ArgumentException();
        }

        #endregion
    }
}
