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
            double ratioMax = 0;
            int worstCase = 0;
            int first;
            int count;

            // Data
            connData = data.Element.ConnData as TubeTrussData;
            issue = data.Issue;
            // SigmaMax is cleared before any load case is evaluated.
            issue.SigmaMax = 0;
            if (connData != null)
            {
                #region Node and plates
                nodeType = connData.Type;
                configuration = connData.Configuration;
                isHorizontalPlate = connData.IsHorizontalPlateExist;
                // Plate dimensions are zero when the plate is absent. This keeps later formulas
                // defined without a separate presence test.
                horizontalPlateLength = connData.IsHorizontalPlateExist ? Units.ValueToMilli(connData.HorizontalPlate.Length) : 0d;
                horizontalPlateWidth = connData.IsHorizontalPlateExist ? Units.ValueToMilli(connData.HorizontalPlate.Width) : 0d;
                horizontalPlateThickness = connData.IsHorizontalPlateExist ? Units.ValueToMilli(connData.HorizontalPlate.Thickness) : 0d;
                isVerticalPlate = connData.IsVerticalPlateExist;
                verticalPlateLength = connData.IsVerticalPlateExist ? Units.ValueToMilli(connData.VerticalPlate.Length) : 0d;
                verticalPlateWidth = connData.IsVerticalPlateExist ? Units.ValueToMilli(connData.VerticalPlate.Width) : 0d;
                verticalPlateThickness = connData.IsVerticalPlateExist ? Units.ValueToMilli(connData.VerticalPlate.Thickness) : 0d;
                #endregion

                #region Chord
                // Position 0 swaps width and height, so chordWidth always means the dimension
                // across the chord face in the joint plane.
                chordWidth = (int)connData.ChordPosition == 0 ? Units.ValueToMilli(connData.Chord.Height) : Units.ValueToMilli(connData.Chord.Width);
                chordHeight = (int)connData.ChordPosition == 0 ? Units.ValueToMilli(connData.Chord.Width) : Units.ValueToMilli(connData.Chord.Height);
                chordThickness = Units.ValueToMilli(connData.Chord.Thickness);
                // Section values are scaled by powers of 1000 per dimension: area by 1e6, modulus
                // by 1e9. This puts them on the same millimetre basis as the geometry.
                chordArea = connData.ChordSection.Selected.GetA().Value * 1000d * 1000d;
                chordModulus = connData.ChordSection.Selected.GetWpl().Value * 1000d * 1000d * 1000d;
                // Strengths are multiplied by 1e-9. For example, 235e6 becomes 0.235, which is
                // consistent with kN forces over mm² areas.
                chordResistance = connData.ChordMaterial.Selected.GetResistance(connData.ChordSection.Selected) * 1e-09;
                chordMaximum = connData.ChordMaterial.Selected.GetMaximum(connData.ChordSection.Selected) * 1e-09;
                chordElasticity = connData.ChordMaterial.Selected.E.Value * 1e-09;
                #endregion

                #region Characteristics of diagonals
                // Same swap rule as the chord: position 0 exchanges the section's width and
                // height.
                braceWidth[0] = (int)connData.Diag2Position == 0 ? Units.ValueToMilli(connData.Diag2.Height) : Units.ValueToMilli(connData.Diag2.Width);
                braceHeight[0] = (int)connData.Diag2Position == 0 ? Units.ValueToMilli(connData.Diag2.Width) : Units.ValueToMilli(connData.Diag2.Height);
                braceThickness[0] = Units.ValueToMilli(connData.Diag2.Thickness);
                braceModulus[0] = connData.Diag2Section.Selected.GetWel().Value * 1000d * 1000d * 1000d;
                braceResistance[0] = connData.Diag2Material.Selected.GetResistance(connData.Diag2Section.Selected) * 1e-09;
                braceMaximum[0] = connData.Diag2Material.Selected.GetMaximum(connData.Diag2Section.Selected) * 1e-09;
                braceAngle[0] = connData.Diag2Angle;
                weldThickness[0] = Units.ValueToMilli(connData.Diag2Weld);

                braceWidth[1] = (int)connData.Diag1Position == 0 ? Units.ValueToMilli(connData.Diag1.Height) : Units.ValueToMilli(connData.Diag1.Width);
                braceHeight[1] = (int)connData.Diag1Position == 0 ? Units.ValueToMilli(connData.Diag1.Width) : Units.ValueToMilli(connData.Diag1.Height);
                braceThickness[1] = Units.ValueToMilli(connData.Diag1.Thickness);
                braceResistance[1] = connData.Diag1Material.Selected.GetResistance(connData.Diag1Section.Selected) * 1e-09;
                braceMaximum[1] = connData.Diag1Material.Selected.GetMaximum(connData.Diag1Section.Selected) * 1e-09;
                braceAngle[1] = connData.Diag1Angle;
                weldThickness[1] = Units.ValueToMilli(connData.Diag1Weld);

                braceWidth[2] = (int)connData.Diag3Position == 0 ? Units.ValueToMilli(connData.Diag3.Height) : Units.ValueToMilli(connData.Diag3.Width);
                braceHeight[2] = (int)connData.Diag3Position == 0 ? Units.ValueToMilli(connData.Diag3.Width) : Units.ValueToMilli(connData.Diag3.Height);
                braceThickness[2] = Units.ValueToMilli(connData.Diag3.Thickness);
                braceResistance[2] = connData.Diag3Material.Selected.GetResistance(connData.Diag3Section.Selected) * 1e-09;
                braceMaximum[2] = connData.Diag3Material.Selected.GetMaximum(connData.Diag3Section.Selected) * 1e-09;
                // Diag3 is always taken at 90 degrees to the chord, whatever its input angle.
                braceAngle[2] = 90d;
                weldThickness[2] = Units.ValueToMilli(connData.Diag3Weld);
                #endregion

                #region Eccentricity, gaps and safety factors
                e0 = Units.ValueToMilli(connData.e0);
                gap1 = Units.ValueToMilli(connData.Gap1);
                gap2 = Units.ValueToMilli(connData.Gap2);
                gap3 = Units.ValueToMilli(connData.Gap3);
                gammaM0 = issue.Element.SafetyFactors.GammaM0;
                gammaM1 = issue.Element.SafetyFactors.GammaM1;
                gammaM2 = issue.Element.SafetyFactors.GammaM2;
                gammaM5 = issue.Element.SafetyFactors.GammaM5;
                #endregion
            }

            #region Results
            result = new TubeTrussResultData();
            // These flags group node types so that result fields can be shown or hidden per joint
            // family. K, Y and N share one group, and the T node is excluded by IsNotNodeT.
            result.IsNodeKYN = nodeType == TubeTrussData.NodeType.NodeK || nodeType == TubeTrussData.NodeType.NodeY || nodeType == TubeTrussData.NodeType.NodeN;
            result.IsNodeK = nodeType == TubeTrussData.NodeType.NodeK;
            result.IsNodeKT = nodeType == TubeTrussData.NodeType.NodeKT;
            result.IsNodeYN = nodeType == TubeTrussData.NodeType.NodeY || nodeType == TubeTrussData.NodeType.NodeN;
            result.IsNodeKYX = nodeType == TubeTrussData.NodeType.NodeK || nodeType == TubeTrussData.NodeType.NodeY || nodeType == TubeTrussData.NodeType.NodeX;
            result.IsNotNodeT = !(nodeType == TubeTrussData.NodeType.NodeT);
            result.IsNodeYTN = nodeType == TubeTrussData.NodeType.NodeY || nodeType == TubeTrussData.NodeType.NodeT || nodeType == TubeTrussData.NodeType.NodeN;
            result.HasHorizontalPlate = isHorizontalPlate;
            result.HasVerticalPlate = isVerticalPlate;
            result.e0 = (ResultDouble)e0;
            result.g1 = (ResultDouble)gap1;
            result.g2 = (ResultDouble)gap2;
            result.g3 = (ResultDouble)gap3;
            result.gammaM0 = (ResultDouble)gammaM0;
            result.gammaM1 = (ResultDouble)gammaM1;
            result.gammaM2 = (ResultDouble)gammaM2;
            result.gammaM5 = (ResultDouble)gammaM5;
            // aw1 reads slot 1 and aw2 reads slot 0, because slot 0 holds Diag2 and slot 1 holds
            // Diag1.
            result.aw1 = (ResultDouble)weldThickness[1];
            result.aw2 = (ResultDouble)weldThickness[0];
            result.aw3 = (ResultDouble)weldThickness[2];
            #endregion

            #region Load cases
            worstCase = 0;
            ratioMax = 0;
            // The default of -1 selects the issue's own single force set when no load cases exist.
            first = -1;
            count = issue.TubeTrussCases.Cases.Items.Count;
            if (count > 0)
            {
                first = 0;
                // This adds the extra pass that recalculates the worst case. Without it, result
                // would keep the forces and ratios of the last case rather than the governing one.
                count++;
            }
            // With no load cases, first is -1 and count is 0, so the loop runs once using
            // issue.TubeTrussForces. With N cases it runs N + 1 times: for 3 cases it visits 0, 1
            // and 2, then 3 repeats Items[worstCase]. This leaves the result object holding the
            // governing case's values when the loop ends.
            for (int caseIndex = first; caseIndex < count; caseIndex++)
            {
                // The extra last pass recalculates the governing load case
                TubeTrussForces forces;
                // Index -1 occurs only when there are no load cases; it uses the issue's own force
                // set.
                if (caseIndex == -1)
                    forces = issue.TubeTrussForces;
                else if (caseIndex < issue.TubeTrussCases.Cases.Items.Count)
                    forces = issue.TubeTrussCases.Cases.Items[caseIndex];
                else
                    forces = issue.TubeTrussCases.Cases.Items[worstCase];

                #region Forces in diagonal and chord
                result.ForceName = forces.Name;
                // Forces are converted to kilo units, matching the 1e-9 strength scaling above.
                result.N01Ed = (ResultDouble)Units.ValueToKilo(forces.Chord1Forces.NBarForce);
                result.V01Ed = (ResultDouble)Units.ValueToKilo(forces.Chord1Forces.ShearForce);
                result.M01Ed = (ResultDouble)Units.ValueToKilo(forces.Chord1Forces.Moment);
                result.N02Ed = (ResultDouble)Units.ValueToKilo(forces.Chord2Forces.NBarForce);
                result.V02Ed = (ResultDouble)Units.ValueToKilo(forces.Chord2Forces.ShearForce);
                result.M02Ed = (ResultDouble)Units.ValueToKilo(forces.Chord2Forces.Moment);
                result.N1Ed = (ResultDouble)Units.ValueToKilo(forces.Diag1Forces.NBarForce);
                result.M1Ed = (ResultDouble)Units.ValueToKilo(forces.Diag1Forces.Moment);
                result.N2Ed = (ResultDouble)Units.ValueToKilo(forces.Diag2Forces.NBarForce);
                result.M2Ed = (ResultDouble)Units.ValueToKilo(forces.Diag2Forces.Moment);
                result.N3Ed = (ResultDouble)Units.ValueToKilo(forces.Diag3Forces.NBarForce);
                result.M3Ed = (ResultDouble)Units.ValueToKilo(forces.Diag3Forces.Moment);

                // Brace slots are ordered Diag2, Diag1, Diag3. Slot 0 is Diag2 and slot 1 is
                // Diag1, matching the geometry arrays filled above, so every per-brace index i
                // refers to the same member.
                braceNEd[0] = result.N2Ed.Value;
                braceMEd[0] = result.M2Ed.Value;
                braceNEd[1] = result.N1Ed.Value;
                braceMEd[1] = result.M1Ed.Value;
                braceNEd[2] = result.N3Ed.Value;
                braceMEd[2] = result.M3Ed.Value;
                #endregion

                #region Failure modes
                // ComputeResistances must run first. The Count* calls and the ratios below read
                // the Beta, gamma, n_ and resistance values it stores on result for the current
                // forces.
                ComputeResistances(result);
                result.nForceChordFaceFailure = CountForceChordFaceFailure(nodeType, result.Beta, result.gamma, result.kn, result.n_, result.lambdaOv, result.NRdCHFF);
                result.nMomentChordFaceFailure = CountMomentChordFaceFailure(nodeType, result.Beta, result.kn, result.n_, result.MRdCHFF);
                result.nForcePunchingShearFailure = CountForcePunchingShearFailure(nodeType, result.Beta, result.gamma, result.bep, result.lambdaOv, result.NRdPSF);
                result.nForceBraceFailure = CountForceBraceFailure(nodeType, result.Beta, result.beff, result.lambdaOv, result.beov, result.NRdBF);
                result.nMomentBraceFailure = CountMomentBraceFailure(result.Beta, result.beff, result.MRdBF);
                result.nForceChordShearFailure = CountForceChordShearFailure(nodeType, result.Beta, result.lambdaOv, result.VEd, result.alpha, result.Av, result.VplRd, result.N0Rd, result.NRdCHS);
                result.nForceChordSideWallBuckling = CountForceChordSideWallBuckling(nodeType, result.Beta, result.oIo, result.X, result.Lambda, result.fb, result.NRdCHSWB);
                result.nMomentChordSideWallCrushing = CountMomentChordSideWallCrushing(nodeType, result.Beta, result.MRdCHSWC);
                // This runs after the individual modes are counted, because it combines their
                // resistances per brace.
                CombineResistances(result.Beta, result.NRdCHFF, result.NRdCHSWB, result.NRdCHS, result.NRdINT);
                #endregion

                #region Ratios
                for (int i = 0; i < 3; i++)
                {
                    if (result.nForceChordFaceFailure > 0 && result.NRdCHFF[i].Exist)
                    {
                        // Magnitudes only: tension and compression are checked against the same
                        // resistance. A ratio is written only when its mode applies (count above
                        // zero) and its resistance exists. Otherwise the slot keeps whatever value
                        // it already held.
                        result.ratNEdNRdCHFF[i].Value = Math.Abs(braceNEd[i]) / result.NRdCHFF[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdCHFF[i].Value, ratioMax);
                    }
                    if (result.nMomentChordFaceFailure > 0 && result.MRdCHFF[i].Exist)
                    {
                        result.ratMEdMRdCHFF[i].Value = Math.Abs(braceMEd[i]) / result.MRdCHFF[i].Value;
                        ratioMax = Math.Max(result.ratMEdMRdCHFF[i].Value, ratioMax);
                    }
                    if (result.nForceChordFaceFailure > 0 && result.nMomentChordFaceFailure > 0 && result.NRdCHFF[i].Exist && result.MRdCHFF[i].Exist)
                    {
                        // The combined axial-plus-bending check adds the two ratios linearly. For
                        // example, 0.6 + 0.5 = 1.1 governs even though each ratio alone is below
                        // 1.
                        result.ratNEdNRdMEdMRdCHFF[i].Value = result.ratNEdNRdCHFF[i].Value + result.ratMEdMRdCHFF[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdMEdMRdCHFF[i].Value, ratioMax);
                    }
                    if (result.nForcePunchingShearFailure > 0 && result.NRdPSF[i].Exist)
                    {
                        result.ratNEdNRdPSF[i].Value = Math.Abs(braceNEd[i]) / result.NRdPSF[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdPSF[i].Value, ratioMax);
                    }
                    if (result.nForceBraceFailure > 0 && result.NRdBF[i].Exist)
                    {
                        result.ratNEdNRdBF[i].Value = Math.Abs(braceNEd[i]) / result.NRdBF[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdBF[i].Value, ratioMax);
                    }
                    if (result.nMomentBraceFailure > 0 && result.MRdBF[i].Exist)
                    {
                        result.ratMEdMRdBF[i].Value = Math.Abs(braceMEd[i]) / result.MRdBF[i].Value;
                        ratioMax = Math.Max(result.ratMEdMRdBF[i].Value, ratioMax);
                    }
                    if (result.nForceBraceFailure > 0 && result.nMomentBraceFailure > 0 && result.NRdBF[i].Exist && result.MRdBF[i].Exist)
                    {
                        // The brace-failure interaction is the same linear sum of the axial and
                        // moment ratios.
                        result.ratNEdNRdMEdMRdBF[i].Value = result.ratNEdNRdBF[i].Value + result.ratMEdMRdBF[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdMEdMRdBF[i].Value, ratioMax);
                    }
                    if (result.nForceChordShearFailure > 0)
                    {
                        if (result.NRdCHS[i].Exist)
                        {
                            result.ratNEdNRdCHS[i].Value = Math.Abs(braceNEd[i]) / result.NRdCHS[i].Value;
                            ratioMax = Math.Max(result.ratNEdNRdCHS[i].Value, ratioMax);
                        }
                        if (result.N0Rd[i].Exist)
                        {
                            // The chord force is paired with a slot. Slot 0 uses N0Ed, slot 1
                            // (Diag1) uses N02Ed and slot 2 (Diag3) uses N01Ed.
                            switch (i)
                            {
                                case 0:
                                    result.ratN0EdN0Rd[i].Value = Math.Abs(result.N0Ed.Value) / result.N0Rd[i].Value;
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
                            // Shear is compared with the chord's plastic shear resistance as a
                            // magnitude. Here a new value object is assigned, whereas the other
                            // ratios set Value in place.
                            result.ratVEdVplRd[i] = (ResultDouble)(Math.Abs(result.VEd[i].Value) / result.VplRd[i].Value);
                            ratioMax = Math.Max(result.ratVEdVplRd[i].Value, ratioMax);
                        }
                    }
                    if (result.nForceChordSideWallBuckling > 0 && result.NRdCHSWB[i].Exist)
                    {
                        result.ratNEdNRdCHSWB[i].Value = Math.Abs(braceNEd[i]) / result.NRdCHSWB[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdCHSWB[i].Value, ratioMax);
                    }
                    if (result.nForceChordWebYielding > 0 && result.NRdCHWY[i].Exist)
                    {
                        result.ratNEdNRdCHWY[i].Value = Math.Abs(braceNEd[i]) / result.NRdCHWY[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdCHWY[i].Value, ratioMax);
                    }
                    if (result.nMomentChordSideWallCrushing > 0 && result.MRdCHSWC[i].Exist)
                    {
                        result.ratMEdMRdCHSWC[i].Value = Math.Abs(braceMEd[i]) / result.MRdCHSWC[i].Value;
                        ratioMax = Math.Max(result.ratMEdMRdCHSWC[i].Value, ratioMax);
                    }
                    // This interaction check has no mode count. It is included whenever
                    // CombineResistances produced a resistance for the brace.
                    if (result.NRdINT[i].Exist)
                    {
                        result.ratNEdNRdINT[i].Value = Math.Abs(braceNEd[i]) / result.NRdINT[i].Value;
                        ratioMax = Math.Max(result.ratNEdNRdINT[i].Value, ratioMax);
                    }
                }
                #endregion

                // Weld checks feed the same ratioMax. They must run before the governing-case
                // comparison so that weld utilisation can decide the worst case.
                CheckWelds(result.Welds, ref ratioMax);

                #region Look for most heavy forces
                // Only real load cases may become the governing case. The extra last pass (index
                // Count) is excluded so it cannot overwrite worstCase. The single pass at -1 is
                // included, because -1 is less than a count of zero.
                if (caseIndex < issue.TubeTrussCases.Cases.Items.Count && issue.Ratio < ratioMax)
                {
                    issue.Ratio = ratioMax;
                    worstCase = caseIndex;
                }
                #endregion
                // Each load case starts its maximum from zero. Otherwise a heavy earlier case
                // would leak into later comparisons and could wrongly move worstCase.
                ratioMax = 0;
            }
            #endregion

            #region TubeTrussCloseConn results
            // Geometry messages collected during the calculation are copied into the result as
            // text.
            if (HasGeometryMessages())
            {
                foreach (GeometryMessage message in geometryMessages)
                {
                    result.Messages.Add(message.Text);
                }
            }
            // Profile and plate summaries are built once, after the loop, from the input
            // selections. They do not depend on the governing load case.
            result.ChordResult = new ProfileResultData(connData.ChordSection.Selected, connData.ChordMaterial.Selected, ForcesApply.Web);
            result.Diag1Result = new ProfileResultData(connData.Diag1Section.Selected, connData.Diag1Material.Selected, ForcesApply.Web);
            result.Diag2Result = new ProfileResultData(connData.Diag2Section.Selected, connData.Diag2Material.Selected, ForcesApply.Web);
            result.Diag3Result = new ProfileResultData(connData.Diag3Section.Selected, connData.Diag3Material.Selected, ForcesApply.Web);
            result.HorizontalPlateResult = new PlateResultData(connData.HorizontalPlate, connData.HorizontalPlateMaterial.Selected);
            result.VerticalPlateResult = new PlateResultData(connData.VerticalPlate, connData.VerticalPlateMaterial.Selected);
            #endregion
            return result;
        }
        #endregion
    }
}
