/*
 * Turns a circular tube end plate calculation result into a StringReplacer tree for the report
 * template. Geometry, bolts, ym factors and forces are written as key/value rows on the root. Each
 * check goes into a dynamic block that exists only when the force it needs is present: the sign of
 * N picks tension or compression, and a nonzero V or M adds shear and bending rows. Every check
 * passes through AddCheck, which shares two pieces of state across the call: the running maximum
 * in the issue's CTubeEndplateRatio, and the critical list that Check.AddVerdict reads at the end.
 * m_issueData must therefore be fetched and reset before the first AddCheck.
 */
using System;
using System.Collections.Generic;
using BraveRex.Reporting;
using EC3.Data;
using EC3.Properties;
using Check = EC3.Reports.ReportCheck;

namespace EC3.Reports
{
    public partial class CTubeEndplateReport
    {
        /// <summary>
        /// Issue of the current project, taken anew on each CreateReplacer call. AddCheck writes
        /// its running maximum ratio into it, so it stays null until the first call reaches that
        /// point.
        /// </summary>
        private IssueData m_issueData;

        /// <summary>
        /// The comparison signs a check prints between its two sides, as the other reports keep
        /// them in their last three text fields.
        /// </summary>
        public CTubeEndplateReport()
        {
            // Each Check built by AddCheck receives these three fields, so they must hold the
            // signs before CreateReplacer is called.
            m_lowerSign = Resources.All_smaller;
            m_greaterSign = Resources.All_biggest;
            m_equalSign = Resources.All_equalse;
        }

        /// <summary>
        /// Builds the calculation note of a circular tube end plate connection: the tubes, the end
        /// plate, the bolts, the checks of the upper and the lower tube (tension, compression, the
        /// axial force, shear, welds and the tube's own resistances), the critical checks and the
        /// warnings. The largest ratio of the checks is the issue's CTubeEndplate ratio.
        /// </summary>
        public StringReplacer CreateReplacer(CTubeEndplateResultData result, string name, byte[] image)
        {
            // The result is stored before the null test. A null result therefore clears
            // m_resultData and returns null without touching the issue's ratio or the calculated
            // flag.
            m_resultData = result;
            if (m_resultData == null)
                return null;
            CTubeEndplateResultData r = m_resultData;
            m_issueData = App.mainProject.Data.Issue;
            // Resetting to 0 makes the ratio reflect only the checks of this call. Since it starts
            // at 0 and only grows through Math.Max, it never ends below 0.
            m_issueData.CTubeEndplateRatio = 0;

            StringReplacer root = Check.CreateRoot(name, CTEStatString.ReportFileName, CTEStatString.v_IssueID, CTEStatString.v_GeomIng, image);

            // Upper and lower tube rows read the same fields, from Profile1 and Profile2, under
            // their own keys.
            Check.Add(root, CTEStatString.v_p1sect, r.Profile1.SectionName, CTEStatString.v_p1mat, r.Profile1.MaterialName, CTEStatString.v_p1diam, r.Profile1.Db1,
                CTEStatString.v_p1t, r.Profile1.Twb1, CTEStatString.v_p1a, r.Profile1.Ab, CTEStatString.v_p1lby, r.Profile1.Lby, CTEStatString.v_p1fy, r.Profile1.Fyb,
                CTEStatString.v_W1, r.Profile1.WyMin, CTEStatString.v_Wpl1, r.Profile1.WplyMin);
            Check.Add(root, CTEStatString.v_p2sect, r.Profile2.SectionName, CTEStatString.v_p2mat, r.Profile2.MaterialName, CTEStatString.v_p2diam, r.Profile2.Db1,
                CTEStatString.v_p2t, r.Profile2.Twb1, CTEStatString.v_p2a, r.Profile2.Ab, CTEStatString.v_p2lby, r.Profile2.Lby, CTEStatString.v_p2fy, r.Profile2.Fyb,
                CTEStatString.v_W2, r.Profile2.WyMin, CTEStatString.v_Wpl2, r.Profile2.WplyMin);
            Check.Add(root, CTEStatString.v_endplateMat, r.EndPlate.MaterialName, CTEStatString.v_endplateBP, r.EndPlate.Dp, CTEStatString.v_endplateTP, r.EndPlate.Tp,
                CTEStatString.v_endplateFyb, r.EndPlate.Fyp, CTEStatString.v_weld_a, r.A);
            // The bolt count is passed as a string through ToString, unlike the numeric values
            // around it.
            Check.Add(root, CTEStatString.v_bolts_d, r.Bolts.D, CTEStatString.v_bolts_cl, r.Bolts.Cl, CTEStatString.v_bolts_e1, r.E1, CTEStatString.v_bolts_e2, r.E2,
                CTEStatString.v_bolts_space, r.BoltP1, CTEStatString.v_bolts_count, r.AnchBoltNum.ToString());
            Check.Add(root, GeneralString.v_ym0, r.ym0, GeneralString.v_ym1, r.ym1, GeneralString.v_ym2, r.ym2, GeneralString.v_ym3, r.ym3, GeneralString.v_ym3ser, r.ym3ser);
            // Resistances of both tubes are written here for every load case, while the checks
            // below are added only for the forces that act.
            Check.Add(root, CTEStatString.v_ForceName, r.ForceName, CTEStatString.v_Forc_N, r.N, CTEStatString.v_Forc_M, r.M, CTEStatString.v_Forc_V, r.V,
                CTEStatString.v_FtRd, r.FtRd, CTEStatString.v_FvRd, r.FvRd, CTEStatString.v_BpRd, r.BpRd, CTEStatString.v_McRd, r.McRd, CTEStatString.v_Class, r.SectionClass.ToString(),
                CTEStatString.v_McRdLow, r.McRdLow, CTEStatString.v_ClassLow, r.SectionClassLow.ToString(), CTEStatString.v_NtRd, r.NtRd, CTEStatString.v_VcRd, r.VcRd,
                CTEStatString.v_NtRdLow, r.NtRdLow, CTEStatString.v_VcRdLow, r.VcRdLow);

            // Collects one (critical block name, check) pair per AddCheck call, in creation order
            // and without merging, and is handed whole to Check.AddVerdict.
            List<KeyValuePair<string, Check>> critical = new List<KeyValuePair<string, Check>>();

            // The upper tube.
            if ((double)r.N > 0)
            {
                // N > 0 takes the tension block and N < 0 the compression block. N == 0 adds
                // neither, so those checks never reach the critical list.
                StringReplacer tension = new StringReplacer();
                Check.Add(tension, CTEStatString.v_FT1Rd, r.FT1Rd, CTEStatString.v_FT2Rd, r.FT2Rd, CTEStatString.v_FT3Rd, r.FT3Rd, CTEStatString.v_NjRd, r.NjRd);
                // Tension and shear checks pass false for the inclusive flag given to Check, while
                // compression, axial, weld, sigma and member checks pass true.
                AddCheck(tension, critical, CTEStatString.Crit1, r.TensionConditionProportion, false, CTEStatString.v_NNjRd, CTEStatString.v_arro1, CTEStatString.v_isCond1, CTEStatString.v_proport1);
                root.AddDynamicBlock(CTEStatString.TensionCapacity, tension);
            }
            else if ((double)r.N < 0)
            {
                StringReplacer compression = new StringReplacer();
                Check.Add(compression, CTEStatString.v_NcRd, r.NcRd);
                AddCheck(compression, critical, CTEStatString.Crit2, r.CompressionConditionProportion, true, CTEStatString.v_NNcRd, CTEStatString.v_arro2, CTEStatString.v_isCond2, CTEStatString.v_proport2);
                root.AddDynamicBlock(CTEStatString.CompresCapacity, compression);
            }
            // The axial block is added for every N, including 0.
            StringReplacer axial = new StringReplacer();
            Check.Add(axial, CTEStatString.v_NAProport, r.NAProportion, CTEStatString.v_MWProport, r.MWProportion, CTEStatString.v_fyYm2Proport, r.fyYm2Proportion, CTEStatString.v_Neff, r.Neff);
            // N < 0 labels the ratio against the compression resistance. Any N >= 0, including 0,
            // labels it against the tension resistance.
            AddCheck(axial, critical, CTEStatString.Crit3, r.NeffNRdProportion, true, (double)r.N < 0 ? CTEStatString.v_NeffNcRd : CTEStatString.v_NeffNtRd,
                CTEStatString.v_arro3, CTEStatString.v_isCond3, CTEStatString.v_proport3);
            root.AddDynamicBlock(CTEStatString.AxForceCap, axial);
            // Shear rows and their check appear only for a nonzero V, whatever its sign.
            if ((double)r.V != 0)
            {
                StringReplacer shear = new StringReplacer();
                Check.Add(shear, CTEStatString.v_VjRd, r.VjRd, CTEStatString.v_FvjRd, r.FvjRd, CTEStatString.v_FbRd, r.FbRd);
                AddCheck(shear, critical, CTEStatString.Crit5, r.ShearConditionProportion, false, CTEStatString.v_VVjRd, CTEStatString.v_arro5, CTEStatString.v_isCond5, CTEStatString.v_proport5);
                root.AddDynamicBlock(CTEStatString.ShearCap, shear);
            }
            // Upper tube weld rows and both weld checks are written for every load case.
            Check.Add(root, CTEStatString.v_Aw, r.WAw, CTEStatString.v_Awy, r.WAwy, CTEStatString.v_lwy, r.WIwy, CTEStatString.v_operp, r.WTperp, CTEStatString.v_Tpar, r.WTpar,
                CTEStatString.v_Bw, r.WBw, CTEStatString.v_force1, r.WVarSqrt, CTEStatString.v_force2, r.WFuBwYm2, CTEStatString.v_force3, r.WTperp, CTEStatString.v_force4, r.WFuYm2);
            // Passing null as the ratio key gives AddTo only the arrow, condition and percent keys
            // for these weld checks.
            AddCheck(root, critical, CTEStatString.Crit6, r.WeldsConditionProportion2, true, null, CTEStatString.v_arro6, CTEStatString.v_isCond6, CTEStatString.v_proport6);
            AddCheck(root, critical, CTEStatString.Crit7, r.WeldsConditionProportion1, true, null, CTEStatString.v_arro7, CTEStatString.v_isCond7, CTEStatString.v_proport7);

            // The lower tube.
            if ((double)r.N > 0)
            {
                // The lower tube repeats the upper tube's tension or compression choice on N, with
                // its own Low keys and values.
                StringReplacer tension = new StringReplacer();
                Check.Add(tension, CTEStatString.v_FT1RdLow, r.FT1RdLow, CTEStatString.v_FT2RdLow, r.FT2RdLow, CTEStatString.v_FT3RdLow, r.FT3RdLow, CTEStatString.v_NjRdLow, r.NjRdLow);
                AddCheck(tension, critical, CTEStatString.Crit1Low, r.TensionConditionProportionLow, false, CTEStatString.v_NNjRdLow, CTEStatString.v_arro1Low, CTEStatString.v_isCond1Low, CTEStatString.v_proport1Low);
                root.AddDynamicBlock(CTEStatString.TensionCapacityLow, tension);
            }
            else if ((double)r.N < 0)
            {
                StringReplacer compression = new StringReplacer();
                Check.Add(compression, CTEStatString.v_NcRdLow, r.NcRdLow);
                AddCheck(compression, critical, CTEStatString.Crit2Low, r.CompressionConditionProportionLow, true, CTEStatString.v_NNcRdLow, CTEStatString.v_arro2Low, CTEStatString.v_isCond2Low, CTEStatString.v_proport2Low);
                root.AddDynamicBlock(CTEStatString.CompresCapacityLow, compression);
            }
            // Unlike the upper tube, the lower tube's axial rows and check are written straight
            // into the root, not into a dynamic block.
            Check.Add(root, CTEStatString.v_NAProportLow, r.NAProportionLow, CTEStatString.v_MWProportLow, r.MWProportionLow, CTEStatString.v_NeffLow, r.NeffLow);
            AddCheck(root, critical, CTEStatString.Crit3Low, r.NeffNRdProportionLow, true, (double)r.N < 0 ? CTEStatString.v_NeffNcRdLow : CTEStatString.v_NeffNtRdLow,
                CTEStatString.v_arro3Low, CTEStatString.v_isCond3Low, CTEStatString.v_proport3Low);
            if ((double)r.V != 0)
            {
                // The lower tube's shear rows also go into the root, so with V == 0 their keys are
                // not added at all.
                Check.Add(root, CTEStatString.v_VjRdLow, r.VjRdLow, CTEStatString.v_FvjRdLow, r.FvjRdLow, CTEStatString.v_FbRdLow, r.FbRdLow);
                AddCheck(root, critical, CTEStatString.Crit5Low, r.ShearConditionProportionLow, false, CTEStatString.v_VVjRdLow, CTEStatString.v_arro5Low, CTEStatString.v_isCond5Low, CTEStatString.v_proport5Low);
            }
            Check.Add(root, CTEStatString.v_AwLow, r.WAwLow, CTEStatString.v_AwyLow, r.WAwyLow, CTEStatString.v_lwyLow, r.WIwyLow, CTEStatString.v_operpLow, r.WTperpLow,
                CTEStatString.v_TparLow, r.WTparLow, CTEStatString.v_BwLow, r.WBwLow, CTEStatString.v_force1Low, r.WVarSqrtLow, CTEStatString.v_force2Low, r.WFuBwYm2Low,
                CTEStatString.v_force3Low, r.WTperpLow, CTEStatString.v_force4Low, r.WFuYm2Low);
            AddCheck(root, critical, CTEStatString.Crit6Low, r.WeldsConditionProportion2Low, true, null, CTEStatString.v_arro6Low, CTEStatString.v_isCond6Low, CTEStatString.v_proport6Low);
            AddCheck(root, critical, CTEStatString.Crit7Low, r.WeldsConditionProportion1Low, true, null, CTEStatString.v_arro7Low, CTEStatString.v_isCond7Low, CTEStatString.v_proport7Low);

            // The tubes' own resistances to the forces at the joint.
            StringReplacer memberChecks = new StringReplacer();
            // Member checks follow the same N sign rule: tension for N > 0, compression for N < 0,
            // nothing for 0.
            if ((double)r.N > 0)
                AddMember(memberChecks, critical, CTEStatString.AddVeriNNt, CTEStatString.Crit13, r.NNtRdProportion, CTEStatString.v_force13, CTEStatString.v_arro13, CTEStatString.v_isCond13);
            else if ((double)r.N < 0)
                AddMember(memberChecks, critical, CTEStatString.AddVeriNNc, CTEStatString.Crit14, r.NNcRdProportion, CTEStatString.v_force14, CTEStatString.v_arro14, CTEStatString.v_isCond14);
            // A nonzero M adds two rows. The second is labelled for compression when N < 0 and for
            // tension otherwise, including N == 0.
            if ((double)r.M != 0)
            {
                AddMember(memberChecks, critical, CTEStatString.AddVeriMMc, CTEStatString.Crit15, r.MMcRdProportion, CTEStatString.v_force15, CTEStatString.v_arro15, CTEStatString.v_isCond15);
                AddMember(memberChecks, critical, (double)r.N < 0 ? CTEStatString.AddVeriMMcNNc : CTEStatString.AddVeriMMcNNt, CTEStatString.Crit17, r.MMcNNxRdProportion,
                    CTEStatString.v_force17, CTEStatString.v_arro17, CTEStatString.v_isCond17);
            }
            if ((double)r.V != 0)
                AddMember(memberChecks, critical, CTEStatString.AddVeriVVc, CTEStatString.Crit16, r.VVcRdProportion, CTEStatString.v_force16, CTEStatString.v_arro16, CTEStatString.v_isCond16);
            // The sigma check is added for every load case, as a block nested inside the member
            // block.
            StringReplacer sigma = new StringReplacer();
            Check.Add(sigma, CTEStatString.v_force19, r.Sigma);
            AddCheck(sigma, critical, CTEStatString.Crit19, r.SigmaProportion, true, null, CTEStatString.v_arro19, CTEStatString.v_isCond19, CTEStatString.v_proport19);
            memberChecks.AddDynamicBlock(CTEStatString.AddVeriSigma, sigma);
            // The member block is added even when N, M and V are all 0; it then holds only the
            // sigma block.
            root.AddDynamicBlock(CTEStatString.AddVeri, memberChecks);

            // AddVerdict receives every check gathered above, together with r.colWarning and the
            // keys of the critical and warning sections. No ratio key is passed here.
            Check.AddVerdict(root, critical, r.colWarning, CTEStatString.v_conectVeri, CTEStatString.isCritical, CTEStatString.v_isCritical,
                null, CTEStatString.v_arro1, CTEStatString.v_isCond1, CTEStatString.v_proport1,
                CTEStatString.v_WarningMessage, CTEStatString.Nul0, CTEStatString.WarMes, CTEStatString.WarningsCap);
            // Set only after all checks have run, so an early null return leaves the flag as it
            // was.
            m_issueData.IsCTubeEndplateRatio = true;
            SetIsCalculated(App.mainProject.Data, true);
            return root;
        }

        /// <summary>
        /// Builds one Check from the ratio, the inclusive flag and the three signs. It raises the
        /// issue's CTubeEndplateRatio to the larger of its current value and check.Value, writes
        /// the check into sr under the given keys, and records it in critical under criticalBlock.
        /// Example: checks of 0.45, 0.92 and 0.60 leave the ratio at 0.92.
        /// </summary>
        private void AddCheck(StringReplacer sr, List<KeyValuePair<string, Check>> critical, string criticalBlock, ResultDouble ratio, bool inclusive,
            string ratioKey, string arrowKey, string conditionKey, string percentKey)
        {
            Check check = new Check(ratio, inclusive, m_lowerSign, m_greaterSign, m_equalSign);
            m_issueData.CTubeEndplateRatio = Math.Max(m_issueData.CTubeEndplateRatio, check.Value);
            check.AddTo(sr, ratioKey, arrowKey, conditionKey, percentKey);
            critical.Add(new KeyValuePair<string, Check>(criticalBlock, check));
        }

        /// <summary>
        /// Gives each member check its own row replacer, always inclusive and without a percent
        /// key. It then adds that row to sr as the dynamic block blockName, so every member check
        /// becomes a separate block.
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
