/*
 * Turns the computed results of a rectangular tube column base into a StringReplacer tree for the
 * calculation note. Plain values go on the root as keys. Optional parts (wedge, stiffeners,
 * tension, compression, bending, shear, stiffener welds and member rows) go into dynamic blocks
 * that are added only when their condition holds. CreateReplacer drives the whole build and passes
 * every ratio check through AddCheck, which raises the issue's RTubeBaseRatio to the largest check
 * Value seen and records each check with its critical block name in one list. That list and the
 * column warnings are then handed to ReportCheck.AddVerdict. CreateReplacer must set issueData
 * before AddCheck or AddMember run.
 */
using System;
using System.Collections.Generic;
using BraveRex.Reporting;
using EC3.Data;
using EC3.Properties;
using Check = EC3.Reports.ReportCheck;

namespace EC3.Reports
{
    public partial class RTubeBaseReport
    {
        /// <summary>
        /// The issue of the main project, fetched again on every CreateReplacer call. AddCheck
        /// writes the running largest ratio into it, so a check built before this field is set has
        /// nowhere to store its ratio.
        /// </summary>
        private IssueData issueData;

        /// <summary>
        /// The comparison signs a check prints between its two sides, as the other reports keep
        /// them in their last three text fields.
        /// </summary>
        public RTubeBaseReport()
        {
            lowerSign = Resources.All_smaller;
            greaterSign = Resources.All_biggest;
            equalSign = Resources.All_equalse;
        }

        /// <summary>
        /// Builds the calculation note of a rectangular tube column base: the column, wedge, base plate, stiffeners,
        /// anchors and foundation, then the checks about both axes (tension, compression, bending,
        /// shear, welds), the column's own resistances, the critical checks and the warnings. The
        /// largest ratio of the checks is the issue's RTubeBase ratio.
        /// </summary>
        public StringReplacer CreateReplacer(RTubeBaseResultData result, string name, byte[] image)
        {
            RTubeBaseResultData r = result;
            // A null result returns null before the issue is touched, so its ratio and both
            // calculated flags keep their former values.
            if (r == null)
                return null;
            issueData = App.mainProject.Data.Issue;
            // Reset before any check is built, so the ratio reflects this result alone. Without
            // it, a former run's 1.2 would survive a new run whose checks top out at 0.8.
            issueData.RTubeBaseRatio = 0;

            // Every key and block that follows hangs from this root or from a block added under
            // it.
            StringReplacer root = Check.CreateRoot(name, RTBStatString.ReportFileName, RTBStatString.v_IssueID, RTBStatString.v_GeomIng, image);

            Check.Add(root, RTBStatString.v_csect, r.Beam.SectionName, RTBStatString.v_cmat, r.Beam.MaterialName);
            Check.Add(root, RTBStatString.v_cheight, r.Beam.Hb1, RTBStatString.v_cwidth, r.Beam.Wb1, RTBStatString.v_ctwb, r.Beam.Twb1, RTBStatString.v_ctfb, r.Beam.Tfb1,
                RTBStatString.v_cab, r.Beam.Ab, RTBStatString.v_clby, r.Beam.Lby, RTBStatString.v_cfyb, r.Beam.Fyb, RTBStatString.v_W1, r.Beam.WyMin, RTBStatString.v_Wpl1, r.Beam.WplyMin);
            // The wedge data and the wedge weld throat are added only when a wedge is present;
            // without one, neither block is added.
            if (r.isWedge)
            {
                StringReplacer wedge = new StringReplacer();
                Check.Add(wedge, RTBStatString.v_wsect, r.Wedge.SectionName, RTBStatString.v_wmat, r.Wedge.MaterialName);
                Check.Add(wedge, RTBStatString.v_wheight, r.Wedge.Hb1, RTBStatString.v_wwidth, r.Wedge.Wb1, RTBStatString.v_wtwb, r.Wedge.Twb1, RTBStatString.v_wtfb, r.Wedge.Tfb1,
                    RTBStatString.v_wab, r.Wedge.Ab, RTBStatString.v_wlby, r.Wedge.Lby, RTBStatString.v_wfyb, r.Wedge.Fyb, RTBStatString.v_W2, r.Wedge.WyMin, RTBStatString.v_Wpl2, r.Wedge.WplyMin);
                root.AddDynamicBlock(RTBStatString.isWedgePresent, wedge);
                StringReplacer wedgeWeld = new StringReplacer();
                Check.Add(wedgeWeld, RTBStatString.v_weld_awd, r.Awd);
                root.AddDynamicBlock(RTBStatString.WeldColBaseWedge, wedgeWeld);
            }
            Check.Add(root, RTBStatString.v_CbMat, r.Plate.MaterialName);
            Check.Add(root, RTBStatString.v_CbHP, r.Plate.Hp, RTBStatString.v_CbBP, r.Plate.Bp, RTBStatString.v_CbTP, r.Plate.Tp, RTBStatString.v_CbFyb, r.Plate.Fyp);
            // One stiffener block serves both kinds. Each thickness row is added only for its own
            // flag, so with both flags set both rows appear.
            if (r.isStiffWeb || r.isStiffT)
            {
                StringReplacer stiffener = new StringReplacer();
                Check.Add(stiffener, RTBStatString.v_StifMat, r.StiffMat);
                Check.Add(stiffener, RTBStatString.v_Stif_h, r.StiffH, RTBStatString.v_Stif_h1, r.StiffH1, RTBStatString.v_Stif_l1, r.StiffL1, RTBStatString.v_Stif_es, r.StiffES);
                Check.AddIf(stiffener, r.isStiffWeb, RTBStatString.WebStifThick, RTBStatString.v_Stif_wst, r.StiffWebThick);
                Check.AddIf(stiffener, r.isStiffT, RTBStatString.TrapStifThick, RTBStatString.v_Stif_tst, r.StiffTThick);
                root.AddDynamicBlock(RTBStatString.StifPresent, stiffener);
                StringReplacer weld = new StringReplacer();
                Check.Add(weld, RTBStatString.v_weld_asv, r.Asv, RTBStatString.v_weld_ash, r.Ash);
                root.AddDynamicBlock(RTBStatString.WeldColStif, weld);
            }

            // The anchors: material, kind and layout.
            Check.Add(root, RTBStatString.v_AncMat, r.Bolt.Mat);
            // Hook and plate anchors get their own label; any other kind returned by GetBoltType
            // gets the straight label.
            switch (GetBoltType(r.Bolt))
            {
                case AnchorBoltType.Hook:
                    Check.Add(root, RTBStatString.v_Anctype, Resources.ColBase_Hook);
                    break;
                case AnchorBoltType.Plate:
                    Check.Add(root, RTBStatString.v_Anctype, Resources.ColBase_Plate);
                    break;
                default:
                    Check.Add(root, RTBStatString.v_Anctype, Resources.ColBase_Straight);
                    break;
            }
            Check.Add(root, RTBStatString.v_Anc_d, r.Bolt.D, RTBStatString.v_Anc_h, r.Bolt.H, RTBStatString.v_Anc_heff, r.Bolt.Heff, RTBStatString.v_Anc_d1, r.Bolt.D1, RTBStatString.v_Anc_d2, r.Bolt.D2);
            // The row and column counts are turned into text here before they are passed on.
            Check.Add(root, RTBStatString.v_Anc_nc, r.Bolt.N1.ToString(), RTBStatString.v_Anc_nr, r.Bolt.N2.ToString());
            Check.Add(root, RTBStatString.v_Anc_n, r.AnchBoltNum.ToString(), RTBStatString.v_Anc_rspace, r.Bolt.Abc, RTBStatString.v_Anc_cspace, r.Bolt.Abc1);
            Check.Add(root, RTBStatString.v_weld_a, r.A);
            Check.Add(root, RTBStatString.v_Sf_Hf, r.FundHf, RTBStatString.v_Sf_Wf, r.FundWf, RTBStatString.v_Sf_Lf, r.FundLf, RTBStatString.v_Sf_tg, r.FundTg,
                RTBStatString.v_Sf_Fckf, r.FundResFoot, RTBStatString.v_Sf_Fckg, r.FundResGrout, RTBStatString.v_Sf_Yc, r.FundYc, RTBStatString.v_Sf_Cfg, r.FundCoeffGrout);
            Check.Add(root, GeneralString.v_ym0, r.ym0, GeneralString.v_ym1, r.ym1, GeneralString.v_ym2, r.ym2, GeneralString.v_ym3, r.ym3, GeneralString.v_ym3ser, r.ym3ser);
            Check.Add(root, RTBStatString.v_ForceName, r.ForceName);
            Check.Add(root, RTBStatString.v_Forc_N, r.N, RTBStatString.v_Forc_M, r.M, RTBStatString.v_Forc_V, r.V, RTBStatString.v_Forc_My, r.MY, RTBStatString.v_Forc_Vy, r.VY);
            Check.Add(root, RTBStatString.v_FtRd, r.FtRd, RTBStatString.v_FTRd, r.FTRd, RTBStatString.v_FvjRd, r.FvjRd, RTBStatString.v_FtRdp, r.FtRdp, RTBStatString.v_Class, r.SectionClass);

            // Holds each check with the name of its critical block, in the order the checks are
            // built. AddVerdict reads the whole list at the end, so a check missing from it has no
            // effect on the verdict.
            List<KeyValuePair<string, Check>> critical = new List<KeyValuePair<string, Check>>();

            // Tension of the anchors with the base plate's T-stubs.
            if ((double)r.N > 0)
            {
                // Built only for N > 0. An axial force of exactly zero builds neither this block
                // nor the compression block, so neither ratio reaches critical or the issue's
                // ratio.
                StringReplacer tension = new StringReplacer();
                Check.Add(tension, RTBStatString.v_beta, r.ReductCoeffBeta, RTBStatString.v_leff1, r.leff1, RTBStatString.v_leff2, r.leff2, RTBStatString.v_leff3, r.leff3,
                    RTBStatString.v_m1, r.m1, RTBStatString.v_m2, r.m2, RTBStatString.v_m3, r.m3, RTBStatString.v_Mpl1Rd, r.Mpl1Rd, RTBStatString.v_Mpl2Rd, r.Mpl2Rd, RTBStatString.v_Mpl3Rd, r.Mpl3Rd,
                    RTBStatString.v_FT1Rd, r.FT1Rd, RTBStatString.v_FT2Rd, r.FT2Rd, RTBStatString.v_FT3Rd, r.FT3Rd, RTBStatString.v_SummFT1Rd, r.SummFT1Rd, RTBStatString.v_SummFT2Rd, r.SummFT2Rd,
                    RTBStatString.v_SummFT3Rd, r.SummFT3Rd, RTBStatString.v_Ftpln1, r.Ftpln1, RTBStatString.v_Ftpln2, r.Ftpln2, RTBStatString.v_Ftpln3, r.Ftpln3, RTBStatString.v_sumFtpln, r.sumFtpln,
                    RTBStatString.v_NjRd, r.NjRd);
                // Tension is passed false for inclusive, as the shear checks are, while
                // compression, bending and the welds pass true.
                AddCheck(tension, critical, RTBStatString.Crit1, r.TensionConditionProportion, false, RTBStatString.v_NjRd1, RTBStatString.v_arro1, RTBStatString.v_isCond1, RTBStatString.v_proport1);
                root.AddDynamicBlock(RTBStatString.TensionCapacity, tension);
            }
            // Compression of the concrete under the base plate.
            if ((double)r.N < 0)
            {
                StringReplacer compression = new StringReplacer();
                Check.Add(compression, RTBStatString.v_fcd, r.fcd, RTBStatString.v_c, r.c, RTBStatString.v_betaj, r.bj, RTBStatString.v_fy, r.fy, RTBStatString.v_fj, r.fj,
                    RTBStatString.v_Frdu, r.Frdu, RTBStatString.v_fjd, r.fjd, RTBStatString.v_Acn, r.Acn, RTBStatString.v_NcRd, r.NcRd);
                AddCheck(compression, critical, RTBStatString.Crit2, r.CompressionConditionProportion, true, RTBStatString.v_NNc, RTBStatString.v_arro2, RTBStatString.v_isCond2, RTBStatString.v_proport2);
                root.AddDynamicBlock(RTBStatString.CompresCapacity, compression);
            }
            // Bending about the major axis and, where a moment acts, about the minor axis; the
            // bending case names the part of the plate in tension.
            if ((double)r.M != 0 || (double)r.MY != 0)
            {
                StringReplacer bending = new StringReplacer();
                Check.Add(bending, RTBStatString.v_e, r.e, RTBStatString.v_Z, r.Z, RTBStatString.v_beff, r.beff, RTBStatString.v_omega, r.omega, RTBStatString.v_MRd, r.MRd,
                    RTBStatString.v_MRd1, r.MRd1, RTBStatString.v_MRd2, r.MRd2, RTBStatString.v_FTlRd, r.FTlRd, RTBStatString.v_FTrRd, r.FTrRd, RTBStatString.v_FClRd, r.FClRd,
                    RTBStatString.v_FCrRd, r.FCrRd, RTBStatString.v_FtwcRd, r.FtwcRd, RTBStatString.v_Ftpl1, r.Ftpl1, RTBStatString.v_Ftpl3, r.Ftpl3, RTBStatString.v_FcfcRd, r.FCfcRd,
                    RTBStatString.v_McRd1, r.McRd, RTBStatString.v_MjRd, r.MRd);
                // BendingCase picks one of the four block names from the bending case. The block
                // itself is added empty, so only its name carries the case.
                bending.AddDynamicBlock(ColBaseReport.BendingCase(r.bendingCase, RTBStatString.BendCase1, RTBStatString.BendCase2, RTBStatString.BendCase3, RTBStatString.BendCase4), new StringReplacer());
                AddCheck(bending, critical, RTBStatString.Crit11, r.TensionConditionColumnWebProportion, true, RTBStatString.v_TRCW_Prop, RTBStatString.v_arro11, RTBStatString.v_isCond11, RTBStatString.v_proport11);
                // The null ratio key is handed to AddTo as it is; the arrow, condition and percent
                // keys are still given.
                AddCheck(bending, critical, RTBStatString.Crit3, r.BendingConditionProportion, true, null, RTBStatString.v_arro3, RTBStatString.v_isCond3, RTBStatString.v_proport3);
                // The minor-axis values go into the same block even when MY is zero, because the
                // block is entered when either moment is non-zero.
                Check.Add(bending, RTBStatString.v_ey, r.ey, RTBStatString.v_Zy, r.Zy, RTBStatString.v_beffy, r.beffy, RTBStatString.v_omegay, r.omegay, RTBStatString.v_MRdy, r.MRdy,
                    RTBStatString.v_MRd1y, r.MRd1y, RTBStatString.v_MRd2y, r.MRd2y, RTBStatString.v_FTlRdy, r.FTlRdy, RTBStatString.v_FTrRdy, r.FTrRdy, RTBStatString.v_FClRdy, r.FClRdy,
                    RTBStatString.v_FCrRdy, r.FCrRdy, RTBStatString.v_FtwcRdy, r.FtwcRdy, RTBStatString.v_Ftpl1y, r.Ftpl1y, RTBStatString.v_Ftpl3y, r.Ftpl3y, RTBStatString.v_FcfcRdy, r.FCfcRdy,
                    RTBStatString.v_McRd1y, r.McRdy, RTBStatString.v_MjRdy, r.MRdy);
                bending.AddDynamicBlock(ColBaseReport.BendingCase(r.bendingCasey, RTBStatString.BendCase1Y, RTBStatString.BendCase2Y, RTBStatString.BendCase3Y, RTBStatString.BendCase4Y), new StringReplacer());
                AddCheck(bending, critical, RTBStatString.Crit11y, r.TensionConditionColumnWebProportiony, true, RTBStatString.v_TRCW_Propy, RTBStatString.v_arro11y, RTBStatString.v_isCond11y, RTBStatString.v_proport11y);
                AddCheck(bending, critical, RTBStatString.Crit3y, r.BendingConditionProportiony, true, null, RTBStatString.v_arro3y, RTBStatString.v_isCond3y, RTBStatString.v_proport3y);
                // The biaxial check is built on every pass through this block. So with only one
                // moment acting, its ratio still enters the issue's ratio and critical.
                AddCheck(bending, critical, RTBStatString.Crit12, r.BiaxialBendingConditionProportion, true, RTBStatString.v_McRdBiaxial, RTBStatString.v_arro12, RTBStatString.v_isCond12, RTBStatString.v_proport12);
                root.AddDynamicBlock(RTBStatString.BendingCap, bending);
            }
            // Shear along both axes, through friction, the anchors and the wedge.
            if ((double)r.V != 0 || (double)r.VY != 0)
            {
                StringReplacer shear = new StringReplacer();
                Check.Add(shear, RTBStatString.v_FvRd, r.FvRd, RTBStatString.v_FbRd, r.FbRd, RTBStatString.v_FfRd, r.FfRd, RTBStatString.v_VjRd, r.VjRd,
                    RTBStatString.v_FvRdy, r.FvRdy, RTBStatString.v_FbRdy, r.FbRdy, RTBStatString.v_FvjRdy, r.FvjRd1y, RTBStatString.v_FfRdy, r.FfRdy, RTBStatString.v_VjRdy, r.VjRdy);
                // The wedge shear values form a nested block inside the shear block, present only
                // when the result has a wedge.
                if (r.isWedge)
                {
                    StringReplacer wedge = new StringReplacer();
                    Check.Add(wedge, RTBStatString.v_FvRdwgy, r.FvRdwgy, RTBStatString.v_FvRd1wgy, r.FvRd1wgy, RTBStatString.v_FvRd2wgy, r.FvRd2wgy,
                        RTBStatString.v_FvRdwgyy, r.FvRdwgyy, RTBStatString.v_FvRd1wgyy, r.FvRd1wgyy, RTBStatString.v_FvRd2wgyy, r.FvRd2wgyy);
                    shear.AddDynamicBlock(RTBStatString.WedgeCap, wedge);
                }
                // The three shear checks are non-inclusive. Like the biaxial bending check, all
                // three are built whenever either shear force is non-zero.
                AddCheck(shear, critical, RTBStatString.Crit4, r.ShearConditionProportion, false, RTBStatString.v_VjRd1, RTBStatString.v_arro4, RTBStatString.v_isCond4, RTBStatString.v_proport4);
                AddCheck(shear, critical, RTBStatString.Crit13, r.ShearConditionProportiony, false, RTBStatString.v_VjRd1y, RTBStatString.v_arro13, RTBStatString.v_isCond13, RTBStatString.v_proport13);
                AddCheck(shear, critical, RTBStatString.Crit14, r.BiaxialShearConditionProportion, false, RTBStatString.v_VjRdBiaxial, RTBStatString.v_arro14, RTBStatString.v_isCond14, RTBStatString.v_proport14);
                root.AddDynamicBlock(RTBStatString.ShearCap, shear);
            }

            // The welds of the column to the base plate about both axes.
            Check.Add(root, RTBStatString.v_Awy, r.WAwy, RTBStatString.v_Awz, r.WAwz, RTBStatString.v_Iwy, r.WIwy, RTBStatString.v_Iwz, r.WIwz, RTBStatString.v_Tperpy, r.WTperpy,
                RTBStatString.v_Tperpz, r.WTperpz, RTBStatString.v_Tpary, r.WTpary, RTBStatString.v_Tparz, r.WTparz, RTBStatString.v_Aw, r.WAw, RTBStatString.v_Bw, r.Bw);
            // The same two weld strength values fill both the y and the z keys; only the stress
            // terms differ by axis.
            Check.Add(root, RTBStatString.v_force5_1y, r.WVarSqrty, RTBStatString.v_force5_2y, r.WFuBwYm2, RTBStatString.v_force6_2y, r.WFuYm2,
                RTBStatString.v_force5_1z, r.WVarSqrtz, RTBStatString.v_force5_2z, r.WFuBwYm2, RTBStatString.v_force6_2z, r.WFuYm2);
            // The four weld checks are built for every result, whatever forces act, so their
            // ratios always enter the issue's ratio and the critical list.
            AddCheck(root, critical, RTBStatString.Crit5_y, r.WeldsConditionProportion1y, true, null, RTBStatString.v_arro5y, RTBStatString.v_isCond5y, RTBStatString.v_proport5y);
            AddCheck(root, critical, RTBStatString.Crit6_y, r.WeldsConditionProportion2y, true, RTBStatString.v_force6_1y, RTBStatString.v_arro6y, RTBStatString.v_isCond6y, RTBStatString.v_proport6y);
            AddCheck(root, critical, RTBStatString.Crit5_z, r.WeldsConditionProportion1z, true, null, RTBStatString.v_arro5z, RTBStatString.v_isCond5z, RTBStatString.v_proport5z);
            AddCheck(root, critical, RTBStatString.Crit6_z, r.WeldsConditionProportion2z, true, RTBStatString.v_force6_1z, RTBStatString.v_arro6z, RTBStatString.v_isCond6z, RTBStatString.v_proport6z);
            // The stiffener weld checks exist only with stiffeners, under the same condition as
            // the stiffener data block above.
            if (r.isStiffWeb || r.isStiffT)
            {
                StringReplacer stiffenerWeld = new StringReplacer();
                Check.Add(stiffenerWeld, RTBStatString.v_Avery, r.WAvery, RTBStatString.v_Averz, r.WAverz, RTBStatString.v_Nfy, r.WNfy, RTBStatString.v_Nfz, r.WNfz,
                    RTBStatString.v_TperpColStify, r.WTperpColStify, RTBStatString.v_TperpColStifz, r.WTperpColStifz, RTBStatString.v_TparColStify, r.WTparColStify,
                    RTBStatString.v_TparColStifz, r.WTparColStifz, RTBStatString.v_force5v_1y, r.WVarSqrtColStify, RTBStatString.v_force5v_1z, r.WVarSqrtColStifz);
                AddCheck(stiffenerWeld, critical, RTBStatString.Crit5v_y, r.WeldsConditionProportionColStif1y, true, null, RTBStatString.v_arro5vy, RTBStatString.v_isCond5vy, RTBStatString.v_proport5vy);
                AddCheck(stiffenerWeld, critical, RTBStatString.Crit6v_y, r.WeldsConditionProportionColStif2y, true, null, RTBStatString.v_arro6vy, RTBStatString.v_isCond6vy, RTBStatString.v_proport6vy);
                AddCheck(stiffenerWeld, critical, RTBStatString.Crit5v_z, r.WeldsConditionProportionColStif1z, true, null, RTBStatString.v_arro5vz, RTBStatString.v_isCond5vz, RTBStatString.v_proport5vz);
                AddCheck(stiffenerWeld, critical, RTBStatString.Crit6v_z, r.WeldsConditionProportionColStif2z, true, null, RTBStatString.v_arro6vz, RTBStatString.v_isCond6vz, RTBStatString.v_proport6vz);
                root.AddDynamicBlock(RTBStatString.VerWeldPresent, stiffenerWeld);
            }

            // The column's own resistances to the forces at its base.
            StringReplacer memberChecks = new StringReplacer();
            // These resistances go on the root, while the ratio rows go into memberChecks. The
            // memberChecks block is added below even when every force is zero and it holds no row.
            Check.Add(root, RTBStatString.v_NtRd, r.NtRd, RTBStatString.v_NcRdAdd, r.NcRdAdd, RTBStatString.v_McRd, r.McRd, RTBStatString.v_VcRd, r.VcRd);
            // The axial row is the tension row for N > 0 and the compression row for N < 0, with
            // none at N = 0. Only M and V add further rows; MY and VY add none here.
            if ((double)r.N > 0)
                AddMember(memberChecks, critical, RTBStatString.AddVeriNNt, RTBStatString.Crit7, r.NNtRdProportion, RTBStatString.v_force7_1, RTBStatString.v_arro7, RTBStatString.v_isCond7);
            else if ((double)r.N < 0)
                AddMember(memberChecks, critical, RTBStatString.AddVeriNNc, RTBStatString.Crit8, r.NNcRdProportion, RTBStatString.v_force8_1, RTBStatString.v_arro8, RTBStatString.v_isCond8);
            if ((double)r.M != 0)
                AddMember(memberChecks, critical, RTBStatString.AddVeriMMc, RTBStatString.Crit9, r.MMcRdProportion, RTBStatString.v_force9_1, RTBStatString.v_arro9, RTBStatString.v_isCond9);
            if ((double)r.V != 0)
                AddMember(memberChecks, critical, RTBStatString.AddVeriVVc, RTBStatString.Crit10, r.VVcRdProportion, RTBStatString.v_force10_1, RTBStatString.v_arro10, RTBStatString.v_isCond10);
            root.AddDynamicBlock(RTBStatString.AddVeriBeam, memberChecks);

            // The whole critical list and the column warnings go to AddVerdict, which writes the
            // verdict and warnings into the root.
            Check.AddVerdict(root, critical, r.colWarning, RTBStatString.v_conectVeri, RTBStatString.isCritical, RTBStatString.v_isCritical,
                RTBStatString.v_NjRd_c, RTBStatString.v_arro1_c, RTBStatString.v_isCond1_c, RTBStatString.v_proport1_c,
                RTBStatString.v_WarningMessage, RTBStatString.Nul0, RTBStatString.WarMes, RTBStatString.WarningsCap);
            // These flags are set only after a complete build, so a null result never marks the
            // issue as calculated.
            issueData.IsRTubeBaseRatio = true;
            App.mainProject.Data.IsCalculated = true;
            return root;
        }

        /// <summary>
        /// Builds one check from a ratio and raises RTubeBaseRatio to its Value when that is
        /// larger. It then writes the check into sr under the four keys and records it in critical
        /// under its block name. For example, Values 0.45, 0.92 and 0.30 in turn leave
        /// RTubeBaseRatio at 0.92.
        /// </summary>
        private void AddCheck(StringReplacer sr, List<KeyValuePair<string, Check>> critical, string criticalBlock, ResultDouble ratio, bool inclusive,
            string ratioKey, string arrowKey, string conditionKey, string percentKey)
        {
            Check check = new Check(ratio, inclusive, lowerSign, greaterSign, equalSign);
            issueData.RTubeBaseRatio = Math.Max(issueData.RTubeBaseRatio, check.Value);
            check.AddTo(sr, ratioKey, arrowKey, conditionKey, percentKey);
            critical.Add(new KeyValuePair<string, Check>(criticalBlock, check));
        }

        /// <summary>
        /// Wraps one inclusive check in a row block of its own under blockName, with no percent
        /// key. The check still goes into critical and the issue's ratio through AddCheck.
        /// </summary>
        private void AddMember(StringReplacer sr, List<KeyValuePair<string, Check>> critical, string blockName, string criticalBlock, ResultDouble ratio,
            string ratioKey, string arrowKey, string conditionKey)
        {
            StringReplacer row = new StringReplacer();
            AddCheck(row, critical, criticalBlock, ratio, true, ratioKey, arrowKey, conditionKey, null);
            sr.AddDynamicBlock(blockName, row);
        }
    }
}
