using System;
using BraveRex.Converters;
using BraveRex.Data;
using System.Windows.Forms;
using EC3.Data;
using BraveRex.Properties;

namespace EC3.Calc
{
    public partial class SpliceCalc : BaseCalc
    {
        /// <summary>
        /// Checks the cover plates of the splice for the issue's forces, or for each of its load
        /// cases: the web plates on each beam's side for the axial force, moment and shear on their
        /// net section (getNetSection), with that side's web bolts, the block tearing at them of
        /// the beam's web and of the plates, or its welds, and where the flanges are spliced too,
        /// the upper and lower flange plates on each side for the flange force M/h plus half the
        /// flanges' share of N on their net section, with their bolts or welds.
        /// Returns the result of the governing case; its ratio is set on the issue.
        /// </summary>
        public override BaseData Calculate(ProjectData data)
        {
            m_Issue = data.Issue;
            m_Data = data.Element.SpliceData;
            m_Issue.SpliceRatio = 0;
            double gammaM0 = data.Element.CodeParameters.PartialSafetyCoeffM0;
            double gammaM2 = data.Element.CodeParameters.PartialSafetyCoeffM2;

            var cases = new System.Collections.Generic.List<SpliceForces>(m_Issue.SpliceCases.Cases.Items);
            // Only load cases carry a name; the issue's own forces are shown without one.
            bool named = cases.Count > 0;
            if (cases.Count == 0)
                cases.Add(m_Issue.SpliceForces);

            SpliceResultData result = null;
            foreach (SpliceForces forces in cases)
            {
                ForcesData f = forces.Forces;
                var next = new SpliceResultData();
                var ratios = new System.Collections.Generic.List<double>();
                BoltData webBolts = m_Data.BoltWeb;
                double webHole = webBolts.BoltDiameter.Selected.HoleDiameter;
                // The web cover plates carry the shear and the web's share of the moment (its
                // inertia over the beam's) and of the axial force (its area over the beam's), or
                // the whole of both where the flanges are not spliced, in kN and kN m as
                // getNetSection reads them; the flanges' plates take the rest of the axial force.
                ProfileData beam = m_Data.Beams;
                double webDepth = beam.Height - 2d * beam.FlangeThickness;
                double beamInertia = beam.Ly;
                double webShare = m_Data.IsFlangeSlices && beamInertia > 0 ? beam.WebThickness * Math.Pow(webDepth, 3) / 12d / beamInertia : 1d;
                double beamArea = (double)m_Data.BeamSection.Selected.SX;
                double webAxialShare = m_Data.IsFlangeSlices && beamArea > 0 ? beam.WebThickness * webDepth / beamArea : 1d;
                // The web plates' sides on the left (first) beam and on the right one, as the
                // drawing has them: each with the holes and bearing of its bolts where that side is
                // bolted, without holes where it is welded.
                PlateWitHolesResults[] webPlates = { next.PlateWebHolesLeft, next.PlateWebHolesRight };
                SpliceData.ConnectType[] webSides = { m_Data.SplToWeb1, m_Data.SplToWeb2 };
                PlateData webPlate = PlateAcross(m_Data.SplicesWeb);
                for (int side = 0; side < webPlates.Length; side++)
                {
                    int rows = webSides[side] == SpliceData.ConnectType.Bolted ? webBolts.RowsCount : 0;
                    var web = new SpliceBendingIF();
                    getNetSectionResistance(ToForceUnit(f.NBarForce * webAxialShare), webHole, rows, webPlate, m_Data.WebSpliceMaterial.Selected, gammaM0, gammaM2, web);
                    getNetSection(ToForceUnit(f.NBarForce * webAxialShare), ToForceUnit(f.VBarForce), ToForceUnit(f.Moment * webShare), webBolts, webHole, rows, webPlate, m_Data.WebSpliceMaterial.Selected, gammaM0, gammaM2, web);

                    ratios.AddRange(new[] { web.YieldUtilization, web.FractureUtilization, web.MomentUtilization, web.NetMomentUtilization, web.ShearUtilization });
                    // That side's bolts with the block tearing of the beam's web and of the two
                    // cover plates at them, or its welds.
                    double shear = AbsoluteValue(ToForceUnit(f.VBarForce));
                    double axial = AbsoluteValue(ToForceUnit(f.NBarForce * webAxialShare));
                    double moment = AbsoluteValue(ToForceUnit(f.Moment * webShare));
                    if (webSides[side] == SpliceData.ConnectType.Bolted)
                    {
                        ratios.AddRange(CheckWebBolts(next, side, shear, axial, moment, gammaM2, data.Element.CodeParameters));
                        ratios.Add(CheckBlockTearing(next, WebTearingSetters[side], beam.WebThickness, m_Data.BeamMaterial.Selected, webBolts.DistanceSide, shear, gammaM0, gammaM2));
                        ratios.Add(CheckBlockTearing(next, PlateTearingSetters[side], 2d * m_Data.SplicesWeb.Thickness, m_Data.WebSpliceMaterial.Selected, webBolts.DistanceSideRight, shear, gammaM0, gammaM2));
                    }
                    else
                        ratios.Add(CheckWebWeld(next, side, shear, axial, moment, gammaM2));
                    webPlates[side].At = web.GrossArea;
                    webPlates[side].Atnet = web.NetArea;
                    webPlates[side].FEd = web.AxialForce;
                    webPlates[side].NplRd = web.GrossYieldResistance;
                    webPlates[side].NuRd = web.NetFractureResistance;
                    webPlates[side].ratioNplRd = web.YieldUtilization;
                    webPlates[side].ratioNuRd = web.FractureUtilization;
                    webPlates[side].Av = web.ShearArea;
                    webPlates[side].Avnet = web.NetShearArea;
                    webPlates[side].VplRd = web.ShearResistance;
                    webPlates[side].ratioVplRd = web.ShearUtilization;
                    webPlates[side].Wy = web.ElasticModulus;
                    webPlates[side].Iynet = web.NetInertia;
                    webPlates[side].Wynet = web.NetModulus;
                    webPlates[side].McRd = web.MomentResistance;
                    webPlates[side].ratioMcRd = web.MomentUtilization;
                    webPlates[side].McRdnet = web.NetMomentResistance;
                    webPlates[side].ratioMcRdnet = web.NetMomentUtilization;
                }

                // The upper and the lower flange plates, each on the left and the right beam, under
                // the flange force, with holes where that side is bolted.
                BoltData flangeBolts = m_Data.BoltFlange;
                double height = m_Data.Beams.Height;
                double flangeForce = (height > 0 ? AbsoluteValue(f.Moment) / height : 0) + AbsoluteValue(f.NBarForce) * (1d - webAxialShare) / 2d;
                TensionPlateWithHolesResults[] flangePlates = { next.PlateFlangeUpperHolesLeft, next.PlateFlangeUpperHolesRight, next.PlateFlangeLowerHolesLeft, next.PlateFlangeLowerHolesRight };
                for (int plate = 0; m_Data.IsFlangeSlices && plate < flangePlates.Length; plate++)
                {
                    bool bolted = (plate % 2 == 0 ? m_Data.SplToFlange1 : m_Data.SplToFlange2) == SpliceData.ConnectType.Bolted;
                    var flange = new SpliceIF();
                    getNetSectionResistance(ToForceUnit(flangeForce), flangeBolts.BoltDiameter.Selected.HoleDiameter, bolted ? flangeBolts.RowsCount : 0, PlateAcross(m_Data.SplicesFlange), m_Data.FlangeSpliceMaterial.Selected, gammaM0, gammaM2, flange);
                    ratios.AddRange(new[] { flange.YieldUtilization, flange.FractureUtilization, bolted
                        ? CheckFlangeBolts(next, plate, ToForceUnit(flangeForce), gammaM2, data.Element.CodeParameters) : CheckFlangeWeld(next, plate, ToForceUnit(flangeForce), gammaM2) });
                    flangePlates[plate].At = flange.GrossArea;
                    flangePlates[plate].Atnet = flange.NetArea;
                    flangePlates[plate].FEd = flange.AxialForce;
                    flangePlates[plate].NplRd = flange.GrossYieldResistance;
                    flangePlates[plate].NuRd = flange.NetFractureResistance;
                    flangePlates[plate].ratioNplRd = flange.YieldUtilization;
                    flangePlates[plate].ratioNuRd = flange.FractureUtilization;
                }

                double ratio = CalcUtils.Governing(0, ratios);
                if (result != null && ratio <= m_Issue.SpliceRatio)
                    continue;

                m_Issue.SpliceRatio = ratio;
                result = next;
                result.ForceName = named ? forces.Name : null;
                result.N = ToForceUnit(f.NBarForce);
                result.M = ToForceUnit(f.Moment);
                result.V = ToForceUnit(f.VBarForce);
                result.WebBoltsCount = webBolts.RowsCount * webBolts.ColumnCount;
                result.FlangeBoltCount = flangeBolts.RowsCount * flangeBolts.ColumnCount;
                FillInput(result, data.Element.CodeParameters);
            }
            m_Issue.IsSpliceRatio = true;
            return result;
        }

        /// <summary>
        /// The beam, the cover plates and their bolts or welds as the note shows them, which side
        /// of the joint is bolted (the first beam's on the left, as the drawing has it), and the
        /// partial factors.
        /// </summary>
        private void FillInput(SpliceResultData result, CodeParametersData code)
        {
            SetBeams(result, new ProfileResultData(m_Data.BeamSection.Selected, m_Data.BeamMaterial.Selected));
            SetWebSplices(result, new PlateResultData(m_Data.SplicesWeb, m_Data.WebSpliceMaterial.Selected));
            SetFlangeSplices(result, new PlateResultData(m_Data.SplicesFlange, m_Data.FlangeSpliceMaterial.Selected));
            SetBoltWeb(result, new BoltResultData(m_Data.BoltWeb));
            SetBoltFlange(result, new BoltResultData(m_Data.BoltFlange));
            result.WBoltd2u = result.BoltWeb.D2u;
            result.WBoltd2l = result.BoltWeb.D2l;
            result.FBoltd4u = result.BoltFlange.D2u;
            result.FBoltd2l = result.BoltFlange.D2l;
            // The welds' correlation factor βw (EN 1993-1-8, table 4.1) of the weaker steel joined.
            SetBww(result, ToResultDouble(GetMaterialB(WeldSteel(m_Data.WebSpliceMaterial.Selected))));
            SetBwf(result, ToResultDouble(GetMaterialB(WeldSteel(m_Data.FlangeSpliceMaterial.Selected))));
            SetAsw(result, ToResultDouble(ToMilli(GetWeldThickWeb(m_Data))));
            SetAsf(result, ToResultDouble(ToMilli(GetWeldThickFlange(m_Data))));
            SetIsFlangeSplice(result, GetIsFlangeSlices(m_Data));
            SetWebSpliceConTypeBl(result, GetSplToWeb1(m_Data));
            SetWebSpliceConTypeBr(result, GetSplToWeb2(m_Data));
            SetFlangeUpSpliceConTypeBl(result, GetSplToFlange1(m_Data));
            SetFlangeUpSpliceConTypeBr(result, GetSplToFlange2(m_Data));
            SetFlangeLowSpliceConTypeBl(result, GetSplToFlange1(m_Data));
            SetFlangeLowSpliceConTypeBr(result, GetSplToFlange2(m_Data));
            SetYm0(result, ToResultDouble(GetPartialSafetyCoeffM0(code)));
            SetYm1(result, ToResultDouble(GetPartialSafetyCoeffM1(code)));
            SetYm2(result, ToResultDouble(GetPartialSafetyCoeffM2(code)));
            SetYm3(result, ToResultDouble(GetPartialSafetyCoeffM3(code)));
            result.ym3ser = code.PartialSafetyCoeffM3ser;
        }
    }
}
