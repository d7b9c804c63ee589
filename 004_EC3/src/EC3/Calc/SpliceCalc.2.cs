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
        /// cases: the web plates for the axial force, moment and shear on their net section
        /// (getNetSection) and the bearing of the web bolts (getBoltDesign), and where the flanges
        /// are spliced too, the flange plates for the flange force M/h + N/2 on their net section.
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
                BoltData webBolts = m_Data.BoltWeb;
                double webHole = webBolts.BoltDiameter.Selected.HoleDiameter;
                var web = new SpliceBendingIF();
                getNetSectionResistance(ToForceUnit(f.NBarForce), webHole, webBolts.RowsCount, m_Data.SplicesWeb, m_Data.WebSpliceMaterial.Selected, gammaM0, gammaM2, web);
                // The web cover plates carry the shear and the web's share of the moment (its
                // inertia over the beam's), in kN and kN m as getNetSection reads them.
                ProfileData beam = m_Data.Beams;
                double webDepth = beam.Height - 2d * beam.FlangeThickness;
                double beamInertia = beam.Ly;
                double webShare = beamInertia > 0 ? beam.WebThickness * Math.Pow(webDepth, 3) / 12d / beamInertia : 1d;
                getNetSection(ToForceUnit(f.NBarForce), ToForceUnit(f.VBarForce), ToForceUnit(f.Moment * webShare), webBolts, webHole, webBolts.RowsCount, m_Data.SplicesWeb, m_Data.WebSpliceMaterial.Selected, gammaM0, gammaM2, web);

                int webBoltCount = webBolts.RowsCount * webBolts.ColumnCount;
                double bearing = getBoltDesign(webBolts, m_Data.SplicesWeb, m_Data.WebSpliceMaterial.Selected, gammaM2);
                double bearingRatio = webBoltCount > 0 ? AbsoluteValue(ToForceUnit(f.VBarForce)) / (webBoltCount * bearing) : 0;

                BoltData flangeBolts = m_Data.BoltFlange;
                var flange = new SpliceIF();
                double height = m_Data.Beams.Height;
                double flangeForce = (height > 0 ? AbsoluteValue(f.Moment) / height : 0) + AbsoluteValue(f.NBarForce) / 2d;
                if (m_Data.IsFlangeSlices)
                    getNetSectionResistance(ToForceUnit(flangeForce), flangeBolts.BoltDiameter.Selected.HoleDiameter, flangeBolts.ColumnCount, m_Data.SplicesFlange, m_Data.FlangeSpliceMaterial.Selected, gammaM0, gammaM2, flange);

                double ratio = 0;
                foreach (double value in new[] { web.YieldUtilization, web.FractureUtilization, web.MomentUtilization, web.NetMomentUtilization, web.ShearUtilization,
                    bearingRatio, flange.YieldUtilization, flange.FractureUtilization })
                {
                    if (!double.IsNaN(value))
                        ratio = Math.Max(ratio, value);
                }
                if (result != null && ratio <= m_Issue.SpliceRatio)
                    continue;

                m_Issue.SpliceRatio = ratio;
                result = new SpliceResultData();
                result.ForceName = named ? forces.Name : null;
                result.N = ToForceUnit(f.NBarForce);
                result.M = ToForceUnit(f.Moment);
                result.V = ToForceUnit(f.VBarForce);
                result.PlateWebHolesLeft.At = web.GrossArea;
                result.PlateWebHolesLeft.Atnet = web.NetArea;
                result.PlateWebHolesLeft.FEd = web.AxialForce;
                result.PlateWebHolesLeft.NplRd = web.GrossYieldResistance;
                result.PlateWebHolesLeft.NuRd = web.NetFractureResistance;
                result.PlateWebHolesLeft.ratioNplRd = web.YieldUtilization;
                result.PlateWebHolesLeft.ratioNuRd = web.FractureUtilization;
                result.PlateWebHolesLeft.Av = web.ShearArea;
                result.PlateWebHolesLeft.Avnet = web.NetShearArea;
                result.PlateWebHolesLeft.VplRd = web.ShearResistance;
                result.PlateWebHolesLeft.ratioVplRd = web.ShearUtilization;
                result.PlateWebHolesLeft.Wy = web.ElasticModulus;
                result.PlateWebHolesLeft.Iynet = web.NetInertia;
                result.PlateWebHolesLeft.Wynet = web.NetModulus;
                result.PlateWebHolesLeft.McRd = web.MomentResistance;
                result.PlateWebHolesLeft.ratioMcRd = web.MomentUtilization;
                result.PlateWebHolesLeft.McRdnet = web.NetMomentResistance;
                result.PlateWebHolesLeft.ratioMcRdnet = web.NetMomentUtilization;
                result.PlateFlangeUpperHolesLeft.At = flange.GrossArea;
                result.PlateFlangeUpperHolesLeft.Atnet = flange.NetArea;
                result.PlateFlangeUpperHolesLeft.FEd = flange.AxialForce;
                result.PlateFlangeUpperHolesLeft.NplRd = flange.GrossYieldResistance;
                result.PlateFlangeUpperHolesLeft.NuRd = flange.NetFractureResistance;
                result.PlateFlangeUpperHolesLeft.ratioNplRd = flange.YieldUtilization;
                result.PlateFlangeUpperHolesLeft.ratioNuRd = flange.FractureUtilization;
                result.WebBoltsCount = webBoltCount;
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
