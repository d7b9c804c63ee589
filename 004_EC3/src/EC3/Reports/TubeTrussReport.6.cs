using System;
using BraveRex.Reporting;
using EC3.Properties;

namespace EC3.Reports
{
    public partial class TubeTrussReport
    {
        /// <summary>
        /// Fills the chord shear section for the three braces. Each existing brace gets its own
        /// block, and the maximum ratio in checkSummary is updated.
        /// </summary>
        private void raChordShearDiag(StringReplacer _sr)
        {
            // While this validation option is set, nothing is added to _sr, so the chord shear
            // section gets no block at all.
            if (OldValidationMode.CurrentMode.IsOptionSet(2768))
            {
                return;
            }

            // With no chord shear failure force there is nothing to report, and the section block
            // is left out.
            if (ts.nForceChordShearFailure <= 0)
            {
                return;
            }

            // CHS
            StringReplacer commonCheckIsVy = new StringReplacer();

            // Report position 1 shows brace index 1, position 2 shows index 0 and position 3 shows
            // index 2. Keep this mapping the same in all three methods so that positions line up
            // across sections.
            for (byte n = 0; n < 3; n++)
            {
                byte k = 0;
                byte pos = 0;
                if (n == 0)
                {
                    k = 1;
                    pos = 1;
                }
                else if (n == 1)
                {
                    k = 0;
                    pos = 2;
                }
                else if (n == 2)
                {
                    k = 2;
                    pos = 3;
                }

                // This is created fresh for each brace, so one brace's rows never end up inside
                // another's block.
                StringReplacer commonCheckDiagVy = new StringReplacer();

                // Resistance to shear - only if shear exists
                if (ts.NRdCHS[k].Exist)
                {
                    StringReplacer commonCheckVy = new StringReplacer();

                    // The template keys carry the position number, not the brace index, so they
                    // match the order the report shows.
                    commonCheckVy.AddReplacementString(String.Format(TubeTrussStatString.v_NRd_CHS, pos), ts.NRdCHS[k].ToString(), null);
                    commonCheckVy.AddReplacementString(String.Format(TubeTrussStatString.v_NRd_CHS_Table, pos), ts.NRdCHS[k].TableNumber.ToString(), null);

                    // The ratio is shown as a rounded whole percentage. For example, 0.873 becomes
                    // 87. Math.Round rounds halves to even, so 0.125 becomes 12. A ratio of 0.996
                    // shows as 100 yet still passes below.
                    PropForceUnit[k] = Math.Round(ts.ratNEdNRdCHS[k].Value * 100, 0).ToString();

                    // check is safe
                    if (ts.ratNEdNRdCHS[k].Value < 1)
                    {
                        CondSatisfies[k] = Resources.ConditionSatisfied;
                        // This colour value travels with the condition text and the percentage
                        // when they are added below.
                        IsUnitValidDiagForce[k] = 32768;
                        ArrowDiagForceUnitY[k] = ArrowSafe;
                        IsFailedChordShear[k] = false;
                    }
                    else
                    {
                        CondSatisfies[k] = Resources.ConditionNotSatisfied;
                        IsUnitValidDiagForce[k] = 16711680;
                        ArrowDiagForceUnitY[k] = ArrowUnsafe;
                        IsFailedChordShear[k] = true;
                        // This flag is only ever cleared here, never set back to true, so a single
                        // failing brace marks the whole piece.
                        isPieceYield = false;
                    }

                    // The same position fills both placeholders in this key's format string.
                    commonCheckVy.AddReplacementString(String.Format(TubeTrussStatString.v_NEd_NRd_CHS, pos, pos), ts.ratNEdNRdCHS[k].ToString(), null);
                    commonCheckVy.AddReplacementString(String.Format(TubeTrussStatString.v_arrowDiagForce_CHS, pos), ArrowDiagForceUnitY[k], null);

                    // condition is Safe
                    commonCheckVy.AddReplacementString(String.Format(TubeTrussStatString.v_isCondDiagForce_CHS, pos), CondSatisfies[k], IsUnitValidDiagForce[k]);
                    commonCheckVy.AddReplacementString(String.Format(TubeTrussStatString.v_propDiagForce_CHS, pos), PropForceUnit[k], IsUnitValidDiagForce[k]);

                    // IsDiagForce Y
                    commonCheckDiagVy.AddDynamicBlock(String.Format(TubeTrussStatString.IsDiagForce_CHS, pos), commonCheckVy);

                    // This keeps the largest ratio over every brace and every check that writes
                    // it, so the value can only grow.
                    checkSummary.TubeTrussRatio = ts.ratNEdNRdCHS[k].Value > checkSummary.TubeTrussRatio ? ts.ratNEdNRdCHS[k].Value : checkSummary.TubeTrussRatio;

                    // Only existing braces add a block, so a missing brace leaves no entry for its
                    // position. Its per-index array slots keep whatever values they held before.
                    commonCheckIsVy.AddDynamicBlock(String.Format(TubeTrussStatString.IsDiag_CHS, pos), commonCheckDiagVy);
                }
            }

            // This block is added even when no brace exists, in which case it is empty.
            _sr.AddDynamicBlock(TubeTrussStatString.IsChordShearFailure, commonCheckIsVy);
        }

        /// <summary>
        /// Fills the chord side wall buckling section, using the same brace order, colours and
        /// ratio rules as chord shear.
        /// </summary>
        private void raChordSideWallBuckling(StringReplacer _sr)
        {
            // This section is built only while option 2772 is set.
            if (!OldValidationMode.CurrentMode.IsOptionSet(2772))
            {
                return;
            }

            // With no side wall buckling force, the section block is left out.
            if (ts.nForceChordSideWallBuckling <= 0)
            {
                return;
            }

            // CHSWB
            StringReplacer commonCheckIsVz = new StringReplacer();

            for (byte n = 0; n < 3; n++)
            {
                byte k = 0;
                byte pos = 0;
                if (n == 0)
                {
                    k = 1;
                    pos = 1;
                }
                else if (n == 1)
                {
                    k = 0;
                    pos = 2;
                }
                else if (n == 2)
                {
                    k = 2;
                    pos = 3;
                }

                StringReplacer commonCheckDiagVz = new StringReplacer();

                // Resistance to axial - only if axial exists
                if (ts.NRdCHSWB[k].Exist)
                {
                    StringReplacer commonCheckVz = new StringReplacer();

                    commonCheckVz.AddReplacementString(String.Format(TubeTrussStatString.v_NRd_CHSWB, pos), ts.NRdCHSWB[k].ToString(), null);
                    commonCheckVz.AddReplacementString(String.Format(TubeTrussStatString.v_NRd_CHSWB_Table, pos), ts.NRdCHSWB[k].TableNumber.ToString(), null);

                    // This uses the _Z arrays, so it does not overwrite the chord shear values
                    // stored for the same brace index.
                    PropForceUnit_Z[k] = Math.Round(ts.ratNEdNRdCHSWB[k].Value * 100, 0).ToString();

                    // check is safe
                    if (ts.ratNEdNRdCHSWB[k].Value < 1)
                    {
                        CondSatisfies_Z[k] = Resources.ConditionSatisfied;
                        IsUnitValidDiagForce_Z[k] = 32768;
                        ArrowDiagForceUnitZ[k] = ArrowSafe;
                        IsFailedSideWallBuckling[k] = false;
                    }
                    else
                    {
                        CondSatisfies_Z[k] = Resources.ConditionNotSatisfied;
                        IsUnitValidDiagForce_Z[k] = 16711680;
                        ArrowDiagForceUnitZ[k] = ArrowUnsafe;
                        IsFailedSideWallBuckling[k] = true;
                        // This clears the shared piece flag, the same as a chord shear failure
                        // does.
                        isPieceYield = false;
                    }

                    commonCheckVz.AddReplacementString(String.Format(TubeTrussStatString.v_NEd_NRd_CHSWB, pos, pos), ts.ratNEdNRdCHSWB[k].ToString(), null);
                    commonCheckVz.AddReplacementString(String.Format(TubeTrussStatString.v_arrowDiagForce_CHSWB, pos), ArrowDiagForceUnitZ[k], null);

                    // condition is Safe
                    commonCheckVz.AddReplacementString(String.Format(TubeTrussStatString.v_isCondDiagForce_CHSWB, pos), CondSatisfies_Z[k], IsUnitValidDiagForce_Z[k]);
                    commonCheckVz.AddReplacementString(String.Format(TubeTrussStatString.v_propDiagForce_CHSWB, pos), PropForceUnit_Z[k], IsUnitValidDiagForce_Z[k]);

                    commonCheckDiagVz.AddDynamicBlock(String.Format(TubeTrussStatString.IsDiagForce_CHSWB, pos), commonCheckVz);

                    // It compares against the maximum already raised by the earlier checks, so the
                    // overall highest ratio wins.
                    checkSummary.TubeTrussRatio = ts.ratNEdNRdCHSWB[k].Value > checkSummary.TubeTrussRatio ? ts.ratNEdNRdCHSWB[k].Value : checkSummary.TubeTrussRatio;

                    commonCheckIsVz.AddDynamicBlock(String.Format(TubeTrussStatString.IsDiag_CHSWB, pos), commonCheckDiagVz);
                }
            }

            _sr.AddDynamicBlock(TubeTrussStatString.IsChordSideWallBuckling, commonCheckIsVz);
        }

        /// <summary>
        /// Fills the chord side wall crushing section from the moment ratios, with the same brace
        /// order and pass rule.
        /// </summary>
        private void raChordSideWallCrushing(StringReplacer _sr)
        {
            // While this option is set, the crushing section is skipped entirely.
            if (OldValidationMode.CurrentMode.IsOptionSet(2776))
            {
                return;
            }

            // This section is gated on the moment count, not a force count.
            if (ts.nMomentChordSideWallCrushing <= 0)
            {
                return;
            }

            // CHSWC
            StringReplacer commonCheckIsWy = new StringReplacer();

            for (byte n = 0; n < 3; n++)
            {
                byte k = 0;
                byte pos = 0;
                if (n == 0)
                {
                    k = 1;
                    pos = 1;
                }
                else if (n == 1)
                {
                    k = 0;
                    pos = 2;
                }
                else if (n == 2)
                {
                    k = 2;
                    pos = 3;
                }

                StringReplacer commonCheckDiagWy = new StringReplacer();

                if (ts.MRdCHSWC[k].Exist)
                {
                    StringReplacer commonCheckWy = new StringReplacer();

                    // Bending Moment
                    commonCheckWy.AddReplacementString(String.Format(TubeTrussStatString.v_MRd_CHSWC, pos), ts.MRdCHSWC[k].ToString(), null);
                    commonCheckWy.AddReplacementString(String.Format(TubeTrussStatString.v_MRd_CHSWC_Table, pos), ts.MRdCHSWC[k].TableNumber.ToString(), null);

                    // The percentage comes from the moment ratio, and 0.5 shows as 50.
                    PropMomentUnit[k] = Math.Round(ts.ratMEdMRdCHSWC[k].Value * 100, 0).ToString();

                    // check is safe
                    if (ts.ratMEdMRdCHSWC[k].Value < 1)
                    {
                        CondSatisfies_MZ[k] = Resources.ConditionSatisfied;
                        IsUnitValidDiagMoment[k] = 32768;
                        ArrowDiagMomentUnitZ[k] = ArrowSafe;
                        IsFailedSideWallCrushing[k] = false;
                    }
                    else
                    {
                        CondSatisfies_MZ[k] = Resources.ConditionNotSatisfied;
                        IsUnitValidDiagMoment[k] = 16711680;
                        ArrowDiagMomentUnitZ[k] = ArrowUnsafe;
                        IsFailedSideWallCrushing[k] = true;
                        isPieceYield = false;
                    }

                    commonCheckWy.AddReplacementString(String.Format(TubeTrussStatString.v_MEd_MRd_CHSWC, pos, pos), ts.ratMEdMRdCHSWC[k].ToString(), null);
                    commonCheckWy.AddReplacementString(String.Format(TubeTrussStatString.v_arrowDiagMoment_CHSWC, pos), ArrowDiagMomentUnitZ[k], null);

                    // condition is Safe
                    commonCheckWy.AddReplacementString(String.Format(TubeTrussStatString.v_isCondDiagMoment_CHSWC, pos), CondSatisfies_MZ[k], IsUnitValidDiagMoment[k]);
                    commonCheckWy.AddReplacementString(String.Format(TubeTrussStatString.v_propDiagMoment_CHSWC, pos), PropMomentUnit[k], IsUnitValidDiagMoment[k]);

                    // IsDiagMoment Z
                    commonCheckDiagWy.AddDynamicBlock(String.Format(TubeTrussStatString.IsDiagMoment_CHSWC, pos), commonCheckWy);

                    // The moment ratios feed the same maximum as the force ratios.
                    checkSummary.TubeTrussRatio = ts.ratMEdMRdCHSWC[k].Value > checkSummary.TubeTrussRatio ? ts.ratMEdMRdCHSWC[k].Value : checkSummary.TubeTrussRatio;

                    commonCheckIsWy.AddDynamicBlock(String.Format(TubeTrussStatString.IsDiag_CHSWC, pos), commonCheckDiagWy);
                }
            }

            _sr.AddDynamicBlock(TubeTrussStatString.IsChordSideWallCrushing, commonCheckIsWy);
        }
    }
}
