/*
 * Sorts arrow pairs by the squared length of the longer arrow in each pair. A pair must hold at
 * least one arrow.
 */
using System;
using System.Collections.Generic;
using System.Windows;
namespace BraveRex.Controls.Arrows
{
	internal class ArrowPairComparer : IComparer<ArrowPair>
	{
		public int Compare(ArrowPair pair1, ArrowPair pair2)
		{
			if (pair1 == null || pair2 == null)
			{
				throw new ArgumentNullException();
			}
			// The difference is rounded to an int, so 9 against 4 gives 5, and gaps under 0.5
			// compare as equal.
			return Convert.ToInt32(GetLengthSquared(pair1) - GetLengthSquared(pair2));
		}
		private static double GetLengthSquared(ArrowPair pair)
		{
			bool hasFirst = pair.GetFirst() != null;
			bool hasSecond = pair.GetSecond() != null;
			if (hasFirst && hasSecond)
			{
				double lengthSquared = pair.GetFirst().Vector.LengthSquared;
				Vector vector = pair.GetSecond().Vector;
				return Math.Max(lengthSquared, vector.LengthSquared);
			}
			if (hasFirst)
			{
				return pair.GetFirst().Vector.LengthSquared;
			}
			if (hasSecond)
			{
				return pair.GetSecond().Vector.LengthSquared;
			}
			throw new ArgumentException();
		}
	}
}
