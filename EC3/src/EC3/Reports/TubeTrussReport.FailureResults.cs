/*
 * Writes failure-check result blocks for three truss diagonals into a report: brace failure
 * (force, moment, and the two together), chord shear (force), chord side wall buckling (force) and
 * chord side wall crushing (moment). Each method works on the StringReplacer it is given. It
 * returns early when its failure count in resultData is zero or less. Otherwise it loops over the
 * three diagonals and maps each one to an array slot and a displayed number. For every check whose
 * resistance entry has Exist set, it fills a new StringReplacer and attaches it as a dynamic
 * block. The resistance arrays in resultData and the matching checkNRemark/checkNState arrays
 * share one slot index.
 */
using BraveRex.Reporting;
using EC3.Data;

namespace EC3.Reports
{
    ///<summary> Tube Truss reports </summary>
    public partial class TubeTrussReport
    {
        /// <summary>
        /// Adds up to three blocks per diagonal for brace failure: axial force, bending moment, and
        /// the combined force-and-moment check. Which blocks appear depends only on the Exist flags
        /// of NRdBF and MRdBF at that diagonal's slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddBraceFailureResults(StringReplacer report)
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2792))
                return;
            // Nothing is written only when both counts are zero or negative; one positive count is
            // enough to go on to the loop.
            if (this.resultData.nForceBraceFailure <= 0 && this.resultData.nMomentBraceFailure <= 0)
                return;

            // index selects the slot in the resistance and check arrays, and number is the
            // diagonal number formatted into the report keys. The switch sets both on every pass,
            // so these starting values are never used for output.
            byte index = 0;
            byte number = 0;
            double force = 0d;
            double moment = 0d;
            // Worked mapping: pass 0 reads slot 1 and labels it diagonal 1, pass 1 reads slot 0 as
            // diagonal 2, and pass 2 reads slot 2 as diagonal 3. Slot order and displayed order
            // therefore differ for the first two diagonals.
            for (byte diagonal = 0; diagonal < 3; diagonal++)
            {
                switch (diagonal)
                {
                    case 0:
                        index = 1;
                        number = 1;
                        // Diagonal 1 reads its force and moment through GetN1Ed and GetM1Ed. The other
                        // cases read their own sources for the same report slot.
                        force = ToDouble(GetN1Ed(this.resultData));
                        moment = ToDouble(GetM1Ed(this.resultData));
                        break;
                    case 1:
                        index = 0;
                        number = 2;
                        force = ToDouble(GetN2Ed(this.resultData));
                        // This moment is cast straight from GetM2Ed as ResultDouble, without passing
                        // through ToDouble like the other diagonals.
                        moment = (double)(ResultDouble)GetM2Ed(this.resultData);
                        break;
                    case 2:
                        index = 2;
                        number = 3;
                        force = ToDouble(GetN3Ed(this.resultData));
                        moment = ToDouble(GetM3Ed(this.resultData));
                        break;
                }

                // The force block pairs the design force with NRdBF at the same slot. With number
                // 2, every key template is filled with "2" while the values come from slot 0.
                if (this.resultData.NRdBF[index].Exist)
                {
                    StringReplacer forceReplacer = new StringReplacer();
                    AddReplacementString(forceReplacer, FormatOne(TubeTrussStatString.v_NiEd, number.ToString()), force.ToString(), null);
                    AddReplacementString(forceReplacer, string.Format(TubeTrussStatString.v_NRd_BF, number.ToString()), this.resultData.NRdBF[index].ToString(), null);
                    // Only the proportion line passes a state, taken from check4State; the value
                    // lines pass null for it.
                    AddReplacementString(forceReplacer, FormatOne(TubeTrussStatString.v_propDiagForce_BF, number.ToString()), this.check4Remark[index], this.check4State[index]);
                    // A fresh replacer for each block keeps the values of one diagonal out of
                    // another's block. The block name is IsDiagForce_BF formatted with the
                    // diagonal number.
                    AddDynamicBlock(report, FormatOne(TubeTrussStatString.IsDiagForce_BF, number.ToString()), forceReplacer);
                }

                // The moment block mirrors the force block, using MRdBF and the check5 remark and
                // state at the same slot.
                if (this.resultData.MRdBF[index].Exist)
                {
                    StringReplacer momentReplacer = new StringReplacer();
                    AddReplacementString(momentReplacer, FormatOne(TubeTrussStatString.v_MiEd, number.ToString()), moment.ToString(), null);
                    AddReplacementString(momentReplacer, FormatOne(TubeTrussStatString.v_MRd_BF, number.ToString()), this.resultData.MRdBF[index].ToString(), null);
                    AddReplacementString(momentReplacer, FormatOne(TubeTrussStatString.v_propDiagMoment_BF, number.ToString()), this.check5Remark[index], this.check5State[index]);
                    AddDynamicBlock(report, FormatOne(TubeTrussStatString.IsDiagMoment_BF, number.ToString()), momentReplacer);
                }

                // The combined block needs both resistances. It repeats the force, the moment and
                // both resistances in its own replacer and takes its remark and state from check6.
                if (this.resultData.NRdBF[index].Exist && this.resultData.MRdBF[index].Exist)
                {
                    StringReplacer combinedReplacer = new StringReplacer();
                    AddReplacementString(combinedReplacer, FormatOne(TubeTrussStatString.v_NiEd, number.ToString()), force.ToString(), null);
                    AddReplacementString(combinedReplacer, string.Format(TubeTrussStatString.v_MiEd, number.ToString()), moment.ToString(), null);
                    AddReplacementString(combinedReplacer, string.Format(TubeTrussStatString.v_NRd_BF, number.ToString()), this.resultData.NRdBF[index].ToString(), null);
                    AddReplacementString(combinedReplacer, FormatOne(TubeTrussStatString.v_MRd_BF, number.ToString()), this.resultData.MRdBF[index].ToString(), null);
                    AddReplacementString(combinedReplacer, FormatOne(TubeTrussStatString.v_propDiagForceMoment_BF, number.ToString()), this.check6Remark[index], this.check6State[index]);
                    AddDynamicBlock(report, FormatOne(TubeTrussStatString.IsDiagForceMoment_BF, number.ToString()), combinedReplacer);
                }
            }
        }

        /// <summary>
        /// Adds one chord shear block per diagonal, comparing the design force with NRdCHS and
        /// using the check10 remark and state at the same slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddChordShearFailureResults(StringReplacer report)
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2796))
                return;
            // A zero or negative chord shear count means there are no results of this kind, so no
            // block is added.
            if (this.resultData.nForceChordShearFailure <= 0)
                return;

            byte index = 0;
            byte number = 0;
            double force = 0d;
            // Diagonals map to slots as in the brace method: pass 0 goes to slot 1, pass 1 to slot
            // 0 and pass 2 to slot 2, shown as diagonals 1, 2 and 3.
            for (byte diagonal = 0; diagonal < 3; diagonal++)
            {
                switch (diagonal)
                {
                    case 0:
                        index = 1;
                        number = 1;
                        force = ToDouble(GetN1Ed(this.resultData));
                        break;
                    case 1:
                        index = 0;
                        number = 2;
                        force = ToDouble(GetN2Ed(this.resultData));
                        break;
                    case 2:
                        index = 2;
                        number = 3;
                        force = ToDouble(GetN3Ed(this.resultData));
                        break;
                }

                // A diagonal whose NRdCHS entry does not exist is skipped, so the report can hold
                // fewer than three chord shear blocks.
                if (this.resultData.NRdCHS[index].Exist)
                {
                    StringReplacer forceReplacer = new StringReplacer();
                    AddReplacementString(forceReplacer, string.Format(TubeTrussStatString.v_NiEd, number.ToString()), force.ToString(), null);
                    AddReplacementString(forceReplacer, FormatOne(TubeTrussStatString.v_NRd_CHS, number.ToString()), this.resultData.NRdCHS[index].ToString(), null);
                    forceReplacer.AddReplacementString((string)FormatOne(TubeTrussStatString.v_propDiagForce_CHS, number.ToString()), this.check10Remark[index], this.check10State[index]);
                    AddDynamicBlock(report, FormatOne(TubeTrussStatString.IsDiagForce_CHS, number.ToString()), forceReplacer);
                }
            }
        }

        /// <summary>
        /// Adds one chord side wall buckling block per diagonal, comparing the design force with
        /// NRdCHSWB and using the check11 remark and state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddChordSideWallBucklingResults(StringReplacer report)
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2800))
                return;
            // Nothing is added when the side wall buckling count is zero or negative.
            if (this.resultData.nForceChordSideWallBuckling <= 0)
                return;

            byte index = 0;
            byte number = 0;
            double force = 0d;
            // The same diagonal-to-slot mapping as the other methods keeps NRdCHSWB and the
            // check11 arrays aligned with the displayed diagonal number.
            for (byte diagonal = 0; diagonal < 3; diagonal++)
            {
                switch (diagonal)
                {
                    case 0:
                        index = 1;
                        number = 1;
                        force = ToDouble(GetN1Ed(this.resultData));
                        break;
                    case 1:
                        index = 0;
                        number = 2;
                        force = ToDouble(this.resultData.N2Ed);
                        break;
                    case 2:
                        index = 2;
                        number = 3;
                        force = ToDouble(GetN3Ed(this.resultData));
                        break;
                }

                // Only diagonals with an existing NRdCHSWB entry get a block.
                if (this.resultData.NRdCHSWB[index].Exist)
                {
                    StringReplacer forceReplacer = new StringReplacer();
                    AddReplacementString(forceReplacer, FormatOne(TubeTrussStatString.v_NiEd, number.ToString()), force.ToString(), null);
                    AddReplacementString(forceReplacer, string.Format(TubeTrussStatString.v_NRd_CHSWB, number.ToString()), this.resultData.NRdCHSWB[index].ToString(), null);
                    AddReplacementString(forceReplacer, string.Format(TubeTrussStatString.v_propDiagForce_CHSWB, number.ToString()), this.check11Remark[index], this.check11State[index]);
                    AddDynamicBlock(report, FormatOne(TubeTrussStatString.IsDiagForce_CHSWB, number.ToString()), forceReplacer);
                }
            }
        }

        /// <summary>
        /// Adds one chord side wall crushing block per diagonal. This check is moment-based, so it
        /// reads only the diagonal moments and compares them with MRdCHSWC, using the check12
        /// remark and state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddChordSideWallCrushingResults(StringReplacer report)
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2804))
                return;
            // The guard tests the moment count for side wall crushing, not a force count; zero or
            // less adds nothing.
            if (this.resultData.nMomentChordSideWallCrushing <= 0)
                return;

            byte index = 0;
            byte number = 0;
            double moment = 0d;
            // Passes 0, 1 and 2 map to slots 1, 0 and 2, labelled as diagonals 1, 2 and 3,
            // matching the other failure checks.
            for (byte diagonal = 0; diagonal < 3; diagonal++)
            {
                switch (diagonal)
                {
                    case 0:
                        index = 1;
                        number = 1;
                        moment = ToDouble(GetM1Ed(this.resultData));
                        break;
                    case 1:
                        index = 0;
                        number = 2;
                        moment = ToDouble(GetM2Ed(this.resultData));
                        break;
                    case 2:
                        index = 2;
                        number = 3;
                        moment = ToDouble(GetM3Ed(this.resultData));
                        break;
                }

                // A block is added only when the MRdCHSWC entry at this slot exists. Its name is
                // IsDiagMoment_CHSWC formatted with the diagonal number.
                if (this.resultData.MRdCHSWC[index].Exist)
                {
                    StringReplacer momentReplacer = new StringReplacer();
                    AddReplacementString(momentReplacer, string.Format(TubeTrussStatString.v_MiEd, number.ToString()), moment.ToString(), null);
                    AddReplacementString(momentReplacer, FormatOne(TubeTrussStatString.v_MRd_CHSWC, number.ToString()), this.resultData.MRdCHSWC[index].ToString(), null);
                    AddReplacementString(momentReplacer, FormatOne(TubeTrussStatString.v_propDiagMoment_CHSWC, number.ToString()), this.check12Remark[index], this.check12State[index]);
                    AddDynamicBlock(report, FormatOne(TubeTrussStatString.IsDiagMoment_CHSWC, number.ToString()), momentReplacer);
                }
            }
        }
    }
}
