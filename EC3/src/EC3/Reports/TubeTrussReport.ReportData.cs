/*
 * Fills the chord face failure section of a tube truss report from resultData. For each of three
 * diagonals it adds dynamic blocks for the axial force check, the moment check and, when both
 * exist, their combined check. Each block carries resistance values, table numbers, the ratio and
 * a pass or fail caption and colour. ConfigureReportData visits array indices in the order 1, 0, 2
 * and labels them 1, 2, 3 in the report keys, and DetermineChordFaceFailure maps indices by the
 * same swap. Results also go into the check7, check8 and check9 arrays, a failing check clears
 * isActive, and issueData.TubeTrussRatio is raised to the largest ratio seen.
 */
using System;
using EC3.Data;
using BraveRex.Reporting;

namespace EC3.Reports
{
    public partial class TubeTrussReport
    {
        #region Methods

        /// <param name="index_Diag">Index of diagonal load</param>
        private byte DetermineChordFaceFailure(byte index_Diag)
        {
            byte bValue;

            // Swaps 0 and 1 and keeps 2: input 0 returns 1 and input 1 returns 0, which matches
            // how loop position maps to array index in ConfigureReportData.
            switch (index_Diag)
            {
                case 0:
                    bValue = 1;
                    break;
                case 1:
                    bValue = 0;
                    break;
                case 2:
                    bValue = 2;
                    break;
                // Any value above 2 falls back to 0, the same result as input 1.
                default:
                    bValue = 0;
                    break;
            }

            return bValue;
        }

        /// <summary>
        /// Configure report data
        /// </summary>
        /// <param name="sr"></param>
        private void ConfigureReportData(StringReplacer sr)
        {
            StringReplacer subSection_LabelDiag;
            StringReplacer srDirection;
            StringReplacer subSection_LabelDiagForce;
            StringReplacer subSection_LabelDiagMoment;
            StringReplacer subSection_LabelDiagForceMoment;
            // indexDiag selects the slot in resultData and in the check arrays, while numDiag is
            // the 1-based label put into the report key formats; the switch sets both before
            // either is used.
            byte indexDiag = 0;
            byte numDiag = 0;

            // When this call with 2756 returns true, the section is left out entirely, and no
            // check array, isActive or issueData is touched.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2756))
            {
                return;
            }

            // The section is also skipped when neither the force nor the moment chord face failure
            // count is above zero; a negative count is treated as none.
            if (this.resultData.nForceChordFaceFailure <= 0 && this.resultData.nMomentChordFaceFailure <= 0)
            {
                return;
            }

            // Collects one block per diagonal that has at least one result; it is still added to
            // sr if every diagonal is skipped inside the loop.
            subSection_LabelDiag = new StringReplacer();

            //Setting values based on result
            for (byte loop = 0; loop < 3; loop++)
            {
                // Position 0 reads index 1 and labels it diagonal 1, position 1 reads index 0 as
                // diagonal 2, and position 2 reads index 2 as diagonal 3, so the report order
                // differs from the array order for the first two.
                switch (loop)
                {
                    case 0:
                        indexDiag = 1;
                        numDiag = 1;
                        break;
                    case 1:
                        indexDiag = 0;
                        numDiag = 2;
                        break;
                    case 2:
                        indexDiag = 2;
                        numDiag = 3;
                        break;
                }

                // A fresh replacer per diagonal gathers that diagonal's force, moment and combined
                // blocks in that order.
                srDirection = new StringReplacer();

                // A diagonal with neither result adds no block, and its check array slots keep
                // whatever values they already held.
                if (!resultData.NRdCHFF[indexDiag].Exist && !resultData.MRdCHFF[indexDiag].Exist)
                {
                    continue;
                }

                //Diagonal force
                if (resultData.NRdCHFF[indexDiag].Exist)
                {
                    subSection_LabelDiagForce = new StringReplacer();

                    // Each key is a format string with numDiag inserted, so every diagonal gets
                    // placeholder names distinct from the others.
                    subSection_LabelDiagForce.AddReplacementString(string.Format(TubeTrussStatString.v_NRd_CHFF, numDiag.ToString()), resultData.NRdCHFF[indexDiag].ToString());
                    subSection_LabelDiagForce.AddReplacementString(string.Format(TubeTrussStatString.v_NRd_CHFF_Table, numDiag.ToString()), resultData.NRdCHFF[indexDiag].TableNumber);

                    // The remark holds the ratio as a rounded percentage: 0.853 gives 85.3 and
                    // then "85", while 0.996 gives "100" yet still passes, because the test below
                    // uses the unrounded value.
                    check7Remark[indexDiag] = Math.Round(resultData.ratNEdNRdCHFF[indexDiag].Value * 100d, 0).ToString();

                    // A ratio below 1 passes with green colour and the shown flag false; a ratio
                    // of exactly 1 or more fails.
                    if (resultData.ratNEdNRdCHFF[indexDiag].Value < 1)
                    {
                        check7Caption[indexDiag] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(3194);
                        check7State[indexDiag] = ReportCheck.GreenColor;
                        check7Value[indexDiag] = firstDefaultText;
                        check7Shown[indexDiag] = false;
                    }
                    else
                    {
                        check7Caption[indexDiag] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(3192);
                        check7State[indexDiag] = ReportCheck.RedColor;
                        check7Value[indexDiag] = secondDefaultText;
                        check7Shown[indexDiag] = true;
                        // isActive is only cleared here and never set back to true, so one failing
                        // check on any diagonal leaves it false.
                        isActive = false;
                    }

                    subSection_LabelDiagForce.AddReplacementString(string.Format(TubeTrussStatString.v_NEd_NRd_CHFF, numDiag.ToString(), numDiag.ToString()), resultData.ratNEdNRdCHFF[indexDiag].ToString());
                    subSection_LabelDiagForce.AddReplacementString(string.Format(TubeTrussStatString.v_arrowDiagForce_CHFF, numDiag.ToString()), check7Value[indexDiag]);
                    // The caption and remark are passed with the state colour, while the ratio and
                    // the arrow value are passed without it.
                    subSection_LabelDiagForce.AddReplacementString(string.Format(TubeTrussStatString.v_isCondDiagForce_CHFF, numDiag.ToString()), check7Caption[indexDiag], check7State[indexDiag]);
                    subSection_LabelDiagForce.AddReplacementString(string.Format(TubeTrussStatString.v_propDiagForce_CHFF, numDiag.ToString()), check7Remark[indexDiag], check7State[indexDiag]);

                    srDirection.AddDynamicBlock(string.Format(TubeTrussStatString.IsDiagForce_CHFF, numDiag.ToString()), subSection_LabelDiagForce);

                    // Keeps a running maximum: after the loop, TubeTrussRatio holds the largest
                    // force, moment or combined ratio over all diagonals, or its earlier value if
                    // that was larger.
                    issueData.TubeTrussRatio = resultData.ratNEdNRdCHFF[indexDiag].Value > issueData.TubeTrussRatio ? resultData.ratNEdNRdCHFF[indexDiag].Value : issueData.TubeTrussRatio;
                }

                //Diagonal moment
                if (resultData.MRdCHFF[indexDiag].Exist)
                {
                    subSection_LabelDiagMoment = new StringReplacer();

                    subSection_LabelDiagMoment.AddReplacementString(string.Format(TubeTrussStatString.v_MRd_CHFF, numDiag.ToString()), resultData.MRdCHFF[indexDiag].ToString());
                    subSection_LabelDiagMoment.AddReplacementString(string.Format(TubeTrussStatString.v_MRd_CHFF_Table, numDiag.ToString()), resultData.MRdCHFF[indexDiag].TableNumber);

                    // Same rounding as for the force remark, stored in the check8 arrays for the
                    // moment check.
                    check8Remark[indexDiag] = Math.Round(resultData.ratMEdMRdCHFF[indexDiag].Value * 100d, 0).ToString();

                    // The same pass rule applies: below 1 is green and hidden, 1 or more is red,
                    // shown, and clears isActive.
                    if (resultData.ratMEdMRdCHFF[indexDiag].Value < 1)
                    {
                        check8Caption[indexDiag] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(3194);
                        check8State[indexDiag] = ReportCheck.GreenColor;
                        check8Value[indexDiag] = firstDefaultText;
                        check8Shown[indexDiag] = false;
                    }
                    else
                    {
                        check8Caption[indexDiag] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(3192);
                        check8State[indexDiag] = ReportCheck.RedColor;
                        check8Value[indexDiag] = secondDefaultText;
                        check8Shown[indexDiag] = true;
                        isActive = false;
                    }

                    subSection_LabelDiagMoment.AddReplacementString(string.Format(TubeTrussStatString.v_MEd_MRd_CHFF, numDiag.ToString(), numDiag.ToString()), resultData.ratMEdMRdCHFF[indexDiag].ToString());
                    subSection_LabelDiagMoment.AddReplacementString(string.Format(TubeTrussStatString.v_arrowDiagMoment_CHFF, numDiag.ToString()), check8Value[indexDiag]);
                    subSection_LabelDiagMoment.AddReplacementString(string.Format(TubeTrussStatString.v_isCondDiagMoment_CHFF, numDiag.ToString()), check8Caption[indexDiag], check8State[indexDiag]);
                    subSection_LabelDiagMoment.AddReplacementString(string.Format(TubeTrussStatString.v_propDiagMoment_CHFF, numDiag.ToString()), check8Remark[indexDiag], check8State[indexDiag]);

                    srDirection.AddDynamicBlock(string.Format(TubeTrussStatString.IsDiagMoment_CHFF, numDiag.ToString()), subSection_LabelDiagMoment);

                    issueData.TubeTrussRatio = resultData.ratMEdMRdCHFF[indexDiag].Value > issueData.TubeTrussRatio ? resultData.ratMEdMRdCHFF[indexDiag].Value : issueData.TubeTrussRatio;
                }

                //Diagonal force and moment
                if (resultData.NRdCHFF[indexDiag].Exist && resultData.MRdCHFF[indexDiag].Exist)
                {
                    subSection_LabelDiagForceMoment = new StringReplacer();

                    check9Remark[indexDiag] = Math.Round(resultData.ratNEdNRdMEdMRdCHFF[indexDiag].Value * 100d, 0).ToString();

                    if (resultData.ratNEdNRdMEdMRdCHFF[indexDiag].Value < 1)
                    {
                        check9Caption[indexDiag] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(3194);
                        check9State[indexDiag] = ReportCheck.GreenColor;
                        check9Value[indexDiag] = firstDefaultText;
                        check9Shown[indexDiag] = false;
                    }
                    else
                    {
                        check9Caption[indexDiag] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(3192);
                        check9State[indexDiag] = ReportCheck.RedColor;
                        check9Value[indexDiag] = secondDefaultText;
                        check9Shown[indexDiag] = true;
                        isActive = false;
                    }

                    // This key format takes numDiag four times, once for each placeholder.
                    subSection_LabelDiagForceMoment.AddReplacementString(string.Format(TubeTrussStatString.v_NEd_NRd_MEd_MRd_CHFF, numDiag.ToString(), numDiag.ToString(), numDiag.ToString(), numDiag.ToString()), resultData.ratNEdNRdMEdMRdCHFF[indexDiag].ToString());
                    subSection_LabelDiagForceMoment.AddReplacementString(string.Format(TubeTrussStatString.v_arrowDiagForceMoment_CHFF, numDiag.ToString()), check9Value[indexDiag]);
                    subSection_LabelDiagForceMoment.AddReplacementString(string.Format(TubeTrussStatString.v_isCondDiagForceMoment_CHFF, numDiag.ToString()), check9Caption[indexDiag], check9State[indexDiag]);
                    subSection_LabelDiagForceMoment.AddReplacementString(string.Format(TubeTrussStatString.v_propDiagForceMoment_CHFF, numDiag.ToString()), check9Remark[indexDiag], check9State[indexDiag]);

                    srDirection.AddDynamicBlock(string.Format(TubeTrussStatString.IsDiagForceMoment_CHFF, numDiag.ToString()), subSection_LabelDiagForceMoment);

                    // The combined ratio feeds the same running maximum as the separate force and
                    // moment ratios.
                    issueData.TubeTrussRatio = resultData.ratNEdNRdMEdMRdCHFF[indexDiag].Value > issueData.TubeTrussRatio ? resultData.ratNEdNRdMEdMRdCHFF[indexDiag].Value : issueData.TubeTrussRatio;
                }

                // One block per diagonal that reached this point, keyed by that diagonal's label
                // rather than its array index.
                subSection_LabelDiag.AddDynamicBlock(string.Format(TubeTrussStatString.IsDiag_CHFF, numDiag.ToString()), srDirection);
            }

            //Setting values for report
            sr.AddDynamicBlock(TubeTrussStatString.IsChordFaceFailure, subSection_LabelDiag);
        }
        #endregion
    }
}
