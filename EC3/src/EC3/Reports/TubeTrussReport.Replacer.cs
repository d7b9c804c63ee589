/*
 * Fills a report template for a tubular truss joint by building a tree of string replacers from a
 * result object. The main replacer gets flat key/value entries for the chord, the safety factors,
 * the chord forces and the Beta, gamma and kn coefficients. Each optional member, plate or
 * geometric parameter gets its own child replacer, attached as a dynamic block only when that part
 * exists. A fixed series of check steps then runs between setting and reading the shared isActive
 * field, and that field picks the final verdict text and its colour. Last, the rounded utilisation
 * ratio and its under-one flag are written back to the project's issue data.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CommunicationComponents;
using EC3.Data;
using BraveRex.Reporting;

namespace EC3.Reports
{
    public partial class TubeTrussReport
    {
        /// <summary>
        /// Builds the replacer for one result, or returns null when resultData is null. It also
        /// updates the issueData and resultData fields, which the later check steps and the ratio
        /// write-back use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringReplacer CreateReplacer(EC3.Data.TubeTrussResultData resultData, string name, byte[] image)
        {
            // Both fields are assigned before the null check. A null result therefore still leaves
            // issueData pointing at the current project issue and sets resultData to null.
            issueData = App.mainProject.Data.Issue;
            this.resultData = resultData;
            if (resultData == null)
            {
                return null;
            }

            StringReplacer stringReplacer = new StringReplacer();
            // The simple-report flag is the inverse of the full-mode setting read from the
            // calculation-note page of the report factory. Full mode gives a non-simple report,
            // and anything else gives a simple one.
            SetIsSimpleReport(stringReplacer, !IsFullMode(GetCalcNotePage(App.ReportFactory)));
            // The geometry image entry is added only when image bytes are supplied. With a null
            // image the key gets no replacement from this method.
            if (image != null)
            {
                AddReplacementImage(stringReplacer, BCFStatString.v_GeomIng, PutImage(image));
            }
            SetName(stringReplacer, name);
            // The template path is fixed for this report type. The same name fills both the report
            // name and the issue ID key.
            stringReplacer.PathToTemplate = TubeTrussStatString.ReportFileName;
            AddReplacementString(stringReplacer, TubeTrussStatString.v_IssueID, name, null);

            // Chord data is always emitted. It gives section, material, height, width, thickness,
            // area, second moment, yield strength and the minimum elastic and plastic moduli. Each
            // numeric value goes in as the ToString text of whatever the getter returns.
            AddReplacementString(stringReplacer, TubeTrussStatString.v_ChordSect, GetSectionName(GetChord(resultData)), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_ChordMat, GetMaterialName(resultData.Chord), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_h0, GetHb1(resultData.Chord).ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_b0, GetWb1(GetChord(resultData)).ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_t0, GetTwb1(GetChord(resultData)).ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_A0, GetAb(GetChord(resultData)).ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_Iy0, GetLby(GetChord(resultData)).ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_fy0, GetFyb(GetChord(resultData)).ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_W0, GetWyMin(GetChord(resultData)).ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_Wpl0, GetWplyMin(GetChord(resultData)).ToString(), null);

            // Every diagonal block holds the same ten quantities as the chord, under keys suffixed
            // 1, 2 or 3. It is attached under its own block key only when the matching IsDiag test
            // passes.
            if (IsDiag1(resultData))
            {
                StringReplacer diag1Data = new StringReplacer();
                // The section and material names come from casting the diagonal to
                // ProfileResultData. The value must therefore be of that type, or the cast throws
                // InvalidCastException.
                AddReplacementString(diag1Data, TubeTrussStatString.v_Diag1Sect, ((EC3.Data.ProfileResultData)GetDiag1(resultData)).SectionName, null);
                AddReplacementString(diag1Data, TubeTrussStatString.v_Diag1Mat, ((EC3.Data.ProfileResultData)GetDiag1(resultData)).MaterialName, null);
                AddReplacementString(diag1Data, TubeTrussStatString.v_h1, GetHb1(GetDiag1(resultData)).ToString(), null);
                AddReplacementString(diag1Data, TubeTrussStatString.v_b1, GetWb1(resultData.Diag1).ToString(), null);
                AddReplacementString(diag1Data, TubeTrussStatString.v_t1, GetTwb1(GetDiag1(resultData)).ToString(), null);
                diag1Data.AddReplacementString(TubeTrussStatString.v_A1, GetAb(GetDiag1(resultData)).ToString(), null);
                diag1Data.AddReplacementString(TubeTrussStatString.v_Iy1, GetLby(GetDiag1(resultData)).ToString(), null);
                AddReplacementString(diag1Data, TubeTrussStatString.v_fy1, GetFyb(GetDiag1(resultData)).ToString(), null);
                diag1Data.AddReplacementString(TubeTrussStatString.v_W1, GetWyMin(GetDiag1(resultData)).ToString(), null);
                AddReplacementString(diag1Data, TubeTrussStatString.v_Wpl1, GetWplyMin(resultData.Diag1).ToString(), null);
                AddDynamicBlock(stringReplacer, TubeTrussStatString.IsDiag1Data, diag1Data);
            }

            if (IsDiag2(resultData))
            {
                StringReplacer diag2Data = new StringReplacer();
                diag2Data.AddReplacementString(TubeTrussStatString.v_Diag2Sect, (string)GetSectionName(GetDiag2(resultData)), null);
                AddReplacementString(diag2Data, TubeTrussStatString.v_Diag2Mat, GetMaterialName(GetDiag2(resultData)), null);
                AddReplacementString(diag2Data, TubeTrussStatString.v_h2, GetHb1(GetDiag2(resultData)).ToString(), null);
                AddReplacementString(diag2Data, TubeTrussStatString.v_b2, GetWb1(GetDiag2(resultData)).ToString(), null);
                AddReplacementString(diag2Data, TubeTrussStatString.v_t2, GetTwb1(GetDiag2(resultData)).ToString(), null);
                AddReplacementString(diag2Data, TubeTrussStatString.v_A2, GetAb(GetDiag2(resultData)).ToString(), null);
                AddReplacementString(diag2Data, TubeTrussStatString.v_Iy2, GetLby(GetDiag2(resultData)).ToString(), null);
                AddReplacementString(diag2Data, TubeTrussStatString.v_fy2, ((EC3.Data.ProfileResultData)GetDiag2(resultData)).Fyb.ToString(), null);
                AddReplacementString(diag2Data, TubeTrussStatString.v_W2, GetWyMin(resultData.Diag2).ToString(), null);
                AddReplacementString(diag2Data, TubeTrussStatString.v_Wpl2, GetWplyMin(GetDiag2(resultData)).ToString(), null);
                AddDynamicBlock(stringReplacer, TubeTrussStatString.IsDiag2Data, diag2Data);
            }

            if (IsDiag3(resultData))
            {
                StringReplacer diag3Data = new StringReplacer();
                AddReplacementString(diag3Data, TubeTrussStatString.v_Diag3Sect, GetSectionName(GetDiag3(resultData)), null);
                AddReplacementString(diag3Data, TubeTrussStatString.v_Diag3Mat, GetMaterialName(GetDiag3(resultData)), null);
                diag3Data.AddReplacementString(TubeTrussStatString.v_h3, GetHb1(GetDiag3(resultData)).ToString(), null);
                AddReplacementString(diag3Data, TubeTrussStatString.v_b3, GetWb1(resultData.Diag3).ToString(), null);
                AddReplacementString(diag3Data, TubeTrussStatString.v_t3, GetTwb1(GetDiag3(resultData)).ToString(), null);
                AddReplacementString(diag3Data, TubeTrussStatString.v_A3, GetAb(GetDiag3(resultData)).ToString(), null);
                AddReplacementString(diag3Data, TubeTrussStatString.v_Iy3, GetLby(GetDiag3(resultData)).ToString(), null);
                AddReplacementString(diag3Data, TubeTrussStatString.v_fy3, GetFyb(GetDiag3(resultData)).ToString(), null);
                AddReplacementString(diag3Data, TubeTrussStatString.v_W3, GetWyMin(GetDiag3(resultData)).ToString(), null);
                AddReplacementString(diag3Data, TubeTrussStatString.v_Wpl3, GetWplyMin(GetDiag3(resultData)).ToString(), null);
                AddDynamicBlock(stringReplacer, TubeTrussStatString.IsDiag3Data, diag3Data);
            }

            // Plate blocks carry material, height, width, thickness and yield strength. A plate
            // that does not exist adds no block.
            if (IsHorPlate(resultData))
            {
                StringReplacer horizontalPlate = new StringReplacer();
                AddReplacementString(horizontalPlate, TubeTrussStatString.v_HorPlateMat, GetPlateMaterialName(GetHorPlate(resultData)), null);
                horizontalPlate.AddReplacementString(TubeTrussStatString.v_hph, GetHp(GetHorPlate(resultData)).ToString(), null);
                AddReplacementString(horizontalPlate, TubeTrussStatString.v_bph, GetBp(GetHorPlate(resultData)).ToString(), null);
                // The thickness is read through a cast to PlateResultData, so the horizontal plate
                // must be of that type.
                horizontalPlate.AddReplacementString(TubeTrussStatString.v_tph, ((EC3.Data.PlateResultData)GetHorPlate(resultData)).Tp.ToString(), null);
                AddReplacementString(horizontalPlate, TubeTrussStatString.v_fyph, GetFyp(GetHorPlate(resultData)).ToString(), null);
                stringReplacer.AddDynamicBlock(TubeTrussStatString.IsHorizontalPlate, horizontalPlate);
            }

            if (IsVerPlate(resultData))
            {
                StringReplacer verticalPlate = new StringReplacer();
                AddReplacementString(verticalPlate, TubeTrussStatString.v_VerPlateMat, GetPlateMaterialName(GetVerPlate(resultData)), null);
                AddReplacementString(verticalPlate, TubeTrussStatString.v_hpv, GetHp(GetVerPlate(resultData)).ToString(), null);
                AddReplacementString(verticalPlate, TubeTrussStatString.v_bpv, GetBp(GetVerPlate(resultData)).ToString(), null);
                AddReplacementString(verticalPlate, TubeTrussStatString.v_tpv, GetTp(GetVerPlate(resultData)).ToString(), null);
                AddReplacementString(verticalPlate, TubeTrussStatString.v_fypv, GetFyp(GetVerPlate(resultData)).ToString(), null);
                AddDynamicBlock(stringReplacer, TubeTrussStatString.IsVerticalPlate, verticalPlate);
            }

            // Each geometric parameter (e0, g1, g2 and g) sits in its own single-entry block. The
            // template then receives only the parameters that the result reports as present.
            if (IsE0(resultData))
            {
                StringReplacer e0Param = new StringReplacer();
                AddReplacementString(e0Param, TubeTrussStatString.v_e0, GetE0(resultData).ToString(), null);
                stringReplacer.AddDynamicBlock(TubeTrussStatString.is_e0_Param, e0Param);
            }

            if (IsG1(resultData))
            {
                StringReplacer g1Param = new StringReplacer();
                AddReplacementString(g1Param, TubeTrussStatString.v_g1, resultData.g1.ToString(), null);
                AddDynamicBlock(stringReplacer, TubeTrussStatString.is_g1_Param, g1Param);
            }

            if (IsG2(resultData))
            {
                StringReplacer g2Param = new StringReplacer();
                AddReplacementString(g2Param, TubeTrussStatString.v_g2, GetG2(resultData).ToString(), null);
                AddDynamicBlock(stringReplacer, TubeTrussStatString.is_g2_Param, g2Param);
            }

            if (IsG(resultData))
            {
                StringReplacer gParam = new StringReplacer();
                AddReplacementString(gParam, TubeTrussStatString.v_g, GetG(resultData).ToString(), null);
                AddDynamicBlock(stringReplacer, TubeTrussStatString.is_g_Param, gParam);
            }

            // The IsDiag tests repeat here because weld throats sit under separate block keys from
            // the member data above. Each diagonal can add up to three blocks in all: data, weld
            // and forces.
            if (IsDiag1(resultData))
            {
                StringReplacer diag1Weld = new StringReplacer();
                AddReplacementString(diag1Weld, TubeTrussStatString.v_aw1, resultData.aw1.ToString(), null);
                AddDynamicBlock(stringReplacer, TubeTrussStatString.Diag1Weld, diag1Weld);
            }

            if (IsDiag2(resultData))
            {
                StringReplacer diag2Weld = new StringReplacer();
                AddReplacementString(diag2Weld, TubeTrussStatString.v_aw2, GetAw2(resultData).ToString(), null);
                AddDynamicBlock(stringReplacer, TubeTrussStatString.Diag2Weld, diag2Weld);
            }

            if (IsDiag3(resultData))
            {
                StringReplacer diag3Weld = new StringReplacer();
                AddReplacementString(diag3Weld, TubeTrussStatString.v_aw3, GetAw3(resultData).ToString(), null);
                AddDynamicBlock(stringReplacer, TubeTrussStatString.Diag3Weld, diag3Weld);
            }

            // Partial safety factors, the force-case name and the chord axial forces and moments
            // are unconditional. Only the diagonal forces below depend on which diagonals exist.
            AddReplacementString(stringReplacer, TubeTrussStatString.v_gammaM0, GetGammaM0(resultData).ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_gammaM1, GetGammaM1(resultData).ToString(), null);
            stringReplacer.AddReplacementString(TubeTrussStatString.v_gammaM5, GetGammaM5(resultData).ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_ForceName, GetForceName(resultData), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_N01Ed, GetN01Ed(resultData).ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_M01Ed, resultData.M01Ed.ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_N02Ed, GetN02Ed(resultData).ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_M02Ed, GetM02Ed(resultData).ToString(), null);

            if (IsDiag1(resultData))
            {
                StringReplacer diag1Forces = new StringReplacer();
                AddReplacementString(diag1Forces, TubeTrussStatString.v_N1Ed, resultData.N1Ed.ToString(), null);
                AddReplacementString(diag1Forces, TubeTrussStatString.v_M1Ed, GetM1Ed(resultData).ToString(), null);
                AddDynamicBlock(stringReplacer, TubeTrussStatString.IsDiag1Forces, diag1Forces);
            }

            if (IsDiag2(resultData))
            {
                StringReplacer diag2Forces = new StringReplacer();
                AddReplacementString(diag2Forces, TubeTrussStatString.v_N2Ed, GetN2Ed(resultData).ToString(), null);
                AddReplacementString(diag2Forces, TubeTrussStatString.v_M2Ed, GetM2Ed(resultData).ToString(), null);
                AddDynamicBlock(stringReplacer, TubeTrussStatString.IsDiag2Forces, diag2Forces);
            }

            if (IsDiag3(resultData))
            {
                StringReplacer diag3Forces = new StringReplacer();
                diag3Forces.AddReplacementString(TubeTrussStatString.v_N3Ed, GetN3Ed(resultData).ToString(), null);
                AddReplacementString(diag3Forces, TubeTrussStatString.v_M3Ed, GetM3Ed(resultData).ToString(), null);
                AddDynamicBlock(stringReplacer, TubeTrussStatString.IsDiag3Forces, diag3Forces);
            }

            // Beta, gamma and kn each supply two entries: the value text and its TableNumber text.
            // For kn only the first element of the collection is used.
            stringReplacer.AddReplacementString(TubeTrussStatString.v_Beta, resultData.Beta.ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_Beta_Table, resultData.Beta.TableNumber, null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_gamma, resultData.gamma.ToString(), null);
            stringReplacer.AddReplacementString(TubeTrussStatString.v_gamma_Table, resultData.gamma.TableNumber, null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_kn, resultData.kn[0].ToString(), null);
            AddReplacementString(stringReplacer, TubeTrussStatString.v_kn_Table, resultData.kn[0].TableNumber, null);

            // isActive starts as true here. The check steps below run between this assignment and
            // the test at 220, so the state of the field after them decides the verdict.
            isActive = true;
            // The steps run in a fixed sequence against the same main replacer. Block-adding steps
            // come first, then text and result steps, and the weld summary comes last.
            ConfigureReportData(stringReplacer);
            AddPunchingShearFailureStrings(stringReplacer);
            AddBraceFailureReplacements(stringReplacer);
            AddChordShearBlocks(stringReplacer);
            AddChordSideWallBucklingBlocks(stringReplacer);
            AddChordSideWallCrushingBlocks(stringReplacer);
            AddWeldReplacements(stringReplacer);
            AddChordFaceFailureTexts(stringReplacer);
            AddPunchingShearFailureTexts(stringReplacer);
            AddBraceFailureResults(stringReplacer);
            AddChordShearFailureResults(stringReplacer);
            AddChordSideWallBucklingResults(stringReplacer);
            AddChordSideWallCrushingResults(stringReplacer);
            AddWeldSummaryBlocks(stringReplacer);

            string connectVeri;
            int color;
            // The two branches differ only in the looked-up format string, the satisfied or
            // not-satisfied phrase and the colour. Both branches append the code name taken from
            // the issue element's code parameters.
            if (isActive)
            {
                connectVeri = (string)FormatTwo(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128276), GetConnectionSatisfied(), GetCodeNumberName(GetCodeParameters(issueData.Element)));
                color = ReportCheck.GreenColor;
            }
            else
            {
                connectVeri = (string)FormatTwo(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128300), GetConnectionNotSatisfied(), GetCodeNumberName(GetCodeParameters(issueData.Element)));
                color = ReportCheck.RedColor;
            }
            // This is the only entry in the method that passes a colour instead of null. The
            // verdict is green when isActive stayed true and red otherwise.
            AddReplacementString(stringReplacer, TubeTrussStatString.v_conectVeri, connectVeri, color);

            // The warnings section uses its own replacer. It always gets the tube-truss welds info
            // entry, and one WarMes block for each warning.
            StringReplacer rep = new StringReplacer();
            AddReplacementString(rep, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128324), GetTubeTrussWeldsInfo(), null);
            // When the warning count is zero the loop is skipped. The warnings block is still
            // attached, but then holds only the welds info entry.
            if (GetCount(GetWarnings(resultData)) > 0)
            {
                List<StringReplacer> replacers = new List<StringReplacer>();
                // Each warning gets a fresh child replacer. Its message is the 1-based index and
                // the warning text put through the looked-up format. For two warnings the indices
                // passed are "1" and "2", in list order.
                for (int index = 0; index < GetCount(GetWarnings(resultData)); index++)
                {
                    replacers.Add(new StringReplacer());
                    string warningFormat = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128350);
                    AddReplacementString(replacers[index], TubeTrussStatString.v_WarningMessage, FormatTwo(warningFormat, (index + 1).ToString(), GetItem(GetWarnings(resultData), index).ToString()), null);
                    AddDynamicBlock(rep, TubeTrussStatString.WarMes, replacers[index]);
                }
            }
            stringReplacer.AddDynamicBlock(SPLStatString.WarningsCap, rep);

            // The ratio is rounded to two places and stored, and the under-one flag is taken from
            // the stored value. A ratio stored as 0.99 sets the flag, while one stored as 1.00
            // clears it.
            SetTubeTrussRatio(issueData, Round(issueData.TubeTrussRatio, 2));
            SetIsTubeTrussRatio(issueData, GetTubeTrussRatio(issueData) < 1d);
            // Marking the project data as calculated comes after the ratio write-back. The caller
            // receives the main replacer with all blocks attached.
            SetIsCalculated(App.mainProject.Data, true);
            SetIsCalculated(App.mainProject.Data, true);
            return stringReplacer;
        }
    }
}
