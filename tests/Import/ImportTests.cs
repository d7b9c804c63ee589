using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using BraveRex.Reporting;
using EC3.Data;
using RobotOM;
using Xunit;

namespace EC3.Tests.Import
{
    /// <summary>
    /// The import of a connection from the analysis program, as the import page's button runs it
    /// (App.ImportFromRSA), from a model that each test opens in the program's stand-in.
    /// </summary>
    [Collection("App")]
    public class ImportTests
    {
        [Fact]
        public void ApexTakesOverTheRaftersSectionsAndTheirForcesAtTheApex()
        {
            RobotStructure model = OpenModel();
            Node(model, 1, 0, 0, 0);
            Node(model, 2, 6, 0, 1);
            Node(model, 3, 12, 0, 0);
            // Both rafters start at the apex (node 2); the deeper one is the primary (Beam2).
            Bar(model, 1, 2, 1, Section("IPE 330", 0.33, 0.16, 0.0075, 0.0115), Steel());
            Bar(model, 2, 2, 3, Section("IPE 400", 0.4, 0.18, 0.0086, 0.0135), Steel());
            ((RobotCaseServer)model.Cases).Create(1, "G", IRobotCaseType.I_CT_SIMPLE);
            var forces = (RobotBarForceServer)model.Results.Bars.Forces;
            forces.Set(1, 1, new RobotBarForceData(-70e3, 0, -55e3, 0, 140e3, 0), new RobotBarForceData(-60e3, 0, 10e3, 0, -20e3, 0));
            forces.Set(2, 1, new RobotBarForceData(-80e3, 0, 60e3, 0, -150e3, 0), new RobotBarForceData(-65e3, 0, -12e3, 0, 25e3, 0));
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(2);
            ProjectData data = NewProject(ConnectionType.Apex);

            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);

            Assert.Empty(data.Element.ResultsImport.ListErrors);
            ApexData apex = data.Element.ApexData;
            Assert.Equal(0.33, (double)data.General.Sections.Items[apex.Beam1Section.Index].H);
            Assert.Equal(0.4, (double)data.General.Sections.Items[apex.Beam2Section.Index].H);
            Assert.Equal(235e6, (double)data.General.Materials.Items[apex.Beam2Material.Index].Resistance);
            // Axial force and moment change sign; the shear keeps it at a bar's start.
            ApexForces apexForces = data.Issue.ApexCases.Cases.Items.Single();
            Assert.Equal(new[] { 80e3, 60e3, 150e3 }, new[] { apexForces.Forces.NBarForce, apexForces.Forces.VBarForce, apexForces.Forces.Moment });
            Assert.Equal(new[] { 70e3, -55e3, -140e3 }, new[] { apexForces.ForcesLeft.NBarForce, apexForces.ForcesLeft.VBarForce, apexForces.ForcesLeft.Moment });
        }

        [Fact]
        public void ColumnBaseTakesOverTheColumnAndItsSupportReactions()
        {
            RobotStructure model = OpenModel();
            Node(model, 1, 0, 0, 0).SetLabel(IRobotLabelType.I_LT_NODE_SUPPORT, new RobotLabel(IRobotLabelType.I_LT_NODE_SUPPORT, "Fixed", null));
            Node(model, 2, 0, 0, 4);
            Bar(model, 1, 1, 2, Section("HEB 300", 0.3, 0.3, 0.011, 0.019), Steel());
            ((RobotCaseServer)model.Cases).Create(1, "G", IRobotCaseType.I_CT_SIMPLE);
            ((RobotReactionServer)model.Results.Nodes.Reactions).Set(1, 1, new RobotBarForceData(5e3, 2e3, 300e3, 1e3, 40e3, 0));
            model.Selections.Get(IRobotObjectType.I_OT_NODE).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            ProjectData data = NewProject(ConnectionType.ColBase);

            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);

            Assert.Empty(data.Element.ResultsImport.ListErrors);
            ColBaseData colBase = data.Element.ColBaseData;
            Assert.Equal(0.3, (double)data.General.Sections.Items[colBase.ColumnSection.Index].H);
            Assert.Equal(235e6, (double)data.General.Materials.Items[colBase.ColumnMaterial.Index].Resistance);
            // The reactions, reversed: the vertical one is the column's axial force.
            ColBaseForces baseForces = data.Issue.ColBaseCases.Cases.Items.Single();
            Assert.Equal(new[] { -300e3, -5e3, -40e3 }, new[] { baseForces.Forces.NBarForce, baseForces.Forces.VBarForce, baseForces.Forces.Moment });
        }

        [Fact]
        public void WithoutTheProgramTheImportSaysSoAndChangesNothing()
        {
            ProjectData data = NewProject(ConnectionType.Apex);
            int sections = data.General.Sections.Items.Count;

            App.ImportFromRSA(data);

            Assert.Equal(new[] { EC3.Properties.Resources.Import_RSAIsNoRun }, data.Element.ResultsImport.ListErrors);
            Assert.Equal(sections, data.General.Sections.Items.Count);
            Assert.Empty(data.Issue.ApexCases.Cases.Items);
        }

        /// <summary>
        /// The program's project as its start makes it (App.mainProject, whose data the connection
        /// data redraws), with the preview page that the start hands the report factory.
        /// </summary>
        private static ProjectData NewProject(ConnectionType type)
        {
            Projects.NewProgramProject();
            App.ReportFactory.PreviewPage = new PreviewPage(null);
            ProjectData data = App.mainProject.Data;
            data.Element.Type = type;
            return data;
        }

        private static RobotStructure OpenModel()
        {
            RobotProject project = new RobotApplication().Project;
            project.New(IRobotProjectType.I_PT_FRAME_3D);
            project.Structure.Results.Available = 1;
            return project.Structure;
        }

        private static RobotNode Node(RobotStructure model, int number, double x, double y, double z)
        {
            return ((RobotNodeServer)model.Nodes).Create(number, x, y, z);
        }

        private static void Bar(RobotStructure model, int number, int start, int end, RobotBarSectionData section, RobotMaterialData material)
        {
            RobotBar bar = ((RobotBarServer)model.Bars).Create(number, start, end);
            bar.SetLabel(IRobotLabelType.I_LT_BAR_SECTION, new RobotLabel(IRobotLabelType.I_LT_BAR_SECTION, section.Name, section));
            bar.SetLabel(IRobotLabelType.I_LT_BAR_MATERIAL, new RobotLabel(IRobotLabelType.I_LT_BAR_MATERIAL, material.Name, material));
        }

        private static RobotBarSectionData Section(string name, double depth, double width, double web, double flange)
        {
            var section = new RobotBarSectionData { Name = name, ShapeType = name.StartsWith("IPE") ? IRobotBarSectionShapeType.I_BSST_IPE : IRobotBarSectionShapeType.I_BSST_HEB };
            section.SetValue(IRobotBarSectionDataValue.I_BSDV_D, depth);
            section.SetValue(IRobotBarSectionDataValue.I_BSDV_BF, width);
            section.SetValue(IRobotBarSectionDataValue.I_BSDV_TW, web);
            section.SetValue(IRobotBarSectionDataValue.I_BSDV_TF, flange);
            return section;
        }

        private static RobotMaterialData Steel()
        {
            return new RobotMaterialData { Name = "S235", Type = IRobotMaterialType.I_MT_STEEL, E = 210e9, NU = 0.3, Kirchoff = 81e9, RO = 77010, RE = 235e6, RT = 360e6 };
        }

        /// <summary>
        /// The import first asks that the analysis program runs (a process of the name that the
        /// import looks for): a copy of a system program under that name stands in for it.
        /// </summary>
        private static IDisposable AnalysisProgramRuns()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ec3-import-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string program = Path.Combine(folder, "ROBOT_PROCESS_NAME");
            File.Copy("/bin/sleep", program);
            return new RunningProgram(Process.Start(new ProcessStartInfo(program, "600") { UseShellExecute = false }), folder);
        }

        private sealed class RunningProgram : IDisposable
        {
            private readonly Process process;
            private readonly string folder;

            public RunningProgram(Process process, string folder)
            {
                this.process = process;
                this.folder = folder;
            }

            public void Dispose()
            {
                process.Kill();
                process.WaitForExit();
                Directory.Delete(folder, true);
            }
        }
    }
}
