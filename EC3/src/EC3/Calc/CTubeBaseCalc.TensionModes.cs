/*
 * Computes the second and third tension failure modes of a tube base connection and stores their
 * inputs, intermediate values and resistances on the CheckState passed in. ComputeMode2 copies
 * geometry from Mode1, then derives the effective distance, bolt tensile resistance and mode
 * resistance. ComputeMode3 reuses Mode2.FtRd, so ComputeMode2 must run first for Mode3 to see the
 * current value. Each helper formula is wrapped in a delegate field that is created on first use
 * and reused on later calls.
 */
namespace EC3.Calc
{
    using EC3.Data;
    using BraveRex.Converters;
    using System;

    public partial class CTubeBaseCalc : BaseCalc
    {
        private void ComputeMode2(CheckState b)
        {
            Func<double, double, double, double, double, double> resultCalc;
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(512))
            {
                return;
            }
            b.Mode2.Height = b.Mode1.Height;
            b.Mode2.EdgeDistance = b.Mode1.DHHEKHLCJOMOMKLEEKJDPKICDAOAEPEDKAAC;
            b.Mode2.F3 = b.Mode1.F3;
            b.Mode2.R1 = b.Mode1.R1;
            b.Mode2.DHHEKHLCJOMOMKLEEKJDPKICDAOAEPEDKAAC = b.BoltDistLower;
            // The effective distance is capped at 1.25 times the edge distance. For example, a
            // lower bolt distance of 60 and an edge distance of 40 give a cap of 50, so Eeff is
            // 50.
            b.Mode2.Eeff = Min(b.Mode2.DHHEKHLCJOMOMKLEEKJDPKICDAOAEPEDKAAC, 1.25 * b.Mode2.EdgeDistance);
            b.Mode2.BoltCount = b.AnchBoltNum;
            if (cachedHalfPlusSum == null)
            {
                cachedHalfPlusSum = new Func<double, double, double, double>(HalfPlusSum);
            }
            b.Mode2.R2 = cachedHalfPlusSum(b.Mode2.Height, b.Mode2.EdgeDistance, b.Mode2.Eeff);
            if (cachedReducedProduct == null)
            {
                cachedReducedProduct = new Func<double, double, double, double>(ReducedProduct);
            }
            // Strength and area pass through unit conversions before the helper combines them with
            // the partial factor Ym2.
            b.Mode2.FtRd = cachedReducedProduct(Units.ValueToMega(b.BoltFub), MilliToValue(b.BoltAs), b.Ym2);
            if (cachedReducedResistance == null)
            {
                cachedReducedResistance = new Func<double, double, double, double, double, double>(ReducedResistance);
            }
            resultCalc = cachedReducedResistance;
            b.Mode2.TensionResistance = resultCalc(b.Mode2.BoltCount, b.Mode2.FtRd, b.Mode2.F3, b.Mode2.R2, b.Mode2.R1);
        }

        private void ComputeMode3(CheckState b)
        {
            double annexFactor;
            double tripleDimension;
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(516))
            {
                return;
            }
            b.Mode3.ReductCoeffBeta = b.ReductCoeffBeta;
            // This copies the bolt tensile resistance from Mode2 rather than recomputing it, so it
            // reflects whatever Mode2 last stored.
            b.Mode3.FtRd = b.Mode2.FtRd;
            b.Mode3.BoltCount = b.AnchBoltNum;
            b.Mode3.Hef = b.AnchorHef;
            b.Mode3.BoltDiameter = b.BoltDiameter;
            b.Mode3.HoleDiameter = b.HoleDiameter;
            b.Mode3.Thickness = b.PlateThickness;
            b.Mode3.Fu = ValueToMega(b.PlateFu);
            b.Mode3.Ym2 = b.Ym2;
            b.Mode3.GammaC = b.FundYc;
            b.Mode3.Fck = ValueToMega(b.FundResFoot);
            // The annex factor is 1.0 by default and 0.85 under the BS annex. It is used only in
            // the plate-anchor branch below.
            annexFactor = 1.0;
            if (GetNadAnex(GetCodeParameters(App.mainProject.Data.Element)) == NadionalAnex.BS_Anex)
            {
                annexFactor = 0.85;
            }
            b.Mode3.BOGPLMAJLOBLANPICAHMPEPLCJPIPOGPOMEJ = 1.0;
            if (cachedDiameterReductionFactor == null)
            {
                cachedDiameterReductionFactor = new Func<double, double>(DiameterReductionFactor);
            }
            b.Mode3.GKFILAMNGEIHBLGALIPIJMMFMNPENNCPLPBM = cachedDiameterReductionFactor(b.Mode3.BoltDiameter);
            if (cachedCircularProduct == null)
            {
                cachedCircularProduct = new Func<double, double, double, double, double>(CircularProduct);
            }
            b.Mode3.BpRd = MilliToValue(cachedCircularProduct(b.Mode3.HoleDiameter, b.Mode3.Thickness, b.Mode3.Fu, b.Mode3.Ym2));
            if (cachedTensileStrengthTerm == null)
            {
                cachedTensileStrengthTerm = new Func<double, double, double>(TensileStrengthTerm);
            }
            b.Mode3.OLFJFFMPKLAADFACOOEJJHMMPNGHCFGMNPOC = cachedTensileStrengthTerm(b.Mode3.Fck, b.Mode3.GammaC);
            // Hook anchors raise the multiplier from 1.0 to about 1.43, which scales Fbd
            // proportionally.
            if (GetAnchorType(b.Anchors) == AnchorBoltType.Hook)
            {
                b.Mode3.BOGPLMAJLOBLANPICAHMPEPLCJPIPOGPOMEJ = 1.4285714285714286;
            }
            // Fbd grows with the square root of Fck. With Fck 25, GammaC 1.5 and both factors 1,
            // it is 0.36 * 5 / 1.5 = 1.2.
            b.Mode3.Fbd = 0.36 * b.Mode3.BOGPLMAJLOBLANPICAHMPEPLCJPIPOGPOMEJ * b.Mode3.GKFILAMNGEIHBLGALIPIJMMFMNPENNCPLPBM * Sqrt(b.Mode3.Fck) / b.Mode3.GammaC;
            if (cachedCylinderTerm == null)
            {
                cachedCylinderTerm = new Func<double, double, double, double>(CylinderTerm);
            }
            b.Mode3.FtRdp = MilliToValue(cachedCylinderTerm(b.Mode3.BoltDiameter, b.Mode3.Hef, b.Mode3.Fbd));
            // Plate anchors replace the bond-based FtRdp with the smaller of two terms built on
            // three times the bolt diameter. For a 20 mm bolt that length is 60, so the first term
            // is 7200 * annexFactor * Fck / GammaC.
            if (GetAnchorType(b.Anchors) == AnchorBoltType.Plate)
            {
                tripleDimension = 3.0 * b.BoltDiameter;
                b.Mode3.FtRdp = MilliToValue(Min(2.0 * tripleDimension * tripleDimension * annexFactor * b.Mode3.Fck / b.Mode3.GammaC, 3.0 * tripleDimension * b.Mode3.OLFJFFMPKLAADFACOOEJJHMMPNGHCFGMNPOC * b.Mode3.Hef));
            }
            // The governing value per bolt is the smallest of beta * FtRd, FtRdp and BpRd. For
            // example, 4 bolts with values 100, 80 and 90 give 4 * 80 = 320.
            b.Mode3.TensionResistance = b.Mode3.BoltCount * Min(b.Mode3.ReductCoeffBeta * b.Mode3.FtRd, Min(b.Mode3.FtRdp, b.Mode3.BpRd));
        }
    }
}
