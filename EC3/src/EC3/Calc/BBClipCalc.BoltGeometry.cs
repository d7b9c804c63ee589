using System;
using System.Collections.Generic;
using System.Linq;

namespace EC3.Calc
{
    using global::System.Runtime.CompilerServices;
    using Data;

    public partial class BBClipCalc : BaseCalc
    {
        #region Method
        /// <summary>
        /// Check if the cross-beam is not placed between the inside flanges of the beam main
        /// </summary>
        /// <param name="b">CrossBeam data object</param>
        /// <returns>True if the cross-beam is not placed between the inside flanges of the beam main</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsOutsideBeamMainFlanges(BBClipData b)
        {
            if (!IsOneSideClip(b) && !IsTwoSideClip(b))
                return false;
            if (GetUpperDistance(b) < GetMainBeam(b).FlangeThickness)
                return true;
            return GetLowerDistance(b) < GetMainBeam(b).FlangeThickness;
        }
        /// <summary>
        /// Check if the cross-beam is not placed between the inside flanges of the column
        /// </summary>
        /// <param name="b">CrossBeam data object</param>
        /// <returns>True if the cross-beam is not placed between the inside flanges of the column</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsOutsideColumnFlanges(BBClipData b)
        {
            if (!IsOneSideClip(b) && !IsTwoSideClip(b))
                return false;
            if (GetUpperDistance(b) < GetFlangeThickness(GetSecondBeam(b)))
                return true;
            return GetLowerDistance(b) < GetFlangeThickness(GetSecondBeam(b));
        }
        /// <summary>
        /// Check if the cross-beam is placed at a minimal distance from the end of the beam main web
        /// </summary>
        /// <param name="b">CrossBeam data object</param>
        /// <returns>True if the cross-beam is placed at a minimal distance from the end of the beam main web</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsAtMinimalDistanceFromBeamMainWebEnd(BBClipData b)
        {
            if (GetClearance(b) < 0d)
                return true;
            if (GetUpperCopeDepth(b) < GetFlangeThickness(GetMainBeam(b)) && GetClearance(b) < 0.5 * (GetProfileWidth(GetMainBeam(b)) - GetMainBeam(b).WebThickness))
                return true;
            if (GetUpperCopeLength(b) < 0.5 * (GetProfileWidth(GetMainBeam(b)) - GetWebThickness(GetMainBeam(b))) - GetClearance(b))
                return true;
            if (GetLowerCopeLength(b) < 0.5 * (GetProfileWidth(GetMainBeam(b)) - GetWebThickness(GetMainBeam(b))) - GetClearance(b)
                && GetProfileHeight(GetSecondBeam(b)) > GetProfileHeight(b.BeamMain) - GetFlangeThickness(GetMainBeam(b)))
                return true;
            if (GetSecondBeam(b).Height - GetLowerCopeDepth(b) > b.BeamMain.Height - GetFlangeThickness(GetMainBeam(b))
                && GetClearance(b) < 0.5 * (GetProfileWidth(GetMainBeam(b)) - GetWebThickness(GetMainBeam(b))))
                return true;
            return false;
        }
        /// <summary>
        /// Calculate the distance to center of gravity for the bolt section minimal 
        /// from the bolt spacings of the cross-beam side.
        /// </summary>
        /// <param name="b">Bolt data object</param>
        /// <returns>Return the calculated distance (double)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetGravityDistanceBeam(BoltData b)
        {
            // Each spacing is halved first, so a spacing list of n values becomes n half-spacings.
            var positions = new List<double>();
            double firstSum = 0d;
            double secondSum = 0d;
            for (int index = 0; index < b.ListSpaces.Count; index++)
                positions.Add(b.ListSpaces[index] / 2d);
            // With no spacings there is nothing to index, so the distance is zero.
            if (positions.Count == 0)
                return 0d;
            // secondSum starts from the first half-spacing and firstSum from the last.
            // ReduceToMidpoints then adds each pass's first midpoint to firstSum and its last
            // midpoint to secondSum.
            secondSum += positions[0];
            firstSum += positions[positions.Count - 1];
            // Each pass shortens the list by one, so the loop always ends after Count - 1 passes.
            // For spacings [60, 80]: halves [30, 40], one pass gives midpoint 35, firstSum = 40 +
            // 35 = 75 and secondSum = 30 + 35 = 65.
            while (ReduceToMidpoints(ref positions, ref firstSum, ref secondSum))
            {
            }
            return Math.Max(firstSum, secondSum);
        }
        /// <summary>
        /// Calculate the distance to center of gravity for the bolt section minimal 
        /// from the bolt spacings of the column side.
        /// </summary>
        /// <param name="b">Bolt data object</param>
        /// <returns>Return the calculated distance (double)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetGravityDistanceColumn(BoltData b)
        {
            var positions = new List<double>();
            double firstSum = 0d;
            double secondSum = 0d;
            for (int index = 0; index < b.ListSpacesColumn.Count; index++)
                positions.Add(b.ListSpacesColumn[index] / 2d);
            // An empty column spacing list gives zero instead of indexing an empty list.
            if (positions.Count == 0)
                return 0d;
            secondSum += positions[0];
            firstSum += positions[positions.Count - 1];
            // The sums are accumulated exactly as on the cross-beam side, so both sides share the
            // same rule.
            while (ReduceToMidpoints(ref positions, ref firstSum, ref secondSum))
            {
            }
            return Math.Max(firstSum, secondSum);
        }
        /// <summary>
        /// Replace the values by the midpoints of each pair of consecutive values
        /// and add the first and the last midpoint to the given sums.
        /// </summary>
        /// <param name="values">Values to reduce</param>
        /// <param name="firstSum">Sum receiving the first midpoint</param>
        /// <param name="lastSum">Sum receiving the last midpoint</param>
        /// <returns>False if no midpoint could be built</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ReduceToMidpoints(ref List<double> values, ref double firstSum, ref double lastSum)
        {
            // A list of one value (or none) yields no midpoint, which ends the callers' loops.
            // Callers rely on this to stop.
            var midpoints = new List<double>();
            for (int index = 0; index < values.Count - 1; index++)
                midpoints.Add((values[index] + values[index + 1]) / 2d);
            if (midpoints.Count == 0)
                return false;
            firstSum = firstSum + midpoints[0];
            lastSum = lastSum + midpoints[midpoints.Count - 1];
            // The shorter list replaces the caller's list through the ref parameter, so each call
            // works one level further down.
            values = midpoints;
            return true;
        }
        /// <summary>
        /// Calculate the sum of the squared distances of the bolts to the center of gravity
        /// from the bolt spacings of the cross-beam side.
        /// </summary>
        /// <param name="b">Bolt data object</param>
        /// <returns>Return the calculated sum (double)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetSquaredDistanceSumBeam(BoltData b)
        {
            var positions = new List<double>();
            double firstSum = 0d;
            double secondSum = 0d;
            for (int index = 0; index < b.ListSpaces.Count; index++)
                positions.Add(b.ListSpaces[index] / 2d);
            if (positions.Count == 0)
                return 0d;
            firstSum += positions[0];
            secondSum += positions[positions.Count - 1];
            // The arguments are swapped here compared with the gravity methods. secondSum starts
            // from the last half-spacing and takes each first midpoint, while firstSum starts from
            // the first half-spacing and takes each last midpoint.
            while (ReduceToMidpoints(ref positions, ref secondSum, ref firstSum))
            {
            }
            double offset = 0d;
            double result = 0d;
            var distances = new List<double>();
            // secondSum is the reference distance of the first bolt. Each following bolt lies at
            // the running total of spacings, so there is one distance per bolt (spacings + 1).
            distances.Add(secondSum);
            for (int index = 0; index < b.ListSpaces.Count; index++)
            {
                offset += b.ListSpaces[index];
                // Abs is needed because bolts past the reference point give negative differences.
                // For spacings [60, 80]: secondSum = 40 + 35 = 75, so the distances are 75, |75 -
                // 60| = 15 and |75 - 140| = 65.
                distances.Add(Math.Abs(secondSum - offset));
            }
            for (int index = 0; index < distances.Count; index++)
                result += Math.Pow(distances[index], 2d);
            return result;
        }
        /// <summary>
        /// Calculate the sum of the squared distances of the bolts to the center of gravity
        /// from the bolt spacings of the column side.
        /// </summary>
        /// <param name="b">Bolt data object</param>
        /// <returns>Return the calculated sum (double)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetSquaredDistanceSumColumn(BoltData b)
        {
            var positions = new List<double>();
            double firstSum = 0d;
            double secondSum = 0d;
            for (int index = 0; index < b.ListSpacesColumn.Count; index++)
                positions.Add(b.ListSpacesColumn[index] / 2d);
            // An empty column spacing list gives zero rather than indexing an empty list.
            if (positions.Count == 0)
                return 0d;
            firstSum += positions[0];
            secondSum += positions[positions.Count - 1];
            // Unlike the cross-beam side, the arguments are not swapped here. firstSum starts from
            // the first half-spacing and takes each first midpoint, and firstSum is then used as
            // the reference below.
            while (ReduceToMidpoints(ref positions, ref firstSum, ref secondSum))
            {
            }
            double offset = 0d;
            double result = 0d;
            var distances = new List<double>();
            // firstSum is the first bolt's distance, and each running spacing total gives the next
            // bolt. For spacings [60, 80]: firstSum = 30 + 35 = 65, so the distances are 65, 5 and
            // 75.
            distances.Add(firstSum);
            for (int index = 0; index < b.ListSpacesColumn.Count; index++)
            {
                offset += b.ListSpacesColumn[index];
                distances.Add(Math.Abs(firstSum - offset));
            }
            for (int index = 0; index < distances.Count; index++)
                result += Math.Pow(distances[index], 2d);
            return result;
        }
        #endregion
    }
}
