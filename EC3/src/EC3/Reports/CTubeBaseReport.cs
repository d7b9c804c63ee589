/*
 * Turns one column base calculation result into a StringReplacer that fills a report template with
 * Beam, plate, anchor, foundation, force and resistance values. CreateReplacer works in a fixed
 * order. It resets the pass flags and writes the plain values. It then adds the optional wedge,
 * stiffener, tension, compression, bending, shear, weld and beam-resistance blocks, followed by
 * the summary rows, the overall verdict, the critical-checks block and the warnings. Each check
 * stores its verdict text, colour, arrow and percentage in instance fields, and the later summary
 * and critical sections read those fields back, so a check's section must run before anything that
 * repeats it. Along the way the method folds every connection ratio into the project issue's
 * CTubeBaseRatio, then rounds it and derives IsCTubeBaseRatio from it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BraveRex.Data;
using BraveRex.Reporting;
using EC3.Data;
namespace EC3.Reports
{
    /// <summary>
    /// Fills one column base report template from a calculation result. Each check's pass or fail
    /// state, colour, arrow and percentage is kept in fields so the critical-checks section near
    /// the end can repeat what the detailed sections showed.
    /// </summary>
    public class CTubeBaseReport
    {
        /// <summary>
        /// Set from the argument at the start of every CreateReplacer call, null included, and read
        /// by every later step of that call. It is not cleared when the call ends, so it keeps the
        /// last result passed in.
        /// </summary>
        private EC3.Data.CTubeBaseResultData result;
        /// <summary>
        /// The false initializer never reaches the output, because CreateReplacer sets this flag
        /// and every other pass flag to true before any check reads them. Until the first call, all
        /// the flags below hold the bool default, false.
        /// </summary>
        private bool isTensionOk = false;
        private bool isCompressionOk;
        private bool isBendingOk;
        private bool isShearOk;
        private bool isWeld1Ok;
        private bool isWeld2Ok;
        /// <summary>
        /// The four resistance flags belong to the beam checks. A failure in any of them clears
        /// isBeamOk and never isConnectionOk, so they can open the critical section without
        /// changing the overall verdict message.
        /// </summary>
        private bool isTensionResistanceOk;
        private bool isCompressionResistanceOk;
        private bool isBendingResistanceOk;
        private bool isShearResistanceOk;
        /// <summary>
        /// Cleared only by the column web check inside the bending section, which runs only when M
        /// is nonzero and isFtwcRd is false.
        /// </summary>
        private bool isColumnWebOk;
        /// <summary>
        /// Cleared by any failing connection check: tension, compression, bending, shear, column
        /// web or either weld. Its final value picks which of the two verdict messages is written.
        /// </summary>
        private bool isConnectionOk;
        /// <summary>
        /// Cleared only by the four beam resistance checks. Together with isConnectionOk it decides
        /// whether the critical section is emitted at all.
        /// </summary>
        private bool isBeamOk;
        /// <summary>
        /// Text, colour, arrow and percentage for each check. A check's values are written only
        /// when its section runs, so they hold their earlier value otherwise.
        /// </summary>
        private string tensionCondition;
        private string tensionArrow;
        /// <summary>
        /// Colours are ints passed as the colour argument of AddReplacementString. The 0 here is
        /// only a starting value. Every place that writes a colour into the report first sets it to
        /// GreenColor or RedColor in the same call.
        /// </summary>
        private int tensionColor = 0;
        private string tensionPercent;
        private string compressionCondition;
        private int compressionColor = 0;
        private string compressionArrow;
        private string compressionPercent;
        private string bendingCondition;
        private int bendingColor = 0;
        private string bendingArrow;
        private string bendingPercent;
        private string shearCondition;
        private int shearColor = 0;
        private string shearArrow;
        private string shearPercent;
        private string weld1Condition;
        private int weld1Color = 0;
        private string weld1Arrow;
        private string weld1Percent;
        private string weld2Condition;
        private string weld2Arrow;
        private int weld2Color;
        private string weld2Percent;
        /// <summary>
        /// The resistance checks have no percentage field. Their summary rows compute a percentage
        /// on the spot from the proportion instead.
        /// </summary>
        private string tensionResistanceCondition;
        private string tensionResistanceArrow;
        private int tensionResistanceColor;
        private string compressionResistanceCondition;
        private string compressionResistanceArrow;
        private int compressionResistanceColor = 0;
        private string bendingResistanceCondition;
        private string bendingResistanceArrow;
        private int bendingResistanceColor = 0;
        private string shearResistanceCondition;
        private string shearResistanceArrow;
        private int shearResistanceColor = 0;
        /// <summary>
        /// Kept as fields so the bending summary row and the critical section can show the column
        /// web result after the bending section has finished.
        /// </summary>
        private string columnWebCondition;
        private int columnWebColor = 0;
        private string columnWebArrow;
        private string columnWebPercent;
        /// <summary>
        /// Arrow glyphs for "less than", "greater than" and "equal to" in the comparison lines.
        /// </summary>
        private string arrowLess;
        private string arrowGreater;
        private string arrowEqual;
        /// <summary>
        /// The comparison signs a check prints between its two sides, as the other reports take
        /// them.
        /// </summary>
        public CTubeBaseReport()
        {
            // The three glyphs are fetched once here and reused for every report this instance
            // builds.
            arrowLess = EC3.Properties.Resources.All_smaller;
            arrowGreater = EC3.Properties.Resources.All_biggest;
            arrowEqual = EC3.Properties.Resources.All_equalse;
        }
        /// <summary>
        /// Builds the replacer for one result, or returns null when there is none. Along the way it
        /// raises issue.CTubeBaseRatio to the largest ratio it checks, then rounds it and sets
        /// IsCTubeBaseRatio and the project's IsCalculated flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringReplacer CreateReplacer(CTubeBaseResultData resultData, string name, byte[] image)
        {
            // The flags are fields, so they must be reset on every call. Otherwise a failure from
            // an earlier report would carry into this one and raise a false critical section. The
            // reset happens before the null check, so a null call also clears them.
            isTensionOk = true;
            isCompressionOk = true;
            isBendingOk = true;
            isShearOk = true;
            isWeld1Ok = true;
            isWeld2Ok = true;
            isTensionResistanceOk = true;
            isCompressionResistanceOk = true;
            isBendingResistanceOk = true;
            isShearResistanceOk = true;
            isColumnWebOk = true;
            isConnectionOk = true;
            isBeamOk = true;
            // From here on, result and resultData refer to the same object. The wedge test just
            // below reads resultData, and everything else reads result.
            result = resultData;
            // A null result leaves the issue ratio and IsCalculated unchanged.
            if (result == null)
                return null;
            // issue comes from the global project, not from a parameter. Every connection ratio in
            // this call is folded into its CTubeBaseRatio, and nothing here resets it first.
            var issue = App.mainProject.Data.Issue;

            // replacer is the root object handed back to the caller. Every section below is
            // attached to it, either as a flat placeholder replacement or as a named dynamic
            // block.
            StringReplacer replacer = new StringReplacer();
            // The simple layout is used unless the calculation note page is in full mode.
            replacer.IsSimpleReport = !App.ReportFactory.CalcNotePage.IsFullMode;
            replacer.Name = name;
            replacer.PathToTemplate = CTBStatString.ReportFileName;
            // The caller's name is used both as the replacer's Name and as the v_IssueID value.
            // The third argument of AddReplacementString is the colour: null for plain values, and
            // a check colour where a pass or fail is shown.
            replacer.AddReplacementString(CTBStatString.v_IssueID, name, null);
            // The image is optional. Without it the geometry placeholder gets no replacement.
            if (image != null)
                replacer.AddReplacementImage(CTBStatString.v_GeomIng, ImageStore.PutImage(image));

            // The Beam's section, material, dimensions and section moduli are converted with
            // ToString and no format string, so the text shows whatever precision each value
            // carries.
            replacer.AddReplacementString(CTBStatString.v_csect, result.Beam.SectionName, null);
            replacer.AddReplacementString(CTBStatString.v_cmat, result.Beam.MaterialName, null);
            replacer.AddReplacementString(CTBStatString.v_cDiamp1, result.Beam.Db1.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_ctp1, result.Beam.Twb1.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_cab, result.Beam.Ab.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_clby, result.Beam.Lby.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_cfyb, result.Beam.Fyb.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_W1, result.Beam.WyMin.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Wpl1, result.Beam.WplyMin.ToString(), null);

            // The wedge data and its weld block are emitted only when a wedge exists. Without it
            // the template's wedge sections get no content.
            if (resultData.isWedge)
            {
                // This uses the two-level pattern seen throughout the method: an outer replacer
                // whose Name selects the template block, holding one inner replacer that carries
                // the values.
                StringReplacer wedgeBlock = new StringReplacer();
                wedgeBlock.Name = CTBStatString.isWedgePresent;
                StringReplacer wedgeData = new StringReplacer();
                wedgeData.AddReplacementString(CTBStatString.v_wsect, result.Wedge.SectionName, null);
                wedgeData.AddReplacementString(CTBStatString.v_wmat, result.Wedge.MaterialName, null);
                wedgeData.AddReplacementString(CTBStatString.v_wheight, result.Wedge.Hb1.ToString(), null);
                wedgeData.AddReplacementString(CTBStatString.v_wwidth, result.Wedge.Wb1.ToString(), null);
                wedgeData.AddReplacementString(CTBStatString.v_wtwb, result.Wedge.Twb1.ToString(), null);
                wedgeData.AddReplacementString(CTBStatString.v_wtfb, result.Wedge.Tfb1.ToString(), null);
                wedgeData.AddReplacementString(CTBStatString.v_wab, result.Wedge.Ab.ToString(), null);
                wedgeData.AddReplacementString(CTBStatString.v_wlby, result.Wedge.Lby.ToString(), null);
                wedgeData.AddReplacementString(CTBStatString.v_wfyb, result.Wedge.Fyb.ToString(), null);
                wedgeData.AddReplacementString(CTBStatString.v_W2, result.Wedge.WyMin.ToString(), null);
                wedgeData.AddReplacementString(CTBStatString.v_Wpl2, result.Wedge.WplyMin.ToString(), null);
                wedgeBlock.AddDynamicBlock(wedgeData);
                replacer.AddDynamicBlock(wedgeBlock);
                // The wedge weld block is separate from the wedge data block but sits in the same
                // branch, so its weld section appears only with the wedge. It carries only Awd.
                StringReplacer wedgeWeldBlock = new StringReplacer();
                wedgeWeldBlock.Name = CTBStatString.WeldColBaseWedge;
                StringReplacer wedgeWeldData = new StringReplacer();
                wedgeWeldData.AddReplacementString(CTBStatString.v_weld_awd, result.Awd.ToString(), null);
                wedgeWeldBlock.AddDynamicBlock(wedgeWeldData);
                replacer.AddDynamicBlock(wedgeWeldBlock);
            }

            // Plate values are written for every result, whether or not a wedge or stiffeners
            // exist.
            replacer.AddReplacementString(CTBStatString.v_CbMat, result.Plate.MaterialName, null);
            replacer.AddReplacementString(CTBStatString.v_CbDP, result.Plate.Dp.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_CbTP, result.Plate.Tp.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_CbFyb, result.Plate.Fyp.ToString(), null);

            // The stiffener and stiffener weld sections appear only when isStiffWeb is set.
            if (result.isStiffWeb)
            {
                // The stiffener block is given a Name and is also attached under StifPresent
                // below. Unlike the wedge, its values sit directly on the block rather than on an
                // inner data replacer.
                StringReplacer stiffenerBlock = new StringReplacer();
                stiffenerBlock.Name = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20058);
                stiffenerBlock.AddReplacementString(CTBStatString.v_StifMat, result.StiffMat, null);
                stiffenerBlock.AddReplacementString(CTBStatString.v_Stif_h, result.StiffH.ToString(), null);
                stiffenerBlock.AddReplacementString(CTBStatString.v_Stif_h1, result.StiffH1.ToString(), null);
                stiffenerBlock.AddReplacementString(CTBStatString.v_Stif_l1, result.StiffL1.ToString(), null);
                stiffenerBlock.AddReplacementString(CTBStatString.v_Stif_es, result.StiffES.ToString(), null);
                // This test is the same as the outer one, so the web thickness sub-block is always
                // added when stiffeners are present.
                if (result.isStiffWeb)
                {
                    StringReplacer stiffenerWebBlock = new StringReplacer();
                    stiffenerWebBlock.AddReplacementString(CTBStatString.v_Stif_wst, result.StiffWebThick.ToString(), null);
                    stiffenerBlock.AddDynamicBlock(CTBStatString.WebStifThick, stiffenerWebBlock);
                }
                replacer.AddDynamicBlock(CTBStatString.StifPresent, stiffenerBlock);
                // The stiffener weld block returns to the outer and inner pattern and carries Asv
                // and Ash. It is attached in the same branch as the stiffener data, so the two
                // appear together.
                StringReplacer stiffenerWeldBlock = new StringReplacer();
                stiffenerWeldBlock.Name = CTBStatString.WeldColStif;
                StringReplacer stiffenerWeldData = new StringReplacer();
                stiffenerWeldData.AddReplacementString(CTBStatString.v_weld_asv, result.Asv.ToString(), null);
                stiffenerWeldData.AddReplacementString(CTBStatString.v_weld_ash, result.Ash.ToString(), null);
                stiffenerWeldBlock.AddDynamicBlock(stiffenerWeldData);
                replacer.AddDynamicBlock(stiffenerWeldBlock);
            }

            // Anchor material, type and dimensions are written for every result, whatever the
            // forces.
            replacer.AddReplacementString(CTBStatString.v_AncMat, result.Bolt.Mat, null);
            // Any anchor type other than Hook or Plate is reported as straight.
            switch (result.Bolt.T)
            {
                case AnchorBoltType.Hook:
                    replacer.AddReplacementString(CTBStatString.v_Anctype, EC3.Properties.Resources.ColBase_Hook, null);
                    break;
                case AnchorBoltType.Plate:
                    replacer.AddReplacementString(CTBStatString.v_Anctype, EC3.Properties.Resources.ColBase_Plate, null);
                    break;
                case AnchorBoltType.Straight:
                default:
                    replacer.AddReplacementString(CTBStatString.v_Anctype, EC3.Properties.Resources.ColBase_Straight, null);
                    break;
            }
            // AnchBoltNum and AngelAnchBolt are read from the result itself, while the other
            // anchor values come from Bolt.
            replacer.AddReplacementString(CTBStatString.v_Anc_d, result.Bolt.D.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Anc_h, result.Bolt.H.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Anc_heff, result.Bolt.Heff.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Anc_n, result.AnchBoltNum.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Anc_d1, result.Bolt.D1.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Anc_d2, result.Bolt.D2.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Anc_p, result.AngelAnchBolt.ToString(), null);
            // v_weld_a carries A and is written for every result. Awd, Asv and Ash above appear
            // only when a wedge or stiffeners are present.
            replacer.AddReplacementString(CTBStatString.v_weld_a, result.A.ToString(), null);

            // Foundation, grout and partial factor values are plain replacements that appear on
            // every report.
            replacer.AddReplacementString(CTBStatString.v_Sf_Hf, result.FundHf.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Sf_Wf, result.FundWf.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Sf_Lf, result.FundLf.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Sf_tg, result.FundTg.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Sf_Fckf, result.FundResFoot.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Sf_Fckg, result.FundResGrout.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Sf_Yc, result.FundYc.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Sf_Cfg, result.FundCoeffGrout.ToString(), null);
            replacer.AddReplacementString(GeneralString.v_ym0, result.ym0.ToString(), null);
            replacer.AddReplacementString(GeneralString.v_ym1, result.ym1.ToString(), null);
            replacer.AddReplacementString(GeneralString.v_ym2, result.ym2.ToString(), null);
            replacer.AddReplacementString(GeneralString.v_ym3, result.ym3.ToString(), null);
            // The force set's name and its N, M and V are written here. The signs of these same
            // three values select every optional check section below.
            replacer.AddReplacementString(CTBStatString.v_ForceName, result.ForceName, null);
            replacer.AddReplacementString(CTBStatString.v_Forc_N, result.N.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Forc_M, result.M.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Forc_V, result.V.ToString(), null);
            // FtRd and FtRdp are written again inside the tension block, and FvjRd inside the
            // shear block. At this level v_MjRd carries McRd, while the bending summary puts MRd
            // under v_MjRd and McRd under v_McRd.
            replacer.AddReplacementString(CTBStatString.v_FtRd, result.FtRd.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_FtRdp, result.FtRdp.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_FvjRd, result.FvjRd.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_MjRd, result.McRd.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Class, result.SectionClass.ToString(), null);

            // Positive N is tension and negative N is compression. When N is exactly 0, neither
            // the tension section nor the compression section is produced, and neither is its
            // summary row.
            if ((double)result.N > 0)
            {
                // The tension block, named TensionCapacity, holds the resistance components, the
                // ratio and the verdict. It reaches the template through one inner data replacer.
                StringReplacer tensionBlock = new StringReplacer();
                tensionBlock.Name = CTBStatString.TensionCapacity;
                StringReplacer tensionData = new StringReplacer();
                tensionData.AddReplacementString(CTBStatString.v_FtRd, result.FtRd.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_F1TRd, result.F1TRd.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_F2TRd, result.F2TRd.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_F3TRd, result.F3TRd.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_f3, result.f3.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_k1, result.k1.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_k3, result.k3.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_beta, result.ReductCoeffBeta.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_r1, result.r1.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_r2, result.r2.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_r3, result.r3.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_eeff, result.eeff.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_BpRd, result.BpRd.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_FtRdp, result.FtRdp.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_NjRd, result.NjRd.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_sumFtpln, result.sumFtpln.ToString(), null);
                // Math.Round with no mode rounds halves to even. For example, 0.876 becomes 88 and
                // 0.125 becomes 12, not 13.
                tensionPercent = Math.Round((double)result.TensionConditionProportion * 100d, 0).ToString();
                // The connection checks pass only when the ratio is strictly below 1, so a ratio
                // of exactly 1.0 fails here. The beam checks further down accept exactly 1.
                if ((double)result.TensionConditionProportion < 1)
                {
                    tensionCondition = EC3.Properties.Resources.ConditionSatisfied;
                    tensionColor = ReportCheck.GreenColor;
                    tensionArrow = arrowLess;
                    isTensionOk = true;
                }
                else
                {
                    tensionCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                    // 32768 (0x008000) marks a pass and 16711680 (0xFF0000) marks a fail. The same
                    // pair is used for every check.
                    tensionColor = ReportCheck.RedColor;
                    tensionArrow = arrowGreater;
                    isTensionOk = false;
                    isConnectionOk = false;
                }
                // The raw ratio is written without rounding next to the rounded percentage. A
                // ratio of 0.876 appears here as 0.876 and as 88 in the percentage placeholder.
                tensionData.AddReplacementString(CTBStatString.v_NjRd1, result.TensionConditionProportion.ToString(), null);
                tensionData.AddReplacementString(CTBStatString.v_arro1, tensionArrow, null);
                // Only the condition text and the percentage get the check colour. The ratio and
                // the arrow are written with no colour argument.
                tensionData.AddReplacementString(CTBStatString.v_isCond1, tensionCondition, tensionColor);
                tensionData.AddReplacementString(CTBStatString.v_proport1, tensionPercent, tensionColor);
                // This keeps the running maximum across all checks. It starts from whatever value
                // the issue already holds, because this method does not reset it.
                issue.CTubeBaseRatio = (double)result.TensionConditionProportion > issue.CTubeBaseRatio ? (double)result.TensionConditionProportion : issue.CTubeBaseRatio;
                tensionBlock.AddDynamicBlock(tensionData);
                replacer.AddDynamicBlock(tensionBlock);
            }

            // This compression section can only run when the tension section above did not,
            // because N has one sign.
            if ((double)result.N < 0)
            {
                // The compression block mirrors the tension block, using its own placeholders with
                // suffix 2, the CompressionConditionProportion ratio and the same strict < 1 pass
                // rule.
                StringReplacer compressionBlock = new StringReplacer();
                compressionBlock.Name = CTBStatString.CompresCapacity;
                StringReplacer compressionData = new StringReplacer();
                compressionData.AddReplacementString(CTBStatString.v_deffmin, result.deffmin.ToString(), null);
                compressionData.AddReplacementString(CTBStatString.v_deffmax, result.deffmax.ToString(), null);
                compressionData.AddReplacementString(CTBStatString.v_dp1eff, result.dp1eff.ToString(), null);
                compressionData.AddReplacementString(CTBStatString.v_fcd, result.fcd.ToString(), null);
                compressionData.AddReplacementString(CTBStatString.v_c, result.c.ToString(), null);
                compressionData.AddReplacementString(CTBStatString.v_betaj, result.bj.ToString(), null);
                compressionData.AddReplacementString(CTBStatString.v_fy, result.fy.ToString(), null);
                compressionData.AddReplacementString(CTBStatString.v_fj, result.fj.ToString(), null);
                compressionData.AddReplacementString(CTBStatString.v_Frdu, result.Frdu.ToString(), null);
                compressionData.AddReplacementString(CTBStatString.v_fjd, result.fjd.ToString(), null);
                compressionData.AddReplacementString(CTBStatString.v_Acn, result.Acn.ToString(), null);
                compressionData.AddReplacementString(CTBStatString.v_NcRd, result.NcRd.ToString(), null);
                // The percentage is rounded, but the pass test below uses the raw ratio. For
                // example, 1.004 prints as 100 and still fails, because 1.004 is not below 1.
                compressionPercent = Math.Round((double)result.CompressionConditionProportion * 100d, 0).ToString();
                if ((double)result.CompressionConditionProportion < 1)
                {
                    compressionCondition = EC3.Properties.Resources.ConditionSatisfied;
                    compressionColor = ReportCheck.GreenColor;
                    compressionArrow = arrowLess;
                    isCompressionOk = true;
                }
                else
                {
                    compressionCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                    compressionColor = ReportCheck.RedColor;
                    compressionArrow = arrowGreater;
                    isCompressionOk = false;
                    isConnectionOk = false;
                }
                compressionData.AddReplacementString(CTBStatString.v_NNc, result.CompressionConditionProportion.ToString(), null);
                compressionData.AddReplacementString(CTBStatString.v_arro2, compressionArrow, null);
                compressionData.AddReplacementString(CTBStatString.v_isCond2, compressionCondition, compressionColor);
                compressionData.AddReplacementString(CTBStatString.v_proport2, compressionPercent, compressionColor);
                // Compression updates the same running maximum as tension. Because only one of the
                // two sections runs, at most one of their ratios enters it.
                issue.CTubeBaseRatio = (double)result.CompressionConditionProportion > issue.CTubeBaseRatio ? (double)result.CompressionConditionProportion : issue.CTubeBaseRatio;
                compressionBlock.AddDynamicBlock(compressionData);
                replacer.AddDynamicBlock(compressionBlock);
            }

            // Both positive and negative moments get the bending check. Only M equal to 0 skips
            // it.
            if ((double)result.M != 0)
            {
                // bendingCaseBlock never receives any replacements. It is attached empty, under
                // the name of whichever case bendingCase picks.
                StringReplacer bendingBlock = new StringReplacer();
                StringReplacer bendingCaseBlock = new StringReplacer();
                // columnWebBlock is created for every nonzero moment but is attached only when the
                // column web check runs.
                StringReplacer columnWebBlock = new StringReplacer();
                // A bendingCase outside 1 to 4 adds no case sub-block, but the rest of the bending
                // section is still emitted.
                switch (result.bendingCase)
                {
                    case 1:
                        bendingBlock.AddDynamicBlock(CTBStatString.BendCase1, bendingCaseBlock);
                        break;
                    case 2:
                        bendingBlock.AddDynamicBlock(CTBStatString.BendCase2, bendingCaseBlock);
                        break;
                    case 3:
                        bendingBlock.AddDynamicBlock(CTBStatString.BendCase3, bendingCaseBlock);
                        break;
                    case 4:
                        bendingBlock.AddDynamicBlock(CTBStatString.BendCase4, bendingCaseBlock);
                        break;
                }
                // The bending values below sit directly on bendingBlock, which is attached under
                // BendingCap at the end of this branch.
                bendingBlock.AddReplacementString(CTBStatString.v_Sx, result.Sx.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_Zc, result.Zc.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_R, result.R.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_r, result.r.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_e, result.e.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_Z, result.Z.ToString(), null);
                // beff and omega are written only when they are non-null. Otherwise their
                // placeholders get no replacement.
                if (result.beff != null)
                    bendingBlock.AddReplacementString(CTBStatString.v_beff, result.beff.ToString(), null);
                if (result.omega != null)
                    bendingBlock.AddReplacementString(CTBStatString.v_omega, result.omega.ToString(), null);
                // MRd1 and MRd2 are listed beside MRd. The bending summary later puts MRd under
                // v_MjRd.
                bendingBlock.AddReplacementString(CTBStatString.v_MRd, result.MRd.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_MRd1, result.MRd1.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_MRd2, result.MRd2.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_FTlRd, result.FTlRd.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_FTrRd, result.FTrRd.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_FClRd, result.FClRd.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_FCrRd, result.FCrRd.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_FtwcRd, result.FtwcRd.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_Acnb, result.Acnb.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_Frdub, result.Frdub.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_FcfcRd, result.FCfcRd.ToString(), null);
                // The percentage is rounded while the test uses the raw value. A ratio of 0.9951
                // prints as 100 yet still passes, because 0.9951 is below 1.
                bendingPercent = Math.Round((double)result.BendingConditionProportion * 100d, 0).ToString();
                if ((double)result.BendingConditionProportion < 1)
                {
                    bendingCondition = EC3.Properties.Resources.ConditionSatisfied;
                    bendingColor = ReportCheck.GreenColor;
                    bendingArrow = arrowLess;
                    isBendingOk = true;
                }
                else
                {
                    bendingCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                    bendingColor = ReportCheck.RedColor;
                    bendingArrow = arrowGreater;
                    isBendingOk = false;
                    isConnectionOk = false;
                }
                // The raw bending ratio goes into v_McRd1, next to the rounded percentage in
                // v_proport3.
                bendingBlock.AddReplacementString(CTBStatString.v_McRd1, result.BendingConditionProportion.ToString(), null);
                bendingBlock.AddReplacementString(CTBStatString.v_arro3, bendingArrow, null);
                bendingBlock.AddReplacementString(CTBStatString.v_isCond3, bendingCondition, bendingColor);
                bendingBlock.AddReplacementString(CTBStatString.v_proport3, bendingPercent, bendingColor);
                issue.CTubeBaseRatio = (double)result.BendingConditionProportion > issue.CTubeBaseRatio ? (double)result.BendingConditionProportion : issue.CTubeBaseRatio;
                // The column web tension check is shown and counted only when isFtwcRd is false.
                // When it is skipped, the web ratio does not affect the governing ratio or
                // isConnectionOk.
                if (!result.isFtwcRd)
                {
                    // The column web check uses the same strict < 1 rule and rounding as the other
                    // connection checks. Its text, colour, arrow and percentage are kept in their
                    // own fields for the summary and the critical section.
                    columnWebPercent = Math.Round((double)result.TensionConditionColumnWebProportion * 100d, 0).ToString();
                    if ((double)result.TensionConditionColumnWebProportion < 1)
                    {
                        columnWebCondition = EC3.Properties.Resources.ConditionSatisfied;
                        columnWebColor = ReportCheck.GreenColor;
                        columnWebArrow = arrowLess;
                        isColumnWebOk = true;
                    }
                    else
                    {
                        columnWebCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                        columnWebColor = ReportCheck.RedColor;
                        columnWebArrow = arrowGreater;
                        isColumnWebOk = false;
                        isConnectionOk = false;
                    }
                    columnWebBlock.AddReplacementString(CTBStatString.v_TRCW_Prop, result.TensionConditionColumnWebProportion.ToString(), null);
                    columnWebBlock.AddReplacementString(CTBStatString.v_arro11, columnWebArrow, null);
                    columnWebBlock.AddReplacementString(CTBStatString.v_isCond11, columnWebCondition, columnWebColor);
                    columnWebBlock.AddReplacementString(CTBStatString.v_proport11, columnWebPercent, columnWebColor);
                    issue.CTubeBaseRatio = (double)result.TensionConditionColumnWebProportion > issue.CTubeBaseRatio ? (double)result.TensionConditionColumnWebProportion : issue.CTubeBaseRatio;
                    // The web check block is nested inside the bending block under isFtcheck, so
                    // it can only appear when the bending section does.
                    bendingBlock.AddDynamicBlock(CTBStatString.isFtcheck, columnWebBlock);
                }
                replacer.AddDynamicBlock(CTBStatString.BendingCap, bendingBlock);
            }

            // Any nonzero V, of either sign, triggers the shear check.
            if ((double)result.V != 0)
            {
                // wedgeShearBlock is created for every nonzero shear but is attached only when a
                // wedge is present.
                StringReplacer shearBlock = new StringReplacer();
                StringReplacer wedgeShearBlock = new StringReplacer();
                // The individual shear resistances are listed ahead of the combined VjRd, which
                // the shear summary row also shows.
                shearBlock.AddReplacementString(CTBStatString.v_FvRd, result.FvRd.ToString(), null);
                shearBlock.AddReplacementString(CTBStatString.v_FbRd, result.FbRd.ToString(), null);
                shearBlock.AddReplacementString(CTBStatString.v_FvjRd, result.FvjRd.ToString(), null);
                shearBlock.AddReplacementString(CTBStatString.v_FfRd, result.FfRd.ToString(), null);
                shearBlock.AddReplacementString(CTBStatString.v_VjRd, result.VjRd.ToString(), null);
                // The wedge shear resistances are listed only when a wedge is present.
                if (result.isWedge)
                {
                    wedgeShearBlock.AddReplacementString(CTBStatString.v_FvRd1wgy, result.FvRd1wgy.ToString(), null);
                    wedgeShearBlock.AddReplacementString(CTBStatString.v_FvRd2wgy, result.FvRd2wgy.ToString(), null);
                    wedgeShearBlock.AddReplacementString(CTBStatString.v_FvRdwgy, result.FvRdwgy.ToString(), null);
                    shearBlock.AddDynamicBlock(CTBStatString.WedgeCap, wedgeShearBlock);
                }
                // The percentage is rounded like the others, and the pass test below compares the
                // raw ratio with 1 using strict <.
                shearPercent = Math.Round((double)result.ShearConditionProportion * 100d, 0).ToString();
                if ((double)result.ShearConditionProportion < 1)
                {
                    shearCondition = EC3.Properties.Resources.ConditionSatisfied;
                    shearColor = ReportCheck.GreenColor;
                    shearArrow = arrowLess;
                    isShearOk = true;
                }
                else
                {
                    shearCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                    shearColor = ReportCheck.RedColor;
                    shearArrow = arrowGreater;
                    isShearOk = false;
                    isConnectionOk = false;
                }
                shearBlock.AddReplacementString(CTBStatString.v_VjRd1, result.ShearConditionProportion.ToString(), null);
                shearBlock.AddReplacementString(CTBStatString.v_arro4, shearArrow, null);
                shearBlock.AddReplacementString(CTBStatString.v_isCond4, shearCondition, shearColor);
                shearBlock.AddReplacementString(CTBStatString.v_proport4, shearPercent, shearColor);
                // The shear ratio is the last of the force-dependent connection ratios to enter
                // the running maximum. The two weld ratios follow unconditionally.
                issue.CTubeBaseRatio = (double)result.ShearConditionProportion > issue.CTubeBaseRatio ? (double)result.ShearConditionProportion : issue.CTubeBaseRatio;
                replacer.AddDynamicBlock(CTBStatString.ShearCap, shearBlock);
            }

            // The weld geometry and stress values are plain top-level replacements, written for
            // every result because the weld checks do not depend on the forces.
            replacer.AddReplacementString(CTBStatString.v_Aw, result.WAw.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Awy, result.WAwy.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Iwy, result.WIwy.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Tperp, result.WTperp.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Tpar, result.WTpar.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_Bw, result.Bw.ToString(), null);
            // Both weld percentages come from the proportion values, but pass or fail is decided
            // by comparing the stress values directly below.
            weld1Percent = Math.Round((double)result.WeldsConditionProportion1 * 100d, 0).ToString();
            weld2Percent = Math.Round((double)result.WeldsConditionProportion2 * 100d, 0).ToString();
            // The weld checks always run, whatever the forces. At exact equality the check passes
            // and shows the "equal" arrow instead of "less".
            if ((double)result.WVarSqrt <= (double)result.WFuBwYm2)
            {
                weld1Condition = EC3.Properties.Resources.ConditionSatisfied;
                weld1Color = ReportCheck.GreenColor;
                weld1Arrow = (double)result.WVarSqrt < (double)result.WFuBwYm2 ? arrowLess : arrowEqual;
                isWeld1Ok = true;
            }
            else
            {
                weld1Condition = EC3.Properties.Resources.ConditionNotSatisfied;
                weld1Color = ReportCheck.RedColor;
                weld1Arrow = arrowGreater;
                isWeld1Ok = false;
                isConnectionOk = false;
            }
            // Both sides of the first weld comparison are written, so the report shows the actual
            // stress value and its limit rather than only a ratio.
            replacer.AddReplacementString(CTBStatString.v_force5_1, result.WVarSqrt.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_force5_2, result.WFuBwYm2.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_arro5, weld1Arrow, null);
            replacer.AddReplacementString(CTBStatString.v_isCond5, weld1Condition, weld1Color);
            replacer.AddReplacementString(CTBStatString.v_proport5, weld1Percent, weld1Color);
            // Because both weld ratios enter the maximum on every built report, CTubeBaseRatio is
            // at least the larger weld ratio before the final rounding.
            issue.CTubeBaseRatio = (double)result.WeldsConditionProportion1 > issue.CTubeBaseRatio ? (double)result.WeldsConditionProportion1 : issue.CTubeBaseRatio;
            // This is the second weld check: the perpendicular stress against its own limit, which
            // uses the same <= rule.
            if ((double)result.WTperp <= (double)result.WFuYm2)
            {
                weld2Condition = EC3.Properties.Resources.ConditionSatisfied;
                weld2Color = ReportCheck.GreenColor;
                weld2Arrow = (double)result.WTperp < (double)result.WFuYm2 ? arrowLess : arrowEqual;
                isWeld2Ok = true;
            }
            else
            {
                weld2Condition = EC3.Properties.Resources.ConditionNotSatisfied;
                weld2Color = ReportCheck.RedColor;
                weld2Arrow = arrowGreater;
                isWeld2Ok = false;
                isConnectionOk = false;
            }
            // The second weld check writes WTperp and WFuYm2 under its own placeholders with
            // suffix 6, following the same layout as the first.
            replacer.AddReplacementString(CTBStatString.v_force6_1, result.WTperp.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_force6_2, result.WFuYm2.ToString(), null);
            replacer.AddReplacementString(CTBStatString.v_arro6, weld2Arrow, null);
            replacer.AddReplacementString(CTBStatString.v_isCond6, weld2Condition, weld2Color);
            replacer.AddReplacementString(CTBStatString.v_proport6, weld2Percent, weld2Color);
            issue.CTubeBaseRatio = (double)result.WeldsConditionProportion2 > issue.CTubeBaseRatio ? (double)result.WeldsConditionProportion2 : issue.CTubeBaseRatio;

            // The beam resistance checks run only when at least one force is nonzero. Their
            // failures clear isBeamOk, not isConnectionOk, so they do not change the connection
            // verdict. They still open the critical section.
            if ((double)result.M != 0 || (double)result.N != 0 || (double)result.V != 0)
            {
                // beamBlock gathers up to three sub-blocks, one axial, one bending and one shear,
                // and is attached under AddVeriBeam. None of the beam resistance ratios enter
                // issue.CTubeBaseRatio, so they never affect IsCTubeBaseRatio.
                StringReplacer beamBlock = new StringReplacer();
                // One axialBlock serves both axial cases. Only one of the two branches below can
                // fill and attach it, because N has one sign.
                StringReplacer axialBlock = new StringReplacer();
                if ((double)result.N > 0)
                {
                    // The beam checks pass at a ratio of exactly 1, which differs from the strict
                    // < 1 used for the connection checks.
                    if ((double)result.NNtRdProportion <= 1)
                    {
                        tensionResistanceCondition = EC3.Properties.Resources.ConditionSatisfied;
                        tensionResistanceColor = ReportCheck.GreenColor;
                        // For example, NNtRdProportion 1.0 passes with the equal arrow, 0.97
                        // passes with the less arrow, and 1.02 fails with the greater arrow.
                        tensionResistanceArrow = (double)result.NNtRdProportion < 1 ? arrowLess : arrowEqual;
                        isTensionResistanceOk = true;
                    }
                    else
                    {
                        tensionResistanceCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                        tensionResistanceColor = ReportCheck.RedColor;
                        tensionResistanceArrow = arrowGreater;
                        isTensionResistanceOk = false;
                        isBeamOk = false;
                    }
                    // The beam resistance blocks carry the ratio, arrow and condition but no
                    // percentage. The percentage appears only in the summary rows further down.
                    axialBlock.AddReplacementString(CTBStatString.v_force7_1, result.NNtRdProportion.ToString(), null);
                    axialBlock.AddReplacementString(CTBStatString.v_arro7, tensionResistanceArrow, null);
                    axialBlock.AddReplacementString(CTBStatString.v_isCond7, tensionResistanceCondition, tensionResistanceColor);
                    beamBlock.AddDynamicBlock(CTBStatString.AddVeriNNt, axialBlock);
                }
                else if ((double)result.N < 0)
                {
                    // Compression resistance uses the same <= 1 rule and arrow choice with
                    // NNcRdProportion, and writes to placeholders with suffix 8.
                    if ((double)result.NNcRdProportion <= 1)
                    {
                        compressionResistanceCondition = EC3.Properties.Resources.ConditionSatisfied;
                        compressionResistanceColor = ReportCheck.GreenColor;
                        compressionResistanceArrow = (double)result.NNcRdProportion < 1 ? arrowLess : arrowEqual;
                        isCompressionResistanceOk = true;
                    }
                    else
                    {
                        compressionResistanceCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                        compressionResistanceColor = ReportCheck.RedColor;
                        compressionResistanceArrow = arrowGreater;
                        isCompressionResistanceOk = false;
                        isBeamOk = false;
                    }
                    axialBlock.AddReplacementString(CTBStatString.v_force8_1, result.NNcRdProportion.ToString(), null);
                    axialBlock.AddReplacementString(CTBStatString.v_arro8, compressionResistanceArrow, null);
                    axialBlock.AddReplacementString(CTBStatString.v_isCond8, compressionResistanceCondition, compressionResistanceColor);
                    beamBlock.AddDynamicBlock(CTBStatString.AddVeriNNc, axialBlock);
                }
                // The bending and shear resistance checks are independent. Both can be added
                // alongside the axial one.
                if ((double)result.M != 0)
                {
                    StringReplacer bendingResistanceBlock = new StringReplacer();
                    // MMcRdProportion uses the same <= 1 rule and arrow choice as the axial
                    // checks. Its block is attached under AddVeriMMc.
                    if ((double)result.MMcRdProportion <= 1)
                    {
                        bendingResistanceCondition = EC3.Properties.Resources.ConditionSatisfied;
                        bendingResistanceColor = ReportCheck.GreenColor;
                        bendingResistanceArrow = (double)result.MMcRdProportion < 1 ? arrowLess : arrowEqual;
                        isBendingResistanceOk = true;
                    }
                    else
                    {
                        bendingResistanceCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                        bendingResistanceColor = ReportCheck.RedColor;
                        bendingResistanceArrow = arrowGreater;
                        isBendingResistanceOk = false;
                        isBeamOk = false;
                    }
                    bendingResistanceBlock.AddReplacementString(CTBStatString.v_force9_1, result.MMcRdProportion.ToString(), null);
                    bendingResistanceBlock.AddReplacementString(CTBStatString.v_arro9, bendingResistanceArrow, null);
                    bendingResistanceBlock.AddReplacementString(CTBStatString.v_isCond9, bendingResistanceCondition, bendingResistanceColor);
                    beamBlock.AddDynamicBlock(CTBStatString.AddVeriMMc, bendingResistanceBlock);
                }
                if ((double)result.V != 0)
                {
                    StringReplacer shearResistanceBlock = new StringReplacer();
                    // VVcRdProportion follows the same <= 1 rule. Its block is attached under
                    // AddVeriVVc.
                    if ((double)result.VVcRdProportion <= 1)
                    {
                        shearResistanceCondition = EC3.Properties.Resources.ConditionSatisfied;
                        shearResistanceColor = ReportCheck.GreenColor;
                        shearResistanceArrow = (double)result.VVcRdProportion < 1 ? arrowLess : arrowEqual;
                        isShearResistanceOk = true;
                    }
                    else
                    {
                        shearResistanceCondition = EC3.Properties.Resources.ConditionNotSatisfied;
                        shearResistanceColor = ReportCheck.RedColor;
                        shearResistanceArrow = arrowGreater;
                        isShearResistanceOk = false;
                        isBeamOk = false;
                    }
                    shearResistanceBlock.AddReplacementString(CTBStatString.v_force10_1, result.VVcRdProportion.ToString(), null);
                    shearResistanceBlock.AddReplacementString(CTBStatString.v_arro10, shearResistanceArrow, null);
                    shearResistanceBlock.AddReplacementString(CTBStatString.v_isCond10, shearResistanceCondition, shearResistanceColor);
                    beamBlock.AddDynamicBlock(CTBStatString.AddVeriVVc, shearResistanceBlock);
                }
                replacer.AddDynamicBlock(CTBStatString.AddVeriBeam, beamBlock);
            }

            // The summary rows mirror the detailed sections and use the same sign and nonzero
            // tests, so each row appears only when its check ran.
            StringReplacer tensionSummary = new StringReplacer();
            StringReplacer compressionSummary = new StringReplacer();
            StringReplacer bendingSummary = new StringReplacer();
            StringReplacer shearSummary = new StringReplacer();
            // The tension row mixes two sources: the percentage stored by the tension connection
            // check and the colour stored by the tension resistance check. Both are set earlier in
            // this same call, because both sections need N > 0, and N > 0 also satisfies the beam
            // block's force test.
            if ((double)result.N > 0)
            {
                tensionSummary.AddReplacementString(CTBStatString.v_Forc_N, result.N.ToString(), null);
                tensionSummary.AddReplacementString(CTBStatString.v_NjRd, result.NjRd.ToString(), null);
                tensionSummary.AddReplacementString(CTBStatString.v_proport1, tensionPercent, tensionColor);
                tensionSummary.AddReplacementString(CTBStatString.v_NtRd, result.NtRd.ToString(), null);
                // The summary percentage here is not rounded. For example, a ratio of 0.8734
                // prints as 87.34, while the connection percentage beside it prints as 87.
                tensionSummary.AddReplacementString(CTBStatString.v_force7_1, ((double)result.NNtRdProportion * 100d).ToString(), tensionResistanceColor);
                replacer.AddDynamicBlock(CTBStatString.SummTab_Tens, tensionSummary);
            }
            else if ((double)result.N < 0)
            {
                // The compression row likewise pairs the compression connection percentage with
                // the compression resistance colour, both set earlier in this call because N < 0.
                compressionSummary.AddReplacementString(CTBStatString.v_Forc_N, result.N.ToString(), null);
                compressionSummary.AddReplacementString(CTBStatString.v_NcRd, result.NcRd.ToString(), null);
                compressionSummary.AddReplacementString(CTBStatString.v_proport2, compressionPercent, compressionColor);
                // NcRdAdd is written only in this summary row.
                compressionSummary.AddReplacementString(CTBStatString.v_NcRdAdd, result.NcRdAdd.ToString(), null);
                compressionSummary.AddReplacementString(CTBStatString.v_force8_1, ((double)result.NNcRdProportion * 100d).ToString(), compressionResistanceColor);
                replacer.AddDynamicBlock(CTBStatString.SummTab_Compres, compressionSummary);
            }
            if ((double)result.M != 0)
            {
                bendingSummary.AddReplacementString(CTBStatString.v_Forc_M, result.M.ToString(), null);
                // Here v_MjRd carries MRd, and v_McRd below carries McRd. bendingResistanceColor
                // was set in the beam block, which ran because M is nonzero.
                bendingSummary.AddReplacementString(CTBStatString.v_MjRd, result.MRd.ToString(), null);
                bendingSummary.AddReplacementString(CTBStatString.v_proport3, bendingPercent, bendingColor);
                bendingSummary.AddReplacementString(CTBStatString.v_McRd, result.McRd.ToString(), null);
                bendingSummary.AddReplacementString(CTBStatString.v_force9_1, ((double)result.MMcRdProportion * 100d).ToString(), bendingResistanceColor);
                // N is written into the bending row as well as into the axial rows.
                bendingSummary.AddReplacementString(CTBStatString.v_Forc_N, result.N.ToString(), null);
                // The web row in this summary is filled from FtwcRd and columnWebPercent.
                // columnWebPercent is set only when the column web check ran, so it is written only then.
                bendingSummary.AddReplacementString(CTBStatString.v_TRCW_Prop, result.FtwcRd.ToString(), null);
                if (!result.isFtwcRd)
                    bendingSummary.AddReplacementString(CTBStatString.v_proport11, columnWebPercent, columnWebColor);
                replacer.AddDynamicBlock(CTBStatString.SummTab_Bend, bendingSummary);
            }
            // The shear row pairs the shear connection percentage with the shear resistance
            // colour. Both were set earlier in this call because V is nonzero, and VcRd is written
            // only in this row.
            if ((double)result.V != 0)
            {
                shearSummary.AddReplacementString(CTBStatString.v_Forc_V, result.V.ToString(), null);
                shearSummary.AddReplacementString(CTBStatString.v_VjRd, result.VjRd.ToString(), null);
                shearSummary.AddReplacementString(CTBStatString.v_proport4, shearPercent, shearColor);
                shearSummary.AddReplacementString(CTBStatString.v_VcRd, result.VcRd.ToString(), null);
                shearSummary.AddReplacementString(CTBStatString.v_force10_1, ((double)result.VVcRdProportion * 100d).ToString(), shearResistanceColor);
                replacer.AddDynamicBlock(CTBStatString.SummTab_Shear, shearSummary);
            }

            // Each verdict message is a format string filled with the verdict resource text and
            // the design code name from GetCodeNumberName.
            string connectionMessage;
            int connectionColor;
            // The overall verdict reflects only the connection checks. Beam resistance failures do
            // not change this message.
            if (isConnectionOk)
            {
                connectionMessage = string.Format(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20084), EC3.Properties.Resources.ConnectionSatisfied, App.mainProject.Data.Issue.Element.CodeParameters.GetCodeNumberName());
                connectionColor = ReportCheck.GreenColor;
            }
            else
            {
                connectionMessage = string.Format(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20108), EC3.Properties.Resources.ConnectionNotSatisfied, App.mainProject.Data.Issue.Element.CodeParameters.GetCodeNumberName());
                connectionColor = ReportCheck.RedColor;
            }
            // The verdict uses the same green and red colours as the individual checks.
            replacer.AddReplacementString(CTBStatString.v_conectVeri, connectionMessage, connectionColor);

            // The critical section lists each failed check again, using the text, arrow, colour
            // and percentage stored when that check ran.
            if (!isConnectionOk || !isBeamOk)
            {
                // The critical heading block carries only an empty v_isCritical replacement. It is
                // emitted once, ahead of the individual failed entries.
                StringReplacer criticalBlock = new StringReplacer();
                criticalBlock.Name = CTBStatString.isCritical;
                StringReplacer criticalData = new StringReplacer();
                criticalData.AddReplacementString(CTBStatString.v_isCritical, string.Empty, null);
                criticalBlock.AddDynamicBlock(criticalData);
                replacer.AddDynamicBlock(criticalBlock);
                // Each failed flag corresponds to a check that actually ran, because the flags
                // start true and are cleared only inside their check.
                if (!isTensionOk)
                {
                    // Each critical entry follows the outer and inner pattern and repeats the
                    // text, arrow, colour and percentage stored when its check ran. The ratio
                    // itself is read again from result.
                    StringReplacer crit1Block = new StringReplacer();
                    crit1Block.Name = CTBStatString.Crit1;
                    StringReplacer crit1Data = new StringReplacer();
                    crit1Data.AddReplacementString(CTBStatString.v_NjRd_c, result.TensionConditionProportion.ToString(), null);
                    crit1Data.AddReplacementString(CTBStatString.v_arro1_c, tensionArrow, null);
                    crit1Data.AddReplacementString(CTBStatString.v_isCond1_c, tensionCondition, tensionColor);
                    crit1Data.AddReplacementString(CTBStatString.v_proport1_c, tensionPercent, tensionColor);
                    crit1Block.AddDynamicBlock(crit1Data);
                    replacer.AddDynamicBlock(crit1Block);
                }
                if (!isCompressionOk)
                {
                    StringReplacer crit2Block = new StringReplacer();
                    crit2Block.Name = CTBStatString.Crit2;
                    StringReplacer crit2Data = new StringReplacer();
                    crit2Data.AddReplacementString(CTBStatString.v_NNc_c, result.CompressionConditionProportion.ToString(), null);
                    crit2Data.AddReplacementString(CTBStatString.v_arro2_c, compressionArrow, null);
                    crit2Data.AddReplacementString(CTBStatString.v_isCond2_c, compressionCondition, compressionColor);
                    crit2Data.AddReplacementString(CTBStatString.v_proport2_c, compressionPercent, compressionColor);
                    crit2Block.AddDynamicBlock(crit2Data);
                    replacer.AddDynamicBlock(crit2Block);
                }
                if (!isBendingOk)
                {
                    StringReplacer crit3Block = new StringReplacer();
                    crit3Block.Name = CTBStatString.Crit3;
                    StringReplacer crit3Data = new StringReplacer();
                    crit3Data.AddReplacementString(CTBStatString.v_MjRd_c, result.BendingConditionProportion.ToString(), null);
                    crit3Data.AddReplacementString(CTBStatString.v_arro3_c, bendingArrow, null);
                    crit3Data.AddReplacementString(CTBStatString.v_isCond3_c, bendingCondition, bendingColor);
                    crit3Data.AddReplacementString(CTBStatString.v_proport3_c, bendingPercent, bendingColor);
                    crit3Block.AddDynamicBlock(crit3Data);
                    replacer.AddDynamicBlock(crit3Block);
                }
                if (!isShearOk)
                {
                    StringReplacer crit4Block = new StringReplacer();
                    crit4Block.Name = CTBStatString.Crit4;
                    StringReplacer crit4Data = new StringReplacer();
                    crit4Data.AddReplacementString(CTBStatString.v_VjRd_c, result.ShearConditionProportion.ToString(), null);
                    crit4Data.AddReplacementString(CTBStatString.v_arro4_c, shearArrow, null);
                    crit4Data.AddReplacementString(CTBStatString.v_isCond4_c, shearCondition, shearColor);
                    crit4Data.AddReplacementString(CTBStatString.v_proport4_c, shearPercent, shearColor);
                    crit4Block.AddDynamicBlock(crit4Data);
                    replacer.AddDynamicBlock(crit4Block);
                }
                if (!isWeld1Ok)
                {
                    StringReplacer crit5Block = new StringReplacer();
                    crit5Block.Name = CTBStatString.Crit5;
                    StringReplacer crit5Data = new StringReplacer();
                    // The weld entries repeat both sides of the stress comparison rather than a
                    // ratio, along with the stored percentage.
                    crit5Data.AddReplacementString(CTBStatString.v_force5_1_c, result.WVarSqrt.ToString(), null);
                    crit5Data.AddReplacementString(CTBStatString.v_force5_2_c, result.WFuBwYm2.ToString(), null);
                    crit5Data.AddReplacementString(CTBStatString.v_arro5_c, weld1Arrow, null);
                    crit5Data.AddReplacementString(CTBStatString.v_isCond5_c, weld1Condition, weld1Color);
                    crit5Data.AddReplacementString(CTBStatString.v_proport5_c, weld1Percent, weld1Color);
                    crit5Block.AddDynamicBlock(crit5Data);
                    replacer.AddDynamicBlock(crit5Block);
                }
                if (!isWeld2Ok)
                {
                    StringReplacer crit6Block = new StringReplacer();
                    crit6Block.Name = CTBStatString.Crit6;
                    StringReplacer crit6Data = new StringReplacer();
                    crit6Data.AddReplacementString(CTBStatString.v_force6_1_c, result.WTperp.ToString(), null);
                    crit6Data.AddReplacementString(CTBStatString.v_force6_2_c, result.WFuYm2.ToString(), null);
                    crit6Data.AddReplacementString(CTBStatString.v_arro6_c, weld2Arrow, null);
                    crit6Data.AddReplacementString(CTBStatString.v_isCond6_c, weld2Condition, weld2Color);
                    crit6Data.AddReplacementString(CTBStatString.v_proport6_c, weld2Percent, weld2Color);
                    crit6Block.AddDynamicBlock(crit6Data);
                    replacer.AddDynamicBlock(crit6Block);
                }
                if (!isTensionResistanceOk)
                {
                    // The resistance entries reuse the detailed placeholders v_force7_1, v_arro7
                    // and v_isCond7, and the matching ones for suffixes 8 to 10, inside their own
                    // Crit blocks, and they carry no percentage.
                    StringReplacer crit7Block = new StringReplacer();
                    crit7Block.Name = CTBStatString.Crit7;
                    StringReplacer crit7Data = new StringReplacer();
                    crit7Data.AddReplacementString(CTBStatString.v_force7_1, result.NNtRdProportion.ToString(), null);
                    crit7Data.AddReplacementString(CTBStatString.v_arro7, tensionResistanceArrow, null);
                    crit7Data.AddReplacementString(CTBStatString.v_isCond7, tensionResistanceCondition, tensionResistanceColor);
                    crit7Block.AddDynamicBlock(crit7Data);
                    replacer.AddDynamicBlock(crit7Block);
                }
                if (!isCompressionResistanceOk)
                {
                    StringReplacer crit8Block = new StringReplacer();
                    crit8Block.Name = CTBStatString.Crit8;
                    StringReplacer crit8Data = new StringReplacer();
                    crit8Data.AddReplacementString(CTBStatString.v_force8_1, result.NNcRdProportion.ToString(), null);
                    crit8Data.AddReplacementString(CTBStatString.v_arro8, compressionResistanceArrow, null);
                    crit8Data.AddReplacementString(CTBStatString.v_isCond8, compressionResistanceCondition, compressionResistanceColor);
                    crit8Block.AddDynamicBlock(crit8Data);
                    replacer.AddDynamicBlock(crit8Block);
                }
                if (!isBendingResistanceOk)
                {
                    StringReplacer crit9Block = new StringReplacer();
                    crit9Block.Name = CTBStatString.Crit9;
                    StringReplacer crit9Data = new StringReplacer();
                    crit9Data.AddReplacementString(CTBStatString.v_force9_1, result.MMcRdProportion.ToString(), null);
                    crit9Data.AddReplacementString(CTBStatString.v_arro9, bendingResistanceArrow, null);
                    crit9Data.AddReplacementString(CTBStatString.v_isCond9, bendingResistanceCondition, bendingResistanceColor);
                    crit9Block.AddDynamicBlock(crit9Data);
                    replacer.AddDynamicBlock(crit9Block);
                }
                if (!isShearResistanceOk)
                {
                    StringReplacer crit10Block = new StringReplacer();
                    crit10Block.Name = CTBStatString.Crit10;
                    StringReplacer crit10Data = new StringReplacer();
                    crit10Data.AddReplacementString(CTBStatString.v_force10_1, result.VVcRdProportion.ToString(), null);
                    crit10Data.AddReplacementString(CTBStatString.v_arro10, shearResistanceArrow, null);
                    crit10Data.AddReplacementString(CTBStatString.v_isCond10, shearResistanceCondition, shearResistanceColor);
                    crit10Block.AddDynamicBlock(crit10Data);
                    replacer.AddDynamicBlock(crit10Block);
                }
                // A failing column web entry can appear only when M was nonzero and isFtwcRd was
                // false, because only that path clears isColumnWebOk.
                if (!isColumnWebOk)
                {
                    StringReplacer crit11Block = new StringReplacer();
                    crit11Block.Name = CTBStatString.Crit11;
                    StringReplacer crit11Data = new StringReplacer();
                    crit11Data.AddReplacementString(CTBStatString.v_TRCW_Prop, result.TensionConditionColumnWebProportion.ToString(), null);
                    crit11Data.AddReplacementString(CTBStatString.v_arro11, columnWebArrow, null);
                    crit11Data.AddReplacementString(CTBStatString.v_isCond11, columnWebCondition, columnWebColor);
                    crit11Data.AddReplacementString(CTBStatString.v_proport11, columnWebPercent, columnWebColor);
                    crit11Block.AddDynamicBlock(crit11Data);
                    replacer.AddDynamicBlock(crit11Block);
                }
            }

            // Each warning gets a 1-based index formatted with Nul0 and placed in front of its
            // text.
            if (result.colWarning.Count != 0)
            {
                StringReplacer warningsBlock = new StringReplacer();
                List<StringReplacer> warningItems = new List<StringReplacer>();
                // Each warning gets its own replacer, attached under WarMes in list order, so the
                // printed numbering follows the list order.
                for (int index = 0; index < result.colWarning.Count; index++)
                {
                    warningItems.Add(new StringReplacer());
                    // The index + 1 makes the first warning number 1, not 0.
                    warningItems[index].AddReplacementString(CTBStatString.v_WarningMessage, string.Format(CTBStatString.Nul0, index + 1) + result.colWarning[index].ToString(), null);
                    warningsBlock.AddDynamicBlock(CTBStatString.WarMes, warningItems[index]);
                }
                // All numbered warnings share one block, attached under WarningsCap after the
                // critical section.
                replacer.AddDynamicBlock(CTBStatString.WarningsCap, warningsBlock);
            }

            // Rounding happens after the maximum is taken, so the pass flag uses the rounded
            // value. For example, 0.996 rounds to 1.0 and sets IsCTubeBaseRatio to false, while
            // 0.994 rounds to 0.99 and sets it to true.
            issue.CTubeBaseRatio = Math.Round(issue.CTubeBaseRatio, 2);
            issue.IsCTubeBaseRatio = issue.CTubeBaseRatio < 1;
            // This flag is set only when a report was actually built.
            App.mainProject.Data.IsCalculated = true;
            // The caller receives the filled replacer. No template is rendered in this method.
            return replacer;
        }
    }
}
