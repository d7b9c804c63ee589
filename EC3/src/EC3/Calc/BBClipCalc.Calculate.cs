using System;
using System.Collections.Generic;
using BraveRex.Converters;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class BBClipCalc : BaseCalc
    {
        /// <summary>
        /// Checks the bolts of the beam-to-beam clip for the issue's forces, or for each of its
        /// load cases (CalculateBoltResistances, EN 1993-1-8, table 3.4): the bolts to the main
        /// beam and the bolts to the second beam, each bolt in shear and bearing in both
        /// directions under its share of the shear and the moment of the eccentricity, the main
        /// bolts also in tension and in shear and tension together. Returns the result of the
        /// governing case; its ratio is set on the issue.
        /// </summary>
        public override BaseData Calculate(ProjectData data)
        {
            IssueData issue = data.Issue;
            BBClipData clip = data.Element.BBClipData;
            currentClip = clip;
            ClipInput = new ClipInput();
            ClipInput.BoltMain = clip.BoltMain;
            ClipInput.BoltSecond = clip.BoltSecond;
            ClipInput.TwoSideClip = clip.TwoSideClip;
            ClipInput.ToClipAngelPlate = clip.ToClipAngelPlate;
            ClipInput.LongLegTo = clip.LongLegTo;
            issue.BBClipRatio = 0;

            List<BBClipForces> cases = new List<BBClipForces>(issue.BBClipCases.Cases.Items);
            // Only load cases carry a name; the issue's own forces are shown without one.
            bool named = cases.Count > 0;
            if (cases.Count == 0)
                cases.Add(issue.BBClipForces);

            BBClipResultData result = null;
            foreach (BBClipForces forces in cases)
            {
                double ratio;
                BBClipResultData caseResult = CalculateCase(clip, forces, data, named, out ratio);
                if (result != null && ratio <= issue.BBClipRatio)
                    continue;
                issue.BBClipRatio = ratio;
                result = caseResult;
            }
            issue.IsBBCLipRatio = true;
            return result;
        }

        private BBClipResultData CalculateCase(BBClipData clip, BBClipForces forces, ProjectData project, bool named, out double ratio)
        {
            CodeParametersData code = project.Element.CodeParameters;
            ForcesData f = forces.Forces;
            ClipGeometry geometry = GetClipGeometry(clip, f, code);

            BoltCheckResults main = null;
            BoltCheckResults second = null;
            CalculateBoltResistances(geometry, true, ref main, project);
            CalculateBoltResistances(geometry, false, ref second, project);

            BBClipResultData result = new BBClipResultData();
            result.ForceName = named ? forces.Name : null;
            result.N = Units.ValueToKilo(f.NBarForce);
            result.V = Units.ValueToKilo(f.VBarForce);
            result.M = Units.ValueToKilo(f.Moment);
            result.ym2 = code.PartialSafetyCoeffM2;
            result.MainBolt = new BoltResultData(clip.BoltMain);
            result.SecondBolt = new BoltResultData(clip.BoltSecond);
            FillInput(clip, result, code);

            ratio = 0.0;
            // Each side's bolt checks apply where it is bolted, its weld checks where it is welded.
            bool mainBolted = clip.ToMainBeam == ConectType.Bolted;
            bool secondBolted = clip.ToSecondBeam == ConectType.Bolted;
            if (main != null && mainBolted)
            {
                BoltForceResult mainForces = main.ForceResults[0];
                double tension = main.TensionResults[0].Resistance;
                double shear = main.ShearResults[main.ShearResults.Count - 1].Resistance;
                double ratioX = mainForces.TotalForceX / main.BoltResistanceFirstDirection;
                double ratioZ = mainForces.TotalForceY / main.BoltResistanceSecondDirection;
                double tensionRatio = Math.Abs(mainForces.SecondaryForce) / tension;
                // Shear and tension together (table 3.4): Fv / Fv,Rd + Ft / (1.4 Ft,Rd).
                double resultant = Math.Sqrt(Math.Pow(mainForces.TotalForceX, 2) + Math.Pow(mainForces.TotalForceY, 2));
                double combinedRatio = resultant / shear + Math.Abs(mainForces.SecondaryForce) / (1.4 * tension);
                result.FtRd_m = tension;
                result.FvRd_m = shear;
                result.Fvb1xRd_m = main.BearingResults[0].Resistance;
                result.Fvb2xRd_m = main.BearingResults[1].Resistance;
                result.Fvb1zRd_m = main.BearingResults[2].Resistance;
                result.Fvb2zRd_m = main.BearingResults[3].Resistance;
                result.Fx_m = mainForces.TotalForceX;
                result.Fz_m = mainForces.TotalForceY;
                result.FxRd_m = main.BoltResistanceFirstDirection;
                result.FzRd_m = main.BoltResistanceSecondDirection;
                result.SingleBoltXProportionMBolt = ratioX;
                result.SingleBoltZProportionMBolt = ratioZ;
                result.Ft_m = mainForces.SecondaryForce;
                result.TensionConditionProportionMBolt = tensionRatio;
                result.SimultaneousConditionProportionMBolt = combinedRatio;
                // The shear's lever arm to the bolts and its moment, the moment's and the shear's
                // shares of a bolt, the lever arm and moment out of the leg's plane, and the bolt's
                // tension and shear from them.
                SetValues(result, new Action<object, object>[] { SetE_ms, SetM0_m, SetFMx_m, SetFMz_m, SetFvz_m, SetE_mt, SetM0t_m, SetFv_m },
                    geometry.MainEccentricity, mainForces.Moment, mainForces.MomentForceX, mainForces.MomentForceY, mainForces.DirectForceY,
                    geometry.SecondEccentricity, mainForces.SecondaryMoment, resultant);
                ratio = CalcUtils.Governing(ratio, ratioX, ratioZ, tensionRatio, combinedRatio);
            }
            if (second != null && secondBolted)
            {
                BoltForceResult secondForces = second.ForceResults[0];
                double ratioX = secondForces.TotalForceX / second.BoltResistanceFirstDirection;
                double ratioZ = secondForces.TotalForceY / second.BoltResistanceSecondDirection;
                result.FtRd_s = second.TensionResults[0].Resistance;
                result.FvRd_s = second.ShearResults[second.ShearResults.Count - 1].Resistance;
                result.Fvb1xRd_s = second.BearingResults[0].Resistance;
                result.Fvb2xRd_s = second.BearingResults[1].Resistance;
                result.Fvb1zRd_s = second.BearingResults[2].Resistance;
                result.Fvb2zRd_s = second.BearingResults[3].Resistance;
                result.Fx_s = secondForces.TotalForceX;
                result.Fz_s = secondForces.TotalForceY;
                result.FxRd_s = second.BoltResistanceFirstDirection;
                result.FzRd_s = second.BoltResistanceSecondDirection;
                result.SingleBoltXProportionSBolt = ratioX;
                result.SingleBoltZProportionSBolt = ratioZ;
                // The second bolts' group has no moment out of its plane (their tension is 0); their
                // shear and tension together as the main bolts'.
                double secondShear = Math.Sqrt(Math.Pow(secondForces.TotalForceX, 2) + Math.Pow(secondForces.TotalForceY, 2));
                result.Ft_s = secondForces.SecondaryForce;
                SetTensionConditionProportionSBolt(result, ToResultDouble(Math.Abs(secondForces.SecondaryForce) / result.FtRd_s));
                SetSimultaneousConditionProportionSBolt(result, ToResultDouble(secondShear / result.FvRd_s + Math.Abs(secondForces.SecondaryForce) / (1.4 * result.FtRd_s)));
                SetValues(result, new Action<object, object>[] { SetE_ss, SetM0_s, SetFMx_s, SetFMz_s, SetFvz_s, SetM0t_s, SetFv_s }, geometry.SecondEccentricity,
                    secondForces.Moment, secondForces.MomentForceX, secondForces.MomentForceY, secondForces.DirectForceY, secondForces.SecondaryMoment, secondShear);
                result.e_st = result.e_ss;
                ratio = CalcUtils.Governing(ratio, ratioX, ratioZ, result.TensionConditionProportionSBolt, result.SimultaneousConditionProportionSBolt);
            }

            CheckState data = GetClipData(clip, f);
            if (!mainBolted)
                ratio = CalcUtils.Governing(ratio, CheckWeld(result, data, true, ToStrength(clip.Beam1Material.Selected.Maximum), code));
            if (!secondBolted)
                ratio = CalcUtils.Governing(ratio, CheckWeld(result, data, false, ToStrength(clip.Beam2Material.Selected.Maximum), code));
            ratio = CalcUtils.Governing(ratio, CheckBlockTearing(result, data, clip, Math.Abs(result.V), code), CheckNetSection(result, data, Math.Abs(result.N), Math.Abs(result.V), code));
            return result;
        }

        /// <summary>
        /// The clip, its beams, welds and bolts and the case's forces as the clip's section steps
        /// read them (ComputeClipSection: a leg's welds; ComputeClipEccentricity: the block of the
        /// angle's leg on the main beam; CalculateClipResistances: the net sections of the second
        /// beam and of the clip), and the second bolts' blocks as ComputeBoltForce reads them
        /// (ClipInput): lengths in mm, strengths in MPa, the forces as the data holds them (N, N m).
        /// </summary>
        private CheckState GetClipData(BBClipData clip, ForcesData f)
        {
            var data = new CheckState();
            ProfileData angle = clip.ClipAngle;
            ProfileData second = clip.BeamSecond;
            Material steel = clip.ClipMaterial.Selected;
            Material secondSteel = clip.Beam2Material.Selected;
            Bolt mainBolt = clip.BoltMain.BoltDiameter.Selected;
            Bolt secondBolt = clip.BoltSecond.BoltDiameter.Selected;
            PlateData plate = clip.ToClipAngelPlate == ClipAngelPlateType.ToStiffener ? clip.Stiffener : clip.Plate1;
            SetLongLeg(data, clip.LongLegTo);
            // The forces; the shear's sign tells to which end the blocks tear.
            data.IsAngle = ClipInput.IsAngle = clip.IsClipAngel;
            data.V = ClipInput.Clearance = f.VBarForce;
            data.M = ClipInput.Moment = f.Moment;
            data.N = f.NBarForce;
            // The clip: its length, the angle's long and short legs (width, thickness), the plate's
            // (or stiffener's) thickness and width, its steel's fy and fu.
            data.AngleHeight = data.PlateHeight = ClipInput.AngleHeight = ClipInput.PlateHeight = ToMilli(clip.L);
            data.LongLegWidth = ClipInput.SecondLegEdge = ToMilli(Math.Max(angle.Height, angle.Width));
            data.ShortLegWidth = ClipInput.FirstLegEdge = ToMilli(Math.Min(angle.Height, angle.Width));
            data.LongLegThickness = ClipInput.SecondLegThickness = ToMilli(angle.WebThickness);
            data.ShortLegThickness = ClipInput.FirstLegThickness = ToMilli(angle.FlangeThickness);
            data.PlateThickness = ClipInput.PlateThickness = ToMilli(plate.Thickness);
            data.PlateWidth = ClipInput.PlateEdge = ToMilli(plate.Width);
            data.ClipFy = data.PlateFy = ClipInput.AngleShear = ClipInput.PlateShear = ToStrength(steel.Resistance);
            data.ClipFu = ClipInput.Bolts = ToStrength(steel.Maximum);
            // The welds' throats, the beams' webs and the second beam's clearance from the main web.
            data.MainWeldThroat = ToMilli(clip.WeldThickMain);
            data.SecondWeldThroat = ToMilli(clip.WeldThickSecond);
            data.MainWebThickness = ToMilli(clip.BeamMain.WebThickness);
            data.Beam2WebThickness = ClipInput.WebThickness = ToMilli(second.WebThickness);
            data.C = ClipInput.WebOffset = ToMilli(clip.C);
            // The shear's lever arms: to the centroid of the main leg's welds from the second
            // beam's web, to the second leg's welds (or the second bolts) from the main beam's web;
            // a leg's welds run along its edge and across its ends (GetEccentricityX). The welds'
            // bending stress is taken at half the clip's length.
            double mainLeg = clip.IsClipAngel ? (clip.LongLegTo == LongLeg.ToMain ? ClipInput.SecondLegEdge : ClipInput.FirstLegEdge) : ClipInput.PlateThickness;
            double secondLeg = clip.IsClipAngel ? (clip.LongLegTo == LongLeg.ToSecond ? ClipInput.SecondLegEdge : ClipInput.FirstLegEdge) : ClipInput.PlateEdge;
            data.EccentricityX = ClipInput.WebThickness / 2 + mainLeg - GetEccentricityX(ClipInput.AngleHeight, mainLeg);
            data.SecondEccentricityX = clip.ToSecondBeam == ConectType.Bolted ? ToMilli(clip.BoltSecond.DistanceSide)
                : data.MainWebThickness / 2 + secondLeg - GetEccentricityX(ClipInput.AngleHeight, secondLeg);
            data.MainHalfLength = data.SecondHalfLength = ClipInput.AngleHeight / 2;
            // The main bolts: columns (holes across the leg), rows and their spacings, bolt and
            // hole, the first column's distance from the heel, the end distances below and above.
            data.MainBoltColumns = clip.BoltMain.ColumnCount;
            data.MainBoltRows = clip.BoltMain.RowsCount;
            data.MainBoltSpacings = ToMilli(clip.BoltMain.ListSpaces);
            data.MainBoltDiameter = mainBolt.Diameter;
            data.MainHoleDiameter = mainBolt.HoleDiameter;
            data.MainBoltDistSide = ToMilli(clip.BoltMain.DistanceSide);
            data.MainBoltDistLower = ToMilli(clip.BoltMain.DistanceLower);
            data.MainBoltDistUpper = ToMilli(clip.BoltMain.DistanceUpper);
            // The second bolts as the blocks read them: columns, rows, their spacings and gauges,
            // bolt and hole (the planes lose (n - 0.5) holes), the first column's distance from the
            // heel, the end distances, the web beside the clip above and below (Du, Dl) less the
            // copes' depths.
            ClipInput.Columns = clip.BoltSecond.ColumnCount;
            ClipInput.Rows = clip.BoltSecond.RowsCount;
            ClipInput.Spacings = ToMilli(clip.BoltSecond.ListSpaces);
            ClipInput.Gauges = ToMilli(clip.BoltSecond.ListSpacesColumn);
            ClipInput.Diameter = secondBolt.Diameter;
            ClipInput.Pitch = data.SecondHoleDiameter = secondBolt.HoleDiameter;
            ClipInput.Offset = ToMilli(clip.BoltSecond.DistanceSide);
            ClipInput.TopEnd = ToMilli(clip.BoltSecond.DistanceUpper);
            ClipInput.BottomEnd = ToMilli(clip.BoltSecond.DistanceLower);
            ClipInput.TopExtension = ToMilli(clip.Du);
            ClipInput.BottomExtension = ToMilli(clip.Dl);
            // The second beam: its section, height, area, flange, its copes (depth, length), its
            // steel, and the second bolts' holes across its web.
            data.Beam2Section = clip.Beam2Section.Selected;
            data.Beam2Height = ToMilli(second.Height);
            data.Beam2Area = ToSquareMilli(ToDouble(GetSectionSX(clip.Beam2Section.Selected)));
            data.Beam2Width = ToMilli(second.Width);
            data.Beam2FlangeThickness = ToMilli(second.FlangeThickness);
            data.UpperCopeDepth = ClipInput.TopLimit = ToMilli(GetUpperCopeDepth(clip));
            data.LowerCopeDepth = ClipInput.BottomLimit = ToMilli(GetLowerCopeDepth(clip));
            data.UpperCopeLength = ToMilli(GetUpperCopeLength(clip));
            data.LowerCopeLength = ToMilli(GetLowerCopeLength(clip));
            // A single cope's depth (the section without copes loses a flange).
            data.CopeDepth = data.UpperCopeLength != 0 ? data.UpperCopeDepth : data.LowerCopeDepth;
            data.Beam2Fy = data.WebFy = ClipInput.WebShear = ToStrength(secondSteel.Resistance);
            ClipInput.WebBolts = ToStrength(secondSteel.Maximum);
            data.Beam2HoleCount = clip.ToSecondBeam == ConectType.Bolted ? clip.BoltSecond.RowsCount : 0;
            data.HoleFactor = 1;
            return data;
        }

        /// <summary>
        /// The welds of the clip's leg on the main beam (loaded: the main side) or on the second
        /// beam (EN 1993-1-8, 4.5.3.2): the leg's weld group (ComputeClipSection) under its share
        /// of the shear at its lever arm, of the axial force and, on the main side, of the moment
        /// out of the leg's plane; its stresses together, √(σ² + 3 (τx² + (τz + τv)²)), against
        /// fu / (βw γM2), and on the main side the normal stress against 0.9 fu / γM2, fu being the
        /// lesser of the clip's and the beam's (MPa). Returns the larger ratio.
        /// </summary>
        private double CheckWeld(BBClipResultData result, CheckState data, bool loaded, double beamStrength, CodeParametersData code)
        {
            var weld = default(ClipWeld);
            data.BeamFu = beamStrength;
            ComputeClipSection(data, loaded, ref weld);
            double sigma = loaded ? weld.Sigma : 0.0;
            // On the second side the axial force runs along the leg, with the torsion's x part.
            double tauX = weld.Tmx + weld.TauN;
            double stress = Math.Sqrt(Math.Pow(sigma, 2) + 3 * (Math.Pow(tauX, 2) + Math.Pow(weld.Tmz + weld.Tvz, 2)));
            double limit = weld.WeldFu / (result.Bw * code.PartialSafetyCoeffM2);
            // The inertias (lx along x, ly along z, their sum the polar one) in cm4, the areas
            // (all, along z, along x) in cm2, the stresses in MPa.
            Action<object, object>[] setters = loaded
                ? new Action<object, object>[] { SetLx_m, (r, v) => result.ly_m = (ResultDouble)v, (r, v) => result.lo_m = (ResultDouble)v, (r, v) => result.Aw_m = (ResultDouble)v,
                    (r, v) => result.Awz_m = (ResultDouble)v, SetAwx_m, SetTmx_m, (r, v) => result.Tmz_m = (ResultDouble)v, SetTvz_m, SetWVarSqrt_m, SetWFuBwYm2_m }
                : new Action<object, object>[] { SetLx_s, SetLy_s, (r, v) => result.lo_s = (ResultDouble)v, SetAw_s, (r, v) => result.Awz_s = (ResultDouble)v, SetAwx_s,
                    SetTmx_s, SetTmz_s, SetTvz_s, SetWVarSqrt_s, SetWFuBwYm2_s };
            SetValues(result, setters, Units.ValueToTetraCenti(weld.Ix), Units.ValueToTetraCenti(weld.Iy),
                Units.ValueToTetraCenti(weld.Io), ValueToSquareCenti(weld.Aw),
                ValueToSquareCenti(weld.Awz), ValueToSquareCenti(weld.Awx), weld.Tmx,
                weld.Tmz, weld.Tvz, stress, limit);
            if (!loaded)
            {
                SetWeldsConditionProportion1S(result, ToResultDouble(stress / limit));
                return stress / limit;
            }
            double normalLimit = 0.9 * weld.WeldFu / code.PartialSafetyCoeffM2;
            SetQ_m(result, ToResultDouble(sigma));
            result.WFuYm2_m = normalLimit;
            SetWeldsConditionProportion2M(result, ToResultDouble(stress / limit));
            SetWeldsConditionProportion1M(result, ToResultDouble(Math.Abs(sigma) / normalLimit));
            return CalcUtils.Governing(0.0, stress / limit, Math.Abs(sigma) / normalLimit);
        }

        /// <summary>
        /// Block tearing (EN 1993-1-8, 3.10.2) where a leg is bolted: the clip's leg on the second
        /// beam and the second beam's web at the second bolts (ComputeBoltForce), the angle's leg on
        /// the main beam (ComputeClipEccentricity), Veff,1 = fu Ant / γM2 + fy Anv / (√3 γM0) for a
        /// regular group without moment, Veff,2 with half the tension plane's part else; each clip
        /// of a pair takes half the shear. Returns the largest ratio V / Veff,Rd.
        /// </summary>
        private double CheckBlockTearing(BBClipResultData result, CheckState data, BBClipData clip, double shear, CodeParametersData code)
        {
            double ratio = 0.0;
            ClipInput.HorizontalLever = data.Ym2 = code.PartialSafetyCoeffM2;
            ClipInput.VerticalLever = data.Ym0 = code.PartialSafetyCoeffM0;
            if (clip.ToSecondBeam == ConectType.Bolted)
            {
                var block = default(ClipResult);
                ComputeBoltForce(ClipInput, false, ref block);
                ratio = SetBlock(result, block.HorizontalArm, block.VerticalArm, block.Force, ForceFactor * shear, SetAnt_a, SetAnv_a, SetVeffRd_a, SetAngleBlockTreadCondition);
                ComputeBoltForce(ClipInput, true, ref block);
                ratio = CalcUtils.Governing(ratio, SetBlock(result, block.HorizontalArm, block.VerticalArm, block.Force, shear, SetAntB, SetAnvB, SetVeffRdB, SetBeamBlockTreadCondition));
            }
            if (clip.ToMainBeam == ConectType.Bolted && clip.IsClipAngel)
            {
                var block = default(AngleBlock);
                ComputeClipEccentricity(data, ref block);
                ratio = CalcUtils.Governing(ratio, SetBlock(result, block.Ant, block.Anv, block.VeffRd,
                    ForceFactor * shear, SetAntAm, SetAnvAm, (r, v) => result.VeffRd_am = (ResultDouble)v, SetAngleToMainBlockTreadCondition));
            }
            return ratio;
        }

        /// <summary>
        /// One block's planes (m2, in cm2), its resistance (MN, from m2 and MPa, in kN) and the
        /// ratio of the force (kN) over it, under the note's keys of the block.
        /// </summary>
        private static double SetBlock(BBClipResultData result, double tensionArea, double shearArea, double resistance, double force, params Action<object, object>[] setters)
        {
            double ratio = force / (resistance * 1e3);
            SetValues(result, setters, ValueToSquareCenti(tensionArea), ValueToSquareCenti(shearArea), resistance * 1e3, ratio);
            return ratio;
        }

        /// <summary>
        /// The net sections (EN 1993-1-1, 6.2) of the second beam's notched end and of the clip
        /// (CalculateClipResistances, N and mm): the web's net area An, its neutral axis Zn,
        /// inertia and elastic modulus, its net shear area Avn and Vn,pl,Rd = Avn fy / (√3 γM0),
        /// the moment at the cope's end MEd = V (c + cope length) and Mn,el,Rd = Wnet fy / γM0
        /// (reduced for a shear past half the web's), as the note shows them; the checks of the
        /// axial force on the web's net and the clip's A fy / γM0 (a clip takes its share), and of
        /// the shear on the web's and the clips' shear resistances. Returns the largest ratio.
        /// </summary>
        private double CheckNetSection(BBClipResultData result, CheckState data, double axial, double shear, CodeParametersData code)
        {
            data.Ym2 = data.Ym0 = code.PartialSafetyCoeffM0;
            CalculateClipResistances(data);
            NetSection net = data.NetSection;
            double[] ratios = { axial / ValueToKilo(net.WebNRd), shear / ValueToKilo(net.VnplRd),
                ForceFactor * axial / ValueToKilo(net.ClipNRd), shear / ValueToKilo(net.ClipVRd) };
            // mm2, mm, mm4 and mm3 in cm2, mm, cm4 and cm3; N in kN, N mm in kN m.
            SetValues(result, new Action<object, object>[] { SetAn, SetZn, SetLn, (r, v) => result.Weln = (ResultDouble)v, SetAvn, SetVEd, SetVnplRd, SetMEd, SetMnelRd,
                SetNNRdbProportion, SetVVRdbProportion, SetNNRdaProportion, SetVVRdaProportion }, net.An / 1e2, net.Zn,
                net.NetInertia / 1e4, net.NetModulus / 1e3, net.Avn / 1e2, shear,
                ValueToKilo(net.VnplRd), net.MEd / 1e6, net.MnelRd / 1e6,
                ratios[0], ratios[1], ratios[2], ratios[3]);
            return CalcUtils.Governing(0.0, ratios);
        }

        /// <summary>
        /// Writes the values, each through the setter at its place, as the result's values of the
        /// note.
        /// </summary>
        private static void SetValues(BBClipResultData result, Action<object, object>[] setters, params double[] values)
        {
            for (int index = 0; index < setters.Length; index++)
                setters[index](result, ToResultDouble(values[index]));
        }

        /// <summary>
        /// The members, the clip and its plate, how each side is joined and the partial factors,
        /// as the note shows them (CheckClip's input part, on this data model).
        /// </summary>
        private static void FillInput(BBClipData clip, BBClipResultData result, CodeParametersData code)
        {
            result.MainBeam = new ProfileResultData(clip.Beam1Section.Selected, clip.Beam1Material.Selected, ForcesApply.Web);
            result.SecondBeam = new ProfileResultData(clip.Beam2Section.Selected, clip.Beam2Material.Selected, ForcesApply.Web);
            result.Angle = new ProfileResultData(clip.ClipSection.Selected, clip.ClipMaterial.Selected, ForcesApply.Web);
            result.FinPlate = new PlateResultData(clip.Plate1, clip.ClipMaterial.Selected);
            result.IsAngle = clip.ToClipAngelPlate == ClipAngelPlateType.ToClipAngel;
            result.IsPlate = clip.ToClipAngelPlate == ClipAngelPlateType.ToPlate;
            result.IsStiff = clip.ToClipAngelPlate == ClipAngelPlateType.ToStiffener;
            // A stiffener connection always records a one-sided clip.
            result.TwoSideClip = !result.IsStiff && clip.TwoSideClip;
            result.MBeamConType = clip.ToMainBeam;
            result.SBeamConType = clip.ToSecondBeam;
            result.LongLegTo = clip.LongLegTo;
            result.MainBoltCount = clip.BoltMain.RowsCount * clip.BoltMain.ColumnCount;
            result.SecondBoltCount = clip.BoltSecond.RowsCount * clip.BoltSecond.ColumnCount;
            result.Am = Units.ValueToMilli(clip.WeldThickMain);
            result.As = Units.ValueToMilli(clip.WeldThickSecond);
            result.MBoltd2u = result.MainBolt.D2u;
            result.MBoltd2l = result.MainBolt.D2l;
            result.SBoltd2u = result.SecondBolt.D2u;
            result.SBoltd2l = result.SecondBolt.D2l;
            result.ym0 = code.PartialSafetyCoeffM0;
            SetYm1(result, ToResultDouble(code.PartialSafetyCoeffM1));
            result.ym3 = code.PartialSafetyCoeffM3;
            result.ym3ser = code.PartialSafetyCoeffM3ser;
            // The welds' correlation factor βw of the clip's steel (EN 1993-1-8, table 4.1).
            SetBw(result, ToResultDouble(GetMaterialB(clip.ClipMaterial.Selected)));
        }

        /// <summary>
        /// The clip's bolts and plates as CalculateBoltResistances reads them: lengths in mm, the
        /// bolts' strength in MPa, the forces as the data holds them.
        /// </summary>
        private ClipGeometry GetClipGeometry(BBClipData clip, ForcesData f, CodeParametersData code)
        {
            ClipGeometry g = new ClipGeometry();
            Bolt mainBolt = clip.BoltMain.BoltDiameter.Selected;
            Bolt secondBolt = clip.BoltSecond.BoltDiameter.Selected;
            g.GammaM2 = code.PartialSafetyCoeffM2;
            g.ShearForce = f.VBarForce;
            g.AxialForce = f.NBarForce;
            g.AppliedMoment = f.Moment;

            g.MainBoltColumns = clip.BoltMain.ColumnCount;
            g.MainBoltRows = clip.BoltMain.RowsCount;
            g.MainBoltDiameter = mainBolt.Diameter;
            g.MainHoleDiameter = mainBolt.HoleDiameter;
            g.MainStressArea = mainBolt.SectionEff;
            g.MainBoltUltimateStrength = clip.BoltMain.BoltClass.Selected.TensRes;
            g.MainRowPitches = ToMilli(clip.BoltMain.ListSpaces);
            g.MainColumnPitches = ToMilli(clip.BoltMain.ListSpacesColumn);
            g.MainEdgeDistanceA = Units.ValueToMilli(clip.BoltMain.DistanceUpper);
            g.MainEdgeDistanceB = Units.ValueToMilli(clip.BoltMain.DistanceLower);
            g.MainEdgeDistanceC = Units.ValueToMilli(clip.BoltMain.DistanceSide);
            g.MainEdgeDistanceD = Units.ValueToMilli(clip.BoltMain.DistanceSideRight);
            g.MainPlateStrength = clip.Beam1Material.Selected;
            g.MainPlateThickness = Units.ValueToMilli(clip.BeamMain.WebThickness);
            // The shear acts at the second beam's web: the main bolts' lever arm is their gauge
            // from it, the second bolts' their side distance from the clip's heel.
            g.MainEccentricity = Units.ValueToMilli(clip.BoltMain.DistanceSide + clip.C);
            g.SecondEccentricity = Units.ValueToMilli(clip.BoltSecond.DistanceSide);

            g.SecondBoltColumns = clip.BoltSecond.ColumnCount;
            g.SecondBoltRows = clip.BoltSecond.RowsCount;
            g.SecondBoltDiameter = secondBolt.Diameter;
            g.SecondHoleDiameter = secondBolt.HoleDiameter;
            g.SecondStressArea = secondBolt.SectionEff;
            g.SecondBoltUltimateStrength = clip.BoltSecond.BoltClass.Selected.TensRes;
            g.SecondRowPitches = ToMilli(clip.BoltSecond.ListSpaces);
            g.SecondColumnPitches = ToMilli(clip.BoltSecond.ListSpacesColumn);
            g.SecondEdgeDistanceA = Units.ValueToMilli(clip.BoltSecond.DistanceSide);
            g.SecondEdgeDistanceB = Units.ValueToMilli(clip.BoltSecond.DistanceSideRight);
            g.SecondEndDistance = Units.ValueToMilli(clip.BoltSecond.DistanceUpper);
            g.SecondEndDistanceLimit = Units.ValueToMilli(clip.BoltSecond.DistanceLower);
            g.SecondPlateStrength = clip.Beam2Material.Selected;
            g.SecondPlateThickness = Units.ValueToMilli(clip.BeamSecond.WebThickness);

            g.ClipStrength = clip.ClipMaterial.Selected;
            g.HasAngleLeg = clip.IsClipAngel;
            g.LongLegTo = clip.LongLegTo;
            g.LongLegThickness = Units.ValueToMilli(clip.ClipAngle.WebThickness);
            g.ShortLegThickness = Units.ValueToMilli(clip.ClipAngle.FlangeThickness);
            g.ClipThickness = Units.ValueToMilli(clip.Plate1.Thickness);
            g.ClipPlateThickness = Units.ValueToMilli(clip.Plate1.Thickness);
            return g;
        }

        private static List<double> ToMilli(List<double> values)
        {
            List<double> result = new List<double>();
            foreach (double value in values)
                result.Add(Units.ValueToMilli(value));
            return result;
        }
    }
}
