using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Markup;
using BraveRex.Reporting;
using EC3.Calc;
using EC3.Data;
using EC3.Pages;
using EC3.Reports;
using Xunit;
using Project = EC3.Tests.Calc.CalculatorTests;
using TubeProject = EC3.Tests.Calc.TubeCalculatorTests;

namespace EC3.Tests.Notes
{
    /// <summary>
    /// The calculation note of a calculated project, as ProjectData.Calculate previews it
    /// (ReportFactory.GeneratePreviewPage(Issue.CreatePreviewReplacer())). The report manager draws
    /// the note's picture (WPF) before it hands the results to the type's report class, so the note
    /// is built here by that class as the manager calls it, with the element's name and no picture.
    /// The note isn't written to PDF here: the export (the note page's command, GeneratePDF) reads
    /// the page's WPF controls, and the engine reads the templates through hidden element names.
    /// </summary>
    [Collection("App")]
    public class CalculationNoteTests
    {
        [Fact]
        public void ColumnBaseNoteHoldsItsChecksAsTheReportPrintsThem()
        {
            ProjectData data = CalculatedColumnBase();
            double calculated = data.Issue.ColBaseRatio;

            StringReplacer note = Note(() => new ColBaseReport().CreateReplacer(data.Issue.ResultData.ColBaseResultData, data.Element.Name, null));

            // The note's checks give the issue its ratio anew: the calculation's governing one.
            // The column base's keys are hidden texts (all empty), so each of the note's blocks
            // keeps the last text written, a check's percentage.
            Assert.Equal(calculated, data.Issue.ColBaseRatio, 9);
            Assert.True(calculated > 1);
            Assert.Contains(Math.Round(calculated * 100).ToString(), Texts(note).Select(text => text.Value));
            Assert.Equal(data.Element.Name, note.Name);
        }

        [Fact]
        public void BeamToColumnNoteHoldsTheJointsMomentResistanceAndItsPercentage()
        {
            ProjectData data = Project.BeamToColumn(1);
            // The column below the joint under 3000 kN of compression.
            data.Issue.BCFForces.LowForces.NBarForce = -3000e3;
            data.Issue.ResultData = new Calculator().Calculate(data);
            BCFResultData result = data.Issue.ResultData.BCFResultData;
            double calculated = data.Issue.BCFRatio;

            StringReplacer note = Note(() => new BCFReport().CreateReplacer(result, data.Element.Name, null));

            // The beam, and the bending check with the joint's moment resistance and its
            // percentage as the note prints them; the note's checks give the issue the
            // calculation's ratio anew: the lower column's own, N / (A fy / γM0) of the HEB 300 in
            // S235, which governs here.
            ILookup<string, string> texts = Texts(note).ToLookup(text => text.Key, text => text.Value);
            Assert.Equal("IPE 300", texts[BCFStatString.v_b2sect].Single());
            Assert.Equal(result.MjRd.ToString(), texts[BCFStatString.v_MjRd].First());
            Assert.InRange((double)result.MjRd, 50.0, 500.0);
            Assert.Equal(Math.Round((double)result.BendingConditionProportion * 100).ToString(), texts[BCFStatString.v_proport2].First());
            Assert.Equal(3000 / ((2 * 0.3 * 0.019 + (0.3 - 2 * 0.019) * 0.011) * 235e3), calculated, 9);
            Assert.Equal(calculated, data.Issue.BCFRatio, 9);
        }

        [Fact]
        public void LoadedApexNoteHoldsTheJointsTensionCheck()
        {
            ProjectData data = Project.Apex(1);
            // The rafter's forces (the apex at 120°, 30° off the node's axes) that give the node,
            // whose forces the note's checks take, a tension of 10 kN and a shear of 30 kN.
            data.Issue.ApexForces.Forces.VBarForce = 20980.76;
            data.Issue.ApexForces.Forces.NBarForce = 23660.25;
            Assert.Equal(10e3, data.Issue.ApexForces.Forces.NNodalForce, 0);
            data.Issue.ResultData = new Calculator().Calculate(data);
            ApexResultData result = data.Issue.ResultData.ApexResultData;
            double calculated = data.Issue.ApexRatio;
            // The note shows the stiffeners that the geometry page's boxes show: the page as the
            // start makes it, its two boxes connected as its XAML's loader connects them (ids 61
            // and 73), which the facades don't run.
            App.ApexGeometryPage = new PageApexGeometry();
            ((IComponentConnector)App.ApexGeometryPage).Connect(61, new CheckBox());
            ((IComponentConnector)App.ApexGeometryPage).Connect(73, new CheckBox());

            StringReplacer note = Note(() => new ApexReport().CreateReplacer(result, data.Element.Name, null));

            // The apex's keys are hidden texts (all alike), so each of the note's blocks keeps the
            // last text written: the tension block its percentage N / NjRd, NjRd its four rows'
            // 2 x 0.9 fub As / γM2 (M5, 300 MPa) summed, 10 / 24.54 kN; the note's checks give
            // the issue the calculation's ratio anew.
            Assert.Contains("41", Texts(note).Select(text => text.Value));
            Assert.Equal(calculated, data.Issue.ApexRatio, 9);
        }

        [Fact]
        public void BeamToBeamClipNoteGivesTheWeldedClipsRatio()
        {
            ProjectData data = Project.BeamToBeamClip(1);
            data.Element.BBClipData.ToMainBeam = ConectType.Welded;
            data.Element.BBClipData.WeldThickMain = 0.003;
            data.Issue.ResultData = new Calculator().Calculate(data);
            BBClipResultData result = data.Issue.ResultData.BBClipResultData;
            double calculated = data.Issue.BBClipRatio;

            StringReplacer note = Note(() => new BBClipReport().CreateReplacer(result, data.Element.Name, null));

            // The clip's 3 mm weld to the main beam governs, its stresses together against
            // fu / (βw γM2); the note's checks (the weld's, the second bolts', the blocks' and the
            // net sections') give the issue the calculation's ratio anew.
            Assert.Equal((double)result.WeldsConditionProportion2M, calculated, 9);
            Assert.Equal(calculated, data.Issue.BBClipRatio, 9);
            Assert.Equal(data.Element.Name, note.Name);
        }

        [Fact]
        public void SpliceNoteGivesTheWeldedSidesRatio()
        {
            ProjectData data = Project.Splice(1);
            SpliceData splice = data.Element.SpliceData;
            splice.IsFlangeSlices = true;
            splice.SplToWeb2 = SpliceData.ConnectType.Welded;
            splice.SplToFlange2 = SpliceData.ConnectType.Welded;
            splice.WeldThickWeb = 0.0012;
            splice.WeldThickFlange = 0.005;
            data.Issue.ResultData = new Calculator().Calculate(data);
            SpliceResultData result = data.Issue.ResultData.SpliceResultData;
            double calculated = data.Issue.SpliceRatio;

            Note(() => new SpliceReport().CreateReplacer(result, data.Element.Name, null));

            // The web plates' 1.2 mm welds to the right beam govern, their stresses together
            // against fu / (βw γM2); the note's checks (the bolts' and welds' of each side, the
            // blocks' and the plates') give the issue the calculation's ratio anew.
            Assert.Equal((double)result.ProportionWeld_WWR, calculated, 9);
            Assert.Equal(calculated, data.Issue.SpliceRatio, 9);
        }

        [Fact]
        public void TubeTrussNoteHoldsTheBracesChordFaceCheck()
        {
            ProjectData data = TubeProject.TubeTruss(1);
            data.Issue.ResultData = new Calculator().Calculate(data);
            TubeTrussResultData result = data.Issue.ResultData.TubeTrussResultData;

            StringReplacer note = Note(() => new TubeTrussReport().CreateReplacer(result, data.Element.Name, null));

            // The truss note's keys are plain: the chord, and the chord face check of the brace (a
            // Y joint's second diagonal) with its resistance and percentage as the note prints them.
            ILookup<string, string> texts = Texts(note).ToLookup(text => text.Key, text => text.Value);
            Assert.Equal("SHS 200x10", texts["ChordSect"].Single());
            Assert.Equal(result.NRdCHFF[0].ToString(), texts["NRd_CHFF2"].First());
            Assert.Equal("282", texts["NRd_CHFF2"].First());
            Assert.Equal(Math.Round(result.ratNEdNRdCHFF[0].Value * 100).ToString(), texts["propDiagForce_CHFF2"].First());
            Assert.Equal(Math.Round(result.ratNEdNRdCHFF[0].Value, 2), data.Issue.TubeTrussRatio);
        }

        [Fact]
        public void RectangularTubeEndPlateNoteHoldsTheTubesOwnResistance()
        {
            ProjectData data = TubeProject.RectangularTubeEndPlate(1);
            data.Issue.ResultData = new Calculator().Calculate(data);
            double calculated = data.Issue.RTubeEndplateRatio;

            StringReplacer note = Note(() => new RTubeEndplateReport().CreateReplacer(data.Issue.ResultData.RTubeEndplateResultData, data.Element.Name, null));

            // Every check of both end plate sides, the welds and the tube is in the note, and they
            // give the issue the calculation's governing ratio; the upper tube's tension resistance
            // A fy / γM0 is printed in kN (SHS 200x10: 7600 mm², S235).
            Assert.Equal(calculated, data.Issue.RTubeEndplateRatio, 9);
            Assert.Equal("1786", Texts(note).Single(text => text.Key == RTEStatString.v_NtRd).Value);
        }

        [Fact]
        public void CircularTubeBaseNoteIsBuiltInTensionAndInCompression()
        {
            foreach (double factor in new[] { 1.0, -1.0 })
            {
                ProjectData data = TubeProject.CircularTubeBase(factor);
                CTubeBaseData tubeBase = data.Element.CTubeBaseData;
                tubeBase.IsWedgePresent = true;
                tubeBase.WedgeLength = 0.15;
                tubeBase.WeldThickWedge = 0.006;
                data.Issue.ResultData = new Calculator().Calculate(data);
                CTubeBaseResultData result = data.Issue.ResultData.CTubeBaseResultData;

                StringReplacer note = Note(() => new CTubeBaseReport().CreateReplacer(result, data.Element.Name, null));

                // The tension block prints the plate's plastic resistance over the anchors, the
                // compression block the ring's outer diameter, the shear block the key's welds.
                ILookup<string, string> texts = Texts(note).ToLookup(text => text.Key, text => text.Value);
                string axial = factor > 0 ? CTBStatString.v_sumFtpln : CTBStatString.v_deffmax;
                Assert.Equal((factor > 0 ? result.sumFtpln : result.deffmax).ToString(), texts[axial].Single());
                Assert.Equal(result.FvRd2wgy.ToString(), texts[CTBStatString.v_FvRd2wgy].Single());
                // The shear check passes (its force is a few per cent of the resistance): its
                // comparison sign is "less than".
                Assert.Equal(EC3.Properties.Resources.All_smaller, texts[CTBStatString.v_arro4].Single());
            }
        }

        /// <summary>
        /// The calculator tests' column base (an HEB 300 on a 500 x 500 x 30 plate with four M24
        /// anchors), calculated through Calculator as ProjectData.Calculate runs it; its result is
        /// the issue's.
        /// </summary>
        internal static ProjectData CalculatedColumnBase()
        {
            ProjectData data = Project.ColumnBase(1);
            data.Issue.ResultData = new Calculator().Calculate(data);
            return data;
        }

        /// <summary>
        /// The note as the report class builds it for the preview, with the note page that the
        /// start hands the report factory (the report reads its mode).
        /// </summary>
        private static StringReplacer Note(Func<StringReplacer> report)
        {
            App.ReportFactory.CalcNotePage = new CalculationNotePage();
            return report();
        }

        /// <summary>The note's keys and texts, its blocks' included.</summary>
        private static IEnumerable<KeyValuePair<string, string>> Texts(StringReplacer note)
        {
            IEnumerable<KeyValuePair<string, string>> blocks = Enumerable.Range(0, note.GetDynamicBlockCount()).SelectMany(i => Texts(note.GetDynamicBlockByNum(i)));
            return note.Select(pair => new KeyValuePair<string, string>(pair.First, pair.Second.ToString())).Concat(blocks);
        }
    }
}
