/*
 * Turns a list of stiffener spacing values into one ApexRow per gap, and adds static accessors
 * that cast untyped objects to data classes and read or write one member. Run first orders the
 * spacings by the sign of Moment1 and records the chosen direction in _goRight. From that
 * direction it picks which input dimensions become the reference distances hbl, dl, al, bl, cc, gl
 * and the band widths ec and lbl. It then chains the spacings into Gap entries, asks SetW for each
 * row's W and two flags, and hands everything to GetLengths, which places the row position against
 * those references. The ApexData field must hold the stiffener flags before Run is called, because
 * Run reads them directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EC3.Data;

namespace EC3.Calc
{
    public partial class ApexCalc : BaseCalc
    {
        #region private fields
        /// <summary>
        /// Holds the StiffenerUpper and StiffenerLower IsPresent and IsFalnge flags that Run uses
        /// to adjust the reference distances; Run dereferences it without a null check.
        /// </summary>
        private ApexData ApexData;
        /// <summary>
        /// Set on every path through Run: true when the spacings keep input order and the
        /// upper-named inputs define the starting side, false when they are reversed and the upper
        /// and lower inputs swap roles.
        /// </summary>
        private bool _goRight;
        #endregion

        #region private methods

        /// <summary>
        /// Builds the row list for one input: orders the spacings, derives the references, then
        /// walks the gaps, returning StiffenerUpperMoments.Count + 1 rows, or a single row when
        /// there are no spacings. Overwrites _goRight on each call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<ApexRow> Run(ApexInput iapexData)
        {
            // Local copy in the chosen order, so the input list itself is never reordered.
            List<double> StiffenerUpperMoments = new List<double>();
            // A positive Moment1 keeps input order and a negative one reverses it; only exactly
            // zero falls through to the average test below.
            if (iapexData.Moment1 > 0)
            {
                for (int i = 0; i < iapexData.StiffenerUpperMoments.Count; i++)
                {
                    StiffenerUpperMoments.Add(iapexData.StiffenerUpperMoments[i]);
                }
                _goRight = true;
            }
            else if (iapexData.Moment1 < 0)
            {
                for (int i = iapexData.StiffenerUpperMoments.Count - 1; i >= 0; i--)
                {
                    StiffenerUpperMoments.Add(iapexData.StiffenerUpperMoments[i]);
                }
                _goRight = false;
            }
            else
            {
                // For a zero moment the direction comes from the mean spacing. With an empty list
                // Sum / Count is 0 / 0, which is NaN in double arithmetic, so the comparison is
                // false and the reversed branch runs over nothing.
                double Sum = 0;
                double Avg = 0;
                for (int i = 0; i < iapexData.StiffenerUpperMoments.Count; i++)
                {
                    Sum += iapexData.StiffenerUpperMoments[i];
                }

                Avg = Sum / iapexData.StiffenerUpperMoments.Count;

                // BeamHeight is on both sides and cancels, so this tests whether BeamTypeHeight /
                // 2 exceeds the mean; BeamTypeHeight 300 with spacings 100 and 120 gives 150 >
                // 110, which keeps input order.
                if (iapexData.BeamHeight + iapexData.BeamTypeHeight / 2 > iapexData.BeamHeight + Avg)
                {
                    for (int i = 0; i < iapexData.StiffenerUpperMoments.Count; i++)
                    {
                        StiffenerUpperMoments.Add(iapexData.StiffenerUpperMoments[i]);
                    }
                    _goRight = true;
                }
                else
                {
                    for (int i = iapexData.StiffenerUpperMoments.Count - 1; i >= 0; i--)
                    {
                        StiffenerUpperMoments.Add(iapexData.StiffenerUpperMoments[i]);
                    }
                    _goRight = false;
                }
            }

            #region set orthography

            // Reference distances start at zero and are filled by the branch that _goRight
            // selects; ccl keeps EdgePlatesHeight unless the far-side stiffener is present and
            // IsFalnge, in which case it becomes that stiffener's height.
            double hbl = 0;
            double lbl = 0;
            double ccl = iapexData.EdgePlatesHeight;
            double ec = 0;
            double cc = 0;
            double el = 0;
            double cl = 0;
            double dl = 0;
            double al = 0;
            double bl = 0;
            double gl = 0;
            double gt = iapexData.Beam2Height;
            // ht is the beam type width widened by one Weld6 width on each side; GetLengths
            // subtracts half of it from half of the flange width ea.
            double ht = iapexData.BeamTypeWidth + CalcUtils.GetWeldWidth(iapexData.Weld6) * 2;

            // Right direction: upper-named inputs shape the near side (hbl, cc, al, ec) and
            // lower-named inputs shape the far side (dl, lbl, ccl); the left branch mirrors this
            // with the roles exchanged.
            if (_goRight)
            {
                hbl = iapexData.EndPlateUpper;
                cc = iapexData.EndPlateUpper;
                al = iapexData.EndPlateUpper;
                bl = iapexData.KappaUpper;
                el = iapexData.BeamHeight;
                cl = iapexData.BeamThickness2;
                if (ApexData.StiffenerUpper.IsPresent)
                {
                    // Band width of the near stiffener is its height plus a weld on each face;
                    // height 100 and weld width 5 give 110.
                    ec = iapexData.StiffenerUpperHeight + CalcUtils.GetWeldWidth(iapexData.Weld5) * 2;
                    if (ApexData.StiffenerUpper.IsFalnge)
                    {
                        hbl -= iapexData.StiffenerUpperThickness;
                    }
                }
                // When the near stiffener is present as IsFalnge, al and bl are both pulled in by
                // a stiffener thickness, height and weld; otherwise both are pushed out by
                // EdgePlatesHeight plus one Weld1 width.
                if (ApexData.StiffenerUpper.IsPresent && ApexData.StiffenerUpper.IsFalnge)
                {
                    al -= iapexData.StiffenerUpperThickness;
                    al -= iapexData.StiffenerUpperHeight;
                    al -= CalcUtils.GetWeldWidth(iapexData.Weld5);
                    bl -= iapexData.StiffenerLowerThickness;
                    bl -= iapexData.StiffenerLowerHeight;
                    bl -= CalcUtils.GetWeldWidth(iapexData.Weld4);
                }
                else
                {
                    al += iapexData.EdgePlatesHeight;
                    al += CalcUtils.GetWeldWidth(iapexData.Weld1);
                    bl += iapexData.EdgePlatesHeight;
                    bl += CalcUtils.GetWeldWidth(iapexData.Weld1);
                }
                // Here dl and gl are measured back from Beam2Height by KappaUpper, and on the left
                // side by EndPlateUpper; only dl later gains a stiffener thickness and a weld.
                dl = iapexData.Beam2Height - iapexData.KappaUpper;
                gl = iapexData.Beam2Height - iapexData.KappaUpper;
                if (ApexData.StiffenerLower.IsPresent)
                {
                    lbl = iapexData.StiffenerLowerHeight + CalcUtils.GetWeldWidth(iapexData.Weld4) * 2;
                    if (ApexData.StiffenerLower.IsFalnge)
                    {
                        dl += iapexData.StiffenerLowerThickness;
                        ccl = iapexData.StiffenerLowerHeight;
                    }
                }
            }
            else
            {//Left
                hbl = iapexData.KappaUpper;
                cc = iapexData.KappaUpper;
                el = iapexData.BeamThickness2;
                cl = iapexData.BeamHeight;
                al = iapexData.KappaUpper;
                bl = iapexData.EndPlateUpper;
                if (ApexData.StiffenerLower.IsPresent)
                {
                    ec = iapexData.StiffenerLowerHeight + CalcUtils.GetWeldWidth(iapexData.Weld4) * 2;
                    if (ApexData.StiffenerLower.IsFalnge)
                    {
                        hbl -= iapexData.StiffenerLowerThickness;
                    }
                }
                if (ApexData.StiffenerLower.IsPresent && ApexData.StiffenerLower.IsFalnge)
                {
                    al -= iapexData.StiffenerLowerThickness;
                    al -= iapexData.StiffenerLowerHeight;
                    al -= CalcUtils.GetWeldWidth(iapexData.Weld4);
                    bl -= iapexData.StiffenerUpperThickness;
                    bl -= iapexData.StiffenerUpperHeight;
                    bl -= CalcUtils.GetWeldWidth(iapexData.Weld5);
                }
                else
                {
                    al += iapexData.EdgePlatesHeight;
                    al += CalcUtils.GetWeldWidth(iapexData.Weld1);
                    bl += iapexData.EdgePlatesHeight;
                    bl += CalcUtils.GetWeldWidth(iapexData.Weld1);
                }
                dl = iapexData.Beam2Height - iapexData.EndPlateUpper;
                gl = iapexData.Beam2Height - iapexData.EndPlateUpper;
                if (ApexData.StiffenerUpper.IsPresent)
                {
                    lbl = iapexData.StiffenerUpperHeight + CalcUtils.GetWeldWidth(iapexData.Weld5) * 2;
                    if (ApexData.StiffenerUpper.IsFalnge)
                    {
                        dl += iapexData.StiffenerUpperThickness;
                        ccl = iapexData.StiffenerUpperHeight;
                    }
                }
            }
            // Runs after either branch: hbl moves in and dl moves out by one Weld1 width, so hbl
            // 50 and dl 300 with width 5 become 45 and 305.
            hbl -= CalcUtils.GetWeldWidth(iapexData.Weld1);
            dl += CalcUtils.GetWeldWidth(iapexData.Weld1);

            #endregion

            #region calc lengths
            // One gap is built per spacing, plus a closing one. Tracing el 10 with spacings 60 and
            // 80 gives the arguments (10, 10, 60), (60, 70, 80) and then (80, 150, cl), where the
            // middle value is the running position.
            List<Gap> gaps = new List<Gap>();

            double x0 = el;
            for (int i = 0; i < StiffenerUpperMoments.Count; i++)
            {
                if (i == 0)
                {
                    // The first gap has no preceding spacing, so the start position el is passed
                    // as both of its first two arguments.
                    gaps.Add(new Gap(x0, x0, StiffenerUpperMoments[i]));
                }
                else
                {
                    gaps.Add(new Gap(StiffenerUpperMoments[i - 1], x0, StiffenerUpperMoments[i]));
                }
                x0 += StiffenerUpperMoments[i];
            }
            // Without spacings no gaps are built, and the row loop below relies on its Count > 0
            // check to avoid indexing the empty list.
            if (StiffenerUpperMoments.Count > 0)
            {
                gaps.Add(new Gap(StiffenerUpperMoments[StiffenerUpperMoments.Count - 1], x0, cl));
            }

            List<ApexRow> apexResults = new List<ApexRow>();

            double w = 0;
            // Runs Count + 1 times, which matches the gap count when spacings exist and gives one
            // row when they do not.
            for (int i = 0; i < StiffenerUpperMoments.Count + 1; i++)
            {
                // The flags are reset for each row, so SetW sets them only for the current gap.
                bool b4 = false;
                bool b5 = false;
                w = SetW(gaps, i, hbl, dl, ref b4, ref b5);
                if (StiffenerUpperMoments.Count > 0)
                {
                    x0 = gaps[i].Position;
                }
                else
                {
                    // With no gaps, the single row is placed at cc.
                    x0 = cc;
                }
                ApexRow apexResults2 = new ApexRow();
                apexResults2.Result = GetLengths(x0, hbl, al, bl, dl, cc, gl, ht, ec, lbl, w, iapexData.Beam2ES, iapexData.Beam2EA, gt);
                // dl already carries one added Weld1 width, so subtracting it measures from the
                // pre-weld value; dl 305, weld 5, x0 70 and ccl 40 give 305 - 5 - 70 - 20 = 210.
                apexResults2.Result.FlangeDistance = dl - CalcUtils.GetWeldWidth(iapexData.Weld1) - x0 - ccl / 2;
                // A zero moment with exactly one spacing marks every row as ActsAt05, whatever
                // SetW decided.
                if (iapexData.Moment1 == 0 && iapexData.StiffenerUpperMoments.Count == 1)
                {
                    b4 = true;
                }
                apexResults2.Result.ActsAt05 = b4;
                apexResults2.Result.Swap = b5;
                // The first row records its own position and the last row records cl; with no
                // spacings both conditions hold for the single row, so cl overwrites x0.
                if (i == 0)
                {
                    apexResults2.Result.EdgeDistance = x0;
                }
                if (i == StiffenerUpperMoments.Count)
                {
                    apexResults2.Result.EdgeDistance = cl;
                }
                apexResults.Add(apexResults2);
            }
            #endregion

            return apexResults;
        }

        /// <summary>
        /// Picks W for the row at index from its gap and its neighbours. It sets both flags
        /// together, and only when the gap position lies past hbl in the first-row or short-gap
        /// case. Index 0 is tested before the last index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double SetW(List<Gap> tList, int index, double hbl, double dl, ref bool ActsAt05, ref bool swap)
        {
            // With no gaps, W falls back to hbl and both flags stay false.
            if (tList.Count < 1)
            {
                return hbl;
            }
            if (index == 0)
            {
                if (tList[index].Position > hbl)
                {
                    swap = ActsAt05 = true;
                }
                return tList[index].Next;
            }
            else if (index == tList.Count - 1)
            {
                return tList[index].Previous;
            }
            // An interior gap that lies less than hbl past Previous, and whose position is beyond
            // hbl, is treated like the first row: the flags are set and Next is returned. If the
            // position is not beyond hbl, the tests below still run.
            if (tList[index].Position - tList[index].Previous < hbl)
            {
                if (tList[index].Position > hbl)
                {
                    swap = ActsAt05 = true;
                    return tList[index].Next;
                }
            }
            // A gap whose span from Position to Position + Next crosses dl takes Previous;
            // Position 280 and Next 40 straddle dl 305.
            if (tList[index].Position < dl
                && tList[index].Position + tList[index].Next > dl)
            {
                return tList[index].Previous;
            }
            // Otherwise W is the mean of both neighbours, so Previous 60 and Next 80 give 70.
            return (tList[index].Previous
                + tList[index].Next) / 2;
        }

        /// <summary>
        /// Fills one ApexResult by placing position x against the references. Offset comes from x
        /// against cc and gl, and the distance fields from x against hbl and dl; W and Es are
        /// copied through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ApexResult GetLengths(double x, double hbl, double al, double bl, double dl, double cc, double gl, double ht, double ec, double lbl, double w, double es, double ea, double gt)
        {
            double v = ea / 2 - ht / 2;
            double sw;
            // Without a stiffener band on its side (ec or lbl 0), each side offset falls back to
            // v, the half-gap from the web welds to the flange edge of width ea. For example, ea
            // 200 and ht 20 give v = 90.
            if (ec == 0)
            {
                sw = v;
            }
            else
            {
                // With a band present, the offset is the half-gap from the band to the flange
                // edge, so ea 200 and ec 30 give 85; sl below works the same way with lbl.
                sw = ea / 2 - ec / 2;
            }
            double sl;
            if (lbl == 0)
            {
                sl = v;
            }
            else
            {
                sl = ea / 2 - lbl / 2;
            }

            ApexResult result = new ApexResult();
            result.W = w;
            result.Es = es;

            // The comparisons are strict, so an x exactly equal to cc or gl assigns no Offset.
            if (x < cc)
            {
                result.Offset = sw;
            }
            else if (x > cc && x < gl)
            {
                result.Offset = v;
            }
            else if (x > gl)
            {
                result.Offset = sl;
            }

            // These comparisons are strict too: an x equal to hbl or to dl assigns none of
            // DistanceM, EdgeLength or the zone flags. Before hbl, x 30 and hbl 45 give DistanceM
            // 15 and EdgeLength 30.
            if (x < hbl)
            {
                result.DistanceM = hbl - x;
                result.EdgeLength = x;
            }
            else if (x > hbl && x < dl)
            {
                // Inside the free zone, m2 is the distance to the nearer flange's weld, and no
                // lever distance applies.
                result.M2 = RowM2(x - al, gt - bl - x);
                result.DistanceM = 0;
                result.IsBetween = true;
            }
            else if (x > dl)
            {
                // Past dl, the distance grows from dl and the edge length is measured back from
                // gt, so x 320, dl 305 and gt 400 give 15 and 80.
                result.DistanceM = x - dl;
                result.EdgeLength = gt - x;
                result.IsBeyond = true;
            }
            return result;
        }

        /// <summary>
        /// Passes both arguments unchanged, and in the same order, to RowM2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double ComputeArf(double first, double second)
        {
            return RowM2(first, second);
        }

        #endregion

        /// <summary>
        /// This and the static helpers below cast an untyped object to the named data class before
        /// reading or writing one member. An object of another type throws InvalidCastException,
        /// and a null reference fails on the member access.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetApexRatio(object target, double value)
        {
            ((EC3.Data.IssueData)target).ApexRatio = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApexData(object source)
        {
            return ((EC3.Data.ElementData)source).ApexData;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetAngle(object source)
        {
            return ((EC3.Data.ApexData)source).Angle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCodeParameters(object source)
        {
            return ((EC3.Data.ElementData)source).CodeParameters;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM0(object source)
        {
            return ((EC3.Data.CodeParametersData)source).PartialSafetyCoeffM0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM1(object source)
        {
            return ((EC3.Data.CodeParametersData)source).PartialSafetyCoeffM1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM2(object source)
        {
            return ((EC3.Data.CodeParametersData)source).PartialSafetyCoeffM2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM3(object source)
        {
            return ((EC3.Data.CodeParametersData)source).PartialSafetyCoeffM3;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPartialSafetyCoeffM3ser(object source)
        {
            return ((EC3.Data.CodeParametersData)source).PartialSafetyCoeffM3ser;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static EC3.Data.GlobalAnalysisType GetAnalysisType(object source)
        {
            return ((EC3.Data.CodeParametersData)source).AnalysisType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static EC3.Data.FrameAnalysisType GetFrameType(object source)
        {
            return ((EC3.Data.CodeParametersData)source).FrameType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeam1Section(object source)
        {
            return ((EC3.Data.ApexData)source).Beam1Section;
        }

        /// <summary>
        /// Casts to DataCell first and then applies that type's conversion to double, so the
        /// argument must be a DataCell itself; a boxed double fails the first cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToDouble(object source)
        {
            return (double)(BraveRex.Data.DataCell)source;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionH(object source)
        {
            return ((BraveRex.Data.Section)source).H;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeam1Material(object source)
        {
            return ((EC3.Data.ApexData)source).Beam1Material;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetEndPlateUpper(object source)
        {
            return ((EC3.Data.ApexData)source).EndPlateUpper;
        }

        /// <summary>
        /// Forwards to the unit converter's ValueToMilli with no extra scaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToMilli(double value)
        {
            return BraveRex.Converters.Units.ValueToMilli(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetEndPlateLower(object source)
        {
            return ((EC3.Data.ApexData)source).EndPlateLower;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeam2Section(object source)
        {
            return ((EC3.Data.ApexData)source).Beam2Section;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBeam2Material(object source)
        {
            return ((EC3.Data.ApexData)source).Beam2Material;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionB(object source)
        {
            return ((BraveRex.Data.Section)source).B;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionRA(object source)
        {
            return ((BraveRex.Data.Section)source).RA;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionES(object source)
        {
            return ((BraveRex.Data.Section)source).ES;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionEA(object source)
        {
            return ((BraveRex.Data.Section)source).EA;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionSX(object source)
        {
            return ((BraveRex.Data.Section)source).SX;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionSY(object source)
        {
            return ((BraveRex.Data.Section)source).SY;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSectionIY(object source)
        {
            return ((BraveRex.Data.Section)source).IY;
        }

        /// <summary>
        /// Reads the beam length from CodeParametersData rather than from ApexData, unlike the end
        /// plate getters above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetBeamLength(object source)
        {
            return ((EC3.Data.CodeParametersData)source).BeamLength;
        }
    }
}
