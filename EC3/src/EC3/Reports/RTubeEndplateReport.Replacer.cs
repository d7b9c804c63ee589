/*
 * Turns the results of a rectangular tube end plate connection into a StringReplacer tree for the
 * calculation note. It mostly writes each value as text under its key and adds optional parts as
 * dynamic blocks. CreateReplacer stores the result in resultData, which AddSide reads to build the
 * upper side and then, with keys ending in "Low", the lower side. Every check is made by Verify,
 * which raises the issue's RTubeEndplateRatio to the largest Value seen. The checks that decide
 * the verdict are gathered in one list, which CreateReplacer scans to color the verdict and list
 * the failing checks. issueData and resultData must be set, as CreateReplacer does first, before
 * AddSide or Verify run.
 */
using System;
using System.Collections.Generic;
using BraveRex.Reporting;
using EC3.Data;
using EC3.Properties;
using Check = EC3.Reports.ReportCheck;

namespace EC3.Reports
{
    public partial class RTubeEndplateReport
    {
        /// <summary>
        /// The issue of the main project, fetched on each CreateReplacer call. Verify writes the
        /// running largest ratio into it, so it must be set before any check is made.
        /// </summary>
        private IssueData issueData;

        /// <summary>
        /// The comparison signs a check prints between its two sides, as the other reports keep
        /// them in their last three text fields.
        /// </summary>
        public RTubeEndplateReport()
        {
            lowerSign = Resources.All_smaller;
            greaterSign = Resources.All_biggest;
            equalSign = Resources.All_equalse;
        }

        /// <summary>
        /// Builds the calculation note of a rectangular tube end plate connection: the input data,
        /// the checks of the upper and the lower end plate side, the welds, the members' own
        /// resistances, the critical checks and the warnings. The largest ratio of the checks is
        /// the issue's RTubeEndplate ratio.
        /// </summary>
        public StringReplacer CreateReplacer(RTubeEndplateResultData result, string name, byte[] image)
        {
            // Stored in the field before the null test, so AddSide and the other instance helpers
            // read this same result. A null result is stored too, and the method returns null
            // without touching the issue.
            resultData = result;
            if (resultData == null)
                return null;
            issueData = App.mainProject.Data.Issue;
            // Reset before the checks so the ratio covers this result alone. Without it, a larger
            // ratio from a former run would remain.
            issueData.RTubeEndplateRatio = 0;

            StringReplacer root = Check.CreateRoot(name, RTEStatString.ReportFileName, RTEStatString.v_IssueID, RTEStatString.v_GeomIng, image);

            // Both profiles use one key pattern and are told apart only by the prefix b1 or b2.
            // Their section moduli take explicit keys.
            AddProfile(root, resultData.Profile1, "b1", RTEStatString.v_W1, RTEStatString.v_Wpl1);
            AddProfile(root, resultData.Profile2, "b2", RTEStatString.v_W2, RTEStatString.v_Wpl2);
            root.AddReplacementString(RTEStatString.v_endplateMat, resultData.EndPlate.MaterialName);
            root.AddReplacementString(RTEStatString.v_endplateHP, resultData.EndPlate.Hp.ToString());
            root.AddReplacementString(RTEStatString.v_endplateBP, resultData.EndPlate.Bp.ToString());
            root.AddReplacementString(RTEStatString.v_endplateTP, resultData.EndPlate.Tp.ToString());
            root.AddReplacementString(RTEStatString.v_endplateFyb, resultData.EndPlate.Fyp.ToString());
            root.AddReplacementString(RTEStatString.v_weld_a, resultData.A.ToString());

            // Each bolt value is written as text. Cl and Abc are passed without ToString.
            BoltResultData bolts = resultData.Bolts;
            root.AddReplacementString(RTEStatString.v_bolts_d, bolts.D.ToString());
            root.AddReplacementString(RTEStatString.v_bolts_cl, bolts.Cl);
            root.AddReplacementString(RTEStatString.v_bolts_nh, bolts.Nh.ToString());
            root.AddReplacementString(RTEStatString.v_bolts_nv, bolts.Nv.ToString());
            root.AddReplacementString(RTEStatString.v_bolts_n, bolts.N.ToString());
            root.AddReplacementString(RTEStatString.v_bolts_du, bolts.Du.ToString());
            root.AddReplacementString(RTEStatString.v_bolts_dl, bolts.Dl.ToString());
            root.AddReplacementString(RTEStatString.v_bolts_space, bolts.Abc);
            root.AddReplacementString(RTEStatString.v_bolts_w, bolts.W.ToString());
            root.AddReplacementString(GeneralString.v_ym0, resultData.ym0.ToString());
            root.AddReplacementString(GeneralString.v_ym1, resultData.ym1.ToString());
            root.AddReplacementString(GeneralString.v_ym2, resultData.ym2.ToString());
            root.AddReplacementString(GeneralString.v_ym3, resultData.ym3.ToString());
            root.AddReplacementString(GeneralString.v_ym3ser, resultData.ym3ser.ToString());

            // The stiffeners, their thicknesses by kind and their welds.
            if (resultData.isStiffWeb || resultData.isStiffFla || resultData.isStiffT)
            {
                // One block serves all three stiffener kinds. Each thickness row is added only
                // when its own flag is set, so any mix of flags shows the matching rows.
                StringReplacer stiffener = new StringReplacer();
                stiffener.AddReplacementString(RTEStatString.v_StifMat, resultData.StiffMat);
                stiffener.AddReplacementString(RTEStatString.v_Stif_h, resultData.StiffH.ToString());
                stiffener.AddReplacementString(RTEStatString.v_Stif_h1, resultData.StiffH1.ToString());
                stiffener.AddReplacementString(RTEStatString.v_Stif_l1, resultData.StiffL1.ToString());
                stiffener.AddReplacementString(RTEStatString.v_Stif_es, resultData.StiffES.ToString());
                Check.AddIf(stiffener, resultData.isStiffFla, RTEStatString.FlangeStifThick, RTEStatString.v_Stif_fst, resultData.StiffFlaThick);
                Check.AddIf(stiffener, resultData.isStiffWeb, RTEStatString.WebStifThick, RTEStatString.v_Stif_wst, resultData.StiffWebThick);
                Check.AddIf(stiffener, resultData.isStiffT, RTEStatString.TrapStifThick, RTEStatString.v_Stif_tst, resultData.StiffTThick);
                root.AddDynamicBlock(RTEStatString.StifPresent, stiffener);
                StringReplacer weld = new StringReplacer();
                weld.AddReplacementString(RTEStatString.v_weld_asv, resultData.Asv.ToString());
                weld.AddReplacementString(RTEStatString.v_weld_ash, resultData.Ash.ToString());
                root.AddDynamicBlock(RTEStatString.WeldColStif, weld);
            }

            root.AddReplacementString(RTEStatString.v_ForceName, resultData.ForceName);
            root.AddReplacementString(RTEStatString.v_Forc_N, resultData.N.ToString());
            root.AddReplacementString(RTEStatString.v_Forc_M, resultData.M.ToString());
            root.AddReplacementString(RTEStatString.v_Forc_V, resultData.V.ToString());
            root.AddReplacementString(RTEStatString.v_FtRd, resultData.FtRd.ToString());
            root.AddReplacementString(RTEStatString.v_FvRd, resultData.FvRd.ToString());
            root.AddReplacementString(RTEStatString.v_FbRd, resultData.FbRd.ToString());
            root.AddReplacementString(RTEStatString.v_FbRdExt, resultData.FtRdExt.ToString());
            root.AddReplacementString(RTEStatString.v_BpRd, resultData.BpRd.ToString());
            root.AddReplacementString(RTEStatString.v_McRd, resultData.McRd.ToString());
            root.AddReplacementString(RTEStatString.v_Class, resultData.SectionClass.ToString());
            root.AddReplacementString(RTEStatString.v_McRdLow, resultData.McRdLow.ToString());
            root.AddReplacementString(RTEStatString.v_ClassLow, resultData.SectionClassLow.ToString());
            // Beam rows and column flange rows share the same fields. The true flag switches
            // AddEffectiveLengths to the keys ending in 1 and to the other number key.
            AddEffectiveLengths(root, RTEStatString.EffectLength, resultData.EffLengthRows, false);
            AddEffectiveLengths(root, RTEStatString.EffectLengthColFlan, resultData.EffLengthRowsColumn, true);

            List<KeyValuePair<string, Check>> critical = new List<KeyValuePair<string, Check>>();
            // The upper side, then the lower side with the same checks under its own keys.
            AddSide(root, critical, false);
            // Both sides append to the same list, so the upper side's checks precede the lower
            // side's, both in critical and in the list of failing checks below.
            AddSide(root, critical, true);

            // Slip of the bolts in categories B and C.
            if (resultData.ConCat != ConnectionShearCategory.A)
            {
                // Category A gets no slip block. B and C get the non-inclusive slip check, and C
                // adds the net section check on top. Each check that is built also goes into
                // critical.
                StringReplacer slipData = new StringReplacer();
                slipData.AddReplacementString(RTEStatString.v_conCat2, resultData.ConCat.ToString());
                slipData.AddReplacementString(RTEStatString.v_Ks, resultData.SlKs.ToString());
                slipData.AddReplacementString(RTEStatString.v_M, resultData.SlΜ.ToString());
                slipData.AddReplacementString(RTEStatString.v_FpC, resultData.SlFpC.ToString());
                slipData.AddReplacementString(RTEStatString.v_VsRdser, resultData.SlVsRdSer.ToString());
                // The slip check's Value raises the issue's ratio through Verify before it is
                // written into the slip block.
                Check slip = Verify(resultData.SlipControlConditionProportion, false);
                slip.AddTo(slipData, RTEStatString.v_VsRdser1, RTEStatString.v_arro5, RTEStatString.v_isCond5, RTEStatString.v_proport5);
                root.AddDynamicBlock(RTEStatString.SlipBC, slipData);
                critical.Add(new KeyValuePair<string, Check>(RTEStatString.Crit5, slip));
                if (resultData.ConCat == ConnectionShearCategory.C)
                {
                    StringReplacer netData = new StringReplacer();
                    netData.AddReplacementString(RTEStatString.v_NnetRd, resultData.SlNnetRd.ToString());
                    Check net = Verify(resultData.SlipControlConditionProportionC, false);
                    net.AddTo(netData, RTEStatString.v_VVnetRd, RTEStatString.v_arro17, RTEStatString.v_isCond17, RTEStatString.v_proport17);
                    root.AddDynamicBlock(RTEStatString.SlipC, netData);
                    critical.Add(new KeyValuePair<string, Check>(RTEStatString.Crit17, net));
                }
            }

            // The welds of the column stiffeners.
            if (resultData.isStiffWeb || resultData.isStiffFla || resultData.isStiffT)
            {
                // Built under the same condition as the stiffener data block. Both checks are
                // inclusive and both go into critical.
                StringReplacer verticalWeld = new StringReplacer();
                verticalWeld.AddReplacementString(RTEStatString.v_Aver, resultData.WAver.ToString());
                verticalWeld.AddReplacementString(RTEStatString.v_Nf, resultData.WNf.ToString());
                verticalWeld.AddReplacementString(RTEStatString.v_TperpColStif, resultData.WTperpColStif.ToString());
                verticalWeld.AddReplacementString(RTEStatString.v_TparColStif, resultData.WTparColStif.ToString());
                verticalWeld.AddReplacementString(RTEStatString.v_force1v, resultData.WVarSqrtColStif.ToString());
                // The first check is written without a ratio key and comes from
                // WeldsConditionProportionColStif2; it is recorded as Crit6v. The second comes
                // from WeldsConditionProportionColStif1 and is recorded as Crit7v.
                Check stiffenerWeld1 = Verify(resultData.WeldsConditionProportionColStif2, true);
                stiffenerWeld1.AddTo(verticalWeld, null, RTEStatString.v_arro6v, RTEStatString.v_isCond6v, RTEStatString.v_proport6v);
                Check stiffenerWeld2 = Verify(resultData.WeldsConditionProportionColStif1, true);
                stiffenerWeld2.AddTo(verticalWeld, RTEStatString.v_force7_1v, RTEStatString.v_arro7v, RTEStatString.v_isCond7v, RTEStatString.v_proport7v);
                root.AddDynamicBlock(RTEStatString.VerWeldPresent, verticalWeld);
                critical.Add(new KeyValuePair<string, Check>(RTEStatString.Crit6v, stiffenerWeld1));
                critical.Add(new KeyValuePair<string, Check>(RTEStatString.Crit7v, stiffenerWeld2));
            }

            // The connected member's own resistances to the forces at the joint.
            StringReplacer memberChecks = new StringReplacer();
            // The member resistances sit on the root. The rows from AddMemberRow raise the issue's
            // ratio through Verify but are never added to critical, so they cannot change the
            // verdict below.
            root.AddReplacementString(RTEStatString.v_NtRd, resultData.NtRd.ToString());
            root.AddReplacementString(RTEStatString.v_VcRd, resultData.VcRd.ToString());
            // The axial row is the tension row for N > 0 and the compression row for N < 0, with
            // none at N = 0. M and V each add a row when non-zero, and the block is added even if
            // it stays empty.
            if ((double)resultData.N > 0)
                AddMemberRow(memberChecks, resultData.NNtRdProportion, RTEStatString.AddVeriNNt, RTEStatString.v_force13, RTEStatString.v_arro13, RTEStatString.v_isCond13);
            else if ((double)resultData.N < 0)
                AddMemberRow(memberChecks, resultData.NNcRdProportion, RTEStatString.AddVeriNNc, RTEStatString.v_force14, RTEStatString.v_arro14, RTEStatString.v_isCond14);
            if ((double)resultData.M != 0)
                AddMemberRow(memberChecks, resultData.MMcRdProportion, RTEStatString.AddVeriMMc, RTEStatString.v_force15, RTEStatString.v_arro15, RTEStatString.v_isCond15);
            if ((double)resultData.V != 0)
                AddMemberRow(memberChecks, resultData.VVcRdProportion, RTEStatString.AddVeriVVc, RTEStatString.v_force16, RTEStatString.v_arro16, RTEStatString.v_isCond16);
            root.AddDynamicBlock(RTEStatString.AddVeriBeam, memberChecks);

            // TrueForAll would be true on an empty list. Here AddSide always adds its two weld
            // checks per side, so the list holds at least four entries.
            bool allOk = critical.TrueForAll(check => check.Value.Ok);
            // The code name from the issue's element is appended after a space to the satisfied or
            // not satisfied text. Green or red follows the same outcome.
            string codeName = (string)GetCodeNumberName(GetCodeParameters(issueData.Element));
            root.AddReplacementString(RTEStatString.v_conectVeri,
                (string)(allOk ? GetConnectionSatisfiedText() : GetConnectionNotSatisfiedText()) + " " + codeName, allOk ? Check.GreenColor : Check.RedColor);
            // Only when some check fails: an empty marker block is added under isCritical, then
            // each failing check gets a row under its own critical block name. All rows use the
            // same _c keys, since each row is a separate block.
            if (!allOk)
            {
                StringReplacer marker = new StringReplacer();
                marker.AddReplacementString(RTEStatString.v_isCritical, string.Empty);
                root.AddDynamicBlock(RTEStatString.isCritical, marker);
                foreach (KeyValuePair<string, Check> check in critical)
                {
                    if (check.Value.Ok)
                        continue;
                    StringReplacer row = new StringReplacer();
                    check.Value.AddTo(row, RTEStatString.v_NjRd_c, RTEStatString.v_arro1_c, RTEStatString.v_isCond1_c, RTEStatString.v_proport1_c);
                    root.AddDynamicBlock(check.Key, row);
                }
            }

            // Warnings are numbered from 1: index 0 is formatted with Nul0 and 1, then joined to
            // the warning's text. A null or empty warning list adds no warnings block.
            if (resultData.colWarning != null && GetArrayListCount(resultData.colWarning) != 0)
            {
                StringReplacer warnings = new StringReplacer();
                for (int index = 0; index < resultData.colWarning.Count; index++)
                {
                    StringReplacer warning = new StringReplacer();
                    warning.AddReplacementString(RTEStatString.v_WarningMessage,
                        (string)ConcatStrings(FormatOne(RTEStatString.Nul0, index + 1), resultData.colWarning[index].ToString()));
                    warnings.AddDynamicBlock(RTEStatString.WarMes, warning);
                }
                root.AddDynamicBlock(RTEStatString.WarningsCap, warnings);
            }

            issueData.IsRTubeEndplateRatio = true;
            App.mainProject.Data.IsCalculated = true;
            return root;
        }

        /// <summary>
        /// One side of the end plate: tension with the resistance of each bolt row, compression,
        /// bending with its rows and lever arms, shear and the welds. The lower side's keys end in
        /// "Low".
        /// </summary>
        private void AddSide(StringReplacer root, List<KeyValuePair<string, Check>> critical, bool low)
        {
            // The suffix is appended to the side-specific keys. The row number keys v_n1, v_n2 and
            // v_n3, the row block names and v_conCat1 get no suffix and read the same on both
            // sides.
            string side = low ? "Low" : string.Empty;
            RTubeEndplateResultData r = resultData;
            // Verified before any sign test, so this Value raises the issue's ratio even when N ≤
            // 0 and the block is left out. The same holds for compression, bending, N plus M and
            // shear below.
            ReportCheck tension = Verify(low ? r.TensionConditionProportionLow : r.TensionConditionProportion, false);
            StringReplacer tensionAll = new StringReplacer();
            List<TensionCapacityRow> tensionRows = low ? r.TensionCapacityRowsLow : r.TensionCapacityRows;
            // A null row list adds no rows; rows are numbered from 1 in list order.
            for (int row = 0; tensionRows != null && row < tensionRows.Count; row++)
            {
                TensionCapacityRow capacity = tensionRows[row];
                StringReplacer line = new StringReplacer();
                line.AddReplacementString(RTEStatString.v_n1, (row + 1).ToString());
                line.AddReplacementString(RTEStatString.v_Mpl1fcRd + side, Check.ToText(capacity.Mpl1fcRd));
                line.AddReplacementString(RTEStatString.v_Mpl2fcRd + side, Check.ToText(capacity.Mpl2fcRd));
                line.AddReplacementString(RTEStatString.v_Mpl1epRd + side, Check.ToText(capacity.Mpl1epRd));
                line.AddReplacementString(RTEStatString.v_Mpl2epRd + side, Check.ToText(capacity.Mpl2epRd));
                line.AddReplacementString(RTEStatString.v_FT1fcRd1 + side, Check.ToText(capacity.Ft1tcRdT1));
                line.AddReplacementString(RTEStatString.v_FT1fcRd2 + side, Check.ToText(capacity.Ft1tcRdT2));
                line.AddReplacementString(RTEStatString.v_FT1fcRd3 + side, Check.ToText(capacity.Ft1tcRdT3));
                line.AddReplacementString(RTEStatString.v_FT1epRd1 + side, Check.ToText(capacity.Ft1epRdT1));
                line.AddReplacementString(RTEStatString.v_FT1epRd2 + side, Check.ToText(capacity.Ft1epRdT2));
                line.AddReplacementString(RTEStatString.v_FT1epRd3 + side, Check.ToText(capacity.Ft1epRdT3));
                line.AddReplacementString(RTEStatString.v_BpRd1 + side, Check.ToText(capacity.BpRd));
                line.AddReplacementString(RTEStatString.v_Ft1Rd + side, Check.ToText(capacity.Ft1Rd));
                tensionAll.AddDynamicBlock(RTEStatString.TensionCapacity, line);
            }
            // The side's resistance and the tension check are written into the tension block even
            // when that block ends up not being added.
            tensionAll.AddReplacementString(RTEStatString.v_NjRd + side, (low ? r.NjRdLow : r.NjRd).ToString());
            tension.AddTo(tensionAll, RTEStatString.v_NjRd1 + side, RTEStatString.v_arro1 + side, RTEStatString.v_isCond1 + side, RTEStatString.v_proport1 + side);
            // The tension block and its critical entry both follow the sign of N, so at N = 0
            // neither side shows tension or compression.
            if ((double)r.N > 0)
                root.AddDynamicBlock(RTEStatString.TensionCapacityAll + side, tensionAll);

            ReportCheck compression = Verify(low ? r.CompressionConditionProportionLow : r.CompressionConditionProportion, true);
            StringReplacer compressionAll = new StringReplacer();
            compressionAll.AddReplacementString(RTEStatString.v_NcRd + side, (low ? r.NcRdLow : r.NcRd).ToString());
            compression.AddTo(compressionAll, RTEStatString.v_NNc + side, RTEStatString.v_arro2 + side, RTEStatString.v_isCond2 + side, RTEStatString.v_proport2 + side);
            if ((double)r.N < 0)
                root.AddDynamicBlock(RTEStatString.CompresCapacity + side, compressionAll);

            ReportCheck bending = Verify(low ? r.BendingConditionProportionLow : r.BendingConditionProportion, true);
            StringReplacer bendingAll = new StringReplacer();
            List<BendingCapacityRow> bendingRows = low ? r.BendingCapacityRowsLow : r.BendingCapacityRows;
            for (int row = 0; bendingRows != null && row < bendingRows.Count; row++)
            {
                BendingCapacityRow capacity = bendingRows[row];
                StringReplacer line = new StringReplacer();
                line.AddReplacementString(RTEStatString.v_n2, (row + 1).ToString());
                line.AddReplacementString(RTEStatString.v_BpRd2 + side, Check.ToText(capacity.BpRd));
                line.AddReplacementString(RTEStatString.v_FcfdRD + side, Check.ToText(capacity.FcFbRd));
                line.AddReplacementString(RTEStatString.v_Ft1Rd1 + side, Check.ToText(capacity.Ft1Rd));
                bendingAll.AddDynamicBlock(RTEStatString.BendingCapacity, line);
            }
            // When the side has no next row, a block carrying the NotNextRow text is added inside
            // the bending block.
            if (!(low ? r.isNextRowLow : r.isNextRow))
            {
                StringReplacer nextRow = new StringReplacer();
                nextRow.AddReplacementString(RTEStatString.v_NotNextRow, Resources.NotNextRow);
                bendingAll.AddDynamicBlock(RTEStatString.NextRow, nextRow);
            }
            // The tension force of each row with its lever arm is numbered from 1, under keys that
            // take the side suffix.
            List<TensionForcesInRow> forces = low ? r.TensionForcesInRowsLow : r.TensionForcesInRows;
            for (int row = 0; forces != null && row < forces.Count; row++)
            {
                StringReplacer line = new StringReplacer();
                line.AddReplacementString(RTEStatString.t_num + side, (row + 1).ToString());
                line.AddReplacementString(RTEStatString.t_hjVal + side, Check.ToText(forces[row].Hj));
                line.AddReplacementString(RTEStatString.t_FtjVal + side, Check.ToText(forces[row].FtjRd));
                bendingAll.AddDynamicBlock(RTEStatString.TensForces, line);
            }
            bendingAll.AddReplacementString(RTEStatString.v_MjRd + side, (low ? r.MjRdLow : r.MjRd).ToString());
            // The bending ratio key is picked whole for each side rather than built from the
            // suffix.
            bending.AddTo(bendingAll, low ? RTEStatString.v_MMjRdLow : RTEStatString.v_MMjRd, RTEStatString.v_arro3 + side, RTEStatString.v_isCond3 + side, RTEStatString.v_proport3 + side);
            // The N plus M check fills only its ratio key and never goes into critical. Still,
            // through Verify, it can raise the issue's ratio.
            ReportCheck mPlusN = Verify(low ? r.NMConditionProportionLow : r.NMConditionProportion, true);
            mPlusN.AddTo(bendingAll, RTEStatString.v_MplusN + side, null, null, null);
            if ((double)r.M != 0)
                root.AddDynamicBlock(RTEStatString.BendingCap + side, bendingAll);

            ReportCheck shear = Verify(low ? r.ShearConditionProportionLow : r.ShearConditionProportion, false);
            StringReplacer shearAll = new StringReplacer();
            // The connection category is written under one unsuffixed key into each side's own
            // shear block.
            shearAll.AddReplacementString(RTEStatString.v_conCat1, r.ConCat.ToString());
            shearAll.AddReplacementString(RTEStatString.v_bLf + side, (low ? r.BLfLow : r.BLf).ToString());
            List<ShearCapacityOfRow> shearRows = low ? r.ShearCapacityOfRowsLow : r.ShearCapacityOfRows;
            for (int row = 0; shearRows != null && row < shearRows.Count; row++)
            {
                StringReplacer line = new StringReplacer();
                line.AddReplacementString(RTEStatString.v_n3, (row + 1).ToString());
                line.AddReplacementString(RTEStatString.v_FvnRd1 + side, Check.ToText(shearRows[row].FvnRd1));
                line.AddReplacementString(RTEStatString.v_FvnRd2 + side, Check.ToText(shearRows[row].FvnRd2));
                line.AddReplacementString(RTEStatString.v_FvnRd3 + side, Check.ToText(shearRows[row].FvnRd3));
                shearAll.AddDynamicBlock(RTEStatString.CapRow, line);
            }
            shearAll.AddReplacementString(RTEStatString.v_VjRd + side, (low ? r.VjRdLow : r.VjRd).ToString());
            shear.AddTo(shearAll, RTEStatString.v_VjRd1 + side, RTEStatString.v_arro4 + side, RTEStatString.v_isCond4 + side, RTEStatString.v_proport4 + side);
            if ((double)r.V != 0)
                root.AddDynamicBlock(RTEStatString.ShearCap + side, shearAll);

            // The welds of the tube to the end plate: the two stress conditions.
            root.AddReplacementString(RTEStatString.v_Aw + side, (low ? r.WAwLow : r.WAw).ToString());
            // The weld values and both weld checks go straight on the root under suffixed keys, so
            // they appear for both sides whatever forces act.
            root.AddReplacementString(RTEStatString.v_Awy + side, (low ? r.WAwyLow : r.WAwy).ToString());
            root.AddReplacementString(RTEStatString.v_Iwy + side, (low ? r.WIwyLow : r.WIwy).ToString());
            root.AddReplacementString(RTEStatString.v_Tperp + side, (low ? r.WTperpLow : r.WTperp).ToString());
            root.AddReplacementString(RTEStatString.v_Tpar + side, (low ? r.WTparLow : r.WTpar).ToString());
            root.AddReplacementString(RTEStatString.v_Bw + side, (low ? r.BwLow : r.Bw).ToString());
            root.AddReplacementString(RTEStatString.v_force1 + side, (low ? r.WVarSqrtLow : r.WVarSqrt).ToString());
            root.AddReplacementString(RTEStatString.v_force2 + side, (low ? r.WFuBwYm2Low : r.WFuBwYm2).ToString());
            ReportCheck weld1 = Verify(low ? r.WeldsConditionProportion2Low : r.WeldsConditionProportion2, true);
            weld1.AddTo(root, null, RTEStatString.v_arro6 + side, RTEStatString.v_isCond6 + side, RTEStatString.v_proport6 + side);
            // This force key holds the same perpendicular stress as v_Tperp for the side.
            root.AddReplacementString(RTEStatString.v_force3 + side, (low ? r.WTperpLow : r.WTperp).ToString());
            root.AddReplacementString(RTEStatString.v_force4 + side, (low ? r.WFuYm2Low : r.WFuYm2).ToString());
            ReportCheck weld2 = Verify(low ? r.WeldsConditionProportion1Low : r.WeldsConditionProportion1, true);
            weld2.AddTo(root, null, RTEStatString.v_arro7 + side, RTEStatString.v_isCond7 + side, RTEStatString.v_proport7 + side);

            // The critical entries follow the same conditions as the blocks, and the two weld
            // checks are always added. For example, with N = −10, M = 5 and V = 0, each side adds
            // Crit2, Crit3, Crit6 and Crit7.
            if ((double)r.N > 0)
                critical.Add(new KeyValuePair<string, Check>(RTEStatString.Crit1 + side, tension));
            if ((double)r.N < 0)
                critical.Add(new KeyValuePair<string, Check>(RTEStatString.Crit2 + side, compression));
            if ((double)r.M != 0)
                critical.Add(new KeyValuePair<string, Check>(RTEStatString.Crit3 + side, bending));
            if ((double)r.V != 0)
                critical.Add(new KeyValuePair<string, Check>(RTEStatString.Crit4 + side, shear));
            critical.Add(new KeyValuePair<string, Check>(RTEStatString.Crit6 + side, weld1));
            critical.Add(new KeyValuePair<string, Check>(RTEStatString.Crit7 + side, weld2));
        }

        /// <summary>
        /// Builds each key as KeyPrefix, then the prefix, then the field name, then Direct; for
        /// example, b1 with sect gives KeyPrefix + "b1sect" + Direct. The section moduli use the
        /// two keys passed in whole.
        /// </summary>
        private static void AddProfile(StringReplacer sr, ProfileResultData profile, string prefix, string w, string wpl)
        {
            sr.AddReplacementString(RTEString.KeyPrefix + prefix + "sect" + RTEString.Direct, profile.SectionName);
            sr.AddReplacementString(RTEString.KeyPrefix + prefix + "mat" + RTEString.Direct, profile.MaterialName);
            sr.AddReplacementString(RTEString.KeyPrefix + prefix + "height" + RTEString.Direct, profile.Hb1.ToString());
            sr.AddReplacementString(RTEString.KeyPrefix + prefix + "width" + RTEString.Direct, profile.Wb1.ToString());
            sr.AddReplacementString(RTEString.KeyPrefix + prefix + "twb" + RTEString.Direct, profile.Twb1.ToString());
            sr.AddReplacementString(RTEString.KeyPrefix + prefix + "tfb" + RTEString.Direct, profile.Tfb1.ToString());
            sr.AddReplacementString(RTEString.KeyPrefix + prefix + "ab" + RTEString.Direct, profile.Ab.ToString());
            sr.AddReplacementString(RTEString.KeyPrefix + prefix + "lby" + RTEString.Direct, profile.Lby.ToString());
            sr.AddReplacementString(RTEString.KeyPrefix + prefix + "fyb" + RTEString.Direct, profile.Fyb.ToString());
            sr.AddReplacementString(w, profile.WyMin.ToString());
            sr.AddReplacementString(wpl, profile.WplyMin.ToString());
        }

        /// <summary>
        /// Each row becomes an unnamed dynamic block inside one block under blockName. A null or
        /// empty list still adds that outer block, with no rows.
        /// </summary>
        private static void AddEffectiveLengths(StringReplacer root, string blockName, List<EffLengthRow> rows, bool column)
        {
            StringReplacer block = new StringReplacer();
            string suffix = column ? "1" : string.Empty;
            for (int index = 0; rows != null && index < rows.Count; index++)
            {
                EffLengthRow row = rows[index];
                StringReplacer line = new StringReplacer();
                // The number key is picked whole for each kind; all other keys take the suffix.
                line.AddReplacementString(column ? RTEStatString.t_num11 : RTEStatString.t_num1, (index + 1).ToString());
                line.AddReplacementString(RTEStatString.t_m + suffix, Check.ToText(row.M));
                line.AddReplacementString(RTEStatString.t_mx + suffix, Check.ToText(row.Mx));
                line.AddReplacementString(RTEStatString.t_e + suffix, Check.ToText(row.E));
                line.AddReplacementString(RTEStatString.t_ex + suffix, Check.ToText(row.Ex));
                line.AddReplacementString(RTEStatString.t_p + suffix, Check.ToText(row.P));
                line.AddReplacementString(RTEStatString.t_Leff_cp + suffix, Check.ToText(row.LEffCp));
                line.AddReplacementString(RTEStatString.t_Leff_nc + suffix, Check.ToText(row.LEffNc));
                line.AddReplacementString(RTEStatString.t_Leff_1 + suffix, Check.ToText(row.LEff1));
                line.AddReplacementString(RTEStatString.t_Leff_2 + suffix, Check.ToText(row.LEff2));
                block.AddDynamicBlock(line);
            }
            root.AddDynamicBlock(blockName, block);
        }

        /// <summary>
        /// Wraps one inclusive check in a row block under blockName, with no percent key. The check
        /// reaches the issue's ratio through Verify but is not recorded in critical.
        /// </summary>
        private void AddMemberRow(StringReplacer sr, ResultDouble ratio, string blockName, string ratioKey, string arrowKey, string conditionKey)
        {
            StringReplacer row = new StringReplacer();
            Verify(ratio, true).AddTo(row, ratioKey, arrowKey, conditionKey, null);
            sr.AddDynamicBlock(blockName, row);
        }

        /// <summary>
        /// The verdict of one check; each check raises the issue's ratio to its own.
        /// </summary>
        private Check Verify(ResultDouble ratio, bool inclusive)
        {
            Check check = new Check(ratio, inclusive, lowerSign, greaterSign, equalSign);
            // Raises the ratio only when this Value is larger. For example, a ratio of 0.80 so far
            // and a check of 0.60 leave it at 0.80.
            issueData.RTubeEndplateRatio = Math.Max(issueData.RTubeEndplateRatio, check.Value);
            return check;
        }
    }
}
