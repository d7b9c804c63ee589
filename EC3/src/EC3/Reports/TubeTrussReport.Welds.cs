/*
 * Fills report placeholders for up to three tube-truss welds, adding one dynamic block per
 * existing weld. For each weld it builds placeholder keys from the weld number and a side label,
 * then writes stresses and two utilisation checks into a per-weld StringReplacer. Each check's
 * caption, state, value, remark and visibility go into the detailA arrays (first check) or detailB
 * arrays (second check), indexed by weld and side. Any failing check clears isActive, and each
 * checked ratio is folded into a running maximum on issueData, so later readers see the largest
 * ratio so far.
 */
using System;

namespace EC3.Reports
{
    public partial class TubeTrussReport
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddWeldReplacements(BraveRex.Reporting.StringReplacer report)
        {
            // When this call with 2780 returns true, the method returns before touching any array,
            // flag or report block.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2780))
            {
                return;
            }

            const int okColor = 32768;
            const int failColor = 16711680;
            // Passed as the converter to every AddReplacementString call here, so values go in as
            // their plain ToString text.
            BraveRex.Reporting.UnitsConverter noConverter = null;

            // Side labels used in keys; index i here pairs with index i of each weld's per-side
            // stress and ratio arrays.
            string[] sides = new string[4];
            sides[0] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128370);
            sides[1] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128382);
            sides[2] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128394);
            sides[3] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128414);

            // Maps report numbering onto array order: step 0 prints Welds[1] as weld 1, step 1
            // prints Welds[0] as weld 2, and step 2 prints Welds[2] as weld 3. The detail arrays
            // are indexed by weldIndex, not by the printed number.
            for (int step = 0; step < 3; step++)
            {
                int weldIndex;
                int weldNumber;
                switch (step)
                {
                    case 0:
                        weldIndex = 1;
                        weldNumber = 1;
                        break;
                    case 1:
                        weldIndex = 0;
                        weldNumber = 2;
                        break;
                    default:
                        weldIndex = 2;
                        weldNumber = 3;
                        break;
                }

                var weld = resultData.Welds[weldIndex];
                // A missing weld gets no block, and its detail entries keep whatever values they
                // already held.
                if (!weld.Exist)
                {
                    continue;
                }

                string number = weldNumber.ToString();
                BraveRex.Reporting.StringReplacer weldReplacer = new BraveRex.Reporting.StringReplacer();
                weldReplacer.AddReplacementString(string.Format(TubeTrussStatString.v_BetaW, number), weld.BetaW.ToString(), noConverter);

                // Index 1 is skipped, so only sides 0, 2 and 3 produce keys and detail entries;
                // sides[1] is never read.
                for (int i = 0; i < 4; i++)
                {
                    if (i == 1)
                    {
                        continue;
                    }

                    string side = sides[i];

                    weldReplacer.AddReplacementString(string.Format(TubeTrussStatString.v_Sig_I_, number, side), weld.Sig_I_[i].ToString(), noConverter);
                    weldReplacer.AddReplacementString(string.Format(TubeTrussStatString.v_Tau_I_, number, side), weld.Tau_I_[i].ToString(), noConverter);
                    weldReplacer.AddReplacementString(string.Format(TubeTrussStatString.v_TauII_, number, side), weld.TauII[i].ToString(), noConverter);

                    double ratioSqrtSig = weld.ratioSqrtSig[i];
                    // The remark is the ratio as a whole percentage, and Math.Round rounds half to
                    // even, so 0.874 gives "87" and 0.625 gives "62".
                    detailARemark[weldIndex, i] = Math.Round(ratioSqrtSig * 100d, 0).ToString();
                    // The check passes only below 1, so a ratio of exactly 1.0 is reported as not
                    // satisfied.
                    if (ratioSqrtSig < 1d)
                    {
                        detailACaption[weldIndex, i] = (string)GetConditionSatisfied();
                        detailAState[weldIndex, i] = okColor;
                        detailAValue[weldIndex, i] = firstDefaultText;
                        detailAShown[weldIndex, i] = false;
                    }
                    else
                    {
                        detailACaption[weldIndex, i] = (string)GetConditionNotSatisfied();
                        detailAState[weldIndex, i] = failColor;
                        detailAValue[weldIndex, i] = secondDefaultText;
                        detailAShown[weldIndex, i] = true;
                        // This method only ever clears the flag, so one failing side of any weld
                        // marks the whole report inactive.
                        isActive = false;
                    }

                    weldReplacer.AddReplacementString(string.Format(TubeTrussStatString.v_SqrtSig, number, side), weld.SqrtSig[i].ToString(), noConverter);
                    // Reads detailAValue as set by the branch just above, so this line must stay
                    // after that branch.
                    weldReplacer.AddReplacementString(string.Format(TubeTrussStatString.v_arrowSqrtSig, number, side), detailAValue[weldIndex, i].ToString(), noConverter);
                    weldReplacer.AddReplacementString(string.Format(TubeTrussStatString.v_forceSqrtSig, number), weld.ratio_fu_BetaW_gM2.ToString(), noConverter);
                    AddReplacementString(weldReplacer, string.Format(TubeTrussStatString.v_isCondSqrtSig, number, side), detailACaption[weldIndex, i], detailAState[weldIndex, i]);
                    AddReplacementString(weldReplacer, string.Format(TubeTrussStatString.v_propSqrtSig, number, side), detailARemark[weldIndex, i], detailAState[weldIndex, i]);

                    // Reading then writing keeps issueData's ratio a running maximum: a stored 0.8
                    // with ratioSqrtSig 0.9 becomes 0.9, while with 0.7 it stays 0.8.
                    double maxRatio = GetTubeTrussRatio(issueData);
                    SetTubeTrussRatio(issueData, ratioSqrtSig > maxRatio ? ratioSqrtSig : maxRatio);

                    // The second check repeats the same pass/fail pattern on the ratio from
                    // ratioSig_I_ and fills the detailB arrays.
                    double ratioSig = weld.ratioSig_I_[i];
                    detailBRemark[weldIndex, i] = Math.Round(ratioSig * 100d, 0).ToString();
                    if (ratioSig < 1d)
                    {
                        detailBCaption[weldIndex, i] = (string)GetConditionSatisfied();
                        detailBState[weldIndex, i] = okColor;
                        detailBValue[weldIndex, i] = firstDefaultText;
                        detailBShown[weldIndex, i] = false;
                    }
                    else
                    {
                        detailBCaption[weldIndex, i] = (string)GetConditionNotSatisfied();
                        detailBState[weldIndex, i] = failColor;
                        detailBValue[weldIndex, i] = secondDefaultText;
                        detailBShown[weldIndex, i] = true;
                        isActive = false;
                    }

                    weldReplacer.AddReplacementString(string.Format(TubeTrussStatString.v_Sig_I_, number, side), weld.Sig_I_[i].ToString(), noConverter);
                    weldReplacer.AddReplacementString(string.Format(TubeTrussStatString.v_arrowSig_I_, number, side), detailBValue[weldIndex, i].ToString(), noConverter);
                    weldReplacer.AddReplacementString(string.Format(TubeTrussStatString.v_forceSig_I_, number), weld.ratio_fu_gM2.ToString(), noConverter);
                    AddReplacementString(weldReplacer, string.Format(TubeTrussStatString.v_isCondSig_I_, number, side), detailBCaption[weldIndex, i], detailBState[weldIndex, i]);
                    AddReplacementString(weldReplacer, string.Format(TubeTrussStatString.v_propSig_I_, number, side), detailBRemark[weldIndex, i], detailBState[weldIndex, i]);

                    // Read again because the first check may have just raised the stored maximum.
                    maxRatio = GetTubeTrussRatio(issueData);
                    SetTubeTrussRatio(issueData, ratioSig > maxRatio ? ratioSig : maxRatio);
                }

                // The block name carries the printed weld number, so weld 1's keys land in block 1
                // even though its data came from Welds[1].
                report.AddDynamicBlock(string.Format(TubeTrussStatString.IsDiag_Welds, number), weldReplacer);
            }
        }
    }
}
