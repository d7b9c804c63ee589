using System;
using BraveRex.Reporting;

namespace EC3.Reports
{
    public partial class TubeTrussReport
    {
        #region Private methods

        private void AddBraceFailureReplacements(StringReplacer sr)
        {
            // Without the licensed module the caller's replacer gets nothing from this method, so
            // the brace failure section stays unfilled.
            if (!ModuleLicensing.Instance.IsModuleEnabled(2764))
            {
                return;
            }

            // The section is skipped only when both failure counts are zero or negative. A single
            // positive count is enough to go on.
            if (BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.nForceBraceFailure <= 0
                && BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.nMomentBraceFailure <= 0)
            {
                return;
            }

            StringReplacer braceFailure = new StringReplacer();
            byte index = 0;
            byte number = 0;

            // The loop visits the stored slots in the order 1, 0, 2 but labels them diagrams 1, 2,
            // 3, so "index" picks the data slot and "number" fills the placeholder names. Swapping
            // the cases changes which results appear under which diagram heading.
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
                // A slot is skipped only when neither its force resistance nor its moment
                // resistance exists. The per-slot arrays keep their earlier values for skipped
                // slots.
                if (!BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.NRdBF[index].Exist
                    && !BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.MRdBF[index].Exist)
                {
                    continue;
                }

                #region DiagramForce

                if (BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.NRdBF[index].Exist)
                {
                    StringReplacer t = new StringReplacer();

                    t.AddReplacementString(
                        string.Format(TubeTrussStatString.v_NRd_BF, number.ToString()),
                        BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.NRdBF[index].ToString(),
                        null);

                    t.AddReplacementString(
                        string.Format(TubeTrussStatString.v_NRd_BF_Table, number.ToString().ToString()),
                        BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.NRdBF[index].TableNumber,
                        null);

                    // The percentage is the ratio times 100, rounded to a whole number. For
                    // example 0.874 gives "87" and 1.126 gives "113". Math.Round uses banker's
                    // rounding, so 0.625 gives "62".
                    KBLCIFJBKKPPLPBJKIDOHGGKAKLOLDKEEAAD[index] =
                        Math.Round(BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdBF[index].Value * 100d, 0).ToString();

                    // A ratio of exactly 1 counts as a failure. Pass needs the ratio strictly
                    // below 1, so 0.995 passes, and its displayed percentage still rounds to 100.
                    if ((double)BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdBF[index] < 1d)
                    {
                        PIECAAINAHBBDHBJCMJHNFKBHKICPKDBAEBA[index] = GetPassText();
                        // 32768 is 0x008000 and 16711680 is 0xFF0000, read as RGB green and red.
                        // The same pair is used for the moment and combined checks.
                        FENIKGMNKJFMPGLEIEGBEOOMOEOEDDOOCMIN[index] = 32768;
                        NHNCOJDBNBNJOOLOOLELPMLCHDKBGJGCDPKG[index] = EPMPNCFCJHIFJLELALKANBMDMPBMEIEAEMJE;
                        HLALHPIPJBBKIEEANNNAHELCJMFHADPOPPIB[index] = false;
                    }
                    else
                    {
                        PIECAAINAHBBDHBJCMJHNFKBHKICPKDBAEBA[index] = GetFailText();
                        FENIKGMNKJFMPGLEIEGBEOOMOEOEDDOOCMIN[index] = 16711680;
                        NHNCOJDBNBNJOOLOOLELPMLCHDKBGJGCDPKG[index] = POIPLEHMDPBPJENJAKJJNKCCNCJMJDPAHFFJ;
                        HLALHPIPJBBKIEEANNNAHELCJMFHADPOPPIB[index] = true;
                        // The shared flag is only ever cleared in this method, never set back to
                        // true, so one failing check anywhere keeps it false for the report.
                        FIAPLFPJJMNCEDGEAOOLIKPJEEDGFJIICBFH = false;
                    }

                    t.AddReplacementString(
                        string.Format(TubeTrussStatString.v_NEd_NRd_BF, number.ToString(), number.ToString()),
                        BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdBF[index].ToString(),
                        null);
                    t.AddReplacementString(
                        string.Format(TubeTrussStatString.v_arrowDiagForce_BF, number.ToString()),
                        NHNCOJDBNBNJOOLOOLELPMLCHDKBGJGCDPKG[index],
                        null);
                    t.AddReplacementString(
                        string.Format(TubeTrussStatString.v_isCondDiagForce_BF, number.ToString()),
                        PIECAAINAHBBDHBJCMJHNFKBHKICPKDBAEBA[index],
                        FENIKGMNKJFMPGLEIEGBEOOMOEOEDDOOCMIN[index]);
                    t.AddReplacementString(
                        string.Format(TubeTrussStatString.v_propDiagForce_BF, number.ToString()),
                        KBLCIFJBKKPPLPBJKIDOHGGKAKLOLDKEEAAD[index],
                        FENIKGMNKJFMPGLEIEGBEOOMOEOEDDOOCMIN[index]);
                    // The force values go into their own replacer and are then nested under the
                    // diagram's force placeholder, so the whole force block is filled as one unit.
                    diagram.AddReplacementString(
                        string.Format(TubeTrussStatString.IsDiagForce_BF, number.ToString()),
                        t);

                    // The overall ratio only ever grows here, so after the loop it holds the
                    // largest of every force, moment and combined ratio checked, together with
                    // whatever it held on entry.
                    NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio =
                        (double)BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdBF[index] > NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio
                        ? BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdBF[index].Value
                        : NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio;
                }

                #endregion

                #region DiagramMoment

                if (BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.MRdBF[index].Exist)
                {
                    StringReplacer st = new StringReplacer();

                    st.AddReplacementString(
                        string.Format(TubeTrussStatString.v_MRd_BF, number.ToString()),
                        BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.MRdBF[index].ToString(),
                        null);
                    st.AddReplacementString(
                        string.Format(TubeTrussStatString.v_MRd_BF_Table, number.ToString()),
                        BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.MRdBF[index].TableNumber,
                        null);

                    LABPOJINLHCOOGOKGLGOHFCPNICDLJMMAKKK[index] =
                        Math.Round((double)BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratMEdMRdBF[index] * 100d, 0).ToString();

                    // The same strict "below 1" rule as for force applies here. The pass or fail
                    // text, colour, arrow and flag are stored per slot, so later sections can read
                    // them back.
                    if (BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratMEdMRdBF[index].Value < 1d)
                    {
                        HOLPHELEJHJAKFLHIJGGICCGPEEFCFHBGKPE[index] = GetPassText();
                        NCNCMNDGLJPEMDGJMEACIECCPLIDAHLKLHDP[index] = 32768;
                        GDLNCAIMPFBMAJBAJJDOMLBBNHONAMHHPJMH[index] = EPMPNCFCJHIFJLELALKANBMDMPBMEIEAEMJE;
                        JPCLFGLGGFHKOJNEEEINFOMNFOJKNAGJMEIB[index] = false;
                    }
                    else
                    {
                        HOLPHELEJHJAKFLHIJGGICCGPEEFCFHBGKPE[index] = GetFailText();
                        NCNCMNDGLJPEMDGJMEACIECCPLIDAHLKLHDP[index] = 16711680;
                        GDLNCAIMPFBMAJBAJJDOMLBBNHONAMHHPJMH[index] = POIPLEHMDPBPJENJAKJJNKCCNCJMJDPAHFFJ;
                        JPCLFGLGGFHKOJNEEEINFOMNFOJKNAGJMEIB[index] = true;
                        FIAPLFPJJMNCEDGEAOOLIKPJEEDGFJIICBFH = false;
                    }

                    st.AddReplacementString(
                        string.Format(TubeTrussStatString.v_MEd_MRd_BF, number.ToString(), number.ToString()),
                        BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratMEdMRdBF[index].ToString(),
                        null);
                    st.AddReplacementString(
                        string.Format(TubeTrussStatString.v_arrowDiagMoment_BF, number.ToString()),
                        GDLNCAIMPFBMAJBAJJDOMLBBNHONAMHHPJMH[index],
                        null);
                    st.AddReplacementString(
                        string.Format(TubeTrussStatString.v_isCondDiagMoment_BF, number.ToString()),
                        HOLPHELEJHJAKFLHIJGGICCGPEEFCFHBGKPE[index],
                        NCNCMNDGLJPEMDGJMEACIECCPLIDAHLKLHDP[index]);
                    st.AddReplacementString(
                        string.Format(TubeTrussStatString.v_propDiagMoment_BF, number.ToString()),
                        LABPOJINLHCOOGOKGLGOHFCPNICDLJMMAKKK[index],
                        NCNCMNDGLJPEMDGJMEACIECCPLIDAHLKLHDP[index]);
                    diagram.AddReplacementString(
                        string.Format(TubeTrussStatString.IsDiagMoment_BF, number.ToString()),
                        st);

                    NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio =
                        (double)BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratMEdMRdBF[index] > NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio
                        ? (double)BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratMEdMRdBF[index]
                        : NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio;
                }

                #endregion

                #region DiagramForceMoment

                // The combined check runs only when both resistances exist for this slot. A slot
                // with just one of them gets a force or moment block only.
                if (BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.NRdBF[index].Exist
                    && BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.MRdBF[index].Exist)
                {
                    StringReplacer o = new StringReplacer();

                    LLNJECBAJPGOEBEBNOKKFLFBJJFAFIBHBBGO[index] =
                        Math.Round((double)BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdMEdMRdBF[index] * 100d, 0).ToString();

                    // The combined ratio is judged and coloured on its own. A pass here does not
                    // undo a failure already recorded for the force or moment check.
                    if ((double)BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdMEdMRdBF[index] < 1d)
                    {
                        MNNDPJDCMHOLOEICINMJBLMIJKHGIPDAEMEJ[index] = GetPassText();
                        IKBJKIDOOHOLBADGCIIAKDEKJKBNHDNJEAMJ[index] = 32768;
                        HFFFPHLJAONMOPCJDNACLFNGDNMMGNPEBAJE[index] = EPMPNCFCJHIFJLELALKANBMDMPBMEIEAEMJE;
                        GLHMLKNCFALPEOPPGEFPLBOANIBFAIOFIEDP[index] = false;
                    }
                    else
                    {
                        MNNDPJDCMHOLOEICINMJBLMIJKHGIPDAEMEJ[index] = GetFailText();
                        IKBJKIDOOHOLBADGCIIAKDEKJKBNHDNJEAMJ[index] = 16711680;
                        HFFFPHLJAONMOPCJDNACLFNGDNMMGNPEBAJE[index] = POIPLEHMDPBPJENJAKJJNKCCNCJMJDPAHFFJ;
                        GLHMLKNCFALPEOPPGEFPLBOANIBFAIOFIEDP[index] = true;
                        FIAPLFPJJMNCEDGEAOOLIKPJEEDGFJIICBFH = false;
                    }

                    o.AddReplacementString(
                        string.Format(TubeTrussStatString.v_NEd_NRd_MEd_MRd_BF,
                            number.ToString(), number.ToString(), number.ToString(), number.ToString()),
                        BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdMEdMRdBF[index].ToString(),
                        null);
                    o.AddReplacementString(
                        string.Format(TubeTrussStatString.v_arrowDiagForceMoment_BF, number.ToString()),
                        HFFFPHLJAONMOPCJDNACLFNGDNMMGNPEBAJE[index],
                        (UnitsConverter)null);
                    o.AddReplacementString(
                        string.Format(TubeTrussStatString.v_isCondDiagForceMoment_BF, number.ToString()),
                        MNNDPJDCMHOLOEICINMJBLMIJKHGIPDAEMEJ[index],
                        IKBJKIDOOHOLBADGCIIAKDEKJKBNHDNJEAMJ[index]);
                    o.AddReplacementString(
                        string.Format(TubeTrussStatString.v_propDiagForceMoment_BF, number.ToString()),
                        LLNJECBAJPGOEBEBNOKKFLFBJJFAFIBHBBGO[index],
                        IKBJKIDOOHOLBADGCIIAKDEKJKBNHDNJEAMJ[index]);
                    diagram.AddReplacementString(
                        string.Format(TubeTrussStatString.IsDiagForceMoment_BF, number.ToString()),
                        o);

                    NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio =
                        (double)BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdMEdMRdBF[index] > NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio
                        ? (double)BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdMEdMRdBF[index]
                        : NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio;
                }

                #endregion

                // Each diagram is added under its number even if only part of it was filled. Slots
                // with neither resistance were skipped earlier, so they add no entry at all.
                braceFailure.AddReplacementString(
                    string.Format(TubeTrussStatString.IsDiag_BF, number.ToString()),
                    diagram);
            }

            // The brace failure section is attached once, after all three slots are handled. If
            // every slot was skipped, an empty replacer is still attached.
            sr.AddReplacementString(TubeTrussStatString.IsBraceFailure, braceFailure);
        }

        #endregion
    }
}
