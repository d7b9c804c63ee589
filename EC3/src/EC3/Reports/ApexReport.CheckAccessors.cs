/*
 * Static one-line helpers for the apex connection report. Most of them read a single member of a
 * result object, a capacity row, a coefficient row or issue data and return it. Members returned
 * as object are boxed when they are value types, so callers must unbox or format them. Other
 * helpers write flags and ratios back to issue and common data, fetch localized texts from
 * Resources, count list rows, round numbers or build strings. None of them keeps state, so they
 * can be called in any order, and a null argument throws NullReferenceException on the member
 * access.
 */
namespace EC3.Reports
{
    using EC3.Data;
    using EC3.Properties;
    using BraveRex.Data;
    using BraveRex.Reporting;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public partial class ApexReport
    {
        /// <summary>
        /// The tension helpers read one column of a TensionCapacityRow and return it as object;
        /// they do no rounding or unit conversion, so the value reaches the report exactly as the
        /// calculation stored it.
        /// </summary>
        internal static object GetTensionMpl1epRd(TensionCapacityRow row)
        {
            return row.Mpl1epRd;
        }

        internal static object GetTensionMpl2epRd(TensionCapacityRow row)
        {
            return row.Mpl2epRd;
        }

        internal static object GetTensionFt1tcRdT2(TensionCapacityRow row)
        {
            return row.Ft1tcRdT2;
        }

        internal static object GetTensionFt1tcRdT3(TensionCapacityRow row)
        {
            return row.Ft1tcRdT3;
        }

        internal static object GetTensionFtwbRd(TensionCapacityRow row)
        {
            return row.FtwbRd;
        }

        /// <summary>
        /// Reports the IsPresent flag of an FtwbRdValue, so a caller can check it before printing
        /// that value.
        /// </summary>
        internal static bool IsFtwbRdPresent(FtwbRdValue value)
        {
            return value.IsPresent;
        }

        internal static object GetGroupCapacityValue(GroupCapacityRow row)
        {
            return row.Value;
        }

        internal static object GetGroupCapacityNum(GroupCapacityRow row)
        {
            return row.Num;
        }

        /// <summary>
        /// List.Count is returned as is; an empty list gives 0, so a row loop driven by this count
        /// runs zero times.
        /// </summary>
        internal static int GetGroupCapacityRowCount(List<GroupCapacityRow> rows)
        {
            return rows.Count;
        }

        internal static object GetTensionBpRd(TensionCapacityRow row)
        {
            return row.BpRd;
        }

        internal static int GetTensionCapacityRowCount(List<TensionCapacityRow> rows)
        {
            return rows.Count;
        }

        /// <summary>
        /// The getters on ApexResultData below fetch both the design resistances and the matching
        /// condition proportions, so each resistance and its proportion come from the same result
        /// object.
        /// </summary>
        internal static object GetNjRd(ApexResultData data)
        {
            return data.NjRd;
        }

        internal static object GetTensionConditionProportion(ApexResultData data)
        {
            return data.TensionConditionProportion;
        }

        /// <summary>
        /// Math.Round without a MidpointRounding argument rounds halves to the even digit, so
        /// RoundValue(2.5, 0) gives 2 and RoundValue(0.125, 2) gives 0.12; digits outside 0 to 15
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        internal static double RoundValue(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        /// <summary>
        /// This text and its counterpart below are read from Resources on each call, so they follow
        /// whatever culture that class resolves at that moment.
        /// </summary>
        internal static string GetConditionSatisfiedText()
        {
            return Resources.ConditionSatisfied;
        }

        internal static string GetConditionNotSatisfiedText()
        {
            return Resources.ConditionNotSatisfied;
        }

        /// <summary>
        /// Passes all three arguments to StringReplacer.AddReplacementString unchanged and in the
        /// same order.
        /// </summary>
        internal static void AddReplacement(StringReplacer replacer, string oldValue, string newValue, int count)
        {
            replacer.AddReplacementString(oldValue, newValue, count);
        }

        /// <summary>
        /// GetApexRatio and SetApexRatio read and write the same ApexRatio member of IssueData, so
        /// a value set here is what a later get returns.
        /// </summary>
        internal static double GetApexRatio(IssueData issueData)
        {
            return issueData.ApexRatio;
        }

        internal static void SetApexRatio(IssueData issueData, double value)
        {
            issueData.ApexRatio = value;
        }

        internal static object GetNcRd(ApexResultData data)
        {
            return data.NcRd;
        }

        internal static object GetCompressionConditionProportion(ApexResultData data)
        {
            return data.CompressionConditionProportion;
        }

        /// <summary>
        /// Returns the upper stiffener flag, which a caller can use to decide whether the upper
        /// compression values that follow belong in the report.
        /// </summary>
        internal static bool IsUpperStiffener(ApexResultData data)
        {
            return data.IsUpperStiffener;
        }

        internal static object GetNcUpperRd(ApexResultData data)
        {
            return data.NcUpperRd;
        }

        internal static object GetFcWbRd1Up(ApexResultData data)
        {
            return data.FcWbRd1Up;
        }

        internal static object GetFcWbRd2Up(ApexResultData data)
        {
            return data.FcWbRd2Up;
        }

        internal static object GetFcWbRd3Up(ApexResultData data)
        {
            return data.FcWbRd3Up;
        }

        internal static object GetCompressionUpperConditionProportion(ApexResultData data)
        {
            return data.CompressionUpperConditionProportion;
        }

        /// <summary>
        /// Same pattern for the lower stiffener, paired with the lower compression getters below.
        /// </summary>
        internal static bool IsLowerStiffener(ApexResultData data)
        {
            return data.IsLowerStiffener;
        }

        internal static object GetFcWbRdLow(ApexResultData data)
        {
            return data.FcWbRdLow;
        }

        internal static object GetNcLowerRd(ApexResultData data)
        {
            return data.NcLowerRd;
        }

        internal static object GetFcWbRd1Low(ApexResultData data)
        {
            return data.FcWbRd1Low;
        }

        internal static object GetFcWbRd2Low(ApexResultData data)
        {
            return data.FcWbRd2Low;
        }

        internal static object GetFcWbRd3Low(ApexResultData data)
        {
            return data.FcWbRd3Low;
        }

        internal static object GetCompressionLowerConditionProportion(ApexResultData data)
        {
            return data.CompressionLowerConditionProportion;
        }

        /// <summary>
        /// BendingCapacityRow has several members with the same names as TensionCapacityRow, such
        /// as Mpl1epRd, FtwbRd and BpRd; the two row types are distinct, so each gets its own
        /// getter.
        /// </summary>
        internal static object GetBendingMpl1epRd(BendingCapacityRow row)
        {
            return row.Mpl1epRd;
        }

        internal static object GetBendingMpl2epRd(BendingCapacityRow row)
        {
            return row.Mpl2epRd;
        }

        internal static object GetBendingFt1fcRdT1(BendingCapacityRow row)
        {
            return row.Ft1fcRdT1;
        }

        internal static object GetBendingFtwbRd(BendingCapacityRow row)
        {
            return row.FtwbRd;
        }

        internal static object GetBendingBpRd(BendingCapacityRow row)
        {
            return row.BpRd;
        }

        internal static object GetBendingFcFbRd(BendingCapacityRow row)
        {
            return row.FcFbRd;
        }

        internal static object GetBendingFt1Rd(BendingCapacityRow row)
        {
            return row.Ft1Rd;
        }

        internal static object GetBendingFt1RdR(BendingCapacityRow row)
        {
            return row.Ft1RdR;
        }

        internal static int GetBendingCapacityRowCount(List<BendingCapacityRow> rows)
        {
            return rows.Count;
        }

        /// <summary>
        /// Reads the lowercase field isNextRow, not a property, and returns it as a bool.
        /// </summary>
        internal static bool IsNextRow(ApexResultData data)
        {
            return data.isNextRow;
        }

        /// <summary>
        /// Resource text that a caller can print when IsNextRow returns false.
        /// </summary>
        internal static string GetNotNextRowText()
        {
            return Resources.NotNextRow;
        }

        internal static object GetTensionForcesFtjRd(TensionForcesInRow row)
        {
            return row.FtjRd;
        }

        internal static int GetTensionForcesRowCount(List<TensionForcesInRow> rows)
        {
            return rows.Count;
        }

        internal static object GetBendingConditionProportion(ApexResultData data)
        {
            return data.BendingConditionProportion;
        }

        internal static object GetNMConditionProportion(ApexResultData data)
        {
            return data.NMConditionProportion;
        }

        /// <summary>
        /// Returns the whole RigidCoeffs member as object; a caller must cast it to
        /// RigidCoefficients before passing it to GetK10.
        /// </summary>
        internal static object GetRigidCoeffs(ApexResultData data)
        {
            return data.RigidCoeffs;
        }

        internal static object GetK10(RigidCoefficients coefficients)
        {
            return coefficients.k10;
        }

        internal static object GetTensionForcesHj(TensionForcesInRow row)
        {
            return row.Hj;
        }

        /// <summary>
        /// The per-row stiffness helpers read lowercase fields k5, keff, keff_h and keff_hh of
        /// RigidCoefficientsRow; their count comes from GetRigidCoefficientsRowCount.
        /// </summary>
        internal static object GetRowK5(RigidCoefficientsRow row)
        {
            return row.k5;
        }

        internal static object GetRowKeff(RigidCoefficientsRow row)
        {
            return row.keff;
        }

        internal static object GetRowKeffH(RigidCoefficientsRow row)
        {
            return row.keff_h;
        }

        internal static object GetRowKeffHh(RigidCoefficientsRow row)
        {
            return row.keff_hh;
        }

        internal static int GetRigidCoefficientsRowCount(List<RigidCoefficientsRow> rows)
        {
            return rows.Count;
        }

        /// <summary>
        /// The lowercase keq and mikro members and the stiffness values Sjini, Sj, Sjpinn and Sjrig
        /// are read straight from ApexResultData with no recalculation.
        /// </summary>
        internal static object GetKeq(ApexResultData data)
        {
            return data.keq;
        }

        internal static object GetMikro(ApexResultData data)
        {
            return data.mikro;
        }

        internal static object GetSjini(ApexResultData data)
        {
            return data.Sjini;
        }

        internal static object GetSj(ApexResultData data)
        {
            return data.Sj;
        }

        internal static object GetSjpinn(ApexResultData data)
        {
            return data.Sjpinn;
        }

        internal static object GetSjrig(ApexResultData data)
        {
            return data.Sjrig;
        }

        internal static object GetBLf(ApexResultData data)
        {
            return data.BLf;
        }

        internal static object GetShearFvnRd1(ShearCapacityOfRow row)
        {
            return row.FvnRd1;
        }

        internal static object GetShearFvnRd2(ShearCapacityOfRow row)
        {
            return row.FvnRd2;
        }

        internal static int GetShearCapacityRowCount(List<ShearCapacityOfRow> rows)
        {
            return rows.Count;
        }

        internal static object GetVjRd(ApexResultData data)
        {
            return data.VjRd;
        }

        internal static object GetShearConditionProportion(ApexResultData data)
        {
            return data.ShearConditionProportion;
        }

        internal static object GetSlKs(ApexResultData data)
        {
            return data.SlKs;
        }

        /// <summary>
        /// The member read here, SlΜ, is spelled with a non-Latin letter, so a text search for
        /// "SlMu" finds only this accessor, not the member.
        /// </summary>
        internal static object GetSlMu(ApexResultData data)
        {
            return data.SlΜ;
        }

        internal static object GetSlFpC(ApexResultData data)
        {
            return data.SlFpC;
        }

        internal static object GetSlVsRdSer(ApexResultData data)
        {
            return data.SlVsRdSer;
        }

        internal static object GetSlipControlConditionProportion(ApexResultData data)
        {
            return data.SlipControlConditionProportion;
        }

        internal static object GetSlNnetRd(ApexResultData data)
        {
            return data.SlNnetRd;
        }

        internal static object GetSlipControlConditionProportionC(ApexResultData data)
        {
            return data.SlipControlConditionProportionC;
        }

        /// <summary>
        /// The weld helpers from here to GetWFuYm2 read precomputed weld values and proportions;
        /// nothing is derived in this class.
        /// </summary>
        internal static object GetWAw(ApexResultData data)
        {
            return data.WAw;
        }

        internal static object GetWAwy(ApexResultData data)
        {
            return data.WAwy;
        }

        internal static object GetWIwy(ApexResultData data)
        {
            return data.WIwy;
        }

        internal static object GetWTperp(ApexResultData data)
        {
            return data.WTperp;
        }

        internal static object GetWTpar(ApexResultData data)
        {
            return data.WTpar;
        }

        internal static object GetBw(ApexResultData data)
        {
            return data.Bw;
        }

        internal static object GetWeldsConditionProportion1(ApexResultData data)
        {
            return data.WeldsConditionProportion1;
        }

        internal static object GetWeldsConditionProportion2(ApexResultData data)
        {
            return data.WeldsConditionProportion2;
        }

        internal static object GetWVarSqrt(ApexResultData data)
        {
            return data.WVarSqrt;
        }

        internal static object GetWFuBwYm2(ApexResultData data)
        {
            return data.WFuBwYm2;
        }

        internal static object GetWFuYm2(ApexResultData data)
        {
            return data.WFuYm2;
        }

        /// <summary>
        /// The proportion getters below return the stored values as object; any comparison against
        /// a limit happens in the caller.
        /// </summary>
        internal static object GetNNtRdProportion(ApexResultData data)
        {
            return data.NNtRdProportion;
        }

        internal static object GetNNcRdProportion(ApexResultData data)
        {
            return data.NNcRdProportion;
        }

        internal static object GetM(ApexResultData data)
        {
            return data.M;
        }

        internal static object GetMMcRdProportion(ApexResultData data)
        {
            return data.MMcRdProportion;
        }

        internal static object GetVVcRdProportion(ApexResultData data)
        {
            return data.VVcRdProportion;
        }

        internal static object GetMbplRd(ApexResultData data)
        {
            return data.MbplRd;
        }

        internal static string GetConnectionSatisfiedText()
        {
            return Resources.ConnectionSatisfied;
        }

        /// <summary>
        /// Returns CodeParameters as object; a caller must cast it to CodeParametersData before
        /// calling GetCodeNumberName.
        /// </summary>
        internal static object GetCodeParameters(ElementData elementData)
        {
            return elementData.CodeParameters;
        }

        /// <summary>
        /// string.Format with two arguments: "{0} of {1}" with 3 and 5 gives "3 of 5"; a null
        /// format throws ArgumentNullException, and an item such as {2} throws FormatException.
        /// </summary>
        internal static string FormatText(string format, object arg0, object arg1)
        {
            return string.Format(format, arg0, arg1);
        }

        internal static string GetConnectionNotSatisfiedText()
        {
            return Resources.ConnectionNotSatisfied;
        }

        /// <summary>
        /// Calls a method on CodeParametersData rather than reading a member, so the result is
        /// computed on each call.
        /// </summary>
        internal static object GetCodeNumberName(CodeParametersData codeParameters)
        {
            return codeParameters.GetCodeNumberName();
        }

        internal static object GetColWarning(ApexResultData data)
        {
            return data.colWarning;
        }

        /// <summary>
        /// GetCount and GetItem work as a pair: walk index from 0 to GetCount(list) - 1, since the
        /// ArrayList indexer throws ArgumentOutOfRangeException outside that range.
        /// </summary>
        internal static int GetCount(ArrayList list)
        {
            return list.Count;
        }

        internal static object GetItem(ArrayList list, int index)
        {
            return list[index];
        }

        /// <summary>
        /// string.Concat treats a null argument as an empty string, so Concat(null, "a") returns
        /// "a" rather than throwing.
        /// </summary>
        internal static string Concat(string first, string second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// Sets the IsApexRatio flag on the same IssueData object that SetApexRatio writes to.
        /// </summary>
        internal static void SetIsApexRatio(IssueData issueData, bool value)
        {
            issueData.IsApexRatio = value;
        }

        /// <summary>
        /// Writes IsCalculated on CommonData, the one helper here that changes a CommonData object.
        /// </summary>
        internal static void SetIsCalculated(CommonData data, bool value)
        {
            data.IsCalculated = value;
        }

        /// <summary>
        /// Always returns true; there is no condition behind it.
        /// </summary>
        internal static bool CanStartReport()
        {
            return true;
        }

        /// <summary>
        /// Always returns false, so any branch a caller guards with this flag is never taken.
        /// </summary>
        internal static bool IsDiagnosticOutputEnabled()
        {
            return false;
        }

        /// <summary>
        /// Forwards to a static method with no arguments and no return value; it passes no report
        /// data.
        /// </summary>
        internal static void ExecuteExternalCheck()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        /// <summary>
        /// The three All_ texts come from resource keys used exactly as spelled, including
        /// All_equalse, so the keys must keep those spellings.
        /// </summary>
        internal static string GetAllSmallerText()
        {
            return Resources.All_smaller;
        }

        internal static string GetAllBiggestText()
        {
            return Resources.All_biggest;
        }

        internal static string GetAllEqualText()
        {
            return Resources.All_equalse;
        }
    }
}
