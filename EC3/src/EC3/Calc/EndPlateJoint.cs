using System;
using System.Collections.Generic;
using System.Linq;
using BraveRex.Converters;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    /// <summary>
    /// What the end plate joints (the apex's, the beam to column end plate's and the rectangular
    /// tube end plate's) work out alike, after EN 1993-1-8 and EN 1993-1-1, in kN, kN m, mm and
    /// MPa: a member's own resistances, a bolt's, the bolt rows in shear and under the moment, the
    /// joint's stiffness and its slip resistance.
    /// </summary>
    internal static class EndPlateJoint
    {
        /// <summary>
        /// A member's own resistances (EN 1993-1-1): A fy / γM0 in tension and compression (6.2.3,
        /// 6.2.4), its class's Mc,Rd (Wpl or Wel fy / γM0, 6.2.5), Av fy / (√3 γM0) in shear
        /// (6.2.6), its class, and its flange and web in compression Mc,Rd / (h - tf) (EN 1993-1-8,
        /// 6.2.6.7).
        /// </summary>
        internal sealed class Member
        {
            public readonly double NRd, McRd, VcRd, FcfbRd;
            public readonly int Class;

            public Member(Section section, Material steel, double gammaM0)
            {
                double fy = steel.GetResistance(section);
                NRd = Units.ValueToKilo((double)section.SX * fy / gammaM0);
                McRd = Units.ValueToKilo(CalcUtils.GetMcRdClass(section, steel, gammaM0));
                VcRd = Units.ValueToKilo((double)section.Avy * fy / (Math.Sqrt(3.0) * gammaM0));
                FcfbRd = McRd / ((double)section.H - (double)section.ES);
                Class = CalcUtils.GetSectionClass(section, steel);
            }

            /// <summary>Its checks under N, M and V: |N| / NRd, |M| / Mc,Rd and |V| / Vc,Rd.</summary>
            public double[] Ratios(double n, double m, double v)
            {
                return new[] { Math.Abs(n) / NRd, Math.Abs(m) / McRd, Math.Abs(v) / VcRd };
            }
        }

        /// <summary>
        /// A bolt's resistances on a ply t thick of ultimate strength fu (table 3.4): in tension
        /// 0.9 fub As / γM2, in shear αv fub As / γM2 (αv 0.6 for classes 4.6, 5.6 and 8.8, else
        /// 0.5), in bearing k1 αb fu d t / γM2 (k1 from e2 to the ply's side; αb from e1 to the
        /// ply's end for a bolt of an end row, FbRdEnd, from p1 for one of an inner row, FbRd) and
        /// in punching 0.6 π dm t fu / γM2.
        /// </summary>
        internal sealed class Bolts
        {
            public readonly double FtRd, FvRd, FbRd, FbRdEnd, BpRd;

            public Bolts(BoltData bolts, double t, double fu, double e2, double e1, double gammaM2)
            {
                EC3.Data.Bolt bolt = bolts.BoltDiameter.Selected;
                BoltClass boltClass = bolts.BoltClass.Selected;
                double d0 = bolt.HoleDiameter;
                double alphaV = boltClass.PlastLim < 0.7 * boltClass.TensRes || boltClass.TensRes == 800 ? 0.6 : 0.5;
                FtRd = Units.ValueToKilo(0.9 * boltClass.TensRes * bolt.SectionEff / gammaM2);
                FvRd = Units.ValueToKilo(alphaV * boltClass.TensRes * bolt.SectionEff / gammaM2);
                Func<double, double> bearing = alphaD => Units.ValueToKilo(Math.Min(2.8 * e2 / d0 - 1.7, 2.5)
                    * Math.Min(Math.Min(alphaD, boltClass.TensRes / fu), 1.0) * fu * bolt.Diameter * t / gammaM2);
                FbRdEnd = bearing(e1 / (3 * d0));
                FbRd = bolts.ListSpaces.Count > 1 ? bearing(bolts.ListSpaces.Min(space => Units.ValueToMilli(space)) / (3 * d0) - 0.25) : FbRdEnd;
                BpRd = Units.ValueToKilo(0.6 * Math.PI * bolt.GetHeadMidDiameter(boltClass) * t * fu / gammaM2);
            }
        }

        /// <summary>
        /// The bolt rows in shear (3.8, table 3.4): each row's two bolts in shear, reduced for a
        /// long joint by βLf (Lj the rows' span), and in bearing (a bolt of an end row, the first
        /// or the last, or of an inner one), the lesser; VjRd their sum.
        /// </summary>
        internal static List<ShearCapacityOfRow> RowsInShear(BoltData bolts, int rows, double fvRd, double fbRdEnd, double fbRd, out double betaLf, out double vjRd)
        {
            double d = bolts.BoltDiameter.Selected.Diameter;
            betaLf = Math.Max(0.75, Math.Min(1.0, 1 - (bolts.ListSpaces.Sum(space => Units.ValueToMilli(space)) - 15 * d) / (200 * d)));
            var shear = new List<ShearCapacityOfRow>();
            vjRd = 0;
            for (int i = 0; i < rows; i++)
            {
                double rowShear = 2 * betaLf * fvRd;
                double rowBearing = 2 * (i == 0 || i == rows - 1 ? fbRdEnd : fbRd);
                var row = new ShearCapacityOfRow();
                row.FvnRd1 = rowShear;
                row.FvnRd2 = rowBearing;
                row.FvnRd3 = Math.Min(rowShear, rowBearing);
                shear.Add(row);
                vjRd += Math.Min(rowShear, rowBearing);
            }
            return shear;
        }

        /// <summary>
        /// The bolt rows under the moment, from the tension side on (6.2.7.2 (7)): each row takes
        /// the part of its resistance that the rows before it leave within the limit (the
        /// compression side's resistance), at a positive lever arm h (mm) only; MjRd sums them at
        /// their lever arms (kN m), and Full (isNextRow) stays true while every row in tension is
        /// taken in full.
        /// </summary>
        internal sealed class RowsUnderMoment
        {
            private readonly double limit;
            public double Sum, MjRd;
            public bool Full = true;

            public RowsUnderMoment(double limit)
            {
                this.limit = limit;
            }

            public double Accept(double resistance, double h)
            {
                double accepted = h > 0 && !double.IsNaN(resistance) ? Math.Max(0, Math.Min(resistance, limit - Sum)) : 0;
                Full &= TakenInFull(h, accepted, resistance);
                Sum += accepted;
                MjRd += accepted * Math.Max(h, 0) / 1000;
                return accepted;
            }
        }

        /// <summary>Whether a row at the lever arm h takes its whole resistance under the moment (or is out of tension).</summary>
        internal static bool TakenInFull(double h, double accepted, double resistance)
        {
            return h <= 0 || accepted >= resistance;
        }

        /// <summary>A plate or flange in bending, a T-stub of effective length leff (table 6.11): 0.9 leff t³ / m³.</summary>
        internal static double InBending(double leff, double t, double m)
        {
            return 0.9 * leff * Math.Pow(t, 3) / Math.Pow(m, 3);
        }

        /// <summary>The joint's M / MjRd + N / NjRd, NjRd in tension or NcRd in compression (6.2.7.1 (3)).</summary>
        internal static double Interaction(double bendingRatio, double n, double njRd, double ncRd)
        {
            return bendingRatio + Math.Abs(n) / (n > 0 ? njRd : ncRd);
        }

        /// <summary>
        /// The joint's stiffness (6.3): a row's bolts in tension k10 = 1.6 As / Lb (table 6.11; Lb
        /// the plies' grip, a washer and half the head and nut), each bolt row in tension at its
        /// lever arm h with its effective stiffness keff = 1 / Σ 1/ki (6.3.3.1 (4)), zeq = Σ keff h²
        /// / Σ keff h and keq = Σ keff h / zeq; Sj,ini = E zeq² / Σ 1/ki (6.27) of keq and the
        /// joint's other components, its secant stiffness Sj,ini / μ, μ = (1.5 Mj,Ed / Mj,Rd)^2.7
        /// above 2/3 Mj,Rd (table 6.8), and the bounds of a pinned joint 0.5 E Ib / Lb and a rigid
        /// one kb E Ib / Lb (5.2.2.5, kb 8 in a braced frame, else 25).
        /// </summary>
        internal sealed class Stiffness
        {
            public readonly RigidCoefficients Coefficients = new RigidCoefficients();
            private readonly double k10;
            private double keffH, keffHh;
            public double Sjini, Mikro, Sj, Sjpinn, Sjrig;

            public Stiffness(BoltData bolts, double grip)
            {
                k10 = 1.6 * bolts.BoltDiameter.Selected.SectionEff / (grip + bolts.CleatThick + (bolts.HeadHeight + bolts.NutHeight) / 2);
                Coefficients.k10 = k10;
                Coefficients.CoefficientsRow = new List<RigidCoefficientsRow>();
            }

            public double Zeq
            {
                get { return keffHh / keffH; }
            }

            public double Keq
            {
                get { return keffH / Zeq; }
            }

            /// <summary>A row's stiffness from its plies' ki with its bolts' k10, none out of tension.</summary>
            public RigidCoefficientsRow Row(double h, params double[] k)
            {
                double keff = h > 0 ? 1 / (k.Sum(ki => 1 / ki) + 1 / k10) : 0;
                var row = new RigidCoefficientsRow();
                row.keff = keff;
                row.keff_h = keff * h;
                row.keff_hh = keff * h * h;
                Coefficients.CoefficientsRow.Add(row);
                keffH += keff * h;
                keffHh += keff * h * h;
                return row;
            }

            /// <summary>The joint's, its other components' flexibility Σ 1/ki given, under the moment (kN m).</summary>
            public void Joint(double flexibility, Section beam, Material steel, double moment, double mjRd, CodeParametersData code)
            {
                Sjini = Units.ValueToMega((double)steel.Young) * Zeq * Zeq * Keq / (1 + flexibility * Keq) / 1e6;
                Mikro = moment > 2.0 / 3 * mjRd ? Math.Pow(1.5 * moment / mjRd, 2.7) : 1;
                Sj = Sjini / Mikro;
                double beamStiffness = Units.ValueToKilo((double)steel.Young * (double)beam.IY / code.BeamLength);
                Sjpinn = 0.5 * beamStiffness;
                Sjrig = (code.FrameType == FrameAnalysisType.Braced ? 8 : 25) * beamStiffness;
            }

            /// <summary>Gives a result zeq, keq, μ, Sj,ini, Sj and the pinned and rigid bounds through its setters, in that order.</summary>
            public void Fill(object result, params Action<object, object>[] setters)
            {
                EndPlateJoint.Fill(result, setters, Zeq, Keq, Mikro, Sjini, Sj, Sjpinn, Sjrig);
            }
        }

        /// <summary>
        /// The joint's slip resistance (3.9.1, one friction surface): a bolt's ks μ Fp,C / γM3,ser in
        /// category B, / γM3 in C, Fp,C = 0.7 fub As, times the bolts; in category C the plate's net
        /// section across its width (b - n d0) t fy / γM0 (table 3.2), n the holes across it.
        /// </summary>
        internal sealed class Slip
        {
            public readonly double Ks, Mu, FpC, FsRdSer, FsRd, VsRd, NnetRd;

            public Slip(BoltData bolts, int count, PlateData plate, int holes, Material steel, CodeParametersData code)
            {
                EC3.Data.Bolt bolt = bolts.BoltDiameter.Selected;
                Ks = code.KsCoeff;
                Mu = code.FricttionCoeff;
                FpC = Units.ValueToKilo(0.7 * bolts.BoltClass.Selected.TensRes * bolt.SectionEff);
                FsRdSer = Ks * Mu * FpC / code.PartialSafetyCoeffM3ser;
                FsRd = Ks * Mu * FpC / code.PartialSafetyCoeffM3;
                VsRd = count * (code.ShearCaregory == ConnectionShearCategory.B ? FsRdSer : FsRd);
                NnetRd = Units.ValueToKilo((Units.ValueToMilli(plate.Width) - holes * bolt.HoleDiameter) * Units.ValueToMilli(plate.Thickness)
                    * Units.ValueToMega(steel.GetResistance(plate.Thickness)) / code.PartialSafetyCoeffM0);
            }

            /// <summary>
            /// Gives a result ks, μ, Fp,C, Vs,Rd, Nnet,Rd and a bolt's Fs,Rd,ser and Fs,Rd through
            /// its setters, in that order (as many as it has).
            /// </summary>
            public void Fill(object result, params Action<object, object>[] setters)
            {
                EndPlateJoint.Fill(result, setters, Ks, Mu, FpC, VsRd, NnetRd, FsRdSer, FsRd);
            }
        }

        private static void Fill(object result, Action<object, object>[] setters, params double[] values)
        {
            for (int i = 0; i < setters.Length; i++)
                setters[i](result, (ResultDouble)values[i]);
        }
    }
}
