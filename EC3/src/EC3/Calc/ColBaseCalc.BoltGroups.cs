/*
 * Computes column-base bolt-group tension resistances and utilisation ratios.
 * CalculateTensionRatios takes group data from the groupCalculator field: compression groups for
 * the alternative layout, pull groups otherwise. BuildBoltGroups turns each entry into a result
 * and caps its T-stub resistance by the anchor resistance from CalcAnchorBondResistance.
 * CalculateTensionRatios then sums the group resistances and derives the ratios.
 * CalculateGoverningResistance separately selects governing resistance methods from the layout and
 * option flags and subtracts a reduction.
 */
namespace EC3.Calc
{
    using System;
    using System.Collections.Generic;
    using BraveRex.Converters;
    using EC3.Data;
    using EC3.Properties;


    public partial class ColBaseCalc : BaseCalc
    {
        /// <summary>
        /// Not assigned in these methods, so it must be populated before CalculateTensionRatios
        /// runs.
        /// </summary>
        private CalcHelper.CalcHelperColBase groupCalculator;

        /// <summary>
        /// Any side other than 1 is treated as the minor side. In the non-alternative layout, the
        /// four flag branches cover every flag combination, so a result is always chosen.
        /// </summary>
        private double CalculateGoverningResistance(int side, ColumnBaseData data)
        {
            double result = 0d;

            if (data.IsAlternativeLayout)
            {
                if (side == 1)
                {
                    result = CalcResistance2(data);
                }
                else if (data.UseSecondOption)
                {
                    result = CalcResistance3(data);
                }
                else
                {
                    result = CalcResistance1(data);
                }
            }
            else if (!data.UseFirstOption && !data.UseSecondOption && !data.UseThirdOption)
            {
                // With no option flags set, the smaller of resistances 1 and 2 governs.
                result = Math.Min(CalcResistance1(data), CalcResistance2(data));
            }
            else if (data.UseFirstOption && !data.UseSecondOption && !data.UseThirdOption)
            {
                result = Math.Min(CalcResistance3(data), CalcResistance2(data));
            }
            else if (!data.UseSecondOption && data.UseThirdOption)
            {
                result = CalcResistance2(data);
            }
            else if (data.UseSecondOption)
            {
                result = CalcResistance4(data);
            }

            // Subtracts 80% of the side's reduction, so ReductionMinor 10 on side 2 lowers the
            // result by 8. A large reduction can make the result negative.
            result -= side == 1 ? data.ReductionMajor * 0.8 : data.ReductionMinor * 0.8;
            return result;
        }

        private void CalculateTensionRatios(ColumnBaseData data)
        {
            List<CalcHelper.GroupCalcData> groups;
            if (data.IsAlternativeLayout)
            {
                groups = groupCalculator.GetcompressGroupData();
            }
            else
            {
                groups = groupCalculator.GetpullGroupData();
            }

            data.BoltGroups = BuildBoltGroups(data, groups, false);

            // The total is added to, not reset, so a second call on the same data accumulates on
            // top of the earlier sum.
            for (int i = 0; i < data.BoltGroups.Count; i++)
            {
                data.TotalTensionResistance += data.BoltGroups[i].FtRd;
            }

            // A zero total yields infinity, or NaN for zero over zero, and both are reset to 0
            // below.
            data.TensionRatio = RoundRatio(Math.Abs(data.AxialForce) / data.TotalTensionResistance);
            if (double.IsNaN(data.TensionRatio) || double.IsInfinity(data.TensionRatio))
            {
                data.TensionRatio = 0d;
            }

            // Only the second group's web resistance is used, so at least two groups are required
            // or indexing throws.
            data.WebTensionRatio = RoundRatio(Math.Abs(data.AxialForce) / data.BoltGroups[1].FtWcRd);
            if (double.IsNaN(data.WebTensionRatio) || double.IsInfinity(data.WebTensionRatio))
            {
                data.WebTensionRatio = 0d;
            }
        }

        /// <summary>
        /// Produces one result per helper entry, in the same order.
        /// </summary>
        private List<BoltGroupResult> BuildBoltGroups(ColumnBaseData data, List<CalcHelper.GroupCalcData> tensionCapacityHelper, bool option = false)
        {
            List<BoltGroupResult> result = new List<BoltGroupResult>();

            for (int i = 0; i < tensionCapacityHelper.Count; i++)
            {
                BoltGroupResult group = default(BoltGroupResult);
                group.GroupType = data.GroupType;
                group.Meff = tensionCapacityHelper[i].Meff;
                group.LeffTstub = tensionCapacityHelper[i].LeffTstub;
                group.BoltCount = tensionCapacityHelper[i].nb;
                int internalRows = tensionCapacityHelper[i].numOfIntenalRows;
                group.Mpl1Rd = tensionCapacityHelper[i].Mpl1Rd;
                group.Ft12Rd = tensionCapacityHelper[i].Ft12Rd;
                group.FtWcRd = tensionCapacityHelper[i].FtWcRd;
                group.BeffWc = tensionCapacityHelper[i].BeffWC;
                group.Omega = tensionCapacityHelper[i].omega;
                if (double.IsNaN(group.Ft12Rd) || double.IsInfinity(group.Ft12Rd))
                {
                    group.Ft12Rd = 0d;
                }

                // Reassigned because the method returns the updated group with its Anchor filled
                // in.
                group = CalcAnchorBondResistance(data, group);
                group.Anchor.BoltFactor = data.BoltFactor;
                // Per-bolt steel resistance 0.9·fub·As/γM2 after unit conversion.
                group.Anchor.TensionResistance = 0.9 * Units.ValueToMega(data.BoltUltimateStrength) * Units.MilliToValue(data.BoltStressArea) / data.GammaM2;
                // Each anchor is governed by the lower of the factored steel resistance and the
                // bond resistance.
                group.Anchor.AnchorResistance = Math.Min(group.Anchor.BoltFactor * group.Anchor.TensionResistance, group.Anchor.BondResistance);

                double boltCount;
                // Doubles the bolts when isAbove is set, so nb 2 gives Ft3Rd = 4 × anchor
                // resistance.
                if (tensionCapacityHelper[i].isAbove >= 1)
                {
                    boltCount = 2d * tensionCapacityHelper[i].nb;
                }
                else
                {
                    boltCount = tensionCapacityHelper[i].nb;
                }

                group.Ft3Rd = boltCount * group.Anchor.AnchorResistance;
                group.FtRd = Math.Min(group.Ft12Rd, group.Ft3Rd);
                // The web-in-tension cap applies only to groups with internal rows.
                if (internalRows >= 1)
                {
                    group.FtRd = Math.Min(group.FtRd, group.FtWcRd);
                }

                result.Add(group);
            }

            return result;
        }

        private static BoltGroupResult CalcAnchorBondResistance(ColumnBaseData data, BoltGroupResult group)
        {
            group.Anchor = default(AnchorBoltResult);
            double gammaC = data.GammaC;
            double fck = ConvertStress(data.ConcreteStrength);
            // fctd = 0.21·fck^(2/3)/γc. For example, fck 25 and γc 1.5 give 0.21·8.55/1.5 ≈ 1.20.
            double fctd = 0.21 * Math.Pow(fck, 0.6666666666666666) / gammaC;
            double eta1 = 1d;
            // The anchor plate side is taken as three times the bolt diameter.
            double plateSize = 3d * ConvertLength(data.BoltDiameter);
            double annexFactor = 1d;
            if (GetNationalAnnex(App.mainProject.Data.Element.CodeParameters) == NadionalAnex.BS_Anex)
            {
                annexFactor = 0.85;
            }

            double eta2;
            if (data.BoltDiameter <= 32d)
            {
                eta2 = 1d;
            }
            else
            {
                // Diameters above 32 reduce eta2 linearly, so a diameter of 40 gives 0.92.
                eta2 = (132d - data.BoltDiameter) / 100d;
            }

            if (GetAnchorType(data.AnchorBolt) == AnchorBoltType.Hook)
            {
                eta1 = 1.4285714285714286;
            }

            // The bond stress scales with √fck. The bond resistance is the perimeter π·d times the
            // anchorage length times fbd.
            double fbd = 0.36 * eta1 * eta2 * Math.Sqrt(fck) / gammaC;
            group.Anchor.BondResistance = ConvertForce(Math.PI * ConvertLength(data.BoltDiameter) * Units.MilliToValue(data.AnchorageLength) * fbd);

            if (GetAnchorType(data.AnchorBolt) == AnchorBoltType.Plate)
            {
                // Plate anchors replace the bond value with the smaller of a bearing term
                // 2·a²·factor·fck/γc and a 3·a·fctd·length term. Under the BS annex, the bearing
                // term is reduced by 0.85.
                group.Anchor.BondResistance = ConvertForce(Math.Min(2d * plateSize * plateSize * annexFactor * fck / gammaC, 3d * plateSize * fctd * ConvertLength(data.AnchorageLength)));
            }

            return group;
        }
    }
}
