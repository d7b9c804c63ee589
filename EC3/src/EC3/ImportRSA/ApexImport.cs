/*
 * Turns a selection of two bars in a Robot model into apex connection data and load cases.
 * UpdateConnection validates the pair, finds their shared node, measures the angle between them
 * and sorts them into primary and secondary bars by section depth. It then fills the ApexData with
 * sections, materials, plate sizes and a four-row bolt layout derived from a chosen bolt diameter.
 * Finally it rebuilds the apex load cases from bar-end forces for every simple case, combination
 * and code-combination component. ChangeBarsConnection later swaps the primary and secondary roles
 * that UpdateConnection recorded in ResultsImport.
 */
using RobotOM;
using EC3.Data;
using System;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace EC3.ImportRSA
{
    public class ApexImport : ConnImport
    {
        public override void UpdateConnection(EC3.Data.ProjectData projectData)
        {
            // The apex is built from exactly two bars, so any other selection count records an
            // error and leaves projectData unchanged.
            if (selBars.Count != 2)
            {
                projectData.Element.ResultsImport.ListErrors.Add(Properties.Resources.Import_IncorrectSelection);
                return;
            }

            int commonNode = -1;
            List<RobotBar> bars = new List<RobotBar>();
            List<Vector3D> xAxes = new List<Vector3D>();
            List<Vector3D> yAxes = new List<Vector3D>();

            // The Robot collection is indexed from 1, so bars[i - 1] is the bar just added, and
            // xAxes and yAxes stay aligned with bars by index.
            IRobotCollection barList = barsSrv.GetMany(selBars);
            for (int i = 1; i <= barList.Count; i++)
            {
                bars.Add(barList.Get(i) as RobotBar);
                double xx = 0, xy = 0, xz = 0, yx = 0, yy = 0, yz = 0, zx = 0, zy = 0, zz = 0;
                bars[i - 1].GetLocalMtx(out xx, out xy, out xz, out yx, out yy, out yz, out zx, out zy, out zz);
                xAxes.Add(new Vector3D(xx, xy, xz));
                yAxes.Add(new Vector3D(yx, yy, yz));
            }

            // The start node of bar 0 is tested first, then its end node. The first match becomes
            // the apex node, and the remaining -1 means the bars do not touch.
            if (bars[0].StartNode == bars[1].StartNode || bars[0].StartNode == bars[1].EndNode)
            {
                commonNode = bars[0].StartNode;
            }
            else if (bars[0].EndNode == bars[1].StartNode || bars[0].EndNode == bars[1].EndNode)
            {
                commonNode = bars[0].EndNode;
            }

            if (commonNode == -1)
            {
                projectData.Element.ResultsImport.ListErrors.Add(Properties.Resources.Import_HaveNotCommonNode);
                return;
            }

            // The bars must share their local y axis, parallel or opposite, so that both lie in
            // one bending plane. A cross product with every component under 0.001 counts as
            // parallel. This check only records an error; the error count below is what stops the
            // import.
            Vector3D normal = Vector3D.CrossProduct(yAxes[0], yAxes[1]);
            if (!(Math.Abs(normal.X) < 0.001 && Math.Abs(normal.Y) < 0.001 && Math.Abs(normal.Z) < 0.001))
            {
                projectData.Element.ResultsImport.ListErrors.Add(Properties.Resources.Import_IncorrectBarsPositions);
            }

            // A local x axis runs from start node to end node. Flipping it where the apex is the
            // end node makes both axes point away from the apex. AngleBetween then gives the angle
            // between the members in degrees, for example 180 for two collinear bars that both
            // leave the apex.
            for (int i = 0; i < 2; i++)
            {
                if (commonNode == bars[i].EndNode) { xAxes[i] *= -1; }
            }
            double angle = Vector3D.AngleBetween(xAxes[0], xAxes[1]);

            List<IRobotBarSectionData> sectionForSelBars = new List<IRobotBarSectionData>();
            List<IRobotMaterialData> materialForSelBars = new List<IRobotMaterialData>();
            foreach (RobotBar bar in bars)
            {
                IRobotLabel label = bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
                sectionForSelBars.Add(label.Data as IRobotBarSectionData);
                label = bar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL);
                materialForSelBars.Add(label.Data as IRobotMaterialData);
            }

            // The bar with the larger section D value becomes primary. On a tie, bar 1 is primary.
            // The secondary bar feeds Beam1 and Forces-left, and the primary bar feeds Beam2 and
            // Forces.
            int primaryBar, secondaryBar;
            if (sectionForSelBars[0].GetValue(IRobotBarSectionDataValue.I_BSDV_D) > sectionForSelBars[1].GetValue(IRobotBarSectionDataValue.I_BSDV_D))
            {
                primaryBar = 0;
                secondaryBar = 1;
            }
            else
            {
                primaryBar = 1;
                secondaryBar = 0;
            }

            if (!IsSectionI(sectionForSelBars[secondaryBar].ShapeType))
            {
                projectData.Element.ResultsImport.ListErrors.Add(string.Format("{0}", Properties.Resources.Import_IncorrectBeamProfile));
            }
            if (!IsSectionI(sectionForSelBars[primaryBar].ShapeType))
            {
                projectData.Element.ResultsImport.ListErrors.Add(string.Format("{0}", Properties.Resources.Import_IncorrectBeamProfile));
            }
            if (materialForSelBars[secondaryBar].Type != IRobotMaterialType.I_MT_STEEL)
            {
                projectData.Element.ResultsImport.ListErrors.Add(string.Format("{0}", Properties.Resources.Import_IncorrectBeamMaterial));
            }
            if (materialForSelBars[primaryBar].Type != IRobotMaterialType.I_MT_STEEL)
            {
                projectData.Element.ResultsImport.ListErrors.Add(string.Format("{0}", Properties.Resources.Import_IncorrectBeamMaterial));
            }

            // This count covers every entry in ListErrors, including the position, profile and
            // material errors added above. Any one of them aborts the import before connData is
            // touched.
            if (projectData.Element.ResultsImport.ListErrors.Count > 0)
            {
                return;
            }

            EC3.Data.ApexData connData = projectData.Element.ConnData as EC3.Data.ApexData;
            if (connData == null)
            {
                return;
            }
            // IsReCalc stays false while sections, materials and geometry are rewritten, and is
            // set back to true only after the bolt spacing lists are filled.
            connData.IsReCalc = false;

            // Sections are matched by name. The first list entry with the same name is reused, and
            // otherwise the new section is appended and the index of the new last item is used. If
            // both bars share a section name, the second lookup finds the entry the first one used
            // or added.
            BraveRex.Data.Section thisSection = CreateNewSectionFromRSA(sectionForSelBars[secondaryBar]);
            int index = -1;
            for (int i = 0; i < projectData.General.Sections.Items.Count; i++)
            {
                if (projectData.General.Sections.Items[i].Name == thisSection.Name) { index = i; break; }
            }
            if (index != -1)
            {
                connData.Beam1Section.Index = index;
            }
            else
            {
                projectData.General.Sections.Items.Add(thisSection);
                connData.Beam1Section.Index = projectData.General.Sections.Items.Count - 1;
            }

            index = -1;
            thisSection = CreateNewSectionFromRSA(sectionForSelBars[primaryBar]);
            for (int i = 0; i < projectData.General.Sections.Items.Count; i++)
            {
                if (projectData.General.Sections.Items[i].Name == thisSection.Name) { index = i; break; }
            }
            if (index != -1)
            {
                connData.Beam2Section.Index = index;
            }
            else
            {
                projectData.General.Sections.Items.Add(thisSection);
                connData.Beam2Section.Index = projectData.General.Sections.Items.Count - 1;
            }

            // Materials follow the same match-by-name-or-append rule as sections, with the
            // secondary bar's material going to Beam1 and the primary bar's to Beam2.
            index = -1;
            BraveRex.Data.Material thisMaterial = CreateNewMaterialFromRSA(materialForSelBars[secondaryBar]);
            for (int i = 0; i < projectData.General.Materials.Items.Count; i++)
            {
                if (projectData.General.Materials.Items[i].Name == thisMaterial.Name) { index = i; break; }
            }
            if (index != -1)
            {
                connData.Beam1Material.Index = index;
            }
            else
            {
                projectData.General.Materials.Items.Add(thisMaterial);
                connData.Beam1Material.Index = projectData.General.Materials.Items.Count - 1;
            }

            index = -1;
            thisMaterial = CreateNewMaterialFromRSA(materialForSelBars[primaryBar]);
            for (int i = 0; i < projectData.General.Materials.Items.Count; i++)
            {
                if (projectData.General.Materials.Items[i].Name == thisMaterial.Name) { index = i; break; }
            }
            if (index != -1)
            {
                connData.Beam2Material.Index = index;
            }
            else
            {
                projectData.General.Materials.Items.Add(thisMaterial);
                connData.Beam2Material.Index = projectData.General.Materials.Items.Count - 1;
            }

            // Both plates take the wider of the two beam widths and the thicker of the two flange
            // thicknesses.
            connData.Plate1.Width = Math.Max(connData.Beam1.Width, connData.Beam2.Width);
            connData.Plate2.Width = Math.Max(connData.Beam1.Width, connData.Beam2.Width);
            connData.Plate1.Thickness = Math.Max(connData.Beam1.FlangeThickness, connData.Beam2.FlangeThickness);
            connData.Plate2.Thickness = Math.Max(connData.Beam1.FlangeThickness, connData.Beam2.FlangeThickness);

            double plateWidth = connData.Plate1.Width;
            // The deviation from a straight line, halved, sets the cut-face factor. For an angle
            // of 160 the value is |0.5 * (160 - 180)| = 10. It passes through ConvertAngle before
            // Math.Cos, and beam heights and flange thickness are divided by that cosine to give
            // their lengths along the inclined plate. At 180 the value is 0, the cosine is 1 and
            // the heights are unchanged.
            double cosHalfAngle = Math.Cos(EC3.Data.Utils.ConvertAngle(Math.Abs(0.5 * (angle - 180)), false));
            double beam1HeightAngle = connData.Beam1.Height / cosHalfAngle;
            double beam2HeightAngle = connData.Beam2.Height / cosHalfAngle;
            double flangeThicknessAngle = connData.Beam1.FlangeThickness / cosHalfAngle;

            // The target bolt diameter is 4/33 of the plate width, scaled by 1000 into the units
            // of the diameter list. For example, a width of 0.2 gives a target of about 24.24.
            double targetDiameter = 1000 * (4 * plateWidth) / 33;
            double minDifference = 10000;
            int boltIndex = -1;
            // The loop keeps the diameter closest to the target. A strict comparison keeps the
            // earlier entry on ties, and the search stops early once a diameter of 24 becomes the
            // closest so far. Any diameter within 10000 of the target can be chosen.
            for (int i = 0; i < projectData.General.DiameterList.Items.Count; i++)
            {
                EC3.Data.Bolt bolt = projectData.General.DiameterList.Items[i];
                if (Math.Abs(bolt.Diameter - targetDiameter) < minDifference)
                {
                    minDifference = Math.Abs(bolt.Diameter - targetDiameter);
                    boltIndex = i;
                    if (Math.Abs(bolt.Diameter - 24) < 1e-06) { break; }
                }
            }

            // The chosen list diameter is scaled by 0.001 back to plate units, and the plate
            // extends 5 diameters above and below the beam. For a diameter of 24 that gives
            // boltDiameter 0.024 and 0.12 at each end.
            double boltDiameter = 0.001 * projectData.General.DiameterList.Items[boltIndex].Diameter;
            if (boltIndex > -1)
            {
                connData.EndPlateUpper = 5 * boltDiameter;
                connData.EndPlateLower = 5 * boltDiameter;
            }

            connData.Beam1HeightAngle = beam1HeightAngle;
            connData.Beam2HeightAngle = beam2HeightAngle;
            connData.Plate1.Height = beam1HeightAngle + connData.EndPlateLower + connData.EndPlateUpper;
            connData.Plate2.Height = beam1HeightAngle + connData.EndPlateLower + connData.EndPlateUpper;
            connData.Bolt.BoltDiameter.Index = boltIndex;

            // The bolt gauge is the plate width minus two 2.5-diameter edge distances, but never
            // less than 3.25 diameters. With d = 0.024 and width 0.2, 0.2 - 0.12 = 0.08 is at
            // least 0.078, so the gauge is 0.08 with edges of 0.06. With width 0.19, 0.07 is below
            // 0.078, so the gauge becomes 0.078 and the edges become 0.5 * (0.19 - 0.078) = 0.056.
            if (connData.Plate1.Width - 5 * boltDiameter < 3.25 * boltDiameter)
            {
                connData.Bolt.Width = 3.25 * boltDiameter;
                connData.Bolt.DistanceSide = 0.5 * (plateWidth - 3.25 * boltDiameter);
            }
            else
            {
                connData.Bolt.DistanceSide = 2.5 * boltDiameter;
                connData.Bolt.Width = plateWidth - 5 * boltDiameter;
            }

            // The four bolt rows need three vertical spaces. Each outer space is 5d plus the
            // inclined flange thickness, and the inner one is the inclined height minus both
            // flanges minus 5d. The spaces sum to beam1HeightAngle + 5d, and adding the 2.5d upper
            // and lower distances gives beam1HeightAngle + 10d. That equals the plate height set
            // above.
            connData.Bolt.ListSpacesColumn.Clear();
            connData.Bolt.ListSpacesColumn.Add(3.25 * boltDiameter);
            connData.Bolt.ListSpaces.Clear();
            connData.Bolt.ListSpaces.Add(5 * boltDiameter + flangeThicknessAngle);
            connData.Bolt.ListSpaces.Add(beam1HeightAngle - 2 * flangeThicknessAngle - 5 * boltDiameter);
            connData.Bolt.ListSpaces.Add(5 * boltDiameter + flangeThicknessAngle);
            connData.Bolt.DistanceUpper = 2.5 * boltDiameter;
            connData.Bolt.DistanceLower = 2.5 * boltDiameter;
            connData.Angle = angle;
            connData.IsReCalc = true;
            connData.Bolt.RowsCount = 4;

            // Existing apex cases are discarded so the list holds only the cases read below. Case
            // types other than simple, combination and code combination are skipped.
            projectData.Issue.ApexCases.Cases.Items.Clear();

            IRobotCase robotCase = null;
            RobotBarForceData forceData = null;
            RobotCaseCollection cases = casesSrv.GetAll();
            for (int caseIndex = 1; caseIndex <= cases.Count; caseIndex++)
            {
                robotCase = cases.Get(caseIndex) as IRobotCase;
                switch (robotCase.Type)
                {
                    case IRobotCaseType.I_CT_SIMPLE:
                        {
                            EC3.Data.ApexForces simpleForces = new EC3.Data.ApexForces();
                            simpleForces.Name = robotCase.Name;
                            simpleForces.Angle = angle;

                            // Forces are read where the bar meets the apex, at relative position 0
                            // when the apex is the start node and 1 when it is the end node. FX
                            // and MY are negated. FZ keeps its sign at a start node and is negated
                            // at an end node, so that both bars use one convention regardless of
                            // their direction.
                            forceData = barsForces.Value(bars[primaryBar].Number, robotCase.Number, bars[primaryBar].StartNode == commonNode ? 0d : 1d);
                            simpleForces.Forces.NBarForce = -forceData.FX;
                            simpleForces.Forces.VBarForce = (bars[primaryBar].StartNode == commonNode ? 1 : -1) * forceData.FZ;
                            simpleForces.Forces.Moment = -forceData.MY;

                            forceData = barsForces.Value(bars[secondaryBar].Number, robotCase.Number, bars[secondaryBar].StartNode == commonNode ? 0d : 1d);
                            simpleForces.ForcesLeft.NBarForce = -forceData.FX;
                            simpleForces.ForcesLeft.VBarForce = (bars[secondaryBar].StartNode == commonNode ? 1 : -1) * forceData.FZ;
                            simpleForces.ForcesLeft.Moment = -forceData.MY;

                            projectData.Issue.ApexCases.Add(simpleForces);
                            break;
                        }
                    case IRobotCaseType.I_CT_COMBINATION:
                        {
                            IRobotCaseCombination combination = robotCase as IRobotCaseCombination;
                            // The combination name is followed directly by its "case factor"
                            // pairs, with spaces only between pairs. A combination COMB with
                            // factors 1.35 on case 1 and 1.5 on case 2 yields "COMB1 1.35 2 1.5".
                            string combinationName = string.Format("{0}", combination.Name);
                            for (int k = 1; k <= combination.CaseFactors.Count; k++)
                            {
                                IRobotCaseFactor factor = combination.CaseFactors.Get(k);
                                combinationName += string.Format("{0} {1}", factor.CaseNumber.ToString(), factor.Factor.ToString());
                                if (k < combination.CaseFactors.Count)
                                {
                                    combinationName += " ";
                                }
                            }

                            EC3.Data.ApexForces combinationForces = new EC3.Data.ApexForces();
                            combinationForces.Name = combinationName;
                            combinationForces.Angle = angle;

                            forceData = barsForces.Value(bars[primaryBar].Number, robotCase.Number, bars[primaryBar].StartNode == commonNode ? 0d : 1d);
                            combinationForces.Forces.NBarForce = -forceData.FX;
                            combinationForces.Forces.VBarForce = (bars[primaryBar].StartNode == commonNode ? 1 : -1) * forceData.FZ;
                            combinationForces.Forces.Moment = -forceData.MY;

                            forceData = barsForces.Value(bars[secondaryBar].Number, robotCase.Number, bars[secondaryBar].StartNode == commonNode ? 0d : 1d);
                            combinationForces.ForcesLeft.NBarForce = -forceData.FX;
                            combinationForces.ForcesLeft.VBarForce = (bars[secondaryBar].StartNode == commonNode ? 1 : -1) * forceData.FZ;
                            combinationForces.ForcesLeft.Moment = -forceData.MY;

                            projectData.Issue.ApexCases.Add(combinationForces);
                            break;
                        }
                    case IRobotCaseType.I_CT_CODE_COMBINATION:
                        {
                            IRobotCodeCombination codeCombination = robotCase as IRobotCodeCombination;
                            // Each code-combination component becomes its own apex case. It is
                            // named after the combination, the component number and its factor
                            // pairs, and its forces come from ValueEx for that component.
                            for (int component = 1; component <= codeCombination.Components.Count; component++)
                            {
                                string componentName = string.Format("{0} {1}", codeCombination.Name, component.ToString());
                                IRobotCodeCmbComponent cmbComponent = codeCombination.Components.Get(component);
                                for (int k = 1; k <= cmbComponent.Count; k++)
                                {
                                    IRobotCodeCmbFactor factor = cmbComponent.Get(k);
                                    componentName += string.Format("{0} {1}", factor.CaseNumber.ToString(), factor.Factor.ToString());
                                    if (k < cmbComponent.Count)
                                    {
                                        componentName += " ";
                                    }
                                }

                                forceData = barsForces.ValueEx(bars[primaryBar].Number, robotCase.Number, component, bars[primaryBar].StartNode == commonNode ? 0d : 1d);
                                EC3.Data.ApexForces componentForces = new EC3.Data.ApexForces();
                                componentForces.Name = componentName;
                                componentForces.Angle = angle;
                                componentForces.Forces.NBarForce = -forceData.FX;
                                componentForces.Forces.VBarForce = (bars[primaryBar].StartNode == commonNode ? 1 : -1) * forceData.FZ;
                                componentForces.Forces.Moment = -forceData.MY;

                                forceData = barsForces.ValueEx(bars[secondaryBar].Number, robotCase.Number, component, bars[secondaryBar].StartNode == commonNode ? 0d : 1d);
                                componentForces.ForcesLeft.NBarForce = -forceData.FX;
                                componentForces.ForcesLeft.VBarForce = (bars[secondaryBar].StartNode == commonNode ? 1 : -1) * forceData.FZ;
                                componentForces.ForcesLeft.Moment = -forceData.MY;

                                projectData.Issue.ApexCases.Add(componentForces);
                            }
                            break;
                        }
                }
            }

            projectData.Element.ResultsImport.NodeNumber = commonNode.ToString();
            projectData.Element.ResultsImport.PrimaryNumber = bars[primaryBar].Number.ToString();
            projectData.Element.ResultsImport.SecondaryNumber = bars[secondaryBar].Number.ToString();
            // After the loop robotCase holds the last case in the collection, whatever its type.
            // When the model has no cases it remains null and an empty string is stored.
            projectData.Element.ResultsImport.LoadCaseNumber = robotCase == null ? string.Empty : string.Format("{0} {1}", robotCase.Number.ToString(), robotCase.Name);
            // IsChangeBars is set only on a complete import, after the primary and secondary bar
            // numbers are recorded.
            projectData.Element.ResultsImport.IsChangeBars = true;
        }

        /// <summary>
        /// Reverses the primary and secondary roles chosen by UpdateConnection. It swaps the Beam1
        /// and Beam2 section and material indices and the stored primary and secondary bar numbers.
        /// It then exchanges the primary and secondary forces held in ResultsImport. Nothing
        /// happens unless ConnData is ApexData.
        /// </summary>
        public override void ChangeBarsConnection(EC3.Data.ProjectData projectData)
        {
            EC3.Data.ApexData connectionData = projectData.Element.ConnData as EC3.Data.ApexData;
            if (connectionData != null)
            {
                string primary = projectData.Element.ResultsImport.PrimaryNumber,
                        secondary = projectData.Element.ResultsImport.SecondaryNumber;

                int n1 = connectionData.Beam1Section.Index,
                    n2 = connectionData.Beam2Section.Index,
                    m1 = connectionData.Beam1Material.Index,
                    m2 = connectionData.Beam2Material.Index;

                connectionData.Beam1Section.Index = n2;
                connectionData.Beam2Section.Index = n1;
                connectionData.Beam1Material.Index = m2;
                connectionData.Beam2Material.Index = m1;

                projectData.Element.ResultsImport.PrimaryNumber = secondary;
                projectData.Element.ResultsImport.SecondaryNumber = primary;

                double N = 0, V = 0, M = 0,
                       Np = 0, Vp = 0, Mp = 0;

                // Both force triples are read before either is written, so each setter receives
                // the other side's original values.
                projectData.Element.ResultsImport.GetPrimaryForces(out Np, out Vp, out Mp);
                projectData.Element.ResultsImport.GetSecondaryForces(out N, out V, out M);

                // The current case's main Forces receive the former secondary forces, which become
                // the new primary side after the swap.
                EC3.Data.ApexForces localApexForce = projectData.Issue.CurrentForce as EC3.Data.ApexForces;

                localApexForce.Forces.NBarForce = N;
                localApexForce.Forces.VBarForce = V;
                localApexForce.Forces.Moment = M;

                projectData.Element.ResultsImport.SetSecondaryForces(Np, Vp, Mp);
                projectData.Element.ResultsImport.SetPrimaryForces(N, V, M);
            }
        }
    }
}
