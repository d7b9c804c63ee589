/*
 * Turns two bars selected in a Robot model into a beam-to-beam clip angle connection in the
 * project data. UpdateConnection checks the selection, the bar geometry, the joint node, the
 * profiles and the materials. Each failed check adds an entry to ResultsImport.ListErrors. If all
 * pass, it finds or adds the girder and beam sections and materials, lays out default bolts with
 * SetDefaultParameters, and imports one force entry per load case or combination component through
 * SetForces. ChangeBarsConnection later swaps the girder and beam roles on the same connection
 * data, reusing SetDefaultParameters and the stored primary and secondary forces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Media.Media3D;
using RobotOM;
using BraveRex.Converters;
using BraveRex.Data;
using EC3.Data;
using EC3.Properties;

namespace EC3.ImportRSA
{
    /// <summary>
    /// Handles the import for the beam-to-beam clip connection. girder and beam are indices 0 or 1
    /// into the bar list, and they decide which Robot bar becomes Beam1 and which becomes Beam2.
    /// </summary>
    public class BBClipImport : ConnImport
    {
        public override void UpdateConnection(ProjectData projectData)
        {
            // Any count other than two stops at once with a single error, because every later step
            // indexes bars 0 and 1.
            if (selBars.Count != 2)
            {
                projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_IncorrectSelection);
                return;
            }

            List<Vector3D> axesX = new List<Vector3D>();
            List<Vector3D> axesY = new List<Vector3D>();
            List<Vector3D> axesZ = new List<Vector3D>();

            var barsCollection = barsSrv.GetMany(selBars);
            List<RobotBar> bars = new List<RobotBar>();
            // Robot collections are indexed from 1, so bars[k - 1] is the bar that was just added.
            for (Int32 k = 1; k <= barsCollection.Count; k++)
            {
                bars.Add(barsCollection.Get(k) as RobotBar);

                Double x1 = 0.0d, y1 = 0.0d, z1 = 0.0d;
                Double x2 = 0.0d, y2 = 0.0d, z2 = 0.0d;
                Double x3 = 0.0d, y3 = 0.0d, z3 = 0.0d;
                // The three output triples are stored as the bar's local X, Y and Z axes. A
                // geometry error below is recorded but does not stop the import, so the profile
                // and material errors are still gathered.
                bars[k - 1].GetLocalMtx(out x1, out y1, out z1, out x2, out y2, out z2, out x3, out y3, out z3);

                axesX.Add(new Vector3D(x1, y1, z1));
                axesY.Add(new Vector3D(x2, y2, z2));
                axesZ.Add(new Vector3D(x3, y3, z3));
            }

            // балки должны быть перпендикулярны и лежать в одной плоскости
            if (!ArePerpendicularVectors(axesX[0], axesX[1]) || !AreParallelVectors(axesZ[0], axesZ[1]))
                projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_IncorrectBarsPositions);

            // общий узел
            Int32 commonNode = -1;
            // The start node of bar 0 is tested first, so if both of its ends matched, the start
            // would win.
            if (bars[0].StartNode == bars[1].StartNode || bars[0].StartNode == bars[1].EndNode)
                commonNode = bars[0].StartNode;
            else if (bars[0].EndNode == bars[1].StartNode || bars[0].EndNode == bars[1].EndNode)
                commonNode = bars[0].EndNode;

            // A value of -1 means the role is not yet fixed. onBar becomes true when one bar ends
            // somewhere along the span of the other rather than at a shared end node.
            Int32 girder = -1, beam = -1;
            Boolean onBar = false;
            if (commonNode == -1)
            {
                // This tolerance is passed to every IsNodeOnBar call. node1 and node2 give the
                // span being tested, and node3 is the candidate end of the other bar.
                Double eps = 0.001;
                IRobotNode node1 = nodesSrv.Get(bars[0].StartNode) as IRobotNode;
                IRobotNode node2 = nodesSrv.Get(bars[0].EndNode) as IRobotNode;
                IRobotNode node3 = nodesSrv.Get(bars[1].StartNode) as IRobotNode;

                // узел второй балки лежит на первой
                if (IsNodeOnBar(node1, node2, node3, eps))
                {
                    // The bar whose end lies on the other bar's span becomes the beam, and the bar
                    // it rests on becomes the girder.
                    commonNode = bars[1].StartNode;
                    onBar = true;
                    girder = 0;
                    beam = 1;
                }
                // Checks run in a fixed order and stop at the first hit, so bar 0 is preferred as
                // girder when both bars qualify.
                if (!onBar)
                {
                    node3 = nodesSrv.Get(bars[1].EndNode) as IRobotNode;
                    if (IsNodeOnBar(node1, node2, node3, eps))
                    {
                        commonNode = bars[1].EndNode;
                        onBar = true;
                        girder = 0;
                        beam = 1;
                    }
                }
                // узел первой балки лежит на второй
                if (!onBar)
                {
                    // node1 and node2 now hold bar 1's ends. The next block reuses them and only
                    // replaces node3.
                    node1 = nodesSrv.Get(bars[1].StartNode) as IRobotNode;
                    node2 = nodesSrv.Get(bars[1].EndNode) as IRobotNode;
                    node3 = nodesSrv.Get(bars[0].StartNode) as IRobotNode;
                    if (IsNodeOnBar(node1, node2, node3, eps))
                    {
                        commonNode = bars[0].StartNode;
                        onBar = true;
                        girder = 1;
                        beam = 0;
                    }
                }
                if (!onBar)
                {
                    node3 = nodesSrv.Get(bars[0].EndNode) as IRobotNode;
                    if (IsNodeOnBar(node1, node2, node3, eps))
                    {
                        commonNode = bars[0].EndNode;
                        onBar = true;
                        girder = 1;
                        beam = 0;
                    }
                }
                // When no node qualifies, commonNode stays -1 and girder and beam stay -1. The
                // profile and material checks after this would then index the lists with -1.
                if (!onBar)
                    projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_HaveNotCommonNode);
            }

            IRobotLabel label = null;
            List<IRobotBarSectionData> sections = new List<IRobotBarSectionData>();
            List<IRobotMaterialData> materials = new List<IRobotMaterialData>();
            // Section and material data are read for both bars, bar 0 first, so sections[i] and
            // materials[i] match bars[i].
            foreach (RobotBar bar in bars)
            {
                label = bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
                sections.Add(label.Data as IRobotBarSectionData);
                label = bar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL);
                materials.Add(label.Data as IRobotMaterialData);
            }

            // главная балка - более высокая
            if (beam == -1 && girder == -1)
            {
                // Height is compared only when geometry left the roles open. Equal heights fall to
                // the else branch. For example, D 0.3 against 0.3 makes bar 1 the girder.
                if (sections[0].GetValue(IRobotBarSectionDataValue.I_BSDV_D) > sections[1].GetValue(IRobotBarSectionDataValue.I_BSDV_D))
                {
                    girder = 0;
                    beam = 1;
                }
                else
                {
                    girder = 1;
                    beam = 0;
                }
            }

            // The girder and beam checks run separately, so one import can report both profile
            // errors and both material errors.
            if (!IsSectionI(sections[girder].ShapeType))
                projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_IncorrectGirderProfile);
            if (!IsSectionI(sections[beam].ShapeType))
                projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_IncorrectBeamProfile);
            if (materials[girder].Type != IRobotMaterialType.I_MT_STEEL)
                projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_IncorrectGirderMaterial);
            if (materials[beam].Type != IRobotMaterialType.I_MT_STEEL)
                projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_IncorrectBeamMaterial);

            // Every validation error found so far is collected first, so the user sees them all at
            // once. Nothing is written to the project unless all checks pass.
            if (projectData.Element.ResultsImport.ListErrors.Count > 0) return;

            BBClipData connData = projectData.Element.ConnData as BBClipData;
            // If the element's connection data is not a BBClipData, the method returns without
            // changing anything.
            if (connData == null) return;

            // Recalculation stays off while sections, materials and defaults are written. This
            // avoids recomputing on each partial change, and it is switched back on before the
            // bolt counts are written again.
            connData.IsReCalc = false;

            // сечения
            Int32 index = -1;
            // Find-or-add by name: the first existing section with the same Name is reused,
            // otherwise the new one is appended and its index is Count - 1. The girder goes to
            // Beam1 and the beam to Beam2.
            var section = CreateNewSectionFromRSA(sections[girder]);
            for (Int32 k = 0; k < projectData.General.Sections.Items.Count; k++)
            {
                if (projectData.General.Sections.Items[k].Name == section.Name)
                {
                    index = k;
                    break;
                }
            }
            if (index != -1)
                connData.Beam1Section.Index = index;
            else
            {
                projectData.General.Sections.Items.Add(section);
                connData.Beam1Section.Index = projectData.General.Sections.Items.Count - 1;
            }

            index = -1;
            // This search also sees a girder section appended just above. If both bars share a
            // profile name, Beam1 and Beam2 therefore point to the same item.
            section = CreateNewSectionFromRSA(sections[beam]);
            for (Int32 k = 0; k < projectData.General.Sections.Items.Count; k++)
            {
                if (projectData.General.Sections.Items[k].Name == section.Name)
                {
                    index = k;
                    break;
                }
            }
            if (index != -1)
                connData.Beam2Section.Index = index;
            else
            {
                projectData.General.Sections.Items.Add(section);
                connData.Beam2Section.Index = projectData.General.Sections.Items.Count - 1;
            }

            // материалы
            index = -1;
            // Materials use the same find-or-add rule by Name, girder to Beam1 and beam to Beam2.
            var material = CreateNewMaterialFromRSA(materials[girder]);
            for (Int32 k = 0; k < projectData.General.Materials.Items.Count; k++)
            {
                if (projectData.General.Materials.Items[k].Name == material.Name)
                {
                    index = k;
                    break;
                }
            }
            if (index != -1)
                connData.Beam1Material.Index = index;
            else
            {
                projectData.General.Materials.Items.Add(material);
                connData.Beam1Material.Index = projectData.General.Materials.Items.Count - 1;
            }

            index = -1;
            material = CreateNewMaterialFromRSA(materials[beam]);
            for (Int32 k = 0; k < projectData.General.Materials.Items.Count; k++)
            {
                if (projectData.General.Materials.Items[k].Name == material.Name)
                {
                    index = k;
                    break;
                }
            }
            if (index != -1)
                connData.Beam2Material.Index = index;
            else
            {
                projectData.General.Materials.Items.Add(material);
                connData.Beam2Material.Index = projectData.General.Materials.Items.Count - 1;
            }

            Int32 rows = 0, columns = 0;
            // Rows and columns come back as out values and are applied again once IsReCalc is
            // true.
            SetDefaultParameters(connData, out rows, out columns);
            connData.IsReCalc = true;

            connData.BoltMain.RowsCount = rows;
            connData.BoltMain.ColumnCount = columns;
            connData.BoltSecond.RowsCount = rows;
            connData.BoltSecond.ColumnCount = columns;

            // Previous cases are dropped, so the list holds only cases from this import.
            projectData.Issue.BBClipCases.Cases.Items.Clear();

            // усилия
            Boolean beamAtStart = bars[beam].StartNode == commonNode;
            // These flags choose which end of each bar is read (position 0 or 1) and the shear
            // sign in SetForces. When onBar is true and the girder carries the beam, the joint is
            // not a girder end, so girderAtStart is false.
            Boolean girderAtStart = bars[girder].StartNode == commonNode;
            // A beam that meets the girder between its ends takes the girder's forces there: at the
            // node's distance from the girder's start over the girder's length.
            Double girderPosition = girderAtStart ? 0d : 1d;
            if (onBar)
            {
                IRobotNode girderStart = nodesSrv.Get(bars[girder].StartNode) as IRobotNode;
                IRobotNode joint = nodesSrv.Get(commonNode) as IRobotNode;
                // girderPosition is the joint's straight-line distance from the girder's start
                // divided by the girder length. For example, a joint 1.5 along a 6.0 girder gives
                // 0.25.
                girderPosition = new Vector3D(joint.X - girderStart.X, joint.Y - girderStart.Y, joint.Z - girderStart.Z).Length / bars[girder].Length;
            }

            IRobotCase robotCase = null;
            // Every case in the model is imported, in the collection's 1-based order. robotCase
            // keeps the last one for use after the loop.
            RobotCaseCollection cases = casesSrv.GetAll();
            for (Int32 k = 1; k <= cases.Count; k++)
            {
                robotCase = cases.Get(k) as IRobotCase;
                switch (robotCase.Type)
                {
                    case IRobotCaseType.I_CT_SIMPLE:
                        {
                            var forces = new BBClipForces { Name = robotCase.Name };
                            // Value takes a bar number, a case number and a relative position
                            // along the bar. The beam is read at its joint end and the girder at
                            // girderPosition.
                            SetForces(forces.Forces, barsForces.Value(bars[beam].Number, robotCase.Number, beamAtStart ? 0d : 1d), beamAtStart);
                            SetForces(forces.ForcesMain, barsForces.Value(bars[girder].Number, robotCase.Number, girderPosition), girderAtStart);
                            projectData.Issue.BBClipCases.Add(forces);
                        }
                        break;
                    case IRobotCaseType.I_CT_COMBINATION:
                        {
                            IRobotCaseCombination combination = robotCase as IRobotCaseCombination;
                            // The entry name is built from the combination name plus one appended
                            // piece per case factor, with an extra piece between factors but not
                            // after the last.
                            String name = String.Format("", combination.Name);
                            for (Int32 f = 1; f <= combination.CaseFactors.Count; f++)
                            {
                                IRobotCaseFactor factor = combination.CaseFactors.Get(f);
                                name += String.Format("", factor.CaseNumber.ToString(), factor.Factor.ToString());
                                if (f < combination.CaseFactors.Count)
                                    name += "";
                            }
                            var forces = new BBClipForces { Name = name };
                            SetForces(forces.Forces, barsForces.Value(bars[beam].Number, robotCase.Number, beamAtStart ? 0d : 1d), beamAtStart);
                            SetForces(forces.ForcesMain, barsForces.Value(bars[girder].Number, robotCase.Number, girderPosition), girderAtStart);
                            projectData.Issue.BBClipCases.Add(forces);
                        }
                        break;
                    case IRobotCaseType.I_CT_CODE_COMBINATION:
                        {
                            IRobotCodeCombination codeCombination = robotCase as IRobotCodeCombination;
                            // A code combination yields one force entry per component, read with
                            // ValueEx for both bars.
                            for (Int32 p = 1; p <= codeCombination.Components.Count; p++)
                            {
                                // Each component gets its own name, made from the combination name
                                // and the component number p, and then its factors are appended
                                // the same way.
                                String name = String.Format("", codeCombination.Name, p.ToString());
                                IRobotCodeCmbComponent component = codeCombination.Components.Get(p);
                                for (Int32 f = 1; f <= component.Count; f++)
                                {
                                    IRobotCodeCmbFactor factor = component.Get(f);
                                    name += String.Format("", factor.CaseNumber.ToString(), factor.Factor.ToString());
                                    if (f < component.Count)
                                        name += "";
                                }
                                var forces = new BBClipForces { Name = name };
                                SetForces(forces.Forces, barsForces.ValueEx(bars[beam].Number, robotCase.Number, p, beamAtStart ? 0d : 1d), beamAtStart);
                                SetForces(forces.ForcesMain, barsForces.ValueEx(bars[girder].Number, robotCase.Number, p, girderPosition), girderAtStart);
                                projectData.Issue.BBClipCases.Add(forces);
                            }
                        }
                        break;
                }
            }

            // PrimaryNumber receives the beam's bar number and SecondaryNumber the girder's.
            // ChangeBarsConnection swaps these two strings.
            projectData.Element.ResultsImport.NodeNumber = commonNode.ToString();
            projectData.Element.ResultsImport.PrimaryNumber = bars[beam].Number.ToString();
            projectData.Element.ResultsImport.SecondaryNumber = bars[girder].Number.ToString();
            // robotCase is the last case in the loop. It is null when the model has no cases, and
            // then no case number is written.
            if (robotCase != null)
                projectData.Element.ResultsImport.LoadCaseNumber = String.Format("", robotCase.Number, robotCase.Name);
            // Swapping is offered only when the roles came from height, not when geometry fixed
            // which bar carries the other.
            projectData.Element.ResultsImport.IsChangeBars = !onBar;
        }

        /// <summary>
        /// Начальная расстановка болтов и размеров уголков
        /// </summary>
        private void SetDefaultParameters(BBClipData data, out Int32 rowsCount, out Int32 columnsCount)
        {
            // Sets clip defaults from the connection's beam dimensions. Each offset is computed in
            // millimetres, gets 5 added, is rounded up to whole millimetres and then up to a
            // multiple of 5, and is converted back with MilliToValue. The bolt height is the
            // secondary beam's height minus, at top and bottom, the larger of the offset there and
            // that beam's flange thickness plus root radius.
            Double dist, height, edge, step, length;
            Int32 index;
            Int32 n;

            data.C = 0.005;
            // Both sides of the clip are set to bolted, overriding any earlier choice.
            data.ToMainBeam = ConectType.Bolted;
            data.ToSecondBeam = ConectType.Bolted;

            // отступы от полки главной балки
            dist = Math.Ceiling(5 + Units.ValueToMilli(data.BeamMain.FlangeThickness));
            // Rounds up to the next multiple of 5. Example: a 10.2 mm flange gives 15.2, which
            // ceils to 16, and 16 % 5 = 1 adds 4, so the result is 20 mm.
            dist += (Int32)dist % 5 == 0 ? 0 : 5 - (Int32)dist % 5;
            data.Bu = Units.MilliToValue(dist);
            // Uses half the girder's flange outstand, (width - web) / 2, less C. Example: width
            // 150, web 7.1, C 5 mm gives 66.45, then 71.45 after adding 5, ceiled to 72 and
            // rounded up to 75 mm.
            dist = Math.Ceiling(5 + Units.ValueToMilli(0.5 * (data.BeamMain.Width - data.BeamMain.WebThickness) - data.C));
            dist += (Int32)dist % 5 == 0 ? 0 : 5 - (Int32)dist % 5;
            data.Au = Units.MilliToValue(dist);

            // When the secondary beam is shallower than the girder minus its flange, there is no
            // lower cope and the lower offsets are zero.
            if (data.BeamSecond.Height < data.BeamMain.Height - data.BeamMain.FlangeThickness)
            {
                data.Bl = 0;
                data.Al = 0;
            }
            else
            {
                // In this branch the secondary beam is at least as deep as the girder minus its
                // flange, so the difference is zero or negative and Abs turns it into the overlap.
                // Example: 300 - 10 - 300 gives -10, so the result is 15 mm.
                dist = Math.Ceiling(5 + Math.Abs(Units.ValueToMilli(data.BeamMain.Height - data.BeamMain.FlangeThickness - data.BeamSecond.Height)));
                dist += (Int32)dist % 5 == 0 ? 0 : 5 - (Int32)dist % 5;
                data.Bl = Units.MilliToValue(dist);
                dist = Math.Ceiling(5 + Units.ValueToMilli(0.5 * (data.BeamMain.Width - data.BeamMain.WebThickness) - data.C));
                dist += (Int32)dist % 5 == 0 ? 0 : 5 - (Int32)dist % 5;
                data.Al = Units.MilliToValue(dist);
            }

            // высота для болтов по стенке второстепенной балки
            height = data.BeamSecond.Height
                - Math.Max(data.Bu, data.BeamSecond.FlangeThickness + data.BeamSecond.Radius)
                - Math.Max(data.Bl, data.BeamSecond.FlangeThickness + data.BeamSecond.Radius);

            // одинаковый (больший) диаметр болтов
            if (Math.Abs(data.BoltMain.Diameter - data.BoltSecond.Diameter) > 0.0001)
            {
                // Diameters within 0.0001 of each other count as equal and are left unchanged.
                // Otherwise the larger diameter's list index is copied to the other bolt group.
                if (data.BoltMain.Diameter > data.BoltSecond.Diameter)
                {
                    index = data.BoltMain.BoltDiameter.Index;
                    data.BoltSecond.BoltDiameter.Index = index;
                }
                else
                {
                    index = data.BoltSecond.BoltDiameter.Index;
                    data.BoltMain.BoltDiameter.Index = index;
                }
            }

            // The edge distance is 2.5·d and the pitch is 3.25·d, each rounded up to a multiple of
            // 5 before ValueToKilo converts them. Example: d = 20 gives edge 50 and pitch 65.
            edge = Math.Ceiling(2.5 * data.BoltSecond.Diameter);
            edge += (Int32)edge % 5 == 0 ? 0 : 5 - (Int32)edge % 5;
            step = Math.Ceiling(3.25 * data.BoltSecond.Diameter);
            step += (Int32)step % 5 == 0 ? 0 : 5 - (Int32)step % 5;
            edge = Units.ValueToKilo(edge);
            step = Units.ValueToKilo(step);

            // Rows come from the free height divided by the pitch, rounded up and clamped to the
            // range 1 to 4. Only one column is used.
            rowsCount = Math.Max(1, (Int32)Math.Ceiling((height - 2.0 * edge) / step));
            // Example: height 0.25, edge 0.05, pitch 0.065 gives (0.25 - 0.10) / 0.065 = 2.31,
            // which ceils to 3 rows. A height below two edges gives a negative quotient, which Max
            // lifts to 1.
            if (rowsCount > 4) rowsCount = 4;
            columnsCount = 1;

            // задаем размеры болтов
            data.BoltSecond.DistanceUpper = edge;
            // The same edge value is used for the upper, lower and side distances of both bolt
            // groups.
            data.BoltSecond.DistanceLower = edge;
            data.BoltSecond.DistanceSide = edge;
            data.BoltSecond.RowsCount = rowsCount;
            data.BoltSecond.ColumnCount = columnsCount;
            data.BoltMain.DistanceUpper = edge;
            data.BoltMain.DistanceLower = edge;
            data.BoltMain.DistanceSide = edge;
            data.BoltMain.RowsCount = rowsCount;
            data.BoltMain.ColumnCount = columnsCount;

            length = 0;
            // The space lists are cleared first, so a repeated call from ChangeBarsConnection does
            // not add to the old pitches.
            data.BoltMain.ListSpaces.Clear();
            data.BoltMain.ListSpacesColumn.Clear();
            data.BoltSecond.ListSpaces.Clear();
            data.BoltSecond.ListSpacesColumn.Clear();
            // rowsCount - 1 pitches go into each list. L is their sum plus two edges. Example: 3
            // rows, pitch 0.065 and edge 0.05 give 0.13 + 0.10 = 0.23.
            for (n = 1; n < rowsCount; n++)
            {
                data.BoltMain.ListSpaces.Add(step);
                data.BoltSecond.ListSpaces.Add(step);
                length += step;
            }
            length += 2.0 * edge;
            data.L = length;
            // The bolt group is centred on the web, so the top and bottom margins are equal.
            data.Dl = data.Du = 0.5 * (data.BeamSecond.Height - data.L);

            // Only ToStiffener changes WidthElem, setting it to half the girder's flange outstand.
            // Other plate types keep their current width.
            switch (data.ToClipAngelPlate)
            {
                case ClipAngelPlateType.ToStiffener:
                    data.WidthElem = 0.5 * (data.BeamMain.Width - data.BeamMain.WebThickness);
                    break;
            }
        }

        /// <summary>
        /// Swaps the girder and beam roles: it exchanges the section and material indices, rebuilds
        /// the default layout and swaps the stored primary and secondary forces and bar numbers.
        /// </summary>
        public override void ChangeBarsConnection(ProjectData projectData)
        {
            BBClipData connData = projectData.Element.ConnData as BBClipData;
            // Without BBClipData nothing is swapped, including the stored bar numbers.
            if (connData == null) return;

            String primary = projectData.Element.ResultsImport.PrimaryNumber;
            String secondary = projectData.Element.ResultsImport.SecondaryNumber;

            // All four indices are saved before any is overwritten, so the exchange does not read
            // a value it has already changed.
            Int32 section1 = connData.Beam1Section.Index;
            Int32 section2 = connData.Beam2Section.Index;
            Int32 material1 = connData.Beam1Material.Index;
            Int32 material2 = connData.Beam2Material.Index;

            // Recalculation is off during the swap and the new default layout, as in
            // UpdateConnection. The counts are written again after it is back on.
            connData.IsReCalc = false;
            connData.Beam1Section.Index = section2;
            connData.Beam2Section.Index = section1;
            connData.Beam1Material.Index = material2;
            connData.Beam2Material.Index = material1;

            Int32 rows = 0, columns = 0;
            SetDefaultParameters(connData, out rows, out columns);
            connData.IsReCalc = true;

            connData.BoltMain.RowsCount = rows;
            connData.BoltMain.ColumnCount = columns;
            connData.BoltSecond.RowsCount = rows;
            connData.BoltSecond.ColumnCount = columns;

            BBClipForces f = projectData.Issue.CurrentForce as BBClipForces;
            // If the current force is not a BBClipForces, the method returns here. The sections,
            // materials and bolt layout are already swapped, but the forces and the Primary and
            // Secondary numbers are not.
            if (f == null) return;

            Double g = 0, x = 0, k = 0;
            Double N = 0, V = 0, M = 0;
            // The triples are read from ResultsImport rather than from f. The swap takes its
            // values from what ResultsImport last stored.
            projectData.Element.ResultsImport.GetPrimaryForces(out g, out x, out k);
            projectData.Element.ResultsImport.GetSecondaryForces(out N, out V, out M);
            // The current force entry's beam takes the former secondary forces and its girder the
            // former primary ones. The stored primary and secondary triples are then swapped in
            // place.
            f.Forces.NBarForce = N;
            f.Forces.VBarForce = V;
            f.Forces.Moment = M;
            f.ForcesMain.NBarForce = g;
            f.ForcesMain.VBarForce = x;
            f.ForcesMain.Moment = k;
            projectData.Element.ResultsImport.SetSecondaryForces(g, x, k);
            projectData.Element.ResultsImport.SetPrimaryForces(N, V, M);

            projectData.Element.ResultsImport.PrimaryNumber = secondary;
            projectData.Element.ResultsImport.SecondaryNumber = primary;
        }

        /// <summary>
        /// Усилия в стержне в сторону узла соединения
        /// </summary>
        private static void SetForces(ForcesData forces, RobotBarForceData data, Boolean atStart)
        {
            // Axial force and moment are negated. Shear keeps FZ's sign when the bar is read at
            // its start and is negated at its end. For example, FZ = 10 read at the end gives
            // VBarForce = -10.
            forces.NBarForce = -data.FX;
            forces.VBarForce = (atStart ? 1d : -1d) * data.FZ;
            forces.Moment = -data.MY;
        }
    }
}
