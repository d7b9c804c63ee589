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

            // Same slot order as the loop in ConfigureReportData: 0 gives 1, 1 gives 0, 2 gives 2.
            // Any other value falls back to 0 instead of failing.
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
            byte indexDiag = 0;
            byte numDiag = 0;

            // If this global setting is on, the whole chord face failure section is left out of
            // the report.
            if (verifications.GlbRes.IsTrue(2756))
            {
                return;
            }

            // Nothing is reported when neither a force nor a moment chord face check was counted.
            // Zero or negative counts both skip the section.
            if (this.BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.nForceChordFaceFailure <= 0 && this.BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.nMomentChordFaceFailure <= 0)
            {
                return;
            }

            subSection_LabelDiag = new StringReplacer();

            //Setting values based on result
            for (byte loop = 0; loop < 3; loop++)
            {
                // Loop position, array slot and label number are three different things. Position
                // 0 reads slot 1 and is labelled diagonal 1. Position 1 reads slot 0 and is
                // labelled diagonal 2. Position 2 reads slot 2 and is labelled diagonal 3.
                // DetermineChordFaceFailure maps slots the same way, so change both together.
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

                // A fresh replacer per diagonal, so blocks from one diagonal never leak into the
                // next.
                srDirection = new StringReplacer();

                // A diagonal with neither a force nor a moment resistance adds nothing, not even
                // an empty block. Its per-slot arrays keep whatever values they held before.
                if (!BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.NRdCHFF[indexDiag].Exist && !BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.MRdCHFF[indexDiag].Exist)
                {
                    continue;
                }

                //Diagonal force
                if (BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.NRdCHFF[indexDiag].Exist)
                {
                    subSection_LabelDiagForce = new StringReplacer();

                    subSection_LabelDiagForce.AddReplacementString(TubeTrussStatString.v_NRd_CHFF.ToString(numDiag.ToString()), BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.NRdCHFF[indexDiag].ToString());
                    subSection_LabelDiagForce.AddReplacementString(TubeTrussStatString.v_NRd_CHFF_Table.ToString(numDiag.ToString()), BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.NRdCHFF[indexDiag].TableNumber);

                    // Stored as a whole percentage string for display. For example, a ratio of
                    // 0.846 becomes "85" and 1.005 becomes "101".
                    JOEMJNFHEJOBFAAFJBCDNGHEMHEKICANGOKP[indexDiag] = Math.Round(BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdCHFF[indexDiag].Value * 100d, 0).ToString();

                    // A check passes only when the ratio is strictly below 1. A ratio of exactly
                    // 1.0 takes the failure branch.
                    if (BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdCHFF[indexDiag].Value < 1)
                    {
                        BJLDLNJCJINCIIHBLJFPEONENKCCKDDKHIOO[indexDiag] = verifications.GlbRes.Str(3194);
                        POPLADDDOEGDMJLFELGELDHJHGHOLKGIAGDO[indexDiag] = 32768;
                        ABHNCILKLLMDGNNLAFKFNIOJLOBADIJJGEAN[indexDiag] = EPMPNCFCJHIFJLELALKANBMDMPBMEIEAEMJE;
                        CKMALCIMNLAEPCLIALLJMNNCAEBGPBPEPAEN[indexDiag] = false;
                    }
                    else
                    {
                        BJLDLNJCJINCIIHBLJFPEONENKCCKDDKHIOO[indexDiag] = verifications.GlbRes.Str(3192);
                        POPLADDDOEGDMJLFELGELDHJHGHOLKGIAGDO[indexDiag] = 16711680;
                        ABHNCILKLLMDGNNLAFKFNIOJLOBADIJJGEAN[indexDiag] = POIPLEHMDPBPJENJAKJJNKCCNCJMJDPAHFFJ;
                        CKMALCIMNLAEPCLIALLJMNNCAEBGPBPEPAEN[indexDiag] = true;
                        // This flag is only ever cleared in this method, never set back to true.
                        // One failed check among any diagonal or kind leaves it false for the
                        // whole report.
                        FIAPLFPJJMNCEDGEAOOLIKPJEEDGFJIICBFH = false;
                    }

                    // The numbered label takes the diagonal number twice, for the numerator and
                    // the denominator symbols.
                    subSection_LabelDiagForce.AddReplacementString(TubeTrussStatString.v_NEd_NRd_CHFF.ToString(numDiag.ToString(), numDiag.ToString()), BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdCHFF[indexDiag].ToString());
                    subSection_LabelDiagForce.AddReplacementString(TubeTrussStatString.v_arrowDiagForce_CHFF.ToString(numDiag.ToString()), ABHNCILKLLMDGNNLAFKFNIOJLOBADIJJGEAN[indexDiag]);
                    // The pass or fail text and the percentage share one colour value, so both
                    // show in the same colour.
                    subSection_LabelDiagForce.AddReplacementString(TubeTrussStatString.v_isCondDiagForce_CHFF.ToString(numDiag.ToString()), BJLDLNJCJINCIIHBLJFPEONENKCCKDDKHIOO[indexDiag], POPLADDDOEGDMJLFELGELDHJHGHOLKGIAGDO[indexDiag]);
                    subSection_LabelDiagForce.AddReplacementString(TubeTrussStatString.v_propDiagForce_CHFF.ToString(numDiag.ToString()), JOEMJNFHEJOBFAAFJBCDNGHEMHEKICANGOKP[indexDiag], POPLADDDOEGDMJLFELGELDHJHGHOLKGIAGDO[indexDiag]);

                    srDirection.AddReplacementString(TubeTrussStatString.IsDiagForce_CHFF.ToString(numDiag.ToString()), subSection_LabelDiagForce);

                    // Keeps the issue ratio as a running maximum. It is never reset here, so it
                    // also keeps any higher value that was already stored before this section ran.
                    NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio = BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdCHFF[indexDiag].Value > NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio ? BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdCHFF[indexDiag].Value : NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio;
                }

                //Diagonal moment
                if (BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.MRdCHFF[indexDiag].Exist)
                {
                    subSection_LabelDiagMoment = new StringReplacer();

                    subSection_LabelDiagMoment.AddReplacementString(TubeTrussStatString.v_MRd_CHFF.ToString(numDiag.ToString()), BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.MRdCHFF[indexDiag].ToString());
                    subSection_LabelDiagMoment.AddReplacementString(TubeTrussStatString.v_MRd_CHFF_Table.ToString(numDiag.ToString()), BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.MRdCHFF[indexDiag].TableNumber);

                    // Same whole-percentage rounding as for the force ratio, applied to the moment
                    // ratio.
                    HNLAIAFAEGBKFCNPKEBIDFFBACILEGDLADGM[indexDiag] = Math.Round(BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratMEdMRdCHFF[indexDiag].Value * 100d, 0).ToString();

                    if (BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratMEdMRdCHFF[indexDiag].Value < 1)
                    {
                        MDCBLBLPFOFKEOOBOJLDFAGDALOMFDDMAJCA[indexDiag] = verifications.GlbRes.Str(3194);
                        GPOABCHMNOJBGBEBLGAFOABNDPPOHCLCHHKK[indexDiag] = 32768;
                        EKHNNJFEMBKNJBODABNDGGPHMFHGJNMFFFLG[indexDiag] = EPMPNCFCJHIFJLELALKANBMDMPBMEIEAEMJE;
                        DAELNBOMGECNDJAGDCHGDCHAIEHGPGEAKEHI[indexDiag] = false;
                    }
                    else
                    {
                        MDCBLBLPFOFKEOOBOJLDFAGDALOMFDDMAJCA[indexDiag] = verifications.GlbRes.Str(3192);
                        GPOABCHMNOJBGBEBLGAFOABNDPPOHCLCHHKK[indexDiag] = 16711680;
                        EKHNNJFEMBKNJBODABNDGGPHMFHGJNMFFFLG[indexDiag] = POIPLEHMDPBPJENJAKJJNKCCNCJMJDPAHFFJ;
                        DAELNBOMGECNDJAGDCHGDCHAIEHGPGEAKEHI[indexDiag] = true;
                        FIAPLFPJJMNCEDGEAOOLIKPJEEDGFJIICBFH = false;
                    }

                    subSection_LabelDiagMoment.AddReplacementString(TubeTrussStatString.v_MEd_MRd_CHFF.ToString(numDiag.ToString(), numDiag.ToString()), BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratMEdMRdCHFF[indexDiag].ToString());
                    subSection_LabelDiagMoment.AddReplacementString(TubeTrussStatString.v_arrowDiagMoment_CHFF.ToString(numDiag.ToString()), EKHNNJFEMBKNJBODABNDGGPHMFHGJNMFFFLG[indexDiag]);
                    subSection_LabelDiagMoment.AddReplacementString(TubeTrussStatString.v_isCondDiagMoment_CHFF.ToString(numDiag.ToString()), MDCBLBLPFOFKEOOBOJLDFAGDALOMFDDMAJCA[indexDiag], GPOABCHMNOJBGBEBLGAFOABNDPPOHCLCHHKK[indexDiag]);
                    subSection_LabelDiagMoment.AddReplacementString(TubeTrussStatString.v_propDiagMoment_CHFF.ToString(numDiag.ToString()), HNLAIAFAEGBKFCNPKEBIDFFBACILEGDLADGM[indexDiag], GPOABCHMNOJBGBEBLGAFOABNDPPOHCLCHHKK[indexDiag]);

                    srDirection.AddReplacementString(TubeTrussStatString.IsDiagMoment_CHFF.ToString(numDiag.ToString()), subSection_LabelDiagMoment);

                    NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio = BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratMEdMRdCHFF[indexDiag].Value > NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio ? BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratMEdMRdCHFF[indexDiag].Value : NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio;
                }

                //Diagonal force and moment
                if (BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.NRdCHFF[indexDiag].Exist && BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.MRdCHFF[indexDiag].Exist)
                {
                    subSection_LabelDiagForceMoment = new StringReplacer();

                    CKLPLPDCEDELCNBOKGBCNFEDOHOHNJOFMEKG[indexDiag] = Math.Round(BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdMEdMRdCHFF[indexDiag].Value * 100d, 0).ToString();

                    if (BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdMEdMRdCHFF[indexDiag].Value < 1)
                    {
                        KCJMOABBLBHCAGPEGOHFLKPPJPHBJCENDINM[indexDiag] = verifications.GlbRes.Str(3194);
                        EMONKLDBNKFFPCLJLADFBHHMHCLFAOLGGBHE[indexDiag] = 32768;
                        JAJMEBAMNKEFKAANCBPJLMELIKDHNKLHBCGG[indexDiag] = EPMPNCFCJHIFJLELALKANBMDMPBMEIEAEMJE;
                        LKBNJJLOGPPCFMNABGDAIPOFELINPOCLICDG[indexDiag] = false;
                    }
                    else
                    {
                        KCJMOABBLBHCAGPEGOHFLKPPJPHBJCENDINM[indexDiag] = verifications.GlbRes.Str(3192);
                        EMONKLDBNKFFPCLJLADFBHHMHCLFAOLGGBHE[indexDiag] = 16711680;
                        JAJMEBAMNKEFKAANCBPJLMELIKDHNKLHBCGG[indexDiag] = POIPLEHMDPBPJENJAKJJNKCCNCJMJDPAHFFJ;
                        LKBNJJLOGPPCFMNABGDAIPOFELINPOCLICDG[indexDiag] = true;
                        FIAPLFPJJMNCEDGEAOOLIKPJEEDGFJIICBFH = false;
                    }

                    // The label template takes the diagonal number four times, once for each
                    // symbol in the combined ratio.
                    subSection_LabelDiagForceMoment.AddReplacementString(TubeTrussStatString.v_NEd_NRd_MEd_MRd_CHFF.ToString(numDiag.ToString(), numDiag.ToString(), numDiag.ToString(), numDiag.ToString()), BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdMEdMRdCHFF[indexDiag].ToString());
                    subSection_LabelDiagForceMoment.AddReplacementString(TubeTrussStatString.v_arrowDiagForceMoment_CHFF.ToString(numDiag.ToString()), JAJMEBAMNKEFKAANCBPJLMELIKDHNKLHBCGG[indexDiag]);
                    subSection_LabelDiagForceMoment.AddReplacementString(TubeTrussStatString.v_isCondDiagForceMoment_CHFF.ToString(numDiag.ToString()), KCJMOABBLBHCAGPEGOHFLKPPJPHBJCENDINM[indexDiag], EMONKLDBNKFFPCLJLADFBHHMHCLFAOLGGBHE[indexDiag]);
                    subSection_LabelDiagForceMoment.AddReplacementString(TubeTrussStatString.v_propDiagForceMoment_CHFF.ToString(numDiag.ToString()), CKLPLPDCEDELCNBOKGBCNFEDOHOHNJOFMEKG[indexDiag], EMONKLDBNKFFPCLJLADFBHHMHCLFAOLGGBHE[indexDiag]);

                    srDirection.AddReplacementString(TubeTrussStatString.IsDiagForceMoment_CHFF.ToString(numDiag.ToString()), subSection_LabelDiagForceMoment);

                    NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio = BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdMEdMRdCHFF[indexDiag].Value > NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio ? BFGPABNPLLGBMOICGIMOMFJNAHMPOMCLHFDC.ratNEdNRdMEdMRdCHFF[indexDiag].Value : NDLGLJNNNFMFLEFEGKCKNOCBABGALPACAGOG.TubeTrussRatio;
                }

                // Nests this diagonal's force, moment and combined blocks under its numbered
                // diagonal label. If none of them exist, the label is added with an empty
                // replacer.
                subSection_LabelDiag.AddReplacementString(TubeTrussStatString.IsDiag_CHFF.ToString(numDiag.ToString()), srDirection);
            }

            //Setting values for report
            sr.AddReplacementString(TubeTrussStatString.IsChordFaceFailure, subSection_LabelDiag);
        }
        #endregion
    }
}
