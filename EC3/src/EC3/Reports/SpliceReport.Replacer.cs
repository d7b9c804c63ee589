/*
 * Turns a beam splice's calculation results into the template replacements of its calculation
 * note. CreateReplacer fills a root StringReplacer with the input data, then hands each part of
 * the results to a private helper that builds one named block, writes its values and registers its
 * checks through AddCheck. AddCheck shares two things with CreateReplacer: the issue, whose
 * SpliceRatio it raises to the largest ratio seen, and the critical list. ReportCheck.AddVerdict
 * reads that list last to print the connection's verdict, each failed check and the warnings. The
 * three comparison signs are set in the constructor, before any check is built.
 */
using System;
using System.Collections.Generic;
using BraveRex.Reporting;
using EC3.Data;
using EC3.Properties;
using Check = EC3.Reports.ReportCheck;

namespace EC3.Reports
{
    public partial class SpliceReport
    {
        /// <summary>
        /// The comparison signs a check prints between its two sides, as the other reports keep
        /// them in their last three text fields.
        /// </summary>
        public SpliceReport()
        {
            // AddCheck passes these three fields to every ReportCheck. The first is printed when a
            // ratio is below 1, the second when a check fails, and the third when the ratio is
            // exactly 1 and the check still passes.
            lowerSign = Resources.All_smaller;
            greaterSign = Resources.All_biggest;
            equalSign = Resources.All_equalse;
        }

        /// <summary>
        /// Builds the calculation note of a beam splice: the beams, the web and flange cover
        /// plates with their bolts or welds, the checks of each side's fasteners, the block
        /// tearing, the cover plates' net sections, the critical checks and the warnings. The
        /// largest ratio of the checks is the issue's Splice ratio.
        /// </summary>
        public StringReplacer CreateReplacer(SpliceResultData result, string name, byte[] image)
        {
            // The result is kept in the field before the null test. A null result returns null
            // before the issue's ratio is reset.
            spliceResult = result;
            if (spliceResult == null)
                return null;
            // The short alias keeps the long key and value lists below readable; it refers to the
            // same object as the field.
            SpliceResultData r = spliceResult;
            // The issue is kept in a field because AddCheck, an instance method, raises its
            // SpliceRatio for each check it builds.
            issue = App.mainProject.Data.Issue;
            // The ratio starts from zero so that the Math.Max in AddCheck yields the largest ratio
            // of this note alone; for checks of 0.40, 0.92 and 0.75 it ends at 0.92.
            issue.SpliceRatio = 0;

            // The note is short or full depending on the note page's mode; the picture goes in
            // only when image is not null.
            StringReplacer root = Check.CreateRoot(name, SPLStatString.ReportFileName, SPLStatString.v_IssueID, SPLStatString.v_GeomIng, image);

            // Keys and values alternate. A string is written as is, a ResultDouble as its text,
            // and a null ResultDouble as an empty string.
            Check.Add(root, SPLStatString.v_bsect, r.Beams.SectionName, SPLStatString.v_bmat, r.Beams.MaterialName, SPLStatString.v_bheight, r.Beams.Hb1,
                SPLStatString.v_bwidth, r.Beams.Wb1, SPLStatString.v_btwb, r.Beams.Twb1, SPLStatString.v_btfb, r.Beams.Tfb1, SPLStatString.v_bab, r.Beams.Ab,
                SPLStatString.v_blby, r.Beams.Lby, SPLStatString.v_bfyb, r.Beams.Fyb, SPLStatString.v_W1, r.Beams.WyMin, SPLStatString.v_Wpl1, r.Beams.WplyMin);
            // The web cover plate's material, sizes and yield strength go straight into the root
            // block.
            Check.Add(root, SPLStatString.v_WSMat, r.WebSplices.MaterialName, SPLStatString.v_WSHP, r.WebSplices.Hp, SPLStatString.v_WSBP, r.WebSplices.Bp,
                SPLStatString.v_WSTP, r.WebSplices.Tp, SPLStatString.v_WSFyb, r.WebSplices.Fyp);
            // The web's fastener data goes into either the bolts block or the weld block, chosen
            // by the right beam's web connection type. The eleven keys match AddFasteners' bolt
            // values by position.
            AddFasteners(root, GetWebSpliceConTypeBr(r) == SpliceData.ConnectType.Bolted, r.BoltWeb, r.WebBoltsCount, r.WBoltd2u, r.WBoltd2l, r.Asw,
                SPLStatString.WebSplBolt, SPLStatString.WebWeld, SPLStatString.v_weld_asw, new[] { SPLStatString.v_boltsWS_d, SPLStatString.v_boltsWS_cl,
                SPLStatString.v_boltsWS_nh, SPLStatString.v_boltsWS_nv, SPLStatString.v_boltsWS_n, SPLStatString.v_boltsWS_d1u, SPLStatString.v_boltsWS_d1l,
                SPLStatString.v_boltsWS_d2u, SPLStatString.v_boltsWS_d2l, SPLStatString.v_boltsWS_Rspace, SPLStatString.v_boltsWS_Cspace });
            // Flange cover plates and their fasteners are printed only for a splice that has them;
            // otherwise the whole block is absent from the note.
            if (r.isFlangeSplice)
            {
                // The flange data has a child block of its own, so its fastener block nests inside
                // it rather than in the root.
                StringReplacer flange = new StringReplacer();
                Check.Add(flange, SPLStatString.v_FSMat, r.FlangeSplices.MaterialName, SPLStatString.v_FSHP, r.FlangeSplices.Hp, SPLStatString.v_FSBP, r.FlangeSplices.Bp,
                    SPLStatString.v_FSTP, r.FlangeSplices.Tp, SPLStatString.v_FSFyb, r.FlangeSplices.Fyp);
                // The flange's fastener block uses the upper flange's connection type on the right
                // beam, with the same eleven-key layout as the web's.
                AddFasteners(flange, GetFlangeUpSpliceConTypeBr(r) == SpliceData.ConnectType.Bolted, r.BoltFlange, r.FlangeBoltCount, r.FBoltd4u, r.FBoltd2l, r.Asf,
                    SPLStatString.FlanSplBolt, SPLStatString.FlangeWeld, SPLStatString.v_weld_asf, new[] { SPLStatString.v_boltsFS_d, SPLStatString.v_boltsFS_cl,
                    SPLStatString.v_boltsFS_nh, SPLStatString.v_boltsFS_nv, SPLStatString.v_boltsFS_n, SPLStatString.v_boltsFS_d3u, SPLStatString.v_boltsFS_d3l,
                    SPLStatString.v_boltsFS_d4u, SPLStatString.v_boltsFS_d4l, SPLStatString.v_boltsFS_Rspace, SPLStatString.v_boltsFS_Cspace });
                // The flange block is attached only after it has been filled, fastener block
                // included.
                root.AddDynamicBlock(SPLStatString.isFlangeSpl, flange);
            }
            // The partial safety factors are written for every note, whatever the connection type.
            Check.Add(root, GeneralString.v_ym0, r.ym0, GeneralString.v_ym1, r.ym1, GeneralString.v_ym2, r.ym2, GeneralString.v_ym3, r.ym3, GeneralString.v_ym3ser, r.ym3ser);
            // The force name and the internal forces N, M and V are written with the two values
            // Bww and Bwf.
            Check.Add(root, SPLStatString.v_ForceName, r.ForceName, SPLStatString.v_nodForc_N, r.N, SPLStatString.v_nodForc_M, r.M, SPLStatString.v_nodForc_V, r.V,
                SPLStatString.v_Bww, r.Bww, SPLStatString.v_Bwf, r.Bwf);

            // Every check is collected here, passed or not, keyed by the block name under which it
            // is listed if it fails. AddVerdict reads the list at the end.
            List<KeyValuePair<string, Check>> critical = new List<KeyValuePair<string, Check>>();

            // The web's bolts or welds, on the right beam and on the left beam.
            if (GetWebSpliceConTypeBr(r) == SpliceData.ConnectType.Bolted)
            {
                // Bolted right web: the bolt resistances, forces, eccentricity and moment go into
                // one block, followed by the two bolt checks.
                StringReplacer right = new StringReplacer();
                Check.Add(right, SPLStatString.v_FvRd_br, r.FvRd_BWR, SPLStatString.v_Fvb1xRd_br, r.Fvb1xRd_BWR, SPLStatString.v_Fvb2xRd_br, r.Fvb2xRd_BWR,
                    SPLStatString.v_Fvb1zRd_br, r.Fvb1zRd_BWR, SPLStatString.v_Fvb2zRd_br, r.Fvb2zRd_BWR, SPLStatString.v_Fx_br, r.Fx_BWR, SPLStatString.v_Fz_br, r.Fz_BWR,
                    SPLStatString.v_e_br, r.e_BWR, SPLStatString.v_M0_br, r.M0_BWR, SPLStatString.v_FMx_br, r.FMx_BWR, SPLStatString.v_FMz_br, r.FMz_BWR,
                    SPLStatString.v_Fvz_br, r.Fvz_BWR, SPLStatString.v_Fvx_br, r.Fvx_BWR, SPLStatString.v_FxRd_br, r.FxRd_BWR, SPLStatString.v_FzRd_br, r.FzRd_BWR);
                // Each check is inclusive, so a ratio of exactly 1 still passes. The ratio key is
                // given, so the ratio itself is printed next to its sign.
                AddCheck(right, critical, SPLStatString.Crit1, r.ConditionFxFxRd_BWR, SPLStatString.v_AbsFxFxrd_br, SPLStatString.v_arro1, SPLStatString.v_isCond1, SPLStatString.v_proport1);
                // The second bolt check uses its own set of keys and its own critical block name,
                // so it is listed separately if it fails.
                AddCheck(right, critical, SPLStatString.Crit2, r.ConditionFzFzRd_BWR, SPLStatString.v_AbsFzFzrd_br, SPLStatString.v_arro2, SPLStatString.v_isCond2, SPLStatString.v_proport2);
                root.AddDynamicBlock(SPLStatString.BoltWebRBeam, right);
            }
            else
            {
                // Welded right web: the weld's areas, inertias and stresses are written, including
                // the two weld stress values.
                StringReplacer right = new StringReplacer();
                Check.Add(right, SPLStatString.v_Aw_br, r.Aw_WWR, SPLStatString.v_Awx_br, r.Awx_WWR, SPLStatString.v_Awz_br, r.Awz_WWR, SPLStatString.v_Ix_br, r.Ix_WWR,
                    SPLStatString.v_Iy_br, r.Iy_WWR, SPLStatString.v_Io_br, r.Io_WWR, SPLStatString.v_TMz_br, r.TMz_WWR, SPLStatString.v_TMx_br, r.TMx_WWR,
                    SPLStatString.v_TNx_br, r.TNx_WWR, SPLStatString.v_Tvz_br, r.Tvz_WWR, SPLStatString.v_force5_1, r.ConditionWeld1_WWR, SPLStatString.v_force5_2, r.ConditionWeld2_WWR);
                // The ratio key is null, so the weld check prints only its sign, verdict and
                // percentage; the stresses are already written above.
                AddCheck(right, critical, SPLStatString.Crit5, r.ProportionWeld_WWR, null, SPLStatString.v_arro5, SPLStatString.v_isCond5, SPLStatString.v_proport5);
                root.AddDynamicBlock(SPLStatString.WeldWebRBeam, right);
            }
            // The left web's type is tested on its own, so one beam can be bolted while the other
            // is welded. Each side gets exactly one of its two blocks.
            if (GetWebSpliceConTypeBl(r) == SpliceData.ConnectType.Bolted)
            {
                // This mirrors the right beam's bolted block, with the left beam's keys and
                // values.
                StringReplacer left = new StringReplacer();
                Check.Add(left, SPLStatString.v_FvRd_bl, r.FvRd_BWL, SPLStatString.v_Fvb1xRd_bl, r.Fvb1xRd_BWL, SPLStatString.v_Fvb2xRd_bl, r.Fvb2xRd_BWL,
                    SPLStatString.v_Fvb1zRd_bl, r.Fvb1zRd_BWL, SPLStatString.v_Fvb2zRd_bl, r.Fvb2zRd_BWL, SPLStatString.v_Fx_bl, r.Fx_BWL, SPLStatString.v_Fz_bl, r.Fz_BWL,
                    SPLStatString.v_e_bl, r.e_BWL, SPLStatString.v_M0_bl, r.M0_BWL, SPLStatString.v_FMx_bl, r.FMx_BWL, SPLStatString.v_FMz_bl, r.FMz_BWL,
                    SPLStatString.v_Fvz_bl, r.Fvz_BWL, SPLStatString.v_Fvx_bl, r.Fvx_BWL, SPLStatString.v_FxRd_bl, r.FxRd_BWL, SPLStatString.v_FzRd_bl, r.FzRd_BWL);
                // These are the left beam's two bolt checks, each with its own critical block
                // name.
                AddCheck(left, critical, SPLStatString.Crit10, r.ConditionFxFxRd_BWL, SPLStatString.v_AbsFxFxrd_bl, SPLStatString.v_arro10, SPLStatString.v_isCond10, SPLStatString.v_proport10);
                AddCheck(left, critical, SPLStatString.Crit11, r.ConditionFzFzRd_BWL, SPLStatString.v_AbsFzFzrd_bl, SPLStatString.v_arro11, SPLStatString.v_isCond11, SPLStatString.v_proport11);
                // Only the block matching the left web's connection type is added.
                root.AddDynamicBlock(SPLStatString.BoltWebLBeam, left);
            }
            else
            {
                // This mirrors the right beam's welded block, with the left beam's keys and
                // values.
                StringReplacer left = new StringReplacer();
                Check.Add(left, SPLStatString.v_Aw_bl, r.Aw_WWL, SPLStatString.v_Awx_bl, r.Awx_WWL, SPLStatString.v_Awz_bl, r.Awz_WWL, SPLStatString.v_Ix_bl, r.Ix_WWL,
                    SPLStatString.v_Iy_bl, r.Iy_WWL, SPLStatString.v_Io_bl, r.Io_WWL, SPLStatString.v_TMz_bl, r.TMz_WWL, SPLStatString.v_TMx_bl, r.TMx_WWL,
                    SPLStatString.v_TNx_bl, r.TNx_WWL, SPLStatString.v_Tvz_bl, r.Tvz_WWL, SPLStatString.v_force14_1, r.ConditionWeld1_WWL, SPLStatString.v_force14_2, r.ConditionWeld2_WWL);
                // As on the right side, the weld ratio is not printed.
                AddCheck(left, critical, SPLStatString.Crit14, r.ProportionWeld_WWL, null, SPLStatString.v_arro14, SPLStatString.v_isCond14, SPLStatString.v_proport14);
                // This block is added only when the left web is not bolted.
                root.AddDynamicBlock(SPLStatString.WeldWebLBeam, left);
            }

            // The flanges' bolts or welds, upper and lower, on both beams.
            if (r.isFlangeSplice)
            {
                // The four flange sides are added in this order: upper right, lower right, upper
                // left, lower left. In each fifteen-key array, slots 0 to 4 are bolt values, 5 to
                // 8 are the bolt check keys, 9 to 11 are weld values, and 12 to 14 are the weld
                // check keys.
                AddFlangeSide(root, critical, GetFlangeUpSpliceConTypeBr(r), r.FvRd_BUR, r.Fvb1xRd_BUR, r.Fvb2xRd_BUR, r.Fx_BUR, r.FxRd_BUR, r.ConditionFxFxRd_BUR,
                    r.Aw_BUR, r.Tpar_BUR, r.ConditionWeld1_BUR, r.ProportionWeld_BUR, SPLStatString.BoltUpRBeam, SPLStatString.WeldUpRBeam, SPLStatString.Crit6, SPLStatString.Crit7,
                    new[] { SPLStatString.v_FvRd_ubr, SPLStatString.v_Fvb1xRd_ubr, SPLStatString.v_Fvb2xRd_ubr, SPLStatString.v_Fx_ubr, SPLStatString.v_FxRd_ubr,
                        SPLStatString.v_AbsFxFxrd_ubr, SPLStatString.v_arro6, SPLStatString.v_isCond6, SPLStatString.v_proport6,
                        SPLStatString.v_Aw_ubr, SPLStatString.v_Tpar_ubr, SPLStatString.v_force7_1, SPLStatString.v_arro7, SPLStatString.v_isCond7, SPLStatString.v_proport7 });
                // The lower flange of the right beam takes its own connection type, so it may
                // differ from the upper one.
                AddFlangeSide(root, critical, GetFlangeLowSpliceConTypeBr(r), r.FvRd_BLR, r.Fvb1xRd_BLR, r.Fvb2xRd_BLR, r.Fx_BLR, r.FxRd_BLR, r.ConditionFxFxRd_BLR,
                    r.Aw_BLR, r.Tpar_BLR, r.ConditionWeld1_BLR, r.ProportionWeld_BLR, SPLStatString.BoltLowRBeam, SPLStatString.WeldLowRBeam, SPLStatString.Crit8, SPLStatString.Crit9,
                    new[] { SPLStatString.v_FvRd_lbr, SPLStatString.v_Fvb1xRd_lbr, SPLStatString.v_Fvb2xRd_lbr, SPLStatString.v_Fx_lbr, SPLStatString.v_FxRd_lbr,
                        SPLStatString.v_AbsFxFxrd_lbr, SPLStatString.v_arro8, SPLStatString.v_isCond8, SPLStatString.v_proport8,
                        SPLStatString.v_Aw_lbr, SPLStatString.v_Tpar_lbr, SPLStatString.v_force9_1, SPLStatString.v_arro9, SPLStatString.v_isCond9, SPLStatString.v_proport9 });
                // For the upper left flange, slot 5, the bolt check's ratio key, is the
                // v_force15_1 key.
                AddFlangeSide(root, critical, GetFlangeUpSpliceConTypeBl(r), r.FvRd_BUL, r.Fvb1xRd_BUL, r.Fvb2xRd_BUL, r.Fx_BUL, r.FxRd_BUL, r.ConditionFxFxRd_BUL,
                    r.Aw_BUL, r.Tpar_BUL, r.ConditionWeld1_BUL, r.ProportionWeld_BUL, SPLStatString.BoltUpLBeam, SPLStatString.WeldUpLBeam, SPLStatString.Crit15, SPLStatString.Crit16,
                    new[] { SPLStatString.v_FvRd_ubl, SPLStatString.v_Fvb1xRd_ubl, SPLStatString.v_Fvb2xRd_ubl, SPLStatString.v_Fx_ubl, SPLStatString.v_FxRd_ubl,
                        SPLStatString.v_force15_1, SPLStatString.v_arro15, SPLStatString.v_isCond15, SPLStatString.v_proport15,
                        SPLStatString.v_Aw_ubl, SPLStatString.v_Tpar_ubl, SPLStatString.v_force16_1, SPLStatString.v_arro16, SPLStatString.v_isCond16, SPLStatString.v_proport16 });
                // The lower left flange uses the same slot layout, with slot 5 holding
                // v_force17_1.
                AddFlangeSide(root, critical, GetFlangeLowSpliceConTypeBl(r), r.FvRd_BLL, r.Fvb1xRd_BLL, r.Fvb2xRd_BLL, r.Fx_BLL, r.FxRd_BLL, r.ConditionFxFxRd_BLL,
                    r.Aw_BLL, r.Tpar_BLL, r.ConditionWeld1_BLL, r.ProportionWeld_BLL, SPLStatString.BoltLowLBeam, SPLStatString.WeldLowLBeam, SPLStatString.Crit17, SPLStatString.Crit18,
                    new[] { SPLStatString.v_FvRd_lbl, SPLStatString.v_Fvb1xRd_lbl, SPLStatString.v_Fvb2xRd_lbl, SPLStatString.v_Fx_lbl, SPLStatString.v_FxRd_lbl,
                        SPLStatString.v_force17_1, SPLStatString.v_arro17, SPLStatString.v_isCond17, SPLStatString.v_proport17,
                        SPLStatString.v_Aw_lbl, SPLStatString.v_Tpar_lbl, SPLStatString.v_force18_1, SPLStatString.v_arro18, SPLStatString.v_isCond18, SPLStatString.v_proport18 });
            }

            // Block tearing of the beams' webs and of the splice plates.
            AddTearing(root, critical, SPLStatString.BlockTearRBeam, SPLStatString.Crit20, r.Ant_RBT, r.Anv_RBT, r.VeffRd_RBT, r.V2effRd_RBT, r.ConditionTtear_RBT,
                new[] { SPLStatString.v_Ant_rbt, SPLStatString.v_Anv_rbt, SPLStatString.v_VeffRd_rbt, SPLStatString.v_V2effRd_rbt, SPLStatString.v_force20, SPLStatString.v_arro20, SPLStatString.v_isCond20, SPLStatString.v_proport20 });
            // Block tearing is added for both beams and both splice plates whatever the connection
            // type. Each case is one block with one check.
            AddTearing(root, critical, SPLStatString.BlockTearLBeam, SPLStatString.Crit21, r.Ant_LBT, r.Anv_LBT, r.VeffRd_LBT, r.V2effRd_LBT, r.ConditionTtear_LBT,
                new[] { SPLStatString.v_Ant_lbt, SPLStatString.v_Anv_lbt, SPLStatString.v_VeffRd_lbt, SPLStatString.v_V2effRd_lbt, SPLStatString.v_force21, SPLStatString.v_arro21, SPLStatString.v_isCond21, SPLStatString.v_proport21 });
            // This is the tearing case of the right splice plate. Its check is registered under
            // Crit19, while the left beam's web uses Crit21.
            AddTearing(root, critical, SPLStatString.BlockTearSpliceBeamR, SPLStatString.Crit19, r.Ant_BTR, r.Anv_BTR, r.VeffRd_BTR, r.V2effRd_BTR, r.ConditionTtear_BTR,
                new[] { SPLStatString.v_Ant_btr, SPLStatString.v_Anv_btr, SPLStatString.v_VeffRd_btr, SPLStatString.v_V2effRd_btr, SPLStatString.v_force19, SPLStatString.v_arro19, SPLStatString.v_isCond19, SPLStatString.v_proport19 });
            // This is the last tearing case, for the left splice plate, registered under Crit22.
            AddTearing(root, critical, SPLStatString.BlockTearSpliceBeamL, SPLStatString.Crit22, r.Ant_BTL, r.Anv_BTL, r.VeffRd_BTL, r.V2effRd_BTL, r.ConditionTtear_BTL,
                new[] { SPLStatString.v_Ant_btl, SPLStatString.v_Anv_btl, SPLStatString.v_VeffRd_btl, SPLStatString.v_V2effRd_btl, SPLStatString.v_force22, SPLStatString.v_arro22, SPLStatString.v_isCond22, SPLStatString.v_proport22 });

            // The cover plates' sections weakened by the bolt holes; a web plate's bending check
            // takes the larger ratio of its gross and net sections.
            AddHoles(root, critical, r.PlateWebHolesRight, SPLStatString.PlateWebHolesRight,
                new[] { SPLStatString.v_At_pw_R, SPLStatString.v_Atnet_pw_R, SPLStatString.v_FEd_pw_R, SPLStatString.v_NplRd_pw_R, SPLStatString.v_NuRd_pw_R, SPLStatString.v_Av_pw_R, SPLStatString.v_Avnet_pw_R, SPLStatString.v_VplRd_pw_R, SPLStatString.v_Wy_pw_R, SPLStatString.v_McRd_pw_R, SPLStatString.v_Wynet_pw_R, SPLStatString.v_McRdnet_pw_R },
                new ResultDouble[] { r.PlateWebHolesRight.ratioNplRd, r.PlateWebHolesRight.ratioNuRd, r.PlateWebHolesRight.ratioVplRd, Math.Max(r.PlateWebHolesRight.ratioMcRd, r.PlateWebHolesRight.ratioMcRdnet) },
                new[] { new[] { SPLStatString.CritWebHoles_NplRd_Right, SPLStatString.v_forceWebHoles_NplRd_Right, SPLStatString.v_arroWebHoles_NplRd_Right, SPLStatString.v_isCondWebHoles_NplRd_Right, SPLStatString.v_condValWebHoles_NplRd_Right }, new[] { SPLStatString.CritWebHoles_NuRd_Right, SPLStatString.v_forceWebHoles_NuRd_Right, SPLStatString.v_arroWebHoles_NuRd_Right, SPLStatString.v_isCondWebHoles_NuRd_Right, SPLStatString.v_condValWebHoles_NuRd_Right }, new[] { SPLStatString.CritWebHoles_VplRd_Right, SPLStatString.v_forceWebHoles_VplRd_Right, SPLStatString.v_arroWebHoles_VplRd_Right, SPLStatString.v_isCondWebHoles_VplRd_Right, SPLStatString.v_condValWebHoles_VplRd_Right }, new[] { SPLStatString.CritWebHoles_McRd_Right, SPLStatString.v_forceWebHoles_McRd_Right, SPLStatString.v_arroWebHoles_McRd_Right, SPLStatString.v_isCondWebHoles_McRd_Right, SPLStatString.v_condValWebHoles_McRd_Right } });
            // A web plate gets twelve keys and four ratios. The fourth ratio takes the larger of
            // gross and net bending, so 0.6 and 0.8 give 0.8.
            AddHoles(root, critical, r.PlateWebHolesLeft, SPLStatString.PlateWebHolesLeft,
                new[] { SPLStatString.v_At_pw_L, SPLStatString.v_Atnet_pw_L, SPLStatString.v_FEd_pw_L, SPLStatString.v_NplRd_pw_L, SPLStatString.v_NuRd_pw_L, SPLStatString.v_Av_pw_L, SPLStatString.v_Avnet_pw_L, SPLStatString.v_VplRd_pw_L, SPLStatString.v_Wy_pw_L, SPLStatString.v_McRd_pw_L, SPLStatString.v_Wynet_pw_L, SPLStatString.v_McRdnet_pw_L },
                new ResultDouble[] { r.PlateWebHolesLeft.ratioNplRd, r.PlateWebHolesLeft.ratioNuRd, r.PlateWebHolesLeft.ratioVplRd, Math.Max(r.PlateWebHolesLeft.ratioMcRd, r.PlateWebHolesLeft.ratioMcRdnet) },
                new[] { new[] { SPLStatString.CritWebHoles_NplRd_Left, SPLStatString.v_forceWebHoles_NplRd_Left, SPLStatString.v_arroWebHoles_NplRd_Left, SPLStatString.v_isCondWebHoles_NplRd_Left, SPLStatString.v_condValWebHoles_NplRd_Left }, new[] { SPLStatString.CritWebHoles_NuRd_Left, SPLStatString.v_forceWebHoles_NuRd_Left, SPLStatString.v_arroWebHoles_NuRd_Left, SPLStatString.v_isCondWebHoles_NuRd_Left, SPLStatString.v_condValWebHoles_NuRd_Left }, new[] { SPLStatString.CritWebHoles_VplRd_Left, SPLStatString.v_forceWebHoles_VplRd_Left, SPLStatString.v_arroWebHoles_VplRd_Left, SPLStatString.v_isCondWebHoles_VplRd_Left, SPLStatString.v_condValWebHoles_VplRd_Left }, new[] { SPLStatString.CritWebHoles_McRd_Left, SPLStatString.v_forceWebHoles_McRd_Left, SPLStatString.v_arroWebHoles_McRd_Left, SPLStatString.v_isCondWebHoles_McRd_Left, SPLStatString.v_condValWebHoles_McRd_Left } });
            // Flange plates with holes are checked only when the splice has flange cover plates.
            if (r.isFlangeSplice)
            {
                // A flange plate gets five keys and two ratios, tension on the gross and net
                // sections, so AddHoles writes only the tension values.
                AddHoles(root, critical, r.PlateFlangeUpperHolesRight, SPLStatString.PlateFlangeUpHolesRight,
                    new[] { SPLStatString.v_At_pfu_R, SPLStatString.v_Atnet_pfu_R, SPLStatString.v_FEd_pfu_R, SPLStatString.v_NplRd_pfu_R, SPLStatString.v_NuRd_pfu_R },
                    new[] { r.PlateFlangeUpperHolesRight.ratioNplRd, r.PlateFlangeUpperHolesRight.ratioNuRd },
                    new[] { new[] { SPLStatString.CritFlangeUpHoles_NplRd_Right, SPLStatString.v_forceFlangeUpHoles_NplRd_Right, SPLStatString.v_arroFlangeUpHoles_NplRd_Right, SPLStatString.v_isCondFlangeUpHoles_NplRd_Right, SPLStatString.v_condValFlangeUpHoles_NplRd_Right }, new[] { SPLStatString.CritFlangeUpHoles_NuRd_Right, SPLStatString.v_forceFlangeUpHoles_NuRd_Right, SPLStatString.v_arroFlangeUpHoles_NuRd_Right, SPLStatString.v_isCondFlangeUpHoles_NuRd_Right, SPLStatString.v_condValFlangeUpHoles_NuRd_Right } });
                // This is the upper flange plate of the left beam, with the same two tension
                // checks.
                AddHoles(root, critical, r.PlateFlangeUpperHolesLeft, SPLStatString.PlateFlangeUpHolesLeft,
                    new[] { SPLStatString.v_At_pfu_L, SPLStatString.v_Atnet_pfu_L, SPLStatString.v_FEd_pfu_L, SPLStatString.v_NplRd_pfu_L, SPLStatString.v_NuRd_pfu_L },
                    new[] { r.PlateFlangeUpperHolesLeft.ratioNplRd, r.PlateFlangeUpperHolesLeft.ratioNuRd },
                    new[] { new[] { SPLStatString.CritFlangeUpHoles_NplRd_Left, SPLStatString.v_forceFlangeUpHoles_NplRd_Left, SPLStatString.v_arroFlangeUpHoles_NplRd_Left, SPLStatString.v_isCondFlangeUpHoles_NplRd_Left, SPLStatString.v_condValFlangeUpHoles_NplRd_Left }, new[] { SPLStatString.CritFlangeUpHoles_NuRd_Left, SPLStatString.v_forceFlangeUpHoles_NuRd_Left, SPLStatString.v_arroFlangeUpHoles_NuRd_Left, SPLStatString.v_isCondFlangeUpHoles_NuRd_Left, SPLStatString.v_condValFlangeUpHoles_NuRd_Left } });
                // This is the lower flange plate of the right beam.
                AddHoles(root, critical, r.PlateFlangeLowerHolesRight, SPLStatString.PlateFlangeLowHolesRight,
                    new[] { SPLStatString.v_At_pfl_R, SPLStatString.v_Atnet_pfl_R, SPLStatString.v_FEd_pfl_R, SPLStatString.v_NplRd_pfl_R, SPLStatString.v_NuRd_pfl_R },
                    new[] { r.PlateFlangeLowerHolesRight.ratioNplRd, r.PlateFlangeLowerHolesRight.ratioNuRd },
                    new[] { new[] { SPLStatString.CritFlangeLowHoles_NplRd_Right, SPLStatString.v_forceFlangeLowHoles_NplRd_Right, SPLStatString.v_arroFlangeLowHoles_NplRd_Right, SPLStatString.v_isCondFlangeLowHoles_NplRd_Right, SPLStatString.v_condValFlangeLowHoles_NplRd_Right }, new[] { SPLStatString.CritFlangeLowHoles_NuRd_Right, SPLStatString.v_forceFlangeLowHoles_NuRd_Right, SPLStatString.v_arroFlangeLowHoles_NuRd_Right, SPLStatString.v_isCondFlangeLowHoles_NuRd_Right, SPLStatString.v_condValFlangeLowHoles_NuRd_Right } });
                // This is the lower flange plate of the left beam, the last set of checks added to
                // the critical list.
                AddHoles(root, critical, r.PlateFlangeLowerHolesLeft, SPLStatString.PlateFlangeLowHolesLeft,
                    new[] { SPLStatString.v_At_pfl_L, SPLStatString.v_Atnet_pfl_L, SPLStatString.v_FEd_pfl_L, SPLStatString.v_NplRd_pfl_L, SPLStatString.v_NuRd_pfl_L },
                    new[] { r.PlateFlangeLowerHolesLeft.ratioNplRd, r.PlateFlangeLowerHolesLeft.ratioNuRd },
                    new[] { new[] { SPLStatString.CritFlangeLowHoles_NplRd_Left, SPLStatString.v_forceFlangeLowHoles_NplRd_Left, SPLStatString.v_arroFlangeLowHoles_NplRd_Left, SPLStatString.v_isCondFlangeLowHoles_NplRd_Left, SPLStatString.v_condValFlangeLowHoles_NplRd_Left }, new[] { SPLStatString.CritFlangeLowHoles_NuRd_Left, SPLStatString.v_forceFlangeLowHoles_NuRd_Left, SPLStatString.v_arroFlangeLowHoles_NuRd_Left, SPLStatString.v_isCondFlangeLowHoles_NuRd_Left, SPLStatString.v_condValFlangeLowHoles_NuRd_Left } });
            }

            // The ratio key is null, so each failed check's row shows sign, verdict and percentage
            // under the first check's keys, inside that check's own critical block. Warnings are
            // numbered from 1 through the format string.
            Check.AddVerdict(root, critical, r.colWarning, SPLStatString.v_conectVeri, SPLStatString.isCritical, SPLStatString.v_isCritical,
                null, SPLStatString.v_arro1, SPLStatString.v_isCond1, SPLStatString.v_proport1,
                SPLStatString.v_WarningMessage, SPLStatString.Nul0, SPLStatString.WarMes, SPLStatString.WarningsCap);
            // By this point SpliceRatio holds the largest ratio of every check added above.
            issue.IsSpliceRatio = true;
            // The project is marked as calculated only after the whole note has been built.
            App.mainProject.Data.IsCalculated = true;
            // The caller gets the filled root, ready to be merged with its template.
            return root;
        }

        /// <summary>
        /// This method is static because it registers no checks and needs no instance state. The
        /// keys array must hold eleven entries when bolted.
        /// </summary>
        private static void AddFasteners(StringReplacer sr, bool bolted, BoltResultData bolt, int count, ResultDouble du2, ResultDouble dl2, ResultDouble weldThroat,
            string boltsBlock, string weldBlock, string weldKey, string[] keys)
        {
            // One fresh block is filled, then added under one of two names.
            StringReplacer block = new StringReplacer();
            // The integer counts are turned into strings first because Check.Add writes only
            // strings and ResultDouble values; any other object would come out empty. du2 and dl2
            // come from the result rather than from the bolt data.
            if (bolted)
                Check.Add(block, keys[0], bolt.D, keys[1], bolt.Cl, keys[2], bolt.Nh.ToString(), keys[3], bolt.Nv.ToString(), keys[4], count.ToString(),
                    keys[5], bolt.Du, keys[6], bolt.Dl, keys[7], du2, keys[8], dl2, keys[9], bolt.Abc, keys[10], bolt.Abc2);
            else
                Check.Add(block, weldKey, weldThroat);
            // The block goes under the bolts name or the weld name, never both, so the template
            // shows only the matching section.
            sr.AddDynamicBlock(bolted ? boltsBlock : weldBlock, block);
        }

        /// <summary>
        /// One flange side: its bolts' resistance to the flange force, or its weld.
        /// </summary>
        private void AddFlangeSide(StringReplacer root, List<KeyValuePair<string, Check>> critical, SpliceData.ConnectType type,
            ResultDouble fvRd, ResultDouble fvb1xRd, ResultDouble fvb2xRd, ResultDouble fx, ResultDouble fxRd, ResultDouble boltRatio,
            ResultDouble aw, ResultDouble tpar, ResultDouble weldStress, ResultDouble weldRatio, string boltBlock, string weldBlock,
            string boltCritical, string weldCritical, string[] keys)
        {
            // Only one of the two branches fills the block, chosen by the connection type.
            StringReplacer block = new StringReplacer();
            // Any type other than Bolted is treated as a weld.
            if (type == SpliceData.ConnectType.Bolted)
            {
                // Keys 0 to 4 pair with the bolt resistances, the flange force and its resistance.
                Check.Add(block, keys[0], fvRd, keys[1], fvb1xRd, keys[2], fvb2xRd, keys[3], fx, keys[4], fxRd);
                // The bolt check prints its ratio under keys[5], followed by the sign, verdict and
                // percentage.
                AddCheck(block, critical, boltCritical, boltRatio, keys[5], keys[6], keys[7], keys[8]);
                // The block is added under the bolt block name, and its check under the bolt
                // critical name.
                root.AddDynamicBlock(boltBlock, block);
            }
            else
            {
                // Keys 9 to 11 pair with the weld's area, thickness value and stress.
                Check.Add(block, keys[9], aw, keys[10], tpar, keys[11], weldStress);
                // The weld ratio is not printed; only keys 12 to 14 receive the sign, verdict and
                // percentage.
                AddCheck(block, critical, weldCritical, weldRatio, null, keys[12], keys[13], keys[14]);
                // The block is added under the weld block name, and its check under the weld
                // critical name.
                root.AddDynamicBlock(weldBlock, block);
            }
        }

        /// <summary>
        /// Each call writes four values and one check. The keys array holds the four value keys,
        /// then the ratio, sign, verdict and percentage keys.
        /// </summary>
        private void AddTearing(StringReplacer root, List<KeyValuePair<string, Check>> critical, string blockName, string criticalBlock,
            ResultDouble ant, ResultDouble anv, ResultDouble veffRd, ResultDouble v2effRd, ResultDouble ratio, string[] keys)
        {
            // Each tearing case gets a block of its own, so the four cases do not overwrite each
            // other's keys.
            StringReplacer block = new StringReplacer();
            // Keys 0 to 3 take the net tension and shear areas and the two resistances.
            Check.Add(block, keys[0], ant, keys[1], anv, keys[2], veffRd, keys[3], v2effRd);
            // The check is registered in the critical list before the block is attached.
            AddCheck(block, critical, criticalBlock, ratio, keys[4], keys[5], keys[6], keys[7]);
            // The block is attached to the root under the tearing case's name.
            root.AddDynamicBlock(blockName, block);
        }

        /// <summary>
        /// A cover plate weakened by the bolt holes: its sections (gross and net, in tension and,
        /// for a web plate, in shear and bending) and their checks.
        /// </summary>
        private void AddHoles(StringReplacer root, List<KeyValuePair<string, Check>> critical, TensionPlateWithHolesResults plate, string blockName,
            string[] keys, ResultDouble[] ratios, string[][] checks)
        {
            // A missing plate adds no block and no check, so it changes neither the verdict nor
            // SpliceRatio.
            if (plate == null)
                return;
            // When the plate is also a PlateWitHolesResults, it has shear and bending values
            // besides tension.
            PlateWitHolesResults webPlate = plate as PlateWitHolesResults;
            // The five tension values come first, then seven shear and bending ones, for twelve in
            // all. Keys are matched to values by position.
            ResultDouble[] values = webPlate == null
                ? new[] { plate.At, plate.Atnet, plate.FEd, plate.NplRd, plate.NuRd }
                : new[] { plate.At, plate.Atnet, plate.FEd, plate.NplRd, plate.NuRd, webPlate.Av, webPlate.Avnet, webPlate.VplRd, webPlate.Wy, webPlate.McRd, webPlate.Wynet, webPlate.McRdnet };
            // The values and checks of one plate share this block.
            StringReplacer block = new StringReplacer();
            // The number of keys drives the loop. With five flange keys, only the tension values
            // are written even from a longer array.
            for (int index = 0; index < keys.Length; index++)
                Check.Add(block, keys[index], values[index]);
            // Each checks entry holds five strings: the critical block name, then the ratio, sign,
            // verdict and percentage keys. ratios[index] is the ratio at the same position.
            for (int index = 0; index < checks.Length; index++)
                AddCheck(block, critical, checks[index][0], ratios[index], checks[index][1], checks[index][2], checks[index][3], checks[index][4]);
            // The block is added to the root under the plate's name.
            root.AddDynamicBlock(blockName, block);
        }

        /// <summary>
        /// Every check of the note goes through here. It is an instance method because it reads the
        /// signs and the issue from fields.
        /// </summary>
        private void AddCheck(StringReplacer sr, List<KeyValuePair<string, Check>> critical, string criticalBlock, ResultDouble ratio,
            string ratioKey, string arrowKey, string conditionKey, string percentKey)
        {
            // The check is inclusive. A ratio of 0.85 prints the lower sign, 85 and a green
            // satisfied verdict; 1.0 prints the equal sign and passes; 1.07 prints the greater
            // sign, 107 and a red verdict.
            Check check = new Check(ratio, true, lowerSign, greaterSign, equalSign);
            // The issue keeps the largest ratio seen so far; after 0.92, a check of 0.75 leaves it
            // at 0.92.
            issue.SpliceRatio = Math.Max(issue.SpliceRatio, check.Value);
            // Null keys leave the matching value out of the block.
            check.AddTo(sr, ratioKey, arrowKey, conditionKey, percentKey);
            // Passed checks are added too. AddVerdict uses all of them for the overall verdict and
            // lists only the failed ones.
            critical.Add(new KeyValuePair<string, Check>(criticalBlock, check));
        }
    }
}
