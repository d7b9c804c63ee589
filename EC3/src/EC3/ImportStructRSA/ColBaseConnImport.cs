/*
 * Reads one selected support node and one selected bar from the open Robot model, checks them, and
 * fills the current column base connection from them. The bar must end at the node, the node must
 * carry a support label, and the bar's section and material must pass the shape and steel checks.
 * Section and material are matched by name against the project lists, appended when absent, and
 * referenced by index. The end plate is then sized from the column, the current load cases are
 * rebuilt from the node reactions of every simple case, combination and code combination
 * component, and the node, bar and case identifiers are written back for display.
 */
using System;
using System.Windows;

namespace EC3.ImportStructRSA
{
    /// <summary>
    /// Imports a column base connection from the selected node and bar
    /// </summary>
    internal class ColBaseConnImport : EC3.ImportRSA.ConnImport
    {
        /// <summary>
        /// Method for updating connection
        /// </summary>
        public override void UpdateConnection(EC3.Data.ProjectData projectData)
        {
            projectData.Element.ResultsImport.SecondaryExist = Visibility.Hidden;

            // The node selection comes from Robot, while selBars is a bar selection held by the
            // base class; both are used with 1-based indices below.
            RobotOM.RobotSelection sel = rsaApp.Project.Structure.Selections.Get(RobotOM.IRobotObjectType.I_OT_NODE);
            // Exactly one node and one bar must be selected, since everything after reads only the
            // first item of each.
            if (sel.Count != 1 || selBars.Count != 1)
            {
                projectData.Element.ResultsImport.ListErrors.Add(EC3.Properties.Resources.Import_IncorrectSelection);
                return;
            }

            RobotOM.IRobotNode node = nodesSrv.Get(sel.Get(1)) as RobotOM.IRobotNode;

            // get bar connected with node
            RobotOM.IRobotBar bar = barsSrv.Get(selBars.Get(1)) as RobotOM.IRobotBar;
            // The bar counts as attached only when the node is its start or end node; a bar
            // passing through the node without ending there fails this check.
            if (bar.StartNode != node.Number && bar.EndNode != node.Number)
            {
                projectData.Element.ResultsImport.ListErrors.Add("");
            }

            // check support
            if (node.HasLabel(RobotOM.IRobotLabelType.I_LT_NODE_SUPPORT) == 0)
            {
                projectData.Element.ResultsImport.ListErrors.Add("");
            }

            // Both the attachment and support checks run before this return, so the two problems
            // can be reported together; any entry already in ListErrors, including ones added
            // before this call, also stops the import here.
            if (projectData.Element.ResultsImport.ListErrors.Count > 0)
            {
                return;
            }

            // get properties of bar connected with node
            RobotOM.IRobotLabel barL = bar.GetLabel(RobotOM.IRobotLabelType.I_LT_BAR_SECTION);
            RobotOM.IRobotBarSectionData barSectData = barL.Data as RobotOM.IRobotBarSectionData;
            RobotOM.IRobotLabel barMatL = bar.GetLabel(RobotOM.IRobotLabelType.I_LT_BAR_MATERIAL);
            RobotOM.IRobotMaterialData barMatD = barMatL.Data as RobotOM.IRobotMaterialData;

            // Shape and material failures are likewise collected together before the next early
            // return.
            if (!IsColumnSectionI(barSectData.ShapeType))
            {
                projectData.Element.ResultsImport.ListErrors.Add(EC3.Properties.Resources.Import_IncorrectColumnProfile);
            }

            if (barMatD.Type != RobotOM.IRobotMaterialType.I_MT_STEEL)
            {
                projectData.Element.ResultsImport.ListErrors.Add(EC3.Properties.Resources.Import_IncorrectColumnMaterial);
            }

            if (projectData.Element.ResultsImport.ListErrors.Count > 0)
            {
                return;
            }

            // column base data
            EC3.Data.ColBaseParentData colBase = projectData.Element.ConnData as EC3.Data.ColBaseParentData;
            if (colBase == null)
            {
                return;
            }

            // IsReCalc stays false while the section and material indices change and is set true
            // again before the end plate is sized.
            colBase.IsReCalc = false;

            // create properties of column section
            BraveRex.Data.Section colSect = CreateNewSectionFromRSA(barSectData);

            // Linear search by name: ind ends at the first matching position, or at Count when no
            // section has the imported name.
            int ind = 0;
            while (ind < projectData.General.Sections.Items.Count)
            {
                BraveRex.Data.Section sec = projectData.General.Sections.Items[ind];
                if (sec.Name == colSect.Name)
                {
                    break;
                }

                ind++;
            }

            // With three sections and no name match, ind is 3, the new section is appended at
            // position 3, and Count - 1 also gives 3.
            if (ind >= projectData.General.Sections.Items.Count)
            {
                projectData.General.Sections.Items.Add(colSect);
                colBase.ColumnSection.Index = projectData.General.Sections.Items.Count - 1;
            }
            else
            {
                colBase.ColumnSection.Index = ind;
            }

            // create properties of column material
            BraveRex.Data.Material colMat = CreateNewMaterialFromRSA(barMatD);

            // Same name lookup as for sections: the first matching material is reused, otherwise
            // the imported one is appended and its new index stored.
            int indM = 0;
            while (indM < projectData.General.Materials.Items.Count)
            {
                BraveRex.Data.Material sec = projectData.General.Materials.Items[indM];
                if (sec.Name == colMat.Name)
                {
                    break;
                }

                indM++;
            }

            if (indM >= projectData.General.Materials.Items.Count)
            {
                projectData.General.Materials.Items.Add(colMat);
                colBase.ColumnMaterial.Index = projectData.General.Materials.Items.Count - 1;
            }
            else
            {
                colBase.ColumnMaterial.Index = indM;
            }

            colBase.IsReCalc = true;

            // set distance between anchor bolts
            EC3.Data.BoltData bolts = colBase.AnchorBolts;
            bolts.DistanceLower = bolts.DistanceLower * 1.0;

            // set width and height of end plate
            colBase.EndPlate.Height = colBase.Column.Height * 1.5;
            colBase.EndPlate.Width = colBase.Column.Width * 1.5;

            EC3.Data.ILoadCasesList loadCases = projectData.Issue.CurrentCases;
            // Clearing first leaves only the reactions of this node for the cases read below.
            loadCases.Clear();

            node.GetCalcSupport();
            RobotOM.IRobotReactionServer reac = rsaApp.Project.Structure.Results.Nodes.Reactions;

            // create new loadcases
            RobotOM.IRobotCase lcase = null;
            RobotOM.RobotCaseCollection cases = casesSrv.GetAll();

            // Robot collections are 1-based, so the loop runs from 1 up to and including Count.
            int iLc = 1;
            while (iLc <= cases.Count)
            {
                lcase = cases.Get(iLc) as RobotOM.IRobotCase;
                RobotOM.RobotReactionData reakData = null;

                // Case types other than the three handled here add no load case.
                switch (lcase.Type)
                {
                    case RobotOM.IRobotCaseType.I_CT_SIMPLE:
                        reakData = reac.Value(node.Number, lcase.Number);
                        // Each reaction component is negated before storing, and they are passed
                        // in the order FZ, FY, FX, MX, MY.
                        loadCases.SetReactions(
                            lcase.Name, -reakData.FZ, -reakData.FY, -reakData.FX, -reakData.MX, -reakData.MY);

                        break;
                    case RobotOM.IRobotCaseType.I_CT_COMBINATION:
                        RobotOM.IRobotCaseCombination combination = lcase as RobotOM.IRobotCaseCombination;

                        string infoC = string.Format("", combination.Name);
                        // The label gets one entry per contributing case and factor, with a
                        // separator added between entries but not after the last one.
                        for (int kInd = 1; kInd <= combination.CaseFactors.Count; kInd++)
                        {
                            RobotOM.IRobotCaseFactor caseFact = combination.CaseFactors.Get(kInd);
                            infoC += string.Format("", caseFact.CaseNumber.ToString(), caseFact.Factor.ToString());
                            if (kInd < combination.CaseFactors.Count)
                            {
                                infoC += "";
                            }
                        }

                        reakData = reac.Value(node.Number, lcase.Number);
                        loadCases.SetReactions(
                            infoC, -reakData.FZ, -reakData.FY, -reakData.FX, -reakData.MX, -reakData.MY);

                        break;
                    case RobotOM.IRobotCaseType.I_CT_CODE_COMBINATION:
                        RobotOM.IRobotCodeCombination ccCombination = lcase as RobotOM.IRobotCodeCombination;

                        // A code combination produces one load case per component, each with its
                        // own label and reactions.
                        int indC = 1;
                        while (indC <= ccCombination.Components.Count)
                        {
                            string infoLc = string.Format(
                                EC3.Properties.Resources.Import_CodeCombination,
                                ccCombination.Name,
                                indC.ToString());

                            RobotOM.IRobotCodeCmbComponent codCmpCom = ccCombination.Components.Get(indC);

                            for (int kInd = 1; kInd <= codCmpCom.Count; kInd++)
                            {
                                RobotOM.IRobotCodeCmbFactor fact = codCmpCom.Get(kInd);
                                // Each contributing case adds its case number and its factor,
                                // followed by a semicolon.
                                infoLc += string.Format(@"{0},{1:F2};", fact.CaseNumber.ToString(), fact.Factor.ToString());
                                if (kInd < codCmpCom.Count)
                                {
                                    infoLc += "";
                                }
                            }

                            // ValueEx takes the component index as well, so each component reads
                            // its own reactions rather than those of the whole combination.
                            reakData = reac.ValueEx(node.Number, lcase.Number, indC);
                            loadCases.SetReactions(
                                infoLc, -reakData.FZ, -reakData.FY, -reakData.FX, -reakData.MX, -reakData.MY);

                            indC++;
                        }

                        break;
                    default:
                        break;
                }

                iLc += 1;
            }

            // results
            if (lcase != null)
            {
                projectData.Element.ResultsImport.LoadCaseNumber = string.Format(EC3.Properties.Resources.Import_CaseNumber, lcase.Number.ToString(), lcase.Name);
            }
            projectData.Element.ResultsImport.NodeNumber = node.Number.ToString();
            projectData.Element.ResultsImport.PrimaryNumber = bar.Number.ToString();
        }

        /// <summary>
        /// Checks whether it is I or H beam
        /// </summary>
        /// <param name="name">Shape type</param>
        public virtual bool IsColumnSectionI(RobotOM.IRobotBarSectionShapeType name)
        {
            // Delegates to the base class check, and because the method is virtual a derived
            // importer can accept other column shapes.
            return IsSectionI(name);
        }
    }
}
