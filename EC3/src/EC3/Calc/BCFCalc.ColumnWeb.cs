/*
 * Computes resistances for the web of a beam or column section in a beam-to-column connection and
 * checks them against flange forces. The helpers work independently: bolt-row spacing, the minimum
 * of a resistance set, effective web widths with an omega reduction, and a check of beam
 * stiffeners against flange forces. Only GetEffectiveWidth reads the shared calcData field.
 * CheckStiffeners takes its inputs from BCFData and BCFForces and writes its results into the
 * StiffenerWebCheck passed by reference.
 */
using System;
using System.Collections.Generic;

using BraveRex.Data;

using EC3.Data;

namespace EC3.Calc
{
    public partial class BCFCalc : BaseCalc
    {
        /// <summary>
        /// GetEffectiveWidth reads only IsEndPlate from this field, so the field must be assigned
        /// before that method runs or the access throws.
        /// </summary>
        private BCFData calcData;

        /// <summary>
        /// Returns the vertical spacing that belongs to one bolt row. The first row takes the
        /// spacing above it and the last row the spacing below it. A row whose span crosses a limit
        /// takes the spacing below it. Any other row takes the mean of both spacings. Crossing the
        /// lower limit also raises both ref flags.
        /// </summary>
        private double GetRowSpacing(List<BoltPitch> rows, int index, double lowerLimit, double upperLimit, ref bool exceedsLimit, ref bool isOutside)
        {
            // With no rows there is no spacing, so lowerLimit itself is returned.
            if (rows.Count < 1)
                return lowerLimit;

            if (index == 0)
            {
                // The first row is flagged only if it sits above lowerLimit; its spacing is
                // returned either way.
                if (rows[index].Position > lowerLimit)
                    isOutside = exceedsLimit = true;
                return rows[index].SpacingAbove;
            }

            if (index == rows.Count - 1)
                return rows[index].SpacingBelow;

            // The row lies above lowerLimit but the span below it reaches past that limit, so it
            // is flagged and keeps only its lower spacing.
            if (rows[index].Position - rows[index].SpacingBelow < lowerLimit && rows[index].Position > lowerLimit)
            {
                isOutside = exceedsLimit = true;
                return rows[index].SpacingBelow;
            }

            // The row lies below upperLimit, but its upper spacing would reach past the limit.
            if (rows[index].Position < upperLimit && rows[index].Position + rows[index].SpacingAbove > upperLimit)
                return rows[index].SpacingBelow;

            // For example, a row with 60 below and 80 above gives (60 + 80) / 2 = 70.
            return (rows[index].SpacingBelow + rows[index].SpacingAbove) / 2d;
        }

        private double GetMinimumResistance(ResistanceSet resistances)
        {
            double result = resistances.Rd1;
            result = Math.Min(result, resistances.Rd2);
            // Rd3 and Rd4 count only when positive, so a zero value drops out instead of becoming
            // the minimum. With Rd1=200, Rd2=150, Rd3=0, Rd4=120 and larger Rd5 and Rd6, the
            // result is 120.
            if (resistances.Rd3 > 0d)
                result = Math.Min(result, resistances.Rd3);
            if (resistances.Rd4 > 0d)
                result = Math.Min(result, resistances.Rd4);
            result = Math.Min(result, resistances.Rd5);
            result = Math.Min(result, resistances.Rd6);
            return result;
        }

        private double GetWebResistance(BraveRex.Data.Section section, BraveRex.Data.Material material, double effectiveWidth, double gamma)
        {
            double tw = BraveRex.Converters.Units.ValueToMilli((double)section.EA);
            double shearArea = ToSquareMilli((double)section.Avz);
            // Omega shrinks as the effective width times web thickness grows relative to the shear
            // area. With a ratio of 1, omega = 1/sqrt(2.3) ≈ 0.66.
            double omega = 1d / Math.Sqrt(1d + 1.3 * (effectiveWidth * tw / shearArea) * (effectiveWidth * tw / shearArea));
            // The width is converted back from millimetres, and the product is divided by gamma
            // and by 1000.
            return omega * MilliToValue(effectiveWidth) * (double)section.EA * (double)material.Resistance / gamma / 1000d;
        }

        private void CheckStiffeners(ref StiffenerWebCheck check, BCFData data, BCFForces forces, double gammaM0, double gammaM1)
        {
            bool upperActive = data.StiffenerUpper.IsPresent;
            bool lowerActive = data.StiffenerLower.IsPresent;

            if (data.BeamSection.Selected == null)
                return;
            if (data.ColumnSection.Selected == null)
                return;
            if (data.BeamMaterial.Selected == null)
                return;
            if (data.ColumnMaterial.Selected == null)
                return;
            // Only a negative VBarForce is handled. For zero or positive values the check fields
            // keep their previous values.
            if (forces.BeamForces.VBarForce >= 0d)
                return;

            double fy = GetResistance(data.BeamMaterial.Selected, data.BeamSection.Selected);
            double e = (double)data.BeamMaterial.Selected.Young;
            double h = (double)data.BeamSection.Selected.H;
            double r = (double)data.BeamSection.Selected.RA;
            int type = data.BeamSection.Selected.Type;
            // For type -1 sections, the root radius is scaled by sqrt(2) before it enters the web
            // depth and effective widths.
            if (type == -1)
                r *= Math.Sqrt(2d);
            double tf = (double)data.BeamSection.Selected.ES;
            double tw = (double)data.BeamSection.Selected.EA;
            double webDepth = h - 2d * (tf + r);

            double upperHeight = 0d, lowerHeight = 0d;
            double maxThickness = tf;
            double leverArm = h;
            if (data.StiffenerUpper.IsPresent)
            {
                upperHeight = data.StiffenerUpper.Height;
                leverArm += data.StiffenerUpper.Height;
                maxThickness = Math.Max(maxThickness, data.StiffenerUpper.Thickness);
            }
            if (data.StiffenerLower.IsPresent)
            {
                lowerHeight = data.StiffenerLower.Height;
                leverArm += data.StiffenerLower.Height;
                maxThickness = Math.Max(maxThickness, data.StiffenerLower.Thickness);
            }
            // The lever arm is the beam height plus any stiffener heights, minus the thickest of
            // the flange and stiffener plates. For example, h=300 with stiffeners of 200 and 100
            // and a maximum thickness of 12 gives 588.
            leverArm -= maxThickness;

            // With stiffener heights of 200 and 100, the eccentricity is 50. The moment of the
            // reversed vertical force about that offset is added to Moment.
            double eccentricity = Math.Abs(upperHeight - lowerHeight) / 2d;
            // The upper force takes half the reversed vertical force minus the moment term. The
            // lower force below adds the same term, so together they sum to the reversed vertical
            // force over the lever arm.
            double upperFlangeForce = ToKilo(-forces.BeamForces.VBarForce / 2d - (-forces.BeamForces.VBarForce * eccentricity + forces.BeamForces.Moment)) / leverArm;
            double lowerFlangeForce = ToKilo(-forces.BeamForces.VBarForce / 2d + (-forces.BeamForces.VBarForce * eccentricity + forces.BeamForces.Moment)) / leverArm;

            double webAngle = ConvertAngle(data.alpha, false);

            if (lowerActive)
            {
                double angle = ConvertAngle(90d - data.gammaLow, false);
                double bEff = data.StiffenerLower.Thickness + 2d * Math.Sqrt(2d) * data.WeldThickStiffLower + 5d * (tf + r);
                double omega = 1d / Math.Sqrt(1d + 5.2 * Math.Pow(bEff * tw / (double)data.BeamSection.Selected.Avy, 2d));
                double rho = 1d;
                // Rho stays 1 up to a slenderness of 0.72. Above that it falls off: lambda = 1
                // gives (1 - 0.2) / 1 = 0.8.
                double lambda = 0.932 * Math.Sqrt(bEff * webDepth * fy / (e * Math.Pow(tw, 2d)));
                if (lambda > 0.72)
                    rho = (lambda - 0.2) / Math.Pow(lambda, 2d);

                // The cosine ratio resolves the stiffener force along its own angle against the
                // web angle. When both angles are equal, the divisor is 1. A stiffener shallower
                // than its length times tan(alpha) leans past the normal (gammaLow < 0), which
                // turns the cosines' signs, so the resistances take their magnitudes.
                double crushing = Math.Abs(omega * bEff * tw * fy / gammaM0 * Math.Cos(angle) / Math.Cos(Math.Abs(angle - webAngle)));
                double buckling = Math.Abs(omega * bEff * rho * tw * fy / gammaM1 * Math.Cos(angle) / Math.Cos(Math.Abs(angle - webAngle)));
                // The flange resistance uses the lever arm as the bearing length, scaled by the
                // stiffener angle's cosine.
                double flange = Math.Abs(leverArm * tw * fy * Math.Cos(angle) / gammaM0);

                check.LowerRd1 = ToKilo(crushing);
                check.LowerRd2 = ToKilo(buckling);
                check.LowerRd3 = ToKilo(flange);
                // The governing resistance is the smallest of crushing, buckling and flange. The
                // ratio divides the flange force by it.
                check.LowerRd = ToKilo(Math.Min(Math.Min(crushing, buckling), flange));
                double ratio = lowerFlangeForce / check.LowerRd;
                check.LowerEd = lowerFlangeForce;
                check.LowerRatio = ratio;
            }

            if (upperActive)
            {
                double angle = ConvertAngle(90d - data.gammaUp, false);
                double bEff = data.StiffenerUpper.Thickness + 2d * Math.Sqrt(2d) * data.WeldThickStiffUpper + 5d * (tf + r);
                double omega = 1d / Math.Sqrt(1d + 5.2 * Math.Pow(bEff * tw / (double)data.BeamSection.Selected.Avy, 2d));
                double rho = 1d;
                double lambda = 0.932 * Math.Sqrt(bEff * webDepth * fy / (e * Math.Pow(tw, 2d)));
                if (lambda > 0.72)
                    rho = (lambda - 0.2) / Math.Pow(lambda, 2d);

                // The upper branch repeats the lower formulas with the upper stiffener's
                // thickness, weld and angle. Here the values are taken without Math.Abs, so they
                // keep their sign.
                double crushing = omega * bEff * tw * fy / gammaM0 * Math.Cos(angle) / Math.Cos(Math.Abs(angle - webAngle));
                double buckling = omega * bEff * rho * tw * fy / gammaM1 * Math.Cos(angle) / Math.Cos(Math.Abs(angle - webAngle));
                double flange = leverArm * tw * fy * Math.Cos(angle) / gammaM0;

                check.UpperRd1 = ToKilo(crushing);
                check.UpperRd2 = ToKilo(buckling);
                check.UpperRd3 = ToKilo(flange);
                check.UpperRd = ToKilo(Math.Min(Math.Min(crushing, buckling), flange));
                double ratio = upperFlangeForce / check.UpperRd;
                check.UpperEd = upperFlangeForce;
                check.UpperRatio = ratio;
            }
        }

        /// <summary>
        /// The effective width spreads the beam flange thickness through the welds at
        /// 2·sqrt(2)·throat and through the column flange and root at 5·(tf + r). The web depth is
        /// the height less both flange-plus-root zones.
        /// </summary>
        private void GetEffectiveWidth(BraveRex.Data.Section section, double beamFlangeThickness, double plateThickness, double plateOverhang, double weldThroat, out double effectiveWidth, out double webDepth)
        {
            double height = BraveRex.Converters.Units.ValueToMilli((double)section.H);
            double flangeThickness = BraveRex.Converters.Units.ValueToMilli((double)section.ES);
            double rootRadius = BraveRex.Converters.Units.ValueToMilli((double)section.RA);

            double dispersion = 0d;
            // For an end plate, the extra dispersion is min(tp + overhang, 2·tp): tp=15 with an
            // overhang of 10 adds 25.
            if (calcData.IsEndPlate)
                dispersion = Math.Min(plateThickness + plateOverhang, 2d * plateThickness);

            effectiveWidth = beamFlangeThickness + 2d * Math.Sqrt(2d) * weldThroat + 5d * (flangeThickness + rootRadius) + dispersion;
            webDepth = height - 2d * (flangeThickness + rootRadius);
        }

        /// <summary>
        /// Returns the column web resistance, in which the stiffener thickness can replace the beam
        /// flange thickness and an optional stiffener contribution can be added. All section values
        /// are converted to millimetres first.
        /// </summary>
        private double GetStiffenedWebResistance(StiffenerData stiffener, BraveRex.Data.Section column, BraveRex.Data.Section beam, BraveRex.Data.Material material, BraveRex.Data.Material stiffenerMaterial, PlateData plate, double stiffenerHeight, double weldThroat, bool withStiffener, double stiffenerFactor, double gamma, double extra1, double extra2)
        {
            double tf = BraveRex.Converters.Units.ValueToMilli((double)column.ES);
            double tw = BraveRex.Converters.Units.ValueToMilli((double)column.EA);
            double r = BraveRex.Converters.Units.ValueToMilli((double)column.RA);
            double h = BraveRex.Converters.Units.ValueToMilli((double)column.H);
            double bf = BraveRex.Converters.Units.ValueToMilli((double)column.B);
            double tfb = BraveRex.Converters.Units.ValueToMilli((double)beam.ES);
            double twb = BraveRex.Converters.Units.ValueToMilli((double)beam.EA);

            if (stiffener.IsPresent)
                tfb = BraveRex.Converters.Units.ValueToMilli(stiffener.Thickness);

            double tp = BraveRex.Converters.Units.ValueToMilli(plate.Thickness);
            double hs = BraveRex.Converters.Units.ValueToMilli(stiffener.Height);
            // The stiffener height takes the place of the plate overhang in the dispersion min(tp
            // + hs, 2·tp).
            double sp = Math.Min(tp + hs, 2d * tp);

            double bEff = tfb + 2d * Math.Sqrt(2d) * weldThroat + 5d * (tf + r) + sp;
            double webDepth = h - 2d * (tf + r);
            // Type -1 sections use a different web depth: h - sqrt(2)·r, instead of subtracting
            // both flange-plus-root zones.
            if (column.Type == -1)
                webDepth = h - Math.Sqrt(2d) * r;

            double fy = ToMega((double)material.Resistance);
            double fyStiffener = ToMega((double)stiffenerMaterial.Resistance);

            double stiffenerForce = 0d;
            // The stiffener area is half the column flange width times the web thickness, scaled
            // by stiffenerFactor. For example, a factor of 1 with bf=200 and tw=10 gives 1000.
            if (withStiffener)
                stiffenerForce = stiffenerFactor * 1d / 2d * (bf * tw);

            double area = webDepth * tw;
            // Here omega uses webDepth·tw as the shear area, instead of the section's Avz.
            double omega = 1d / Math.Sqrt(1d + 1.3 * Math.Pow(bEff * tw / area, 2d));

            // The web part and the stiffener part each use their own yield strength, and both are
            // divided by the same gamma.
            return omega * bEff * tw * fy / gamma + stiffenerForce * fyStiffener / gamma;
        }
    }
}
