using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CommunicationComponents;
using EC3.Data;
using BraveRex.Reporting;

namespace EC3.Reports
{
    public partial class TubeTrussReport
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringReplacer CreateReplacer(EC3.Data.TubeTrussResultData resultData, string name, byte[] image)
        {
            // The current issue is cached in a field before the null check, so it is replaced even
            // when this call returns null.
            issueData = App.mainProject.Data.Issue;
            this.resultData = resultData;
            // With no result data there is nothing to report; callers must be ready for a null
            // replacer instead of an empty one.
            if (resultData == null)
            {
                return null;
            }

            // This root replacer collects the plain values plus every dynamic block added below,
            // and it is the object returned.
            StringReplacer stringReplacer = new StringReplacer();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, !nfg(nff(App.ReportFactory)));
            // The geometry picture is optional; without an image its placeholder is never
            // registered.
            if (image != null)
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)BCFStatString.v_GeomIng, nfh(image));
            }
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)name);
            stringReplacer.PathToTemplate = TubeTrussStatString.ReportFileName;
            // The same name is used as the report title and as the issue identifier field.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_IssueID, (object)name, (object)null);

            // Chord values are written always, because every joint has a chord; the diagonals and
            // plates below are optional.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_ChordSect, nfj(nfi(resultData)), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_ChordMat, nfk(resultData.Chord), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_h0, (object)nfl(resultData.Chord).ToString(), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_b0, (object)nfm(nfi(resultData)).ToString(), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_t0, (object)nfn(nfi(resultData)).ToString(), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_A0, (object)nfo(nfi(resultData)).ToString(), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_Iy0, (object)nfp(nfi(resultData)).ToString(), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_fy0, (object)nfq(nfi(resultData)).ToString(), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_W0, (object)nfr(nfi(resultData)).ToString(), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_Wpl0, (object)nfs(nfi(resultData)).ToString(), (object)null);

            // Each diagonal gets its own child replacer, registered as a dynamic block only when
            // that diagonal exists, so the template section for a missing diagonal gets no data.
            if (nft(resultData))
            {
                StringReplacer diag1Data = new StringReplacer();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag1Data, (object)TubeTrussStatString.v_Diag1Sect, (object)((EC3.Data.ProfileResultData)nfu(resultData)).SectionName, (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag1Data, (object)TubeTrussStatString.v_Diag1Mat, (object)((EC3.Data.ProfileResultData)nfu(resultData)).MaterialName, (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag1Data, (object)TubeTrussStatString.v_h1, (object)nfl(nfu(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag1Data, (object)TubeTrussStatString.v_b1, (object)nfm(resultData.Diag1).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag1Data, (object)TubeTrussStatString.v_t1, (object)nfn(nfu(resultData)).ToString(), (object)null);
                diag1Data.AddReplacementString(TubeTrussStatString.v_A1, nfo(nfu(resultData)).ToString(), null);
                diag1Data.AddReplacementString(TubeTrussStatString.v_Iy1, nfp(nfu(resultData)).ToString(), null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag1Data, (object)TubeTrussStatString.v_fy1, (object)nfq(nfu(resultData)).ToString(), (object)null);
                diag1Data.AddReplacementString(TubeTrussStatString.v_W1, nfr(nfu(resultData)).ToString(), null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag1Data, (object)TubeTrussStatString.v_Wpl1, (object)nfs(resultData.Diag1).ToString(), (object)null);
                nhn(stringReplacer, TubeTrussStatString.IsDiag1Data, diag1Data);
            }

            // Same pattern as the first diagonal: the block is added only when the second diagonal
            // is present.
            if (nfv(resultData))
            {
                StringReplacer diag2Data = new StringReplacer();
                diag2Data.AddReplacementString(TubeTrussStatString.v_Diag2Sect, (string)nfj(nfw(resultData)), null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag2Data, (object)TubeTrussStatString.v_Diag2Mat, nfk(nfw(resultData)), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag2Data, (object)TubeTrussStatString.v_h2, (object)nfl(nfw(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag2Data, (object)TubeTrussStatString.v_b2, (object)nfm(nfw(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag2Data, (object)TubeTrussStatString.v_t2, (object)nfn(nfw(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag2Data, (object)TubeTrussStatString.v_A2, (object)nfo(nfw(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag2Data, (object)TubeTrussStatString.v_Iy2, (object)nfp(nfw(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag2Data, (object)TubeTrussStatString.v_fy2, (object)((EC3.Data.ProfileResultData)nfw(resultData)).Fyb.ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag2Data, (object)TubeTrussStatString.v_W2, (object)nfr(resultData.Diag2).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag2Data, (object)TubeTrussStatString.v_Wpl2, (object)nfs(nfw(resultData)).ToString(), (object)null);
                nhn(stringReplacer, TubeTrussStatString.IsDiag2Data, diag2Data);
            }

            // The third diagonal follows the same rule; its placeholders are left out entirely
            // when it is absent.
            if (nfx(resultData))
            {
                StringReplacer diag3Data = new StringReplacer();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag3Data, (object)TubeTrussStatString.v_Diag3Sect, nfj(nfy(resultData)), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag3Data, (object)TubeTrussStatString.v_Diag3Mat, nfk(nfy(resultData)), (object)null);
                diag3Data.AddReplacementString(TubeTrussStatString.v_h3, nfl(nfy(resultData)).ToString(), null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag3Data, (object)TubeTrussStatString.v_b3, (object)nfm(resultData.Diag3).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag3Data, (object)TubeTrussStatString.v_t3, (object)nfn(nfy(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag3Data, (object)TubeTrussStatString.v_A3, (object)nfo(nfy(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag3Data, (object)TubeTrussStatString.v_Iy3, (object)nfp(nfy(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag3Data, (object)TubeTrussStatString.v_fy3, (object)nfq(nfy(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag3Data, (object)TubeTrussStatString.v_W3, (object)nfr(nfy(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag3Data, (object)TubeTrussStatString.v_Wpl3, (object)nfs(nfy(resultData)).ToString(), (object)null);
                nhn(stringReplacer, TubeTrussStatString.IsDiag3Data, diag3Data);
            }

            // Plate details appear only when the joint has a horizontal plate.
            if (nfz(resultData))
            {
                StringReplacer horizontalPlate = new StringReplacer();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)horizontalPlate, (object)TubeTrussStatString.v_HorPlateMat, ngb(nga(resultData)), (object)null);
                horizontalPlate.AddReplacementString(TubeTrussStatString.v_hph, ngc(nga(resultData)).ToString(), null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)horizontalPlate, (object)TubeTrussStatString.v_bph, (object)ngd(nga(resultData)).ToString(), (object)null);
                horizontalPlate.AddReplacementString(TubeTrussStatString.v_tph, ((EC3.Data.PlateResultData)nga(resultData)).Tp.ToString(), null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)horizontalPlate, (object)TubeTrussStatString.v_fyph, (object)nge(nga(resultData)).ToString(), (object)null);
                stringReplacer.AddDynamicBlock(TubeTrussStatString.IsHorizontalPlate, horizontalPlate);
            }

            // The vertical plate block is independent of the horizontal one, so a joint may show
            // either, both or neither.
            if (ngf(resultData))
            {
                StringReplacer verticalPlate = new StringReplacer();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)verticalPlate, (object)TubeTrussStatString.v_VerPlateMat, ngb(ngg(resultData)), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)verticalPlate, (object)TubeTrussStatString.v_hpv, (object)ngc(ngg(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)verticalPlate, (object)TubeTrussStatString.v_bpv, (object)ngd(ngg(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)verticalPlate, (object)TubeTrussStatString.v_tpv, (object)ngh(ngg(resultData)).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)verticalPlate, (object)TubeTrussStatString.v_fypv, (object)nge(ngg(resultData)).ToString(), (object)null);
                nhn(stringReplacer, TubeTrussStatString.IsVerticalPlate, verticalPlate);
            }

            // The result data is the same object held in the field, so testing the parameter or
            // the field gives the same answer.
            if (ngi(resultData))
            {
                StringReplacer e0Param = new StringReplacer();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)e0Param, (object)TubeTrussStatString.v_e0, (object)ngj(resultData).ToString(), (object)null);
                stringReplacer.AddDynamicBlock(TubeTrussStatString.is_e0_Param, e0Param);
            }

            // Each gap and eccentricity value has its own block, so the report shows only the
            // parameters that apply to this joint layout.
            if (ngk(resultData))
            {
                StringReplacer g1Param = new StringReplacer();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)g1Param, (object)TubeTrussStatString.v_g1, (object)resultData.g1.ToString(), (object)null);
                nhn(stringReplacer, TubeTrussStatString.is_g1_Param, g1Param);
            }

            if (ngl(resultData))
            {
                StringReplacer g2Param = new StringReplacer();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)g2Param, (object)TubeTrussStatString.v_g2, (object)ngm(resultData).ToString(), (object)null);
                nhn(stringReplacer, TubeTrussStatString.is_g2_Param, g2Param);
            }

            if (ngn(resultData))
            {
                StringReplacer gParam = new StringReplacer();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)gParam, (object)TubeTrussStatString.v_g, (object)ngo(resultData).ToString(), (object)null);
                nhn(stringReplacer, TubeTrussStatString.is_g_Param, gParam);
            }

            // Weld throat values are grouped per diagonal and use the same presence test as the
            // diagonal data, so a weld row never appears without its member.
            if (nft(resultData))
            {
                StringReplacer diag1Weld = new StringReplacer();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag1Weld, (object)TubeTrussStatString.v_aw1, (object)resultData.aw1.ToString(), (object)null);
                nhn(stringReplacer, TubeTrussStatString.Diag1Weld, diag1Weld);
            }

            if (nfv(resultData))
            {
                StringReplacer diag2Weld = new StringReplacer();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag2Weld, (object)TubeTrussStatString.v_aw2, (object)ngp(resultData).ToString(), (object)null);
                nhn(stringReplacer, TubeTrussStatString.Diag2Weld, diag2Weld);
            }

            if (nfx(resultData))
            {
                StringReplacer diag3Weld = new StringReplacer();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag3Weld, (object)TubeTrussStatString.v_aw3, (object)ngq(resultData).ToString(), (object)null);
                nhn(stringReplacer, TubeTrussStatString.Diag3Weld, diag3Weld);
            }

            // Partial safety factors and chord forces are written for every joint, unlike the
            // per-diagonal forces below.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_gammaM0, (object)ngr(resultData).ToString(), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_gammaM1, (object)ngs(resultData).ToString(), (object)null);
            stringReplacer.AddReplacementString(TubeTrussStatString.v_gammaM5, ngt(resultData).ToString(), null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_ForceName, ngu(resultData), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_N01Ed, (object)ngv(resultData).ToString(), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_M01Ed, (object)resultData.M01Ed.ToString(), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_N02Ed, (object)ngw(resultData).ToString(), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_M02Ed, (object)ngx(resultData).ToString(), (object)null);

            // Diagonal forces are again split into one block per present diagonal, mirroring the
            // section data above.
            if (nft(resultData))
            {
                StringReplacer diag1Forces = new StringReplacer();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag1Forces, (object)TubeTrussStatString.v_N1Ed, (object)resultData.N1Ed.ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag1Forces, (object)TubeTrussStatString.v_M1Ed, (object)ngy(resultData).ToString(), (object)null);
                nhn(stringReplacer, TubeTrussStatString.IsDiag1Forces, diag1Forces);
            }

            if (nfv(resultData))
            {
                StringReplacer diag2Forces = new StringReplacer();
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag2Forces, (object)TubeTrussStatString.v_N2Ed, (object)ngz(resultData).ToString(), (object)null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag2Forces, (object)TubeTrussStatString.v_M2Ed, (object)nha(resultData).ToString(), (object)null);
                nhn(stringReplacer, TubeTrussStatString.IsDiag2Forces, diag2Forces);
            }

            if (nfx(resultData))
            {
                StringReplacer diag3Forces = new StringReplacer();
                diag3Forces.AddReplacementString(TubeTrussStatString.v_N3Ed, nhb(resultData).ToString(), null);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)diag3Forces, (object)TubeTrussStatString.v_M3Ed, (object)nhc(resultData).ToString(), (object)null);
                nhn(stringReplacer, TubeTrussStatString.IsDiag3Forces, diag3Forces);
            }

            // Each coefficient is written twice: its value and the number of the code table it
            // came from.
            stringReplacer.AddReplacementString(TubeTrussStatString.v_Beta, resultData.Beta.ToString(), null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_Beta_Table, (object)resultData.Beta.TableNumber, (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_gamma, (object)resultData.gamma.ToString(), (object)null);
            stringReplacer.AddReplacementString(TubeTrussStatString.v_gamma_Table, resultData.gamma.TableNumber, null);
            // Only the first entry of kn is reported, so the collection must hold at least one
            // item or this line throws.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_kn, (object)resultData.kn[0].ToString(), (object)null);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_kn_Table, (object)resultData.kn[0].TableNumber, (object)null);

            // The verdict flag is set to true before the section helpers run and is read only
            // after all of them. Keep this assignment above the calls, and keep the calls above
            // the verdict, or a result they record would be overwritten or ignored.
            isActive = true;
            // These helpers all write into the same root replacer; their order decides the order
            // in which they touch the shared flag and the replacer.
            ConfigureReportData(stringReplacer);
            AddPunchingShearFailureStrings(stringReplacer);
            AddBraceFailureReplacements(stringReplacer);
            raChordShearDiag(stringReplacer);
            raChordSideWallBuckling(stringReplacer);
            raChordSideWallCrushing(stringReplacer);
            AddWeldReplacements(stringReplacer);
            AddChordFaceFailureTexts(stringReplacer);
            AddPunchingShearFailureTexts(stringReplacer);
            AddBraceFailureResults(stringReplacer);
            AddChordShearFailureResults(stringReplacer);
            AddChordSideWallBucklingResults(stringReplacer);
            AddChordSideWallCrushingResults(stringReplacer);
            KOEHLHFFIPJFPBAMENJJPKPHONOPCLDGAHOP(stringReplacer);

            string connectVeri;
            int color;
            // The verdict text and its colour depend only on the flag left by the helpers above.
            // Both branches format the text with the element of the current issue.
            if (isActive)
            {
                connectVeri = (string)nho((object)OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128276), nfa(), nhe(nhd(issueData.Element)));
                color = 32768;
            }
            else
            {
                connectVeri = (string)nho((object)OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128300), nfb(), nhe(nhd(issueData.Element)));
                color = 16711680;
            }
            // The colour is passed with the verdict so the template can style it apart from the
            // other values.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)stringReplacer, (object)TubeTrussStatString.v_conectVeri, (object)connectVeri, color);

            StringReplacer rep = new StringReplacer();
            // The warnings block always gets its caption entry, even when there are no warnings.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)rep, (object)OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128324), nfc(), (object)null);
            // With zero warnings the loop is skipped and the block holds only the caption.
            if (nhg(nhf(resultData)) > 0)
            {
                List<StringReplacer> replacers = new List<StringReplacer>();
                // One child replacer per warning keeps each message in its own repeated row of the
                // template.
                for (int index = 0; index < nhg(nhf(resultData)); index++)
                {
                    replacers.Add(new StringReplacer());
                    string warningFormat = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128350);
                    // Warnings are numbered from 1 for display while the list is read from index
                    // 0, so a list of three gives rows 1, 2 and 3.
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)replacers[index], (object)TubeTrussStatString.v_WarningMessage, nho((object)warningFormat, (object)(index + 1).ToString(), (object)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(nhf(resultData), index).ToString()), (object)null);
                    nhn(rep, TubeTrussStatString.WarMes, replacers[index]);
                }
            }
            // The block is registered unconditionally, so the template section exists even when
            // empty.
            stringReplacer.AddDynamicBlock(SPLStatString.WarningsCap, rep);

            // The issue ratio is set from the truss ratio before the status test, because the test
            // on the next line reads the value written here.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)issueData, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(issueData.TubeTrussRatio, 2));
            // The issue passes only when the ratio is strictly below 1; a ratio of exactly 1.00
            // counts as not passing.
            nhl(issueData, nhh(issueData) < 1d);
            // The project data is marked as changed so that the updated ratio and status are
            // picked up as unsaved edits.
            nhm(App.mainProject.Data, true);
            nhm(App.mainProject.Data, true);
            return stringReplacer;
        }
    }
}
