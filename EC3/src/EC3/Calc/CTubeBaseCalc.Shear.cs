using EC3.Data;

namespace EC3.Calc
{
    public partial class CTubeBaseCalc : BaseCalc
    {
        #region Shear Resistance

        /// <summary>
        /// The base's shear resistance (EN 1993-1-8, 6.2.2): the friction under a compressive
        /// axial force plus the shear key, when there is one, plus the anchor bolts, each taking
        /// the smaller of its shear resistances (6.2.2(7)) and of its bearing on the plate (table
        /// 3.4). The bolts stand on a circle, so their spacing is the chord between neighbours.
        /// The ratio is 0 only when there is neither force nor resistance (NaN).
        /// </summary>
        private void CalculateShearResistance(CheckState data)
        {
            data.Shear = default(ShearCheck);
            ref ShearCheck shear = ref data.Shear;

            // Friction counts only for a compressive (negative) axial force.
            shear.FrictionCoefficient = data.FundCoeffGrout;
            shear.CompressionForce = data.N < 0d ? Abs(ValueToKilo(data.N)) : 0d;
            shear.FfRd = shear.FrictionCoefficient * shear.CompressionForce;

            // The shear key, as the rectangular base checks it about its major axis: the concrete
            // bears on its depth below the grout over its width, depth b fck / γc, and its welds
            // take fu a L / (√3 γM2), fu the weaker of plate and key, along both sides of its web
            // (round its outline for sections of types 1 to 4); the key takes the smaller.
            if (data.IsWedge)
            {
                double length = data.Wedge.Type >= 1 && data.Wedge.Type <= 4
                    ? 2d * data.WedgeH + data.WedgeB
                    : 2d * (data.WedgeH - data.WedgeES);
                shear.FvRd1wgy = ValueToKilo(MilliToValue(data.WedgeLength - data.FundTg) * MilliToValue(data.WedgeB) * data.FundResFoot / data.FundYc);
                shear.FvRd2wgy = ValueToKilo(Min(data.PlateFu, data.WedgeFu) * MilliToValue(data.Awd) * MilliToValue(length) / (Sqrt(3d) * data.Ym2));
                shear.FvRdwgy = Min(shear.FvRd1wgy, shear.FvRd2wgy);
            }

            // One anchor bolt in shear: the smaller of alpha_v fub A / gammaM2 and
            // alpha_bc fub A / gammaM2, with alpha_bc = 0.44 - 0.0003 fyb.
            shear.Ym2 = data.Ym2;
            shear.BoltArea = System.Math.PI * Pow(MilliToValue(data.BoltDiameter) / 2d, 2d);
            shear.BoltFub = ValueToMega(data.BoltFub);
            shear.AlphaB = 0.44 - 0.0003 * ValueToMega(data.BoltFyb);
            shear.F2vbRd = KiloToValue(shear.AlphaB * shear.BoltFub * shear.BoltArea / shear.Ym2);
            // alpha_v is 0.5 for a yield strength from 235 to 640 MPa unless the shear plane
            // passes outside the thread, else 0.6.
            if (ValueToMega(data.BoltFyb) >= 235d && ValueToMega(data.BoltFyb) <= 640d && data.ShearPlane != EffectiveAreaOfBoltForShear.PlaneNotPass)
                shear.AlphaB = 0.5;
            else
                shear.AlphaB = 0.6;
            shear.FvRd = KiloToValue(shear.AlphaB * shear.BoltFub * shear.BoltArea / shear.Ym2);
            shear.BoltShearResistance = Min(shear.FvRd, shear.F2vbRd);

            // Bearing on the plate: k1 from the edge distance and the chord between two bolts,
            // alpha_b from the edge distance and the strengths (EN 1993-1-8, table 3.4).
            double pitch = ChordLength(data.AnchBoltNum, data.ColumnH / 2d, data.BoltDistUpper);
            shear.K1 = Min(Min(2.8 * data.BoltDistLower / data.HoleDiameter - 1.7, 2.5), 1.4 * pitch / data.HoleDiameter - 1.7);
            shear.Fu = ValueToMega(data.PlateFu);
            shear.BoltDiameter = MilliToValue(data.BoltDiameter);
            shear.PlateThickness = MilliToValue(data.PlateThickness);
            shear.BearingAlpha = Min(1d, Min(shear.BoltFub / shear.Fu, data.BoltDistLower / (3d * data.HoleDiameter)));
            shear.FbRd = KiloToValue(shear.K1 * shear.BearingAlpha * shear.Fu * shear.BoltDiameter * shear.PlateThickness / data.Ym2);
            shear.FvjRd = Min(shear.BoltShearResistance, shear.FbRd);

            // Total resistance = count × bolt resistance + key + friction.
            shear.VjRd = data.AnchBoltNum * shear.FvjRd + shear.FvRdwgy + shear.FfRd;
            data.VjRd = shear.VjRd;
            data.ShearConditionProportion = CalcUtils.ZeroIfNaN(Abs(ValueToKilo(data.V) / data.VjRd));
        }
        #endregion
    }
}
