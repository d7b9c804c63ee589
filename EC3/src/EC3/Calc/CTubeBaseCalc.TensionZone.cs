/*
 * Computes two tension checks on a CheckState and stores each as the absolute ratio of
 * ValueToKilo(tube.N) to a resistance, or 0 when that ratio is NaN or infinite.
 * ComputeBucklingRatio builds the WebTension result from column and bolt values and turns it into
 * a web resistance. ComputeSectionRatio calls ComputeSectionResistance, ComputeMode2 and
 * ComputeMode3, takes the smallest resistance, and may switch to a stiffened TStub result. Each
 * method first checks a numbered value through the same call and may return early, leaving tube
 * unchanged. Helper delegates are created on first use and kept in cached fields for later calls.
 */
namespace EC3.Calc
{
    using BraveRex;
    using EC3.Data;
    using System;
    
    
    public partial class CTubeBaseCalc : BaseCalc
    {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ComputeBucklingRatio(CheckState tube)
        {
            System.Func<double, double, double, double> reductionFunc = default(System.Func<double, double, double, double>);
            double reference = default(double);
            // When this check for 500 returns true, nothing on tube is written, so WebTension
            // keeps whatever it held before.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(500))
            {
                return;
            }
            
            // WebTension is replaced by its default value before any of its fields are written.
            tube.WebTension = default(EC3.Calc.CTubeBaseCalc.WebTension);
            // This term feeds the Omega formula below, multiplied again by ColumnEA.
            tube.WebTension.LNDKNEGEKCGMBJADOBDPHELIIGOICPHAJLLN = tube.ColumnEA + (2d * ValueToMilli(tube.Compression.C));
            // The delegate is built only on the first call and reused afterwards.
            if ((cachedChordLength == null))
            {
                cachedChordLength = new System.Func<double, double, double, double>(ChordLength);
            }
            
            reductionFunc = cachedChordLength;
            // The second argument is half of tube.ColumnH, the same value that is later stored as
            // Height in the section result.
            tube.WebTension.Beff = reductionFunc(tube.AnchBoltNum, (tube.ColumnH / 2.0d), tube.BoltDistLower);
            // Beta is fixed at 1 here and is not read by any formula in this method.
            tube.WebTension.ReductCoeffBeta = 1d;
            reference = tube.ColumnAvy;
            if ((reference == 0d))
            {
                tube.WebTension.Omega = 1d;
            }
            else
            {
                // A zero reference would divide by zero, so the factor is set to 1 instead;
                // otherwise it is 1 / Sqrt(1 + 1.3 * AENH…(ratio, 2)).
                tube.WebTension.Omega = 1d / Sqrt(1d + (1.3d * Pow((tube.WebTension.LNDKNEGEKCGMBJADOBDPHELIIGOICPHAJLLN * tube.ColumnEA) / (2d * reference), 2d)));
            }
            
            // Unit conversions are applied to each factor before the product is divided by Ym0.
            // For example, with Omega 0.5, Beff 200, ColumnEA 10, Fy 355 and Ym0 1, the product is
            // 0.5 × 200 × 10 × 355 = 355000 before the outer KiloToValue conversion.
            tube.WebTension.FtwcRd = KiloToValue(tube.WebTension.Omega * MilliToValue(tube.WebTension.Beff) * MilliToValue(tube.ColumnEA) * ValueToMega(tube.ColumnFy) / tube.Ym0);
            // For example, a load of 100 against an FtwcRd of 200 gives 0.5, and a negative load
            // gives the same result because of Abs.
            tube.TensionConditionColumnWebProportion = Abs(ValueToKilo(tube.N) / tube.WebTension.FtwcRd);
            // A zero FtwcRd makes the ratio infinite, or NaN when the load is also zero, and both
            // cases are reported as 0.
            if ((IsNaN(tube.TensionConditionColumnWebProportion) || IsInfinity(tube.TensionConditionColumnWebProportion)))
            {
                tube.TensionConditionColumnWebProportion = 0d;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ComputeSectionRatio(CheckState tube)
        {
            // Unlike the other two methods, this one returns when the check is false.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(504))
            {
                return;
            }
            
            // Runs first because the combination below reads the TensionResistance value it writes into Mode1.
            ComputeSectionResistance(tube);
            ComputeMode2(tube);
            ComputeMode3(tube);
            // Combines the three resistances with Min, nested, so the order is Mode1, then Mode2,
            // then Mode3.
            tube.FTRd = Min(tube.Mode1.TensionResistance, Min(tube.Mode2.TensionResistance, tube.Mode3.TensionResistance));
            // Without stiffeners, FTRd stays the minimum of the three modes.
            if (IsStiffenersPresent(this.data))
            {
                ComputeStiffenedTStub(tube);
                // When the TStub value is within the GetEndPlate1 limit, its resistance replaces both Mode1
                // and Mode2, and the governing value is recomputed from only that resistance and
                // Mode3.
                if ((tube.TStub.M2 <= GetEndPlate1(this.data)))
                {
                    tube.Mode1.TensionResistance = tube.TStub.TensionResistance;
                    tube.Mode2.TensionResistance = tube.TStub.TensionResistance;
                    tube.FTRd = Min(tube.TStub.TensionResistance, tube.Mode3.TensionResistance);
                }
            }
            
            // For example, a load of 150 against an FTRd of 300 gives 0.5.
            tube.TensionConditionProportion = Abs(BraveRex.Converters.Units.ValueToKilo(tube.N) / tube.FTRd);
            // A zero FTRd would give infinity or NaN, and either is stored as 0.
            if ((IsNaN(tube.TensionConditionProportion) || IsInfinity(tube.TensionConditionProportion)))
            {
                tube.TensionConditionProportion = 0d;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ComputeSectionResistance(CheckState tube)
        {
            // When the check for 508 is true, the Mode1 result keeps whatever it held before.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(508))
            {
                return;
            }
            
            // The inputs are copied into Mode1 first, because every later step reads them from
            // Mode1 rather than from tube.
            tube.Mode1.Height = tube.ColumnH;
            tube.Mode1.DHHEKHLCJOMOMKLEEKJDPKICDAOAEPEDKAAC = tube.BoltDistUpper;
            tube.Mode1.WallThickness = tube.ColumnES;
            tube.Mode1.Thickness = tube.PlateThickness;
            tube.Mode1.Fy = ValueToMega(tube.PlateFy);
            tube.Mode1.Ym0 = tube.Ym0;
            
            if ((cachedHalfPlusOffset == null))
            {
                cachedHalfPlusOffset = new System.Func<double, double, double>(HalfPlusOffset);
            }
            
            // R1 comes from Height and BoltDistUpper, and R3 from Height and WallThickness. Both
            // then feed K1.
            tube.Mode1.R1 = cachedHalfPlusOffset(tube.Mode1.Height, tube.Mode1.DHHEKHLCJOMOMKLEEKJDPKICDAOAEPEDKAAC);
            
            if ((cachedHalfDifference == null))
            {
                cachedHalfDifference = new System.Func<double, double, double>(HalfDifference);
            }
            
            tube.Mode1.R3 = cachedHalfDifference(tube.Mode1.Height, tube.Mode1.WallThickness);
            
            if ((cachedApplyToRatio == null))
            {
                cachedApplyToRatio = new System.Func<double, double, double>(ApplyToRatio);
            }
            
            tube.Mode1.K1 = cachedApplyToRatio(tube.Mode1.R1, tube.Mode1.R3);
            
            if ((cachedIncrementByTwo == null))
            {
                cachedIncrementByTwo = new System.Func<double, double>(IncrementByTwo);
            }
            
            // K3 depends only on K1, so K1 must be set first.
            tube.Mode1.K3 = cachedIncrementByTwo(tube.Mode1.K1);
            
            if ((cachedQuadraticRoot == null))
            {
                cachedQuadraticRoot = new System.Func<double, double, double>(QuadraticRoot);
            }
            
            tube.Mode1.F3 = cachedQuadraticRoot(tube.Mode1.K1, tube.Mode1.K3);
            
            if ((cachedBoltMomentTerm == null))
            {
                cachedBoltMomentTerm = new System.Func<double, double, double, double, double>(BoltMomentTerm);
            }
            
            // The plate thickness, Fy already in mega units, F3 and Ym0 are combined, and the
            // result is converted with MilliToValue into the Mode1 resistance used by
            // ComputeSectionRatio.
            tube.Mode1.TensionResistance = BraveRex.Converters.Units.MilliToValue(cachedBoltMomentTerm(tube.Mode1.Thickness, tube.Mode1.Fy, tube.Mode1.F3, tube.Mode1.Ym0));
        }
    }
}
