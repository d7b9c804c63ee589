/*
 * Fills the placeholders of a report template for a beam to beam clip connection from a
 * BBClipResultData. CreateReplacer resets the issue's BBClip ratio and picks the angle or plate
 * template. It then writes the profiles, fasteners and forces, and builds one nested block per
 * group of checks. AddCheck turns each ratio into a ReportCheck, raises the issue ratio to that
 * check's value and collects the check in the critical list that the closing verdict reads.
 * CreateReplacer assigns the issueData field before the first AddCheck call, because AddCheck
 * reads it. The issue is marked as calculated only once the whole note has been built.
 */
using System;
using System.Collections.Generic;
using BraveRex.Reporting;
using EC3.Data;
using EC3.Properties;
using Check = EC3.Reports.ReportCheck;

namespace EC3.Reports
{
    public partial class BBClipReport
    {
        /// <summary>
        /// Builds the calculation note of a beam to beam clip connection: the beams, the angle or
        /// plate, the bolts and welds to the main and the secondary beam with their checks, the
        /// block tearing, the net section of the notched beam, the critical checks and the
        /// warnings. The largest ratio of the checks is the issue's BBClip ratio.
        /// </summary>
        public StringReplacer CreateReplacer(BBClipResultData result, string name, byte[] image)
        {
            // The field is assigned before the null test, so a null result still replaces the
            // previous result data, and the method then returns null without touching the issue.
            resultData = result;
            if (resultData == null)
                return null;
            BBClipResultData r = resultData;
            issueData = App.mainProject.Data.Issue;
            // The ratio starts from zero on every build, because AddCheck only ever raises it with
            // Math.Max; without the reset a larger ratio from an earlier calculation would
            // survive.
            SetBBClipRatio(issueData, 0);

            // The plate variant of the connection uses its own template file; the remaining keys
            // are the same for both variants.
            StringReplacer root = Check.CreateRoot(name, r.IsPlate ? BBCStatString.ReportPlateFileName : BBCStatString.ReportFileName,
                BBCStatString.v_IssueID, BBCStatString.v_GeomIng, image);

            // Each profile writes nine values under the keys given in this order; the section
            // moduli are added separately on the next line.
            AddProfile(root, r.MainBeam, BBCStatString.v_b1sect, BBCStatString.v_b1mat, BBCStatString.v_b1height, BBCStatString.v_b1width, BBCStatString.v_b1twb,
                BBCStatString.v_b1tfb, BBCStatString.v_b1ab, BBCStatString.v_b1lby, BBCStatString.v_b1fyb);
            Check.Add(root, BBCStatString.v_W1, r.MainBeam.WyMin, BBCStatString.v_Wpl1, r.MainBeam.WplyMin);
            AddProfile(root, r.SecondBeam, BBCStatString.v_b2sect, BBCStatString.v_b2mat, BBCStatString.v_b2height, BBCStatString.v_b2width, BBCStatString.v_b2twb,
                BBCStatString.v_b2tfb, BBCStatString.v_b2ab, BBCStatString.v_b2lby, BBCStatString.v_b2fyb);
            Check.Add(root, BBCStatString.v_W2, r.SecondBeam.WyMin, BBCStatString.v_Wpl2, r.SecondBeam.WplyMin);
            // An angle is written like a beam profile, while a plate writes only its material,
            // height, width, thickness and yield strength under the same clip keys, so the
            // template's clip fields hold either.
            if (r.IsAngle)
                AddProfile(root, r.Angle, BBCStatString.v_asect, BBCStatString.v_amat, BBCStatString.v_aheight, BBCStatString.v_awidth, BBCStatString.v_atwb,
                    BBCStatString.v_atfb, BBCStatString.v_aab, BBCStatString.v_alby, BBCStatString.v_afyb);
            else
                Check.Add(root, BBCStatString.v_amat, r.FinPlate.MaterialName, BBCStatString.v_aheight, r.FinPlate.Hp, BBCStatString.v_awidth, r.FinPlate.Bp,
                    BBCStatString.v_atwb, r.FinPlate.Tp, BBCStatString.v_afyb, r.FinPlate.Fyp);

            // The fasteners to each beam: bolts or a weld, by the connection type of that side.
            AddFasteners(root, GetMainBeamConnectionType(r) == ConectType.Bolted, r.MainBolt, r.MainBoltCount, r.MBoltd2u, r.MBoltd2l, r.Am,
                BBCStatString.MainBolts, BBCStatString.MainWeld, BBCStatString.v_weld_am, new[] { BBCStatString.v_Mbolts_d, BBCStatString.v_Mbolts_cl,
                BBCStatString.v_Mbolts_nh, BBCStatString.v_Mbolts_nv, BBCStatString.v_Mbolts_n, BBCStatString.v_Mbolts_d1u, BBCStatString.v_Mbolts_d1l,
                BBCStatString.v_Mbolts_d2u, BBCStatString.v_Mbolts_d2l, BBCStatString.v_Mbolts_Rspace, BBCStatString.v_Mbolts_Cspace, BBCStatString.v_Mbolts_w });
            // The secondary side follows the same pattern as the main side. The twelve keys must
            // stay in the order AddFasteners reads them: diameter, class, horizontal and vertical
            // counts, total count, the four edge distances, the two spacings and the width.
            AddFasteners(root, GetSecondBeamConnectionType(r) == ConectType.Bolted, r.SecondBolt, r.SecondBoltCount, r.SBoltd2u, r.SBoltd2l, r.As,
                BBCStatString.SecondBolt, BBCStatString.SecondWeld, BBCStatString.v_weld_as, new[] { BBCStatString.v_Sbolts_d, BBCStatString.v_Sbolts_cl,
                BBCStatString.v_Sbolts_nh, BBCStatString.v_Sbolts_nv, BBCStatString.v_Sbolts_n, BBCStatString.v_Sbolts_d1u, BBCStatString.v_Sbolts_d1l,
                BBCStatString.v_Sbolts_d2u, BBCStatString.v_Sbolts_d2l, BBCStatString.v_Sbolts_Rspace, BBCStatString.v_Sbolts_Cspace, BBCStatString.v_Sbolts_w });

            // Partial safety factors, shared with the other reports through GeneralString keys.
            Check.Add(root, GeneralString.v_ym0, r.ym0, GeneralString.v_ym1, r.ym1, GeneralString.v_ym2, r.ym2, GeneralString.v_ym3, r.ym3, GeneralString.v_ym3ser, r.ym3ser);
            Check.Add(root, BBCStatString.v_ForceName, r.ForceName, BBCStatString.v_nodForc_N, r.N, BBCStatString.v_nodForc_M, r.M, BBCStatString.v_nodForc_V, r.V, BBCStatString.v_Bw, r.Bw);

            // Each entry pairs the template block of a critical check with its verdict. AddCheck
            // appends to it whether the check passes or fails, and the verdict at the end reads
            // the whole list.
            List<KeyValuePair<string, Check>> critical = new List<KeyValuePair<string, Check>>();
            // The same connection type that chose the fastener block above also chooses whether
            // the main side's results are bolt resistances or weld stresses.
            if (GetMainBeamConnectionType(r) == ConectType.Bolted)
            {
                StringReplacer bolts = new StringReplacer();
                Check.Add(bolts, BBCStatString.v_FtRd_m, r.FtRd_m, BBCStatString.v_FvRd_m, r.FvRd_m, BBCStatString.v_Fvb1xRd_m, r.Fvb1xRd_m, BBCStatString.v_Fvb1zRd_m, r.Fvb1zRd_m,
                    BBCStatString.v_Fvb2xRd_m, r.Fvb2xRd_m, BBCStatString.v_Fvb2zRd_m, r.Fvb2zRd_m, BBCStatString.v_e_m, r.e_ms, BBCStatString.v_M0_m, r.M0_m,
                    BBCStatString.v_FMx_m, r.FMx_m, BBCStatString.v_FMz_m, r.FMz_m, BBCStatString.v_Fvz_m, r.Fvz_m, BBCStatString.v_Fx_m, r.Fx_m, BBCStatString.v_Fz_m, r.Fz_m,
                    BBCStatString.v_FxRd_m, r.FxRd_m, BBCStatString.v_FzRd_m, r.FzRd_m, BBCStatString.v_es_m, r.e_mt, BBCStatString.v_M0t_m, r.M0t_m, BBCStatString.v_Ft_m, r.Ft_m,
                    BBCStatString.v_Fv_m, r.Fv_m);
                // Four bolt checks on the main beam side: the single bolt force in x and in z, the
                // tension condition, and the combined shear and tension condition. Each check adds
                // its ratio row and a critical entry.
                AddCheck(bolts, critical, BBCStatString.Crit1, r.SingleBoltXProportionMBolt, BBCStatString.v_AbsFxFxrd_m, BBCStatString.v_arro1, BBCStatString.v_isCond1, BBCStatString.v_proport1);
                AddCheck(bolts, critical, BBCStatString.Crit2, r.SingleBoltZProportionMBolt, BBCStatString.v_AbsFzFzrd_m, BBCStatString.v_arro2, BBCStatString.v_isCond2, BBCStatString.v_proport2);
                AddCheck(bolts, critical, BBCStatString.Crit3, r.TensionConditionProportionMBolt, BBCStatString.v_FtFtrd_m, BBCStatString.v_arro3, BBCStatString.v_isCond3, BBCStatString.v_proport3);
                AddCheck(bolts, critical, BBCStatString.Crit4, r.SimultaneousConditionProportionMBolt, BBCStatString.v_FvFvrd_m, BBCStatString.v_arro4, BBCStatString.v_isCond4, BBCStatString.v_proport4);
                root.AddDynamicBlock(BBCStatString.BoltMainBeam, bolts);
            }
            else
            {
                // The weld branch gives two critical entries, where the bolted branch gives four.
                StringReplacer weld = new StringReplacer();
                Check.Add(weld, BBCStatString.v_Aw_m, r.Aw_m, BBCStatString.v_Awz_m, r.Awz_m, BBCStatString.v_Awx_m, r.Awx_m, BBCStatString.v_lx_m, r.lx_m, BBCStatString.v_ly_m, r.ly_m,
                    BBCStatString.v_lo_m, r.lo_m, BBCStatString.v_o_m, r.q_m, BBCStatString.v_TMx_m, r.Tmx_m, BBCStatString.v_TMz_m, r.Tmz_m, BBCStatString.v_Tvz_m, r.Tvz_m,
                    BBCStatString.v_force11_1, r.WVarSqrt_m, BBCStatString.v_force11_2, r.WFuBwYm2_m, BBCStatString.v_force12_2, r.WFuYm2_m);
                // No ratio key is passed for this check, so only its arrow, condition and
                // percentage are written.
                AddCheck(weld, critical, BBCStatString.Crit11, r.WeldsConditionProportion2M, null, BBCStatString.v_arro11, BBCStatString.v_isCond11, BBCStatString.v_proport11);
                AddCheck(weld, critical, BBCStatString.Crit12, r.WeldsConditionProportion1M, BBCStatString.v_force12_1, BBCStatString.v_arro12, BBCStatString.v_isCond12, BBCStatString.v_proport12);
                root.AddDynamicBlock(BBCStatString.WeldAngleMain, weld);
            }
            // The secondary side mirrors the main side, with the checks numbered 5 to 8 for bolts
            // and 13 for the weld.
            if (GetSecondBeamConnectionType(r) == ConectType.Bolted)
            {
                StringReplacer bolts = new StringReplacer();
                Check.Add(bolts, BBCStatString.v_FtRd_s, r.FtRd_s, BBCStatString.v_FvRd_s, r.FvRd_s, BBCStatString.v_Fvb1xRd_s, r.Fvb1xRd_s, BBCStatString.v_Fvb1zRd_s, r.Fvb1zRd_s,
                    BBCStatString.v_Fvb2xRd_s, r.Fvb2xRd_s, BBCStatString.v_Fvb2zRd_s, r.Fvb2zRd_s, BBCStatString.v_e_s, r.e_ss, BBCStatString.v_M0_s, r.M0_s,
                    BBCStatString.v_FMx_s, r.FMx_s, BBCStatString.v_FMz_s, r.FMz_s, BBCStatString.v_Fvz_s, r.Fvz_s, BBCStatString.v_Fx_s, r.Fx_s, BBCStatString.v_Fz_s, r.Fz_s,
                    BBCStatString.v_FxRd_s, r.FxRd_s, BBCStatString.v_FzRd_s, r.FzRd_s, BBCStatString.v_es_s, r.e_st, BBCStatString.v_M0t_s, r.M0t_s, BBCStatString.v_Ft_s, r.Ft_s,
                    BBCStatString.v_Fv_s, r.Fv_s);
                AddCheck(bolts, critical, BBCStatString.Crit5, r.SingleBoltXProportionSBolt, BBCStatString.v_AbsFxFxrd_s, BBCStatString.v_arro5, BBCStatString.v_isCond5, BBCStatString.v_proport5);
                AddCheck(bolts, critical, BBCStatString.Crit6, r.SingleBoltZProportionSBolt, BBCStatString.v_AbsFzFzrd_s, BBCStatString.v_arro6, BBCStatString.v_isCond6, BBCStatString.v_proport6);
                AddCheck(bolts, critical, BBCStatString.Crit7, r.TensionConditionProportionSBolt, BBCStatString.v_FtFtrd_s, BBCStatString.v_arro7, BBCStatString.v_isCond7, BBCStatString.v_proport7);
                AddCheck(bolts, critical, BBCStatString.Crit8, r.SimultaneousConditionProportionSBolt, BBCStatString.v_FvFvrd_s, BBCStatString.v_arro8, BBCStatString.v_isCond8, BBCStatString.v_proport8);
                root.AddDynamicBlock(BBCStatString.BoltSecondBeam, bolts);
            }
            else
            {
                StringReplacer weld = new StringReplacer();
                Check.Add(weld, BBCStatString.v_Aw_s, r.Aw_s, BBCStatString.v_Awz_s, r.Awz_s, BBCStatString.v_Awx_s, r.Awx_s, BBCStatString.v_lx_s, r.lx_s, BBCStatString.v_ly_s, r.ly_s,
                    BBCStatString.v_lo_s, r.lo_s, BBCStatString.v_TMx_s, r.Tmx_s, BBCStatString.v_TMz_s, r.Tmz_s, BBCStatString.v_Tvz_s, r.Tvz_s,
                    BBCStatString.v_force13_1, r.WVarSqrt_s, BBCStatString.v_force13_2, r.WFuBwYm2_s);
                AddCheck(weld, critical, BBCStatString.Crit13, r.WeldsConditionProportion1S, null, BBCStatString.v_arro13, BBCStatString.v_isCond13, BBCStatString.v_proport13);
                root.AddDynamicBlock(BBCStatString.WeldAngleSecond, weld);
            }

            // Block tearing of the clip and of the beams' webs.
            StringReplacer tearing = new StringReplacer();
            Check.Add(tearing, BBCStatString.v_Anta, r.Ant_a, BBCStatString.v_Anva, r.Anv_a, BBCStatString.v_VeffRda, r.VeffRd_a, BBCStatString.v_VVeffRd_a, r.VeffRd_a,
                BBCStatString.v_Antb, r.Ant_b, BBCStatString.v_Anvb, r.Anv_b, BBCStatString.v_VeffRdb, r.VeffRd_b, BBCStatString.v_VVeffRd_b, r.VeffRd_b);
            // Block tearing is checked for every connection, bolted or welded. Check 9 covers the
            // clip and check 10 the beam.
            AddCheck(tearing, critical, BBCStatString.Crit9, r.AngleBlockTreadCondition, BBCStatString.v_VVeffRda, BBCStatString.v_arro9, BBCStatString.v_isCond9, BBCStatString.v_proport9);
            AddCheck(tearing, critical, BBCStatString.Crit10, r.BeamBlockTreadCondition, BBCStatString.v_VVeffRdb, BBCStatString.v_arro10, BBCStatString.v_isCond10, BBCStatString.v_proport10);
            root.AddDynamicBlock(BBCStatString.BlockTearing, tearing);
            // A separate block holds the tearing of the clip at the main beam, check 14.
            StringReplacer tearingMain = new StringReplacer();
            Check.Add(tearingMain, BBCStatString.v_Antam, r.Ant_am, BBCStatString.v_Anvam, r.Anv_am, BBCStatString.v_VeffRdam, r.VeffRd_am);
            AddCheck(tearingMain, critical, BBCStatString.Crit14, r.AngleToMainBlockTreadCondition, BBCStatString.v_VVeffRdam, BBCStatString.v_arro9m, BBCStatString.v_isCond9m, BBCStatString.v_proport9m);
            root.AddDynamicBlock(BBCStatString.AngleToMainBlockTearing, tearingMain);

            // The net section of the notched secondary beam in shear and bending.
            StringReplacer netSection = new StringReplacer();
            Check.Add(netSection, BBCStatString.v_An, r.An, BBCStatString.v_Zn, r.Zn, BBCStatString.v_ln, r.ln, BBCStatString.v_Weln, r.Weln, BBCStatString.v_Avn, r.Avn,
                BBCStatString.v_VEd, r.VEd, BBCStatString.v_VnplRd, r.VnplRd, BBCStatString.v_Med, r.MEd, BBCStatString.v_MnelRd, r.MnelRd);
            // Checks 16 to 19 compare the axial and shear forces with the net section resistances.
            // Every one of them also feeds the BBClip ratio.
            AddCheck(netSection, critical, BBCStatString.Crit16, r.NNRdbProportion, BBCStatString.v_force16, BBCStatString.v_arro16, BBCStatString.v_isCond16, BBCStatString.v_proport16);
            AddCheck(netSection, critical, BBCStatString.Crit17, r.VVRdbProportion, BBCStatString.v_force17, BBCStatString.v_arro17, BBCStatString.v_isCond17, BBCStatString.v_proport17);
            AddCheck(netSection, critical, BBCStatString.Crit18, r.NNRdaProportion, BBCStatString.v_force18, BBCStatString.v_arro18, BBCStatString.v_isCond18, BBCStatString.v_proport18);
            AddCheck(netSection, critical, BBCStatString.Crit19, r.VVRdaProportion, BBCStatString.v_force19, BBCStatString.v_arro19, BBCStatString.v_isCond19, BBCStatString.v_proport19);
            root.AddDynamicBlock(BBCStatString.AddVeri, netSection);

            // The verdict reads every collected check together with the warnings. It receives the
            // key names of the first check's arrow, condition and percentage, and the warning
            // keys, by which the helper numbers and places each warning.
            Check.AddVerdict(root, critical, r.colWarning, BBCStatString.v_conectVeri, BBCStatString.isCritical, BBCStatString.v_isCritical,
                null, BBCStatString.v_arro1, BBCStatString.v_isCond1, BBCStatString.v_proport1,
                BBCStatString.v_WarningMessage, BBCStatString.Nul0, BBCStatString.WarMes, BBCStatString.WarningsCap);
            // The flag and the project's calculated state are set only here, so a build that stops
            // early leaves them as they were.
            issueData.IsBBCLipRatio = true;
            App.mainProject.Data.IsCalculated = true;
            return root;
        }

        /// <summary>
        /// Used for the two beams and the angle. Each key gets the value at the same position in
        /// the list.
        /// </summary>
        private static void AddProfile(StringReplacer sr, ProfileResultData profile, string section, string material, string height, string width,
            string web, string flange, string area, string length, string fy)
        {
            Check.Add(sr, section, profile.SectionName, material, profile.MaterialName, height, profile.Hb1, width, profile.Wb1, web, profile.Twb1,
                flange, profile.Tfb1, area, profile.Ab, length, profile.Lby, fy, profile.Fyb);
        }

        /// <summary>
        /// Bolted sides get a bolt block with the twelve values keyed by the keys array. Welded
        /// sides get a weld block with only the weld throat. Both blocks are added under the name
        /// that matches the case.
        /// </summary>
        private static void AddFasteners(StringReplacer root, bool bolted, BoltResultData bolt, int count, ResultDouble d2u, ResultDouble d2l, ResultDouble weldThroat,
            string boltsBlock, string weldBlock, string weldKey, string[] keys)
        {
            StringReplacer block = new StringReplacer();
            // The bolt counts are integers and are turned into text here, while the other values
            // go in unconverted.
            if (bolted)
                Check.Add(block, keys[0], bolt.D, keys[1], bolt.Cl, keys[2], bolt.Nh.ToString(), keys[3], bolt.Nv.ToString(), keys[4], count.ToString(),
                    keys[5], bolt.Du, keys[6], bolt.Dl, keys[7], d2u, keys[8], d2l, keys[9], bolt.Abc, keys[10], bolt.Abc2, keys[11], bolt.W);
            else
                Check.Add(block, weldKey, weldThroat);
            root.AddDynamicBlock(bolted ? boltsBlock : weldBlock, block);
        }

        /// <summary>
        /// Every check here is built as inclusive. Its verdict feeds three places: the issue ratio,
        /// the keys of the block sr, and the critical list.
        /// </summary>
        private void AddCheck(StringReplacer sr, List<KeyValuePair<string, Check>> critical, string criticalBlock, ResultDouble ratio,
            string ratioKey, string arrowKey, string conditionKey, string percentKey)
        {
            Check check = new Check(ratio, true, lowerSign, greaterSign, equalSign);
            // The issue ratio ends up as the largest check value; for checks of 0.6, 1.1 and 0.8
            // it ends at 1.1.
            SetBBClipRatio(issueData, Math.Max(GetBBClipRatio(issueData), check.Value));
            check.AddTo(sr, ratioKey, arrowKey, conditionKey, percentKey);
            // The check is appended even when it passes; the verdict decides later which entries
            // to show.
            critical.Add(new KeyValuePair<string, Check>(criticalBlock, check));
        }
    }
}
