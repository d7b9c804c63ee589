/*
 * Checks a tubular truss joint against every load case and builds one result object for the
 * report. Calculate first copies section sizes, material strengths, angles, weld throats, gaps and
 * partial factors from the joint data into shared class fields. It sets these before any per-case
 * call. Each load pass then copies its forces into the result and runs CalcUnityFactor and the
 * failure-mode routines. It turns the resistances they leave into demand/resistance ratios and
 * keeps the largest one on the issue. An extra pass replays the governing case, and geometry
 * warnings and member summaries are then attached.
 */
#region References

using System;
using System.Linq;
using BraveRex.Data;
using EC3.Data;
using BraveRex.Converters;
#endregion References

namespace EC3.Calc
{
    public partial class TubeTrussCalc : BaseCalc
    {
        #region Methods
        /// <summary>Special calculation methods for Tubular truss connection.</summary>
        public override BaseData Calculate(ProjectData data)
        {
            // Init data
            TubeTrussData connData;
            IssueData issue;
            TubeTrussResultData result;
            // ratioMax holds the largest ratio of the pass in progress and is reset after each
            // pass. worstCase is the index of the load case that last raised the issue's ratio.
            double ratioMax = 0;
            int worstCase = 0;
            int first;
            int count;

            // Data
            connData = data.Element.TubeTrussData;
            // The issue is updated in place: by the end its TubeTrussRatio holds the largest ratio
            // found over all load cases.
            issue = data.Issue;
            // The ratio is cleared before any load case is evaluated.
            issue.TubeTrussRatio = 0;
            // Geometry, strength and factor fields are filled only when the element carries
            // tubular truss data. The per-member arrays are recreated on each call, sized 3 for
            // the three diagonal slots.
            if (connData != null)
            {
                // Every per-diagonal array uses the same slot order: slot 0 is Diag2, slot 1 is
                // Diag1 and slot 2 is Diag3. The forces are copied into that order in each load
                // pass.
                diagAngles = new double[3];
                diagWidths = new double[3];
                diagHeights = new double[3];
                diagThicknesses = new double[3];
                diagDiameters = new double[3];
                diagYieldStrengths = new double[3];
                diagAxialForces = new double[3];
                plasticModuli = new double[3];
                braceMaximum = new double[3];
                braceMEd = new double[3];
                weldThickness = new double[3];
                // A new list is made for each call. After the load passes, its messages become
                // result warnings when CheckGeometry returns true.
                geometryMessages = new System.Collections.Generic.List<GeometryMessage>();
                #region Node and plates
                nodeType = connData.Node;
                diagOverlapType = connData.DiagOverlap;
                hasHorizontalPlate = connData.IsHorizontalPlateExist;
                // An absent plate gets thickness 0, so the plate object itself is not read for its
                // thickness.
                horizontalPlateThickness = connData.IsHorizontalPlateExist ? Units.ValueToMilli(connData.HorizontalPlate.Thickness) : 0d;
                hasVerticalPlate = connData.IsVerticalPlateExist;
                verticalPlateThickness = connData.IsVerticalPlateExist ? Units.ValueToMilli(connData.VerticalPlate.Thickness) : 0d;
                #endregion

                #region Chord
                // ChordPosition 0 means the section is turned, so chordWidth takes the section's
                // Height and chordHeight its Width. For example, Height 200 and Width 100 give
                // chordWidth 200 and chordHeight 100.
                chordWidth = connData.ChordPosition == 0 ? Units.ValueToMilli(connData.Chord.Height) : Units.ValueToMilli(connData.Chord.Width);
                chordHeight = connData.ChordPosition == 0 ? Units.ValueToMilli(connData.Chord.Width) : Units.ValueToMilli(connData.Chord.Height);
                chordThickness = Units.ValueToMilli(connData.Chord.WebThickness);
                // Area and plastic modulus are scaled by 1000² and 1000³, the square and cube of
                // the length factor, so they stay in step with the milli-converted lengths.
                chordArea = CellToDouble(GetSectionSX(connData.ChordSection.Selected)) * 1000d * 1000d;
                chordModulus = CellToDouble(GetSectionWyp(connData.ChordSection.Selected)) * 1000d * 1000d * 1000d;
                // Yield resistance and maximum strength depend on both material and section. They
                // share the 1e-09 scale with Young's modulus, so all stresses use one unit.
                chordYieldStrength = connData.ChordMaterial.Selected.GetResistance(connData.ChordSection.Selected) * 1e-09;
                chordMaximum = connData.ChordMaterial.Selected.GetMaximum(connData.ChordSection.Selected) * 1e-09;
                chordYoung = CellToDouble(GetMaterialYoung(connData.ChordMaterial.Selected)) * 1e-09;
                #endregion

                #region Characteristics of diagonals
                // Slot 0 holds Diag2, with the same Position swap of width and height as the
                // chord.
                diagWidths[0] = connData.Diag2Position == 0 ? Units.ValueToMilli(connData.Diag2.Height) : Units.ValueToMilli(connData.Diag2.Width);
                diagHeights[0] = connData.Diag2Position == 0 ? Units.ValueToMilli(connData.Diag2.Width) : Units.ValueToMilli(connData.Diag2.Height);
                diagThicknesses[0] = Units.ValueToMilli(connData.Diag2.WebThickness);
                plasticModuli[0] = CellToDouble(GetSectionWyp(connData.Diag2Section.Selected)) * 1000d * 1000d * 1000d;
                diagYieldStrengths[0] = connData.Diag2Material.Selected.GetResistance(connData.Diag2Section.Selected) * 1e-09;
                braceMaximum[0] = connData.Diag2Material.Selected.GetMaximum(connData.Diag2Section.Selected) * 1e-09;
                // The diagonals take their angles from GetQ2 and GetQ1. Diag3 in slot 2 is fixed
                // at 90 degrees further down.
                diagAngles[0] = GetQ2(connData);
                weldThickness[0] = Units.ValueToMilli(GetWeldThickDiag2(connData));

                diagWidths[1] = connData.Diag1Position == 0 ? Units.ValueToMilli(connData.Diag1.Height) : Units.ValueToMilli(connData.Diag1.Width);
                diagHeights[1] = connData.Diag1Position == 0 ? Units.ValueToMilli(connData.Diag1.Width) : Units.ValueToMilli(connData.Diag1.Height);
                diagThicknesses[1] = Units.ValueToMilli(connData.Diag1.WebThickness);
                plasticModuli[1] = CellToDouble(GetSectionWyp(connData.Diag1Section.Selected)) * 1000d * 1000d * 1000d;
                diagYieldStrengths[1] = connData.Diag1Material.Selected.GetResistance(connData.Diag1Section.Selected) * 1e-09;
                braceMaximum[1] = connData.Diag1Material.Selected.GetMaximum(connData.Diag1Section.Selected) * 1e-09;
                diagAngles[1] = GetQ1(connData);
                weldThickness[1] = Units.ValueToMilli(GetWeldThickDiag1(connData));

                diagWidths[2] = connData.Diag3Position == 0 ? Units.ValueToMilli(connData.Diag3.Height) : Units.ValueToMilli(connData.Diag3.Width);
                diagHeights[2] = connData.Diag3Position == 0 ? Units.ValueToMilli(connData.Diag3.Width) : Units.ValueToMilli(connData.Diag3.Height);
                diagThicknesses[2] = Units.ValueToMilli(connData.Diag3.WebThickness);
                plasticModuli[2] = CellToDouble(GetSectionWyp(connData.Diag3Section.Selected)) * 1000d * 1000d * 1000d;
                diagYieldStrengths[2] = connData.Diag3Material.Selected.GetResistance(connData.Diag3Section.Selected) * 1e-09;
                braceMaximum[2] = connData.Diag3Material.Selected.GetMaximum(connData.Diag3Section.Selected) * 1e-09;
                // Diag3 is always treated as perpendicular to the chord, whatever its data holds.
                diagAngles[2] = 90d;
                weldThickness[2] = Units.ValueToMilli(GetWeldThickDiag3(connData));
                // A circular member keeps its diameter (0 for a rectangular one).
                diagDiameters[0] = IsCircularSection(connData.Diag2Section.Selected) ? diagWidths[0] : 0d;
                diagDiameters[1] = IsCircularSection(connData.Diag1Section.Selected) ? diagWidths[1] : 0d;
                diagDiameters[2] = IsCircularSection(connData.Diag3Section.Selected) ? diagWidths[2] : 0d;
                isCircularChord = IsCircularSection(connData.ChordSection.Selected);
                #endregion

                #region Eccentricity, gaps and safety factors
                // Eccentricity and the three gaps are converted to milli units whatever the node
                // type. The result flags below decide which of them the note shows.
                eccentricity = Units.ValueToMilli(connData.e0);
                gapG = Units.ValueToMilli(GetG(connData));
                gapG1 = Units.ValueToMilli(GetG1(connData));
                gapG2 = Units.ValueToMilli(GetG2(connData));
                // The four partial safety factors all come from the element's code parameters,
                // fetched once per factor.
                gammaM0 = GetGammaM0(GetCodeParameters(data.Element));
                gammaM1 = GetGammaM1(GetCodeParameters(data.Element));
                gammaM2 = GetGammaM2(GetCodeParameters(data.Element));
                gammaM5 = GetGammaM5(GetCodeParameters(data.Element));
                #endregion
            }

            #region Results
            // A new result is made on each call and reused for every load pass. Each pass
            // overwrites its force and ratio fields, so the fields hold the last pass when the
            // method returns.
            result = new TubeTrussResultData();
            // The flags tell which of the joint's dimensions and members the note shows.
            SetIsE0(result, connData != null && connData.ExistEccentricity);
            // Gap g is shown only for a K node and g1 only for a KT node. g2 is shown for both KT
            // and N nodes.
            SetIsG(result, nodeType == TubeTrussData.NodeType.NodeK);
            SetIsG1(result, nodeType == TubeTrussData.NodeType.NodeKT);
            SetIsG2(result, nodeType == TubeTrussData.NodeType.NodeKT || nodeType == TubeTrussData.NodeType.NodeN);
            SetIsDiag1(result, connData != null && connData.IsDiag1Exist);
            SetIsDiag2(result, connData != null && connData.IsDiag2Exist);
            SetIsDiag3(result, connData != null && connData.IsDiag3Exist);
            // The plate flags come from the values read in the data block above.
            result.Is_HorPlate = hasHorizontalPlate;
            result.Is_VerPlate = hasVerticalPlate;
            result.e0 = (ResultDouble)eccentricity;
            result.g = (ResultDouble)gapG;
            result.g1 = (ResultDouble)gapG1;
            result.g2 = (ResultDouble)gapG2;
            result.gammaM0 = (ResultDouble)gammaM0;
            result.gammaM1 = (ResultDouble)gammaM1;
            result.gammaM2 = (ResultDouble)gammaM2;
            result.gammaM5 = (ResultDouble)gammaM5;
            // Weld names follow diagonal numbers, not slots: aw1 reads slot 1 (Diag1) and aw2
            // reads slot 0 (Diag2).
            result.aw1 = (ResultDouble)weldThickness[1];
            result.aw2 = (ResultDouble)weldThickness[0];
            result.aw3 = (ResultDouble)weldThickness[2];
            #endregion

            #region Load cases
            // With 3 load cases, first becomes 0 and count 4, so passes 0, 1 and 2 check each case
            // and pass 3 replays worstCase. With no cases, first stays -1 and count 0, so the
            // single pass at -1 checks issue.TubeTrussForces.
            worstCase = 0;
            ratioMax = 0;
            first = -1;
            count = issue.TubeTrussCases.Cases.Items.Count;
            if (count > 0)
            {
                first = 0;
                count++;
            }
            for (int caseIndex = first; caseIndex < count; caseIndex++)
            {
                // The extra last pass recalculates the governing load case
                TubeTrussForces forces;
                // The force set is picked by index. Index -1 is the lone force set, an index below
                // the case count is that case, and the index just past the end is the governing
                // case.
                if (caseIndex == -1)
                    forces = issue.TubeTrussForces;
                else if (caseIndex < issue.TubeTrussCases.Cases.Items.Count)
                    forces = issue.TubeTrussCases.Cases.Items[caseIndex];
                else
                    forces = issue.TubeTrussCases.Cases.Items[worstCase];

                #region Forces in diagonal and chord
                // As in the other connections' checks, only load cases give the result a name (a lone force set's default name is made from a hidden text).
                result.ForceName = caseIndex == -1 ? null : forces.Name;
                // Chord forces on both sides and diagonal forces are converted by ValueToKilo
                // before they are stored. N01Ed and N02Ed are used again by the chord axial ratios
                // below.
                result.N01Ed = (ResultDouble)Units.ValueToKilo(forces.Chord1Forces.NBarForce);
                result.V01Ed = (ResultDouble)Units.ValueToKilo(forces.Chord1Forces.VBarForce);
                result.M01Ed = (ResultDouble)Units.ValueToKilo(forces.Chord1Forces.Moment);
                result.N02Ed = (ResultDouble)Units.ValueToKilo(forces.Chord2Forces.NBarForce);
                result.V02Ed = (ResultDouble)Units.ValueToKilo(forces.Chord2Forces.VBarForce);
                result.M02Ed = (ResultDouble)Units.ValueToKilo(forces.Chord2Forces.Moment);
                result.N1Ed = (ResultDouble)Units.ValueToKilo(forces.Diag1Forces.NBarForce);
                result.M1Ed = (ResultDouble)Units.ValueToKilo(forces.Diag1Forces.Moment);
                result.N2Ed = (ResultDouble)Units.ValueToKilo(forces.Diag2Forces.NBarForce);
                result.M2Ed = (ResultDouble)Units.ValueToKilo(forces.Diag2Forces.Moment);
                result.N3Ed = (ResultDouble)Units.ValueToKilo(forces.Diag3Forces.NBarForce);
                result.M3Ed = (ResultDouble)Units.ValueToKilo(forces.Diag3Forces.Moment);

                // The axial forces and moments are copied into the shared arrays in slot order
                // (Diag2, Diag1, Diag3) for the ratio loop.
                diagAxialForces[0] = result.N2Ed.Value;
                braceMEd[0] = result.M2Ed.Value;
                diagAxialForces[1] = result.N1Ed.Value;
                braceMEd[1] = result.M1Ed.Value;
                diagAxialForces[2] = result.N3Ed.Value;
                braceMEd[2] = result.M3Ed.Value;
                #endregion

                #region Failure modes
                // CalcUnityFactor runs before the mode calls. Those calls take Beta, gamma, kn,
                // lambdaOv and the resistance arrays from the same result object.
                CalcUnityFactor(result);
                // Each mode call returns a number stored on the result. The ratio loop treats a
                // value above zero as that mode being in force for this node.
                result.nForceChordFaceFailure = CountForceChordFaceFailure(nodeType, result.Beta, result.gamma, result.kn, result.n_, result.lambdaOv, result.NRdCHFF);
                result.nMomentChordFaceFailure = CountMomentChordFaceFailure(nodeType, result.Beta, result.kn, result.n_, result.MRdCHFF);
                result.nForcePunchingShearFailure = CountForcePunchingShearFailure(nodeType, result.Beta, result.gamma, result.bep, result.lambdaOv, result.NRdPSF);
                result.nForceBraceFailure = CountForceBraceFailure(nodeType, result.Beta, result.beff, result.lambdaOv, result.beov, result.NRdBF);
                result.nMomentBraceFailure = CountMomentBraceFailure(result.Beta, result.beff, result.MRdBF);
                result.nForceChordShearFailure = CalcChordShear(nodeType, result.Beta, result.lambdaOv, result.VEd, result.alpha, result.Av, result.VplRd, result.N0Rd, result.NRdCHS);
                result.nForceChordSideWallBuckling = CalcChordSideWall(nodeType, result.Beta, result.oIo, result.X, result.Lambda, result.fb, result.NRdCHSWB);
                result.nMomentChordSideWallCrushing = CalculateSideWallMoments(nodeType, result.Beta, result.MRdCHSWC);
                // CalculateTransitionValues gets Beta and four resistance arrays; its effect on
                // them is not seen here.
                CalculateTransitionValues(result.Beta, result.NRdCHFF, result.NRdCHSWB, result.NRdCHS, result.NRdINT);
                #endregion

                #region Ratios
                // For each slot, a ratio is |demand| / resistance, made only when its mode count
                // is above zero and the resistance Exists. For example, NEd -120 kN against
                // NRdCHFF 300 gives 0.4. Each ratio may raise ratioMax.
                for (int i = 0; i < 3; i++)
                {
                    if (result.nForceChordFaceFailure > 0 && result.NRdCHFF[i].Exist)
                    {
                        result.ratNEdNRdCHFF[i].Value = Math.Abs(diagAxialForces[i]) / result.NRdCHFF[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdCHFF[i].Value, ratioMax);
                    }
                    if (result.nMomentChordFaceFailure > 0 && result.MRdCHFF[i].Exist)
                    {
                        result.ratMEdMRdCHFF[i].Value = Math.Abs(braceMEd[i]) / result.MRdCHFF[i].Value;
                        ratioMax = Math.Max(result.ratMEdMRdCHFF[i].Value, ratioMax);
                    }
                    // The combined check adds the axial and moment ratios. For example, 0.4 + 0.35
                    // = 0.75, and it is made only when both ratios were computed for that slot.
                    if (result.nForceChordFaceFailure > 0 && result.nMomentChordFaceFailure > 0 && result.NRdCHFF[i].Exist && result.MRdCHFF[i].Exist)
                    {
                        result.ratNEdNRdMEdMRdCHFF[i].Value = result.ratNEdNRdCHFF[i].Value + result.ratMEdMRdCHFF[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdMEdMRdCHFF[i].Value, ratioMax);
                    }
                    if (result.nForcePunchingShearFailure > 0 && result.NRdPSF[i].Exist)
                    {
                        result.ratNEdNRdPSF[i].Value = Math.Abs(diagAxialForces[i]) / result.NRdPSF[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdPSF[i].Value, ratioMax);
                    }
                    if (result.nForceBraceFailure > 0 && result.NRdBF[i].Exist)
                    {
                        result.ratNEdNRdBF[i].Value = Math.Abs(diagAxialForces[i]) / result.NRdBF[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdBF[i].Value, ratioMax);
                    }
                    if (result.nMomentBraceFailure > 0 && result.MRdBF[i].Exist)
                    {
                        result.ratMEdMRdBF[i].Value = Math.Abs(braceMEd[i]) / result.MRdBF[i].Value;
                        ratioMax = Math.Max(result.ratMEdMRdBF[i].Value, ratioMax);
                    }
                    if (result.nForceBraceFailure > 0 && result.nMomentBraceFailure > 0 && result.NRdBF[i].Exist && result.MRdBF[i].Exist)
                    {
                        result.ratNEdNRdMEdMRdBF[i].Value = result.ratNEdNRdBF[i].Value + result.ratMEdMRdBF[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdMEdMRdBF[i].Value, ratioMax);
                    }
                    // The chord shear mode gates three ratios: diagonal axial against NRdCHS,
                    // chord axial against N0Rd, and shear VEd against VplRd.
                    if (result.nForceChordShearFailure > 0)
                    {
                        if (result.NRdCHS[i].Exist)
                        {
                            result.ratNEdNRdCHS[i].Value = Math.Abs(diagAxialForces[i]) / result.NRdCHS[i].Value;
                            ratioMax = Math.Max(result.ratNEdNRdCHS[i].Value, ratioMax);
                        }
                        if (result.N0Rd[i].Exist)
                        {
                            // Slot 0 (Diag2) divides the larger chord force magnitude by N0Rd,
                            // slot 1 (Diag1) uses N02Ed and slot 2 (Diag3) uses N01Ed. For
                            // example, N01Ed -500 and N02Ed 300 with N0Rd 1000 give 0.5 for slot
                            // 0.
                            switch (i)
                            {
                                case 0:
                                    result.ratN0EdN0Rd[i].Value = Math.Abs(Math.Max(Math.Abs(result.N01Ed.Value), Math.Abs(result.N02Ed.Value))) / result.N0Rd[i].Value;
                                    break;
                                case 1:
                                    result.ratN0EdN0Rd[i].Value = Math.Abs(result.N02Ed.Value) / result.N0Rd[i].Value;
                                    break;
                                case 2:
                                    result.ratN0EdN0Rd[i].Value = Math.Abs(result.N01Ed.Value) / result.N0Rd[i].Value;
                                    break;
                            }
                            ratioMax = Math.Max(result.ratN0EdN0Rd[i].Value, ratioMax);
                        }
                        if (result.VplRd[i].Exist)
                        {
                            // Here the slot gets a new ResultDouble, while the other ratios set
                            // the Value of the existing entry.
                            result.ratVEdVplRd[i] = (ResultDouble)(Math.Abs(result.VEd[i].Value) / result.VplRd[i].Value);
                            ratioMax = Math.Max(result.ratVEdVplRd[i].Value, ratioMax);
                        }
                    }
                    if (result.nForceChordSideWallBuckling > 0 && result.NRdCHSWB[i].Exist)
                    {
                        result.ratNEdNRdCHSWB[i].Value = Math.Abs(diagAxialForces[i]) / result.NRdCHSWB[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdCHSWB[i].Value, ratioMax);
                    }
                    // Web yielding is gated by nForceChordWebYielding, which no call in this
                    // method assigns.
                    if (result.nForceChordWebYielding > 0 && result.NRdCHWY[i].Exist)
                    {
                        result.ratNEdNRdCHWY[i].Value = Math.Abs(diagAxialForces[i]) / result.NRdCHWY[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdCHWY[i].Value, ratioMax);
                    }
                    if (result.nMomentChordSideWallCrushing > 0 && result.MRdCHSWC[i].Exist)
                    {
                        result.ratMEdMRdCHSWC[i].Value = Math.Abs(braceMEd[i]) / result.MRdCHSWC[i].Value;
                        ratioMax = Math.Max(result.ratMEdMRdCHSWC[i].Value, ratioMax);
                    }
                    // This ratio has no mode count gate: it is made whenever NRdINT Exists for the
                    // slot.
                    if (result.NRdINT[i].Exist)
                    {
                        result.ratNEdNRdINT[i].Value = Math.Abs(diagAxialForces[i]) / result.NRdINT[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdINT[i].Value, ratioMax);
                    }
                }
                #endregion

                // The weld checks receive ratioMax by reference, so weld ratios can become the
                // governing ratio of the pass.
                CheckWelds(result.Welds, ref ratioMax);

                #region Look for most heavy forces
                // Only real passes whose index is below the case count may update the issue, so
                // the replay pass never does. With no cases, index -1 is below 0 and counts. The
                // strict comparison keeps the earlier case on ties. If every ratio is 0, worstCase
                // stays 0.
                if (caseIndex < issue.TubeTrussCases.Cases.Items.Count && issue.TubeTrussRatio < ratioMax)
                {
                    issue.TubeTrussRatio = ratioMax;
                    worstCase = caseIndex;
                }
                #endregion
                // The reset makes each case compete with its own ratios only.
                ratioMax = 0;
            }
            #endregion

            #region TubeTrussCloseConn results
            // Warnings are added only when CheckGeometry returns true; each message is stored as
            // its condition text.
            if (CheckGeometry())
            {
                foreach (GeometryMessage message in geometryMessages)
                {
                    result.Warnings.Add(message.GetConditionText());
                }
            }
            // The member summaries use the selected sections and materials. Both plate summaries
            // are built even when a plate is absent; Is_HorPlate and Is_VerPlate tell the note
            // which to show.
            result.Chord = new ProfileResultData(connData.ChordSection.Selected, connData.ChordMaterial.Selected, ForcesApply.Web);
            result.Diag1 = new ProfileResultData(connData.Diag1Section.Selected, connData.Diag1Material.Selected, ForcesApply.Web);
            result.Diag2 = new ProfileResultData(connData.Diag2Section.Selected, connData.Diag2Material.Selected, ForcesApply.Web);
            result.Diag3 = new ProfileResultData(connData.Diag3Section.Selected, connData.Diag3Material.Selected, ForcesApply.Web);
            result.HorPlate = new PlateResultData(connData.HorizontalPlate, connData.HorizontalPlateMaterial.Selected);
            result.VerPlate = new PlateResultData(connData.VerticalPlate, connData.VerticalPlateMaterial.Selected);
            #endregion
            // With load cases present, the returned result holds the governing case's forces and
            // ratios from the replay pass.
            return result;
        }
        #endregion
    }
}
