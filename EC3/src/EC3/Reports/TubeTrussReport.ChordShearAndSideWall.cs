/*
 * Builds three chord check sections of a tube truss report: chord shear, chord side wall buckling
 * and chord side wall crushing. Each method may return early on a flag call with its own number or
 * on a zero count from resultData. Otherwise it walks the three braces in a fixed order, builds a
 * nested block of values for each brace whose resistance exists, and attaches these blocks under
 * one section block of the report passed in. Along the way the methods fill per-brace entries in
 * the check10, check11 and check12 arrays, clear isActive on a failed check, and raise
 * issueData.TubeTrussRatio to the largest ratio seen.
 */
using System;
using BraveRex.Reporting;
using EC3.Properties;

namespace EC3.Reports
{
    public partial class TubeTrussReport
    {
        /// <summary>
        /// Fills the chord shear section for the three braces. Each existing brace gets its own
        /// block, and the maximum ratio in issueData is updated.
        /// </summary>
        private void AddChordShearBlocks(StringReplacer report)
        {
            // While this validation option is set, nothing is added to report, so the chord shear
            // section gets no block at all.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2768))
            {
                return;
            }

            // A zero or negative count leaves the whole section out of the report, not just the
            // per-brace blocks.
            if (resultData.nForceChordShearFailure <= 0)
            {
                return;
            }

            // CHS
            StringReplacer commonCheckIsVy = new StringReplacer();

            // The loop turns the visit order n into an array index k and a report position pos:
            // n=0 gives k=1, pos=1; n=1 gives k=0, pos=2; n=2 gives k=2, pos=3. Result and check
            // arrays are indexed by k, while template keys are numbered by pos.
            for (byte n = 0; n < 3; n++)
            {
                // These zero defaults are always overwritten, because the three branches below
                // cover every value the loop gives n.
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

                // This block is created for every brace but only attached when the brace's
                // resistance exists. A missing brace leaves a gap in the pos numbering, for
                // example only IsDiag_CHS1 and IsDiag_CHS3.
                StringReplacer commonCheckDiagVy = new StringReplacer();

                // Resistance to shear - only if shear exists
                if (resultData.NRdCHS[k].Exist)
                {
                    StringReplacer commonCheckVy = new StringReplacer();

                    // Each key is a template with pos put in, so brace index 1 fills the keys
                    // numbered 1.
                    commonCheckVy.AddReplacementString(String.Format(TubeTrussStatString.v_NRd_CHS, pos), resultData.NRdCHS[k].ToString(), null);
                    commonCheckVy.AddReplacementString(String.Format(TubeTrussStatString.v_NRd_CHS_Table, pos), resultData.NRdCHS[k].TableNumber.ToString(), null);

                    // The ratio is shown as a whole percentage. For example, 0.874 becomes 87.4
                    // and then "87". Math.Round with zero digits rounds exact midpoints to the
                    // even neighbour.
                    check10Remark[k] = Math.Round(resultData.ratNEdNRdCHS[k].Value * 100, 0).ToString();

                    // check is safe
                    if (resultData.ratNEdNRdCHS[k].Value < 1)
                    {
                        // The check passes only while the ratio is strictly below 1; a ratio of
                        // exactly 1.00 takes the failing branch.
                        check10Caption[k] = Resources.ConditionSatisfied;
                        check10State[k] = ReportCheck.GreenColor;
                        check10Value[k] = firstDefaultText;
                        check10Shown[k] = false;
                    }
                    else
                    {
                        check10Caption[k] = Resources.ConditionNotSatisfied;
                        check10State[k] = ReportCheck.RedColor;
                        check10Value[k] = secondDefaultText;
                        check10Shown[k] = true;
                        // isActive is only ever cleared here and never set back to true, so one
                        // failing brace in any section leaves it false.
                        isActive = false;
                    }

                    commonCheckVy.AddReplacementString(String.Format(TubeTrussStatString.v_NEd_NRd_CHS, pos, pos), resultData.ratNEdNRdCHS[k].ToString(), null);
                    commonCheckVy.AddReplacementString(String.Format(TubeTrussStatString.v_arrowDiagForce_CHS, pos), check10Value[k], null);

                    // condition is Safe
                    commonCheckVy.AddReplacementString(String.Format(TubeTrussStatString.v_isCondDiagForce_CHS, pos), check10Caption[k], check10State[k]);
                    // Only the caption and the percentage carry the green or red state; the
                    // resistance, table number, ratio and arrow values are added with no state.
                    commonCheckVy.AddReplacementString(String.Format(TubeTrussStatString.v_propDiagForce_CHS, pos), check10Remark[k], check10State[k]);

                    // IsDiagForce Y
                    commonCheckDiagVy.AddDynamicBlock(String.Format(TubeTrussStatString.IsDiagForce_CHS, pos), commonCheckVy);

                    // This only ever raises the stored ratio. A ratio of 0.6 leaves a stored 0.9
                    // unchanged, while 1.2 replaces it.
                    issueData.TubeTrussRatio = resultData.ratNEdNRdCHS[k].Value > issueData.TubeTrussRatio ? resultData.ratNEdNRdCHS[k].Value : issueData.TubeTrussRatio;

                    // The brace block nests its force block, giving report, then
                    // IsChordShearFailure, then IsDiag_CHS{pos}, then IsDiagForce_CHS{pos}, then
                    // the replacement values.
                    commonCheckIsVy.AddDynamicBlock(String.Format(TubeTrussStatString.IsDiag_CHS, pos), commonCheckDiagVy);
                }
            }

            // The section block is added even when no brace exists. In that case it has no brace
            // blocks inside.
            report.AddDynamicBlock(TubeTrussStatString.IsChordShearFailure, commonCheckIsVy);
        }

        private void AddChordSideWallBucklingBlocks(StringReplacer report)
        {
            // This section returns unless the call with 2772 yields true, which is the reverse of
            // the test in the shear and crushing methods.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2772))
            {
                return;
            }

            // A zero or negative buckling count leaves the side wall buckling section out of the
            // report.
            if (resultData.nForceChordSideWallBuckling <= 0)
            {
                return;
            }

            // CHSWB
            StringReplacer commonCheckIsVz = new StringReplacer();

            // This uses the same mapping as the shear loop: index 1 is reported as position 1,
            // index 0 as position 2, and index 2 as position 3.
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
                if (resultData.NRdCHSWB[k].Exist)
                {
                    StringReplacer commonCheckVz = new StringReplacer();

                    commonCheckVz.AddReplacementString(String.Format(TubeTrussStatString.v_NRd_CHSWB, pos), resultData.NRdCHSWB[k].ToString(), null);
                    commonCheckVz.AddReplacementString(String.Format(TubeTrussStatString.v_NRd_CHSWB_Table, pos), resultData.NRdCHSWB[k].TableNumber.ToString(), null);

                    // The buckling ratio becomes a whole percentage in check11Remark, indexed by
                    // brace index k and not by position.
                    check11Remark[k] = Math.Round(resultData.ratNEdNRdCHSWB[k].Value * 100, 0).ToString();

                    // check is safe
                    if (resultData.ratNEdNRdCHSWB[k].Value < 1)
                    {
                        check11Caption[k] = Resources.ConditionSatisfied;
                        check11State[k] = ReportCheck.GreenColor;
                        check11Value[k] = firstDefaultText;
                        check11Shown[k] = false;
                    }
                    else
                    {
                        check11Caption[k] = Resources.ConditionNotSatisfied;
                        check11State[k] = ReportCheck.RedColor;
                        check11Value[k] = secondDefaultText;
                        check11Shown[k] = true;
                        // A buckling failure clears the same isActive field that the shear and
                        // crushing checks use.
                        isActive = false;
                    }

                    commonCheckVz.AddReplacementString(String.Format(TubeTrussStatString.v_NEd_NRd_CHSWB, pos, pos), resultData.ratNEdNRdCHSWB[k].ToString(), null);
                    commonCheckVz.AddReplacementString(String.Format(TubeTrussStatString.v_arrowDiagForce_CHSWB, pos), check11Value[k], null);

                    // condition is Safe
                    commonCheckVz.AddReplacementString(String.Format(TubeTrussStatString.v_isCondDiagForce_CHSWB, pos), check11Caption[k], check11State[k]);
                    commonCheckVz.AddReplacementString(String.Format(TubeTrussStatString.v_propDiagForce_CHSWB, pos), check11Remark[k], check11State[k]);

                    commonCheckDiagVz.AddDynamicBlock(String.Format(TubeTrussStatString.IsDiagForce_CHSWB, pos), commonCheckVz);

                    // Buckling ratios compete with the shear and crushing ratios for the single
                    // maximum in issueData.
                    issueData.TubeTrussRatio = resultData.ratNEdNRdCHSWB[k].Value > issueData.TubeTrussRatio ? resultData.ratNEdNRdCHSWB[k].Value : issueData.TubeTrussRatio;

                    commonCheckIsVz.AddDynamicBlock(String.Format(TubeTrussStatString.IsDiag_CHSWB, pos), commonCheckDiagVz);
                }
            }

            // The buckling section block is added even when every brace is missing, in which case
            // it is empty.
            report.AddDynamicBlock(TubeTrussStatString.IsChordSideWallBuckling, commonCheckIsVz);
        }

        private void AddChordSideWallCrushingBlocks(StringReplacer report)
        {
            // The crushing section is skipped when the call with 2776 yields true.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2776))
            {
                return;
            }

            // This section is gated on a moment count, nMomentChordSideWallCrushing, rather than
            // on a force count.
            if (resultData.nMomentChordSideWallCrushing <= 0)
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

                // Crushing compares a design moment with the moment resistance MRdCHSWC, while the
                // other two sections compare axial forces with their resistances.
                if (resultData.MRdCHSWC[k].Exist)
                {
                    StringReplacer commonCheckWy = new StringReplacer();

                    // Bending Moment
                    commonCheckWy.AddReplacementString(String.Format(TubeTrussStatString.v_MRd_CHSWC, pos), resultData.MRdCHSWC[k].ToString(), null);
                    commonCheckWy.AddReplacementString(String.Format(TubeTrussStatString.v_MRd_CHSWC_Table, pos), resultData.MRdCHSWC[k].TableNumber.ToString(), null);

                    // For example, a moment ratio of 1.046 becomes 104.6 and is stored as "105" in
                    // check12Remark.
                    check12Remark[k] = Math.Round(resultData.ratMEdMRdCHSWC[k].Value * 100, 0).ToString();

                    // check is safe
                    if (resultData.ratMEdMRdCHSWC[k].Value < 1)
                    {
                        check12Caption[k] = Resources.ConditionSatisfied;
                        check12State[k] = ReportCheck.GreenColor;
                        check12Value[k] = firstDefaultText;
                        check12Shown[k] = false;
                    }
                    else
                    {
                        check12Caption[k] = Resources.ConditionNotSatisfied;
                        check12State[k] = ReportCheck.RedColor;
                        check12Value[k] = secondDefaultText;
                        check12Shown[k] = true;
                        // A crushing failure also clears isActive, and nothing in these methods
                        // sets it back.
                        isActive = false;
                    }

                    commonCheckWy.AddReplacementString(String.Format(TubeTrussStatString.v_MEd_MRd_CHSWC, pos, pos), resultData.ratMEdMRdCHSWC[k].ToString(), null);
                    commonCheckWy.AddReplacementString(String.Format(TubeTrussStatString.v_arrowDiagMoment_CHSWC, pos), check12Value[k], null);

                    // condition is Safe
                    commonCheckWy.AddReplacementString(String.Format(TubeTrussStatString.v_isCondDiagMoment_CHSWC, pos), check12Caption[k], check12State[k]);
                    commonCheckWy.AddReplacementString(String.Format(TubeTrussStatString.v_propDiagMoment_CHSWC, pos), check12Remark[k], check12State[k]);

                    // IsDiagMoment Z
                    commonCheckDiagWy.AddDynamicBlock(String.Format(TubeTrussStatString.IsDiagMoment_CHSWC, pos), commonCheckWy);

                    // The moment ratio feeds the same running maximum as the two axial checks, so
                    // the stored value is the largest ratio across all three sections.
                    issueData.TubeTrussRatio = resultData.ratMEdMRdCHSWC[k].Value > issueData.TubeTrussRatio ? resultData.ratMEdMRdCHSWC[k].Value : issueData.TubeTrussRatio;

                    commonCheckIsWy.AddDynamicBlock(String.Format(TubeTrussStatString.IsDiag_CHSWC, pos), commonCheckDiagWy);
                }
            }

            // The crushing section block holds one IsDiag_CHSWC{pos} block for each brace whose
            // moment resistance exists.
            report.AddDynamicBlock(TubeTrussStatString.IsChordSideWallCrushing, commonCheckIsWy);
        }
    }
}
