/*
 * Imports a two-bar tube end-plate joint from a Robot model into the project. It checks the
 * selected bars, finds their shared node, and copies their sections and materials into the
 * end-plate data. It then writes the bar-end internal forces of every load case and combination
 * into the current case list. A second routine swaps the primary and secondary bars after an
 * import: their stored forces and bar numbers trade places. UpdateConnection fills the
 * ResultsImport values that ChangeBarsConnection later reads, so it must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using EC3.ImportRSA;
using EC3.Data;
using BraveRex.Data;

using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;
using EC3;

namespace EC3.ImportRSA
{
    /// <summary>
    /// Uses the selection, bar, case and force services inherited from ConnImport (selBars,
    /// barsSrv, casesSrv, barsForces) and reports problems by appending to
    /// ResultsImport.ListErrors.
    /// </summary>
    class TubeEndplateImport : ConnImport
    {
        /// <summary>
        /// Validates the selection, then fills the end-plate sections and materials and the case
        /// forces. Bar 0 becomes the lower column and bar 1 the upper one. Any validation error
        /// stops the import before project data is changed, except for the early selection-count
        /// return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateConnection(ProjectData data)
        {
            // Every later step indexes bars 0 and 1 directly, so any other count returns at once
            // with only this error.
            if (selBars.Count != 2)
            {
                data.Element.ResultsImport.ListErrors.Add(EC3.Properties.Resources.Import_IncorrectSelection);
                return;
            }
            int jointNode = -1;
            // Each bar's nine local-matrix outputs are kept as three vectors, one per list,
            // indexed by bar order.
            List<Vector3D> vecN1 = new List<Vector3D>();
            List<Vector3D> vecN2 = new List<Vector3D>();

            List<Vector3D> vecLocal1 = new List<Vector3D>();
            // The Robot collection is 1-based, hence j from 1 to Count and bars[j - 1].
            RobotOM.IRobotCollection barsColl = barsSrv.GetMany(selBars);
            List<RobotOM.RobotBar> bars = new List<RobotOM.RobotBar>();
            for (int j = 1; j <= barsColl.Count; j++)
            {
                bars.Add(barsColl.Get(j) as RobotOM.RobotBar);
                //Get Local Vector
                double x = 0,
                    y = 0,
                    zComp = 0,
                    sLength = 0,
                    gamma = 0,
                    anGam = 0,
                    mtrx0 = 0,
                    mtrx1 = 0,
                    mtrx2 = 0;
                // The nine out values are grouped three by three into vecN1, vecN2 and vecLocal1
                // below, whatever their local names suggest.
                bars[j - 1].GetLocalMtx(
                    out x,
                    out y,
                    out zComp,
                    out sLength,
                    out gamma,
                    out anGam,
                    out mtrx0,
                    out mtrx1,
                    out mtrx2);
                vecN1.Add(new Vector3D(x, y, zComp));
                vecN2.Add(new Vector3D(sLength, gamma, anGam));
                vecLocal1.Add(new Vector3D(mtrx0, mtrx1, mtrx2));
            }
            //Are bars in contact
            if (bars[0].StartNode == bars[1].StartNode)
                jointNode = bars[0].StartNode;
            else if (bars[0].StartNode == bars[1].EndNode)
                jointNode = bars[0].StartNode;
            else if (bars[0].EndNode == bars[1].StartNode)
                jointNode = bars[0].EndNode;
            else if (bars[0].EndNode == bars[1].EndNode)
                jointNode = bars[0].EndNode;
            // jointNode stays -1 when none of the four start/end pairings match. Example: bar 0
            // runs 3→7 and bar 1 runs 7→9, so EndNode equals StartNode and the joint is node 7.
            // The error is only recorded here; the method goes on to the other checks and stops at
            // the error-count test.
            if (jointNode == -1) //Если между элементами нет общего узла
            {
                data.Element.ResultsImport.ListErrors.Add(EC3.Properties.Resources.Import_HaveNotCommonNode);
            }
            // All three vector pairs must pass AreParallelVectors; a single failing pair adds one
            // positions error.
            if (!AreParallelVectors(vecN1[0], vecN1[1]) || !AreParallelVectors(vecN2[0], vecN2[1]) || !AreParallelVectors(vecLocal1[0], vecLocal1[1]))
            {
                data.Element.ResultsImport.ListErrors.Add(EC3.Properties.Resources.Import_IncorrectBarsPositions);
            }
            List<RobotOM.IRobotLabel> sectLab = new List<RobotOM.IRobotLabel>();
            List<RobotOM.IRobotLabel> matLab = new List<RobotOM.IRobotLabel>();
            foreach (RobotOM.RobotBar bar in bars)
            {
                sectLab.Add(bar.GetLabel(RobotOM.IRobotLabelType.I_LT_BAR_SECTION));
                matLab.Add(bar.GetLabel(RobotOM.IRobotLabelType.I_LT_BAR_MATERIAL));
            }
            List<RobotOM.IRobotBarSectionData> sects = new List<RobotOM.IRobotBarSectionData>();
            List<RobotOM.IRobotMaterialData> matsLocal = new List<RobotOM.IRobotMaterialData>();
            // Exactly two entries exist, so index l matches bar order: 0 for the lower column, 1
            // for the upper.
            for (int l = 0; l < 2; l++)
            {
                sects.Add(sectLab[l].Data as RobotOM.IRobotBarSectionData);
                matsLocal.Add(matLab[l].Data as RobotOM.IRobotMaterialData);
            }
            // Each bar is checked separately, so two bad profiles add the same message twice.
            if (!IsCorrectShapeType(sects[0].ShapeType))
            {
                data.Element.ResultsImport.ListErrors.Add(EC3.Properties.Resources.Import_IncorrectBeamsProfile);
            }
            if (!IsCorrectShapeType(sects[1].ShapeType))
            {
                data.Element.ResultsImport.ListErrors.Add(EC3.Properties.Resources.Import_IncorrectBeamsProfile);
            }
            if (matsLocal[0].Type != RobotOM.IRobotMaterialType.I_MT_STEEL)
            {
                data.Element.ResultsImport.ListErrors.Add(EC3.Properties.Resources.Import_IncorrectBeamsMaterial);
            }
            if (matsLocal[1].Type != RobotOM.IRobotMaterialType.I_MT_STEEL)
            {
                data.Element.ResultsImport.ListErrors.Add(EC3.Properties.Resources.Import_IncorrectBeamsMaterial);
            }
            // Count includes any errors already in the list before this call, not only those added
            // here.
            if (data.Element.ResultsImport.ListErrors.Count > 0)
                return;

            // A ConnData that does not implement ITubeEndPlateImport ends the import silently,
            // with no error recorded.
            EC3.Data.ITubeEndPlateImport endPl = data.Element.ConnData as EC3.Data.ITubeEndPlateImport;
            if (endPl == null)
                return;
            //Connection constains endplate
            data.Element.ConnData.IsReCalc = false;
            // IsReCalc was cleared just above and stays false while the four setters run. It is
            // set back to true before SetParameters.
            MultiSelectableCollection<Section> sections = data.General.Sections;
            MultiSelectableCollection<BraveRex.Data.Material> materials = data.General.Materials;

            // A section is matched by Name only; a match reuses the existing index, otherwise the
            // new one is appended and its index is Count - 1. Example: with 4 sections and no
            // match, the new section gets index 4.
            Section sect1 = CreateNewSectionFromRSA(sects[0]);
            int firstSect = -1;
            for (int l = 0; l < sections.Items.Count; l++)
            {
                if (sections.Items[l].Name == sect1.Name)
                {
                    firstSect = l;
                    break;
                }
            }
            if (firstSect != -1)
            {
                endPl.SetColumnLow(firstSect);
            }
            else
            {
                sections.Items.Add(sect1);
                endPl.SetColumnLow(sections.Items.Count - 1);
            }

            // Materials use the same name lookup and append rule as sections, applied to bar 0's
            // material.
            BraveRex.Data.Material material = CreateNewMaterialFromRSA(matsLocal[0]);
            int mat1 = -1;
            for (int l = 0; l < materials.Items.Count; l++)
            {
                if (materials.Items[l].Name == material.Name)
                {
                    mat1 = l;
                    break;
                }
            }
            if (mat1 != -1)
            {
                endPl.SetMaterialLow(mat1);
            }
            else
            {
                materials.Items.Add(material);
                endPl.SetMaterialLow(materials.Items.Count - 1);
            }

            // If both bars share a section name, bar 0's section added above is found here and
            // reused, so no duplicate is appended.
            Section sect2 = CreateNewSectionFromRSA(sects[1]);
            int sect2n = -1;
            for (int l = 0; l < sections.Items.Count; l++)
            {
                if (sections.Items[l].Name == sect2.Name)
                {
                    sect2n = l;
                    break;
                }
            }
            if (sect2n != -1)
            {
                endPl.SetColumnUp(sect2n);
            }
            else
            {
                sections.Items.Add(sect2);
                endPl.SetColumnUp(sections.Items.Count - 1);
            }

            BraveRex.Data.Material material2 = CreateNewMaterialFromRSA(matsLocal[1]);
            int mat2 = -1;
            for (int l = 0; l < materials.Items.Count; l++)
            {
                if (materials.Items[l].Name == material2.Name)
                {
                    mat2 = l;
                    break;
                }
            }
            if (mat2 != -1)
            {
                endPl.SetMaterialUp(mat2);
            }
            else
            {
                materials.Items.Add(material2);
                endPl.SetMaterialUp(materials.Items.Count - 1);
            }

            // SetParameters runs only after all four indices are set and IsReCalc is true again.
            data.Element.ConnData.IsReCalc = true;
            endPl.SetParameters();
            // Clearing first means each import replaces the earlier case list rather than adding
            // to it.
            data.Issue.CurrentCases.Clear();

            RobotOM.IRobotCase loadCase = null;
            //Get forces
            double[] Nedmax = new double[2];
            double[] Vedymax = new double[2];
            double[] Medzmax = new double[2];
            //Get LoadCases
            RobotOM.RobotCaseCollection loadCases = casesSrv.GetAll();
            // The case collection is 1-based. loadCase keeps the last case visited after the loop,
            // including skipped case types.
            for (int k = 1; k <= loadCases.Count; k++)
            {
                loadCase = loadCases.Get(k) as RobotOM.IRobotCase;
                RobotOM.IRobotCaseType loadCaseType = loadCase.Type;
                switch (loadCaseType)
                {
                    case RobotOM.IRobotCaseType.I_CT_SIMPLE:
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                // The position is 0 when the joint is the bar's start node and 1
                                // otherwise, so forces are read at the bar end at the joint.
                                RobotOM.RobotBarForceData forc = barsForces.Value(bars[i].Number, loadCase.Number, bars[i].StartNode == jointNode ? 0d : 1d);
                                Nedmax[i] = -forc.FX;
                                // Shear keeps the Robot sign at a start-node joint and is flipped
                                // at an end-node joint. Example: FZ = 12 at an end joint gives
                                // -12. Axial force and moment are always negated.
                                Vedymax[i] = (bars[i].StartNode == jointNode ? 1d : -1d) * forc.FZ;
                                Medzmax[i] = -forc.MY;
                            }
                            data.Issue.CurrentCases.SetForces(loadCase.Name, Nedmax[0], Vedymax[0], Medzmax[0],
                                Nedmax[1], Vedymax[1], Medzmax[1]);
                        }
                        break;
                    case RobotOM.IRobotCaseType.I_CT_COMBINATION:
                        {
                            RobotOM.IRobotCaseCombination comb = loadCase as RobotOM.IRobotCaseCombination;
                            // The description is the combination name followed by every case
                            // factor, joined by ", " with no trailing separator.
                            string caseDescr = string.Format("{0}: ", comb.Name);
                            for (int i = 1; i <= comb.CaseFactors.Count; i++)
                            {
                                RobotOM.IRobotCaseFactor combComp = comb.CaseFactors.Get(i);
                                caseDescr += string.Format("СЗ{0}={1}", combComp.CaseNumber.ToString(), combComp.Factor.ToString());
                                if (i < comb.CaseFactors.Count)
                                    caseDescr += ", ";
                            }
                            for (int b = 0; b < 2; b++)
                            {
                                RobotOM.RobotBarForceData forc = barsForces.Value(bars[b].Number, loadCase.Number, bars[b].StartNode == jointNode ? 0d : 1d);
                                Nedmax[b] = -forc.FX;
                                Vedymax[b] = (bars[b].StartNode == jointNode ? 1d : -1d) * forc.FZ;
                                Medzmax[b] = -forc.MY;
                            }
                            data.Issue.CurrentCases.SetForces(caseDescr, Nedmax[0], Vedymax[0], Medzmax[0],
                                Nedmax[1], Vedymax[1], Medzmax[1]);
                        }
                        break;
                    case RobotOM.IRobotCaseType.I_CT_CODE_COMBINATION:
                        {
                            // A code combination yields one SetForces call per component. Each
                            // call carries its own description, which restarts from the name and
                            // the 1-based component index.
                            RobotOM.IRobotCodeCombination comb = loadCase as RobotOM.IRobotCodeCombination;
                            string caseDescr = "";
                            for (int j = 1; j <= comb.Components.Count; j++)
                            {
                                caseDescr = string.Format("{0} ({1}): ", comb.Name, j.ToString());
                                RobotOM.IRobotCodeCmbComponent codeCmbComponent = comb.Components.Get(j);
                                for (int i = 1; i <= codeCmbComponent.Count; i++)
                                {
                                    RobotOM.IRobotCodeCmbFactor codeCmbFactor = codeCmbComponent.Get(i);
                                    caseDescr += string.Format("СЗ={0}={1}", codeCmbFactor.CaseNumber.ToString(), codeCmbFactor.Factor.ToString());
                                    if (i < codeCmbComponent.Count)
                                        caseDescr += ", ";
                                }
                                for (int b = 0; b < 2; b++)
                                {
                                    // ValueEx reads the forces of component j, using the same
                                    // joint-end position and sign rules as simple cases.
                                    RobotOM.RobotBarForceData forc = barsForces.ValueEx(bars[b].Number, loadCase.Number, j, bars[b].StartNode == jointNode ? 0d : 1d);
                                    Nedmax[b] = -forc.FX;
                                    Vedymax[b] = (bars[b].StartNode == jointNode ? 1d : -1d) * forc.FZ;
                                    Medzmax[b] = -forc.MY;
                                }
                                data.Issue.CurrentCases.SetForces(caseDescr, Nedmax[0], Vedymax[0], Medzmax[0],
                                    Nedmax[1], Vedymax[1], Medzmax[1]);
                            }
                        }
                        break;
                    // Mobile cases and every other unlisted case type add no forces.
                    case RobotOM.IRobotCaseType.I_CT_MOBILE:
                        break;
                    default:
                        break;
                }
            }
            // The reported case is the last one in the collection, not necessarily one that
            // produced forces.
            if (loadCase != null)
                data.Element.ResultsImport.LoadCaseNumber = string.Format("{0}: {1}", loadCase.Number.ToString(), loadCase.Name);
            data.Element.ResultsImport.NodeNumber = jointNode.ToString();
            data.Element.ResultsImport.PrimaryNumber = bars[0].Number.ToString();
            data.Element.ResultsImport.SecondaryNumber = bars[1].Number.ToString();
            // The bar numbers stored here are what ChangeBarsConnection swaps.
            data.Element.ResultsImport.IsChangeBars = true;
        }

        /// <summary>
        /// The base version rejects every shape type. UpdateConnection needs an override that
        /// accepts profiles; otherwise each bar adds a profile error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsCorrectShapeType(RobotOM.IRobotBarSectionShapeType shapeType)
        {
            return false;
        }

        /// <summary>
        /// Swaps the primary and secondary roles recorded by UpdateConnection: their stored forces
        /// and bar numbers trade places.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ChangeBarsConnection(ProjectData data)
        {
            EC3.Data.ITubeEndPlateImport endPl = data.Element.ConnData as EC3.Data.ITubeEndPlateImport;
            if (endPl == null)
            {
                return;
            }
            // Both numbers are read before either is written, so the swap at the end does not lose
            // a value.
            string primaryNumber = data.Element.ResultsImport.PrimaryNumber;
            string secondaryNumber = data.Element.ResultsImport.SecondaryNumber;
            EC3.Data.IConnectionEndplates force =
                data.Issue.CurrentForce as EC3.Data.IConnectionEndplates;
            if (force == null)
            {
                return;
            }
            // Both force triples are read before any setter runs; otherwise the second setter
            // would copy values already overwritten.
            double primN = 0, primV = 0, primM = 0, secN = 0, secV = 0, secM = 0;
            data.Element.ResultsImport.GetPrimaryForces(out primN, out primV, out primM);
            data.Element.ResultsImport.GetSecondaryForces(out secN, out secV, out secM);
            // The current force object takes the former secondary forces, which become the primary
            // ones after the swap.
            force.SetForces(secN, secV, secM);
            data.Element.ResultsImport.SetSecondaryForces(primN, primV, primM);
            data.Element.ResultsImport.SetPrimaryForces(secN, secV, secM);
            // The numbers saved at the start are assigned crosswise to complete the swap.
            data.Element.ResultsImport.PrimaryNumber = secondaryNumber;
            data.Element.ResultsImport.SecondaryNumber = primaryNumber;
        }
    }
}
