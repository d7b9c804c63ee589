/*
 * Computes the bending resistance of a tube column base and writes it to Data.Bending, Data.MRd
 * and Data.BendingConditionProportion. It takes the eccentricity from M/N and lever arms from the
 * column and bolt-circle geometry. From the signs of N and the eccentricity it picks a lever arm Z
 * and a load case. It then turns the tension and compression component results already stored on
 * Data (Compression, WebTension, Mode1 to Mode3) into two moment limits, and the smaller magnitude
 * governs. Calc only reads those component results, so they must be filled in before it runs.
 */
using System;
using System.Linq;
using BraveRex.Converters;

namespace EC3.Calc
{
    public partial class CTubeBaseCalc : BaseCalc
    {
        /// <summary>
        /// 计算
        /// </summary>
        private void Calc(CheckState Data)
        {
            // If this gate check fails, the method returns before Data.Bending is reset, so any
            // bending values from an earlier run stay in place.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(496))
                return;

            // The closure carries both the check data and this calculator; the stiffener area
            // added to Acn further down comes from it.
            BendingClosure closure = new BendingClosure();
            closure.IDat = Data;
            closure.Calc = this;

            // Clears every bending field first; any field that a later branch does not assign (Z,
            // BendingCase) keeps this reset value.
            Data.Bending = default(BendingCheck);

            // E is the eccentricity M/N. NaN (0/0) becomes 1 and positive or negative infinity (N
            // = 0 with M nonzero) becomes 1 or -1, so E stays finite for the comparisons below. If
            // an exception leaves the block, E falls back to 0.
            double ratio = 0.0;
            try
            {
                ratio = Data.M / Data.N;
                if (IsNaN(ratio))
                    ratio = 1.0;
                else if (IsPositiveInfinity(ratio))
                    ratio = 1.0;
                else if (double.IsNegativeInfinity(ratio))
                    ratio = -1.0;
            }
            catch (Exception)
            {
                ratio = 0.0;
            }
            Data.Bending.E = ratio;

            Data.Bending.Height = Data.ColumnH;
            Data.Bending.FlangeThickness = Data.ColumnES;
            // CapitalR and SmallR are the outer and inner radii of the tube; the wall thickness is
            // the difference between them.
            Data.Bending.CapitalR = Data.Bending.Height / 2.0;
            Data.Bending.SmallR = Data.Bending.CapitalR - Data.Bending.FlangeThickness;
            Data.Bending.Ym0 = Data.Ym0;
            // Both compression arms are half the distance between the mid-thickness lines of the
            // two tube walls, (H - t) / 2.
            Data.Bending.ZCompressionLeft = (Data.Bending.Height - Data.Bending.FlangeThickness) / 2.0;
            Data.Bending.ZCompressionRight = (Data.Bending.Height - Data.Bending.FlangeThickness) / 2.0;

            int firstFactor;
            int secondFactor;
            // With two bolts, each bolt sits on the bolt circle itself, so the tension and
            // compression arms equal the bolt-circle radius and each side counts one bolt.
            if (Data.AnchBoltNum == 2)
            {
                Data.Bending.ZTension = Data.PlateDiameter / 2.0 - Data.BoltDistUpper;
                Data.Bending.ZCompression = Data.PlateDiameter / 2.0 - Data.BoltDistUpper;
                firstFactor = secondFactor = 1;
            }
            else
            {
                // The angle is 180/n, half the spacing between adjacent bolts. Since side =
                // 2·radius·yFactor, the arm sqrt(r² - side²/4) works out to radius·|xFactor|, the
                // distance from the centre to the chord joining two adjacent bolts. For example,
                // with n = 4 and radius = 100 the arm is about 70.7.
                double yFactor = Sin(ConvertAngle(180.0 / Data.AnchBoltNum, false));
                double xFactor = Cos(ConvertAngle(180.0 / Data.AnchBoltNum, false));
                double radius = Data.PlateDiameter / 2.0 - Data.BoltDistUpper;
                double x1 = radius * xFactor;
                double y1 = radius * yFactor;
                double x2 = radius * xFactor;
                double y2 = -radius * yFactor;
                double side = Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
                // An even bolt count puts a pair of bolts on each side, on a chord, so both
                // factors are 2.
                if (Data.AnchBoltNum % 2 == 0)
                {
                    Data.Bending.ZTension = Sqrt(radius * radius - 0.25 * side * side);
                    Data.Bending.ZCompression = Sqrt(radius * radius - 0.25 * side * side);
                    firstFactor = secondFactor = 2;
                }
                else if (Data.M < 0.0)
                {
                    Data.Bending.ZCompression = Sqrt(radius * radius - 0.25 * side * side);
                    Data.Bending.ZTension = Data.PlateDiameter / 2.0 - Data.BoltDistUpper;
                    firstFactor = 1;
                    secondFactor = 2;
                }
                else
                {
                    Data.Bending.ZTension = Sqrt(radius * radius - 0.25 * side * side);
                    Data.Bending.ZCompression = Data.PlateDiameter / 2.0 - Data.BoltDistUpper;
                    firstFactor = 2;
                    secondFactor = 1;
                }
            }

            // Z is chosen from the sign of N and where E lies relative to the arms, each converted
            // by MilliToValue into E's unit. The first matching branch wins. If none matches, for
            // example when N > 0 and E is exactly MilliToValue(ZTension), Z keeps its reset value.
            if (Data.N > 0 && Data.Bending.E > BraveRex.Converters.Units.MilliToValue(Data.Bending.ZTension))
            {
                Data.Bending.Z = Data.Bending.ZTension + Data.Bending.ZCompressionRight;
            }
            else if (Data.N <= 0 && Data.Bending.E <= -MilliToValue(Data.Bending.ZCompressionRight))
            {
                Data.Bending.Z = Data.Bending.ZTension + Data.Bending.ZCompressionRight;
            }
            else if (Data.N > 0 && Data.Bending.E < MilliToValue(Data.Bending.ZTension) && Data.Bending.E >= 0)
            {
                Data.Bending.Z = Data.Bending.ZTension + Data.Bending.ZCompression;
            }
            else if (Data.N <= 0 && Data.Bending.E > MilliToValue(Data.Bending.ZCompressionLeft))
            {
                Data.Bending.Z = Data.Bending.ZCompressionLeft + Data.Bending.ZCompression;
            }
            else if (Data.N > 0 && Data.Bending.E > -MilliToValue(Data.Bending.ZCompression) && Data.Bending.E <= 0)
            {
                Data.Bending.Z = Data.Bending.ZTension + Data.Bending.ZCompression;
            }
            else if (Data.N <= 0 && Data.Bending.E < MilliToValue(Data.Bending.ZCompressionLeft) && Data.Bending.E > 0)
            {
                Data.Bending.Z = Data.Bending.ZCompressionLeft + Data.Bending.ZCompressionRight;
            }
            else if (Data.N > 0 && Data.Bending.E <= -BraveRex.Converters.Units.MilliToValue(Data.Bending.ZCompression))
            {
                Data.Bending.Z = Data.Bending.ZCompressionLeft + Data.Bending.ZCompression;
            }
            else if (Data.N <= 0 && Data.Bending.E > -BraveRex.Converters.Units.MilliToValue(Data.Bending.ZCompressionRight) && Data.Bending.E <= 0)
            {
                Data.Bending.Z = Data.Bending.ZCompressionLeft + Data.Bending.ZCompressionRight;
            }

            // Sx, Acn and Zc come from the outer and inner radii. Acn is the half-ring area, plus
            // the stiffener area times firstFactor when stiffeners are present.
            Data.Bending.Sx = CubeTerm(Data.Bending.CapitalR, Data.Bending.SmallR);
            if (IsStiffenersPresent(this.data))
                Data.Bending.Acn = HalfRingArea(MilliToValue(Data.Bending.CapitalR), MilliToValue(Data.Bending.SmallR)) + closure.StiffenerArea() * firstFactor;
            else
                Data.Bending.Acn = HalfRingArea(MilliToValue(Data.Bending.CapitalR), MilliToValue(Data.Bending.SmallR));
            Data.Bending.Zc = HalfRingCentroid(Data.Bending.CapitalR, Data.Bending.SmallR);
            // A zero compressed area gives a zero bearing resistance Frdub, and LimitedResistance
            // is not called. Otherwise the bearing resistance uses fcd and Ac1 from the
            // compression check.
            Data.Bending.Frdub = Data.Bending.Acn != 0.0
                ? BraveRex.Converters.Units.KiloToValue(LimitedResistance(Data.Bending.Acn, Data.Compression.Fcd, Data.Compression.Ac1))
                : 0.0;
            // McRd is the column section modulus ColumnMSY times the column material resistance,
            // divided by the partial factor Ym0.
            Data.Bending.McRd = CubicMilliToValue(Data.ColumnMSY) * BraveRex.Converters.Units.ValueToKilo(GetCellValue(GetResistance(Data.ColumnMat))) / Data.Ym0;
            Data.Bending.FCfcRd = RatioToLeverArm(Data.Bending.McRd, MilliToValue(Data.Bending.Height), MilliToValue(Data.Bending.FlangeThickness), MilliToValue(Data.Bending.Zc));
            // The compression resistance on each side is the smaller of the bearing resistance and
            // the flange-derived value FCfcRd, so both sides get the same value.
            Data.Bending.FClRd = Min(Data.Bending.Frdub, Data.Bending.FCfcRd);
            Data.Bending.FCrRd = Min(Data.Bending.Frdub, Data.Bending.FCfcRd);
            // Tension resistance on the left is the least of web tension, mode 1, and the per-bolt
            // share of min(mode 2, mode 3) multiplied by the bolts on that side. For example, with
            // 4 bolts and firstFactor 2, the share is half of min(mode 2, mode 3).
            Data.Bending.FTlRd = Min(Data.WebTension.FtwcRd,
                Math.Min(Data.Mode1.TensionResistance,
                firstFactor * Math.Min(Data.Mode2.TensionResistance, Data.Mode3.TensionResistance) / Data.AnchBoltNum));
            // This mirrors the previous value using secondFactor, but it combines the two
            // component values through Min where line 140 uses Math.Min.
            Data.Bending.FTrRd = Math.Min(Data.WebTension.FtwcRd,
                Math.Min(Data.Mode1.TensionResistance,
                secondFactor * Min(Data.Mode2.TensionResistance, Data.Mode3.TensionResistance) / Data.AnchBoltNum));

            // caseIndex selects the divisor formulas below, while BendingCase is the case number
            // stored for reporting. The two can differ: in the first branch caseIndex becomes 3
            // when M ≤ 0, and in the third it becomes 1 when M ≥ 0. If no branch matches,
            // caseIndex stays 4 and BendingCase keeps its reset value.
            int caseIndex = 4;
            double firstDivisor = 0.0;
            double secondDivisor = 0.0;
            if ((Data.N > 0 && Data.Bending.E > MilliToValue(Data.Bending.ZTension))
                || (Data.N <= 0 && Data.Bending.E <= -MilliToValue(Data.Bending.ZCompressionRight)))
            {
                caseIndex = 1;
                Data.Bending.BendingCase = 1;
                if (Data.M <= 0)
                    caseIndex = 3;
            }
            else if ((Data.N > 0 && Data.Bending.E < MilliToValue(Data.Bending.ZTension) && Data.Bending.E >= 0)
                || (Data.N <= 0 && Data.Bending.E > MilliToValue(Data.Bending.ZCompressionLeft)))
            {
                caseIndex = 2;
                Data.Bending.BendingCase = 2;
                if (Data.N <= 0)
                    Data.Bending.BendingCase = 3;
            }
            else if ((Data.N > 0 && Data.Bending.E <= 0 && Data.Bending.E > -MilliToValue(Data.Bending.ZCompression))
                || (Data.N <= 0 && Data.Bending.E < MilliToValue(Data.Bending.ZCompressionLeft) && Data.Bending.E > 0))
            {
                caseIndex = 3;
                Data.Bending.BendingCase = 2;
                if (Data.N <= 0)
                    Data.Bending.BendingCase = 4;
                if (Data.M >= 0)
                    caseIndex = 1;
            }
            else if ((Data.N > 0 && Data.Bending.E < -BraveRex.Converters.Units.MilliToValue(Data.Bending.ZCompression))
                || (Data.N <= 0 && Data.Bending.E > -MilliToValue(Data.Bending.ZCompressionRight) && Data.Bending.E <= 0))
            {
                caseIndex = 4;
                Data.Bending.BendingCase = 3;
                if (Data.N <= 0)
                    Data.Bending.BendingCase = 4;
            }

            // Each divisor is arm/E ± 1. For example, with the right compression arm at 0.2, the
            // tension arm at 0.1 and E = 0.5 in case 1, firstDivisor = 1.4 and secondDivisor =
            // -0.8. That gives MRd1 = FTlRd·Z/1.4 and MRd2 = FCrRd·Z/0.8.
            switch (caseIndex)
            {
                case 1:
                    firstDivisor = MilliToValue(Data.Bending.ZCompressionRight) / Data.Bending.E + 1.0;
                    secondDivisor = MilliToValue(Data.Bending.ZTension) / Data.Bending.E - 1.0;
                    // When M/N is infinite (N = 0), the arm/E terms are replaced by fixed divisors
                    // 1 and -1, so both limits reduce to ±resistance·Z.
                    if (IsInfinity(Data.M / Data.N))
                    {
                        firstDivisor = 1.0;
                        secondDivisor = -1.0;
                    }
                    Data.Bending.MRd1 = Data.Bending.FTlRd * MilliToValue(Data.Bending.Z) / firstDivisor;
                    Data.Bending.MRd2 = -Data.Bending.FCrRd * MilliToValue(Data.Bending.Z) / secondDivisor;
                    break;
                case 2:
                    firstDivisor = MilliToValue(Data.Bending.ZCompression) / Data.Bending.E + 1.0;
                    // In case 2, the second divisor uses the tension arm when N > 0 and the left
                    // compression arm otherwise. The sign of N also picks tension or compression
                    // resistance for MRd1.
                    if (Data.N > 0)
                        secondDivisor = MilliToValue(Data.Bending.ZTension) / Data.Bending.E - 1.0;
                    else
                        secondDivisor = MilliToValue(Data.Bending.ZCompressionLeft) / Data.Bending.E - 1.0;
                    if (IsInfinity(Data.M / Data.N))
                    {
                        firstDivisor = 1.0;
                        secondDivisor = -1.0;
                    }
                    if (Data.N > 0)
                        Data.Bending.MRd1 = Data.Bending.FTlRd * MilliToValue(Data.Bending.Z) / firstDivisor;
                    else
                        Data.Bending.MRd1 = -Data.Bending.FClRd * MilliToValue(Data.Bending.Z) / firstDivisor;
                    Data.Bending.MRd2 = Data.Bending.FTrRd * MilliToValue(Data.Bending.Z) / secondDivisor;
                    break;
                case 3:
                    // In case 3, N > 0 uses the tension resistance FTlRd for both limits, while N
                    // ≤ 0 uses the left and right compression resistances.
                    if (Data.N > 0)
                    {
                        firstDivisor = MilliToValue(Data.Bending.ZCompression) / Data.Bending.E + 1.0;
                        secondDivisor = MilliToValue(Data.Bending.ZTension) / Data.Bending.E - 1.0;
                    }
                    else
                    {
                        firstDivisor = MilliToValue(Data.Bending.ZCompressionRight) / Data.Bending.E + 1.0;
                        secondDivisor = MilliToValue(Data.Bending.ZCompressionLeft) / Data.Bending.E - 1.0;
                    }
                    if (double.IsInfinity(Data.M / Data.N))
                    {
                        firstDivisor = 1.0;
                        secondDivisor = -1.0;
                    }
                    if (Data.N > 0)
                    {
                        Data.Bending.MRd1 = Data.Bending.FTlRd * MilliToValue(Data.Bending.Z) / firstDivisor;
                        Data.Bending.MRd2 = Data.Bending.FTlRd * MilliToValue(Data.Bending.Z) / secondDivisor;
                    }
                    else
                    {
                        Data.Bending.MRd1 = -Data.Bending.FClRd * MilliToValue(Data.Bending.Z) / firstDivisor;
                        Data.Bending.MRd2 = -Data.Bending.FCrRd * MilliToValue(Data.Bending.Z) / secondDivisor;
                    }
                    break;
                case 4:
                    // In case 4 with N > 0, the left side is in compression (FClRd) and the right
                    // in tension (FTrRd). With N ≤ 0 both sides are in compression.
                    if (Data.N > 0)
                    {
                        firstDivisor = MilliToValue(Data.Bending.ZCompression) / Data.Bending.E + 1.0;
                        secondDivisor = MilliToValue(Data.Bending.ZCompressionLeft) / Data.Bending.E - 1.0;
                    }
                    else
                    {
                        firstDivisor = MilliToValue(Data.Bending.ZCompressionRight) / Data.Bending.E + 1.0;
                        secondDivisor = BraveRex.Converters.Units.MilliToValue(Data.Bending.ZCompressionLeft) / Data.Bending.E - 1.0;
                    }
                    if (IsInfinity(Data.M / Data.N))
                    {
                        firstDivisor = 1.0;
                        secondDivisor = -1.0;
                    }
                    if (Data.N > 0)
                    {
                        Data.Bending.MRd1 = -Data.Bending.FClRd * MilliToValue(Data.Bending.Z) / firstDivisor;
                        Data.Bending.MRd2 = Data.Bending.FTrRd * MilliToValue(Data.Bending.Z) / secondDivisor;
                    }
                    else
                    {
                        Data.Bending.MRd1 = -Data.Bending.FClRd * BraveRex.Converters.Units.MilliToValue(Data.Bending.Z) / firstDivisor;
                        Data.Bending.MRd2 = -Data.Bending.FCrRd * BraveRex.Converters.Units.MilliToValue(Data.Bending.Z) / secondDivisor;
                    }
                    break;
            }

            // Signs were only needed to pair a resistance with its divisor. The governing
            // resistance is the smaller magnitude of the two limits.
            Data.Bending.MRd1 = Abs(Data.Bending.MRd1);
            Data.Bending.MRd2 = Abs(Data.Bending.MRd2);
            Data.Bending.MRd = Min(Data.Bending.MRd1, Data.Bending.MRd2);
            Data.MRd = Data.Bending.MRd;
            // The utilisation is |M| in kilo units over MRd. If MRd is zero, NaN or infinite, the
            // ratio would be NaN or infinite and is reported as 0.
            Data.BendingConditionProportion = Abs(ValueToKilo(Data.M) / Data.MRd);
            if (IsNaN(Data.BendingConditionProportion) || IsInfinity(Data.BendingConditionProportion))
                Data.BendingConditionProportion = 0.0;
        }
    }
}
