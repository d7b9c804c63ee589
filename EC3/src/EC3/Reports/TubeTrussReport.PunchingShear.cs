/*
 * Builds the punching-shear-failure section of the tube truss report as nested string-replacer
 * blocks, and records per-check results in the class's shared check arrays. Work happens only when
 * the gate call passes and the result data counts at least one force or moment punching-shear
 * failure. For each of three diagonal slots it adds up to three checks (force ratio, moment ratio,
 * and both together), each filling caption, state, value, remark and shown flag at that slot. Any
 * ratio of 1 or more clears isActive, and issueData.TubeTrussRatio is raised to the largest ratio
 * met. Check replacers nest into a per-diagonal replacer, those into one section replacer, which
 * is attached to sr last.
 */
using System;
using CommunicationComponents;

namespace EC3.Reports
{
    public partial class TubeTrussReport
    {
        /// <summary>
        /// Adds nothing to sr when the gate call fails or both failure counts are zero; otherwise
        /// sr gains exactly one IsPunchingShearFailure block, which may hold no diagonal blocks if
        /// no slot has a capacity.
        /// </summary>
        private void AddPunchingShearFailureStrings(BraveRex.Reporting.StringReplacer sr)
        {
            // The method stops here unless this call with argument 2760 returns true.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2760))
                return;

            // Both counts are checked so that a force-only or moment-only failure still produces
            // the section.
            if (resultData.nForcePunchingShearFailure > 0 ||
                resultData.nMomentPunchingShearFailure > 0)
            {
                // Collects one dynamic block per diagonal that has at least one capacity, keyed by
                // its label.
                BraveRex.Reporting.StringReplacer IsPunchingShearFailureSR = new BraveRex.Reporting.StringReplacer();
                byte Index = 0;
                byte Index_1 = 0;
                // Each pass maps an array slot (Index) to the label used in template keys
                // (Index_1): pass 0 reads slot 1 as label 1, pass 1 reads slot 0 as label 2, pass
                // 2 reads slot 2 as label 3. Every array read below must therefore hold at least
                // three entries.
                for (byte pass = 0; pass < 3; pass++)
                {
                    switch (pass)
                    {
                        case 0: Index = 1; Index_1 = 1; break;
                        case 1: Index = 0; Index_1 = 2; break;
                        case 2: Index = 2; Index_1 = 3; break;
                    }

                    // Created before the existence test, but when neither capacity exists the
                    // continue below skips this diagonal, so no IsDiag block is added for its
                    // label.
                    BraveRex.Reporting.StringReplacer diagSR = new BraveRex.Reporting.StringReplacer();
                    if (!resultData.NRdPSF[Index].Exist &&
                        !resultData.MRdPSF[Index].Exist)
                        continue;

                    // NEd / NRd
                    if (resultData.NRdPSF[Index].Exist)
                    {
                        BraveRex.Reporting.StringReplacer diagForceSR = new BraveRex.Reporting.StringReplacer();
                        AddReplacementString(diagForceSR, string.Format(TubeTrussStatString.v_NRd_PSF, Index_1),
                            resultData.NRdPSF[Index].ToString(), null);
                        diagForceSR.AddReplacementString(string.Format(TubeTrussStatString.v_NRd_PSF_Table, Index_1),
                            resultData.NRdPSF[Index].TableNumber, null);
                        // The remark is the ratio as a whole percentage; Math.Round uses
                        // round-half-to-even by default, so 0.876 gives 88 while 0.125 gives 12.5
                        // and then 12.
                        check1Remark[Index] =
                            Math.Round(resultData.ratNEdNRdPSF[Index].Value * 100d, 0).ToString();

                        // Only a ratio strictly below 1 passes; a ratio of exactly 1.0 takes the
                        // failure branch.
                        if (resultData.ratNEdNRdPSF[Index].Value < 1)
                        {
                            check1Caption[Index] = EC3.Properties.Resources.ConditionSatisfied;
                            check1State[Index] = 0x008000;
                            check1Value[Index] = firstDefaultText;
                            check1Shown[Index] = false;
                        }
                        else
                        {
                            check1Caption[Index] = EC3.Properties.Resources.ErrorRed;
                            check1State[Index] = 0xFF0000;
                            check1Value[Index] = secondDefaultText;
                            check1Shown[Index] = true;
                            // isActive is only ever cleared here, never set back to true, so one
                            // failing check in any slot leaves it false for the rest of the call.
                            isActive = false;
                        }

                        AddReplacementString(diagForceSR, string.Format(TubeTrussStatString.v_NEd_NRd_PSF, Index_1, Index_1),
                            resultData.ratNEdNRdPSF[Index].ToString(), null);
                        AddReplacementString(diagForceSR, string.Format(TubeTrussStatString.v_arrowDiagForce_PSF, Index_1),
                            check1Value[Index], null);
                        AddReplacementString(diagForceSR, string.Format(TubeTrussStatString.v_isCondDiagForce_PSF, Index_1),
                            check1Caption[Index], check1State[Index]);
                        AddReplacementString(diagForceSR, string.Format(TubeTrussStatString.v_propDiagForce_PSF, Index_1),
                            check1Remark[Index], check1State[Index]);
                        // The force block is nested under the diagonal's replacer with a
                        // label-specific key, so each diagonal can show or hide its own force
                        // check.
                        diagSR.AddDynamicBlock(string.Format(TubeTrussStatString.IsDiagForce_PSF, Index_1), diagForceSR);

                        // Keeps a running maximum: the shared ratio rises to this check's value if
                        // larger and is otherwise left as it was, including whatever it held
                        // before this method ran.
                        issueData.TubeTrussRatio =
                                resultData.ratNEdNRdPSF[Index].Value > issueData.TubeTrussRatio ?
                                      resultData.ratNEdNRdPSF[Index].Value : issueData.TubeTrussRatio;
                    }

                    // MEd / MRd
                    if (resultData.MRdPSF[Index].Exist)
                    {
                        BraveRex.Reporting.StringReplacer diagMSR = new BraveRex.Reporting.StringReplacer();
                        AddReplacementString(diagMSR, string.Format(TubeTrussStatString.v_MRd_PSF, Index_1),
                            resultData.MRdPSF[Index].ToString(), null);
                        AddReplacementString(diagMSR, string.Format(TubeTrussStatString.v_MRd_PSF_Table, Index_1),
                            resultData.MRdPSF[Index].TableNumber, null);
                        // Same percentage rule as the force remark, applied to the moment ratio at
                        // this slot.
                        check2Remark[Index] =
                            Math.Round(resultData.ratMEdMRdPSF[Index].Value * 100d, 0).ToString();

                        if (resultData.ratMEdMRdPSF[Index].Value < 1)
                        {
                            check2Caption[Index] = EC3.Properties.Resources.ConditionSatisfied;
                            check2State[Index] = 0x008000;
                            check2Value[Index] = firstDefaultText;
                            check2Shown[Index] = false;
                        }
                        else
                        {
                            check2Caption[Index] = EC3.Properties.Resources.ErrorRed;
                            check2State[Index] = 0xFF0000;
                            check2Value[Index] = secondDefaultText;
                            check2Shown[Index] = true;
                            isActive = false;
                        }

                        AddReplacementString(diagMSR, string.Format(TubeTrussStatString.v_MEd_MRd_PSF, Index_1, Index_1),
                            resultData.ratMEdMRdPSF[Index].ToString(), null);
                        AddReplacementString(diagMSR, string.Format(TubeTrussStatString.v_arrowDiagMoment_PSF, Index_1),
                            check2Value[Index], null);
                        AddReplacementString(diagMSR, string.Format(TubeTrussStatString.v_isCondDiagMoment_PSF, Index_1),
                            check2Caption[Index], check2State[Index]);
                        AddReplacementString(diagMSR, string.Format(TubeTrussStatString.v_propDiagMoment_PSF, Index_1),
                            check2Remark[Index], check2State[Index]);
                        diagSR.AddDynamicBlock(string.Format(TubeTrussStatString.IsDiagMoment_PSF, Index_1), diagMSR);

                        // Moment ratios feed the same running maximum as force ratios, so the
                        // stored value is the worst check across all kinds and diagonals.
                        issueData.TubeTrussRatio =
                                resultData.ratMEdMRdPSF[Index].Value > issueData.TubeTrussRatio ?
                                      resultData.ratMEdMRdPSF[Index].Value : issueData.TubeTrussRatio;
                    }

                    // NEd / NRd + MEd / MRd
                    if (resultData.NRdPSF[Index].Exist &&
                        resultData.MRdPSF[Index].Exist)
                    {
                        // The combined check is built only when both capacities exist at this
                        // slot, so check3 arrays keep their earlier contents for slots that lack
                        // either one.
                        BraveRex.Reporting.StringReplacer diagForceMomentSR = new BraveRex.Reporting.StringReplacer();
                        // Reads the combined ratio from result data as given; nothing here adds
                        // the two separate ratios.
                        check3Remark[Index] =
                            Math.Round(resultData.ratNEdNRdMEdMRdPSF[Index].Value * 100d, 0).ToString();

                        if (resultData.ratNEdNRdMEdMRdPSF[Index].Value < 1)
                        {
                            check3Caption[Index] = EC3.Properties.Resources.ConditionSatisfied;
                            check3State[Index] = 0x008000;
                            check3Value[Index] = firstDefaultText;
                            check3Shown[Index] = false;
                        }
                        else
                        {
                            check3Caption[Index] = EC3.Properties.Resources.ErrorRed;
                            check3State[Index] = 0xFF0000;
                            check3Value[Index] = secondDefaultText;
                            check3Shown[Index] = true;
                            // A combined ratio of 1 or more fails on its own, even when both
                            // single ratios passed above.
                            isActive = false;
                        }

                        // The key template takes the label four times, once for each symbol in the
                        // combined ratio expression.
                        AddReplacementString(diagForceMomentSR,
                            string.Format(TubeTrussStatString.v_NEd_NRd_MEd_MRd_PSF, Index_1, Index_1, Index_1, Index_1),
                            resultData.ratNEdNRdMEdMRdPSF[Index].ToString(), null);
                        diagForceMomentSR.AddReplacementString(string.Format(TubeTrussStatString.v_arrowDiagForceMoment_PSF, Index_1),
                            check3Value[Index], null);
                        AddReplacementString(diagForceMomentSR, string.Format(TubeTrussStatString.v_isCondDiagForceMoment_PSF, Index_1),
                            check3Caption[Index], check3State[Index]);
                        AddReplacementString(diagForceMomentSR, string.Format(TubeTrussStatString.v_propDiagForceMoment_PSF, Index_1),
                            check3Remark[Index], check3State[Index]);
                        diagSR.AddDynamicBlock(string.Format(TubeTrussStatString.IsDiagForceMoment_PSF, Index_1), diagForceMomentSR);

                        issueData.TubeTrussRatio =
                                resultData.ratNEdNRdMEdMRdPSF[Index].Value > issueData.TubeTrussRatio ?
                                      resultData.ratNEdNRdMEdMRdPSF[Index].Value : issueData.TubeTrussRatio;
                    }

                    // Added after all three checks so the diagonal block carries whichever of them
                    // applied to this slot.
                    IsPunchingShearFailureSR.AddDynamicBlock(string.Format(TubeTrussStatString.IsDiag_PSF, Index_1), diagSR);
                }

                // Attached to the caller's replacer only after all three passes, so the section
                // holds the diagonals in label order 1, 2, 3.
                sr.AddDynamicBlock(TubeTrussStatString.IsPunchingShearFailure, IsPunchingShearFailureSR);
            }
        }
    }
}
