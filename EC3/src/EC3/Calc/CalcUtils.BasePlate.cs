using System;
using System.Collections.Generic;
using BraveRex.Converters;
using EC3.Calc.CalcHelper;
using EC3.Data;

namespace EC3.Calc
{
    /// <summary>
    /// What the column base (ColBaseCalc) and the rectangular tube base (RTubeBaseCalc) work out
    /// alike for their notes, from the pieces both have: their helper's T-stub groups and welds,
    /// and the concrete's bearing strengths.
    /// </summary>
    public partial class CalcUtils
    {
        /// <summary>
        /// The base plate's T-stubs in tension (EN 1993-1-8, 6.2.6.11 and table 6.2), as the
        /// helper lays them out: under the one flange, at the web and under the other flange.
        /// Each one's effective length and m (mm), its Mpl,Rd (kN m), the plate's resistance
        /// without the anchors 2 Mpl,Rd / m (modes 1 and 2, Ftpln, 0 for a T-stub without rows)
        /// and with them the calculation's FT,Rd (kN), the running sums of FT,Rd over the T-stubs
        /// and the plate's sum.
        /// </summary>
        internal static void SetTStubs(IBasePlateResultData result, List<GroupCalcData> groups, IList<double> resistances)
        {
            double[] plate = new double[3];
            for (int i = 0; i < 3; i++)
                plate[i] = double.IsNaN(groups[i].Ft12Rd) || double.IsInfinity(groups[i].Ft12Rd) ? 0d : groups[i].Ft12Rd;
            result.leff1 = Units.ValueToMilli(groups[0].LeffTstub);
            result.leff2 = Units.ValueToMilli(groups[1].LeffTstub);
            result.leff3 = Units.ValueToMilli(groups[2].LeffTstub);
            result.m1 = Units.ValueToMilli(groups[0].Meff);
            result.m2 = Units.ValueToMilli(groups[1].Meff);
            result.m3 = Units.ValueToMilli(groups[2].Meff);
            result.Mpl1Rd = groups[0].Mpl1Rd;
            result.Mpl2Rd = groups[1].Mpl1Rd;
            result.Mpl3Rd = groups[2].Mpl1Rd;
            result.Ftpln1 = plate[0];
            result.Ftpln2 = plate[1];
            result.Ftpln3 = plate[2];
            result.sumFtpln = plate[0] + plate[1] + plate[2];
            result.FT1Rd = resistances[0];
            result.FT2Rd = resistances[1];
            result.FT3Rd = resistances[2];
            result.SummFT1Rd = resistances[0];
            result.SummFT2Rd = resistances[0] + resistances[1];
            result.SummFT3Rd = resistances[0] + resistances[1] + resistances[2];
        }

        /// <summary>
        /// The concrete under the plate in compression (EN 1993-1-8, 6.2.5): fcd, the additional
        /// bearing width c (mm), the joint coefficient βj, the plate's fy, the bearing strength fj
        /// over the whole plate (the one c is found from) and fjd over the T-stubs, whose area is
        /// Acn (m²), and the concrete's bearing resistance under the plate FRdu = fj Ac0 / βj (kN;
        /// fj = βj FRdu / Ac0, FRdu = Ac0 fcd √(Ac1 / Ac0) ≤ 3 Ac0 fcd, EN 1992-1-1, 6.7).
        /// </summary>
        internal static void SetBearing(IBasePlateResultData result, double fcd, double c, double betaJ, double fy, double fj, double fjd, double plateArea, double area)
        {
            result.fcd = fcd;
            result.c = c;
            result.bj = betaJ;
            result.fy = fy;
            result.fj = fj;
            result.fjd = fjd;
            result.Frdu = Units.KiloToValue(fj * plateArea / betaJ);
            result.Acn = area;
        }

        /// <summary>
        /// The row of EN 1993-1-8 table 6.7 that the axial force N (tension positive) and the
        /// eccentricity e = M / N give, with the lever arms zT and zC of the tension and the
        /// compression side: 1 the left side in tension, the right in compression; 2 both in
        /// tension; 3 the left in compression, the right in tension; 4 both in compression. Pure
        /// bending (N = 0, e infinite) is row 1 or 3.
        /// </summary>
        internal static byte BendingCase(double n, double e, double zT, double zC)
        {
            if (n > 0d)
                return (byte)(e > zT ? 1 : e > -zT ? 2 : 3);
            return (byte)(e <= -zC ? 1 : e > zC ? 3 : 4);
        }

        /// <summary>
        /// The two moments of EN 1993-1-8 table 6.7 for its case (BendingCase), the left side's
        /// Fl (zl + zr) / (zr / e + 1) and the right side's Fr (zl + zr) / (zl / e - 1), with zl and
        /// zr the lever arms of the left and the right side (zT for a side in tension, zC for one
        /// in compression) and Fl, Fr their resistances (FT,Rd or FC,Rd, the same on both sides),
        /// as magnitudes: the smaller is the moment resistance. Under no axial force (e infinite)
        /// they are Fl (zl + zr) and Fr (zl + zr).
        /// </summary>
        internal static double[] MomentResistances(byte bendingCase, double e, double zT, double zC, double tension, double compression)
        {
            bool leftInTension = bendingCase <= 2, rightInTension = bendingCase == 2 || bendingCase == 3;
            double left = leftInTension ? zT : zC, right = rightInTension ? zT : zC;
            return new double[] {
                Math.Abs((leftInTension ? tension : compression) * (left + right) / (right / e + 1d)),
                Math.Abs((rightInTension ? tension : compression) * (left + right) / (left / e - 1d)) };
        }

        /// <summary>
        /// The column's flange and web in compression Fc,fc,Rd = Mc,Rd / (h - tf) (EN 1993-1-8,
        /// 6.2.6.7), which limits the compressed side of a base with the concrete (6.2.8.3 (3)).
        /// </summary>
        internal static double FlangeInCompression(double mcRd, double height, double flange)
        {
            return mcRd / (height - flange);
        }

        /// <summary>
        /// The column's welds to the plate as the helper works them out (its formulas as written):
        /// their areas (cm²) and inertias (cm⁴), the perpendicular, parallel and combined stresses
        /// with their limits (MPa) about both axes, and where the column has stiffeners their
        /// welds' too, with the forces the stiffeners take (kN). The helper gives the utilisations
        /// in percent, the result holds them as ratios (1: the combined stress, 2: the
        /// perpendicular one, as the circular tube base's note pairs them), whose largest is
        /// returned.
        /// </summary>
        internal static double SetWelds(IBasePlateResultData result, ResultWelding welds, bool stiffened)
        {
            result.WAw = Units.ValueToSquareCenti(welds.Aw);
            result.WAwy = Units.ValueToSquareCenti(welds.Awy);
            result.WAwz = Units.ValueToSquareCenti(welds.Awz);
            result.WIwy = Units.ValueToTetraCenti(welds.Iy);
            result.WIwz = Units.ValueToTetraCenti(welds.Iz);
            result.WTperpy = Units.ValueToMega(welds.Tperpy);
            result.WTperpz = Units.ValueToMega(welds.Tperpz);
            result.WTpary = Units.ValueToMega(welds.Tpary);
            result.WTparz = Units.ValueToMega(welds.Tparz);
            result.WVarSqrty = Units.ValueToMega(welds.Sqy);
            result.WVarSqrtz = Units.ValueToMega(welds.Sqz);
            result.WFuBwYm2 = Units.ValueToMega(welds.FuBwYm);
            result.WFuYm2 = Units.ValueToMega(welds.Fu09Ym);
            result.Bw = welds.Bw;
            result.WeldsConditionProportion1y = welds.Prop1y / 100d;
            result.WeldsConditionProportion1z = welds.Prop1z / 100d;
            result.WeldsConditionProportion2y = welds.Prop2y / 100d;
            result.WeldsConditionProportion2z = welds.Prop2z / 100d;
            double ratio = Math.Max(Math.Max(welds.Prop1y, welds.Prop1z), Math.Max(welds.Prop2y, welds.Prop2z));
            if (stiffened)
            {
                result.WAvery = Units.ValueToSquareCenti(welds.Avery);
                result.WAverz = Units.ValueToSquareCenti(welds.Averz);
                result.WNfy = Units.ValueToKilo(welds.Nfy);
                result.WNfz = Units.ValueToKilo(welds.Nfz);
                result.WTperpColStify = Units.ValueToMega(welds.TperpColStify);
                result.WTperpColStifz = Units.ValueToMega(welds.TperpColStifz);
                result.WTparColStify = Units.ValueToMega(welds.TparColStify);
                result.WTparColStifz = Units.ValueToMega(welds.TparColStifz);
                result.WVarSqrtColStify = Units.ValueToMega(welds.SqColStify);
                result.WVarSqrtColStifz = Units.ValueToMega(welds.SqColStifz);
                result.WeldsConditionProportionColStif1y = welds.PropColStif1y / 100d;
                result.WeldsConditionProportionColStif1z = welds.PropColStif1z / 100d;
                result.WeldsConditionProportionColStif2y = welds.PropColStif2y / 100d;
                result.WeldsConditionProportionColStif2z = welds.PropColStif2z / 100d;
                ratio = Math.Max(ratio, Math.Max(Math.Max(welds.PropColStif1y, welds.PropColStif1z), Math.Max(welds.PropColStif2y, welds.PropColStif2z)));
            }
            return ratio / 100d;
        }
    }
}
