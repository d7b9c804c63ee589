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
            IBCBFDPKMEELNMAMDMAKGJPIPCNCPFJNPGHJ = clip;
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
            if (main != null)
            {
                BoltForceResult mainForces = main.ForceResults[0];
                double tension = main.TensionResults[0].Resistance;
                double shear = main.ShearResults[main.ShearResults.Count - 1].Resistance;
                double ratioX = mainForces.TotalForceX / main.BoltResistanceFirstDirection;
                double ratioZ = mainForces.TotalForceY / main.BoltResistanceSecondDirection;
                double tensionRatio = Math.Abs(mainForces.SecondaryForce) / tension;
                // Shear and tension together (table 3.4): Fv / Fv,Rd + Ft / (1.4 Ft,Rd).
                double combinedRatio = Math.Sqrt(Math.Pow(mainForces.TotalForceX, 2) + Math.Pow(mainForces.TotalForceY, 2)) / shear + Math.Abs(mainForces.SecondaryForce) / (1.4 * tension);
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
                ratio = Governing(ratio, ratioX, ratioZ, tensionRatio, combinedRatio);
            }
            if (second != null)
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
                ratio = Governing(ratio, ratioX, ratioZ);
            }
            return result;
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
            result.ym0 = code.PartialSafetyCoeffM0;
            result.ym3 = code.PartialSafetyCoeffM3;
        }

        /// <summary>
        /// The largest of the ratios that are numbers; a force on a zero resistance (infinite)
        /// governs, so its check fails.
        /// </summary>
        private static double Governing(double ratio, params double[] values)
        {
            foreach (double value in values)
                if (!double.IsNaN(value))
                    ratio = Math.Max(ratio, value);
            return ratio;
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
