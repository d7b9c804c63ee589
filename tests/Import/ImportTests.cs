/*
 * Exercises App.ImportFromRSA for each connection type: apex, column base, beam to column, beam to
 * beam and splice. Each test builds a frame model through the Node, Bar, Section and Steel
 * helpers, adds load cases, bar forces or support reactions, and selects the bars or nodes of the
 * connection. NewProject then resets the program's project, and the import runs inside
 * AnalysisProgramRuns so that a process of the expected name exists while it runs. Afterwards the
 * test reads back the section and material indices, the force cases and ResultsImport.ListErrors.
 * App.mainProject and the model reached through new RobotApplication() are shared between tests,
 * so the class sits in the "App" collection, whose tests xUnit runs one after another.
 */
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
            // A new frame project per test lets each test number its nodes and bars from 1 again.
            RobotStructure model = OpenModel();
            Node(model, 1, 0, 0, 0);
            Node(model, 2, 6, 0, 1);
            Node(model, 3, 12, 0, 0);
            // Both rafters start at the apex (node 2); the deeper one is the primary (Beam2).
            Bar(model, 1, 2, 1, Section("IPE 330", 0.33, 0.16, 0.0075, 0.0115), Steel());
            Bar(model, 2, 2, 3, Section("IPE 400", 0.4, 0.18, 0.0086, 0.0135), Steel());
            ((RobotCaseServer)model.Cases).Create(1, "G", IRobotCaseType.I_CT_SIMPLE);
            var forces = (RobotBarForceServer)model.Results.Bars.Forces;
            // Each Set gives a bar's values for case 1 at its start and then at its end. The apex
            // is the start of both bars, so the expected figures come from the first value set of
            // each bar.
            forces.Set(1, 1, new RobotBarForceData(-70e3, 0, -55e3, 0, 140e3, 0), new RobotBarForceData(-60e3, 0, 10e3, 0, -20e3, 0));
            forces.Set(2, 1, new RobotBarForceData(-80e3, 0, 60e3, 0, -150e3, 0), new RobotBarForceData(-65e3, 0, -12e3, 0, 25e3, 0));
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(2);
            // NewProject runs after the model is built and before the import; it resets
            // App.mainProject, so nothing from an earlier test reaches this one.
            ProjectData data = NewProject(ConnectionType.Apex);

            // The using block ends the process again right after the import, so the next test
            // starts without it.
            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);

            Assert.Empty(data.Element.ResultsImport.ListErrors);
            ApexData apex = data.Element.ApexData;
            // The indices point into data.General.Sections; the depths show Beam1 is the IPE 330
            // rafter and Beam2 the IPE 400.
            Assert.Equal(0.33, (double)data.General.Sections.Items[apex.Beam1Section.Index].H);
            Assert.Equal(0.4, (double)data.General.Sections.Items[apex.Beam2Section.Index].H);
            // 235 MPa is the RE value that Steel() gives every bar here.
            Assert.Equal(235e6, (double)data.General.Materials.Items[apex.Beam2Material.Index].Resistance);
            // Axial force and moment change sign; the shear keeps it at a bar's start.
            ApexForces apexForces = data.Issue.ApexCases.Cases.Items.Single();
            Assert.Equal(new[] { 80e3, 60e3, 150e3 }, new[] { apexForces.Forces.NBarForce, apexForces.Forces.VBarForce, apexForces.Forces.Moment });
            // Bar 1's start values -70, -55 and 140 kN(m) become 70, -55 and -140: the axial force
            // and moment are reversed and the shear is kept.
            Assert.Equal(new[] { 70e3, -55e3, -140e3 }, new[] { apexForces.ForcesLeft.NBarForce, apexForces.ForcesLeft.VBarForce, apexForces.ForcesLeft.Moment });
        }

        [Fact]
        public void ApexWithoutLoadCasesTakesOverEachRaftersSlopedHeight()
        {
            RobotStructure model = OpenModel();
            Node(model, 1, 0, 0, 0);
            Node(model, 2, 6, 0, 1);
            Node(model, 3, 12, 0, 0);
            Bar(model, 1, 2, 1, Section("IPE 330", 0.33, 0.16, 0.0075, 0.0115), Steel());
            Bar(model, 2, 2, 3, Section("IPE 400", 0.4, 0.18, 0.0086, 0.0135), Steel());
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(2);
            ProjectData data = NewProject(ConnectionType.Apex);

            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);

            // Each rafter's height on the slope comes from its own section; the model has no case.
            ApexData apex = data.Element.ApexData;
            // Both rafters rise 1 m over 6 m, so whatever slope factor is applied is the same for
            // each and cancels in the ratio, leaving 0.4 / 0.33 ≈ 1.212.
            Assert.Equal(0.4 / 0.33, apex.Beam2HeightAngle / apex.Beam1HeightAngle, 9);
            Assert.Empty(data.Issue.ApexCases.Cases.Items);
            // With no case the load case number is the empty string, not null.
            Assert.Equal(string.Empty, data.Element.ResultsImport.LoadCaseNumber);
        }

        [Fact]
        public void ColumnBaseTakesOverTheColumnAndItsSupportReactions()
        {
            RobotStructure model = OpenModel();
            // The support label marks node 1 as the base; the node is selected along with the
            // column bar.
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
            // The reaction (5, 2, 300, 1, 40, 0) kN(m) gives N = -300, V = -5 and M = -40 kN(m):
            // the third, first and fifth values, each reversed.
            Assert.Equal(new[] { -300e3, -5e3, -40e3 }, new[] { baseForces.Forces.NBarForce, baseForces.Forces.VBarForce, baseForces.Forces.Moment });
        }

        [Fact]
        public void ColumnBaseWithoutLoadCasesTakesOverTheColumnOnly()
        {
            RobotStructure model = OpenModel();
            Node(model, 1, 0, 0, 0).SetLabel(IRobotLabelType.I_LT_NODE_SUPPORT, new RobotLabel(IRobotLabelType.I_LT_NODE_SUPPORT, "Fixed", null));
            Node(model, 2, 0, 0, 4);
            Bar(model, 1, 1, 2, Section("HEB 300", 0.3, 0.3, 0.011, 0.019), Steel());
            model.Selections.Get(IRobotObjectType.I_OT_NODE).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            ProjectData data = NewProject(ConnectionType.ColBase);

            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);

            // Only the column is checked here; with no case, no force entry is made.
            Assert.Equal(0.3, (double)data.General.Sections.Items[data.Element.ColBaseData.ColumnSection.Index].H);
            Assert.Empty(data.Issue.ColBaseCases.Cases.Items);
            Assert.Equal(string.Empty, data.Element.ResultsImport.LoadCaseNumber);
        }

        [Fact]
        public void ColumnBaseSizesTheEndPlateOnTheColumnsDepthAndFlangeWidth()
        {
            RobotStructure model = OpenModel();
            Node(model, 1, 0, 0, 0).SetLabel(IRobotLabelType.I_LT_NODE_SUPPORT, new RobotLabel(IRobotLabelType.I_LT_NODE_SUPPORT, "Fixed", null));
            Node(model, 2, 0, 0, 4);
            // Section() gives every name that does not start with "IPE" the HEB shape type, so
            // this HEA 300 goes in as that shape with its own depth of 0.29 m.
            Bar(model, 1, 1, 2, Section("HEA 300", 0.29, 0.3, 0.0085, 0.014), Steel());
            model.Selections.Get(IRobotObjectType.I_OT_NODE).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            ProjectData data = NewProject(ConnectionType.ColBase);

            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);

            PlateData plate = data.Element.ColBaseData.EndPlate;
            // The plate is 1.5 × 0.29 = 0.435 m high and 1.5 × 0.3 = 0.45 m wide.
            Assert.Equal(new[] { 1.5 * 0.29, 1.5 * 0.3 }, new[] { plate.Height, plate.Width });
        }

        [Fact]
        public void BeamToColumnTakesOverTheBeamAndColumnAndTheirForcesAtTheNode()
        {
            RobotStructure model = OpenModel();
            Node(model, 1, 0, 0, 0);
            Node(model, 2, 0, 0, 4);
            Node(model, 3, 6, 0, 4);
            Node(model, 4, 0, 0, 8);
            // The lower column (1) and the beam (2) are selected; the upper column (3) goes on.
            Bar(model, 1, 1, 2, Section("HEB 300", 0.3, 0.3, 0.011, 0.019), Steel());
            Bar(model, 2, 2, 3, Section("IPE 400", 0.4, 0.18, 0.0086, 0.0135), Steel());
            Bar(model, 3, 2, 4, Section("HEB 300", 0.3, 0.3, 0.011, 0.019), Steel());
            ((RobotCaseServer)model.Cases).Create(1, "G", IRobotCaseType.I_CT_SIMPLE);
            var forces = (RobotBarForceServer)model.Results.Bars.Forces;
            // The lower column runs from node 1 to node 2, so its values at the joint are the
            // second set, 390, 10 and 70.
            forces.Set(1, 1, new RobotBarForceData(400e3, 0, 10e3, 0, -30e3, 0), new RobotBarForceData(390e3, 0, 10e3, 0, 70e3, 0));
            forces.Set(2, 1, new RobotBarForceData(12e3, 0, 90e3, 0, -120e3, 0), new RobotBarForceData(12e3, 0, -90e3, 0, 0, 0));
            forces.Set(3, 1, new RobotBarForceData(200e3, 0, -8e3, 0, 50e3, 0), new RobotBarForceData(190e3, 0, -8e3, 0, -20e3, 0));
            // Case 2 is a code combination with two components, both taken from case 1, at factors
            // 1.35 and 1.5. Below, its 1.5 component gives the lower column N = 1.5 × -390 = -585
            // kN.
            RobotCase code = ((RobotCaseServer)model.Cases).Create(2, "ULS", IRobotCaseType.I_CT_CODE_COMBINATION);
            code.AddFactors().New(1, 1.35);
            code.AddFactors().New(1, 1.5);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(2);
            ProjectData data = NewProject(ConnectionType.BCF);

            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);

            Assert.Empty(data.Element.ResultsImport.ListErrors);
            BCFData bcf = data.Element.BCFData;
            Assert.Equal(0.3, (double)data.General.Sections.Items[bcf.ColumnSection.Index].H);
            Assert.Equal(0.4, (double)data.General.Sections.Items[bcf.BeamSection.Index].H);
            Assert.Equal(235e6, (double)data.General.Materials.Items[bcf.BeamMaterial.Index].Resistance);
            // Axial force and moment change sign; the beam's shear keeps it at its start, the lower
            // column's changes.
            BCFForces bcfForces = data.Issue.BCFCases.Cases.Items[0];
            // The beam starts at node 2: (12, 90, -120) becomes (-12, 90, 120).
            Assert.Equal(new[] { -12e3, 90e3, 120e3 }, new[] { bcfForces.BeamForces.NBarForce, bcfForces.BeamForces.VBarForce, bcfForces.BeamForces.Moment });
            // The upper column also starts at node 2: (200, -8, 50) becomes (-200, -8, -50), with
            // the shear kept as it is.
            Assert.Equal(new[] { -200e3, -8e3, -50e3 }, new[] { bcfForces.UpForces.NBarForce, bcfForces.UpForces.VBarForce, bcfForces.UpForces.Moment });
            // The lower column ends at node 2: (390, 10, 70) becomes (-390, -10, -70), with all
            // three reversed.
            Assert.Equal(new[] { -390e3, -10e3, -70e3 }, new[] { bcfForces.LowForces.NBarForce, bcfForces.LowForces.VBarForce, bcfForces.LowForces.Moment });
            // A code combination's component: the column's forces of that component, as the beam's.
            Assert.Equal(1.5 * -390e3, data.Issue.BCFCases.Cases.Items[2].LowForces.NBarForce);
        }

        [Fact]
        public void BeamToColumnRefusesABeamThatEndsOnTheColumnsLineAboveIt()
        {
            RobotStructure model = OpenModel();
            Node(model, 1, 0, 0, 0);
            Node(model, 2, 0, 0, 4);
            Node(model, 3, 6, 0, 6);
            Node(model, 4, 0, 0, 6);
            // The beam ends 2 m above the column's top, on its line but not on the column.
            Bar(model, 1, 1, 2, Section("HEB 300", 0.3, 0.3, 0.011, 0.019), Steel());
            // Node 4 at (0, 0, 6) lies on the column's vertical line, but it is not node 1 or 2,
            // so the two bars share no node.
            Bar(model, 2, 3, 4, Section("IPE 400", 0.4, 0.18, 0.0086, 0.0135), Steel());
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(2);
            ProjectData data = NewProject(ConnectionType.BCF);

            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);

            // The list holds exactly this one error and nothing else.
            Assert.Equal(new[] { EC3.Properties.Resources.Import_HaveNotCommonNode }, data.Element.ResultsImport.ListErrors);
        }

        [Fact]
        public void BeamToBeamTakesOverTheGirderAndBeamAndTheirForcesAtTheNode()
        {
            RobotStructure model = OpenModel();
            Node(model, 1, 0, 0, 4);
            Node(model, 2, 0, 5, 4);
            Node(model, 3, 6, 5, 4);
            // The girder (1) and the beam (2) meet at node 2; the deeper one is the girder.
            Bar(model, 1, 1, 2, Section("IPE 400", 0.4, 0.18, 0.0086, 0.0135), Steel());
            // The beam runs from node 3 to node 2, so node 2 is the end of both bars and the
            // second value sets are the ones that count.
            Bar(model, 2, 3, 2, Section("IPE 240", 0.24, 0.12, 0.0062, 0.0098), Steel());
            ((RobotCaseServer)model.Cases).Create(1, "G", IRobotCaseType.I_CT_SIMPLE);
            var forces = (RobotBarForceServer)model.Results.Bars.Forces;
            forces.Set(1, 1, new RobotBarForceData(0, 0, 30e3, 0, 0, 0), new RobotBarForceData(0, 0, -30e3, 0, 45e3, 0));
            forces.Set(2, 1, new RobotBarForceData(2e3, 0, 25e3, 0, 0, 0), new RobotBarForceData(2e3, 0, -25e3, 0, 0, 0));
            RobotCase code = ((RobotCaseServer)model.Cases).Create(2, "ULS", IRobotCaseType.I_CT_CODE_COMBINATION);
            code.AddFactors().New(1, 1.35);
            code.AddFactors().New(1, 1.5);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(2);
            ProjectData data = NewProject(ConnectionType.BBClip);

            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);

            Assert.Empty(data.Element.ResultsImport.ListErrors);
            BBClipData clip = data.Element.BBClipData;
            Assert.Equal(0.4, (double)data.General.Sections.Items[clip.Beam1Section.Index].H);
            Assert.Equal(0.24, (double)data.General.Sections.Items[clip.Beam2Section.Index].H);
            Assert.Equal(235e6, (double)data.General.Materials.Items[clip.Beam2Material.Index].Resistance);
            // The beam ends at the node: its shear changes sign there.
            BBClipForces clipForces = data.Issue.BBClipCases.Cases.Items[0];
            // The beam's end values (2, -25, 0) become (-2, 25, 0).
            Assert.Equal(new[] { -2e3, 25e3, 0 }, new[] { clipForces.Forces.NBarForce, clipForces.Forces.VBarForce, clipForces.Forces.Moment });
            // The girder's end values (0, -30, 45) become (0, 30, -45).
            Assert.Equal(new[] { 0, 30e3, -45e3 }, new[] { clipForces.ForcesMain.NBarForce, clipForces.ForcesMain.VBarForce, clipForces.ForcesMain.Moment });
            // A code combination's component: the girder's forces of that component, as the beam's.
            Assert.Equal(1.5 * -45e3, data.Issue.BBClipCases.Cases.Items[2].ForcesMain.Moment);

            // A beam that goes on in the beam's line, running the other way, meets it at no right angle.
            Node(model, 4, -6, 5, 4);
            // Bar 3 runs from (-6, 5, 4) to node 2, on the same line as bar 2, with the same
            // section.
            Bar(model, 3, 4, 2, Section("IPE 240", 0.24, 0.12, 0.0062, 0.0098), Steel());
            // Clearing the selection first leaves only bars 2 and 3 selected, without the girder.
            model.Selections.Get(IRobotObjectType.I_OT_BAR).Clear();
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(2);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(3);
            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);
            // ListErrors holds only the new error, so nothing from the first, successful import is
            // left in it.
            Assert.Equal(new[] { EC3.Properties.Resources.Import_IncorrectBarsPositions }, data.Element.ResultsImport.ListErrors);
        }

        [Fact]
        public void BeamToBeamSwapGivesTheGirderTheFormerBeamsForces()
        {
            RobotStructure model = OpenModel();
            Node(model, 1, 0, 0, 4);
            Node(model, 2, 0, 5, 4);
            Node(model, 3, 6, 5, 4);
            Bar(model, 1, 1, 2, Section("IPE 400", 0.4, 0.18, 0.0086, 0.0135), Steel());
            // Only the name changes, which gives the beam a material label different from the
            // girder's.
            RobotMaterialData s355 = Steel();
            s355.Name = "S355";
            Bar(model, 2, 3, 2, Section("IPE 240", 0.24, 0.12, 0.0062, 0.0098), s355);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(2);
            ProjectData data = NewProject(ConnectionType.BBClip);
            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);
            // The model has no load case, so the girder moment is set by hand before the swap.
            // After the swap the girder's forces have to match what ResultsImport reports for the
            // secondary bar.
            var current = (BBClipForces)data.Issue.CurrentForce;
            current.ForcesMain.Moment = -45e3;
            BBClipData clip = data.Element.BBClipData;
            // The beam's section and material indices are taken before ChangeBarsFromRSA, which
            // reassigns them.
            int[] beam = { clip.Beam2Section.Index, clip.Beam2Material.Index };

            // The user swaps the bars: the girder, the former beam, takes the former beam's forces,
            // and its section with its material.
            App.ChangeBarsFromRSA(data);

            // GetSecondaryForces reads the forces ResultsImport keeps for the secondary bar,
            // through out parameters.
            data.Element.ResultsImport.GetSecondaryForces(out double n, out double v, out double m);
            Assert.Equal(new[] { n, v, m }, new[] { current.ForcesMain.NBarForce, current.ForcesMain.VBarForce, current.ForcesMain.Moment });
            // After the swap, Beam1 carries the section and material that Beam2 had.
            Assert.Equal(beam, new[] { clip.Beam1Section.Index, clip.Beam1Material.Index });
        }

        [Fact]
        public void BeamToBeamAlongTheGirderTakesOverTheGirdersForcesAtTheBeam()
        {
            RobotStructure model = OpenModel();
            Node(model, 1, 0, 0, 4);
            Node(model, 2, 0, 10, 4);
            Node(model, 3, 6, 5, 4);
            Node(model, 4, 0, 5, 4);
            // The beam (2) ends at node 4, halfway along the girder (1), which has no node there.
            Bar(model, 1, 1, 2, Section("IPE 400", 0.4, 0.18, 0.0086, 0.0135), Steel());
            // The beam runs from node 3 to node 4, and node 4 is not one of the girder's nodes.
            Bar(model, 2, 3, 4, Section("IPE 240", 0.24, 0.12, 0.0062, 0.0098), Steel());
            ((RobotCaseServer)model.Cases).Create(1, "G", IRobotCaseType.I_CT_SIMPLE);
            var forces = (RobotBarForceServer)model.Results.Bars.Forces;
            // The girder's shear goes from 30 to -10 kN and its moment from -20 to 60 kN·m between
            // its ends.
            forces.Set(1, 1, new RobotBarForceData(0, 0, 30e3, 0, -20e3, 0), new RobotBarForceData(0, 0, -10e3, 0, 60e3, 0));
            forces.Set(2, 1, new RobotBarForceData(2e3, 0, 25e3, 0, 0, 0), new RobotBarForceData(2e3, 0, -25e3, 0, 0, 0));
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(2);
            ProjectData data = NewProject(ConnectionType.BBClip);

            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);

            Assert.Empty(data.Element.ResultsImport.ListErrors);
            // The girder's forces halfway along it, where the beam meets it, not at its end.
            BBClipForces clipForces = data.Issue.BBClipCases.Cases.Items.Single();
            // The expected values match the average of the girder's start and end values, 10 kN
            // shear and 20 kN·m moment, with both signs reversed.
            Assert.Equal(new[] { 0, -10e3, -20e3 }, new[] { clipForces.ForcesMain.NBarForce, clipForces.ForcesMain.VBarForce, clipForces.ForcesMain.Moment });
        }

        [Fact]
        public void BeamToBeamOnAFloorAtOneMetreTakesTheBeamsNodeOnTheGirder()
        {
            RobotStructure model = OpenModel();
            // Every node lies at z = 1, so the whole floor is 1 m above the origin.
            Node(model, 1, 0, 0, 1);
            Node(model, 2, 0, 10, 1);
            Node(model, 3, 6, 5, 1);
            Node(model, 4, 0, 5, 1);
            // The beam (2) ends at node 4 on the girder (1); its other node (3) lies off the girder.
            Bar(model, 1, 1, 2, Section("IPE 400", 0.4, 0.18, 0.0086, 0.0135), Steel());
            Bar(model, 2, 3, 4, Section("IPE 240", 0.24, 0.12, 0.0062, 0.0098), Steel());
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(2);
            ProjectData data = NewProject(ConnectionType.BBClip);

            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);

            Assert.Empty(data.Element.ResultsImport.ListErrors);
            // NodeNumber is the beam's node on the girder, given as a string, not one of the
            // girder's own nodes 1 and 2.
            Assert.Equal("4", data.Element.ResultsImport.NodeNumber);
        }

        [Fact]
        public void SpliceTakesOverTheBeamsAndTheirForcesAtTheSplice()
        {
            RobotStructure model = OpenModel();
            Node(model, 1, 0, 0, 4);
            Node(model, 2, 4, 0, 4);
            Node(model, 3, 10, 0, 4);
            // The two bars share a single section object and a single material object.
            RobotBarSectionData section = Section("IPE 300", 0.3, 0.15, 0.0071, 0.0107);
            RobotMaterialData steel = Steel();
            Bar(model, 1, 1, 2, section, steel);
            Bar(model, 2, 2, 3, section, steel);
            ((RobotCaseServer)model.Cases).Create(1, "G", IRobotCaseType.I_CT_SIMPLE);
            var forces = (RobotBarForceServer)model.Results.Bars.Forces;
            forces.Set(1, 1, new RobotBarForceData(-50e3, 0, 40e3, 0, 0, 0), new RobotBarForceData(-50e3, 0, 10e3, 0, 100e3, 0));
            // Both bars give the same values at node 2: the end of bar 1 and the start of bar 2.
            forces.Set(2, 1, new RobotBarForceData(-50e3, 0, 10e3, 0, 100e3, 0), new RobotBarForceData(-50e3, 0, -50e3, 0, 0, 0));
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(2);
            ProjectData data = NewProject(ConnectionType.Splice);

            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);

            Assert.Empty(data.Element.ResultsImport.ListErrors);
            SpliceData splice = data.Element.SpliceData;
            Assert.Equal(0.3, (double)data.General.Sections.Items[splice.BeamSection.Index].H);
            Assert.Equal(235e6, (double)data.General.Materials.Items[splice.BeamMaterial.Index].Resistance);
            // Each beam's forces at the splice: the shear changes sign at the first beam's end.
            SpliceForces spliceForces = data.Issue.SpliceCases.Cases.Items.Single();
            // From -50, 10 and 100 kN(m): N and M are reversed and V is reversed too, giving -10.
            Assert.Equal(new[] { 50e3, -10e3, -100e3 }, new[] { spliceForces.Forces.NBarForce, spliceForces.Forces.VBarForce, spliceForces.Forces.Moment });
            // The same input keeps V at 10 here, so only the shear's sign tells the two sides
            // apart.
            Assert.Equal(new[] { 50e3, 10e3, -100e3 }, new[] { spliceForces.ForcesLeft.NBarForce, spliceForces.ForcesLeft.VBarForce, spliceForces.ForcesLeft.Moment });
        }

        [Fact]
        public void SpliceWithoutLoadCasesTakesOverTheBeamsOnly()
        {
            RobotStructure model = OpenModel();
            Node(model, 1, 0, 0, 4);
            Node(model, 2, 4, 0, 4);
            Node(model, 3, 10, 0, 4);
            RobotBarSectionData section = Section("IPE 300", 0.3, 0.15, 0.0071, 0.0107);
            Bar(model, 1, 1, 2, section, Steel());
            Bar(model, 2, 2, 3, section, Steel());
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(1);
            model.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne(2);
            ProjectData data = NewProject(ConnectionType.Splice);

            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);

            // A model with no cases still gives the beam's section; no force entry is made.
            Assert.Equal(0.3, (double)data.General.Sections.Items[data.Element.SpliceData.BeamSection.Index].H);
            Assert.Empty(data.Issue.SpliceCases.Cases.Items);
            Assert.Equal(string.Empty, data.Element.ResultsImport.LoadCaseNumber);
        }

        [Fact]
        public void WithoutTheProgramTheImportSaysSoAndChangesNothing()
        {
            // The import runs without AnalysisProgramRuns here, so no process of the looked-for
            // name exists.
            ProjectData data = NewProject(ConnectionType.Apex);
            int sections = data.General.Sections.Items.Count;

            App.ImportFromRSA(data);

            Assert.Equal(new[] { EC3.Properties.Resources.Import_RSAIsNoRun }, data.Element.ResultsImport.ListErrors);
            // The section list's count is taken before the import and must be the same afterwards.
            Assert.Equal(sections, data.General.Sections.Items.Count);
            Assert.Empty(data.Issue.ApexCases.Cases.Items);

            // The program runs without an open project.
            new RobotApplication().Project.IsActive = 0;
            // With the process running but IsActive set to 0, the import stops at the open-project
            // check instead.
            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);
            Assert.Equal(new[] { EC3.Properties.Resources.Import_NoOpenProject }, data.Element.ResultsImport.ListErrors);
        }

        [Fact]
        public void WithoutCalculatedResultsOrInAPlateProjectTheImportSaysSoAndStops()
        {
            // Results.Available is set after OpenModel, which set it to 1; the import then reports
            // that no results are available.
            OpenModel().Results.Available = 0;
            ProjectData data = NewProject(ConnectionType.Apex);

            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);
            Assert.Equal(new[] { EC3.Properties.Resources.Import_ResultsNotAvailable }, data.Element.ResultsImport.ListErrors);

            // A new plate project replaces the frame, and the import reports the structure type as
            // wrong.
            new RobotApplication().Project.New(IRobotProjectType.I_PT_PLATE);
            using (AnalysisProgramRuns())
                App.ImportFromRSA(data);
            Assert.Equal(new[] { EC3.Properties.Resources.Import_IncorrectStructureType }, data.Element.ResultsImport.ListErrors);
        }

        /// <summary>
        /// The program's project as its start makes it (App.mainProject, whose data the connection
        /// data redraws), with the preview page that the start hands the report factory.
        /// </summary>
        private static ProjectData NewProject(ConnectionType type)
        {
            // NewProgramProject replaces App.mainProject, so the data returned below is the shared
            // project and not a copy.
            Projects.NewProgramProject();
            // The preview page is built with a null argument.
            App.ReportFactory.PreviewPage = new PreviewPage(null);
            ProjectData data = App.mainProject.Data;
            // The connection type chooses which element data (ApexData, ColBaseData, ...) and
            // which case list the import fills.
            data.Element.Type = type;
            return data;
        }

        private static RobotStructure OpenModel()
        {
            // The tests rely on each new RobotApplication reaching the same project, both here and
            // in the import.
            RobotProject project = new RobotApplication().Project;
            project.New(IRobotProjectType.I_PT_FRAME_3D);
            // Results are marked as available after New, so the import does not stop at the
            // results check.
            project.Structure.Results.Available = 1;
            return project.Structure;
        }

        private static RobotNode Node(RobotStructure model, int number, double x, double y, double z)
        {
            // The node numbers given here are the numbers that bars, reactions and selections
            // refer to.
            return ((RobotNodeServer)model.Nodes).Create(number, x, y, z);
        }

        private static void Bar(RobotStructure model, int number, int start, int end, RobotBarSectionData section, RobotMaterialData material)
        {
            // Create takes the bar number, then the start node and the end node; this order sets
            // which value set of a bar's forces belongs to which node.
            RobotBar bar = ((RobotBarServer)model.Bars).Create(number, start, end);
            // The section label carries both its name and its data object, which the import reads
            // the sizes from.
            bar.SetLabel(IRobotLabelType.I_LT_BAR_SECTION, new RobotLabel(IRobotLabelType.I_LT_BAR_SECTION, section.Name, section));
            bar.SetLabel(IRobotLabelType.I_LT_BAR_MATERIAL, new RobotLabel(IRobotLabelType.I_LT_BAR_MATERIAL, material.Name, material));
        }

        private static RobotBarSectionData Section(string name, double depth, double width, double web, double flange)
        {
            // Names starting with "IPE" get the IPE shape; all other names get the HEB shape.
            var section = new RobotBarSectionData { Name = name, ShapeType = name.StartsWith("IPE") ? IRobotBarSectionShapeType.I_BSST_IPE : IRobotBarSectionShapeType.I_BSST_HEB };
            // The four values are the depth, the flange width, the web thickness and the flange
            // thickness, in metres.
            section.SetValue(IRobotBarSectionDataValue.I_BSDV_D, depth);
            section.SetValue(IRobotBarSectionDataValue.I_BSDV_BF, width);
            section.SetValue(IRobotBarSectionDataValue.I_BSDV_TW, web);
            section.SetValue(IRobotBarSectionDataValue.I_BSDV_TF, flange);
            return section;
        }

        private static RobotMaterialData Steel()
        {
            // RE = 235e6 is the value the tests read back as the material's Resistance.
            return new RobotMaterialData { Name = "S235", Type = IRobotMaterialType.I_MT_STEEL, E = 210e9, NU = 0.3, Kirchoff = 81e9, RO = 77010, RE = 235e6, RT = 360e6 };
        }

        /// <summary>
        /// The import first asks that the analysis program runs (a process of the name that the
        /// import looks for): a copy of a system program under that name stands in for it.
        /// </summary>
        private static IDisposable AnalysisProgramRuns()
        {
            // The "N" format is 32 hex digits with no dashes, so every call gets a new folder and
            // File.Copy never meets an existing file.
            string folder = Path.Combine(Path.GetTempPath(), "ec3-import-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The process is found by the file's name, so the copy must carry exactly this name.
            string program = Path.Combine(folder, "ROBOT_PROCESS_NAME");
            // /bin/sleep exists only on Unix-like systems, so these tests need one.
            File.Copy("/bin/sleep", program);
            // The argument "600" keeps the process alive for 600 seconds, far longer than an
            // import. UseShellExecute = false starts the file directly.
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
                // Kill and WaitForExit make sure the process has ended before the next test. The
                // next test may expect no such process, as
                // WithoutTheProgramTheImportSaysSoAndChangesNothing does.
                process.Kill();
                process.WaitForExit();
                // Deleting the folder recursively removes the copied program along with it.
                Directory.Delete(folder, true);
            }
        }
    }
}
