/*
 * Works out the compression resistance of a circular tube column base plate on a foundation and
 * the ratio of the applied axial force to that resistance. CheckCompression converts inputs from
 * the CheckState into its Compression record, then builds intermediate values step by step, each
 * feeding the next, and writes NcRd and CompressionConditionProportion back to that state. The
 * helper delegates are created once, stored in instance fields and reused on later calls.
 * ComputeSectionIncrease derives area, shear-area and modulus increases from the web stiffeners of
 * the instance field data.
 */
using EC3.Calc;
using EC3.Data;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Converter = BraveRex.Converters.Units;
namespace EC3.Calc
{
    public partial class CTubeBaseCalc : BaseCalc
    {
        /// <summary>
        /// Returns without touching data when the call with 524 returns true; otherwise every value
        /// below is recomputed from scratch on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckCompression(CheckState data)
        {
            double factor;
            Func<double, double, double> combineFunc;
            Func<double, double> scaleFunc;
            Func<double> stiffenerTerm;
            Func<double, double, double> sumFunc;
            CompressionClosure closure;
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(524))
            {
                return;
            }
            closure = new CompressionClosure();
            closure.IDat = data;
            closure.Calc = this;
            // Resets the whole Compression record first, so no value from an earlier call survives
            // into this one.
            closure.IDat.Compression = default(CompressionCheck);
            factor = 1.0;
            // The design strength factor is 1.0 unless the national annex is BS_Anex, where it
            // becomes 0.85; with grout 30, foot 25 and Yc 1.5 the larger strength gives 30 / 1.5 =
            // 20, scaled to 17 before unit conversion.
            if (GetNadAnex(GetCodeParameters(App.mainProject.Data.Element)) == NadionalAnex.BS_Anex)
            {
                factor = 0.85;
            }
            closure.IDat.Compression.FoundationWidth = MilliToValue(closure.IDat.FundWf);
            closure.IDat.Compression.FoundationLength = MilliToValue(closure.IDat.FundLf);
            closure.IDat.Compression.Bj = 2.0 / 3.0;
            closure.IDat.Compression.PlateDiameter = MilliToValue(closure.IDat.PlateDiameter);
            // Takes the smallest of three plate diameters, the foundation width and the foundation
            // length; plate 0.4, width 1.0 and length 1.5 give min(1.2, 1.0) = 1.0.
            closure.IDat.Compression.LimitedFoundationSize = Min(3.0 * closure.IDat.Compression.PlateDiameter, Math.Min(closure.IDat.Compression.FoundationWidth, closure.IDat.Compression.FoundationLength));
            closure.IDat.Compression.Fcd = factor * ValueToMega(Max(closure.IDat.FundResGrout, closure.IDat.FundResFoot) / closure.IDat.FundYc);
            closure.IDat.Compression.PlateThickness = MilliToValue(closure.IDat.PlateThickness);
            closure.IDat.Compression.Fy = ValueToMega(closure.IDat.PlateFy);
            closure.IDat.Compression.Ym0 = closure.IDat.Ym0;
            closure.IDat.Compression.ColumnDiameter = Converter.MilliToValue(closure.IDat.ColumnH);
            closure.IDat.Compression.FlangeThickness = MilliToValue(closure.IDat.ColumnEA);
            if (cachedSpreadWidth == null)
            {
                cachedSpreadWidth = new Func<double, double, double>(SpreadWidth);
            }
            combineFunc = cachedSpreadWidth;
            if (cachedCircleArea == null)
            {
                cachedCircleArea = new Func<double, double>(CircleArea);
            }
            scaleFunc = cachedCircleArea;
            closure.IDat.Compression.BAFAIGHHABNPNPFNHCAHCPFFDDGEGOEKDLOG = scaleFunc(closure.IDat.Compression.LimitedFoundationSize);
            if (cachedBoltArea == null)
            {
                cachedBoltArea = new Func<double, double>(BoltArea);
            }
            closure.IDat.Compression.Frdu = LimitedResistance(cachedBoltArea(closure.IDat.Compression.PlateDiameter), closure.IDat.Compression.Fcd, closure.IDat.Compression.BAFAIGHHABNPNPFNHCAHCPFFDDGEGOEKDLOG);
            if (cachedStressOnCircle == null)
            {
                cachedStressOnCircle = new Func<double, double, double, double>(StressOnCircle);
            }
            closure.IDat.Compression.Fj = cachedStressOnCircle(closure.IDat.Compression.Bj, closure.IDat.Compression.Frdu, closure.IDat.Compression.PlateDiameter);
            if (cachedRootTerm == null)
            {
                cachedRootTerm = new Func<double, double, double, double, double>(RootTerm);
            }
            // C drives the ring width, Deffmin and Dp1eff below, so it must be computed before any
            // of them.
            closure.IDat.Compression.C = cachedRootTerm(closure.IDat.Compression.PlateThickness, closure.IDat.Compression.Fy, closure.IDat.Compression.Fj, closure.IDat.Compression.Ym0);
            closure.IDat.Compression.RingWidth = 2.0 * closure.IDat.Compression.C + MilliToValue(closure.IDat.ColumnES);
            stiffenerTerm = new Func<double>(closure.StiffenerArea);
            if (cachedReducedWidth == null)
            {
                cachedReducedWidth = new Func<double, double, double, double>(ReducedWidth);
            }
            closure.IDat.Compression.Deffmin = cachedReducedWidth(closure.IDat.Compression.ColumnDiameter, closure.IDat.Compression.FlangeThickness, closure.IDat.Compression.C);
            if (cachedSumFunction == null)
            {
                cachedSumFunction = new Func<double, double, double, double>(SumFunction);
            }
            closure.IDat.Compression.Dp1eff = cachedSumFunction(closure.IDat.Compression.ColumnDiameter, closure.IDat.Compression.C, closure.IDat.Compression.PlateDiameter);
            if (cachedRingArea == null)
            {
                cachedRingArea = new Func<double, double, double>(RingArea);
            }
            sumFunc = cachedRingArea;
            // The stiffener check and StiffenersNumber read the instance field this.data, not the
            // data parameter; the stiffener term is added only when stiffeners are present, once
            // per stiffener.
            if (IsStiffenersPresent(this.data))
            {
                closure.IDat.Compression.Acn = sumFunc(closure.IDat.Compression.Dp1eff, closure.IDat.Compression.Deffmin) + stiffenerTerm() * this.data.StiffenersNumber;
            }
            else
            {
                closure.IDat.Compression.Acn = sumFunc(closure.IDat.Compression.Dp1eff, closure.IDat.Compression.Deffmin);
            }
            closure.IDat.Compression.SpreadDiameter = combineFunc(closure.IDat.Compression.Dp1eff, MilliToValue(closure.IDat.FundHf));
            closure.IDat.Compression.Ac1 = scaleFunc(closure.IDat.Compression.SpreadDiameter);
            closure.IDat.Compression.BAFAIGHHABNPNPFNHCAHCPFFDDGEGOEKDLOG = closure.IDat.Compression.RingWidth * closure.IDat.Compression.Dp1eff;
            closure.IDat.Compression.Frdu = LimitedResistance(closure.IDat.Compression.BAFAIGHHABNPNPFNHCAHCPFFDDGEGOEKDLOG, closure.IDat.Compression.Fcd, closure.IDat.Compression.Ac1);
            if (cachedProductRatio == null)
            {
                cachedProductRatio = new Func<double, double, double, double>(ProductRatio);
            }
            closure.IDat.Compression.Fjd = cachedProductRatio(closure.IDat.Compression.Bj, closure.IDat.Compression.Frdu, closure.IDat.Compression.BAFAIGHHABNPNPFNHCAHCPFFDDGEGOEKDLOG);
            // The resistance is the effective area Acn times the joint strength Fjd, converted to
            // the stored unit.
            closure.IDat.NcRd = KiloToValue(closure.IDat.Compression.Acn * closure.IDat.Compression.Fjd);
            // The ratio is taken as an absolute value, so tension and compression forces give the
            // same sign; force 500 against resistance 1000 gives 0.5.
            closure.IDat.CompressionConditionProportion = Abs(ValueToKilo(closure.IDat.N) / closure.IDat.NcRd);
            // A zero resistance yields infinity or NaN, and either is stored as 0.0.
            if (IsNaN(closure.IDat.CompressionConditionProportion) || IsInfinity(closure.IDat.CompressionConditionProportion))
            {
                closure.IDat.CompressionConditionProportion = 0.0;
            }
        }

        /// <summary>
        /// Fills a SectionIncrease from the web stiffener geometry; fields not assigned stay zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SectionIncrease ComputeSectionIncrease(CheckState data)
        {
            SectionIncrease result = default(SectionIncrease);
            // When the call with 528 returns true, the stiff-web test and the Area assignment are
            // skipped, so Area stays zero while the shear area and modulus are still computed.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(528))
            {
                if (!data.IsStiffWeb)
                {
                    // Without a stiff web the result returns with all fields zero.
                    return result;
                }
                // The outstand is half of (diameter minus column width) minus the stiffener offset,
                // times stiffener thickness times the number of stiffeners. For example, diameter 400,
                // width 200 and stiffener offset 20 give (400-200)/2-20 = 80.
                result.Area = ((this.data.EndPlate.Diameter - this.data.Column.Width) / 2.0 - this.data.WebStiffeners.Es) * this.data.WebStiffeners.Thickness * this.data.StiffenersNumber;
            }
            // The same outstand times stiffener thickness times 2.0, in place of the number of
            // stiffeners.
            result.ShearAreaY = ((this.data.EndPlate.Diameter - this.data.Column.Width) / 2.0 - this.data.WebStiffeners.Es) * this.data.WebStiffeners.Thickness * 2.0;
            // Sums two terms, each a half count of stiffeners times an outstand-and-thickness
            // product over 6; the first outstand uses column height, the second column width. With
            // 4 stiffeners, diameter 400, height and width 200, offset 20 and thickness 10: 2 × 80
            // × 100 / 6 = 2666.7 plus 2 × 6400 × 10 / 6 = 21333.3 gives 24000.
            result.ModulusY = this.data.StiffenersNumber / 2.0 * ((this.data.EndPlate.Diameter - this.data.Column.Height) / 2.0 - this.data.WebStiffeners.Es) * Pow(this.data.WebStiffeners.Thickness, 2.0) / 6.0 + this.data.StiffenersNumber / 2.0 * Pow((this.data.EndPlate.Diameter - this.data.Column.Width) / 2.0 - this.data.WebStiffeners.Es, 2.0) * this.data.WebStiffeners.Thickness / 6.0;
            return result;
        }
    }
}
