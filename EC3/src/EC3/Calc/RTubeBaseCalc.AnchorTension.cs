/*
 * Computes the tension side of an anchored base joint for one check state. CalculateAnchorRows
 * picks per-axis group data from mCalcHelper and has FillDetailStatus turn each group into an
 * AnchorRow. Each row gets its pull-out resistance from FillAnchorCapacity, then a bolt limit and
 * a Mode 3 limit, and its capacity Ftpl1 is the smallest of these. The Ftpl1 values are added into
 * the state's FTRd, from which the tension utilisation ratios follow. RowLeverArm is separate: it
 * picks a bolt distance function by axis and row index.
 */
using System;
using System.Collections.Generic;
using EC3.Data;
using EC3.Calc.CalcHelper;

namespace EC3.Calc
{
    /// <summary>
    /// Calc for RTubeBase joint
    /// </summary>
    public partial class RTubeBaseCalc : BaseCalc
    {
        /// <summary>
        /// Returns a row lever arm. When the flag check with 552 is false, the distance comes from
        /// InvokeRowResistance; otherwise it starts from zero.
        /// </summary>
        private double RowLeverArm(int b, CheckState c)
        {
            double result = 0;

            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(552))
            {
                RowDistanceFunction stressFunction;

                // On either axis, b == 1 selects the distance along the checked axis and any other
                // b selects the other one.
                if (c.IsMajorAxis)
                {
                    if (b == 1)
                        stressFunction = new RowDistanceFunction(BoltDistanceMajor);
                    else
                        stressFunction = new RowDistanceFunction(BoltDistanceMinor);
                }
                else
                {
                    if (b == 1)
                        stressFunction = new RowDistanceFunction(BoltDistanceMinor);
                    else
                        stressFunction = new RowDistanceFunction(BoltDistanceMajor);
                }

                result = InvokeRowResistance(stressFunction, c);
            }

            // Moves the value 0.8·A toward zero, keeping its sign: 100 with A = 10 gives 92, and
            // −100 gives −92.
            result -= c.A * 0.8 * Sign(result);

            return result;
        }

        /// <summary>
        /// Does nothing when the flag check with 556 is false. FTRd is added to, not reset, so it
        /// keeps whatever it held before the call.
        /// </summary>
        private void CalculateAnchorRows(CheckState b)
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(556))
                return;

            b.AnchorRows = new List<AnchorRow>();

            List<GroupCalcData> tensionCapacityHelper = new List<GroupCalcData>();
            // The major axis uses FillBaseTensionCapacity and the minor axis uses
            // FillBaseTensionCapacityMy.
            if (b.IsMajorAxis)
            {
                tensionCapacityHelper = mCalcHelper.FillBaseTensionCapacity();
            }
            else
            {
                tensionCapacityHelper = mCalcHelper.FillBaseTensionCapacityMy();
            }

            b.AnchorRows = FillDetailStatus(b, tensionCapacityHelper);

            for (int n = 0; n < b.AnchorRows.Count; ++n)
                b.FTRd += b.AnchorRows[n].Ftpl1;

            // A negative N carries no tension, so both ratios are zeroed and left there.
            if (b.N < 0)
            {
                b.TensionConditionProportion = 0;
                b.TensionConditionColumnWebProportion = 0;
                return;
            }

            // A zero FTRd gives NaN or infinity here, which is stored as 0.
            b.TensionConditionProportion = Abs(ValueToKilo(b.N) / b.FTRd);
            if (IsNaN(b.TensionConditionProportion) || IsInfinity(b.TensionConditionProportion))
                b.TensionConditionProportion = 0;

            // Reads the second row's FtwcRd, so at least two rows are needed or the index throws.
            b.TensionConditionColumnWebProportion = Abs(BraveRex.Converters.Units.ValueToKilo(b.N)
                / b.AnchorRows[1].FtwcRd);
            if (double.IsNaN(b.TensionConditionColumnWebProportion) || IsInfinity(b.TensionConditionColumnWebProportion))
                b.TensionConditionColumnWebProportion = 0;
        }

        /// <summary>
        /// Builds one AnchorRow per group entry, copying the group's stiffness and resistance
        /// values into it before the row capacities are derived.
        /// </summary>
        private List<AnchorRow> FillDetailStatus(CheckState c, List<GroupCalcData> tensionCapacityHelper)
        {
            List<AnchorRow> globalStatuses = new List<AnchorRow>();

            bool resetRow = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(560);
            if (!resetRow)
            {
                globalStatuses = new List<AnchorRow>();
            }

            for (int n = 0; resetRow || n < tensionCapacityHelper.Count; ++n)
            {
                AnchorRow detailStatusNewRow = default(AnchorRow);
                int internalRow = 0;

                if (!resetRow)
                {
                    detailStatusNewRow.Ym0 = c.Ym0;
                    detailStatusNewRow.Meff = tensionCapacityHelper[n].Meff;
                    detailStatusNewRow.LeffTstub = tensionCapacityHelper[n].LeffTstub;
                    detailStatusNewRow.Nb = tensionCapacityHelper[n].nb;
                    internalRow = tensionCapacityHelper[n].numOfIntenalRows;
                    detailStatusNewRow.Mpl1Rd = tensionCapacityHelper[n].Mpl1Rd;
                    detailStatusNewRow.Ft12Rd = tensionCapacityHelper[n].Ft12Rd;
                    detailStatusNewRow.FtwcRd = tensionCapacityHelper[n].FtWcRd;
                    detailStatusNewRow.BeffWc = tensionCapacityHelper[n].BeffWC;
                    detailStatusNewRow.Omega = tensionCapacityHelper[n].omega;
                }

                if (resetRow
                    || double.IsNaN(detailStatusNewRow.Ft12Rd)
                    || double.IsInfinity(detailStatusNewRow.Ft12Rd))
                {
                    detailStatusNewRow.Ft12Rd = 0;
                }
                resetRow = false;

                // The row is passed to FillAnchorCapacity and replaced by the row it returns,
                // which carries FtRdp.
                detailStatusNewRow = FillAnchorCapacity(c, detailStatusNewRow);

                detailStatusNewRow.TensionResistance.ReductCoeffBeta = c.ReductCoeffBeta;
                // FtRd = 0.9·fub·As/γM2, with each value converted by the unit helpers.
                detailStatusNewRow.TensionResistance.FtRd =
                    0.9 * BraveRex.Converters.Units.ValueToMega(c.BoltFub)
                    * BraveRex.Converters.Units.MilliToValue(c.BoltAs)
                    / c.Ym2;

                detailStatusNewRow.TensionResistance.BoltResistance =
                    System.Math.Min(
                        detailStatusNewRow.TensionResistance.ReductCoeffBeta *
                        detailStatusNewRow.TensionResistance.FtRd,
                        detailStatusNewRow.TensionResistance.FtRdp);

                double numberOfRowInGroup;
                // A group with isAbove ≥ 1 counts its bolts twice. For example, nb = 2 gives 4
                // bolts in Mode 3.
                if (tensionCapacityHelper[n].isAbove >= 1)
                    numberOfRowInGroup = 2 * tensionCapacityHelper[n].nb;
                else
                    numberOfRowInGroup = 1 * tensionCapacityHelper[n].nb;

                detailStatusNewRow.Mode3 = numberOfRowInGroup * detailStatusNewRow.TensionResistance.BoltResistance;

                detailStatusNewRow.Ftpl1 =
                    System.Math.Min(
                        detailStatusNewRow.Ft12Rd,
                        detailStatusNewRow.Mode3);

                // Internal rows are also capped by the column web tension resistance.
                if (internalRow >= 1)
                {
                    detailStatusNewRow.Ftpl1 =
                        System.Math.Min(
                            detailStatusNewRow.Ftpl1,
                            detailStatusNewRow.FtwcRd);
                }

                globalStatuses.Add(detailStatusNewRow);
            }

            return globalStatuses;
        }

        /// <summary>
        /// Sets FtRdp, the anchor's pull-out resistance. Straight and hooked anchors use bond over
        /// the embedded length, and plate anchors use the smaller of two plate checks.
        /// </summary>
        private static AnchorRow FillAnchorCapacity(CheckState cData, AnchorRow bErection)
        {
            double resistance = 0;
            double collar = 0;
            double plateFactor = 0;
            double bondStress;
            double ns = 0;
            double ks = 0;
            double plateSize = 0;

            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(564))
            {
                bErection.TensionResistance = default(AnchorTension);

                resistance = cData.FundYc;
                collar = ValueToMega(cData.FundResFoot);
                plateFactor = 0.21 * System.Math.Pow(collar, 2.0 / 3.0) / resistance;
                ns = 1;
                plateSize = 3 * MilliToValue(cData.BoltDiameter);

                // ks drops by 0.01 per unit of diameter above 32. For example, a diameter of 36
                // gives (132 − 36)/100 = 0.96.
                if (cData.BoltDiameter <= 32)
                {
                    ks = 1;
                }
                else
                {
                    ks = (132 - cData.BoltDiameter) / 100.0;
                }
            }

            if (GetAnchorType(cData.Anchors) == AnchorBoltType.Hook)
            {
                ns = 1.4285714285714286;
            }

            // Bond stress = 0.36·ns·ks·√collar / resistance. FtRdp is then π·d·hef times this
            // stress.
            bondStress = 0.36 * ns * ks * Sqrt(collar) / resistance;

            bErection.TensionResistance.FtRdp =
                KiloToValue(System.Math.PI * MilliToValue(cData.BoltDiameter) * MilliToValue(cData.AnchorHef) * bondStress);

            // Plate anchors replace the bond value with min(2·p²·collar/resistance,
            // 3·p·plateFactor·hef), where p = 3d. For example, d = 20 gives p = 60 in the same
            // units.
            if (GetAnchorType(cData.Anchors) == AnchorBoltType.Plate)
            {
                bErection.TensionResistance.FtRdp =
                    KiloToValue(Min(2 * plateSize * plateSize * collar / resistance,
                        3 * plateSize * plateFactor * MilliToValue(cData.AnchorHef)));
            }

            return bErection;
        }
    }
}
