/*
 * Builds the tube endplate formulas out of small non-inlined static wrappers around Math and unit
 * conversion, plus delegate fields that supply the intermediate terms. FormulaContext holds a
 * CalcContext reference and a set of Func fields. Its public methods combine those delegates with
 * plate and bolt inputs read through context.IDat, so the context and every delegate a method
 * calls must be assigned before that method runs. ResultValues and CheckValues are plain field
 * bags of doubles and flags with no behaviour of their own.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
namespace EC3.Calc
{
    internal partial class CTubeEndplateCalc : EC3.Calc.BaseCalc
    {
        private sealed partial class CalcContext
        {
            /// <summary>
            /// Each helper only forwards its arguments to BraveRex unit conversion or System.Math
            /// and returns that result unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] internal static double KiloToValue(double b)
            {
                return BraveRex.Converters.Units.KiloToValue(b);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static double Min(double b, double c)
            {
                return Math.Min(b, c);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static double Round(double b, int c)
            {
                return Math.Round(b, c);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static double ValueToKilo(double b)
            {
                return BraveRex.Converters.Units.ValueToKilo(b);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static double Sqrt(double b)
            {
                return Math.Sqrt(b);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static double Max(double b, double c)
            {
                return Math.Max(b, c);
            }
        }
        private sealed partial class FormulaContext
        {
            [MethodImpl(MethodImplOptions.NoInlining)] public FormulaContext()
            {
                // Initialize runs before InitializeInstance receives the new instance, so any
                // static setup comes first.
                Initialize();
                InitializeInstance(this);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] public double Distance(double prfH, double e1, double e2)
            {
                // Half the section height plus e1 plus the effective term, e.g. prfH 100, e1 30,
                // Eeff 20 gives 50 + 30 + 20 = 100.
                return prfH / 2d + e1 + Eeff(e1, e2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] public double LogR2R3(double prfH, double prfEA, double e1)
            {
                // Math.Log returns NaN for a negative ratio and negative infinity for zero, so R2
                // and R3 need the same sign and R2 must be nonzero.
                return Log(R2(prfH, e1) / R3(prfH, prfEA));
            }
            [MethodImpl(MethodImplOptions.NoInlining)] public double K2(double prfH, double prfEA, double e1)
            {
                return K1(prfH, prfEA, e1) + 2d;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] public double QuadraticRoot(double prfH, double prfEA, double e1)
            {
                // Larger root of the quadratic, (K3 + sqrt(K3² − 4·K1)) / (2·K1), e.g. K1 1 and K3
                // 5 give (5 + 4.583) / 2 ≈ 4.79. A negative discriminant yields NaN and K1 of zero
                // yields infinity.
                return 1d / (2d * K1(prfH, prfEA, e1)) * (K3(prfH, prfEA, e1) + Pow(Math.Pow(K3(prfH, prfEA, e1), 2d) - 4d * K1(prfH, prfEA, e1), 0.5));
            }
            [MethodImpl(MethodImplOptions.NoInlining)] public double PlateResistance(double prfH, double prfEA, double e1)
            {
                // t²·fy·π·F3 / (2·Ym0·1000), e.g. t 20, fy 355, F3 1, Ym0 1 give 142000·π / 2000 ≈
                // 223.05.
                return Pow(context.IDat.PlateThickness, 2d) * context.IDat.PlateFy * Math.PI * F3(prfH, prfEA, e1) / (2d * context.IDat.Ym0 * 1000d);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] public double ReducedResistance(double prfH, double prfEA, double e1, double e2)
            {
                // Total bolt tension n·mFtRd divided by 1 − 1/F3 + 1/(F3·ln(R1/R2)). F3 or that
                // logarithm at zero makes the denominator infinite or undefined.
                return context.IDat.BoltCount * mFtRd() / (1d - 1d / F3(prfH, prfEA, e1) + 1d / (F3(prfH, prfEA, e1) * Log(R1(prfH, e1, e2) / R2(prfH, e1))));
            }
            [MethodImpl(MethodImplOptions.NoInlining)] public double MinResistance()
            {
                // Multiplies each per-bolt resistance by the bolt count and keeps the smaller
                // total.
                return Min(context.IDat.BoltCount * mFtRd(), context.IDat.BoltCount * BpRd());
            }
            [MethodImpl(MethodImplOptions.NoInlining)] public double CappedRatio()
            {
                // Smallest of ad, fub/fy and 1, e.g. fub 800 over fy 355 is 2.25, so it is capped
                // at 1 unless ad is lower.
                return Min(ad(), Min(context.IDat.BoltFub / context.IDat.PlateFy, 1d));
            }
            [MethodImpl(MethodImplOptions.NoInlining)] public double MinFactor()
            {
                // k1·ab·fy·d·t / (Ym2·1000), never below 0.001, so a zero or negative product
                // still returns a small positive value.
                return Max(0.001, k1() * ab() * context.IDat.PlateFy * context.IDat.BoltDiameter * context.IDat.PlateThickness / (context.IDat.Ym2 * 1000d));
            }
            [MethodImpl(MethodImplOptions.NoInlining)] public double TensionResistance(double prfA, double prfResist)
            {
                // Only forwards to the NtRd delegate, which must be assigned.
                return NtRd(prfA, prfResist);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void Initialize()
            {
                PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            }
            internal static bool AlwaysTrue()
            {
                return true;
            }
            internal static bool AlwaysFalse()
            {
                return false;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static double Log(double b)
            {
                return Math.Log(b);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static double Pow(double b, double c)
            {
                return Math.Pow(b, c);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static double Min(double b, double c)
            {
                return Math.Min(b, c);
            }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static double Max(double b, double c)
            {
                return Math.Max(b, c);
            }
            /// <summary>
            /// Formula methods dereference context.IDat, so this must be set before any of them is
            /// called.
            /// </summary>
            public CTubeEndplateCalc.CalcContext context;
            /// <summary>
            /// Each delegate is invoked directly with no null check, so calling a method whose
            /// delegate is unassigned throws NullReferenceException.
            /// </summary>
            public Func<double, double, double> Eeff;
            public Func<double, double, double, double> R1;
            public Func<double, double, double> R2;
            public Func<double, double, double> R3;
            public Func<double, double, double, double> K1;
            public Func<double, double, double, double> K3;
            public Func<double, double, double, double> F3;
            public Func<double> mFtRd;
            public Func<double> BpRd;
            public Func<double> ad;
            public Func<double> ab;
            public Func<double> k1;
            public Func<double, double, double> NtRd;
        }
        /// <summary>
        /// Seventeen unnamed doubles with no methods or defaults beyond zero.
        /// </summary>
        private struct ResultValues
        {
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
            public double Value6;
            public double Value7;
            public double Value8;
            public double Value9;
            public double Value10;
            public double Value11;
            public double Value12;
            public double Value13;
            public double Value14;
            public double Value15;
            public double Value16;
            public double Value17;
        }
        /// <summary>
        /// Seven doubles and seven flags, all false by default.
        /// </summary>
        private struct CheckValues
        {
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
            public double Value6;
            public double Value7;
            public bool Flag1;
            public bool Flag2;
            public bool Flag3;
            public bool Flag4;
            public bool Flag5;
            public bool Flag6;
            public bool Flag7;
        }
    }
}
