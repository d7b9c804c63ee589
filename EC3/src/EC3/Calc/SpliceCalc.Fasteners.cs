using System;
using System.Collections.Generic;
using System.Linq;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class SpliceCalc
    {
        // The fasteners are read as SpliceData lays a cover plate and its bolts: the plate's
        // Height across the beam and its Width along it (PlateAcross hands getNetSection and the
        // bearing helpers a plate the other way), the bolt rows across (ListSpaces; DistanceUpper
        // and DistanceLower their edge distances), the columns along the beam (ListSpacesColumn;
        // DistanceSideRight the end distance to the plate's end, DistanceSide to the beam's end at
        // the joint). Forces in kN, lengths in mm.

        /// <summary>
        /// Where each side's values go, as the note reads them: [0] the left (first) beam's side,
        /// [1] the right one's; the flange plates [0] upper left, [1] upper right, [2] lower left,
        /// [3] lower right, as Calculate walks them.
        /// </summary>
        private static readonly Action<SpliceResultData, ResultDouble>[][] WebBoltSetters =
        {
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.FvRd_BWL = v, (r, v) => r.Fvb1xRd_BWL = v, (r, v) => r.Fvb2xRd_BWL = v,
                (r, v) => r.Fvb1zRd_BWL = v, (r, v) => r.Fvb2zRd_BWL = v, (r, v) => r.Fx_BWL = v, (r, v) => r.Fz_BWL = v, (r, v) => r.e_BWL = v,
                (r, v) => r.M0_BWL = v, (r, v) => r.FMx_BWL = v, (r, v) => r.FMz_BWL = v, (r, v) => r.Fvz_BWL = v, (r, v) => r.Fvx_BWL = v,
                (r, v) => r.FxRd_BWL = v, (r, v) => r.FzRd_BWL = v, (r, v) => r.ConditionFxFxRd_BWL = v, (r, v) => r.ConditionFzFzRd_BWL = v },
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => SetFvRd(r, v), (r, v) => SetFvb1xRd(r, v), (r, v) => SetFvb2xRd(r, v),
                (r, v) => SetFvb1zRd(r, v), (r, v) => SetFvb2zRd(r, v), (r, v) => SetFx(r, v), (r, v) => SetFz(r, v), (r, v) => SetE(r, v),
                (r, v) => SetM0(r, v), (r, v) => SetFMx(r, v), (r, v) => SetFMz(r, v), (r, v) => SetFvz(r, v), (r, v) => SetFvx(r, v),
                (r, v) => SetFxRd(r, v), (r, v) => SetFzRd(r, v), (r, v) => r.ConditionFxFxRd_BWR = v, (r, v) => r.ConditionFzFzRd_BWR = v },
        };

        private static readonly Action<SpliceResultData, ResultDouble>[][] WebWeldSetters =
        {
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.Aw_WWL = v, (r, v) => r.Awx_WWL = v, (r, v) => r.Awz_WWL = v, (r, v) => r.Ix_WWL = v,
                (r, v) => r.Iy_WWL = v, (r, v) => r.Io_WWL = v, (r, v) => r.TMz_WWL = v, (r, v) => r.TMx_WWL = v, (r, v) => r.TNx_WWL = v, (r, v) => r.Tvz_WWL = v,
                (r, v) => r.ConditionWeld1_WWL = v, (r, v) => r.ConditionWeld2_WWL = v, (r, v) => r.ProportionWeld_WWL = v },
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.Aw_WWR = v, (r, v) => r.Awx_WWR = v, (r, v) => r.Awz_WWR = v, (r, v) => r.Ix_WWR = v,
                (r, v) => r.Iy_WWR = v, (r, v) => r.Io_WWR = v, (r, v) => r.TMz_WWR = v, (r, v) => r.TMx_WWR = v, (r, v) => r.TNx_WWR = v, (r, v) => r.Tvz_WWR = v,
                (r, v) => r.ConditionWeld1_WWR = v, (r, v) => r.ConditionWeld2_WWR = v, (r, v) => r.ProportionWeld_WWR = v },
        };

        private static readonly Action<SpliceResultData, ResultDouble>[][] FlangeBoltSetters =
        {
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.FvRd_BUL = v, (r, v) => r.Fvb1xRd_BUL = v, (r, v) => r.Fvb2xRd_BUL = v, (r, v) => r.Fx_BUL = v, (r, v) => r.FxRd_BUL = v, (r, v) => r.ConditionFxFxRd_BUL = v },
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.FvRd_BUR = v, (r, v) => r.Fvb1xRd_BUR = v, (r, v) => r.Fvb2xRd_BUR = v, (r, v) => r.Fx_BUR = v, (r, v) => r.FxRd_BUR = v, (r, v) => r.ConditionFxFxRd_BUR = v },
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.FvRd_BLL = v, (r, v) => r.Fvb1xRd_BLL = v, (r, v) => r.Fvb2xRd_BLL = v, (r, v) => r.Fx_BLL = v, (r, v) => r.FxRd_BLL = v, (r, v) => r.ConditionFxFxRd_BLL = v },
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.FvRd_BLR = v, (r, v) => r.Fvb1xRd_BLR = v, (r, v) => r.Fvb2xRd_BLR = v, (r, v) => r.Fx_BLR = v, (r, v) => r.FxRd_BLR = v, (r, v) => r.ConditionFxFxRd_BLR = v },
        };

        private static readonly Action<SpliceResultData, ResultDouble>[][] FlangeWeldSetters =
        {
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.Aw_BUL = v, (r, v) => r.Tpar_BUL = v, (r, v) => r.ConditionWeld1_BUL = v, (r, v) => r.ProportionWeld_BUL = v },
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.Aw_BUR = v, (r, v) => r.Tpar_BUR = v, (r, v) => r.ConditionWeld1_BUR = v, (r, v) => r.ProportionWeld_BUR = v },
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.Aw_BLL = v, (r, v) => r.Tpar_BLL = v, (r, v) => r.ConditionWeld1_BLL = v, (r, v) => r.ProportionWeld_BLL = v },
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.Aw_BLR = v, (r, v) => r.Tpar_BLR = v, (r, v) => r.ConditionWeld1_BLR = v, (r, v) => r.ProportionWeld_BLR = v },
        };

        /// <summary>The block tearing of the beam's web at the web bolts: [0] the left beam's, [1] the right one's.</summary>
        private static readonly Action<SpliceResultData, ResultDouble>[][] WebTearingSetters =
        {
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.Ant_LBT = v, (r, v) => r.Anv_LBT = v, (r, v) => r.VeffRd_LBT = v, (r, v) => r.V2effRd_LBT = v, (r, v) => r.ConditionTtear_LBT = v },
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.Ant_RBT = v, (r, v) => r.Anv_RBT = v, (r, v) => r.VeffRd_RBT = v, (r, v) => r.V2effRd_RBT = v, (r, v) => r.ConditionTtear_RBT = v },
        };

        /// <summary>The block tearing of the web cover plates on each side: [0] the left beam's, [1] the right one's.</summary>
        private static readonly Action<SpliceResultData, ResultDouble>[][] PlateTearingSetters =
        {
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.Ant_BTL = v, (r, v) => r.Anv_BTL = v, (r, v) => r.VeffRd_BTL = v, (r, v) => r.V2effRd_BTL = v, (r, v) => r.ConditionTtear_BTL = v },
            new Action<SpliceResultData, ResultDouble>[] { (r, v) => r.Ant_BTR = v, (r, v) => r.Anv_BTR = v, (r, v) => SetVeffRdBtr(r, v), (r, v) => SetV2effRdBtr(r, v), (r, v) => SetConditionTtearBtr(r, v) },
        };

        /// <summary>
        /// A force over its resistance; a resistance that the rules give at or below 0 (distances
        /// under their minimums) carries no force, so its check fails.
        /// </summary>
        private static double Ratio(double force, double resistance)
        {
            return resistance <= 0 && force > 0 ? double.PositiveInfinity : force / resistance;
        }

        private static void Put(SpliceResultData result, Action<SpliceResultData, ResultDouble>[] setters, params double[] values)
        {
            for (int index = 0; index < setters.Length; index++)
                setters[index](result, values[index]);
        }

        /// <summary>
        /// One side's web bolts (EN 1993-1-8, 3.6, table 3.4) under the web's shear V (kN), its share
        /// of the axial force N (kN) and of the moment M (kN m) with V e, e the group's centre from
        /// the joint's line (the gap's half, the end distance at the beam's end and the columns'
        /// half span, ColumnSpacingRule): that moment M0 goes to the farthest bolt by the group's polar moment Ip
        /// = Σ (x² + z²), FMx = M0 zmax / Ip and FMz = M0 xmax / Ip, beside the direct shares Fvx = N
        /// / n and Fvz = V / n; Fx = FMx + Fvx and Fz = FMz + Fvz against the least of the bolt's
        /// resistances along the beam (x) and across it (z, the group's rows and columns
        /// exchanged). The bolts pass through the web and its two cover plates. Returns Fx / FxRd
        /// and Fz / FzRd.
        /// </summary>
        private double[] CheckWebBolts(SpliceResultData result, int side, double shear, double axial, double moment, double gammaM2, CodeParametersData code)
        {
            BoltData bolts = m_Data.BoltWeb;
            int count = bolts.RowsCount * bolts.ColumnCount;
            double e = ToDesignLength(m_Data.A / 2d + bolts.DistanceSide + ColumnSpacingRule(bolts));
            double m0 = moment + shear * e / 1e3;
            double polar = PolarMoment(bolts);
            double fMx = m0 * 1e3 * ToDesignLength(SpacingRule(bolts)) / polar;
            double fMz = m0 * 1e3 * ToDesignLength(ColumnSpacingRule(bolts)) / polar;
            double fx = fMx + axial / count;
            double fz = fMz + shear / count;
            double webDepth = m_Data.Beams.Height - 2d * m_Data.Beams.FlangeThickness;
            double[][] resistances = Array.ConvertAll(new[] { bolts, Across(bolts) },
                group => BoltResistances(group, PlateAcross(m_Data.SplicesWeb), 2, m_Data.WebSpliceMaterial.Selected, m_Data.Beams.WebThickness, webDepth, gammaM2, code));
            double[] along = resistances[0], across = resistances[1];
            Put(result, WebBoltSetters[side], along[0], along[1], along[2], across[1], across[2], fx, fz, e, m0, fMx, fMz, shear / count, axial / count,
                along[3], across[3], Ratio(fx, along[3]), Ratio(fz, across[3]));
            return new[] { Ratio(fx, along[3]), Ratio(fz, across[3]) };
        }

        /// <summary>
        /// One flange cover plate's bolts under the flange force F (kN), shared alike: Fx = F / n
        /// against the least of the bolt's resistances along the beam, in single shear through
        /// the plate and the beam's flange. Returns Fx / FxRd.
        /// </summary>
        private double CheckFlangeBolts(SpliceResultData result, int plate, double force, double gammaM2, CodeParametersData code)
        {
            BoltData bolts = m_Data.BoltFlange;
            double fx = force / (bolts.RowsCount * bolts.ColumnCount);
            double[] along = BoltResistances(bolts, PlateAcross(m_Data.SplicesFlange), 1, m_Data.FlangeSpliceMaterial.Selected, m_Data.Beams.FlangeThickness, m_Data.Beams.Width, gammaM2, code);
            Put(result, FlangeBoltSetters[plate], along[0], along[1], along[2], fx, along[3], Ratio(fx, along[3]));
            return Ratio(fx, along[3]);
        }

        /// <summary>
        /// A bolt's resistances (kN) in the direction of its group's columns: in shear in its
        /// planes, FvRd = αv fub A / γM2 each (BoltShearResistance); in bearing k1 αb fu d t / γM2
        /// on the cover plates (getBoltDesign, each plate's) and on the beam's web or flange beside
        /// them (getCoverPlateBoltDesign: the part's thickness and steel, its edges beyond the
        /// plate's by half their widths' difference); and the least of the three.
        /// </summary>
        private double[] BoltResistances(BoltData bolts, PlateData plate, int plates, Material plateSteel, double partThickness, double partWidth, double gammaM2, CodeParametersData code)
        {
            PlateData part = new PlateData();
            part.SetDimensions(plate.Height, plate.Width, partThickness);
            double shear = plates * BoltShearResistance(bolts, gammaM2, code);
            double onPlates = plates * getBoltDesign(bolts, plate, plateSteel, gammaM2);
            double onPart = getCoverPlateBoltDesign(bolts, part, m_Data.BeamMaterial.Selected, gammaM2, partWidth);
            return new[] { shear, onPlates, onPart, Math.Min(shear, Math.Min(onPlates, onPart)) };
        }

        /// <summary>
        /// A bolt's shear resistance in one plane (EN 1993-1-8, table 3.4): through the thread
        /// αv fub As / γM2 with αv 0.6 for classes 4.6, 5.6 and 8.8 and 0.5 for the others, through
        /// the shank 0.6 fub A / γM2 (A the shank's area), as the code parameters set the plane.
        /// </summary>
        private static double BoltShearResistance(BoltData bolts, double gammaM2, CodeParametersData code)
        {
            BoltClass boltClass = bolts.BoltClass.Selected;
            string name = (string)GetBoltClassName(boltClass) ?? string.Empty;
            bool thread = GetEffectiveAreaOfBoltForShear(code) == EffectiveAreaOfBoltForShear.PlanePass;
            double alphaV = !thread || StringEquals(name, GetResourceAll46()) || StringEquals(name, GetResourceAll56()) || StringEquals(name, GetResourceAll88()) ? 0.6 : 0.5;
            double area = thread ? GetSectionEff(bolts.BoltDiameter.Selected) : Math.PI * Power(GetDiameter(bolts), 2d) / 4d;
            return ToForceUnit(alphaV * GetTensRes(boltClass) * area / gammaM2);
        }

        /// <summary>
        /// The bolt group seen across: its rows as columns and its columns as rows, so that the
        /// bearing rules written for a force along the columns give the bolts' bearing across them.
        /// </summary>
        private static BoltData Across(BoltData bolts)
        {
            BoltData across = new BoltData();
            across.BoltDiameter = bolts.BoltDiameter;
            across.BoltClass = bolts.BoltClass;
            across.RowsCount = bolts.ColumnCount;
            across.ColumnCount = bolts.RowsCount;
            across.ListSpaces = new List<double>(bolts.ListSpacesColumn);
            across.ListSpacesColumn = new List<double>(bolts.ListSpaces);
            across.DistanceUpper = bolts.DistanceSide;
            across.DistanceLower = bolts.DistanceSideRight;
            across.DistanceSide = bolts.DistanceUpper;
            across.DistanceSideRight = bolts.DistanceLower;
            return across;
        }

        /// <summary>
        /// One side's welds of the two web cover plates to the beam's web (EN 1993-1-8, 4.5.3.2):
        /// on each plate its upper and lower edges along the beam (Awx) and its end across it
        /// (Awz), their centre GetEccentricityX from the end; under the web's shear V, its axial
        /// share N and its moment share M with V times the lever arm from the joint's line to the
        /// welds' centre, the moment taken by the welds' polar inertia Io = Ix + Iy at the farthest
        /// corner (TMx, TMz), V and N by all the welds alike (Tvz, TNx). The stresses together lie in
        /// the throat's plane, τ∥ = √((TNx + TMx)² + (Tvz + TMz)²), and √(3 τ∥²) is checked against
        /// fu / (βw γM2) of the weaker steel joined. Returns their ratio.
        /// </summary>
        private double CheckWebWeld(SpliceResultData result, int side, double shear, double axial, double moment, double gammaM2)
        {
            double a = ToDesignLength(m_Data.WeldThickWeb);
            double length = ToDesignLength((m_Data.SplicesWeb.Width - m_Data.A) / 2d);
            double height = ToDesignLength(m_Data.SplicesWeb.Height);
            double centre = GetEccentricityX(height, length);
            double awx = 2d * 2d * length * a;
            double awz = 2d * height * a;
            double ix = 2d * (2d * length * a * Power(height / 2d, 2d) + a * Power(height, 3d) / 12d);
            double iy = 2d * (2d * (a * Power(length, 3d) / 12d + a * length * Power(length / 2d - centre, 2d)) + a * height * Power(centre, 2d));
            double torsion = moment * 1e3 + shear * (ToDesignLength(m_Data.A / 2d) + length - centre);
            double tMx = 1e3 * torsion * height / 2d / (ix + iy);
            double tMz = 1e3 * torsion * Math.Max(centre, length - centre) / (ix + iy);
            double tNx = 1e3 * axial / (awx + awz);
            double tVz = 1e3 * shear / (awx + awz);
            double stress = SquareRoot(3d * (Power(tNx + tMx, 2d) + Power(tVz + tMz, 2d)));
            double limit = WeldLimit(m_Data.WebSpliceMaterial.Selected, gammaM2);
            Put(result, WebWeldSetters[side], awx + awz, awx, awz, ix, iy, ix + iy, tMz, tMx, tNx, tVz, stress, limit, stress / limit);
            return stress / limit;
        }

        /// <summary>
        /// One flange cover plate's welds to the beam's flange: its two edges along the beam and
        /// its end, under the flange force F alike, τ∥ = F / Aw, √(3 τ∥²) against fu / (βw γM2) of
        /// the weaker steel joined (EN 1993-1-8, 4.5.3.2). Returns their ratio.
        /// </summary>
        private double CheckFlangeWeld(SpliceResultData result, int plate, double force, double gammaM2)
        {
            double aw = ToDesignLength(m_Data.WeldThickFlange) * ToDesignLength(m_Data.SplicesFlange.Width - m_Data.A + m_Data.SplicesFlange.Height);
            double tPar = 1e3 * force / aw;
            double stress = SquareRoot(3d) * tPar;
            double limit = WeldLimit(m_Data.FlangeSpliceMaterial.Selected, gammaM2);
            Put(result, FlangeWeldSetters[plate], aw, tPar, stress, stress / limit);
            return stress / limit;
        }

        /// <summary>
        /// The steel whose fu and βw a weld takes (EN 1993-1-8, 4.5.3.2 (6)): the weaker of the
        /// cover plate's and the beam's.
        /// </summary>
        private Material WeldSteel(Material plateSteel)
        {
            Material beamSteel = m_Data.BeamMaterial.Selected;
            return GetQuantityValue(GetUltimateStrength(beamSteel)) < GetQuantityValue(GetUltimateStrength(plateSteel)) ? beamSteel : plateSteel;
        }

        /// <summary>fu / (βw γM2) of the weaker steel joined, in MPa.</summary>
        private double WeldLimit(Material plateSteel, double gammaM2)
        {
            Material steel = WeldSteel(plateSteel);
            return ConvertStrength(GetQuantityValue(GetUltimateStrength(steel))) / (GetMaterialB(steel) * gammaM2);
        }

        /// <summary>
        /// Block tearing (EN 1993-1-8, 3.10.2) of a ply t thick at one side's web bolts under the
        /// shear V (kN): the block runs from the bolts to the ply's end, e2 from the last column
        /// (the tension plane Ant = t (e2 + Σ p2 - (n2 - 0.5) d0)), and from the nearer of the
        /// plate's upper and lower edges past the rows (the shear plane Anv = t (e1 + Σ p1 - (n1 -
        /// 0.5) d0)); Veff,1,Rd = fu Ant / γM2 + fy Anv / (√3 γM0) and, the group being loaded
        /// eccentrically, Veff,2,Rd with half the tension plane's part, which governs. Returns V /
        /// Veff,2,Rd.
        /// </summary>
        private double CheckBlockTearing(SpliceResultData result, Action<SpliceResultData, ResultDouble>[] setters, double thickness, Material steel,
            double endDistance, double shear, double gammaM0, double gammaM2)
        {
            BoltData bolts = m_Data.BoltWeb;
            double hole = bolts.BoltDiameter.Selected.HoleDiameter;
            double ant = ToDesignLength(thickness) * (ToDesignLength(endDistance + bolts.ListSpacesColumn.Sum()) - (bolts.ColumnCount - 0.5) * hole);
            double anv = ToDesignLength(thickness) * (ToDesignLength(Math.Min(bolts.DistanceUpper, bolts.DistanceLower) + bolts.ListSpaces.Sum()) - (bolts.RowsCount - 0.5) * hole);
            double fu = ConvertStrength(GetQuantityValue(GetUltimateStrength(steel)));
            double shearPart = ConvertStrength(GetQuantityValue(GetYieldStrength(steel))) * anv / (SquareRoot(3d) * gammaM0);
            double veff1 = ToForceUnit(fu * ant / gammaM2 + shearPart);
            double veff2 = ToForceUnit(0.5 * fu * ant / gammaM2 + shearPart);
            Put(result, setters, ant, anv, veff1, veff2, Ratio(shear, Math.Min(veff1, veff2)));
            return Ratio(shear, Math.Min(veff1, veff2));
        }
    }
}
