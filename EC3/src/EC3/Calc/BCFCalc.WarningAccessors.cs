#pragma warning disable 1591

namespace EC3.Calc
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using Data;
	using Properties;

	public partial class BCFCalc : BaseCalc
	{
		/// <summary>
		/// Stores the moment of inertia for the weld group on the result record. Every setter here
		/// casts without checking, so passing an object of the wrong type throws
		/// InvalidCastException, and a null value is stored as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldIwy(object b, object c)
		{
			((BCFResultData) b).WIwy = (ResultDouble) c;
		}
		/// <summary>
		/// Each weld getter reads a value from a CalcHelper.ResultWelding object. Passing it the
		/// BCFResultData record instead throws InvalidCastException, because the two types are not
		/// interchangeable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldTparz(object b)
		{
			return ((CalcHelper.ResultWelding) b).Tparz;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldTpar(object b, object c)
		{
			((BCFResultData) b).WTpar = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldTperpz(object b)
		{
			return ((CalcHelper.ResultWelding) b).Tperpz;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldTperp(object b, object c)
		{
			((BCFResultData) b).WTperp = (ResultDouble) c;
		}
		/// <summary>
		/// Stores the combined weld stress term under its root, which is then compared with
		/// WFuBwYm2 and WFuYm2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldVarSqrt(object b, object c)
		{
			((BCFResultData) b).WVarSqrt = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldFuBwYm(object b)
		{
			return ((CalcHelper.ResultWelding) b).FuBwYm;
		}
		/// <summary>
		/// WFuBwYm2 and WFuYm2 sit side by side, one with the correlation factor Bw applied and one
		/// without it. Keep them paired when reordering the weld checks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldFuBwYm2(object b, object c)
		{
			((BCFResultData) b).WFuBwYm2 = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldFuYm2(object b, object c)
		{
			((BCFResultData) b).WFuYm2 = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldBw(object b)
		{
			return ((CalcHelper.ResultWelding) b).Bw;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBw(object b, object c)
		{
			((BCFResultData) b).Bw = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldProp1z(object b)
		{
			return ((CalcHelper.ResultWelding) b).Prop1z;
		}
		/// <summary>
		/// The weld condition proportions are utilisation ratios, where 1.0 means the weld is used
		/// exactly to capacity. They are read back later through GetWeldsConditionProportion1 and
		/// 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldsConditionProportion1(object b, object c)
		{
			((BCFResultData) b).WeldsConditionProportion1 = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldProp2z(object b)
		{
			return ((CalcHelper.ResultWelding) b).Prop2z;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldsConditionProportion2(object b, object c)
		{
			((BCFResultData) b).WeldsConditionProportion2 = (ResultDouble) c;
		}
		/// <summary>
		/// Returns the stored object without unwrapping it. The result is null if the matching
		/// setter has not run yet.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWeldsConditionProportion1(object b)
		{
			return ((BCFResultData) b).WeldsConditionProportion1;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWeldsConditionProportion2(object b)
		{
			return ((BCFResultData) b).WeldsConditionProportion2;
		}
		/// <summary>
		/// The beam resistances NtRd, NcRd and McRd must be set before the NB/NtRd and NB/NcRd
		/// proportions are derived from them. For example, NB = 120 with NtRd = 400 gives a ratio
		/// of 0.30.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNtRdBeam(object b, object c)
		{
			((BCFResultData) b).NtRdBeam = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNcRdBeam(object b, object c)
		{
			((BCFResultData) b).NcRdBeam = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMcRdBeam(object b, object c)
		{
			((BCFResultData) b).McRdBeam = (ResultDouble) c;
		}
		/// <summary>
		/// The design actions NB and VB come back as plain objects, and callers cast them
		/// themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNB(object b)
		{
			return ((BCFResultData) b).NB;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNbNtRdProportion(object b, object c)
		{
			((BCFResultData) b).NbNtRdProportion = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNbNcRdProportion(object b, object c)
		{
			((BCFResultData) b).NbNcRdProportion = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVB(object b)
		{
			return ((BCFResultData) b).VB;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVbVcRdProportion(object b, object c)
		{
			((BCFResultData) b).VbVcRdProportion = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNbNtRdProportion(object b)
		{
			return ((BCFResultData) b).NbNtRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNbNcRdProportion(object b)
		{
			return ((BCFResultData) b).NbNcRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMbMcRdProportion(object b)
		{
			return ((BCFResultData) b).MbMcRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVbVcRdProportion(object b)
		{
			return ((BCFResultData) b).VbVcRdProportion;
		}
		/// <summary>
		/// The column resistances play the same role as the beam ones. The upper (CU) and lower
		/// (CL) column actions are each divided by them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNtRdColumn(object b, object c)
		{
			((BCFResultData) b).NtRdColumn = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNcRdColumn(object b, object c)
		{
			((BCFResultData) b).NcRdColumn = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMcRdColumn(object b, object c)
		{
			((BCFResultData) b).McRdColumn = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVcRdColumn(object b, object c)
		{
			((BCFResultData) b).VcRdColumn = (ResultDouble) c;
		}
		/// <summary>
		/// Each column end has its own N, M and V action, and each gets its own ratio against the
		/// shared column resistances.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNCU(object b)
		{
			return ((BCFResultData) b).NCU;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNcuNtRdProportion(object b, object c)
		{
			((BCFResultData) b).NcuNtRdProportion = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNcuNcRdProportion(object b, object c)
		{
			((BCFResultData) b).NcuNcRdProportion = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMCU(object b)
		{
			return ((BCFResultData) b).MCU;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMcuMcRdProportion(object b, object c)
		{
			((BCFResultData) b).McuMcRdProportion = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVCU(object b)
		{
			return ((BCFResultData) b).VCU;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNcuNtRdProportion(object b)
		{
			return ((BCFResultData) b).NcuNtRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNcuNcRdProportion(object b)
		{
			return ((BCFResultData) b).NcuNcRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMcuMcRdProportion(object b)
		{
			return ((BCFResultData) b).McuMcRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNCL(object b)
		{
			return ((BCFResultData) b).NCL;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNclNtRdProportion(object b, object c)
		{
			((BCFResultData) b).NclNtRdProportion = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNclNcRdProportion(object b, object c)
		{
			((BCFResultData) b).NclNcRdProportion = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMCL(object b)
		{
			return ((BCFResultData) b).MCL;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMclMcRdProportion(object b, object c)
		{
			((BCFResultData) b).MclMcRdProportion = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVCL(object b)
		{
			return ((BCFResultData) b).VCL;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVclVcRdProportion(object b, object c)
		{
			((BCFResultData) b).VclVcRdProportion = (ResultDouble) c;
		}
		/// <summary>
		/// Reads the property under its existing name, ShearCaregory, which is declared in
		/// CodeParametersData. Renaming it here alone would break the build.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static ConnectionShearCategory GetShearCategory(object b)
		{
			return ((CodeParametersData) b).ShearCaregory;
		}
		/// <summary>
		/// Copies the shear category from the code parameters into the result, so that the report
		/// shows the category the check actually used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConnectionCategory(object b, ConnectionShearCategory value)
		{
			((BCFResultData) b).ConCat = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNclNtRdProportion(object b)
		{
			return ((BCFResultData) b).NclNtRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNclNcRdProportion(object b)
		{
			return ((BCFResultData) b).NclNcRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMclMcRdProportion(object b)
		{
			return ((BCFResultData) b).MclMcRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVclVcRdProportion(object b)
		{
			return ((BCFResultData) b).VclVcRdProportion;
		}
		/// <summary>
		/// These are component resistances. FminRd receives the governing value that the caller
		/// picks from them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFcwcRd(object b, object c)
		{
			((BCFResultData) b).FcwcRd = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFcfbRd(object b, object c)
		{
			((BCFResultData) b).FcfbRd = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFfcRd(object b, object c)
		{
			((BCFResultData) b).FfcRd = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFtwcRd(object b, object c)
		{
			((BCFResultData) b).FtwcRd = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFminRd(object b, object c)
		{
			((BCFResultData) b).FminRd = (ResultDouble) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBCFRatio(object b)
		{
			return ((IssueData) b).BCFRatio;
		}
		/// <summary>
		/// Replaces the whole warning list rather than merging into it. Lists that were gathered
		/// before the call are dropped unless the caller passes them in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarnings(object b, object c)
		{
			((BCFResultData) b).colWarning = (ArrayList) c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBeam(object b)
		{
			return ((BCFData) b).Beam;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFlangeThickness(object b)
		{
			return ((ProfileData) b).FlangeThickness;
		}
		/// <summary>
		/// Returns the index at which the item was stored. ArrayList accepts duplicates and null,
		/// so the same warning can appear twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToList(object b, object c)
		{
			return ((ArrayList) b).Add(c);
		}
		/// <summary>
		/// Returns the live list, so any warning added through AddToList appears in the result
		/// without calling SetWarnings again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWarnings(object b)
		{
			return ((BCFResultData) b).colWarning;
		}
		/// <summary>
		/// These text getters read Resources, so the wording follows the current UI culture when
		/// the call is made.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetThicknessStiffenerLowerSmallerFlangeColumnText()
		{
			return Resources.ThicknessStiffenerLowerSmallerFlangeColumn;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConditionMaxMinText()
		{
			return Resources.All_TheConditionMaxMin;
		}
		/// <summary>
		/// Both parts are cast to string, so passing a non-string value throws. A null part counts
		/// as empty in string concatenation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object b, object c)
		{
			return ((string) b) + ((string) c);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDistEMaxText()
		{
			return Resources.All_DistEMax;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDuText()
		{
			return Resources.All_du;
		}
		/// <summary>
		/// The second argument has to be an object[], because the cast fails for any other
		/// collection. A template with more placeholders than the array has items throws
		/// FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithArray(object b, object c)
		{
			return string.Format((string) b, (object[]) c);
		}
		/// <summary>
		/// Uses the platform line break, so the joined warning texts follow Windows line endings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
		{
			return Environment.NewLine;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDistEMinText()
		{
			return Resources.All_DistEMin;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDlText()
		{
			return Resources.All_dl;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDsText()
		{
			return Resources.All_ds;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDistPMaxText()
		{
			return Resources.All_DistPMax;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetW1Text()
		{
			return Resources.All_w1;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDistPMinText()
		{
			return Resources.All_DistPMin;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAbcText()
		{
			return Resources.All_abc;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWeldThickMinText()
		{
			return Resources.All_WeldThickMin;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAfText()
		{
			return Resources.All_af;
		}
		/// <summary>
		/// The template may use placeholders {0} to {2}. Using a higher index throws
		/// FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithThree(object b, object c, object d, object e)
		{
			return string.Format((string) b, c, d, e);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAwText()
		{
			return Resources.All_aw;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAsuText()
		{
			return Resources.All_asu;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAslText()
		{
			return Resources.All_asl;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWarningBoltClassBCText()
		{
			return Resources.All_WarningBoltClassBC;
		}
		/// <summary>
		/// Passes a single argument. The template's placeholders must not go beyond {0}.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithOne(object b, object c)
		{
			return string.Format((string) b, c);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRequiredTorqueBoltsText()
		{
			return Resources.All_RequiredTorqueBolts;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlateThickMinText()
		{
			return Resources.All_PlateThickMin;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTText()
		{
			return Resources.All_t;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAttentPullThroughText()
		{
			return Resources.All_AttentPullThrough;
		}
		/// <summary>
		/// The beam and column shear resistances are read back for the interaction check that
		/// follows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVcRdBeam(object b)
		{
			return ((BCFResultData) b).VcRdBeam;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVcRdColumn(object b)
		{
			return ((BCFResultData) b).VcRdColumn;
		}
		/// <summary>
		/// The resource is named All_IteractionBendingCheck with that spelling, and the name must
		/// match the resource file entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInteractionBendingCheckText()
		{
			return Resources.All_IteractionBendingCheck;
		}
        internal static bool ReturnTrue() {
            return true;
        }
        internal static bool ReturnFalse() {
            return false;
        }
        /// <summary>
        /// Returns the section type as a raw int. Callers compare it against values defined outside
        /// this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSectionType(object b) {
            return ((BraveRex.Data.Section) b).Type;
        }
        /// <summary>
        /// The flag is passed unchanged to Utils.ConvertAngle, which decides the direction of the
        /// conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ConvertAngle(double ang, bool flg) {
            return Utils.ConvertAngle(ang, flg);
        }
        /// <summary>
        /// The twelve ApplyValue helpers each forward one double to a different member of the same
        /// target object. The cast throws if the object is of another type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue1(object b, double c) {
            ((StiffenerWebCheck) b).SetLowerRd1(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue2(object b, double c) {
            ((StiffenerWebCheck) b).SetLowerRd2(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue3(object b, double c) {
            ((StiffenerWebCheck) b).SetLowerRd3(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue4(object b, double c) {
            ((StiffenerWebCheck) b).SetLowerRd(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue5(object b, double c) {
            ((StiffenerWebCheck) b).SetLowerRatio(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue6(object b, double c) {
            ((StiffenerWebCheck) b).SetLowerEd(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue7(object b, double c) {
            ((StiffenerWebCheck) b).SetUpperRd1(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue8(object b, double c) {
            ((StiffenerWebCheck) b).SetUpperRd2(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue9(object b, double c) {
            ((StiffenerWebCheck) b).SetUpperRd3(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue10(object b, double c) {
            ((StiffenerWebCheck) b).SetUpperRd(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue11(object b, double c) {
            ((StiffenerWebCheck) b).SetUpperRatio(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue12(object b, double c) {
            ((StiffenerWebCheck) b).SetUpperEd(c);
        }
        /// <summary>
        /// Forwards the geometry values unchanged to CalcUtils.GetCoefficient_a. Keep the argument
        /// order m, e, m2 as it is, because swapping them gives a different coefficient without any
        /// error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetCoefficientA(double m, double e, double m2) {
            return CalcUtils.GetCoefficient_a(m, e, m2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartup() {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }
	}
}

#pragma warning restore 1591
