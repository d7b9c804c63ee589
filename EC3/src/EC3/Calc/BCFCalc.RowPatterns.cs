/*
 * Works out the bolt-row geometry of a column-flange connection and helps with related stress and
 * yield-line values. BoltRowSpacing picks which end of the connection to start from using the sign
 * of the moment, and orders the bolt pitches to match. It then derives edge distances that allow
 * for stiffeners, flange thickness and weld widths. It builds one BoltRowCheck per bolt row
 * through CalcRowBounds and CalcEdgeBounds. At the end it calls MarkGoverningRows, which sets each
 * row's position class and active flag. The BCFData field supplies the stiffener and rib flags
 * that these steps read.
 */
using System.Collections.Generic;

namespace EC3.Calc
{
    public partial class BCFCalc : BaseCalc
    {
        /// <summary>
        /// Source of the rib and stiffener flags. BoltRowSpacing reads it with no null check, so it
        /// must be assigned before that method runs.
        /// </summary>
        private Data.BCFData BCFData;

        /// <summary>
        /// Calculation of shear stress
        /// </summary>
        /// <param name="VEd">Shear force on column.</param>
        /// <param name="d">BCFData selected.</param>
        [System.Runtime.CompilerServices.MethodImpl(
 				System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private double ShearStress(double VEd, CalcData d)
        {
            // The shear arm goes to Power with exponent 2.0, and the result is scaled by 0.25, VEd
            // and the looked-up factor. This is floating-point division, so a zero Modulus gives
            // an infinite or NaN value rather than an exception.
            double shearStress = 0.25 * VEd * Power(d.ShearArm, 2.0) * GetFactor(d.ShearFactor) / d.Modulus;
            return ToResult(shearStress);
        }

        /// <summary>
        /// Bending stress calculation.
        /// </summary>
        /// <param name="VEd">Shear force on column.</param>
        /// <param name="d">BCFData selected.</param>
        [System.Runtime.CompilerServices.MethodImpl(
 				System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private double BendingStress(double VEd, CalcData d)
        {
            // Same form as ShearStress but uses the bending arm and bending factor. The two
            // methods share Modulus as the divisor.
            double bendingStress = 0.25 * VEd * Power(d.BendingArm, 2.0) * GetFactor(d.BendingFactor) / d.Modulus;
            return ToResult(bendingStress);
        }

        /// <summary>
        /// Governing length of the non-circular yield pattern.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
 				System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private double NonCircularPatternLength(double e1, double m, double e, double p, double pNext)
        {
            // The running length is narrowed through Minimum by four candidates in turn. With
            // m=30, e=40, e1=50, p=80 and pNext=100, the candidates are 170, 135, 40 and 135.
            double length = 4.0 * m + 1.25 * e;
            length = Minimum(length, e1 + 2.0 * m + 0.625 * e);
            length = Minimum(length, 0.5 * p);
            length = Minimum(length, 0.5 * pNext + 2.0 * m + 0.625 * e);

            return length;
        }

        /// <summary>
        /// Governing length of the circular yield pattern.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
 				System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private double CircularPatternLength(double e1, double m, double p)
        {
            // Three candidates are narrowed through Minimum: a full circle 2πm, πm plus the pitch,
            // and πm plus twice the end distance. For m=30, p=80 and e1=50 they are about 188.5,
            // 174.2 and 194.2.
            double length = 2.0 * System.Math.PI * m;
            length = Minimum(length, System.Math.PI * m + p);
            length = Minimum(length, System.Math.PI * m + 2.0 * e1);

            return length;
        }

        /// <summary>
        /// Calculation sequence.
        /// </summary>
        /// <param name="d">BCFData selected.</param>
        [System.Runtime.CompilerServices.MethodImpl(
 				System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private List<BoltRowCheck> BoltRowSpacing(CalcData d)
        {
            List<double> pitches = new List<double>();
            bool fromUpper;

            // A positive moment keeps the pitches in their given order and measures from the upper
            // edge.
            if (d.Moment > 0.0)
            {
                for (int i = 0; i < d.BoltPitches.Count; i++)
                {
                    pitches.Add(d.BoltPitches[i]);
                }
                fromUpper = true;
            }
            else if (d.Moment < 0.0)
            {
                // A negative moment reverses the pitches so that the walk starts from the lower
                // edge.
                for (int i = d.BoltPitches.Count - 1; i >= 0; i--)
                {
                    pitches.Add(d.BoltPitches[i]);
                }
                fromUpper = false;
            }
            else
            {
                double s = 0.0;
                for (int i = 0; i < d.BoltPitches.Count; i++)
                {
                    s += d.BoltPitches[i];
                }
                // With no pitches this is 0.0/0, which gives NaN. The comparison below is then
                // false, so an empty list with zero moment takes the lower-start branch.
                double a = s / d.BoltPitches.Count;
                // UpperDistance appears on both sides, so this really compares half of Height with
                // the mean pitch. For example, Height 300 with pitches 80 and 100 gives 150 > 90,
                // so the order stays top-down.
                if (d.UpperDistance + d.Height / 2 > d.UpperDistance + a)
                {
                    for (int i = 0; i < d.BoltPitches.Count; i++)
                    {
                        pitches.Add(d.BoltPitches[i]);
                    }
                    fromUpper = true;
                }
                else
                {
                    for (int i = d.BoltPitches.Count - 1; i >= 0; i--)
                    {
                        pitches.Add(d.BoltPitches[i]);
                    }
                    fromUpper = false;
                }
            }
            // Geometry for the chosen start side. e1 is the first edge distance and p2/h are the
            // far-end reference. pp1 is the start edge adjusted for stiffener or web. e2 and
            // dimensionsofplate are the stiffener widths at the start and far ends.
            double e1 = 0.0;
            double p2 = 0.0;
            double e3 = d.WebThickness;
            double e2 = 0.0;
            double dimensionsofplate = 0.0;
            double firstEdge = 0.0;
            double h = 0.0;
            double p1 = 0.0;
            double lastEdge = 0.0;
            double pp1 = 0.0;
            // Both widths add a weld or radius allowance on each side, hence the factor of 2.
            double plateWidth = d.PlateWidth + CalcUtils.GetWeldWidth(d.PlateWeld) * 2;
            double ribWidth = d.SectionWidth + CalcUtils.GetRadWidth(d.SectionRadius) * 2;

            bool isRibUpper = false;
            bool isRibLower = false;

            // The two branches mirror each other. Whatever is "upper" here becomes "lower" in the
            // other branch, including the rib flags.
            if (fromUpper)
            {

                isRibUpper = BCFData.IsRibUpper;
                isRibLower = BCFData.IsRibLower;

                e1 = d.UpperEdge;
                firstEdge = d.UpperEdge;
                pp1 = d.UpperEdge;
                p1 = d.UpperDistance;
                lastEdge = d.LowerDistance;

                if (BCFData.StiffenerUpper.IsPresent)
                {
                    // Stiffener width counts its weld on both faces. A flange-type stiffener also
                    // takes the flange thickness off the usable edge distance.
                    e2 = d.UpperStiffenerThickness + CalcUtils.GetWeldWidth(d.UpperStiffenerWeld) * 2;
                    if (BCFData.StiffenerUpper.IsFalnge)
                    {
                        e1 -= d.UpperFlangeThickness;
                    }
                }

                // For a flange stiffener, pp1 shrinks by flange, stiffener and one weld. Otherwise
                // it grows by the web thickness and its weld.
                if (BCFData.StiffenerUpper.IsPresent && BCFData.StiffenerUpper.IsFalnge)
                {
                    pp1 -= d.UpperFlangeThickness;
                    pp1 -= d.UpperStiffenerThickness;
                    pp1 -= CalcUtils.GetWeldWidth(d.UpperStiffenerWeld);
                }
                else
                {
                    pp1 += d.WebThickness;
                    pp1 += CalcUtils.GetWeldWidth(d.WebWeld);
                }
                // p2 and h both start as the position of the far edge measured from the start
                // side. Only p2 is later adjusted for flange and weld.
                p2 = d.ConnectionHeight - d.LowerEdge;
                h = d.ConnectionHeight - d.LowerEdge;

                if (BCFData.StiffenerLower.IsPresent)
                {
                    dimensionsofplate = d.LowerStiffenerSize + CalcUtils.GetWeldWidth(d.LowerStiffenerWeld) * 2;
                    if (BCFData.StiffenerLower.IsFalnge)
                    {
                        p2 += d.LowerFlangeThickness;
                        e3 = d.LowerStiffenerThickness;
                    }
                }
            }
            else
            {
                // Rib flags are swapped so that isRibUpper always refers to the start side.
                isRibUpper = BCFData.IsRibLower;
                isRibLower = BCFData.IsRibUpper;
                e1 = d.LowerEdge;
                firstEdge = d.LowerEdge;
                p1 = d.LowerDistance;
                lastEdge = d.UpperDistance;
                pp1 = d.LowerEdge;

                if (BCFData.StiffenerLower.IsPresent)
                {
                    e2 = d.LowerStiffenerThickness + CalcUtils.GetWeldWidth(d.LowerStiffenerWeld) * 2;
                    if (BCFData.StiffenerLower.IsFalnge)
                    {
                        e1 -= d.LowerFlangeThickness;
                    }
                }

                if (BCFData.StiffenerLower.IsPresent && BCFData.StiffenerLower.IsFalnge)
                {
                    pp1 -= d.LowerFlangeThickness;
                    pp1 -= d.LowerStiffenerThickness;
                    pp1 -= CalcUtils.GetWeldWidth(d.LowerStiffenerWeld);
                }
                else
                {
                    pp1 += d.WebThickness;
                    pp1 += CalcUtils.GetWeldWidth(d.WebWeld);
                }
                p2 = d.ConnectionHeight - d.UpperEdge;
                h = d.ConnectionHeight - d.UpperEdge;
                if (BCFData.StiffenerUpper.IsPresent)
                {
                    dimensionsofplate = d.UpperStiffenerThickness + CalcUtils.GetWeldWidth(d.UpperStiffenerWeld) * 2;
                    if (BCFData.StiffenerUpper.IsFalnge)
                    {
                        p2 += d.UpperFlangeThickness;
                        e3 = d.UpperStiffenerThickness;
                    }
                }
            }

            // Applied after the branch, so the web weld adjusts e1 and p2 the same way for either
            // side.
            e1 -= CalcUtils.GetWeldWidth(d.WebWeld);
            p2 += CalcUtils.GetWeldWidth(d.WebWeld);

            List<BoltPitch> boltPitches = new List<BoltPitch>();

            // The walk starts at the first row distance and accumulates pitches. With p1=60,
            // pitches [80, 90] and lastEdge 50, the entries are (60,60,80), (80,140,90) and
            // (90,230,50).
            double cDistance = p1;
            for (int i = 0; i < pitches.Count; i++)
            {
                if (i == 0)
                {
                    boltPitches.Add(new BoltPitch(cDistance, cDistance, pitches[i]));
                }
                else
                {
                    boltPitches.Add(new BoltPitch(pitches[i - 1], cDistance, pitches[i]));
                }
                cDistance += pitches[i];
            }

            if (pitches.Count > 0)
            {
                // The extra entry stands for the last row, so N pitches yield N+1 entries and N+1
                // rows.
                boltPitches.Add(new BoltPitch(pitches[pitches.Count - 1], cDistance, lastEdge));
            }

            List<BoltRowCheck> resultList = new List<BoltRowCheck>();

            double dimensionofplatemin = 0.0;
            // One BoltRowCheck per row. With no pitches the loop still runs once, for a single
            // row.
            for (int i = 0; i < pitches.Count + 1; i++)
            {
                bool resultBy_e3 = false;
                bool resultBy_e1 = false;

                // GetRowSpacing returns the minimum plate dimension for row i and reports through
                // the two ref flags whether e3 or e1 governed it. That is why the flags are reset
                // on every pass.
                dimensionofplatemin = GetRowSpacing(boltPitches, i, e1, p2, ref resultBy_e3, ref resultBy_e1);

                if (pitches.Count == 0)//field is emty
                {
                    p1 = firstEdge;
                }
                else
                {
                    p1 = boltPitches[i].Position;
                }

                BoltRowCheck result = new BoltRowCheck();

                result.RowGeometry = CalcRowBounds(p1, e1, pp1, p2, firstEdge, h, plateWidth, e2, dimensionsofplate, dimensionofplatemin,
                    d.FlangeThickness, d.ColumnWebThickness);

                // The last argument pair is the flange outstand on one side of the web, (flange
                // width − web thickness)/2, together with the web thickness.
                result.FlangeGeometry = CalcEdgeBounds(p1, e1, p2, h, isRibUpper, isRibLower, ribWidth, dimensionofplatemin,
                    (d.ColumnFlangeWidth - d.ColumnWebThickness) / 2, d.ColumnWebThickness);

                // Because p2 already had the web weld added, the weld cancels here. The result is
                // the far edge minus the row position minus half of e3, and both geometries share
                // it.
                result.FlangeGeometry.RemainingDistance = result.RowGeometry.RemainingDistance = p2 - CalcUtils.GetWeldWidth(d.WebWeld) - p1 - e3 / 2;

                result.RowGeometry.ResultByE3 = resultBy_e3;
                result.RowGeometry.ResultByE1 = resultBy_e1;
                // True when the row is nearer the start edge, e1 + p1, than the far reference, p2
                // − p1.
                result.FlangeGeometry.IsCloserToStart = result.RowGeometry.IsCloserToStart = (e1 + p1) < (p2 - p1);

                // The end rows report their outer edge distance as E1. With a single row both
                // conditions hold, and lastEdge is written last, so it wins.
                if (i == 0)
                {
                    result.FlangeGeometry.E1 = result.RowGeometry.E1 = p1;
                }
                if (i == pitches.Count)
                {
                    result.FlangeGeometry.E1 = result.RowGeometry.E1 = lastEdge;
                }

                resultList.Add(result);
            }
            // Classification runs on the finished list, because it compares rib distances across
            // all rows.
            MarkGoverningRows(resultList);
            return resultList;
        }

        /// <summary>
        /// Marks the end rows and the rows with the smallest margins.
        /// </summary>
        /// <param name="rowDataList">List of RowData</param>
        [System.Runtime.CompilerServices.MethodImpl(
 				System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void MarkGoverningRows(List<BoltRowCheck> rowDataList)
        {
            // An empty list would make the rowDataList[0] reads below throw.
            if (rowDataList.Count < 1)
                return;

            int cyput = -1;
            // Sentinels of ±100000 bound the search. Rib distances beyond that magnitude are never
            // chosen.
            double minput = 100000;

            int cmin = -1;
            double minult = -100000;

            // The scan only happens when the first row has a nonzero upper rib distance. It picks
            // the smallest positive distance (cyput) and the negative one closest to zero (cmin).
            if (rowDataList[0].FlangeGeometry.UpperRibDistance != 0.0)
            {
                for (int i = 0; i < rowDataList.Count; i++)
                {
                    if (rowDataList[i].FlangeGeometry.UpperRibDistance > 0.0 && rowDataList[i].FlangeGeometry.UpperRibDistance < minput)
                    {
                        minput = rowDataList[i].FlangeGeometry.UpperRibDistance;
                        cyput = i;
                    }
                    if (rowDataList[i].FlangeGeometry.UpperRibDistance < 0.0 && rowDataList[i].FlangeGeometry.UpperRibDistance > minult)
                    {
                        minult = rowDataList[i].FlangeGeometry.UpperRibDistance;
                        cmin = i;
                    }

                }
            }

            int c3put = -1;
            double min3put = 100000;

            int c3min = -1;
            double min3ult = -100000;

            // Same search for the lower rib, gated in the same way on the first row's value.
            if (rowDataList[0].FlangeGeometry.LowerRibDistance != 0.0)
            {
                for (int i = 0; i < rowDataList.Count; i++)
                {
                    if (rowDataList[i].FlangeGeometry.LowerRibDistance > 0.0 && rowDataList[i].FlangeGeometry.LowerRibDistance < min3put)
                    {
                        min3put = rowDataList[i].FlangeGeometry.LowerRibDistance;
                        c3put = i;
                    }
                    if (rowDataList[i].FlangeGeometry.LowerRibDistance < 0.0 && rowDataList[i].FlangeGeometry.LowerRibDistance > min3ult)
                    {
                        min3ult = rowDataList[i].FlangeGeometry.LowerRibDistance;
                        c3min = i;
                    }
                }
            }


            // Rows that already have a position are left alone. Only None becomes EndRow for the
            // first or last index, or InnerRow otherwise.
            for (int i = 0; i < rowDataList.Count; i++)
            {
                if (rowDataList[i].FlangeGeometry.Position == RowPosition.None)
                {
                    if (i == 0 || i == rowDataList.Count - 1)
                        rowDataList[i].FlangeGeometry.Position = RowPosition.EndRow;
                    else
                        rowDataList[i].FlangeGeometry.Position = RowPosition.InnerRow;
                }
            }

            // The "> 0" tests skip both the −1 "not found" value and index 0. Index 0 is handled
            // by the end-row checks below.
            if (cyput > 0)
            {
                rowDataList[cyput].FlangeGeometry.Position = RowPosition.RowAdjacentToStiffener;
            }
            if (cmin > 0)
            {
                rowDataList[cmin].FlangeGeometry.Position = RowPosition.RowAdjacentToStiffener;
            }
            if (c3put > 0)
            {
                rowDataList[c3put].FlangeGeometry.Position = RowPosition.RowAdjacentToStiffener;
            }
            if (c3min > 0)
            {
                rowDataList[c3min].FlangeGeometry.Position = RowPosition.RowAdjacentToStiffener;
            }
            // These run after the inner checks, so a chosen last row ends up as
            // EndRowAdjacentToStiffener. A −1 index cannot match Count − 1 here, because the list
            // is non-empty.
            if (cyput == 0 || cyput == rowDataList.Count - 1)
            {
                rowDataList[cyput].FlangeGeometry.Position = RowPosition.EndRowAdjacentToStiffener;
            }
            if (cmin == 0 || cmin == rowDataList.Count - 1)
            {
                rowDataList[cmin].FlangeGeometry.Position = RowPosition.EndRowAdjacentToStiffener;
            }
            if (c3put == 0 || c3put == rowDataList.Count - 1)
            {
                rowDataList[c3put].FlangeGeometry.Position = RowPosition.EndRowAdjacentToStiffener;
            }
            if (c3min == 0 || c3min == rowDataList.Count - 1)
            {
                rowDataList[c3min].FlangeGeometry.Position = RowPosition.EndRowAdjacentToStiffener;
            }

            // The Count check always holds. Row 0 is active unless it is an end row next to a
            // stiffener.
            if (rowDataList.Count >= 0 && rowDataList[0].FlangeGeometry.Position != RowPosition.EndRowAdjacentToStiffener)
            {
                rowDataList[0].FlangeGeometry.IsActive = true;
            }
            // The last row is made active whenever there are at least two rows, whatever its
            // position.
            if (rowDataList.Count - 1 > 0)
            {
                rowDataList[rowDataList.Count - 1].FlangeGeometry.IsActive = true;
            }
            // Inner rows are activated only if their Position is already Limited, since this
            // method never assigns Limited itself.
            for (int i = 1; i < rowDataList.Count - 1; i++)
            {
                if (rowDataList[i].FlangeGeometry.Position == RowPosition.Limited)
                {
                    rowDataList[i].FlangeGeometry.IsActive = true;
                }
            }
        }
    }
}
