/*
 * Fills the brace-failure section of a tube truss report by adding replacement values and nested
 * dynamic blocks to a StringReplacer. AddBraceFailureReplacements walks three diagram slots of
 * resultData. For each slot with an axial or moment resistance, it builds per-check blocks holding
 * the resistance, its table reference, the utilisation ratio and a pass or fail caption, colour
 * and marker. The results also go into the class's shared check4, check5 and check6 arrays, any
 * failure clears isActive, and issueData.TubeTrussRatio is raised to the largest ratio seen.
 */
using System;
using BraveRex.Reporting;

namespace EC3.Reports
{
    public partial class TubeTrussReport
    {
        #region Private methods

        /// <summary>
        /// Builds the whole brace-failure block and attaches it to sr. The diagram blocks are
        /// nested inside braceFailure first, and braceFailure is added to sr only at the end, so sr
        /// never holds a partly built section.
        /// </summary>
        private void AddBraceFailureReplacements(StringReplacer sr)
        {
            // When this guard call returns false, the method leaves sr untouched, and no check
            // arrays or ratios are written.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2764))
            {
                return;
            }

            // Both counts at zero or below means there are no brace-failure results, so the
            // IsBraceFailure block is not added at all. If only one count is positive, the loop
            // still runs and skips each slot whose resistances do not exist.
            if (resultData.nForceBraceFailure <= 0
                && resultData.nMomentBraceFailure <= 0)
            {
                return;
            }

            StringReplacer braceFailure = new StringReplacer();
            // index selects the slot in the resultData and check arrays; number is the 1-based
            // label put into every placeholder and block name for that diagram.
            byte index = 0;
            byte number = 0;

            // Diagram order is fixed here: number 1 reads slot 1, number 2 reads slot 0, and
            // number 3 reads slot 2. Changing this mapping renumbers the diagrams without moving
            // their data.
            for (byte n = 0; n < 3; n++)
            {
                switch (n)
                {
                    case 0:
                        index = 1;
                        number = 1;
                        break;
                    case 1:
                        index = 0;
                        number = 2;
                        break;
                    case 2:
                        index = 2;
                        number = 3;
                        break;
                }

                StringReplacer diagram = new StringReplacer();
                // A slot with neither an axial nor a moment resistance gets no IsDiag_BF block, so
                // that diagram number is simply absent from the report.
                if (!resultData.NRdBF[index].Exist
                    && !resultData.MRdBF[index].Exist)
                {
                    continue;
                }

                #region DiagramForce

                // Axial check: the resistance value, its table number and the NEd/NRd ratio go
                // into the force block for this diagram number.
                if (resultData.NRdBF[index].Exist)
                {
                    StringReplacer t = new StringReplacer();

                    // Each key is formatted with number, so placeholders for diagrams 1, 2 and 3
                    // stay distinct within the same template.
                    t.AddReplacementString(
                        string.Format(TubeTrussStatString.v_NRd_BF, number.ToString()),
                        resultData.NRdBF[index].ToString(),
                        null);

                    t.AddReplacementString(
                        string.Format(TubeTrussStatString.v_NRd_BF_Table, number.ToString().ToString()),
                        resultData.NRdBF[index].TableNumber,
                        null);

                    // The remark is the ratio as a whole percentage. For example, 0.874 becomes
                    // "87" and 1.0 becomes "100". Math.Round uses banker's rounding, so 0.125
                    // gives 12, not 13.
                    check4Remark[index] =
                        Math.Round(resultData.ratNEdNRdBF[index].Value * 100d, 0).ToString();

                    // A ratio strictly below 1 passes. Exactly 1.0 counts as a failure, gets the
                    // red state and the second marker text, and is flagged as shown.
                    if ((double)resultData.ratNEdNRdBF[index] < 1d)
                    {
                        check4Caption[index] = (string)GetConditionSatisfied();
                        check4State[index] = ReportCheck.GreenColor;
                        check4Value[index] = firstDefaultText;
                        check4Shown[index] = false;
                    }
                    else
                    {
                        check4Caption[index] = (string)GetConditionNotSatisfied();
                        check4State[index] = ReportCheck.RedColor;
                        check4Value[index] = secondDefaultText;
                        check4Shown[index] = true;
                        // Any failing check clears isActive. Nothing in this method sets it back
                        // to true, so one failure anywhere keeps it false.
                        isActive = false;
                    }

                    t.AddReplacementString(
                        string.Format(TubeTrussStatString.v_NEd_NRd_BF, number.ToString(), number.ToString()),
                        resultData.ratNEdNRdBF[index].ToString(),
                        null);
                    t.AddReplacementString(
                        string.Format(TubeTrussStatString.v_arrowDiagForce_BF, number.ToString()),
                        check4Value[index],
                        null);
                    // The caption and remark carry the green or red state, so the check's colour
                    // follows its pass or fail result.
                    t.AddReplacementString(
                        string.Format(TubeTrussStatString.v_isCondDiagForce_BF, number.ToString()),
                        check4Caption[index],
                        check4State[index]);
                    t.AddReplacementString(
                        string.Format(TubeTrussStatString.v_propDiagForce_BF, number.ToString()),
                        check4Remark[index],
                        check4State[index]);
                    diagram.AddDynamicBlock(
                        string.Format(TubeTrussStatString.IsDiagForce_BF, number.ToString()),
                        t);

                    // Keeps a running maximum over all brace-failure checks. For example, ratios
                    // 0.6, 1.2 and 0.9 leave TubeTrussRatio at 1.2, unless it already held a
                    // larger value from elsewhere.
                    issueData.TubeTrussRatio =
                        (double)resultData.ratNEdNRdBF[index] > issueData.TubeTrussRatio
                        ? resultData.ratNEdNRdBF[index].Value
                        : issueData.TubeTrussRatio;
                }

                #endregion

                #region DiagramMoment

                // Moment check: the same steps as the axial check, using MRd and MEd/MRd and
                // writing to the check5 arrays.
                if (resultData.MRdBF[index].Exist)
                {
                    StringReplacer st = new StringReplacer();

                    st.AddReplacementString(
                        string.Format(TubeTrussStatString.v_MRd_BF, number.ToString()),
                        resultData.MRdBF[index].ToString(),
                        null);
                    st.AddReplacementString(
                        string.Format(TubeTrussStatString.v_MRd_BF_Table, number.ToString()),
                        resultData.MRdBF[index].TableNumber,
                        null);

                    check5Remark[index] =
                        Math.Round((double)resultData.ratMEdMRdBF[index] * 100d, 0).ToString();

                    // The same rule as the axial check applies: only a ratio below 1 passes.
                    if (resultData.ratMEdMRdBF[index].Value < 1d)
                    {
                        check5Caption[index] = (string)GetConditionSatisfied();
                        check5State[index] = ReportCheck.GreenColor;
                        check5Value[index] = firstDefaultText;
                        check5Shown[index] = false;
                    }
                    else
                    {
                        check5Caption[index] = (string)GetConditionNotSatisfied();
                        check5State[index] = ReportCheck.RedColor;
                        check5Value[index] = secondDefaultText;
                        check5Shown[index] = true;
                        isActive = false;
                    }

                    st.AddReplacementString(
                        string.Format(TubeTrussStatString.v_MEd_MRd_BF, number.ToString(), number.ToString()),
                        resultData.ratMEdMRdBF[index].ToString(),
                        null);
                    st.AddReplacementString(
                        string.Format(TubeTrussStatString.v_arrowDiagMoment_BF, number.ToString()),
                        check5Value[index],
                        null);
                    st.AddReplacementString(
                        string.Format(TubeTrussStatString.v_isCondDiagMoment_BF, number.ToString()),
                        check5Caption[index],
                        check5State[index]);
                    st.AddReplacementString(
                        string.Format(TubeTrussStatString.v_propDiagMoment_BF, number.ToString()),
                        check5Remark[index],
                        check5State[index]);
                    diagram.AddDynamicBlock(
                        string.Format(TubeTrussStatString.IsDiagMoment_BF, number.ToString()),
                        st);

                    // The moment ratio also competes for the overall maximum, so a failing moment
                    // check raises TubeTrussRatio even when the axial check passes.
                    issueData.TubeTrussRatio =
                        (double)resultData.ratMEdMRdBF[index] > issueData.TubeTrussRatio
                        ? (double)resultData.ratMEdMRdBF[index]
                        : issueData.TubeTrussRatio;
                }

                #endregion

                #region DiagramForceMoment

                // The combined axial-plus-moment check exists only when both resistances are
                // present in this slot. Otherwise, check6 for that index keeps whatever value it
                // held before.
                if (resultData.NRdBF[index].Exist
                    && resultData.MRdBF[index].Exist)
                {
                    StringReplacer o = new StringReplacer();

                    check6Remark[index] =
                        Math.Round((double)resultData.ratNEdNRdMEdMRdBF[index] * 100d, 0).ToString();

                    if ((double)resultData.ratNEdNRdMEdMRdBF[index] < 1d)
                    {
                        check6Caption[index] = (string)GetConditionSatisfied();
                        check6State[index] = ReportCheck.GreenColor;
                        check6Value[index] = firstDefaultText;
                        check6Shown[index] = false;
                    }
                    else
                    {
                        check6Caption[index] = (string)GetConditionNotSatisfied();
                        check6State[index] = ReportCheck.RedColor;
                        check6Value[index] = secondDefaultText;
                        check6Shown[index] = true;
                        isActive = false;
                    }

                    // The combined ratio's placeholder takes number four times, once for each
                    // symbol in its formatted key.
                    o.AddReplacementString(
                        string.Format(TubeTrussStatString.v_NEd_NRd_MEd_MRd_BF,
                            number.ToString(), number.ToString(), number.ToString(), number.ToString()),
                        resultData.ratNEdNRdMEdMRdBF[index].ToString(),
                        null);
                    o.AddReplacementString(
                        string.Format(TubeTrussStatString.v_arrowDiagForceMoment_BF, number.ToString()),
                        check6Value[index],
                        null);
                    o.AddReplacementString(
                        string.Format(TubeTrussStatString.v_isCondDiagForceMoment_BF, number.ToString()),
                        check6Caption[index],
                        check6State[index]);
                    o.AddReplacementString(
                        string.Format(TubeTrussStatString.v_propDiagForceMoment_BF, number.ToString()),
                        check6Remark[index],
                        check6State[index]);
                    diagram.AddDynamicBlock(
                        string.Format(TubeTrussStatString.IsDiagForceMoment_BF, number.ToString()),
                        o);

                    // The combined ratio is included in the same running maximum as the two single
                    // checks.
                    issueData.TubeTrussRatio =
                        (double)resultData.ratNEdNRdMEdMRdBF[index] > issueData.TubeTrussRatio
                        ? (double)resultData.ratNEdNRdMEdMRdBF[index]
                        : issueData.TubeTrussRatio;
                }

                #endregion

                // The diagram block always holds at least one sub-block here, because slots with
                // neither resistance were skipped above.
                braceFailure.AddDynamicBlock(
                    string.Format(TubeTrussStatString.IsDiag_BF, number.ToString()),
                    diagram);
            }

            // This block is added even if every slot was skipped, in which case braceFailure
            // carries no diagrams.
            sr.AddDynamicBlock(TubeTrussStatString.IsBraceFailure, braceFailure);
        }

        #endregion
    }
}
