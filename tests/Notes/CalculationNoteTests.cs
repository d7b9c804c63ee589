using System;
using System.Collections.Generic;
using System.Linq;
using BraveRex.Reporting;
using EC3.Calc;
using EC3.Data;
using EC3.Reports;
using Xunit;
using Project = EC3.Tests.Calc.CalculatorTests;

namespace EC3.Tests.Notes
{
    /// <summary>
    /// The calculation note of a calculated project, as ProjectData.Calculate previews it
    /// (ReportFactory.GeneratePreviewPage(Issue.CreatePreviewReplacer())). The report manager draws
    /// the note's picture (WPF) before it hands the results to the type's report class, so the note
    /// is built here by that class as the manager calls it, with the element's name and no picture.
    /// </summary>
    [Collection("App")]
    public class CalculationNoteTests
    {
        [Fact]
        public void ColumnBaseNoteHoldsItsChecksAsTheReportPrintsThem()
        {
            ProjectData data = CalculatedColumnBase();
            double calculated = data.Issue.ColBaseRatio;

            StringReplacer note = Note(() => new ColBaseReport().CreateReplacer(data.Issue.ResultData.ColBaseResultData as ColBaseResultData, data.Element.Name, null));

            // The note's checks give the issue its ratio anew: the calculation's governing one.
            // The column base's keys are hidden texts (all empty), so each of the note's blocks
            // keeps the last text written, a check's percentage.
            Assert.Equal(calculated, data.Issue.ColBaseRatio, 9);
            Assert.True(calculated > 1);
            Assert.Contains(Math.Round(calculated * 100).ToString(), Texts(note));
            Assert.Equal(data.Element.Name, note.Name);
        }

        /// <summary>
        /// A column base of an HEB 300 on a 500 x 500 x 30 plate with four M24 anchors, calculated
        /// through Calculator as ProjectData.Calculate runs it; its result is the issue's.
        /// </summary>
        internal static ProjectData CalculatedColumnBase()
        {
            ProjectData data = Project.NewProject(ConnectionType.ColBase);
            ColBaseData colBase = data.Element.ColBaseData;
            colBase.CharResistFoot = 25e6;
            colBase.CharResistGrout = 25e6;
            colBase.IsReCalc = false;
            colBase.Gamma = 1.5;
            colBase.FrictCoeffGrout = 0.2;
            colBase.ColumnSection.Index = 1;
            colBase.EndPlate.Width = 0.5;
            colBase.EndPlate.Height = 0.5;
            colBase.EndPlate.Thickness = 0.03;
            colBase.FoundPlate.Width = 1.5;
            colBase.FoundPlate.Height = 1.5;
            colBase.FoundPlate.Thickness = 1.0;
            AnchorBoltData anchors = colBase.AnchorBolts;
            Project.Bolts(anchors, 7, 0.4);
            anchors.ListSpacesColumn.Clear();
            anchors.ListSpacesColumn.Add(0.4);
            anchors.RowsCount = 2;
            anchors.ColumnCount = 2;
            anchors.DistanceUpper = 0.05;
            anchors.DistanceLower = 0.05;
            anchors.DistanceSide = 0.05;
            anchors.DistanceSideRight = 0.05;
            anchors.HeightEffective = 0.5;
            colBase.WeldThickWeb = 0.006;
            colBase.WeldThickFlange = 0.008;
            data.Issue.ColBaseForces.Forces.NBarForce = 100e3;
            data.Issue.ColBaseForces.Forces.VBarForce = 30e3;
            data.Issue.ColBaseForces.Forces.Moment = 50e3;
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

        private static IEnumerable<string> Texts(StringReplacer note)
        {
            IEnumerable<string> blocks = Enumerable.Range(0, note.GetDynamicBlockCount()).SelectMany(i => Texts(note.GetDynamicBlockByNum(i)));
            return note.Select(pair => pair.Second.ToString()).Concat(blocks);
        }
    }
}
