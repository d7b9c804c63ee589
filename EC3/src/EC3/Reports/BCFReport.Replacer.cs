/*
 * Fills the placeholders of a report template for a beam to column flange connection from a
 * BCFResultData. CreateReplacer writes the input data, then adds a block for each kind of check
 * whose force is nonzero, so the sign and presence of the beam's N, M and V decide which sections
 * the note contains. Verify turns each ratio into a ReportCheck and raises issueData.BCFRatio to
 * its value, so issueData must be assigned and the ratio reset before the first check. The checks
 * are gathered in a list of pairs of a critical block and a check, whose failing entries make up
 * the critical section at the end. The static helpers only copy values under the keys they are
 * given.
 */
using System;
using System.Collections.Generic;
using BraveRex.Reporting;
using EC3.Data;
using EC3.Properties;
using Check = EC3.Reports.ReportCheck;

namespace EC3.Reports
{
    public partial class BCFReport
    {
        /// <summary>
        /// The comparison signs a check prints between its two sides, as the other reports keep
        /// them in their last three text fields.
        /// </summary>
        public BCFReport()
        {
            // These three fields are handed to every ReportCheck that Verify creates, so they must
            // be set before CreateReplacer runs any check.
            lowerSign = Resources.All_smaller;
            greaterSign = Resources.All_biggest;
            equalSign = Resources.All_equalse;
        }

        /// <summary>
        /// Builds the calculation note of a beam to column flange connection from its result data:
        /// the input data, each check with its verdict, the summary tables, the critical checks and
        /// the warnings. The largest ratio of the checks is the issue's BCF ratio.
        /// </summary>
        public StringReplacer CreateReplacer(BCFResultData result, string name, byte[] image)
        {
            // The result is kept in the field because AddStiffness reads the field rather than
            // taking the result as a parameter. A null result returns null before the issue is
            // touched.
            resultData = result;
            if (resultData == null)
                return null;
            issueData = App.mainProject.Data.Issue;
            // Verify only ever raises this value with Math.Max, so it must start from zero.
            // Otherwise a larger ratio from an earlier calculation of the issue would remain.
            issueData.BCFRatio = 0;

            // The template file is fixed for this connection; the identifier and geometry image
            // keys are filled by the shared root builder.
            StringReplacer root = Check.CreateRoot(name, BCFStatString.ReportFileName, BCFStatString.v_IssueID, BCFStatString.v_GeomIng, image);

            // The column and the beam each write eleven profile values. Unlike the clip report,
            // the section moduli are included in AddProfile.
            AddProfile(root, resultData.Column, BCFStatString.v_b1sect, BCFStatString.v_b1mat, BCFStatString.v_b1height, BCFStatString.v_b1width,
                BCFStatString.v_b1twb, BCFStatString.v_b1tfb, BCFStatString.v_b1ab, BCFStatString.v_b1lby, BCFStatString.v_b1fyb, BCFStatString.v_W1, BCFStatString.v_Wpl1);
            AddProfile(root, resultData.Beam, BCFStatString.v_b2sect, BCFStatString.v_b2mat, BCFStatString.v_b2height, BCFStatString.v_b2width,
                BCFStatString.v_b2twb, BCFStatString.v_b2tfb, BCFStatString.v_b2ab, BCFStatString.v_b2lby, BCFStatString.v_b2fyb, BCFStatString.v_W2, BCFStatString.v_Wpl2);

            // The plate's material, height, width, thickness and yield strength go straight into
            // the root, with no block, so they are always present.
            root.AddReplacementString(BCFStatString.v_endplateMat, resultData.Plate.MaterialName);
            root.AddReplacementString(BCFStatString.v_endplateHP, resultData.Plate.Hp.ToString());
            root.AddReplacementString(BCFStatString.v_endplateBP, resultData.Plate.Bp.ToString());
            root.AddReplacementString(BCFStatString.v_endplateTP, resultData.Plate.Tp.ToString());
            root.AddReplacementString(BCFStatString.v_endplateFyb, resultData.Plate.Fyp.ToString());

            // The stiffener blocks and their welds appear only for the stiffeners the connection has.
            if (resultData.IsLowerStiffener)
            {
                // The lower stiffener adds two blocks: its geometry and its weld throat. A
                // connection without it leaves both blocks out of the note.
                StringReplacer stiffener = new StringReplacer();
                AddStiffener(stiffener, resultData.LowerStiffener, BCFStatString.v_lowStif_hsl, BCFStatString.v_lowStif_lsl, BCFStatString.v_lowStif_twsl,
                    BCFStatString.v_lowStif_ang, BCFStatString.v_LowStif_tfsl, BCFStatString.v_lowStif_bfsl);
                root.AddDynamicBlock(BCFStatString.LowStiff, stiffener);
                StringReplacer weld = new StringReplacer();
                weld.AddReplacementString(BCFStatString.v_weld_asl, resultData.Asl.ToString());
                root.AddDynamicBlock(BCFStatString.LowStiffWeld, weld);
            }
            // The upper stiffener is handled the same way as the lower one, with its own keys and
            // block names.
            if (resultData.IsUpperStiffener)
            {
                StringReplacer stiffener = new StringReplacer();
                AddStiffener(stiffener, resultData.UpperStiffener, BCFStatString.v_upStif_hsu, BCFStatString.v_upStif_lsu, BCFStatString.v_upStif_twsu,
                    BCFStatString.v_upStif_ang, BCFStatString.v_upStif_tfsu, BCFStatString.v_upStif_bfsu);
                root.AddDynamicBlock(BCFStatString.UpStiff, stiffener);
                StringReplacer weld = new StringReplacer();
                weld.AddReplacementString(BCFStatString.v_weld_asu, resultData.Asu.ToString());
                root.AddDynamicBlock(BCFStatString.UpStiffWeld, weld);
            }

            // The bolt data is written to the root directly, whatever forces act. Only the joint's
            // checks further down depend on the forces.
            BoltResultData bolts = resultData.Bolts;
            root.AddReplacementString(BCFStatString.v_bolts_d, bolts.D.ToString());
            root.AddReplacementString(BCFStatString.v_bolts_cl, bolts.Cl);
            root.AddReplacementString(BCFStatString.v_bolts_nh, bolts.Nh.ToString());
            root.AddReplacementString(BCFStatString.v_bolts_nv, bolts.Nv.ToString());
            root.AddReplacementString(BCFStatString.v_bolts_n, bolts.N.ToString());
            root.AddReplacementString(BCFStatString.v_bolts_du, bolts.Du.ToString());
            root.AddReplacementString(BCFStatString.v_bolts_dl, bolts.Dl.ToString());
            root.AddReplacementString(BCFStatString.v_bolts_space, bolts.Abc);
            root.AddReplacementString(BCFStatString.v_bolts_w, bolts.W.ToString());
            root.AddReplacementString(BCFStatString.v_weld_aw, resultData.Aw.ToString());
            root.AddReplacementString(BCFStatString.v_weld_af, resultData.Af.ToString());
            root.AddReplacementString(GeneralString.v_ym0, resultData.ym0.ToString());
            root.AddReplacementString(GeneralString.v_ym1, resultData.ym1.ToString());
            root.AddReplacementString(GeneralString.v_ym2, resultData.ym2.ToString());
            root.AddReplacementString(GeneralString.v_ym3, resultData.ym3.ToString());
            root.AddReplacementString(GeneralString.v_ym3ser, resultData.ym3ser.ToString());

            root.AddReplacementString(BCFStatString.v_ForceName, resultData.ForceName);
            root.AddReplacementString(BCFStatString.v_NodBeamForc_N, resultData.NB.ToString());
            root.AddReplacementString(BCFStatString.v_NodBeamForc_M, resultData.MB.ToString());
            root.AddReplacementString(BCFStatString.v_NodBeamForc_V, resultData.VB.ToString());
            root.AddReplacementString(BCFStatString.v_ColUpForc_N, resultData.NCU.ToString());
            root.AddReplacementString(BCFStatString.v_ColUpForc_M, resultData.MCU.ToString());
            root.AddReplacementString(BCFStatString.v_ColUpForc_V, resultData.VCU.ToString());
            root.AddReplacementString(BCFStatString.v_ColLowForc_N, resultData.NCL.ToString());
            root.AddReplacementString(BCFStatString.v_ColLowForc_M, resultData.MCL.ToString());
            root.AddReplacementString(BCFStatString.v_ColLowForc_V, resultData.VCL.ToString());

            root.AddReplacementString(BCFStatString.v_NtRd, ToText(resultData.NtRd));
            root.AddReplacementString(BCFStatString.v_MbplRd, ToText(resultData.MbplRd));
            root.AddReplacementString(BCFStatString.v_VcRd, ToText(resultData.VcRd));
            root.AddReplacementString(BCFStatString.v_FtRd, resultData.FtRd.ToString());
            root.AddReplacementString(BCFStatString.v_FbRd, ToText(resultData.FbRd));
            root.AddReplacementString(BCFStatString.v_FbRdext, ToText(resultData.FtRdExt));
            root.AddReplacementString(BCFStatString.v_BpRd, ToText(resultData.BpRd));
            root.AddReplacementString(BCFStatString.v_FbRdcf, ToText(resultData.FbRdCf));
            root.AddReplacementString(BCFStatString.v_BpRdcf, ToText(resultData.BpRdCf));
            // The moment resistances and section classes of the column and the beam are written as
            // they are, without the ToText formatting that the other resistances get.
            root.AddReplacementString(BCFStatString.v_McRd_c, resultData.McRdColumn.ToString());
            root.AddReplacementString(BCFStatString.v_ColClass, resultData.SectionClassColumn.ToString());
            root.AddReplacementString(BCFStatString.v_McRd_b, resultData.McRdBeam.ToString());
            root.AddReplacementString(BCFStatString.v_BeamClass, resultData.SectionClassBeam.ToString());

            // The shear category decides which bolt shear resistances are shown: A the bearing
            // one, B both, C the slip one. B shows the serviceability slip resistance.
            StringReplacer fvRd = new StringReplacer();
            // Both blocks are always filled; only the adding below depends on the category. For
            // category A the slip value is prepared but never added.
            fvRd.AddReplacementString(BCFStatString.v_FvRd, resultData.FvRd.ToString());
            StringReplacer fsRd = new StringReplacer();
            // Category B shows FsRd_b. Any other category shows FsRd_c, and of those only C
            // reaches the note.
            fsRd.AddReplacementString(BCFStatString.v_FsRd, ToText(resultData.ConCat == ConnectionShearCategory.B ? resultData.FsRd_b : resultData.FsRd_c));
            // Category C drops the bearing resistance block, and category A drops the slip block.
            if (resultData.ConCat != ConnectionShearCategory.C)
                root.AddDynamicBlock(BCFStatString.FvRdReplaser, fvRd);
            if (resultData.ConCat != ConnectionShearCategory.A)
                root.AddDynamicBlock(BCFStatString.FsRdReplaser, fsRd);

            // The beam side table and the column flange table use one helper. The flag switches
            // the key suffix and the row number key.
            AddEffectiveLengths(root, BCFStatString.EffectLength, resultData.EffLengthRows, false);
            AddEffectiveLengths(root, BCFStatString.EffectLengthColFlan, resultData.EffLengthRowsColumn, true);

            // The web shear check and the member checks are appended as they run. The joint checks
            // that depend on the forces are inserted at the front later, once all of them exist.
            List<KeyValuePair<string, Check>> critical = new List<KeyValuePair<string, Check>>();

            // Column web panel in shear.
            StringReplacer webShear = new StringReplacer();
            webShear.AddReplacementString(BCFStatString.v_Vwc, resultData.Vwc.ToString());
            webShear.AddReplacementString(BCFStatString.v_VwcRd, resultData.VwcRd.ToString());
            // The web shear check always runs, so it is the first entry the list gets.
            Check webShearCheck = Verify(resultData.ColumnWebShearConditionProportion, true);
            AddCheck(webShear, webShearCheck, BCFStatString.v_VwcVwcRd, BCFStatString.v_arro12, BCFStatString.v_isCond12, BCFStatString.v_proport12);
            root.AddDynamicBlock(BCFStatString.ColWebShear, webShear);
            critical.Add(new KeyValuePair<string, Check>(BCFStatString.Crit12, webShearCheck));

            // Column web in compression.
            StringReplacer webCompression = new StringReplacer();
            webCompression.AddReplacementString(BCFStatString.v_FcwcRd1, resultData.FcwcRd1.ToString());
            webCompression.AddReplacementString(BCFStatString.v_FcwcRd2, resultData.FcwcRd2.ToString());
            // The web compression check raises the issue ratio through Verify but is not added to
            // the critical list.
            AddCheck(webCompression, Verify(resultData.ColumnWebCompConditionProportion, true), BCFStatString.v_NcwcFcwcRd, BCFStatString.v_arroFcwcRd,
                BCFStatString.v_isCondFcwcRd, BCFStatString.v_proportFcwcRd);
            root.AddDynamicBlock(BCFStatString.ColWebCompression, webCompression);

            // Each joint check starts as a parameterless ReportCheck. A check whose force branch
            // does not run keeps that default, and that default is what goes into the critical
            // list and the summary for it.
            Check tension = new Check(), compression = new Check(), upper = new Check(), lower = new Check(), bending = new Check(), mPlusN = new Check();
            Check shear = new Check(), slip = new Check(), slipC = new Check();

            // Tension: the resistance of each bolt row, then of the whole connection.
            if ((double)resultData.NB > 0)
            {
                StringReplacer tensionAll = new StringReplacer();
                // One TensionCapacity block is added per bolt row, all under the same name. The
                // row number shown starts at 1.
                for (int row = 0; row < resultData.TensionCapacityRows.Count; row++)
                {
                    TensionCapacityRow capacity = resultData.TensionCapacityRows[row];
                    StringReplacer rowBlock = new StringReplacer();
                    rowBlock.AddReplacementString(BCFStatString.v_n1, (row + 1).ToString());
                    rowBlock.AddReplacementString(BCFStatString.v_Mpl1fcRd, ToText(capacity.Mpl1fcRd));
                    rowBlock.AddReplacementString(BCFStatString.v_Mpl2fcRd, ToText(capacity.Mpl2fcRd));
                    rowBlock.AddReplacementString(BCFStatString.v_Mpl1epRd, ToText(capacity.Mpl1epRd));
                    rowBlock.AddReplacementString(BCFStatString.v_Mpl2epRd, ToText(capacity.Mpl2epRd));
                    rowBlock.AddReplacementString(BCFStatString.v_FT1fcRd1, ToText(capacity.Ft1tcRdT1));
                    rowBlock.AddReplacementString(BCFStatString.v_FT1fcRd2, ToText(capacity.Ft1tcRdT2));
                    rowBlock.AddReplacementString(BCFStatString.v_FT1fcRd3, ToText(capacity.Ft1tcRdT3));
                    rowBlock.AddReplacementString(BCFStatString.v_FT1epRd1, ToText(capacity.Ft1epRdT1));
                    rowBlock.AddReplacementString(BCFStatString.v_FT1epRd2, ToText(capacity.Ft1epRdT2));
                    rowBlock.AddReplacementString(BCFStatString.v_FT1epRd3, ToText(capacity.Ft1epRdT3));
                    // The beam web tension value appears only when it exists and is marked as
                    // present. Otherwise the WB block is left out for that row.
                    if (capacity.FtwbRd != null && capacity.FtwbRd.IsPresent)
                    {
                        StringReplacer web = new StringReplacer();
                        web.AddReplacementString(BCFStatString.v_FtwbRd, capacity.FtwbRd.ToString());
                        rowBlock.AddDynamicBlock(BCFStatString.WB, web);
                    }
                    // The group rows of the web and of the two T-stub modes are repeated blocks
                    // inside the row; a null list adds none.
                    AddGroups(rowBlock, capacity.FtwbRdG, BCFStatString.WG, BCFStatString.v_FtwbRdg, BCFStatString.v_wg);
                    AddGroups(rowBlock, capacity.Ft1RdG, BCFStatString.N1G, BCFStatString.v_Ftn1Rdg, BCFStatString.v_n1g);
                    AddGroups(rowBlock, capacity.Ft2RdG, BCFStatString.N2G, BCFStatString.v_Ftn2Rdg, BCFStatString.v_n2g);
                    rowBlock.AddReplacementString(BCFStatString.v_BpRd1, ToText(capacity.BpRd));
                    rowBlock.AddReplacementString(BCFStatString.v_Ft1Rd, ToText(capacity.Ft1Rd));
                    tensionAll.AddDynamicBlock(BCFStatString.TensionCapacity, rowBlock);
                }
                // The tension block is filled only when the beam's axial force is positive.
                tensionAll.AddReplacementString(BCFStatString.v_NjRd, resultData.NjRd.ToString());
                // Tension, shear and the two slip checks pass false for the inclusive flag; every
                // other check passes true.
                tension = Verify(resultData.TensionConditionProportion, false);
                AddCheck(tensionAll, tension, BCFStatString.v_NjRd1, BCFStatString.v_arro1, BCFStatString.v_isCond1, BCFStatString.v_proport1);
                root.AddDynamicBlock(BCFStatString.TensionCapacityAll, tensionAll);
            }
            else if ((double)resultData.NB < 0)
            {
                // Compression, with the beam flange and web checks of the stiffened sides.
                StringReplacer compressionAll = new StringReplacer();
                // The compression branch runs only for a negative axial force, so an axial force
                // of exactly zero shows neither tension nor compression.
                compressionAll.AddReplacementString(BCFStatString.v_NcRd, ToText(resultData.NcRd));
                compressionAll.AddReplacementString(BCFStatString.v_FcwcRdup, ToText(resultData.FcwcRdup));
                compressionAll.AddReplacementString(BCFStatString.v_FcwcRdlow, ToText(resultData.FcwcRdlow));
                compression = Verify(resultData.CompressionConditionProportion, true);
                AddCheck(compressionAll, compression, BCFStatString.v_NNc, BCFStatString.v_arro8, BCFStatString.v_isCond8, BCFStatString.v_proport8);
                // Each stiffened side adds two blocks inside the compression block: the web
                // resistance and the side's own check. Check 9 belongs to the upper side and check
                // 10 to the lower.
                if (resultData.IsUpperStiffener)
                {
                    StringReplacer up = new StringReplacer();
                    up.AddReplacementString(BCFStatString.v_FcwbRdup, ToText(resultData.FcwbRdup));
                    compressionAll.AddDynamicBlock(BCFStatString.wbRdUpper, up);
                    StringReplacer compressUp = new StringReplacer();
                    compressUp.AddReplacementString(BCFStatString.v_Nupper, resultData.NcUpperRd.ToString());
                    compressUp.AddReplacementString(BCFStatString.v_FcwbRd1Up, resultData.FcWbRd1Up.ToString());
                    compressUp.AddReplacementString(BCFStatString.v_FcwbRd2Up, resultData.FcWbRd2Up.ToString());
                    compressUp.AddReplacementString(BCFStatString.v_FcwbRd3Up, resultData.FcWbRd3Up.ToString());
                    upper = Verify(resultData.CompressionUpperConditionProportion, true);
                    AddCheck(compressUp, upper, BCFStatString.v_NuFc, BCFStatString.v_arro9, BCFStatString.v_isCond9, BCFStatString.v_proport9);
                    compressionAll.AddDynamicBlock(BCFStatString.CompressUp, compressUp);
                }
                if (resultData.IsLowerStiffener)
                {
                    StringReplacer low = new StringReplacer();
                    low.AddReplacementString(BCFStatString.v_FcwbRdlow, ToText(resultData.FcwbRdlow));
                    compressionAll.AddDynamicBlock(BCFStatString.wbRdLower, low);
                    StringReplacer compressLow = new StringReplacer();
                    compressLow.AddReplacementString(BCFStatString.v_FcwbRdLow, resultData.FcWbRdLow.ToString());
                    compressLow.AddReplacementString(BCFStatString.v_Nlower, resultData.NcLowerRd.ToString());
                    compressLow.AddReplacementString(BCFStatString.v_FcwbRd1Low, resultData.FcWbRd1Low.ToString());
                    compressLow.AddReplacementString(BCFStatString.v_FcwbRd2Low, resultData.FcWbRd2Low.ToString());
                    compressLow.AddReplacementString(BCFStatString.v_FcwbRd3Low, resultData.FcWbRd3Low.ToString());
                    lower = Verify(resultData.CompressionLowerConditionProportion, true);
                    AddCheck(compressLow, lower, BCFStatString.v_NlFc, BCFStatString.v_arro10, BCFStatString.v_isCond10, BCFStatString.v_proport10);
                    compressionAll.AddDynamicBlock(BCFStatString.CompressLow, compressLow);
                }
                // The compression block is added after its stiffener sub-blocks have been filled.
                root.AddDynamicBlock(BCFStatString.CompresCapAll, compressionAll);
            }

            // Bending: the resistance of each bolt row, the lever arms and the joint's moment
            // resistance, then the moment with the axial force and the joint's stiffness.
            if ((double)resultData.MB != 0)
            {
                StringReplacer bendingAll = new StringReplacer();
                // Bending rows mirror the tension rows, but with their own key set (the ones
                // ending in 1, and the BWB, BWG and BN groups), plus the column flange group and
                // the column web value.
                for (int row = 0; row < resultData.BendingCapacityRows.Count; row++)
                {
                    BendingCapacityRow capacity = resultData.BendingCapacityRows[row];
                    StringReplacer rowBlock = new StringReplacer();
                    rowBlock.AddReplacementString(BCFStatString.v_n2, (row + 1).ToString());
                    rowBlock.AddReplacementString(BCFStatString.v_Mpl1fcRd, ToText(capacity.Mpl1fcRd));
                    rowBlock.AddReplacementString(BCFStatString.v_Mpl2fcRd, ToText(capacity.Mpl2fcRd));
                    rowBlock.AddReplacementString(BCFStatString.v_Mpl1epRd, ToText(capacity.Mpl1epRd));
                    rowBlock.AddReplacementString(BCFStatString.v_Mpl2epRd, ToText(capacity.Mpl2epRd));
                    rowBlock.AddReplacementString(BCFStatString.v_FT1fcRd11, ToText(capacity.Ft1fcRdT1));
                    rowBlock.AddReplacementString(BCFStatString.v_FT1fcRd21, ToText(capacity.Ft1fcRdT2));
                    rowBlock.AddReplacementString(BCFStatString.v_FT1fcRd31, ToText(capacity.Ft1fcRdT3));
                    rowBlock.AddReplacementString(BCFStatString.v_FT1epRd11, ToText(capacity.Ft1epRdT1));
                    rowBlock.AddReplacementString(BCFStatString.v_FT1epRd21, ToText(capacity.Ft1epRdT2));
                    rowBlock.AddReplacementString(BCFStatString.v_FT1epRd31, ToText(capacity.Ft1epRdT3));
                    rowBlock.AddReplacementString(BCFStatString.v_FtwcRd, ToText(capacity.FtwcRd));
                    if (capacity.FtwbRd != null && capacity.FtwbRd.IsPresent)
                    {
                        StringReplacer web = new StringReplacer();
                        web.AddReplacementString(BCFStatString.v_FtbwbRd, capacity.FtwbRd.ToString());
                        rowBlock.AddDynamicBlock(BCFStatString.BWB, web);
                    }
                    AddGroups(rowBlock, capacity.FtwbRdG, BCFStatString.BWG, BCFStatString.v_FtbwbRdg, BCFStatString.v_bwg);
                    AddGroups(rowBlock, capacity.Ft1RdG, BCFStatString.BN1G, BCFStatString.v_Ftbn1Rdg, BCFStatString.v_bn1g);
                    AddGroups(rowBlock, capacity.Ft2RdG, BCFStatString.BN2G, BCFStatString.v_Ftbn2Rdg, BCFStatString.v_bn2g);
                    AddGroups(rowBlock, capacity.FtfcRdG, BCFStatString.BNFCG, BCFStatString.v_FtbfcRdg, BCFStatString.v_fcg);
                    rowBlock.AddReplacementString(BCFStatString.v_BpRd2, ToText(capacity.BpRd));
                    rowBlock.AddReplacementString(BCFStatString.v_FcfdRD, ToText(capacity.FcFbRd));
                    rowBlock.AddReplacementString(BCFStatString.v_Ft1Rd1, ToText(capacity.Ft1Rd));
                    // The T and R resistances of a row get their own sub-blocks only when they
                    // exist. Each repeats the row number, so the sub-block can show which row it
                    // belongs to.
                    if (capacity.Ft1RdT != null)
                    {
                        StringReplacer rowT = new StringReplacer();
                        rowT.AddReplacementString(BCFStatString.v_Ft1RdT, capacity.Ft1RdT.ToString());
                        rowT.AddReplacementString(BCFStatString.v_n2, (row + 1).ToString());
                        rowBlock.AddDynamicBlock(BCFStatString.FtRdT, rowT);
                    }
                    if (capacity.Ft1RdR != null)
                    {
                        StringReplacer rowR = new StringReplacer();
                        rowR.AddReplacementString(BCFStatString.v_Ft1RdR, capacity.Ft1RdR.ToString());
                        rowR.AddReplacementString(BCFStatString.v_n2, (row + 1).ToString());
                        rowBlock.AddDynamicBlock(BCFStatString.FtRdR, rowR);
                    }
                    bendingAll.AddDynamicBlock(BCFStatString.BendingCapacity, rowBlock);
                }
                // When there is no next row, the note gets the NotNextRow message block.
                if (!resultData.isNextRow)
                {
                    StringReplacer nextRow = new StringReplacer();
                    nextRow.AddReplacementString(BCFStatString.v_NotNextRow, Resources.NotNextRow);
                    bendingAll.AddDynamicBlock(BCFStatString.NextRow, nextRow);
                }
                // One TensForces block per row, with the row's lever arm and tension force,
                // numbered from 1.
                for (int row = 0; row < resultData.TensionForcesInRows.Count; row++)
                {
                    StringReplacer force = new StringReplacer();
                    force.AddReplacementString(BCFStatString.t_num, (row + 1).ToString());
                    force.AddReplacementString(BCFStatString.t_hjVal, ToText(resultData.TensionForcesInRows[row].Hj));
                    force.AddReplacementString(BCFStatString.t_FtjVal, ToText(resultData.TensionForcesInRows[row].FtjRd));
                    bendingAll.AddDynamicBlock(BCFStatString.TensForces, force);
                }
                bendingAll.AddReplacementString(BCFStatString.v_FtwcRd, ToText(resultData.FtwcRd));
                bendingAll.AddReplacementString(BCFStatString.v_FcwcRd, resultData.FcwcRd.ToString());
                bendingAll.AddReplacementString(BCFStatString.v_FcfbRd, ToText(resultData.FcfbRd));
                bendingAll.AddReplacementString(BCFStatString.v_FfcRd, ToText(resultData.FfcRd));
                bendingAll.AddReplacementString(BCFStatString.v_FminRd, resultData.FminRd.ToString());
                bendingAll.AddReplacementString(BCFStatString.v_MjRd, resultData.MjRd.ToString());
                // The bending check is shown whenever the moment is nonzero, whatever the sign of
                // the moment.
                bending = Verify(resultData.BendingConditionProportion, true);
                AddCheck(bendingAll, bending, BCFStatString.v_MjRd1, BCFStatString.v_arro2, BCFStatString.v_isCond2, BCFStatString.v_proport2);
                root.AddDynamicBlock(BCFStatString.BendingCap, bendingAll);

                // The combined moment and axial force check needs both a moment and a nonzero
                // axial force. Without the axial force, mPlusN keeps its default check.
                if ((double)resultData.NB != 0)
                {
                    StringReplacer mn = new StringReplacer();
                    mPlusN = Verify(resultData.NMConditionProportion, true);
                    AddCheck(mn, mPlusN, BCFStatString.v_MplusN, BCFStatString.v_arro3, BCFStatString.v_isCond3, BCFStatString.v_proport3);
                    root.AddDynamicBlock(BCFStatString.MNCond, mn);
                }
                // The stiffness section is added only together with bending; AddStiffness also
                // leaves it out when the result has no coefficients.
                AddStiffness(root);
            }

            // Shear: the resistance of each bolt row, then the slip checks of categories B and C.
            if ((double)resultData.VB != 0)
            {
                StringReplacer shearAll = new StringReplacer();
                shearAll.AddReplacementString(BCFStatString.v_conCat1, resultData.ConCat.ToString());
                shearAll.AddReplacementString(BCFStatString.v_bLf, ToText(resultData.BLf));
                // A null list of row capacities is guarded here and simply adds no rows.
                for (int row = 0; resultData.ShearCapacityOfRows != null && row < resultData.ShearCapacityOfRows.Count; row++)
                {
                    StringReplacer rowBlock = new StringReplacer();
                    rowBlock.AddReplacementString(BCFStatString.v_n3, (row + 1).ToString());
                    rowBlock.AddReplacementString(BCFStatString.v_FvnRd1, ToText(resultData.ShearCapacityOfRows[row].FvnRd1));
                    rowBlock.AddReplacementString(BCFStatString.v_FvnRd2, ToText(resultData.ShearCapacityOfRows[row].FvnRd2));
                    rowBlock.AddReplacementString(BCFStatString.v_FvnRd3, ToText(resultData.ShearCapacityOfRows[row].FvnRd3));
                    shearAll.AddDynamicBlock(BCFStatString.CapRow, rowBlock);
                }
                shearAll.AddReplacementString(BCFStatString.v_VjRd, resultData.VjRd.ToString());
                shear = Verify(resultData.ShearConditionProportion, false);
                AddCheck(shearAll, shear, BCFStatString.v_VjRd1, BCFStatString.v_arro4, BCFStatString.v_isCond4, BCFStatString.v_proport4);
                // Category A has no slip checks. B adds the slip data and the check at
                // serviceability, check 5. C adds those and the net section check, check 17.
                if (resultData.ConCat != ConnectionShearCategory.A)
                {
                    StringReplacer slipData = new StringReplacer();
                    slipData.AddReplacementString(BCFStatString.v_conCat2, resultData.ConCat.ToString());
                    slipData.AddReplacementString(BCFStatString.v_Ks, ToText(resultData.SlKs));
                    slipData.AddReplacementString(BCFStatString.v_M, ToText(resultData.SlΜ));
                    slipData.AddReplacementString(BCFStatString.v_FpC, ToText(resultData.SlFpC));
                    slipData.AddReplacementString(BCFStatString.v_VsRdser, ToText(resultData.SlVsRdSer));
                    shearAll.AddDynamicBlock(BCFStatString.SlipBC, slipData);
                    StringReplacer slipCheck = new StringReplacer();
                    slip = Verify(resultData.SlipControlConditionProportion, false);
                    AddCheck(slipCheck, slip, BCFStatString.v_VsRdser1, BCFStatString.v_arro5, BCFStatString.v_isCond5, BCFStatString.v_proport5);
                    shearAll.AddDynamicBlock(BCFStatString.SlipVeriBC, slipCheck);
                    if (resultData.ConCat == ConnectionShearCategory.C)
                    {
                        StringReplacer netData = new StringReplacer();
                        netData.AddReplacementString(BCFStatString.v_NnetRd, ToText(resultData.SlNnetRd));
                        shearAll.AddDynamicBlock(BCFStatString.SlipC, netData);
                        StringReplacer netCheck = new StringReplacer();
                        slipC = Verify(resultData.SlipControlConditionProportionC, false);
                        AddCheck(netCheck, slipC, BCFStatString.v_VVnetRd, BCFStatString.v_arro17, BCFStatString.v_isCond17, BCFStatString.v_proport17);
                        shearAll.AddDynamicBlock(BCFStatString.SlipVeriC, netCheck);
                    }
                }
                root.AddDynamicBlock(BCFStatString.ShearCap, shearAll);
            }

            // Welds of the beam to the end plate: the two stress conditions.
            root.AddReplacementString(BCFStatString.v_Aw, resultData.WAw.ToString());
            // The beam-to-plate weld values are written to the root for every connection, as are
            // the two weld checks after them.
            root.AddReplacementString(BCFStatString.v_Awy, resultData.WAwy.ToString());
            root.AddReplacementString(BCFStatString.v_lwy, resultData.WIwy.ToString());
            root.AddReplacementString(BCFStatString.v_operp, resultData.WTperp.ToString());
            root.AddReplacementString(BCFStatString.v_Tpar, resultData.WTpar.ToString());
            root.AddReplacementString(BCFStatString.v_Bw, resultData.Bw.ToString());
            root.AddReplacementString(BCFStatString.v_force1, resultData.WVarSqrt.ToString());
            root.AddReplacementString(BCFStatString.v_force2, resultData.WFuBwYm2.ToString());
            // Both weld checks write into the root with no ratio key, only arrow, condition and
            // percentage. They are checks 6 and 7 of the critical list.
            Check weld1 = Verify(resultData.WeldsConditionProportion2, true);
            AddCheck(root, weld1, null, BCFStatString.v_arro6, BCFStatString.v_isCond6, BCFStatString.v_proport6);
            root.AddReplacementString(BCFStatString.v_force3, resultData.WTperp.ToString());
            root.AddReplacementString(BCFStatString.v_force4, resultData.WFuYm2.ToString());
            Check weld2 = Verify(resultData.WeldsConditionProportion1, true);
            AddCheck(root, weld2, null, BCFStatString.v_arro7, BCFStatString.v_isCond7, BCFStatString.v_proport7);

            // The members' own resistances to the forces at the joint: beam, column above and
            // column below.
            StringReplacer beamChecks = new StringReplacer();
            // The beam's member checks use the plain numbers 13 to 16 for their keys. The upper
            // and lower column use the same numbers prefixed with 2 and 3.
            AddMemberCheck(beamChecks, critical, resultData.NB, resultData.MB, resultData.VB,
                resultData.NbNtRdProportion, resultData.NbNcRdProportion, resultData.MbMcRdProportion, resultData.VbVcRdProportion,
                new[] { BCFStatString.AddVeriNNt, BCFStatString.AddVeriNNc, BCFStatString.AddVeriM, BCFStatString.AddVeriV },
                new[] { "13", "14", "15", "16" }, new[] { BCFStatString.Crit13, BCFStatString.Crit14, BCFStatString.Crit15, BCFStatString.Crit16 });
            root.AddDynamicBlock(BCFStatString.AddVeriBeam, beamChecks);
            StringReplacer columnUpChecks = new StringReplacer();
            // The upper column goes through the same four checks with its own forces, so for
            // example its moment check writes to force215, arro215 and isCond215.
            AddMemberCheck(columnUpChecks, critical, resultData.NCU, resultData.MCU, resultData.VCU,
                resultData.NcuNtRdProportion, resultData.NcuNcRdProportion, resultData.McuMcRdProportion, resultData.VcuVcRdProportion,
                new[] { BCFStatString.AddVeriNcuNt, BCFStatString.AddVeriNcuNc, BCFStatString.AddVeriMcuMc, BCFStatString.AddVeriVcuVc },
                new[] { "213", "214", "215", "216" }, new[] { BCFStatString.Crit213, BCFStatString.Crit214, BCFStatString.Crit215, BCFStatString.Crit216 });
            root.AddDynamicBlock(BCFStatString.AddVeriColUp, columnUpChecks);
            StringReplacer columnLowChecks = new StringReplacer();
            AddMemberCheck(columnLowChecks, critical, resultData.NCL, resultData.MCL, resultData.VCL,
                resultData.NclNtRdProportion, resultData.NclNcRdProportion, resultData.MclMcRdProportion, resultData.VclVcRdProportion,
                new[] { BCFStatString.AddVeriNclNt, BCFStatString.AddVeriNclNc, BCFStatString.AddVeriMclMc, BCFStatString.AddVeriVclVc },
                new[] { "313", "314", "315", "316" }, new[] { BCFStatString.Crit313, BCFStatString.Crit314, BCFStatString.Crit315, BCFStatString.Crit316 });
            root.AddDynamicBlock(BCFStatString.AddVeriColLow, columnLowChecks);

            // Summary tables of the joint's checks against the forces.
            if ((double)resultData.NB > 0)
                AddSummary(root, BCFStatString.SummTab_Tens, BCFStatString.v_NodBeamForc_N, resultData.NB, BCFStatString.v_NjRd, resultData.NjRd, BCFStatString.v_proport1, tension);
            else if ((double)resultData.NB < 0)
                AddSummary(root, BCFStatString.SummTab_Compres, BCFStatString.v_NodBeamForc_N, resultData.NB, BCFStatString.v_NcRd, resultData.NcRd, BCFStatString.v_proport8, compression);
            // The summaries repeat the joint checks under the same conditions as their sections
            // above. A zero force therefore leaves out both the section and its summary.
            if ((double)resultData.MB != 0)
            {
                AddSummary(root, BCFStatString.SummTab_Bend, BCFStatString.v_NodBeamForc_M, resultData.MB, BCFStatString.v_MjRd, resultData.MjRd, BCFStatString.v_proport2, bending);
                // The M+N summary reuses the moment and the moment resistance. Only its percentage
                // and colour come from the combined check.
                if ((double)resultData.NB != 0)
                    AddSummary(root, BCFStatString.SummTab_MN, BCFStatString.v_NodBeamForc_M, resultData.MB, BCFStatString.v_MjRd, resultData.MjRd, BCFStatString.v_proport3, mPlusN);
            }
            if ((double)resultData.VB != 0)
                AddSummary(root, BCFStatString.SummTab_Shear, BCFStatString.v_NodBeamForc_V, resultData.VB, BCFStatString.v_VjRd, resultData.VjRd, BCFStatString.v_proport4, shear);

            // The eleven joint checks are inserted at fixed positions 0 to 10, so they lead the
            // list in this order. The web shear check and the member checks that were appended
            // earlier follow them.
            critical.Insert(0, new KeyValuePair<string, Check>(BCFStatString.Crit1, tension));
            critical.Insert(1, new KeyValuePair<string, Check>(BCFStatString.Crit8, compression));
            critical.Insert(2, new KeyValuePair<string, Check>(BCFStatString.Crit9, upper));
            critical.Insert(3, new KeyValuePair<string, Check>(BCFStatString.Crit10, lower));
            critical.Insert(4, new KeyValuePair<string, Check>(BCFStatString.Crit2, bending));
            critical.Insert(5, new KeyValuePair<string, Check>(BCFStatString.Crit3, mPlusN));
            critical.Insert(6, new KeyValuePair<string, Check>(BCFStatString.Crit4, shear));
            critical.Insert(7, new KeyValuePair<string, Check>(BCFStatString.Crit5, slip));
            critical.Insert(8, new KeyValuePair<string, Check>(BCFStatString.Crit6, weld1));
            critical.Insert(9, new KeyValuePair<string, Check>(BCFStatString.Crit7, weld2));
            critical.Insert(10, new KeyValuePair<string, Check>(BCFStatString.Crit5C, slipC));

            // The verdict of the whole connection, then the checks that failed.
            bool allOk = critical.TrueForAll(check => check.Value.Ok);
            // With the web shear check and the eleven joint checks always in the list, it is never
            // empty when TrueForAll runs. The verdict text is coloured green or red to match.
            root.AddReplacementString(BCFStatString.v_conectVeri, allOk ? Resources.ConnectionSatisfied : Resources.ConnectionNotSatisfied, allOk ? Check.GreenColor : Check.RedColor);
            // The critical section is built only when at least one check fails. The empty marker
            // block switches that section on in the template.
            if (!allOk)
            {
                StringReplacer marker = new StringReplacer();
                marker.AddReplacementString(BCFStatString.v_isCritical, string.Empty);
                root.AddDynamicBlock(BCFStatString.isCritical, marker);
                foreach (KeyValuePair<string, Check> check in critical)
                {
                    // Passing checks are skipped, so each critical block appears only for a check
                    // that failed.
                    if (check.Value.Ok)
                        continue;
                    StringReplacer row = new StringReplacer();
                    // Every failing check writes its ratio, arrow, condition and percentage under
                    // the shared keys ending in 11. It goes into the block named by its list key,
                    // so the template places each one in its own block.
                    row.AddReplacementString(BCFStatString.v_NjRd11, check.Value.Ratio.ToString());
                    row.AddReplacementString(BCFStatString.v_arro11, check.Value.Arrow);
                    row.AddReplacementString(BCFStatString.v_isCond11, check.Value.Condition, check.Value.Color);
                    row.AddReplacementString(BCFStatString.v_proport11, check.Value.Percent, check.Value.Color);
                    root.AddDynamicBlock(check.Key, row);
                }
            }

            // Warnings are added only when the list exists and is not empty.
            if (resultData.colWarning != null && resultData.colWarning.Count != 0)
            {
                StringReplacer warnings = new StringReplacer();
                for (int index = 0; index < resultData.colWarning.Count; index++)
                {
                    StringReplacer warning = new StringReplacer();
                    // Each message gets a number prefix formatted from Nul0, counting from 1. The
                    // second warning is prefixed with the format applied to 2.
                    warning.AddReplacementString(BCFStatString.v_WarningMessage, string.Concat(string.Format(BCFStatString.Nul0, index + 1), resultData.colWarning[index]));
                    warnings.AddDynamicBlock(BCFStatString.WarMes, warning);
                }
                root.AddDynamicBlock(BCFStatString.WarningsCap, warnings);
            }

            // The ratio flag and the project's calculated state are set only after the whole note
            // has been built.
            issueData.IsBCFRatio = true;
            App.mainProject.Data.IsCalculated = true;
            return root;
        }

        /// <summary>
        /// Eleven values of one profile, each under the key at the same position in the list; the
        /// numeric ones are turned into text with ToString.
        /// </summary>
        private static void AddProfile(StringReplacer sr, ProfileResultData profile, string section, string material, string height, string width,
            string web, string flange, string area, string length, string fy, string w, string wpl)
        {
            sr.AddReplacementString(section, profile.SectionName);
            sr.AddReplacementString(material, profile.MaterialName);
            sr.AddReplacementString(height, profile.Hb1.ToString());
            sr.AddReplacementString(width, profile.Wb1.ToString());
            sr.AddReplacementString(web, profile.Twb1.ToString());
            sr.AddReplacementString(flange, profile.Tfb1.ToString());
            sr.AddReplacementString(area, profile.Ab.ToString());
            sr.AddReplacementString(length, profile.Lby.ToString());
            sr.AddReplacementString(fy, profile.Fyb.ToString());
            sr.AddReplacementString(w, profile.WyMin.ToString());
            sr.AddReplacementString(wpl, profile.WplyMin.ToString());
        }

        /// <summary>
        /// The six stiffener values go under the keys passed in. The upper and lower stiffener
        /// share this helper with their own keys.
        /// </summary>
        private static void AddStiffener(StringReplacer sr, StiffenersResultData stiffener, string h, string l, string tw, string angle, string tf, string bf)
        {
            sr.AddReplacementString(h, stiffener.Hsl.ToString());
            sr.AddReplacementString(l, stiffener.Lsl.ToString());
            sr.AddReplacementString(tw, stiffener.Twsl.ToString());
            sr.AddReplacementString(angle, stiffener.Angle.ToString());
            sr.AddReplacementString(tf, stiffener.Tfsl.ToString());
            sr.AddReplacementString(bf, stiffener.Bfsl.ToString());
        }

        /// <summary>
        /// The effective lengths of the T-stubs, one row each; the column flange's table has the
        /// same keys with "1" appended.
        /// </summary>
        private static void AddEffectiveLengths(StringReplacer root, string blockName, List<EffLengthRow> rows, bool column)
        {
            StringReplacer block = new StringReplacer();
            // For the column table every value key gets "1" appended, and the row number uses its
            // own key. The same EffLengthRow fields fill both tables.
            string suffix = column ? "1" : string.Empty;
            for (int index = 0; rows != null && index < rows.Count; index++)
            {
                EffLengthRow row = rows[index];
                StringReplacer line = new StringReplacer();
                // The row numbers shown start at 1, so the first entry of the list is row 1.
                line.AddReplacementString(column ? BCFStatString.t_num11 : BCFStatString.t_num1, (index + 1).ToString());
                line.AddReplacementString(BCFStatString.t_m + suffix, ToText(row.M));
                line.AddReplacementString(BCFStatString.t_mx + suffix, ToText(row.Mx));
                line.AddReplacementString(BCFStatString.t_e + suffix, ToText(row.E));
                line.AddReplacementString(BCFStatString.t_ex + suffix, ToText(row.Ex));
                line.AddReplacementString(BCFStatString.t_p + suffix, ToText(row.P));
                line.AddReplacementString(BCFStatString.t_Leff_cp + suffix, ToText(row.LEffCp));
                line.AddReplacementString(BCFStatString.t_Leff_nc + suffix, ToText(row.LEffNc));
                line.AddReplacementString(BCFStatString.t_Leff_1 + suffix, ToText(row.LEff1));
                line.AddReplacementString(BCFStatString.t_Leff_2 + suffix, ToText(row.LEff2));
                line.AddReplacementString(BCFStatString.t_Leff_cp_g + suffix, ToText(row.LEffCpG));
                line.AddReplacementString(BCFStatString.t_Leff_nc_g + suffix, ToText(row.LEffNcG));
                line.AddReplacementString(BCFStatString.t_Leff_1_g + suffix, ToText(row.LEff1G));
                line.AddReplacementString(BCFStatString.t_Leff_2_g + suffix, ToText(row.LEff2G));
                // Each row is added to the table block with no block name; the table itself is
                // added under blockName once the loop ends. A null or empty list still adds an
                // empty table.
                block.AddDynamicBlock(line);
            }
            root.AddDynamicBlock(blockName, block);
        }

        private static void AddGroups(StringReplacer row, List<GroupCapacityRow> groups, string blockName, string valueKey, string numKey)
        {
            // A null list of groups adds nothing. Otherwise one named block per group holds the
            // group's value and its number.
            for (int index = 0; groups != null && index < groups.Count; index++)
            {
                StringReplacer group = new StringReplacer();
                group.AddReplacementString(valueKey, ToText(groups[index].Value));
                group.AddReplacementString(numKey, groups[index].Num);
                row.AddDynamicBlock(blockName, group);
            }
        }

        /// <summary>
        /// The stiffness of the joint: the stiffness coefficients of its components and rows, the
        /// equivalent lever arm and the initial and secant stiffness with their limits.
        /// </summary>
        private void AddStiffness(StringReplacer root)
        {
            RigidCoefficients coefficients = resultData.RigidCoeffs;
            // Without coefficients the whole stiffness block is left out; bending still shows its
            // other sections.
            if (coefficients == null)
                return;
            StringReplacer stiffness = new StringReplacer();
            AddCoefficient(stiffness, coefficients.k1Infinity, coefficients.k1, BCFStatString.v_k1, BCFStatString.k1_Normal, BCFStatString.k1_Infinity);
            AddCoefficient(stiffness, coefficients.k2Infinity, coefficients.k2, BCFStatString.v_k2, BCFStatString.k2_Normal, BCFStatString.k2_Infinity);
            AddCoefficient(stiffness, coefficients.k3Infinity, coefficients.k3, BCFStatString.v_k3, BCFStatString.k3_Normal, BCFStatString.k3_Infinity);
            stiffness.AddReplacementString(BCFStatString.v_k10, ToText(coefficients.k10));
            StringReplacer rows = new StringReplacer();
            // One row of k3, k4, k5 and the effective values per entry in CoefficientsRow. A null
            // list leaves the row table empty.
            for (int index = 0; coefficients.CoefficientsRow != null && index < coefficients.CoefficientsRow.Count; index++)
            {
                RigidCoefficientsRow row = coefficients.CoefficientsRow[index];
                StringReplacer line = new StringReplacer();
                line.AddReplacementString(BCFStatString.t_num, (index + 1).ToString());
                // The lever arm comes from the tension force rows at the same index. When that
                // list is shorter, the row is written without its lever arm.
                if (index < resultData.TensionForcesInRows.Count)
                    line.AddReplacementString(BCFStatString.t_hjVal, ToText(resultData.TensionForcesInRows[index].Hj));
                line.AddReplacementString(BCFStatString.t_k3j, ToText(row.k3));
                line.AddReplacementString(BCFStatString.t_k4j, ToText(row.k4));
                line.AddReplacementString(BCFStatString.t_k5j, ToText(row.k5));
                line.AddReplacementString(BCFStatString.t_keffj, ToText(row.keff));
                line.AddReplacementString(BCFStatString.t_keffj_hj, ToText(row.keff_h));
                line.AddReplacementString(BCFStatString.t_keffj_hjhj, ToText(row.keff_hh));
                rows.AddDynamicBlock(line);
            }
            stiffness.AddDynamicBlock(BCFStatString.Coeffs_ki, rows);
            stiffness.AddReplacementString(BCFStatString.v_zeq, resultData.zeq.ToString());
            stiffness.AddReplacementString(BCFStatString.v_keq, resultData.keq.ToString());
            stiffness.AddReplacementString(BCFStatString.v_mikro, resultData.mikro.ToString());
            // The initial and secant stiffness use the same helper as the coefficients. A positive
            // infinity selects the infinity block, where no value is written.
            AddCoefficient(stiffness, double.IsPositiveInfinity(resultData.Sjini), resultData.Sjini, BCFStatString.v_Sjini, BCFStatString.Sjini_Normal, BCFStatString.Sjini_Infinity);
            AddCoefficient(stiffness, double.IsPositiveInfinity(resultData.Sj), resultData.Sj, BCFStatString.v_Sj, BCFStatString.Sj_Normal, BCFStatString.Sj_Infinity);
            stiffness.AddReplacementString(BCFStatString.v_Sjpinn, resultData.Sjpinn.ToString());
            stiffness.AddReplacementString(BCFStatString.v_Sjrig, resultData.Sjrig.ToString());
            root.AddDynamicBlock(BCFStatString.ConnStiff, stiffness);
        }

        /// <summary>
        /// An infinite coefficient shows its own block; a finite one shows its value.
        /// </summary>
        private static void AddCoefficient(StringReplacer sr, bool infinite, ResultDouble value, string key, string normalBlock, string infinityBlock)
        {
            StringReplacer block = new StringReplacer();
            // An infinite coefficient gets an empty block, so its template block shows only its
            // fixed text.
            if (!infinite)
                block.AddReplacementString(key, ToText(value));
            sr.AddDynamicBlock(infinite ? infinityBlock : normalBlock, block);
        }

        /// <summary>
        /// A member's resistance checks: the axial force in tension or compression and, where they
        /// act, the moment and the shear force. Failing ones are kept for the critical list.
        /// </summary>
        private void AddMemberCheck(StringReplacer sr, List<KeyValuePair<string, Check>> critical, ResultDouble n, ResultDouble m, ResultDouble v,
            ResultDouble nt, ResultDouble nc, ResultDouble mc, ResultDouble vc, string[] blocks, string[] numbers, string[] criticalBlocks)
        {
            // The axial check is chosen by sign: tension for positive and compression for
            // negative. A zero force adds no axial row, and moment and shear rows appear only when
            // their force is nonzero.
            if ((double)n > 0)
                AddMemberRow(sr, critical, nt, blocks[0], numbers[0], criticalBlocks[0]);
            else if ((double)n < 0)
                AddMemberRow(sr, critical, nc, blocks[1], numbers[1], criticalBlocks[1]);
            if ((double)m != 0)
                AddMemberRow(sr, critical, mc, blocks[2], numbers[2], criticalBlocks[2]);
            if ((double)v != 0)
                AddMemberRow(sr, critical, vc, blocks[3], numbers[3], criticalBlocks[3]);
        }

        private void AddMemberRow(StringReplacer sr, List<KeyValuePair<string, Check>> critical, ResultDouble ratio, string block, string number, string criticalBlock)
        {
            StringReplacer row = new StringReplacer();
            Check check = Verify(ratio, true);
            // The keys are built from the number, so number "13" writes force13, arro13 and
            // isCond13. No percentage key is passed.
            AddCheck(row, check, "force" + number, "arro" + number, "isCond" + number, null);
            sr.AddDynamicBlock(block, row);
            // Every member check goes into the critical list, pass or fail; the verdict in
            // CreateReplacer filters them later.
            critical.Add(new KeyValuePair<string, Check>(criticalBlock, check));
        }

        private static void AddSummary(StringReplacer root, string blockName, string forceKey, ResultDouble force, string resistanceKey, ResultDouble resistance,
            string percentKey, Check check)
        {
            StringReplacer summary = new StringReplacer();
            summary.AddReplacementString(forceKey, force.ToString());
            summary.AddReplacementString(resistanceKey, ToText(resistance));
            // The percentage carries the check's colour. For a check that never ran, this is
            // whatever the parameterless ReportCheck holds.
            summary.AddReplacementString(percentKey, check.Percent, check.Color);
            root.AddDynamicBlock(blockName, summary);
        }

        /// <summary>
        /// The verdict of one check; each check raises the issue's ratio to its own.
        /// </summary>
        private Check Verify(ResultDouble ratio, bool inclusive)
        {
            // Every check in this report goes through here, so each one raises the issue ratio.
            // For checks of 0.4, 0.9 and 0.7 the ratio ends at 0.9.
            Check check = new Check(ratio, inclusive, lowerSign, greaterSign, equalSign);
            issueData.BCFRatio = Math.Max(issueData.BCFRatio, check.Value);
            return check;
        }

        private static void AddCheck(StringReplacer sr, Check check, string ratioKey, string arrowKey, string conditionKey, string percentKey)
        {
            check.AddTo(sr, ratioKey, arrowKey, conditionKey, percentKey);
        }

        /// <summary>
        /// All resistances that need the shared report formatting pass through ReportCheck.ToText.
        /// Values written with ToString skip it.
        /// </summary>
        private static string ToText(ResultDouble value)
        {
            return Check.ToText(value);
        }
    }
}
