/*
 * Turns a column base calculation result into a StringReplacer tree for the report template.
 * Geometry, anchors, foundation, ym factors and forces are written as rows on the root. The wedge
 * and stiffener parts become dynamic blocks only when their flags are set. Check blocks are chosen
 * by which forces are nonzero: the sign of N for tension or compression, M or MY for bending, V or
 * VY for shear. Every check passes through AddCheck, which raises the issue's ColBaseRatio and
 * appends to the critical list that Check.AddVerdict reads at the end, so issueData must be
 * fetched and the ratio reset first.
 */
using System;
using System.Collections.Generic;
using BraveRex.Reporting;
using EC3.Data;
using EC3.Properties;
using Check = EC3.Reports.ReportCheck;

namespace EC3.Reports
{
    public partial class ColBaseReport
    {
        /// <summary>
        /// Project issue fetched on each CreateReplacer call. AddCheck reads and raises its
        /// ColBaseRatio, so it must be assigned before any check is built.
        /// </summary>
        private IssueData issueData;

        /// <summary>
        /// The comparison signs a check prints between its two sides, as the other reports keep
        /// them in their last three text fields.
        /// </summary>
        public ColBaseReport()
        {
            // Each Check made in AddCheck receives these three signs, so they are set before
            // CreateReplacer can run.
            lowerSign = Resources.All_smaller;
            greaterSign = Resources.All_biggest;
            equalSign = Resources.All_equalse;
        }

        /// <summary>
        /// Builds the calculation note of a column base: the column, wedge, base plate, stiffeners,
        /// anchors and foundation, then the checks about both axes (tension, compression, bending,
        /// shear, welds), the column's own resistances, the critical checks and the warnings. The
        /// largest ratio of the checks is the issue's ColBase ratio.
        /// </summary>
        public StringReplacer CreateReplacer(ColBaseResultData result, string name, byte[] image)
        {
            ColBaseResultData r = result;
            // A null result returns before the issue is fetched, leaving ColBaseRatio and the
            // calculated flag unchanged.
            if (r == null)
                return null;
            issueData = App.mainProject.Data.Issue;
            // Reset so the ratio covers only this call's checks. It starts at 0 and only grows
            // through Math.Max.
            issueData.ColBaseRatio = 0;

            StringReplacer root = Check.CreateRoot(name, CLBStatString.ReportFileName, CLBStatString.v_IssueID, CLBStatString.v_GeomIng, image);

            // The column's rows are read from r.Beam, under the column keys.
            Check.Add(root, CLBStatString.v_csect, r.Beam.SectionName, CLBStatString.v_cmat, r.Beam.MaterialName);
            Check.Add(root, CLBStatString.v_cheight, r.Beam.Hb1, CLBStatString.v_cwidth, r.Beam.Wb1, CLBStatString.v_ctwb, r.Beam.Twb1, CLBStatString.v_ctfb, r.Beam.Tfb1,
                CLBStatString.v_cab, r.Beam.Ab, CLBStatString.v_clby, r.Beam.Lby, CLBStatString.v_cfyb, r.Beam.Fyb, CLBStatString.v_W1, r.Beam.WyMin, CLBStatString.v_Wpl1, r.Beam.WplyMin);
            // The wedge section block and the wedge weld block are both added only when isWedge is
            // set; otherwise neither block exists.
            if (r.isWedge)
            {
                StringReplacer wedge = new StringReplacer();
                Check.Add(wedge, CLBStatString.v_wsect, r.Wedge.SectionName, CLBStatString.v_wmat, r.Wedge.MaterialName);
                Check.Add(wedge, CLBStatString.v_wheight, r.Wedge.Hb1, CLBStatString.v_wwidth, r.Wedge.Wb1, CLBStatString.v_wtwb, r.Wedge.Twb1, CLBStatString.v_wtfb, r.Wedge.Tfb1,
                    CLBStatString.v_wab, r.Wedge.Ab, CLBStatString.v_wlby, r.Wedge.Lby, CLBStatString.v_wfyb, r.Wedge.Fyb, CLBStatString.v_W2, r.Wedge.WyMin, CLBStatString.v_Wpl2, r.Wedge.WplyMin);
                root.AddDynamicBlock(CLBStatString.isWedgePresent, wedge);
                StringReplacer wedgeWeld = new StringReplacer();
                Check.Add(wedgeWeld, CLBStatString.v_weld_awd, r.Awd);
                root.AddDynamicBlock(CLBStatString.WeldColBaseWedge, wedgeWeld);
            }
            Check.Add(root, CLBStatString.v_CbMat, r.Plate.MaterialName);
            Check.Add(root, CLBStatString.v_CbHP, r.Plate.Hp, CLBStatString.v_CbBP, r.Plate.Bp, CLBStatString.v_CbTP, r.Plate.Tp, CLBStatString.v_CbFyb, r.Plate.Fyp);
            // Any one of the three stiffener flags adds the shared stiffener rows. Each thickness
            // row is added through AddIf only when its own flag is set, so a web-only stiffener
            // gets the web thickness and no flange or trapezoid thickness.
            if (r.isStiffWeb || r.isStiffFla || r.isStiffT)
            {
                StringReplacer stiffener = new StringReplacer();
                Check.Add(stiffener, CLBStatString.v_StifMat, r.StiffMat);
                Check.Add(stiffener, CLBStatString.v_Stif_h, r.StiffH, CLBStatString.v_Stif_h1, r.StiffH1, CLBStatString.v_Stif_l1, r.StiffL1, CLBStatString.v_Stif_es, r.StiffES);
                Check.AddIf(stiffener, r.isStiffFla, CLBStatString.FlangeStifThick, CLBStatString.v_Stif_fst, r.StiffFlaThick);
                Check.AddIf(stiffener, r.isStiffWeb, CLBStatString.WebStifThick, CLBStatString.v_Stif_wst, r.StiffWebThick);
                Check.AddIf(stiffener, r.isStiffT, CLBStatString.TrapStifThick, CLBStatString.v_Stif_tst, r.StiffTThick);
                root.AddDynamicBlock(CLBStatString.StifPresent, stiffener);
                StringReplacer weld = new StringReplacer();
                Check.Add(weld, CLBStatString.v_weld_asv, r.Asv, CLBStatString.v_weld_ash, r.Ash);
                root.AddDynamicBlock(CLBStatString.WeldColStif, weld);
            }

            // The anchors: material, kind and layout.
            Check.Add(root, CLBStatString.v_AncMat, r.Bolt.Mat);
            // Hook and Plate get their own labels; any other value from GetBoltType falls through
            // to the straight label.
            switch (GetBoltType(r.Bolt))
            {
                case AnchorBoltType.Hook:
                    Check.Add(root, CLBStatString.v_Anctype, Resources.ColBase_Hook);
                    break;
                case AnchorBoltType.Plate:
                    Check.Add(root, CLBStatString.v_Anctype, Resources.ColBase_Plate);
                    break;
                default:
                    Check.Add(root, CLBStatString.v_Anctype, Resources.ColBase_Straight);
                    break;
            }
            Check.Add(root, CLBStatString.v_Anc_d, r.Bolt.D, CLBStatString.v_Anc_h, r.Bolt.H, CLBStatString.v_Anc_heff, r.Bolt.Heff, CLBStatString.v_Anc_d1, r.Bolt.D1, CLBStatString.v_Anc_d2, r.Bolt.D2);
            // Anchor counts are passed as strings through ToString, unlike the numeric values
            // around them.
            Check.Add(root, CLBStatString.v_Anc_nc, r.Bolt.N1.ToString(), CLBStatString.v_Anc_nr, r.Bolt.N2.ToString());
            Check.Add(root, CLBStatString.v_Anc_n, r.AnchBoltNum.ToString(), CLBStatString.v_Anc_rspace, r.Bolt.Abc, CLBStatString.v_Anc_cspace, r.Bolt.Abc1);
            Check.Add(root, CLBStatString.v_weld_aw, r.Aw, CLBStatString.v_weld_af, r.Af);
            Check.Add(root, CLBStatString.v_Sf_Hf, r.FundHf, CLBStatString.v_Sf_Wf, r.FundWf, CLBStatString.v_Sf_Lf, r.FundLf, CLBStatString.v_Sf_tg, r.FundTg,
                CLBStatString.v_Sf_Fckf, r.FundResFoot, CLBStatString.v_Sf_Fckg, r.FundResGrout, CLBStatString.v_Sf_Yc, r.FundYc, CLBStatString.v_Sf_Cfg, r.FundCoeffGrout);
            Check.Add(root, GeneralString.v_ym0, r.ym0, GeneralString.v_ym1, r.ym1, GeneralString.v_ym2, r.ym2, GeneralString.v_ym3, r.ym3, GeneralString.v_ym3ser, r.ym3ser);
            Check.Add(root, CLBStatString.v_ForceName, r.ForceName);
            // The major-axis values (M, V) and the y-axis values (MY, VY) are written for every
            // case; the blocks below use them to decide which checks appear.
            Check.Add(root, CLBStatString.v_Forc_N, r.N, CLBStatString.v_Forc_M, r.M, CLBStatString.v_Forc_V, r.V, CLBStatString.v_Forc_My, r.MY, CLBStatString.v_Forc_Vy, r.VY);
            Check.Add(root, CLBStatString.v_FtRd, r.FtRd, CLBStatString.v_FTRd, r.FTRd, CLBStatString.v_FvjRd, r.FvjRd, CLBStatString.v_FtRdp, r.FtRdp, CLBStatString.v_Class, r.SectionClass);

            // Collects one (critical block name, check) pair per AddCheck call, in creation order,
            // for Check.AddVerdict.
            List<KeyValuePair<string, Check>> critical = new List<KeyValuePair<string, Check>>();

            // Tension of the anchors with the base plate's T-stubs.
            if ((double)r.N > 0)
            {
                // Only N > 0 adds the tension block. With N == 0, neither this block nor the
                // compression block appears.
                StringReplacer tension = new StringReplacer();
                Check.Add(tension, CLBStatString.v_beta, r.ReductCoeffBeta, CLBStatString.v_leff1, r.leff1, CLBStatString.v_leff2, r.leff2, CLBStatString.v_leff3, r.leff3,
                    CLBStatString.v_m1, r.m1, CLBStatString.v_m2, r.m2, CLBStatString.v_m3, r.m3, CLBStatString.v_Mpl1Rd, r.Mpl1Rd, CLBStatString.v_Mpl2Rd, r.Mpl2Rd, CLBStatString.v_Mpl3Rd, r.Mpl3Rd,
                    CLBStatString.v_FT1Rd, r.FT1Rd, CLBStatString.v_FT2Rd, r.FT2Rd, CLBStatString.v_FT3Rd, r.FT3Rd, CLBStatString.v_SummFT1Rd, r.SummFT1Rd, CLBStatString.v_SummFT2Rd, r.SummFT2Rd,
                    CLBStatString.v_SummFT3Rd, r.SummFT3Rd, CLBStatString.v_Ftpln1, r.Ftpln1, CLBStatString.v_Ftpln2, r.Ftpln2, CLBStatString.v_Ftpln3, r.Ftpln3, CLBStatString.v_sumFtpln, r.sumFtpln,
                    CLBStatString.v_NjRd, r.NjRd);
                // Tension passes false for the inclusive flag, as the shear checks do;
                // compression, bending, weld and member checks pass true.
                AddCheck(tension, critical, CLBStatString.Crit1, r.TensionConditionProportion, false, CLBStatString.v_NjRd1, CLBStatString.v_arro1, CLBStatString.v_isCond1, CLBStatString.v_proport1);
                root.AddDynamicBlock(CLBStatString.TensionCapacity, tension);
            }
            // Compression of the concrete under the base plate.
            if ((double)r.N < 0)
            {
                // Needs N < 0, so it never appears together with the tension block.
                StringReplacer compression = new StringReplacer();
                Check.Add(compression, CLBStatString.v_fcd, r.fcd, CLBStatString.v_c, r.c, CLBStatString.v_betaj, r.bj, CLBStatString.v_fy, r.fy, CLBStatString.v_fj, r.fj,
                    CLBStatString.v_Frdu, r.Frdu, CLBStatString.v_fjd, r.fjd, CLBStatString.v_Acn, r.Acn, CLBStatString.v_NcRd, r.NcRd);
                AddCheck(compression, critical, CLBStatString.Crit2, r.CompressionConditionProportion, true, CLBStatString.v_NNc, CLBStatString.v_arro2, CLBStatString.v_isCond2, CLBStatString.v_proport2);
                root.AddDynamicBlock(CLBStatString.CompresCapacity, compression);
            }
            // Bending about the major axis and, where a moment acts, about the minor axis; the
            // bending case names the part of the plate in tension.
            if ((double)r.M != 0 || (double)r.MY != 0)
            {
                // Either moment being nonzero is enough. Once inside, both the major-axis and the
                // y-axis rows and checks are written, along with the biaxial check, even when one
                // of M and MY is 0.
                StringReplacer bending = new StringReplacer();
                Check.Add(bending, CLBStatString.v_e, r.e, CLBStatString.v_Z, r.Z, CLBStatString.v_beff, r.beff, CLBStatString.v_omega, r.omega, CLBStatString.v_MRd, r.MRd,
                    CLBStatString.v_MRd1, r.MRd1, CLBStatString.v_MRd2, r.MRd2, CLBStatString.v_FTlRd, r.FTlRd, CLBStatString.v_FTrRd, r.FTrRd, CLBStatString.v_FClRd, r.FClRd,
                    CLBStatString.v_FCrRd, r.FCrRd, CLBStatString.v_FtwcRd, r.FtwcRd, CLBStatString.v_Ftpl1, r.Ftpl1, CLBStatString.v_Ftpl3, r.Ftpl3, CLBStatString.v_FcfcRd, r.FCfcRd,
                    CLBStatString.v_McRd1, r.McRd, CLBStatString.v_MjRd, r.MRd);
                // The bending case number picks which case block name is added. The block carries
                // an empty replacer, so it brings no values of its own. Example: a case of 2 adds
                // BendCase2, and a case of 7 adds BendCase4.
                bending.AddDynamicBlock(BendingCase(GetBendingCase(r), CLBStatString.BendCase1, CLBStatString.BendCase2, CLBStatString.BendCase3, CLBStatString.BendCase4), new StringReplacer());
                AddCheck(bending, critical, CLBStatString.Crit11, r.TensionConditionColumnWebProportion, true, CLBStatString.v_TRCW_Prop, CLBStatString.v_arro11, CLBStatString.v_isCond11, CLBStatString.v_proport11);
                AddCheck(bending, critical, CLBStatString.Crit3, r.BendingConditionProportion, true, null, CLBStatString.v_arro3, CLBStatString.v_isCond3, CLBStatString.v_proport3);
                Check.Add(bending, CLBStatString.v_ey, r.ey, CLBStatString.v_Zy, r.Zy, CLBStatString.v_beffy, r.beffy, CLBStatString.v_omegay, r.omegay, CLBStatString.v_MRdy, r.MRdy,
                    CLBStatString.v_MRd1y, r.MRd1y, CLBStatString.v_MRd2y, r.MRd2y, CLBStatString.v_FTlRdy, r.FTlRdy, CLBStatString.v_FTrRdy, r.FTrRdy, CLBStatString.v_FClRdy, r.FClRdy,
                    CLBStatString.v_FCrRdy, r.FCrRdy, CLBStatString.v_FtwcRdy, r.FtwcRdy, CLBStatString.v_Ftpl1y, r.Ftpl1y, CLBStatString.v_Ftpl3y, r.Ftpl3y, CLBStatString.v_FcfcRdy, r.FCfcRdy,
                    CLBStatString.v_McRd1y, r.McRdy, CLBStatString.v_MjRdy, r.MRdy);
                // The y-axis case uses its own case number and its own Y block names, through the
                // same mapping.
                bending.AddDynamicBlock(BendingCase(GetBendingCasey(r), CLBStatString.BendCase1Y, CLBStatString.BendCase2Y, CLBStatString.BendCase3Y, CLBStatString.BendCase4Y), new StringReplacer());
                AddCheck(bending, critical, CLBStatString.Crit11y, r.TensionConditionColumnWebProportiony, true, CLBStatString.v_TRCW_Propy, CLBStatString.v_arro11y, CLBStatString.v_isCond11y, CLBStatString.v_proport11y);
                AddCheck(bending, critical, CLBStatString.Crit3y, r.BendingConditionProportiony, true, null, CLBStatString.v_arro3y, CLBStatString.v_isCond3y, CLBStatString.v_proport3y);
                // The biaxial check is written into the bending block even when only one of the
                // two moments is nonzero.
                AddCheck(bending, critical, CLBStatString.Crit12, r.BiaxialBendingConditionProportion, true, CLBStatString.v_McRdBiaxial, CLBStatString.v_arro12, CLBStatString.v_isCond12, CLBStatString.v_proport12);
                root.AddDynamicBlock(CLBStatString.BendingCap, bending);
            }
            // Shear along both axes, through friction, the anchors and the wedge.
            if ((double)r.V != 0 || (double)r.VY != 0)
            {
                // Entered when either shear is nonzero. Both axes' rows and all three shear checks
                // are then written, even if one of V and VY is 0.
                StringReplacer shear = new StringReplacer();
                Check.Add(shear, CLBStatString.v_FvRd, r.FvRd, CLBStatString.v_FbRd, r.FbRd, CLBStatString.v_FfRd, r.FfRd, CLBStatString.v_VjRd, r.VjRd,
                    CLBStatString.v_FvRdy, r.FvRdy, CLBStatString.v_FbRdy, r.FbRdy, CLBStatString.v_FvjRdy, r.FvjRd1y, CLBStatString.v_FfRdy, r.FfRdy, CLBStatString.v_VjRdy, r.VjRdy);
                // Wedge shear rows are nested inside the shear block, so they appear only with a
                // wedge and a nonzero V or VY.
                if (r.isWedge)
                {
                    StringReplacer wedge = new StringReplacer();
                    Check.Add(wedge, CLBStatString.v_FvRdwgy, r.FvRdwgy, CLBStatString.v_FvRd1wgy, r.FvRd1wgy, CLBStatString.v_FvRd2wgy, r.FvRd2wgy,
                        CLBStatString.v_FvRdwgyy, r.FvRdwgyy, CLBStatString.v_FvRd1wgyy, r.FvRd1wgyy, CLBStatString.v_FvRd2wgyy, r.FvRd2wgyy);
                    shear.AddDynamicBlock(CLBStatString.WedgeCap, wedge);
                }
                AddCheck(shear, critical, CLBStatString.Crit4, r.ShearConditionProportion, false, CLBStatString.v_VjRd1, CLBStatString.v_arro4, CLBStatString.v_isCond4, CLBStatString.v_proport4);
                AddCheck(shear, critical, CLBStatString.Crit13, r.ShearConditionProportiony, false, CLBStatString.v_VjRd1y, CLBStatString.v_arro13, CLBStatString.v_isCond13, CLBStatString.v_proport13);
                AddCheck(shear, critical, CLBStatString.Crit14, r.BiaxialShearConditionProportion, false, CLBStatString.v_VjRdBiaxial, CLBStatString.v_arro14, CLBStatString.v_isCond14, CLBStatString.v_proport14);
                root.AddDynamicBlock(CLBStatString.ShearCap, shear);
            }

            // The welds of the column to the base plate about both axes.
            Check.Add(root, CLBStatString.v_Awy, r.WAwy, CLBStatString.v_Awz, r.WAwz, CLBStatString.v_Iwy, r.WIwy, CLBStatString.v_Iwz, r.WIwz, CLBStatString.v_Tperpy, r.WTperpy,
                CLBStatString.v_Tperpz, r.WTperpz, CLBStatString.v_Tpary, r.WTpary, CLBStatString.v_Tparz, r.WTparz, CLBStatString.v_Aw, r.WAw, CLBStatString.v_Bw, r.Bw);
            // The same WFuBwYm2 and WFuYm2 values are written under both the y and the z keys.
            Check.Add(root, CLBStatString.v_force5_1y, r.WVarSqrty, CLBStatString.v_force5_2y, r.WFuBwYm2, CLBStatString.v_force6_2y, r.WFuYm2,
                CLBStatString.v_force5_1z, r.WVarSqrtz, CLBStatString.v_force5_2z, r.WFuBwYm2, CLBStatString.v_force6_2z, r.WFuYm2);
            // These four weld checks are added for every case. The Crit6 ones pass a ratio key,
            // while the Crit5 ones pass null and get only arrow, condition and percent keys.
            AddCheck(root, critical, CLBStatString.Crit5_y, r.WeldsConditionProportion1y, true, null, CLBStatString.v_arro5y, CLBStatString.v_isCond5y, CLBStatString.v_proport5y);
            AddCheck(root, critical, CLBStatString.Crit6_y, r.WeldsConditionProportion2y, true, CLBStatString.v_force6_1y, CLBStatString.v_arro6y, CLBStatString.v_isCond6y, CLBStatString.v_proport6y);
            AddCheck(root, critical, CLBStatString.Crit5_z, r.WeldsConditionProportion1z, true, null, CLBStatString.v_arro5z, CLBStatString.v_isCond5z, CLBStatString.v_proport5z);
            AddCheck(root, critical, CLBStatString.Crit6_z, r.WeldsConditionProportion2z, true, CLBStatString.v_force6_1z, CLBStatString.v_arro6z, CLBStatString.v_isCond6z, CLBStatString.v_proport6z);
            // Same condition as the stiffener data block, so stiffener weld checks appear exactly
            // when the stiffener rows do.
            if (r.isStiffWeb || r.isStiffFla || r.isStiffT)
            {
                StringReplacer stiffenerWeld = new StringReplacer();
                Check.Add(stiffenerWeld, CLBStatString.v_Avery, r.WAvery, CLBStatString.v_Averz, r.WAverz, CLBStatString.v_Nfy, r.WNfy, CLBStatString.v_Nfz, r.WNfz,
                    CLBStatString.v_TperpColStify, r.WTperpColStify, CLBStatString.v_TperpColStifz, r.WTperpColStifz, CLBStatString.v_TparColStify, r.WTparColStify,
                    CLBStatString.v_TparColStifz, r.WTparColStifz, CLBStatString.v_force5v_1y, r.WVarSqrtColStify, CLBStatString.v_force5v_1z, r.WVarSqrtColStifz);
                AddCheck(stiffenerWeld, critical, CLBStatString.Crit5v_y, r.WeldsConditionProportionColStif1y, true, null, CLBStatString.v_arro5vy, CLBStatString.v_isCond5vy, CLBStatString.v_proport5vy);
                AddCheck(stiffenerWeld, critical, CLBStatString.Crit6v_y, r.WeldsConditionProportionColStif2y, true, null, CLBStatString.v_arro6vy, CLBStatString.v_isCond6vy, CLBStatString.v_proport6vy);
                AddCheck(stiffenerWeld, critical, CLBStatString.Crit5v_z, r.WeldsConditionProportionColStif1z, true, null, CLBStatString.v_arro5vz, CLBStatString.v_isCond5vz, CLBStatString.v_proport5vz);
                AddCheck(stiffenerWeld, critical, CLBStatString.Crit6v_z, r.WeldsConditionProportionColStif2z, true, null, CLBStatString.v_arro6vz, CLBStatString.v_isCond6vz, CLBStatString.v_proport6vz);
                root.AddDynamicBlock(CLBStatString.isVerStifPresent, stiffenerWeld);
            }

            // The column's own resistances to the forces at its base.
            StringReplacer memberChecks = new StringReplacer();
            // These resistances go into the root, not into the member block, so they are written
            // even when no member row is added.
            Check.Add(root, CLBStatString.v_NtRd, r.NtRd, CLBStatString.v_NcRdAdd, r.NcRdAdd, CLBStatString.v_McRd, r.McRd, CLBStatString.v_VcRd, r.VcRd);
            // Only N, M and V decide the member rows; MY and VY add none here. N uses the sign
            // rule: tension for N > 0, compression for N < 0, nothing for 0.
            if ((double)r.N > 0)
                AddMember(memberChecks, critical, CLBStatString.AddVeriNNt, CLBStatString.Crit7, r.NNtRdProportion, CLBStatString.v_force7_1, CLBStatString.v_arro7, CLBStatString.v_isCond7);
            else if ((double)r.N < 0)
                AddMember(memberChecks, critical, CLBStatString.AddVeriNNc, CLBStatString.Crit8, r.NNcRdProportion, CLBStatString.v_force8_1, CLBStatString.v_arro8, CLBStatString.v_isCond8);
            if ((double)r.M != 0)
                AddMember(memberChecks, critical, CLBStatString.AddVeriMMc, CLBStatString.Crit9, r.MMcRdProportion, CLBStatString.v_force9_1, CLBStatString.v_arro9, CLBStatString.v_isCond9);
            if ((double)r.V != 0)
                AddMember(memberChecks, critical, CLBStatString.AddVeriVVc, CLBStatString.Crit10, r.VVcRdProportion, CLBStatString.v_force10_1, CLBStatString.v_arro10, CLBStatString.v_isCond10);
            // Added even when N, M and V are all 0; the block then holds no rows.
            root.AddDynamicBlock(CLBStatString.AddVeriBeam, memberChecks);

            // AddVerdict gets every gathered check, r.colWarning, and the keys of the critical and
            // warning sections, here including a ratio key.
            Check.AddVerdict(root, critical, r.colWarning, CLBStatString.v_conectVeri, CLBStatString.isCritical, CLBStatString.v_isCritical,
                CLBStatString.v_NjRd_c, CLBStatString.v_arro1_c, CLBStatString.v_isCond1_c, CLBStatString.v_proport1_c,
                CLBStatString.v_WarningMessage, CLBStatString.Nul0, CLBStatString.WarMes, CLBStatString.WarningsCap);
            // Set only after every check has been added; an early null return skips both flags.
            issueData.IsColBaseRatio = true;
            App.mainProject.Data.IsCalculated = true;
            return root;
        }

        /// <summary>
        /// Maps 1, 2 and 3 to the first three names; every other byte, 0 included, gives case4.
        /// Example: BendingCase(0, a, b, c, d) returns d, and BendingCase(3, a, b, c, d) returns c.
        /// </summary>
        internal static string BendingCase(byte bendingCase, string case1, string case2, string case3, string case4)
        {
            switch (bendingCase)
            {
                case 1: return case1;
                case 2: return case2;
                case 3: return case3;
                default: return case4;
            }
        }

        /// <summary>
        /// Builds one Check from the ratio, the inclusive flag and the three signs. It raises the
        /// issue's ColBaseRatio to the larger of its current value and check.Value, writes the
        /// check into sr under the given keys, and records it in critical under criticalBlock.
        /// Example: checks of 0.30, 1.05 and 0.80 leave the ratio at 1.05.
        /// </summary>
        private void AddCheck(StringReplacer sr, List<KeyValuePair<string, Check>> critical, string criticalBlock, ResultDouble ratio, bool inclusive,
            string ratioKey, string arrowKey, string conditionKey, string percentKey)
        {
            Check check = new Check(ratio, inclusive, lowerSign, greaterSign, equalSign);
            issueData.ColBaseRatio = Math.Max(issueData.ColBaseRatio, check.Value);
            check.AddTo(sr, ratioKey, arrowKey, conditionKey, percentKey);
            critical.Add(new KeyValuePair<string, Check>(criticalBlock, check));
        }

        /// <summary>
        /// Gives each member check its own row replacer, always inclusive and without a percent
        /// key. It then adds that row to sr as the dynamic block blockName, so each member check
        /// becomes a separate block inside the member block.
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
