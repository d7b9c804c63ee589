/*
 * Works out the shear resistance of a base plate joint and writes it into the CheckState's Shear
 * record. The total adds three parts: friction under compression, an optional shear key (wedge)
 * resistance, and the anchor bolt count times the weaker of the bolt's shear and bearing
 * resistance. It then stores that total on the CheckState along with the ratio of applied shear to
 * resistance. Several Shear fields are overwritten partway through, so a value read back
 * afterwards holds its last assignment.
 */
using System;
using EC3.Data;
using BraveRex;
using System.Collections.Generic;

namespace EC3.Calc
{
    public partial class RTubeBaseCalc : BaseCalc
    {
        #region Shear Resistance

        private void CalculateShearResistance(CheckState data)
        {
            PitchSearch pitchScope = new PitchSearch();

            // Resets every Shear field so that nothing from an earlier check carries over.
            data.Shear = default(ShearCheck);
            data.Shear.FrictionCoefficient = data.FundCoeffGrout;
            // Only a negative N counts as compression for friction; a zero or positive N gives no
            // friction.
            if (data.N < 0d)
                data.Shear.CompressionForce = Abs(BraveRex.Converters.Units.ValueToKilo(data.N));
            else
                data.Shear.CompressionForce = 0d;
            // For example, a coefficient of 0.2 and N = -100 kN give a friction resistance of 20.
            data.Shear.FfRd = data.Shear.FrictionCoefficient * data.Shear.CompressionForce;

            if (data.IsWedge)
            {
                data.Shear.KeyDepth = MilliToValue(data.WedgeLength - data.FundTg);
                // The conditional binds looser than the subtraction, so only the minor-axis width
                // subtracts 2·WedgeES.
                data.Shear.KeyWidth = MilliToValue(data.IsMajorAxis ? data.WedgeB : data.WedgeH - 2d * data.WedgeES);
                data.Shear.Fck = data.FundResFoot;
                data.Shear.GammaC = data.FundYc;
                data.Shear.Fu = Min(data.PlateFu, data.WedgeFu);

                // Each delegate is created once and kept in a field, so later calls reuse it
                // instead of allocating a new one.
                Func<double, double, double, double, double> keyBearingFormula = cachedKeyBearingResistance ?? (cachedKeyBearingResistance = KeyBearingResistance);
                Func<double, double, double, double, double> keyBearingFormulaAlt = cachedProfileKeyBearingResistance ?? (cachedProfileKeyBearingResistance = ProfileKeyBearingResistance);

                // `&` does not short-circuit, so GetSectionType always runs even when Type is below 1. Line
                // 58 repeats this exact test, so change both together.
                if (data.Wedge.Type >= 1 & GetSectionType(data.Wedge) <= 4)
                {
                    data.Shear.FvRd1wgy = ValueToKilo(data.IsMajorAxis
                        ? keyBearingFormulaAlt(data.Shear.KeyDepth, data.Shear.KeyWidth, data.Shear.Fck, data.Shear.GammaC)
                        : 0d);
                }
                else
                {
                    data.Shear.FvRd1wgy = ValueToKilo(data.IsMajorAxis
                        ? keyBearingFormula(data.Shear.KeyDepth, data.Shear.KeyWidth, data.Shear.Fck, data.Shear.GammaC)
                        : keyBearingFormulaAlt(data.Shear.KeyDepth, data.Shear.KeyWidth, data.Shear.Fck, data.Shear.GammaC));
                }

                // KeyWidth is reused here as the weld length for the weld check, replacing the
                // bearing width used above.
                data.Shear.KeyWidth = MilliToValue(data.IsMajorAxis
                    ? 2d * (data.WedgeH - data.WedgeES)
                    : 2d * (2d * data.WedgeB - data.WedgeEA));

                Func<double, double, double, double, double> keySteelFormula = cachedKeyWeldShearResistance ?? (cachedKeyWeldShearResistance = KeyWeldShearResistance);

                if (data.Wedge.Type >= 1 & GetSectionType(data.Wedge) <= 4)
                {
                    data.Shear.FvRd2wgy = ValueToKilo(data.IsMajorAxis
                        ? keySteelFormula(data.Shear.Fu, MilliToValue(data.Awd), MilliToValue(2d * data.WedgeH + data.WedgeB), data.Ym2)
                        : 0d);
                }
                else
                {
                    data.Shear.FvRd2wgy = ValueToKilo(keySteelFormula(data.Shear.Fu, MilliToValue(data.Awd), data.Shear.KeyWidth, data.Ym2));
                }

                // The key's resistance is whichever is lower: concrete bearing or weld shear.
                data.Shear.FvRdwgy = Min(data.Shear.FvRd1wgy, data.Shear.FvRd2wgy);
            }
            else
            {
                // Without a wedge the key adds nothing to the total.
                data.Shear.FvRdwgy = 0d;
            }

            data.Shear.Ym2 = data.Ym2;
            data.Shear.BoltArea = Math.PI * Pow(MilliToValue(data.BoltDiameter) / 2d, 2d);
            data.Shear.BoltFub = BraveRex.Converters.Units.ValueToMega(data.BoltFub);

            // This AlphaB is used only for F2vbRd; for example, fyb = 640 gives 0.44 − 0.192 =
            // 0.248.
            data.Shear.AlphaB = 0.44 - 0.0003 * ValueToMega(data.BoltFyb);
            data.Shear.F2vbRd = KiloToValue(data.Shear.AlphaB * data.Shear.BoltFub * data.Shear.BoltArea / data.Shear.Ym2);

            // AlphaB is 0.5 only when fyb lies within 235–640 and ShearPlane is not PlaneNotPass;
            // otherwise it is 0.6.
            if (ValueToMega(data.BoltFyb) >= 235d
                && (BraveRex.Converters.Units.ValueToMega(data.BoltFyb) <= 640d & data.ShearPlane != EffectiveAreaOfBoltForShear.PlaneNotPass))
                data.Shear.AlphaB = 0.5;
            else
                data.Shear.AlphaB = 0.6;

            data.Shear.FvRd = KiloToValue(data.Shear.AlphaB * data.Shear.BoltFub * data.Shear.BoltArea / data.Shear.Ym2);
            data.Shear.BoltShearResistance = Min(data.Shear.FvRd, data.Shear.F2vbRd);

            // Bolt spacings are taken across the other direction when the column is rotated.
            List<double> pitches = !data.ColumnRotated ? data.ColumnSpacings : data.RowSpacings;
            // Pitch starts from the first spacing, or 0 when there are no bolt rows, and each
            // spacing is then passed to Update.
            pitchScope.Pitch = GetBoltRowCount(pitches) > 0 ? pitches[0] : 0d;
            pitches.ForEach(pitchScope.Update);

            // For example, e2 = 40, d0 = 22 and p = 100 give min(3.39, 2.5, 4.66), so K1 = 2.5.
            data.Shear.K1 = Min(Min(2.8 * data.BoltDistSide / data.HoleDiameter - 1.7, 2.5), 1.4 * pitchScope.Pitch / data.HoleDiameter - 1.7);
            // Fu now holds the plate strength alone, replacing the plate/wedge minimum used for
            // the weld check.
            data.Shear.Fu = ValueToMega(data.PlateFu);
            data.Shear.BoltDiameter = BraveRex.Converters.Units.MilliToValue(data.BoltDiameter);
            data.Shear.PlateThickness = BraveRex.Converters.Units.MilliToValue(data.PlateThickness);
            // Bearing alpha is the smallest of 1, fub/fu and e1/(3·d0).
            data.Shear.BearingAlpha = Min(1d, Min(data.Shear.BoltFub / data.Shear.Fu, data.BoltDistUpper / (3d * data.HoleDiameter)));
            data.Shear.FbRd = KiloToValue(data.Shear.K1 * data.Shear.BearingAlpha * data.Shear.Fu * data.Shear.BoltDiameter * data.Shear.PlateThickness / data.Ym2);
            data.Shear.FvjRd = Min(data.Shear.BoltShearResistance, data.Shear.FbRd);

            // Total resistance = anchor count × per-bolt resistance + key resistance + friction.
            data.Shear.VjRd = data.AnchBoltNum * data.Shear.FvjRd + data.Shear.FvRdwgy + data.Shear.FfRd;
            data.VjRd = data.Shear.VjRd;

            data.ShearConditionProportion = Abs(BraveRex.Converters.Units.ValueToKilo(data.V) / data.VjRd);
            // A zero resistance yields NaN or infinity; either is stored as 0.
            if (double.IsNaN(data.ShearConditionProportion) || IsInfinity(data.ShearConditionProportion))
                data.ShearConditionProportion = 0d;
        }
        #endregion
    }
}
