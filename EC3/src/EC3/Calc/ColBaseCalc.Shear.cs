/*
 * Computes the shear resistance of a column base from friction, an optional shear lug and the
 * anchor bolts, and writes the ratio of the applied shear to it. Calculate reads inputs from the
 * ShearCalcParam it is given and fills that object's Shear result in place, then copies the total
 * resistance and ratio back onto it. Three static delegates hold the lug resistance formulas and
 * are shared by every instance.
 */
namespace EC3.Calc
{
    using BraveRex.Converters;
    using EC3.Data;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Описывает метод расчета базы колонны по EN.EC3
    /// </summary>
    public partial class ColBaseCalc : BaseCalc
    {
        /// <summary>
        /// Created on the first lug calculation and reused by all later ones, so each formula
        /// method is wrapped once.
        /// </summary>
        private static Func<double, double, double, double, double> concreteBearingPlate;
        private static Func<double, double, double, double, double> concreteBearingProfile;
        private static Func<double, double, double, double, double> steelShear;

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Calculate(ColBaseCalc.ShearCalcParam b)
        {
            double beta;
            Func<double, double, double, double, double> bearingPlate;
            Func<double, double, double, double, double> bearingProfile;
            Func<double, double, double, double, double> lugSteelShear;
            ColBaseCalc.PitchSearch pitch;
            List<double> spacings;

            // When this check is false the method returns before Shear is reset, so b keeps
            // whatever results it already held.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(392))
            {
                return;
            }

            pitch = new ColBaseCalc.PitchSearch();
            // Clears every result field so values from a previous run cannot leak into this one.
            b.Shear = default(ColBaseCalc.ShearResult);

            b.Shear.FrictionCoefficient = b.FrictionCoefficient;
            // Only a negative axial force counts as compression; for example AxialForce −120 with
            // coefficient 0.2 gives 120 and a friction resistance of 24, while tension gives no
            // friction.
            if (b.AxialForce < 0d)
            {
                b.Shear.CompressionForce = Rounded(Absolute(b.AxialForce));
            }
            else
            {
                b.Shear.CompressionForce = 0d;
            }

            b.Shear.FrictionResistance = b.Shear.FrictionCoefficient * b.Shear.CompressionForce;

            if (!b.HasShearLug)
            {
                b.Shear.LugResistance = 0d;
            }
            else
            {
                // The grout layer is taken off the lug length; for a profile lug the bearing width
                // is its height less both flanges.
                b.Shear.LugEffectiveDepth = ToLength(b.LugLength - b.GroutThickness);
                b.Shear.LugEffectiveWidth = ToLength(b.IsPlateLug ? b.LugWidth : b.LugProfileHeight - 2d * b.LugFlangeThickness);

                beta = 1d;
                // Under the BS annex the concrete strength is cut by 0.85; other annexes use it
                // unchanged.
                if (GetNationalAnnex(App.mainProject.Data.Element.CodeParameters) == EC3.Data.NadionalAnex.BS_Anex)
                {
                    beta = 0.85;
                }

                b.Shear.ConcreteStrength = beta * b.ConcreteStrength;
                b.Shear.ConcreteFactor = b.ConcreteSafetyFactor;
                b.Shear.UltimateStrength = MinOf(b.PlateUltimateStrength, b.LugUltimateStrength);

                if (concreteBearingPlate == null)
                {
                    concreteBearingPlate = new Func<double, double, double, double, double>(ComputeFactoredResistance);
                }

                bearingPlate = concreteBearingPlate;

                if (concreteBearingProfile == null)
                {
                    concreteBearingProfile = new Func<double, double, double, double, double>(ComputeHalfResistance);
                }

                bearingProfile = concreteBearingProfile;

                if (b.LugProfile.Type >= 1 & b.LugProfile.Type <= 4)
                {
                    b.Shear.LugConcreteResistance = Absolute(b.IsPlateLug
                        ? bearingProfile(b.Shear.LugEffectiveDepth, b.Shear.LugEffectiveWidth, b.Shear.ConcreteStrength, b.Shear.ConcreteFactor)
                        : 0d);
                }
                else
                {
                    b.Shear.LugConcreteResistance = Absolute(b.IsPlateLug
                        ? bearingPlate(b.Shear.LugEffectiveDepth, b.Shear.LugEffectiveWidth, b.Shear.ConcreteStrength, b.Shear.ConcreteFactor)
                        : bearingProfile(b.Shear.LugEffectiveDepth, b.Shear.LugEffectiveWidth, b.Shear.ConcreteStrength, b.Shear.ConcreteFactor));
                }

                // The width is reassigned here for the steel shear check that follows, so the
                // bearing width above is no longer held in this field.
                b.Shear.LugEffectiveWidth = ToLength(b.IsPlateLug
                    ? 2d * (b.LugProfileHeight - b.LugFlangeThickness)
                    : 2d * (2d * b.LugWidth - b.LugWebThickness));

                if (steelShear == null)
                {
                    steelShear = new Func<double, double, double, double, double>(ComputeShearResistance);
                }

                lugSteelShear = steelShear;

                if (b.LugProfile.Type >= 1 & b.LugProfile.Type <= 4)
                {
                    b.Shear.LugSteelResistance = Absolute(b.IsPlateLug
                        ? lugSteelShear(b.Shear.UltimateStrength, ToLength(b.LugWallThickness), ToLength(2d * b.LugProfileHeight + b.LugWidth), b.GammaM2)
                        : 0d);
                }
                else
                {
                    b.Shear.LugSteelResistance = Absolute(lugSteelShear(b.Shear.UltimateStrength, ToLength(b.LugWallThickness), b.Shear.LugEffectiveWidth, b.GammaM2));
                }

                // The lug's resistances come in N (from strengths in Pa); the bolts' and the
                // friction's, which it joins, are in kN.
                b.Shear.LugResistance = Units.ValueToKilo(MinOf(b.Shear.LugConcreteResistance, b.Shear.LugSteelResistance));
            }

            b.Shear.GammaM2 = b.GammaM2;
            b.Shear.BoltArea = Math.PI * Power(ToLength(b.BoltDiameter) / 2d, 2d);
            b.Shear.BoltUltimateStrength = ToStress(b.BoltUltimateStrength);
            // ShearResistance2 must be computed before AlphaV is overwritten on the next branch,
            // since it uses this yield-dependent value.
            b.Shear.AlphaV = 0.44 - 0.0003 * ToStress(b.BoltYieldStrength);
            b.Shear.ShearResistance2 = ToForce(b.Shear.AlphaV * b.Shear.BoltUltimateStrength * b.Shear.BoltArea / b.Shear.GammaM2);

            // The branch depends on the bolt yield strength and on the shear plane; the AlphaV it
            // sets feeds ShearResistance1.
            if (Units.ValueToMega(b.BoltYieldStrength) >= 235d &&
                (ToStress(b.BoltYieldStrength) <= 640d & !(b.ShearPlane == EC3.Data.EffectiveAreaOfBoltForShear.PlaneNotPass)))
            {
                b.Shear.AlphaV = 0.5;
            }
            else
            {
                b.Shear.AlphaV = 0.6;
            }

            b.Shear.ShearResistance1 = ToForce(b.Shear.AlphaV * b.Shear.BoltUltimateStrength * b.Shear.BoltArea / b.Shear.GammaM2);
            b.Shear.BoltShearResistance = MinOf(b.Shear.ShearResistance1, b.Shear.ShearResistance2);

            spacings = !b.ShearInMajorAxis ? b.MinorAxisSpacings : b.MajorAxisSpacings;
            // The search starts from the first spacing, or 0 when the list is empty, and then
            // every spacing in the chosen axis is passed to Update.
            pitch.Pitch = spacings.Count > 0 ? spacings[0] : 0d;
            spacings.ForEach(new Action<double>(pitch.Update));

            // K1 is the smallest of 2.8·e2/d0 − 1.7, 2.5 and 1.4·p/d0 − 1.7; with e2 = 40, d0 = 22
            // and p = 70 the terms are 3.39, 2.5 and 2.75, so K1 = 2.5.
            b.Shear.K1 = MinOf(Math.Min(2.8 * b.EdgeDistance2 / b.HoleDiameter - 1.7, 2.5), 1.4 * pitch.Pitch / b.HoleDiameter - 1.7);
            b.Shear.UltimateStrength = ToStress(b.PlateUltimateStrength);
            b.Shear.BoltDiameter = ToLength(b.BoltDiameter);
            b.Shear.PlateThickness = ToLength(b.PlateThickness);
            // AlphaB is capped at 1; for example e1 = 50 and d0 = 22 give 50/66 ≈ 0.76, which
            // governs if the strength ratio is larger.
            b.Shear.AlphaB = Math.Min(1d, Math.Min(b.Shear.BoltUltimateStrength / b.Shear.UltimateStrength, b.EdgeDistance1 / (3d * b.HoleDiameter)));
            b.Shear.BearingResistance = ToForce(b.Shear.K1 * b.Shear.AlphaB * b.Shear.UltimateStrength * b.Shear.BoltDiameter * b.Shear.PlateThickness / b.GammaM2);

            b.Shear.BoltResistance = MinOf(b.Shear.BoltShearResistance, b.Shear.BearingResistance);
            // Each bolt contributes the smaller of its shear and bearing resistance, and the lug
            // and friction terms are added once each.
            b.Shear.ShearResistance = b.BoltCount * b.Shear.BoltResistance + b.Shear.LugResistance + b.Shear.FrictionResistance;
            b.ShearResistance = b.Shear.ShearResistance;

            b.ShearRatio = Rounded(Absolute(b.ShearForce) / b.ShearResistance);

            // A zero resistance can make the quotient NaN or infinite; in that case the ratio is
            // reported as 0.
            if (double.IsNaN(b.ShearRatio) || IsInfinite(b.ShearRatio))
            {
                b.ShearRatio = 0d;
            }
        }

        #endregion
    }
}
