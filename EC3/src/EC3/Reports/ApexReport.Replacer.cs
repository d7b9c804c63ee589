/*
 * Builds the nested placeholder tree that fills the connection report template from one
 * ApexResultData. It writes the plain input values first. It then adds optional named blocks for
 * stiffeners, shear category, tension or compression, bending, shear and slip, each gated by the
 * sign or nonzero value of N, M or T. Each check works out its percentage, verdict, colour and
 * sign once and keeps them in locals, and the summary tables and the critical list reuse those
 * locals later, so they depend on the checks running first. Along the way it raises the current
 * issue's ApexRatio, sets IsApexRatio and marks the project data as calculated.
 */
using EC3.Data;
using EC3.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace EC3.Reports
{
    public partial class ApexReport
    {
        /// <summary>
        /// Inlining is turned off for this method, so the JIT keeps it as its own frame instead of
        /// folding it into callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BraveRex.Reporting.StringReplacer CreateReplacer(ApexResultData resultData, string name, byte[] image)
        {
            // These integer colour values travel with each verdict text and percentage, so a pass
            // and a fail print in different colours. Every check uses only these two.
            const int GreenColor = 32768;
            const int RedColor = 16711680;

            // The ApexRatio and IsApexRatio values of this issue are written throughout the
            // method. The report therefore changes project state as well as building text.
            var issue = App.mainProject.Data.Issue;

            // Every flag starts true. Only the failing branch of its own check clears it. A check
            // that never runs because its force is zero or has the wrong sign therefore counts as
            // passed in the verdict and in the critical list.
            bool allChecksOk = true, tensionOk = true, compressionOk = true, upperFlangeOk = true, lowerFlangeOk = true;
            bool bendingOk = true, mPlusNOk = true, shearOk = true, slipOk = true, slipCOk = true;
            // Any one of the four internal-force checks (nnt, nnc, mmc, vvc) can clear
            // internalForcesOk. Only the test that opens the critical section reads it, next to
            // allChecksOk.
            bool forces12Ok = true, forces34Ok = true, nntOk = true, nncOk = true, mmcOk = true, vvcOk = true, internalForcesOk = true;

            // These stay null, and their colours stay 0, when their check block is skipped. The
            // summary tables and critical rows further down read them anyway, so they must keep
            // their declared defaults.
            string tensionRatio = null, tensionCondition = null, tensionArrow = null;
            int tensionColor = 0;
            string compressionRatio = null, compressionCondition = null, compressionArrow = null;
            int compressionColor = 0;
            string upperRatio = null, upperCondition = null, upperArrow = null;
            int upperColor = 0;
            string lowerRatio = null, lowerCondition = null, lowerArrow = null;
            int lowerColor = 0;
            string bendingRatio = null, bendingCondition = null, bendingArrow = null;
            int bendingColor = 0;
            string mPlusNRatio = null, mPlusNCondition = null, mPlusNArrow = null;
            int mPlusNColor = 0;
            string shearRatio = null, shearCondition = null, shearArrow = null;
            int shearColor = 0;
            string slipRatio = null, slipCondition = null, slipArrow = null;
            int slipColor = 0;
            string slipCRatio = null, slipCCondition = null, slipCArrow = null;
            int slipCColor = 0;
            // These four groups get no initial value because both branches of the Nb1/Nb2 and
            // Nb3/Nb4 comparisons always assign them. The compiler's definite-assignment rule
            // depends on that.
            string forces12Ratio, forces12Condition, forces12Arrow;
            int forces12Color;
            string forces34Ratio, forces34Condition, forces34Arrow;
            int forces34Color;
            // The four internal-force groups keep no ratio string. Their summary percentages are
            // computed on the spot from the proportions, so only the verdict text, sign and colour
            // are stored for them.
            string nntCondition = null, nntArrow = null;
            int nntColor = 0;
            string nncCondition = null, nncArrow = null;
            int nncColor = 0;
            string mmcCondition = null, mmcArrow = null;
            int mmcColor = 0;
            string vvcCondition = null, vvcArrow = null;
            int vvcColor = 0;

            // With a null argument the method returns before touching the issue or adding
            // anything. The caller then receives null rather than an empty report.
            resultData = resultData;
            if (resultData == null)
                return null;
            // Root is the top of the tree that is returned. Every section below hangs from it,
            // either directly or through an intermediate block such as BendingCap or ShearCap.
            var Root = new BraveRex.Reporting.StringReplacer();
            // The template decides how much to print from this flag. It is the inverse of the
            // detailed-report setting.
            Root.IsSimpleReport = !App.ReportFactory.CalcNotePage.IsFullMode;
            // The name argument is used twice: as the replacer's Name here and, just below, as the
            // value of the issue ID placeholder. Both therefore always carry the same text.
            Root.Name = name;
            // PathToTemplate comes from a static string, so every replacer built here points at
            // the same template file whatever the data holds.
            Root.PathToTemplate = APXStatString.ReportFileName;

            Root.AddReplacementString(APXStatString.v_IssueID, name);

            // Beam 1 fills eleven placeholders. The section and material names pass as strings,
            // and the nine numeric properties go through ToString with no format, so they print
            // with their type's default formatting.
            Root.AddReplacementString(APXStatString.v_b1sect, resultData.Beam1.SectionName);
            Root.AddReplacementString(APXStatString.v_b1mat, resultData.Beam1.MaterialName);
            Root.AddReplacementString(APXStatString.v_b1height, resultData.Beam1.Hb1.ToString());
            Root.AddReplacementString(APXStatString.v_b1width, resultData.Beam1.Wb1.ToString());
            Root.AddReplacementString(APXStatString.v_b1twb, resultData.Beam1.Twb1.ToString());
            Root.AddReplacementString(APXStatString.v_b1tfb, resultData.Beam1.Tfb1.ToString());
            Root.AddReplacementString(APXStatString.v_b1ab, resultData.Beam1.Ab.ToString());
            Root.AddReplacementString(APXStatString.v_b1lby, resultData.Beam1.Lby.ToString());
            Root.AddReplacementString(APXStatString.v_b1fyb, resultData.Beam1.Fyb.ToString());
            Root.AddReplacementString(APXStatString.v_W1, resultData.Beam1.WyMin.ToString());
            Root.AddReplacementString(APXStatString.v_Wpl1, resultData.Beam1.WplyMin.ToString());
            // Beam 2 sends the same eleven properties into its own placeholders. Beam1, Beam2,
            // Plates and Bolts are dereferenced without null checks, so each must be set once
            // resultData itself has passed the null test.
            Root.AddReplacementString(APXStatString.v_b2sect, resultData.Beam2.SectionName);
            Root.AddReplacementString(APXStatString.v_b2mat, resultData.Beam2.MaterialName);
            Root.AddReplacementString(APXStatString.v_b2height, resultData.Beam2.Hb1.ToString());
            Root.AddReplacementString(APXStatString.v_b2width, resultData.Beam2.Wb1.ToString());
            Root.AddReplacementString(APXStatString.v_b2twb, resultData.Beam2.Twb1.ToString());
            Root.AddReplacementString(APXStatString.v_b2tfb, resultData.Beam2.Tfb1.ToString());
            Root.AddReplacementString(APXStatString.v_b2ab, resultData.Beam2.Ab.ToString());
            Root.AddReplacementString(APXStatString.v_b2lby, resultData.Beam2.Lby.ToString());
            Root.AddReplacementString(APXStatString.v_b2fyb, resultData.Beam2.Fyb.ToString());
            Root.AddReplacementString(APXStatString.v_W2, resultData.Beam2.WyMin.ToString());
            Root.AddReplacementString(APXStatString.v_Wpl2, resultData.Beam2.WplyMin.ToString());

            Root.AddReplacementString(APXStatString.v_endplateMat, resultData.Plates.MaterialName);
            Root.AddReplacementString(APXStatString.v_endplateHP, resultData.Plates.Hp.ToString());
            Root.AddReplacementString(APXStatString.v_endplateBP, resultData.Plates.Bp.ToString());
            Root.AddReplacementString(APXStatString.v_endplateTP, resultData.Plates.Tp.ToString());
            Root.AddReplacementString(APXStatString.v_endplateFyb, resultData.Plates.Fyp.ToString());

            // Whether the stiffener sections appear depends on the geometry page checkbox at
            // report time, not on the result data. An unset (null) checkbox counts as unchecked.
            // When it is checked, LowStiff and WeldAsl are read and must be present.
            if (App.ApexGeometryPage.chkStifLower.IsChecked ?? false)
            {
                // The section block holds exactly one child replacer, so the template repeats the
                // stiffener section once.
                BraveRex.Reporting.StringReplacer LowStiff = new BraveRex.Reporting.StringReplacer();
                // The lower stiffener block is named through its Name property and attached with
                // the single-argument AddDynamicBlock. Stif, which holds the six values, is its
                // unnamed child.
                LowStiff.Name = APXStatString.LowStiff;
                BraveRex.Reporting.StringReplacer Stif = new BraveRex.Reporting.StringReplacer();
                // If LowerStiffener is null while the box is checked, this first read throws a
                // NullReferenceException and no report is returned.
                Stif.AddReplacementString(APXStatString.v_lowStif_hsl, resultData.LowerStiffener.Hsl.ToString());
                Stif.AddReplacementString(APXStatString.v_lowStif_lsl, resultData.LowerStiffener.Lsl.ToString());
                Stif.AddReplacementString(APXStatString.v_lowStif_twsl, resultData.LowerStiffener.Twsl.ToString());
                Stif.AddReplacementString(APXStatString.v_lowStif_ang, resultData.LowerStiffener.Angle.ToString());
                Stif.AddReplacementString(APXStatString.v_LowStif_tfsl, resultData.LowerStiffener.Tfsl.ToString());
                Stif.AddReplacementString(APXStatString.v_lowStif_bfsl, resultData.LowerStiffener.Bfsl.ToString());
                LowStiff.AddDynamicBlock(Stif);
                Root.AddDynamicBlock(LowStiff);

                // The weld value gets its own named block, separate from the geometry block. It is
                // added under the same checkbox, so neither of the two sections appears without
                // the other.
                BraveRex.Reporting.StringReplacer LowStiffWeld = new BraveRex.Reporting.StringReplacer();
                LowStiffWeld.Name = APXStatString.LowStiffWeld;
                BraveRex.Reporting.StringReplacer Weld = new BraveRex.Reporting.StringReplacer();
                // Asl is read from resultData directly, not from the LowerStiffener object.
                Weld.AddReplacementString(APXStatString.v_weld_asl, resultData.Asl.ToString());
                LowStiffWeld.AddDynamicBlock(Weld);
                Root.AddDynamicBlock(LowStiffWeld);
            }
            // Same structure as the lower stiffener. It reads UpStiff, whose members share the
            // lower stiffener's property names but map to the upper-stiffener placeholders.
            if (App.ApexGeometryPage.chkStifUpper.IsChecked ?? false)
            {
                // This branch runs independently of the lower one, so either, both or neither
                // stiffener pair can appear. When both appear, the lower pair is added to Root
                // first.
                BraveRex.Reporting.StringReplacer UpStiff = new BraveRex.Reporting.StringReplacer();
                UpStiff.Name = APXStatString.UpStiff;
                BraveRex.Reporting.StringReplacer Stif = new BraveRex.Reporting.StringReplacer();
                Stif.AddReplacementString(APXStatString.v_upStif_hsu, resultData.UpperStiffener.Hsl.ToString());
                Stif.AddReplacementString(APXStatString.v_upStif_lsu, resultData.UpperStiffener.Lsl.ToString());
                Stif.AddReplacementString(APXStatString.v_upStif_twsu, resultData.UpperStiffener.Twsl.ToString());
                Stif.AddReplacementString(APXStatString.v_upStif_ang, resultData.UpperStiffener.Angle.ToString());
                Stif.AddReplacementString(APXStatString.v_upStif_tfsu, resultData.UpperStiffener.Tfsl.ToString());
                Stif.AddReplacementString(APXStatString.v_upStif_bfsu, resultData.UpperStiffener.Bfsl.ToString());
                UpStiff.AddDynamicBlock(Stif);
                Root.AddDynamicBlock(UpStiff);

                BraveRex.Reporting.StringReplacer UpStiffWeld = new BraveRex.Reporting.StringReplacer();
                UpStiffWeld.Name = APXStatString.UpStiffWeld;
                BraveRex.Reporting.StringReplacer Weld = new BraveRex.Reporting.StringReplacer();
                // Asu is likewise read from resultData directly, not from UpperStiffener.
                Weld.AddReplacementString(APXStatString.v_weld_asu, resultData.Asu.ToString());
                UpStiffWeld.AddDynamicBlock(Weld);
                Root.AddDynamicBlock(UpStiffWeld);
            }

            Root.AddReplacementString(APXStatString.v_bolts_d, resultData.Bolts.D.ToString());
            // Cl is passed without conversion, unlike its neighbours, which all go through
            // ToString.
            Root.AddReplacementString(APXStatString.v_bolts_cl, resultData.Bolts.Cl);
            Root.AddReplacementString(APXStatString.v_bolts_nh, resultData.Bolts.Nh.ToString());
            Root.AddReplacementString(APXStatString.v_bolts_nv, resultData.Bolts.Nv.ToString());
            Root.AddReplacementString(APXStatString.v_bolts_n, resultData.Bolts.N.ToString());
            Root.AddReplacementString(APXStatString.v_bolts_du, resultData.Bolts.Du.ToString());
            Root.AddReplacementString(APXStatString.v_bolts_dl, resultData.Bolts.Dl.ToString());
            // A bolt code that is blank is replaced by encodedText before printing. The
            // assignment writes back into resultData, so callers see the change afterwards.
            if (string.IsNullOrEmpty(resultData.Bolts.Abc.ToString()))
                resultData.Bolts.Abc = encodedText;
            // This is a cast, not ToString, so code has to hold a string at this point. The check
            // above ensures it is not blank.
            Root.AddReplacementString(APXStatString.v_bolts_space, resultData.Bolts.Abc);
            // W and the two weld values Aw and Af are printed as plain values. None of them takes
            // part in any pass or fail test in this method.
            Root.AddReplacementString(APXStatString.v_bolts_w, resultData.Bolts.W.ToString());
            Root.AddReplacementString(APXStatString.v_weld_aw, resultData.Aw.ToString());
            Root.AddReplacementString(APXStatString.v_weld_af, resultData.Af.ToString());
            // The five ym values use shared GeneralString keys rather than APXStatString keys, so
            // the template must use those shared names for them.
            Root.AddReplacementString(GeneralString.v_ym0, resultData.ym0.ToString());
            Root.AddReplacementString(GeneralString.v_ym1, resultData.ym1.ToString());
            Root.AddReplacementString(GeneralString.v_ym2, resultData.ym2.ToString());
            Root.AddReplacementString(GeneralString.v_ym3, resultData.ym3.ToString());
            Root.AddReplacementString(GeneralString.v_ym3ser, resultData.ym3ser.ToString());
            Root.AddReplacementString(APXStatString.v_ForceName, resultData.ForceName);

            // T fills the V placeholder. The same T later decides whether the shear capacity,
            // shear internal-force and shear summary sections are built, and N does the same for
            // the axial sections.
            Root.AddReplacementString(APXStatString.v_nodForc_N, resultData.N.ToString());
            Root.AddReplacementString(APXStatString.v_nodForc_V, resultData.T.ToString());
            // Bar forces are optional. When one is null its placeholder gets no replacement string
            // at all.
            if (resultData.Nb != null)
                Root.AddReplacementString(APXStatString.v_barForc_N, resultData.Nb.ToString());
            if (resultData.Mb != null)
                Root.AddReplacementString(APXStatString.v_barForc_M, resultData.Mb.ToString());
            if (resultData.Vb != null)
                Root.AddReplacementString(APXStatString.v_barForc_V, resultData.Vb.ToString());
            // These resistances print at Root level in every report. NtRd, MbplRd, VcRd and MjRd
            // are printed again inside the summary tables further down.
            Root.AddReplacementString(APXStatString.v_NtRd, resultData.NtRd.ToString());
            Root.AddReplacementString(APXStatString.v_MbplRd, resultData.MbplRd.ToString());
            Root.AddReplacementString(APXStatString.v_VcRd, resultData.VcRd.ToString());
            Root.AddReplacementString(APXStatString.v_FtRd, resultData.FtRd.ToString());
            Root.AddReplacementString(APXStatString.v_FbRd, resultData.FbRd.ToString());
            Root.AddReplacementString(APXStatString.v_FbRdext, resultData.FtRdExt.ToString());
            Root.AddReplacementString(APXStatString.v_BpRd, resultData.BpRd.ToString());
            Root.AddReplacementString(APXStatString.v_Class, resultData.SectionClass.ToString());
            Root.AddReplacementString(APXStatString.v_MjRd, resultData.MjRd.ToString());

            // Both resistance blocks are built before the category is examined. A block that the
            // switch below does not attach is dropped along with the method's other locals.
            BraveRex.Reporting.StringReplacer FvRd = new BraveRex.Reporting.StringReplacer();
            FvRd.AddReplacementString(APXStatString.v_FvRd, resultData.FvRd.ToString());
            BraveRex.Reporting.StringReplacer FsRd = new BraveRex.Reporting.StringReplacer();
            // Category B prints the serviceability slip resistance FsRdSer. Every other category
            // prints FsRd.
            FsRd.AddReplacementString(APXStatString.v_FsRd, resultData.ConCat == ConnectionShearCategory.B ? resultData.FsRd_b.ToString() : resultData.FsRd_c.ToString());
            // The shear category decides which resistance blocks appear. A shows FvRd only, B
            // shows both, C shows FsRd only. Any other value adds neither block.
            switch (resultData.ConCat)
            {
                // Category A attaches FvRd only. In category B the FsRd block carries FsRd_b, and
                // in category C it carries FsRd_c, as chosen by the conditional above.
                case ConnectionShearCategory.A:
                    Root.AddDynamicBlock(APXStatString.FvRdReplaser, FvRd);
                    break;
                // Category B attaches both blocks under their separate names, FvRd before FsRd.
                case ConnectionShearCategory.B:
                    Root.AddDynamicBlock(APXStatString.FvRdReplaser, FvRd);
                    Root.AddDynamicBlock(APXStatString.FsRdReplaser, FsRd);
                    break;
                case ConnectionShearCategory.C:
                    Root.AddDynamicBlock(APXStatString.FsRdReplaser, FsRd);
                    break;
            }

            // The geometry picture is optional. Without image bytes the image placeholder is left
            // unfilled.
            if (image != null)
                Root.AddReplacementImage(APXStatString.v_GeomIng, BraveRex.Reporting.ImageStore.PutImage(image));

            // The effective-length table is always added, even with zero rows. An empty list gives
            // a block with no children.
            BraveRex.Reporting.StringReplacer EffLengthDyn = new BraveRex.Reporting.StringReplacer();
            // The table block is named through Name, and its rows are added with the unnamed
            // overload, so all rows belong to this one named block.
            EffLengthDyn.Name = APXStatString.EffectLength;
            BraveRex.Reporting.StringReplacer EffL_Row;
            // Rows are added in list order, so the printed table keeps the order of EffLengthRows.
            for (int t = 0; t < resultData.EffLengthRows.Count; t++)
            {
                EffL_Row = new BraveRex.Reporting.StringReplacer();
                // Row numbers in the report start at 1. The loop index t = 0 prints as "1".
                EffL_Row.AddReplacementString(APXStatString.t_num1, (t + 1).ToString());
                // Each row fills thirteen values plus its number. Every value is indexed fresh
                // from the list and converted with ToString.
                EffL_Row.AddReplacementString(APXStatString.t_m, resultData.EffLengthRows[t].M.ToString());
                EffL_Row.AddReplacementString(APXStatString.t_mx, resultData.EffLengthRows[t].Mx.ToString());
                EffL_Row.AddReplacementString(APXStatString.t_e, resultData.EffLengthRows[t].E.ToString());
                EffL_Row.AddReplacementString(APXStatString.t_ex, resultData.EffLengthRows[t].Ex.ToString());
                EffL_Row.AddReplacementString(APXStatString.t_p, resultData.EffLengthRows[t].P.ToString());
                EffL_Row.AddReplacementString(APXStatString.t_Leff_cp, resultData.EffLengthRows[t].LEffCp.ToString());
                EffL_Row.AddReplacementString(APXStatString.t_Leff_nc, resultData.EffLengthRows[t].LEffNc.ToString());
                EffL_Row.AddReplacementString(APXStatString.t_Leff_1, resultData.EffLengthRows[t].LEff1.ToString());
                EffL_Row.AddReplacementString(APXStatString.t_Leff_2, resultData.EffLengthRows[t].LEff2.ToString());
                EffL_Row.AddReplacementString(APXStatString.t_Leff_cp_g, resultData.EffLengthRows[t].LEffCpG.ToString());
                EffL_Row.AddReplacementString(APXStatString.t_Leff_nc_g, resultData.EffLengthRows[t].LEffNcG.ToString());
                EffL_Row.AddReplacementString(APXStatString.t_Leff_1_g, resultData.EffLengthRows[t].LEff1G.ToString());
                EffL_Row.AddReplacementString(APXStatString.t_Leff_2_g, resultData.EffLengthRows[t].LEff2G.ToString());
                EffLengthDyn.AddDynamicBlock(EffL_Row);
            }
            Root.AddDynamicBlock(EffLengthDyn);

            // The sign of N chooses the section. Positive N adds the tension block and negative N
            // adds the compression block. N exactly 0 adds neither, and both flags stay true.
            if ((double)resultData.N > 0)
            {
                // BarTensions collects all tension rows plus the tension verdict. It is attached
                // to Root only after the verdict fields are filled.
                BraveRex.Reporting.StringReplacer BarTensions = new BraveRex.Reporting.StringReplacer();
                BraveRex.Reporting.StringReplacer BarTens;
                // Tension rows are numbered from 1 through v_n1, in the same way as the
                // effective-length rows.
                for (int x = 0; x < resultData.TensionCapacityRows.Count; x++)
                {
                    BarTens = new BraveRex.Reporting.StringReplacer();
                    BarTens.AddReplacementString(APXStatString.v_n1, (x + 1).ToString());
                    // The Mpl1Rd and Mpl2Rd keys are shared with the bending rows further down.
                    // The three Ft values use tension keys ending in 1, 2 and 3.
                    BarTens.AddReplacementString(APXStatString.v_Mpl1Rd, resultData.TensionCapacityRows[x].Mpl1epRd.ToString());
                    BarTens.AddReplacementString(APXStatString.v_Mpl2Rd, resultData.TensionCapacityRows[x].Mpl2epRd.ToString());
                    BarTens.AddReplacementString(APXStatString.v_FT1fcRd1, resultData.TensionCapacityRows[x].Ft1tcRdT1.ToString());
                    BarTens.AddReplacementString(APXStatString.v_FT1fcRd2, resultData.TensionCapacityRows[x].Ft1tcRdT2.ToString());
                    BarTens.AddReplacementString(APXStatString.v_FT1fcRd3, resultData.TensionCapacityRows[x].Ft1tcRdT3.ToString());
                    // Each tension row may or may not carry a web-in-tension value or group lists.
                    // A block is added only for the parts that are present, so the template drops
                    // the missing ones.
                    if (resultData.TensionCapacityRows[x].FtwbRd != null)
                    {
                        BraveRex.Reporting.StringReplacer BarTensions1 = new BraveRex.Reporting.StringReplacer();
                        BarTensions1.AddReplacementString(APXStatString.v_FtwbRd, resultData.TensionCapacityRows[x].FtwbRd.ToString());
                        // WB is a named child of the row, so the web value belongs to this row
                        // rather than to the whole table.
                        BarTens.AddDynamicBlock(APXStatString.WB, BarTensions1);
                    }

                    if (resultData.TensionCapacityRows[x].FtwbRdG != null)
                    {
                        // Each group entry becomes its own repeated block. The Num text labels the
                        // group and is passed through as a string, not formatted.
                        for (int ab = 0; ab < resultData.TensionCapacityRows[x].FtwbRdG.Count; ab++)
                        {
                            // The group value goes through ToString, while Num is passed as it is,
                            // so Num must already be a string.
                            BraveRex.Reporting.StringReplacer BarTens3 = new BraveRex.Reporting.StringReplacer();
                            BarTens3.AddReplacementString(APXStatString.v_FtwbRdg, resultData.TensionCapacityRows[x].FtwbRdG[ab].Value.ToString());
                            BarTens3.AddReplacementString(APXStatString.v_wg, resultData.TensionCapacityRows[x].FtwbRdG[ab].Num);
                            BarTens.AddDynamicBlock(APXStatString.WG, BarTens3);
                        }
                    }
                    // An empty group list attaches no blocks and prints the same as a null list.
                    // The null test only stops Count from throwing.
                    if (resultData.TensionCapacityRows[x].Ft1RdG != null)
                    {
                        for (int ab = 0; ab < resultData.TensionCapacityRows[x].Ft1RdG.Count; ab++)
                        {
                            BraveRex.Reporting.StringReplacer BarTens4 = new BraveRex.Reporting.StringReplacer();
                            BarTens4.AddReplacementString(APXStatString.v_Ftn1Rdg, resultData.TensionCapacityRows[x].Ft1RdG[ab].Value.ToString());
                            BarTens4.AddReplacementString(APXStatString.v_n1g, resultData.TensionCapacityRows[x].Ft1RdG[ab].Num);
                            BarTens.AddDynamicBlock(APXStatString.N1G, BarTens4);
                        }
                    }
                    // Ft2RdG groups repeat the same pattern under the N2G name, and each entry
                    // gives its value and its Num label.
                    if (resultData.TensionCapacityRows[x].Ft2RdG != null)
                    {
                        for (int bd = 0; bd < resultData.TensionCapacityRows[x].Ft2RdG.Count; bd++)
                        {
                            BraveRex.Reporting.StringReplacer BarTens5 = new BraveRex.Reporting.StringReplacer();
                            BarTens5.AddReplacementString(APXStatString.v_Ftn2Rdg, resultData.TensionCapacityRows[x].Ft2RdG[bd].Value.ToString());
                            BarTens5.AddReplacementString(APXStatString.v_n2g, resultData.TensionCapacityRows[x].Ft2RdG[bd].Num);
                            BarTens.AddDynamicBlock(APXStatString.N2G, BarTens5);
                        }
                    }
                    // BpRd and Ft1Rd are filled for every row, whether or not any optional block
                    // was attached above.
                    BarTens.AddReplacementString(APXStatString.v_BpRd1, resultData.TensionCapacityRows[x].BpRd.ToString());
                    BarTens.AddReplacementString(APXStatString.v_Ft1Rd, resultData.TensionCapacityRows[x].Ft1Rd.ToString());
                    // Each finished row is attached under the TensionCapacity name, so BarTensions
                    // holds one repeated block per row.
                    BarTensions.AddDynamicBlock(APXStatString.TensionCapacity, BarTens);
                }

                // NjRd is printed inside the tension block and again in the tension and M+N
                // summary rows.
                BarTensions.AddReplacementString(APXStatString.v_NjRd, resultData.NjRd.ToString());
                // The percentage is the proportion times 100, rounded to whole numbers with .NET's
                // default midpoint-to-even rounding. For example, 0.876 gives 88 and 0.125 gives
                // 12.
                tensionRatio = Math.Round((double)resultData.TensionConditionProportion * 100, 0).ToString();
                // Tension passes only when strictly below 1. A ratio of exactly 1 takes the
                // failing branch and prints the greater sign.
                if ((double)resultData.TensionConditionProportion < 1)
                {
                    // The verdict texts come from the project resources, so their wording follows
                    // the resource culture. The colour and sign are set in the same branch, which
                    // keeps all three consistent.
                    tensionCondition = EC3.Properties.Resources.ConditionSatisfied;
                    tensionColor = GreenColor;
                    // ratio14Text1 marks a value below the limit and ratio14Text2 marks a failure.
                    // Tension has no equal-sign case because a proportion of exactly 1 already
                    // fails.
                    tensionArrow = ratio14Text1;
                }
                else
                {
                    tensionCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                    tensionColor = RedColor;
                    tensionArrow = ratio14Text2;
                    // Clearing tensionOk is what later adds the Crit1 block. Clearing allChecksOk
                    // switches the overall verdict to its failing branch.
                    tensionOk = false;
                    allChecksOk = false;
                }
                // The raw proportion is printed unrounded next to the rounded percentage.
                BarTensions.AddReplacementString(APXStatString.v_NjRd1, resultData.TensionConditionProportion.ToString());
                // The sign and the raw proportion use the two-argument overload and carry no
                // colour. Only the verdict and the percentage are coloured.
                BarTensions.AddReplacementString(APXStatString.v_arro1, tensionArrow);
                BarTensions.AddReplacementString(APXStatString.v_isCond1, tensionCondition, tensionColor);
                BarTensions.AddReplacementString(APXStatString.v_proport1, tensionRatio, tensionColor);
                // ApexRatio holds the largest usage ratio seen so far. Each check can only raise
                // it, never lower it. For example, ratios 0.6 and then 1.05 leave 1.05.
                issue.ApexRatio = Math.Max((double)resultData.TensionConditionProportion, issue.ApexRatio);
                // The block is attached at the end of the branch. When N is zero or negative, none
                // of these strings are set and tensionRatio stays null.
                Root.AddDynamicBlock(APXStatString.TensionCapacityAll, BarTensions);
            }
            else if ((double)resultData.N < 0)
            {
                // CompressionCap is built only for negative N. It later also receives the optional
                // upper and lower flange blocks.
                BraveRex.Reporting.StringReplacer CompressionCap = new BraveRex.Reporting.StringReplacer();
                CompressionCap.AddReplacementString(APXStatString.v_NcRd, resultData.NcRd.ToString());
                // This percentage is rounded to whole numbers like the tension one. For example,
                // 0.7349 prints as 73.
                compressionRatio = Math.Round((double)resultData.CompressionConditionProportion * 100, 0).ToString();
                // Compression passes up to and including 1. Exactly 1 is green with the equal sign, and
                // anything above 1 fails.
                if ((double)resultData.CompressionConditionProportion <= 1)
                {
                    compressionCondition = EC3.Properties.Resources.ConditionSatisfied;
                    compressionColor = GreenColor;
                    // At the limit the sign printed is the equal sign rather than the lower sign.
                    compressionArrow = (double)resultData.CompressionConditionProportion < 1 ? ratio14Text1 : ratio14Text3;
                }
                else
                {
                    compressionCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                    compressionColor = RedColor;
                    compressionArrow = ratio14Text2;
                    // compressionOk can only be cleared here, so a Crit8 row requires negative N.
                    compressionOk = false;
                    allChecksOk = false;
                }
                // The unrounded proportion goes into v_NNc, the same key the Crit8 row uses later
                // for the same value.
                CompressionCap.AddReplacementString(APXStatString.v_NNc, resultData.CompressionConditionProportion.ToString());
                CompressionCap.AddReplacementString(APXStatString.v_arro8, compressionArrow);
                CompressionCap.AddReplacementString(APXStatString.v_isCond8, compressionCondition, compressionColor);
                CompressionCap.AddReplacementString(APXStatString.v_proport8, compressionRatio, compressionColor);
                // A compression proportion of exactly 1 passes here and prints in the passing
                // colour. It still raises ApexRatio to 1, which makes IsApexRatio false at the
                // end, because that test is strictly below 1.
                issue.ApexRatio = Math.Max((double)resultData.CompressionConditionProportion, issue.ApexRatio);

                // The flange checks sit inside the compression section and run only when the
                // result data requests them. Their blocks nest under CompressionCap, not under
                // Root.
                if (resultData.IsUpperStiffener)
                {
                    // IsUpperStiffener is read from the result data, while the stiffener geometry
                    // sections earlier follow the page checkbox. The two tests are independent of
                    // each other.
                    BraveRex.Reporting.StringReplacer CompressUp = new BraveRex.Reporting.StringReplacer();
                    CompressUp.AddReplacementString(APXStatString.v_FcwbRdUp, resultData.FcWbRdUp.ToString());
                    CompressUp.AddReplacementString(APXStatString.v_Nupper, resultData.NcUpperRd.ToString());
                    CompressUp.AddReplacementString(APXStatString.v_FcwbRd1Up, resultData.FcWbRd1Up.ToString());
                    CompressUp.AddReplacementString(APXStatString.v_FcwbRd2Up, resultData.FcWbRd2Up.ToString());
                    CompressUp.AddReplacementString(APXStatString.v_FcwbRd3Up, resultData.FcWbRd3Up.ToString());
                    // Worked example: an upper-flange proportion of 1.004 rounds to 100 but still
                    // fails, because the test compares the unrounded value.
                    upperRatio = Math.Round((double)resultData.CompressionUpperConditionProportion * 100, 0).ToString();
                    // The limit is inclusive here, as for compression, so exactly 1.0 passes with
                    // the equal sign.
                    if ((double)resultData.CompressionUpperConditionProportion <= 1)
                    {
                        upperCondition = EC3.Properties.Resources.ConditionSatisfied;
                        upperColor = GreenColor;
                        upperArrow = (double)resultData.CompressionUpperConditionProportion < 1 ? ratio14Text1 : ratio14Text3;
                    }
                    else
                    {
                        upperCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                        upperColor = RedColor;
                        upperArrow = ratio14Text2;
                        upperFlangeOk = false;
                        allChecksOk = false;
                    }
                    CompressUp.AddReplacementString(APXStatString.v_NuFc, resultData.CompressionUpperConditionProportion.ToString());
                    CompressUp.AddReplacementString(APXStatString.v_arro9, upperArrow);
                    CompressUp.AddReplacementString(APXStatString.v_isCond9, upperCondition, upperColor);
                    CompressUp.AddReplacementString(APXStatString.v_proport9, upperRatio, upperColor);
                    // This method never resets ApexRatio, so the maximum also includes whatever
                    // value the issue held before the call.
                    issue.ApexRatio = Math.Max((double)resultData.CompressionUpperConditionProportion, issue.ApexRatio);
                    // The upper block nests under CompressionCap, which joins Root only after both
                    // flange blocks have been considered.
                    CompressionCap.AddDynamicBlock(APXStatString.CompressUp, CompressUp);
                }
                if (resultData.IsLowerStiffener)
                {
                    BraveRex.Reporting.StringReplacer CompressLow = new BraveRex.Reporting.StringReplacer();
                    CompressLow.AddReplacementString(APXStatString.v_FcwbRdLow, resultData.FcWbRdLow.ToString());
                    CompressLow.AddReplacementString(APXStatString.v_Nlower, resultData.NcLowerRd.ToString());
                    CompressLow.AddReplacementString(APXStatString.v_FcwbRd1Low, resultData.FcWbRd1Low.ToString());
                    CompressLow.AddReplacementString(APXStatString.v_FcwbRd2Low, resultData.FcWbRd2Low.ToString());
                    CompressLow.AddReplacementString(APXStatString.v_FcwbRd3Low, resultData.FcWbRd3Low.ToString());
                    // Rounding affects only the printed text. A proportion of 0.996 prints as 100
                    // yet passes with the lower sign, because the tests below use the unrounded
                    // value.
                    lowerRatio = Math.Round((double)resultData.CompressionLowerConditionProportion * 100, 0).ToString();
                    if ((double)resultData.CompressionLowerConditionProportion <= 1)
                    {
                        lowerCondition = EC3.Properties.Resources.ConditionSatisfied;
                        lowerColor = GreenColor;
                        lowerArrow = (double)resultData.CompressionLowerConditionProportion < 1 ? ratio14Text1 : ratio14Text3;
                    }
                    else
                    {
                        lowerCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                        lowerColor = RedColor;
                        lowerArrow = ratio14Text2;
                        // lowerFlangeOk can only be cleared when N is negative and
                        // IsLowerStiffener is set.
                        lowerFlangeOk = false;
                        allChecksOk = false;
                    }
                    CompressLow.AddReplacementString(APXStatString.v_NlFc, resultData.CompressionLowerConditionProportion.ToString());
                    CompressLow.AddReplacementString(APXStatString.v_arro10, lowerArrow);
                    CompressLow.AddReplacementString(APXStatString.v_isCond10, lowerCondition, lowerColor);
                    CompressLow.AddReplacementString(APXStatString.v_proport10, lowerRatio, lowerColor);
                    issue.ApexRatio = Math.Max((double)resultData.CompressionLowerConditionProportion, issue.ApexRatio);
                    CompressionCap.AddDynamicBlock(APXStatString.CompressLow, CompressLow);
                }
                Root.AddDynamicBlock(APXStatString.CompresCapAll, CompressionCap);
            }

            // Any nonzero moment, of either sign, adds the bending section, the M+N interaction
            // and the stiffness section.
            if ((double)resultData.M != 0)
            {
                // BendingCap gathers the bending rows, the optional note, the tension-force rows
                // and the bending verdict before it is attached to Root.
                BraveRex.Reporting.StringReplacer BendingCap = new BraveRex.Reporting.StringReplacer();
                // One replacer is kept per bending row so optional sub-blocks can be added to it
                // before it joins BendingCap.
                List<BraveRex.Reporting.StringReplacer> cpUp = new List<BraveRex.Reporting.StringReplacer>();
                // Each bending row's replacer is created, filled and attached within the same
                // iteration.
                for (int cy = 0; cy < resultData.BendingCapacityRows.Count; cy++)
                {
                    // cpUp starts empty and gets exactly one Add per iteration, so cpUp[cy] is
                    // always the replacer added just above.
                    cpUp.Add(new BraveRex.Reporting.StringReplacer());
                    cpUp[cy].AddReplacementString(APXStatString.v_n2, (cy + 1).ToString());
                    cpUp[cy].AddReplacementString(APXStatString.v_Mpl1Rd, resultData.BendingCapacityRows[cy].Mpl1epRd.ToString());
                    cpUp[cy].AddReplacementString(APXStatString.v_Mpl2Rd, resultData.BendingCapacityRows[cy].Mpl2epRd.ToString());
                    // The three T values use bending keys ending in 11, 21 and 31, and the row
                    // number goes into v_n2.
                    cpUp[cy].AddReplacementString(APXStatString.v_FT1fcRd11, resultData.BendingCapacityRows[cy].Ft1fcRdT1.ToString());
                    cpUp[cy].AddReplacementString(APXStatString.v_FT1fcRd21, resultData.BendingCapacityRows[cy].Ft1fcRdT2.ToString());
                    cpUp[cy].AddReplacementString(APXStatString.v_FT1fcRd31, resultData.BendingCapacityRows[cy].Ft1fcRdT3.ToString());
                    // The web value and the three group lists follow the same optional pattern as
                    // the tension rows, but under the bending names BWB, BWG, BN1G and BN2G.
                    if (resultData.BendingCapacityRows[cy].FtwbRd != null)
                    {
                        BraveRex.Reporting.StringReplacer WebBending = new BraveRex.Reporting.StringReplacer();
                        WebBending.AddReplacementString(APXStatString.v_FtbwbRd, resultData.BendingCapacityRows[cy].FtwbRd.ToString());
                        cpUp[cy].AddDynamicBlock(APXStatString.BWB, WebBending);
                    }
                    if (resultData.BendingCapacityRows[cy].FtwbRdG != null)
                    {
                        for (int dx = 0; dx < resultData.BendingCapacityRows[cy].FtwbRdG.Count; dx++)
                        {
                            BraveRex.Reporting.StringReplacer W = new BraveRex.Reporting.StringReplacer();
                            W.AddReplacementString(APXStatString.v_FtbwbRdg, resultData.BendingCapacityRows[cy].FtwbRdG[dx].Value.ToString());
                            W.AddReplacementString(APXStatString.v_bwg, resultData.BendingCapacityRows[cy].FtwbRdG[dx].Num);
                            cpUp[cy].AddDynamicBlock(APXStatString.BWG, W);
                        }
                    }
                    if (resultData.BendingCapacityRows[cy].Ft1RdG != null)
                    {
                        for (int es = 0; es < resultData.BendingCapacityRows[cy].Ft1RdG.Count; es++)
                        {
                            BraveRex.Reporting.StringReplacer N1G = new BraveRex.Reporting.StringReplacer();
                            N1G.AddReplacementString(APXStatString.v_Ftbn1Rdg, resultData.BendingCapacityRows[cy].Ft1RdG[es].Value.ToString());
                            N1G.AddReplacementString(APXStatString.v_bn1g, resultData.BendingCapacityRows[cy].Ft1RdG[es].Num);
                            cpUp[cy].AddDynamicBlock(APXStatString.BN1G, N1G);
                        }
                    }
                    if (resultData.BendingCapacityRows[cy].Ft2RdG != null)
                    {
                        for (int fb = 0; fb < resultData.BendingCapacityRows[cy].Ft2RdG.Count; fb++)
                        {
                            BraveRex.Reporting.StringReplacer N2G = new BraveRex.Reporting.StringReplacer();
                            N2G.AddReplacementString(APXStatString.v_Ftbn2Rdg, resultData.BendingCapacityRows[cy].Ft2RdG[fb].Value.ToString());
                            N2G.AddReplacementString(APXStatString.v_bn2g, resultData.BendingCapacityRows[cy].Ft2RdG[fb].Num);
                            cpUp[cy].AddDynamicBlock(APXStatString.BN2G, N2G);
                        }
                    }
                    cpUp[cy].AddReplacementString(APXStatString.v_BpRd2, resultData.BendingCapacityRows[cy].BpRd.ToString());
                    // FcFbRd is printed only for bending rows. The tension rows fill no such
                    // value.
                    cpUp[cy].AddReplacementString(APXStatString.v_FcfdRD, resultData.BendingCapacityRows[cy].FcFbRd.ToString());
                    cpUp[cy].AddReplacementString(APXStatString.v_Ft1Rd1, resultData.BendingCapacityRows[cy].Ft1Rd.ToString());
                    // The Ft1RdT and Ft1RdR values are optional per row. Each one repeats the row
                    // number so its line can stand on its own in the template.
                    if (resultData.BendingCapacityRows[cy].Ft1RdT != null)
                    {
                        BraveRex.Reporting.StringReplacer RowT = new BraveRex.Reporting.StringReplacer();
                        RowT.AddReplacementString(APXStatString.v_Ft1RdT, resultData.BendingCapacityRows[cy].Ft1RdT.ToString());
                        RowT.AddReplacementString(APXStatString.v_n2, (cy + 1).ToString());
                        cpUp[cy].AddDynamicBlock(APXStatString.FtRdT, RowT);
                    }
                    if (resultData.BendingCapacityRows[cy].Ft1RdR != null)
                    {
                        BraveRex.Reporting.StringReplacer RowR = new BraveRex.Reporting.StringReplacer();
                        RowR.AddReplacementString(APXStatString.v_Ft1RdR, resultData.BendingCapacityRows[cy].Ft1RdR.ToString());
                        RowR.AddReplacementString(APXStatString.v_n2, (cy + 1).ToString());
                        cpUp[cy].AddDynamicBlock(APXStatString.FtRdR, RowR);
                    }
                    // The row joins BendingCap under the BendingCapacity name after all its
                    // optional blocks have been added.
                    BendingCap.AddDynamicBlock(APXStatString.BendingCapacity, cpUp[cy]);
                }

                // The note is printed only when the result data sets NotNextRow. The text comes
                // from resources.
                if (!resultData.isNextRow)
                {
                    // This block is added when isNextRow is false. It sits inside BendingCap,
                    // after all bending rows.
                    BraveRex.Reporting.StringReplacer NextRow = new BraveRex.Reporting.StringReplacer();
                    NextRow.AddReplacementString(APXStatString.v_NotNextRow, EC3.Properties.Resources.NotNextRow);
                    BendingCap.AddDynamicBlock(APXStatString.NextRow, NextRow);
                }

                // Tension forces are listed per row with their lever arm Hj, numbered from 1.
                List<BraveRex.Reporting.StringReplacer> TForDestinations = new List<BraveRex.Reporting.StringReplacer>();
                // This list is indexed again below by the stiffness coefficients, which take Hj
                // from it row by row.
                for (int t = 0; t < resultData.TensionForcesInRows.Count; t++)
                {
                    TForDestinations.Add(new BraveRex.Reporting.StringReplacer());
                    TForDestinations[t].AddReplacementString(APXStatString.t_num, (t + 1).ToString());
                    TForDestinations[t].AddReplacementString(APXStatString.t_hjVal, resultData.TensionForcesInRows[t].Hj.ToString());
                    // Each row pairs Hj with FtjRd, and both print through ToString with no
                    // format.
                    TForDestinations[t].AddReplacementString(APXStatString.t_FtjVal, resultData.TensionForcesInRows[t].FtjRd.ToString());
                    BendingCap.AddDynamicBlock(APXStatString.TensForces, TForDestinations[t]);
                }

                // MjRd is added here inside BendingCap even though the same key already holds the
                // same value at Root level.
                BendingCap.AddReplacementString(APXStatString.v_MjRd, resultData.MjRd.ToString());
                // For example, a bending proportion of 1.2 prints as 120, fails, and puts the
                // failing colour on both the verdict and the percentage.
                bendingRatio = Math.Round((double)resultData.BendingConditionProportion * 100, 0).ToString();
                if ((double)resultData.BendingConditionProportion <= 1)
                {
                    bendingCondition = EC3.Properties.Resources.ConditionSatisfied;
                    bendingColor = GreenColor;
                    bendingArrow = (double)resultData.BendingConditionProportion < 1 ? ratio14Text1 : ratio14Text3;
                }
                else
                {
                    bendingCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                    bendingColor = RedColor;
                    bendingArrow = ratio14Text2;
                    // bendingOk can only be cleared when M is nonzero, which is also the gate for
                    // the Crit2 row.
                    bendingOk = false;
                    allChecksOk = false;
                }
                BendingCap.AddReplacementString(APXStatString.v_MjRd1, resultData.BendingConditionProportion.ToString());
                BendingCap.AddReplacementString(APXStatString.v_arro2, bendingArrow);
                BendingCap.AddReplacementString(APXStatString.v_isCond2, bendingCondition, bendingColor);
                BendingCap.AddReplacementString(APXStatString.v_proport2, bendingRatio, bendingColor);
                issue.ApexRatio = Math.Max((double)resultData.BendingConditionProportion, issue.ApexRatio);
                // BendingCap is attached before the M+N block, so Root receives them in that
                // order.
                Root.AddDynamicBlock(APXStatString.BendingCap, BendingCap);

                // The M+N interaction check runs only when both M and N are nonzero. If it does
                // not run, mPlusNRatio stays null and mPlusNOk stays true.
                if ((double)resultData.N != 0)
                {
                    // MplusN is filled and attached only when N is also nonzero, so a case with
                    // bending alone has no interaction block at all.
                    BraveRex.Reporting.StringReplacer MplusN = new BraveRex.Reporting.StringReplacer();
                    mPlusNRatio = Math.Round((double)resultData.NMConditionProportion * 100, 0).ToString();
                    if ((double)resultData.NMConditionProportion <= 1)
                    {
                        mPlusNCondition = EC3.Properties.Resources.ConditionSatisfied;
                        mPlusNColor = GreenColor;
                        // An interaction proportion of exactly 1 passes and prints the equal sign.
                        mPlusNArrow = (double)resultData.NMConditionProportion < 1 ? ratio14Text1 : ratio14Text3;
                    }
                    else
                    {
                        mPlusNCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                        mPlusNColor = RedColor;
                        mPlusNArrow = ratio14Text2;
                        mPlusNOk = false;
                        allChecksOk = false;
                    }
                    MplusN.AddReplacementString(APXStatString.v_MplusN, resultData.NMConditionProportion.ToString());
                    MplusN.AddReplacementString(APXStatString.v_arro3, mPlusNArrow);
                    MplusN.AddReplacementString(APXStatString.v_isCond3, mPlusNCondition, mPlusNColor);
                    MplusN.AddReplacementString(APXStatString.v_proport3, mPlusNRatio, mPlusNColor);
                    issue.ApexRatio = Math.Max((double)resultData.NMConditionProportion, issue.ApexRatio);
                    // MNCond is attached to Root, not to BendingCap, even though it is built only
                    // inside the moment branch.
                    Root.AddDynamicBlock(APXStatString.MNCond, MplusN);
                }

                // The stiffness section exists only when there is a moment. It is not part of any
                // pass/fail check and does not touch ApexRatio.
                BraveRex.Reporting.StringReplacer ConnStiff = new BraveRex.Reporting.StringReplacer();
                // The stiffness section uses BCFStatString keys, a placeholder set separate from
                // the APXStatString keys used elsewhere in this method.
                ConnStiff.AddReplacementString(BCFStatString.v_k10, resultData.RigidCoeffs.k10.ToString());
                BraveRex.Reporting.StringReplacer Coeffs = new BraveRex.Reporting.StringReplacer();
                // The coefficient rows form one named child, Coeffs, which is attached to
                // ConnStiff with the single-argument overload.
                Coeffs.Name = BCFStatString.Coeffs_ki;
                for (int ln = 0; ln < resultData.RigidCoeffs.CoefficientsRow.Count; ln++)
                {
                    BraveRex.Reporting.StringReplacer CoeffRow = new BraveRex.Reporting.StringReplacer();
                    // The row number uses the BCFStatString t_num key, which is distinct from the
                    // APXStatString t_num used for the tension-force rows.
                    CoeffRow.AddReplacementString(BCFStatString.t_num, (ln + 1).ToString());
                    // Hj is taken from TensionForcesInRows at the same index as the coefficient
                    // row. That list must have at least as many rows as CoefficientsRow, or the
                    // indexer throws.
                    CoeffRow.AddReplacementString(BCFStatString.t_hjVal, resultData.TensionForcesInRows[ln].Hj.ToString());
                    // k5, keff, keff_h and keff_hh are read from the coefficient row at the same
                    // index as the Hj above.
                    CoeffRow.AddReplacementString(BCFStatString.t_k5j, resultData.RigidCoeffs.CoefficientsRow[ln].k5.ToString());
                    CoeffRow.AddReplacementString(BCFStatString.t_keffj, resultData.RigidCoeffs.CoefficientsRow[ln].keff.ToString());
                    CoeffRow.AddReplacementString(BCFStatString.t_keffj_hj, resultData.RigidCoeffs.CoefficientsRow[ln].keff_h.ToString());
                    CoeffRow.AddReplacementString(BCFStatString.t_keffj_hjhj, resultData.RigidCoeffs.CoefficientsRow[ln].keff_hh.ToString());
                    Coeffs.AddDynamicBlock(CoeffRow);
                }
                ConnStiff.AddDynamicBlock(Coeffs);
                // The remaining seven values print once per report, after the coefficient table.
                ConnStiff.AddReplacementString(BCFStatString.v_zeq, resultData.zeq.ToString());
                ConnStiff.AddReplacementString(BCFStatString.v_keq, resultData.keq.ToString());
                ConnStiff.AddReplacementString(BCFStatString.v_mikro, resultData.mikro.ToString());
                ConnStiff.AddReplacementString(BCFStatString.v_Sjini, resultData.Sjini.ToString());
                ConnStiff.AddReplacementString(BCFStatString.v_Sj, resultData.Sj.ToString());
                ConnStiff.AddReplacementString(BCFStatString.v_Sjpinn, resultData.Sjpinn.ToString());
                ConnStiff.AddReplacementString(BCFStatString.v_Sjrig, resultData.Sjrig.ToString());
                Root.AddDynamicBlock(BCFStatString.ConnStiff, ConnStiff);
            }

            // The shear section appears only for a nonzero V, of either sign.
            if ((double)resultData.T != 0)
            {
                // ShearCap is built only for nonzero T. It collects the shear rows, the shear
                // verdict and the slip blocks for categories B and C.
                BraveRex.Reporting.StringReplacer ShearCap = new BraveRex.Reporting.StringReplacer();
                // The category is printed again here through ToString. The resistance blocks above
                // were already chosen from the same ConCat value.
                ShearCap.AddReplacementString(APXStatString.v_conCat1, resultData.ConCat.ToString());
                ShearCap.AddReplacementString(APXStatString.v_bLf, resultData.BLf.ToString());
                BraveRex.Reporting.StringReplacer ShearCapacity;
                // Shear rows are numbered from 1 into v_n3, and each carries three FvnRd values.
                for (int nb = 0; nb < resultData.ShearCapacityOfRows.Count; nb++)
                {
                    ShearCapacity = new BraveRex.Reporting.StringReplacer();
                    ShearCapacity.AddReplacementString(APXStatString.v_n3, (nb + 1).ToString());
                    ShearCapacity.AddReplacementString(APXStatString.v_FvnRd1, resultData.ShearCapacityOfRows[nb].FvnRd1.ToString());
                    ShearCapacity.AddReplacementString(APXStatString.v_FvnRd2, resultData.ShearCapacityOfRows[nb].FvnRd2.ToString());
                    ShearCapacity.AddReplacementString(APXStatString.v_FvnRd3, resultData.ShearCapacityOfRows[nb].FvnRd3.ToString());
                    ShearCap.AddDynamicBlock(APXStatString.CapRow, ShearCapacity);
                }
                ShearCap.AddReplacementString(APXStatString.v_VjRd, resultData.VjRd.ToString());
                // For example, a shear proportion of exactly 1 prints as 100, fails, and gets the
                // greater sign.
                shearRatio = Math.Round((double)resultData.ShearConditionProportion * 100, 0).ToString();
                // Shear, like tension and slip, passes only when strictly below 1.
                if ((double)resultData.ShearConditionProportion < 1)
                {
                    shearCondition = EC3.Properties.Resources.ConditionSatisfied;
                    shearColor = GreenColor;
                    shearArrow = ratio14Text1;
                }
                else
                {
                    shearCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                    shearColor = RedColor;
                    shearArrow = ratio14Text2;
                    // shearOk can only be cleared here, so a Crit4 row needs a nonzero T.
                    shearOk = false;
                    allChecksOk = false;
                }
                ShearCap.AddReplacementString(APXStatString.v_VjRd1, resultData.ShearConditionProportion.ToString());
                ShearCap.AddReplacementString(APXStatString.v_arro4, shearArrow);
                ShearCap.AddReplacementString(APXStatString.v_isCond4, shearCondition, shearColor);
                ShearCap.AddReplacementString(APXStatString.v_proport4, shearRatio, shearColor);
                issue.ApexRatio = Math.Max((double)resultData.ShearConditionProportion, issue.ApexRatio);

                // Slip checks apply only to categories B and C. Category A leaves slipOk and
                // slipCOk true.
                if (resultData.ConCat == ConnectionShearCategory.B || resultData.ConCat == ConnectionShearCategory.C)
                {
                    // SlipBC holds the slip input values and SlipVeriBC holds the slip verdict.
                    // Both nest under ShearCap, not under Root.
                    BraveRex.Reporting.StringReplacer SlipBC = new BraveRex.Reporting.StringReplacer();
                    SlipBC.AddReplacementString(APXStatString.v_conCat2, resultData.ConCat.ToString());
                    SlipBC.AddReplacementString(APXStatString.v_Ks, resultData.SlKs.ToString());
                    SlipBC.AddReplacementString(APXStatString.v_M, resultData.SlΜ.ToString());
                    SlipBC.AddReplacementString(APXStatString.v_FpC, resultData.SlFpC.ToString());
                    SlipBC.AddReplacementString(APXStatString.v_VsRdser, resultData.SlVsRdSer.ToString());
                    ShearCap.AddDynamicBlock(APXStatString.SlipBC, SlipBC);

                    BraveRex.Reporting.StringReplacer SlipVeriBC = new BraveRex.Reporting.StringReplacer();
                    // The slip percentage is rounded like the others and the limit is strict, so
                    // 0.999 passes while printing 100.
                    slipRatio = Math.Round((double)resultData.SlipControlConditionProportion * 100, 0).ToString();
                    if ((double)resultData.SlipControlConditionProportion < 1)
                    {
                        slipCondition = EC3.Properties.Resources.ConditionSatisfied;
                        slipColor = GreenColor;
                        slipArrow = ratio14Text1;
                    }
                    else
                    {
                        slipCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                        slipColor = RedColor;
                        slipArrow = ratio14Text2;
                        // slipOk can only be cleared for categories B and C with a nonzero T.
                        slipOk = false;
                        allChecksOk = false;
                    }
                    SlipVeriBC.AddReplacementString(APXStatString.v_VsRdser1, resultData.SlipControlConditionProportion.ToString());
                    SlipVeriBC.AddReplacementString(APXStatString.v_arro5, slipArrow);
                    SlipVeriBC.AddReplacementString(APXStatString.v_isCond5, slipCondition, slipColor);
                    SlipVeriBC.AddReplacementString(APXStatString.v_proport5, slipRatio, slipColor);
                    issue.ApexRatio = Math.Max((double)resultData.SlipControlConditionProportion, issue.ApexRatio);
                    ShearCap.AddDynamicBlock(APXStatString.SlipVeriBC, SlipVeriBC);

                    // Category C adds the net-section value and a second slip verification on top
                    // of the B/C checks.
                    if (resultData.ConCat == ConnectionShearCategory.C)
                    {
                        // SlipC holds the NnetRd value and SlipVeriC holds the second verdict.
                        // Both go under ShearCap, after the B/C blocks.
                        BraveRex.Reporting.StringReplacer SlipC = new BraveRex.Reporting.StringReplacer();
                        SlipC.AddReplacementString(APXStatString.v_NnetRd, resultData.SlNnetRd.ToString());
                        ShearCap.AddDynamicBlock(APXStatString.SlipC, SlipC);

                        BraveRex.Reporting.StringReplacer SlipVeriC = new BraveRex.Reporting.StringReplacer();
                        slipCRatio = Math.Round((double)resultData.SlipControlConditionProportionC * 100, 0).ToString();
                        // This second slip test uses SlipControlConditionProportionC with the same
                        // strict limit of 1.
                        if ((double)resultData.SlipControlConditionProportionC < 1)
                        {
                            slipCCondition = EC3.Properties.Resources.ConditionSatisfied;
                            slipCColor = GreenColor;
                            slipCArrow = ratio14Text1;
                        }
                        else
                        {
                            slipCCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                            slipCColor = RedColor;
                            slipCArrow = ratio14Text2;
                            // slipCOk can only be cleared for category C, so Crit5C needs category
                            // C and a nonzero T.
                            slipCOk = false;
                            allChecksOk = false;
                        }
                        SlipVeriC.AddReplacementString(APXStatString.v_VVnetRd, resultData.SlipControlConditionProportionC.ToString());
                        SlipVeriC.AddReplacementString(APXStatString.v_arro17, slipCArrow);
                        SlipVeriC.AddReplacementString(APXStatString.v_isCond17, slipCCondition, slipCColor);
                        SlipVeriC.AddReplacementString(APXStatString.v_proport17, slipCRatio, slipCColor);
                        issue.ApexRatio = Math.Max((double)resultData.SlipControlConditionProportionC, issue.ApexRatio);
                        ShearCap.AddDynamicBlock(APXStatString.SlipVeriC, SlipVeriC);
                    }
                }
                // ShearCap is the last capacity section to join Root, after tension or compression
                // and after bending.
                Root.AddDynamicBlock(APXStatString.ShearCap, ShearCap);
            }

            // These six weld values print at Root level in every report, with no condition.
            Root.AddReplacementString(APXStatString.v_Aw, resultData.WAw.ToString());
            Root.AddReplacementString(APXStatString.v_Awy, resultData.WAwy.ToString());
            Root.AddReplacementString(APXStatString.v_lwy, resultData.WIwy.ToString());
            Root.AddReplacementString(APXStatString.v_operp, resultData.WTperp.ToString());
            Root.AddReplacementString(APXStatString.v_Tpar, resultData.WTpar.ToString());
            Root.AddReplacementString(APXStatString.v_Bw, resultData.Bw.ToString());

            // Both percentages are computed from the stored proportions even though the pass/fail
            // test below compares forces directly.
            forces12Ratio = Math.Round((double)resultData.WeldsConditionProportion2 * 100, 0).ToString();
            // The 12 group prints WeldsConditionProportion2 and the 34 group prints
            // WeldsConditionProportion1. Each ApexRatio update below uses the same pairing.
            forces34Ratio = Math.Round((double)resultData.WeldsConditionProportion1 * 100, 0).ToString();
            // The verdict here comes from comparing Nb1 with Nb2 rather than from Nb12Proportion.
            // Equal forces pass and print the equal sign.
            if ((double)resultData.WVarSqrt <= (double)resultData.WFuBwYm2)
            {
                // For example, WVarSqrt of 120 against WFuBwYm2 of 150 passes with the lower sign,
                // and both at 150 pass with the equal sign.
                forces12Condition = EC3.Properties.Resources.ConditionSatisfied;
                forces12Color = GreenColor;
                forces12Arrow = (double)resultData.WVarSqrt < (double)resultData.WFuBwYm2 ? ratio14Text1 : ratio14Text3;
            }
            else
            {
                forces12Condition = EC3.Properties.Resources.ConditionNotSatisfied;
                forces12Color = RedColor;
                forces12Arrow = ratio14Text2;
                // These weld checks run for every non-null resultData, whatever N, M and T are.
                // They are the only checks that can fail when all three forces are zero.
                forces12Ok = false;
                allChecksOk = false;
            }
            // The two compared values print unrounded in v_force1 and v_force2, beside the sign
            // and the coloured verdict.
            Root.AddReplacementString(APXStatString.v_force1, resultData.WVarSqrt.ToString());
            Root.AddReplacementString(APXStatString.v_force2, resultData.WFuBwYm2.ToString());
            Root.AddReplacementString(APXStatString.v_arro6, forces12Arrow);
            Root.AddReplacementString(APXStatString.v_isCond6, forces12Condition, forces12Color);
            Root.AddReplacementString(APXStatString.v_proport6, forces12Ratio, forces12Color);
            // The Nb12 and Nb34 proportions always feed ApexRatio, whatever the force signs.
            issue.ApexRatio = Math.Max((double)resultData.WeldsConditionProportion2, issue.ApexRatio);

            // Same rule for Nb3 against Nb4: equal forces pass, a larger Nb3 fails.
            if ((double)resultData.WTperp <= (double)resultData.WFuYm2)
            {
                // WTperp is compared with WFuYm2. Equal values pass with the equal sign, and a
                // larger WTperp fails.
                forces34Condition = EC3.Properties.Resources.ConditionSatisfied;
                forces34Color = GreenColor;
                forces34Arrow = (double)resultData.WTperp < (double)resultData.WFuYm2 ? ratio14Text1 : ratio14Text3;
            }
            else
            {
                forces34Condition = EC3.Properties.Resources.ConditionNotSatisfied;
                forces34Color = RedColor;
                forces34Arrow = ratio14Text2;
                forces34Ok = false;
                allChecksOk = false;
            }
            // WTperp appears twice at Root level: once as v_operp above and once here as v_force3.
            Root.AddReplacementString(APXStatString.v_force3, resultData.WTperp.ToString());
            Root.AddReplacementString(APXStatString.v_force4, resultData.WFuYm2.ToString());
            Root.AddReplacementString(APXStatString.v_arro7, forces34Arrow);
            Root.AddReplacementString(APXStatString.v_isCond7, forces34Condition, forces34Color);
            Root.AddReplacementString(APXStatString.v_proport7, forces34Ratio, forces34Color);
            issue.ApexRatio = Math.Max((double)resultData.WeldsConditionProportion1, issue.ApexRatio);

            // ForceVeriN is added below whatever the sign of N. When N is 0 it gets no name and
            // its child holds no strings.
            BraveRex.Reporting.StringReplacer ForceVeriN = new BraveRex.Reporting.StringReplacer();
            // ForceVeri is the only child of ForceVeriN. It holds either the tension line or the
            // compression line, never both, because the sign branches exclude each other.
            BraveRex.Reporting.StringReplacer ForceVeri = new BraveRex.Reporting.StringReplacer();
            // ForceVeriM and ForceVeriV are attached under a name only inside their own nonzero
            // tests. When M or T is zero they are created but never added.
            BraveRex.Reporting.StringReplacer ForceVeriM = new BraveRex.Reporting.StringReplacer();
            BraveRex.Reporting.StringReplacer ForceVeriV = new BraveRex.Reporting.StringReplacer();
            // Only one of the tension or compression internal-force lines is filled, chosen by the
            // sign of N, and the block name follows that choice.
            if ((double)resultData.N > 0)
            {
                // The block name is chosen together with the line content, so the named section
                // always matches the sign of N.
                ForceVeriN.Name = APXStatString.AddVeriNNt;
                // The internal-force checks use the inclusive limit, so a proportion of exactly 1
                // passes with the equal sign.
                if ((double)resultData.NNtRdProportion <= 1)
                {
                    nntCondition = EC3.Properties.Resources.ConditionSatisfied;
                    nntColor = GreenColor;
                    nntArrow = (double)resultData.NNtRdProportion < 1 ? ratio14Text1 : ratio14Text3;
                }
                else
                {
                    nntCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                    nntColor = RedColor;
                    nntArrow = ratio14Text2;
                    nntOk = false;
                    // These internal-force checks feed the critical list but do not change
                    // allChecksOk or ApexRatio. They therefore never affect the printed verdict or
                    // IsApexRatio.
                    internalForcesOk = false;
                }
                // Only the raw proportion is printed here. The summary table later shows the same
                // value times 100, without rounding.
                ForceVeri.AddReplacementString(APXStatString.v_force13, resultData.NNtRdProportion.ToString());
                ForceVeri.AddReplacementString(APXStatString.v_arro13, nntArrow);
                ForceVeri.AddReplacementString(APXStatString.v_isCond13, nntCondition, nntColor);
            }
            else if ((double)resultData.N < 0)
            {
                ForceVeriN.Name = APXStatString.AddVeriNNc;
                if ((double)resultData.NNcRdProportion <= 1)
                {
                    nncCondition = EC3.Properties.Resources.ConditionSatisfied;
                    nncColor = GreenColor;
                    nncArrow = (double)resultData.NNcRdProportion < 1 ? ratio14Text1 : ratio14Text3;
                }
                else
                {
                    nncCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                    nncColor = RedColor;
                    nncArrow = ratio14Text2;
                    nncOk = false;
                    // nncOk and internalForcesOk are cleared together, so this failure opens the
                    // critical section while the overall verdict stays as it was.
                    internalForcesOk = false;
                }
                ForceVeri.AddReplacementString(APXStatString.v_force14, resultData.NNcRdProportion.ToString());
                ForceVeri.AddReplacementString(APXStatString.v_arro14, nncArrow);
                ForceVeri.AddReplacementString(APXStatString.v_isCond14, nncCondition, nncColor);
            }
            // ForceVeri is attached with the single-argument overload, so it is the unnamed child
            // of ForceVeriN.
            ForceVeriN.AddDynamicBlock(ForceVeri);
            Root.AddDynamicBlock(ForceVeriN);

            // The moment and shear internal-force lines follow the same nonzero tests as their
            // capacity sections above.
            if ((double)resultData.M != 0)
            {
                // MMcRdProportion uses the inclusive limit, like the bending verdict it is printed
                // beside.
                if ((double)resultData.MMcRdProportion <= 1)
                {
                    mmcCondition = EC3.Properties.Resources.ConditionSatisfied;
                    mmcColor = GreenColor;
                    mmcArrow = (double)resultData.MMcRdProportion < 1 ? ratio14Text1 : ratio14Text3;
                }
                else
                {
                    mmcCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                    mmcColor = RedColor;
                    mmcArrow = ratio14Text2;
                    mmcOk = false;
                    internalForcesOk = false;
                }
                ForceVeriM.AddReplacementString(APXStatString.v_force15, resultData.MMcRdProportion.ToString());
                ForceVeriM.AddReplacementString(APXStatString.v_arro15, mmcArrow);
                ForceVeriM.AddReplacementString(APXStatString.v_isCond15, mmcCondition, mmcColor);
                // The moment block is attached only inside this test, so with M equal to 0 there
                // is no AddVeriM block.
                Root.AddDynamicBlock(APXStatString.AddVeriM, ForceVeriM);
            }
            if ((double)resultData.T != 0)
            {
                // VVcRdProportion passes at exactly 1, whereas the shear capacity check above
                // fails at exactly 1.
                if ((double)resultData.VVcRdProportion <= 1)
                {
                    vvcCondition = EC3.Properties.Resources.ConditionSatisfied;
                    vvcColor = GreenColor;
                    vvcArrow = (double)resultData.VVcRdProportion < 1 ? ratio14Text1 : ratio14Text3;
                }
                else
                {
                    vvcCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                    vvcColor = RedColor;
                    vvcArrow = ratio14Text2;
                    vvcOk = false;
                    internalForcesOk = false;
                }
                ForceVeriV.AddReplacementString(APXStatString.v_force16, resultData.VVcRdProportion.ToString());
                ForceVeriV.AddReplacementString(APXStatString.v_arro16, vvcArrow);
                ForceVeriV.AddReplacementString(APXStatString.v_isCond16, vvcCondition, vvcColor);
                Root.AddDynamicBlock(APXStatString.AddVeriV, ForceVeriV);
            }

            // The summary rows reuse the ratio strings and colours set by the capacity checks, so
            // those checks must run first. The moment and shear summaries use the same M and V
            // tests as their sections, which keeps the values filled.
            BraveRex.Reporting.StringReplacer summaryTab_Tens = new BraveRex.Reporting.StringReplacer();
            // All five summary replacers are created up front, but each is attached to Root only
            // inside its own gate.
            BraveRex.Reporting.StringReplacer summaryTab_Compres = new BraveRex.Reporting.StringReplacer();
            BraveRex.Reporting.StringReplacer summaryTab_Bend = new BraveRex.Reporting.StringReplacer();
            BraveRex.Reporting.StringReplacer summaryTab_MN = new BraveRex.Reporting.StringReplacer();
            BraveRex.Reporting.StringReplacer summaryTab_Shear = new BraveRex.Reporting.StringReplacer();
            if ((double)resultData.N > 0)
            {
                // Inside this block v_barForc_N holds N, while at Root level the same key holds
                // Nb.
                summaryTab_Tens.AddReplacementString(APXStatString.v_barForc_N, resultData.N.ToString());
                summaryTab_Tens.AddReplacementString(APXStatString.v_NjRd, resultData.NjRd.ToString());
                // tensionRatio and tensionColor were set in the tension branch under the same N >
                // 0 test, so both are filled here.
                summaryTab_Tens.AddReplacementString(APXStatString.v_proport1, tensionRatio, tensionColor);
                summaryTab_Tens.AddReplacementString(APXStatString.v_NtRd, resultData.NtRd.ToString());
                // This percentage is multiplied by 100 but not rounded, unlike the check
                // percentages. For example, 0.8765 prints as 87.65.
                summaryTab_Tens.AddReplacementString(APXStatString.v_force13, ((double)resultData.NNtRdProportion * 100).ToString(), nntColor);
                Root.AddDynamicBlock(APXStatString.SummTab_Tens, summaryTab_Tens);
            }
            else if ((double)resultData.N < 0)
            {
                summaryTab_Compres.AddReplacementString(APXStatString.v_barForc_N, resultData.N.ToString());
                summaryTab_Compres.AddReplacementString(APXStatString.v_NcRd, resultData.NcRd.ToString());
                // For example, an NNcRdProportion of 0.5 prints as 50 here, in nncColor. This
                // summary has no rounded capacity percentage.
                summaryTab_Compres.AddReplacementString(APXStatString.v_force14, ((double)resultData.NNcRdProportion * 100).ToString(), nncColor);
                Root.AddDynamicBlock(APXStatString.SummTab_Compres, summaryTab_Compres);
            }
            // The M+N summary needs both M and N nonzero, matching the condition that filled
            // mPlusNRatio.
            if ((double)resultData.M != 0)
            {
                // Here v_barForc_M holds M, while the Root-level key of the same name holds Mb.
                summaryTab_Bend.AddReplacementString(APXStatString.v_barForc_M, resultData.M.ToString());
                summaryTab_Bend.AddReplacementString(APXStatString.v_MjRd, resultData.MjRd.ToString());
                summaryTab_Bend.AddReplacementString(APXStatString.v_proport2, bendingRatio, bendingColor);
                summaryTab_Bend.AddReplacementString(APXStatString.v_MbplRd, resultData.MbplRd.ToString());
                // The moment percentage is unrounded and coloured with mmcColor, which the moment
                // internal-force check set under the same M test.
                summaryTab_Bend.AddReplacementString(APXStatString.v_force15, ((double)resultData.MMcRdProportion * 100).ToString(), mmcColor);
                Root.AddDynamicBlock(APXStatString.SummTab_Bend, summaryTab_Bend);
                if ((double)resultData.N != 0)
                {
                    summaryTab_MN.AddReplacementString(APXStatString.v_barForc_N, resultData.N.ToString());
                    summaryTab_MN.AddReplacementString(APXStatString.v_barForc_M, resultData.M.ToString());
                    summaryTab_MN.AddReplacementString(APXStatString.v_NjRd, resultData.NjRd.ToString());
                    summaryTab_MN.AddReplacementString(APXStatString.v_MjRd, resultData.MjRd.ToString());
                    // mPlusNRatio was filled only under these same M and N tests, so it is set
                    // whenever this line runs.
                    summaryTab_MN.AddReplacementString(APXStatString.v_proport3, mPlusNRatio, mPlusNColor);
                    Root.AddDynamicBlock(APXStatString.SummTab_MN, summaryTab_MN);
                }
            }
            if ((double)resultData.T != 0)
            {
                // The shear summary shows T under the v_barForc_V key, which holds Vb at Root
                // level.
                summaryTab_Shear.AddReplacementString(APXStatString.v_barForc_V, resultData.T.ToString());
                summaryTab_Shear.AddReplacementString(APXStatString.v_VjRd, resultData.VjRd.ToString());
                summaryTab_Shear.AddReplacementString(APXStatString.v_proport4, shearRatio, shearColor);
                summaryTab_Shear.AddReplacementString(APXStatString.v_VcRd, resultData.VcRd.ToString());
                summaryTab_Shear.AddReplacementString(APXStatString.v_force16, ((double)resultData.VVcRdProportion * 100).ToString(), vvcColor);
                Root.AddDynamicBlock(APXStatString.SummTab_Shear, summaryTab_Shear);
            }

            string verificationText;
            int verificationColor;
            // The verdict text and colour follow allChecksOk alone. The code name comes from the
            // issue's code parameters.
            if (allChecksOk)
            {
                verificationText = string.Format("", EC3.Properties.Resources.ConnectionSatisfied, issue.Element.CodeParameters.GetCodeNumberName());
                verificationColor = GreenColor;
            }
            else
            {
                verificationText = string.Format("", EC3.Properties.Resources.ConnectionNotSatisfied, issue.Element.CodeParameters.GetCodeNumberName());
                verificationColor = RedColor;
            }
            // verificationText and verificationColor are assigned in both branches above, so both
            // are definitely assigned at this call.
            Root.AddReplacementString(APXStatString.v_conectVeri, verificationText, verificationColor);

            // The critical section appears when any check failed, including the internal-force
            // checks that leave the verdict untouched.
            if (!allChecksOk || !internalForcesOk)
            {
                // Critical is a named wrapper with one unnamed marker row.
                BraveRex.Reporting.StringReplacer Critical = new BraveRex.Reporting.StringReplacer();
                Critical.Name = APXStatString.isCritical;
                BraveRex.Reporting.StringReplacer CriticalRow = new BraveRex.Reporting.StringReplacer();
                // An empty string fills the marker row, so the block prints its fixed template
                // text only.
                CriticalRow.AddReplacementString(APXStatString.v_isCritical, string.Empty);
                Critical.AddDynamicBlock(CriticalRow);
                // The marker block is attached before any failure block. The failure blocks follow
                // in the fixed order below, which puts Crit5C after the weld rows even though the
                // category C slip check runs before the weld checks.
                Root.AddDynamicBlock(Critical);

                // Each failing check gets its own named block. It reuses the arrow, condition and
                // colour already worked out, so it matches the main table.
                if (!tensionOk)
                {
                    // tensionOk is false only after the tension branch has run, so every string
                    // read in this block has been filled.
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit1;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_NjRd11, resultData.TensionConditionProportion.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro11, tensionArrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond11, tensionCondition, tensionColor);
                    CritRow.AddReplacementString(APXStatString.v_proport11, tensionRatio, tensionColor);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                // compressionOk can fail only for negative N and tensionOk only for positive N, so
                // Crit1 and Crit8 never appear together.
                if (!compressionOk)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit8;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_NNc, resultData.CompressionConditionProportion.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro81, compressionArrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond81, compressionCondition, compressionColor);
                    CritRow.AddReplacementString(APXStatString.v_proport81, compressionRatio, compressionColor);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                // upperFlangeOk can be false only when N is negative and IsUpperStiffener is set,
                // so this block needs both.
                if (!upperFlangeOk)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit9;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_NuFc, resultData.NcUpperRd.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro91, upperArrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond91, upperCondition, upperColor);
                    CritRow.AddReplacementString(APXStatString.v_proport91, upperRatio, upperColor);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                // The lower flange uses the same gate pattern: negative N and IsLowerStiffener
                // set.
                if (!lowerFlangeOk)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit10;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_NlFc, resultData.NcLowerRd.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro101, lowerArrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond101, lowerCondition, lowerColor);
                    CritRow.AddReplacementString(APXStatString.v_proport101, lowerRatio, lowerColor);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                // bendingOk can only be cleared under a nonzero M, which also filled bendingArrow,
                // bendingCondition and bendingRatio.
                if (!bendingOk)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit2;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_MjRd11, resultData.BendingConditionProportion.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro21, bendingArrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond21, bendingCondition, bendingColor);
                    CritRow.AddReplacementString(APXStatString.v_proport21, bendingRatio, bendingColor);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                // The M+N row can appear only when both M and N are nonzero, the same condition
                // that filled mPlusNRatio.
                if (!mPlusNOk)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit3;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_MplusN1, resultData.NMConditionProportion.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro31, mPlusNArrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond31, mPlusNCondition, mPlusNColor);
                    CritRow.AddReplacementString(APXStatString.v_proport31, mPlusNRatio, mPlusNColor);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                // shearOk depends on a nonzero T, so shearArrow and shearRatio are set whenever
                // this block runs.
                if (!shearOk)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit4;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_VjRd11, resultData.ShearConditionProportion.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro41, shearArrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond41, shearCondition, shearColor);
                    CritRow.AddReplacementString(APXStatString.v_proport41, shearRatio, shearColor);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                // slipOk needs a nonzero T and category B or C, which is the only path that fills
                // the slip strings.
                if (!slipOk)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit5;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_VsRdser11, resultData.SlipControlConditionProportion.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro51, slipArrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond51, slipCondition, slipColor);
                    CritRow.AddReplacementString(APXStatString.v_proport51, slipRatio, slipColor);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                // The weld rows can appear with no force at all, because their checks run
                // unconditionally. The two compared values are repeated under keys ending in 1.
                if (!forces12Ok)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit6;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_force11, resultData.WVarSqrt.ToString());
                    CritRow.AddReplacementString(APXStatString.v_force21, resultData.WFuBwYm2.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro61, forces12Arrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond61, forces12Condition, forces12Color);
                    CritRow.AddReplacementString(APXStatString.v_proport61, forces12Ratio, forces12Color);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                // Crit7 repeats WTperp and WFuYm2 with the same sign and colour as the main weld
                // line.
                if (!forces34Ok)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit7;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_force31, resultData.WTperp.ToString());
                    CritRow.AddReplacementString(APXStatString.v_force41, resultData.WFuYm2.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro71, forces34Arrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond71, forces34Condition, forces34Color);
                    CritRow.AddReplacementString(APXStatString.v_proport71, forces34Ratio, forces34Color);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                if (!slipCOk)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit5C;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_VVnetRD1, resultData.SlipControlConditionProportionC.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro17, slipCArrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond17, slipCCondition, slipCColor);
                    CritRow.AddReplacementString(APXStatString.v_proport17, slipCRatio, slipCColor);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                // The internal-force failures are listed after the capacity failures. Each follows
                // the same sign and nonzero gates as its main check.
                if (!nntOk)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit13;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    // The internal-force critical rows reuse the exact keys of their main lines,
                    // such as v_force13, v_arro13 and v_isCond13, inside their own named block.
                    CritRow.AddReplacementString(APXStatString.v_force13, resultData.NNtRdProportion.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro13, nntArrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond13, nntCondition, nntColor);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                // nncOk can only be cleared for negative N and nntOk only for positive N, so
                // Crit13 and Crit14 never appear together.
                if (!nncOk)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit14;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_force14, resultData.NNcRdProportion.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro14, nncArrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond14, nncCondition, nncColor);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                // mmcOk can be false only when M is nonzero, and vvcOk below only when T is
                // nonzero.
                if (!mmcOk)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit15;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_force15, resultData.MMcRdProportion.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro15, mmcArrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond15, mmcCondition, mmcColor);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
                if (!vvcOk)
                {
                    BraveRex.Reporting.StringReplacer Crit = new BraveRex.Reporting.StringReplacer();
                    Crit.Name = APXStatString.Crit16;
                    BraveRex.Reporting.StringReplacer CritRow = new BraveRex.Reporting.StringReplacer();
                    CritRow.AddReplacementString(APXStatString.v_force16, resultData.VVcRdProportion.ToString());
                    CritRow.AddReplacementString(APXStatString.v_arro16, vvcArrow);
                    CritRow.AddReplacementString(APXStatString.v_isCond16, vvcCondition, vvcColor);
                    Crit.AddDynamicBlock(CritRow);
                    Root.AddDynamicBlock(Crit);
                }
            }

            // Warnings are printed only when at least one exists. Each is prefixed by the Nul0
            // format filled with its 1-based number.
            if (resultData.colWarning.Count != 0)
            {
                // WarningsCap holds one WarMes child per warning, in list order. colWarning must
                // be non-null, because Count is read before anything else.
                BraveRex.Reporting.StringReplacer WarningsCap = new BraveRex.Reporting.StringReplacer();
                for (int nze = 0; nze < resultData.colWarning.Count; nze++)
                {
                    BraveRex.Reporting.StringReplacer WarningsMes = new BraveRex.Reporting.StringReplacer();
                    // For the third warning, nze is 2 and the Nul0 format receives 3. The
                    // warning's own ToString text is then appended directly after that prefix.
                    WarningsMes.AddReplacementString(APXStatString.v_WarningMessage, string.Concat(string.Format(APXStatString.Nul0, nze + 1), resultData.colWarning[nze].ToString()));
                    WarningsCap.AddDynamicBlock(APXStatString.WarMes, WarningsMes);
                }
                Root.AddDynamicBlock(APXStatString.WarningsCap, WarningsCap);
            }

            // IsApexRatio is derived from the accumulated ApexRatio, so a ratio of 1 or more from
            // any check that raised it marks the issue as unsatisfied. For example, ratios 0.4 and
            // 1.0 give false.
            issue.IsApexRatio = issue.ApexRatio < 1;
            // This flag is set only when a report was actually built.
            App.mainProject.Data.IsCalculated = true;
            // Root is returned with every block attached. This method only builds the tree and
            // does no rendering itself.
            return Root;
        }
    }
}
