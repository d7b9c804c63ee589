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
		/// Every setter here has this shape: the target is cast to BCFResultData and the value to
		/// ResultDouble. A boxed raw double fails that cast with InvalidCastException, because
		/// casting from object applies no user-defined conversion. NoInlining keeps each helper as
		/// its own call frame instead of letting the JIT fold it into its caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldIwy(object target, object value)
		{
			((BCFResultData) target).WIwy = (ResultDouble) value;
		}
		/// <summary>
		/// Returns the raw double from the welding result. It pairs with SetWeldTpar below, which
		/// accepts the value only once it is a ResultDouble.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldTparz(object source)
		{
			return ((CalcHelper.ResultWelding) source).Tparz;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldTpar(object target, object value)
		{
			((BCFResultData) target).WTpar = (ResultDouble) value;
		}
		/// <summary>
		/// Same read-then-store pairing as Tparz, here with SetWeldTperp. The double must still be
		/// made into a ResultDouble before the setter's cast can succeed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldTperpz(object source)
		{
			return ((CalcHelper.ResultWelding) source).Tperpz;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldTperp(object target, object value)
		{
			((BCFResultData) target).WTperp = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldVarSqrt(object target, object value)
		{
			((BCFResultData) target).WVarSqrt = (ResultDouble) value;
		}
		/// <summary>
		/// The double read here is not written back under the same name. The two nearby setters,
		/// SetWeldFuBwYm2 and SetWeldFuYm2, store the separate fields WFuBwYm2 and WFuYm2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldFuBwYm(object source)
		{
			return ((CalcHelper.ResultWelding) source).FuBwYm;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldFuBwYm2(object target, object value)
		{
			((BCFResultData) target).WFuBwYm2 = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldFuYm2(object target, object value)
		{
			((BCFResultData) target).WFuYm2 = (ResultDouble) value;
		}
		/// <summary>
		/// The welding Bw value is stored by SetBw into BCFResultData.Bw, a field without the W
		/// prefix used by the other weld setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldBw(object source)
		{
			return ((CalcHelper.ResultWelding) source).Bw;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBw(object target, object value)
		{
			((BCFResultData) target).Bw = (ResultDouble) value;
		}
		/// <summary>
		/// Prop1z is read here as a double and stored by SetWeldsConditionProportion1 as a
		/// ResultDouble. GetWeldsConditionProportion1 later returns it still boxed as object. The
		/// Prop2z trio below repeats this for the second proportion.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldProp1z(object source)
		{
			return ((CalcHelper.ResultWelding) source).Prop1z;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldsConditionProportion1(object target, object value)
		{
			((BCFResultData) target).WeldsConditionProportion1 = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldProp2z(object source)
		{
			return ((CalcHelper.ResultWelding) source).Prop2z;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldsConditionProportion2(object target, object value)
		{
			((BCFResultData) target).WeldsConditionProportion2 = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWeldsConditionProportion1(object source)
		{
			return ((BCFResultData) source).WeldsConditionProportion1;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWeldsConditionProportion2(object source)
		{
			return ((BCFResultData) source).WeldsConditionProportion2;
		}
		/// <summary>
		/// Stores the beam resistances NtRd, NcRd and McRd one field each. The beam shear
		/// resistance is only read, by GetVcRdBeam near the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNtRdBeam(object target, object value)
		{
			((BCFResultData) target).NtRdBeam = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNcRdBeam(object target, object value)
		{
			((BCFResultData) target).NcRdBeam = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMcRdBeam(object target, object value)
		{
			((BCFResultData) target).McRdBeam = (ResultDouble) value;
		}
		/// <summary>
		/// For each action effect, on the beam (NB, VB) and on the column (NCU, MCU, VCU, NCL, MCL,
		/// VCL), an object getter for the effect sits beside setters and getters for its proportion
		/// fields. The getters return object, so callers receive the boxed ResultDouble, not a
		/// double.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNB(object source)
		{
			return ((BCFResultData) source).NB;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNbNtRdProportion(object target, object value)
		{
			((BCFResultData) target).NbNtRdProportion = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNbNcRdProportion(object target, object value)
		{
			((BCFResultData) target).NbNcRdProportion = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVB(object source)
		{
			return ((BCFResultData) source).VB;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVbVcRdProportion(object target, object value)
		{
			((BCFResultData) target).VbVcRdProportion = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNbNtRdProportion(object source)
		{
			return ((BCFResultData) source).NbNtRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNbNcRdProportion(object source)
		{
			return ((BCFResultData) source).NbNcRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMbMcRdProportion(object source)
		{
			return ((BCFResultData) source).MbMcRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVbVcRdProportion(object source)
		{
			return ((BCFResultData) source).VbVcRdProportion;
		}
		/// <summary>
		/// Stores the four column resistances, including VcRdColumn, which GetVcRdColumn reads back
		/// near the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNtRdColumn(object target, object value)
		{
			((BCFResultData) target).NtRdColumn = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNcRdColumn(object target, object value)
		{
			((BCFResultData) target).NcRdColumn = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMcRdColumn(object target, object value)
		{
			((BCFResultData) target).McRdColumn = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVcRdColumn(object target, object value)
		{
			((BCFResultData) target).VcRdColumn = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNCU(object source)
		{
			return ((BCFResultData) source).NCU;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNcuNtRdProportion(object target, object value)
		{
			((BCFResultData) target).NcuNtRdProportion = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNcuNcRdProportion(object target, object value)
		{
			((BCFResultData) target).NcuNcRdProportion = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMCU(object source)
		{
			return ((BCFResultData) source).MCU;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMcuMcRdProportion(object target, object value)
		{
			((BCFResultData) target).McuMcRdProportion = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVCU(object source)
		{
			return ((BCFResultData) source).VCU;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNcuNtRdProportion(object source)
		{
			return ((BCFResultData) source).NcuNtRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNcuNcRdProportion(object source)
		{
			return ((BCFResultData) source).NcuNcRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMcuMcRdProportion(object source)
		{
			return ((BCFResultData) source).McuMcRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNCL(object source)
		{
			return ((BCFResultData) source).NCL;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNclNtRdProportion(object target, object value)
		{
			((BCFResultData) target).NclNtRdProportion = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNclNcRdProportion(object target, object value)
		{
			((BCFResultData) target).NclNcRdProportion = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMCL(object source)
		{
			return ((BCFResultData) source).MCL;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMclMcRdProportion(object target, object value)
		{
			((BCFResultData) target).MclMcRdProportion = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVCL(object source)
		{
			return ((BCFResultData) source).VCL;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVclVcRdProportion(object target, object value)
		{
			((BCFResultData) target).VclVcRdProportion = (ResultDouble) value;
		}
		/// <summary>
		/// Reads the category from CodeParametersData through its member ShearCaregory and returns
		/// it as the enum itself. SetConnectionCategory then takes it typed, so only its target
		/// cast can fail.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static ConnectionShearCategory GetShearCategory(object source)
		{
			return ((CodeParametersData) source).ShearCaregory;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConnectionCategory(object target, ConnectionShearCategory value)
		{
			((BCFResultData) target).ConCat = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNclNtRdProportion(object source)
		{
			return ((BCFResultData) source).NclNtRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNclNcRdProportion(object source)
		{
			return ((BCFResultData) source).NclNcRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMclMcRdProportion(object source)
		{
			return ((BCFResultData) source).MclMcRdProportion;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVclVcRdProportion(object source)
		{
			return ((BCFResultData) source).VclVcRdProportion;
		}
		/// <summary>
		/// Stores five resistance fields separately. FminRd is written like the others, so nothing
		/// in these setters derives it from the other four.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFcwcRd(object target, object value)
		{
			((BCFResultData) target).FcwcRd = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFcfbRd(object target, object value)
		{
			((BCFResultData) target).FcfbRd = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFfcRd(object target, object value)
		{
			((BCFResultData) target).FfcRd = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFtwcRd(object target, object value)
		{
			((BCFResultData) target).FtwcRd = (ResultDouble) value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFminRd(object target, object value)
		{
			((BCFResultData) target).FminRd = (ResultDouble) value;
		}
		/// <summary>
		/// Reads from IssueData rather than a result object, so the source passed here must be of
		/// that type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBCFRatio(object source)
		{
			return ((IssueData) source).BCFRatio;
		}
		/// <summary>
		/// Stores the ArrayList reference itself. Later AddToList calls on the same list are
		/// therefore visible through GetWarnings without calling SetWarnings again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarnings(object target, object value)
		{
			((BCFResultData) target).colWarning = (ArrayList) value;
		}
		/// <summary>
		/// Returns the beam as object. GetFlangeThickness accepts it only if its runtime type is
		/// ProfileData; anything else fails that cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBeam(object source)
		{
			return ((BCFData) source).Beam;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFlangeThickness(object source)
		{
			return ((ProfileData) source).FlangeThickness;
		}
		/// <summary>
		/// Returns the index ArrayList.Add gave the new item. For a list already holding 2 warnings
		/// the result is 2 and the count becomes 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToList(object source, object other)
		{
			return ((ArrayList) source).Add(other);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWarnings(object source)
		{
			return ((BCFResultData) source).colWarning;
		}
		/// <summary>
		/// Resource texts are typed as object so they can flow straight into ConcatStrings and the
		/// Format helpers, which cast them back to string.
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
		/// Both arguments must be strings or null; a null cast to string concatenates as empty. "a"
		/// and null give "a", and "a" and "b" give "ab".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object source, object other)
		{
			return ((string) source) + ((string) other);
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
		/// Fills the format from the whole array, so {0} takes element 0, {1} element 1, and so on.
		/// "{0} &lt; {1}" with {3, 5} gives "3 &lt; 5". An array shorter than the highest
		/// placeholder index throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithArray(object source, object other)
		{
			return string.Format((string) source, (object[]) other);
		}
		/// <summary>
		/// Returns the platform line break, "\r\n" on Windows and "\n" on Unix, used to separate
		/// joined warning lines.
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
		/// The first argument is the format and the other three fill {0}, {1} and {2} in order.
		/// "{0} &gt;= {1} {2}" with 5, 4 and "mm" gives "5 &gt;= 4 mm".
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
		/// The second argument is typed object, so string.Format(string, object) is chosen. An
		/// object[] passed here fills only {0}, as one value, unlike FormatWithArray, which spreads
		/// it over the placeholders.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithOne(object source, object other)
		{
			return string.Format((string) source, other);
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
		/// Returns the beam shear resistance boxed; the column counterpart follows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVcRdBeam(object source)
		{
			return ((BCFResultData) source).VcRdBeam;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVcRdColumn(object source)
		{
			return ((BCFResultData) source).VcRdColumn;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInteractionBendingCheckText()
		{
			return Resources.All_IteractionBendingCheck;
		}
        /// <summary>
        /// Unlike the helpers around them, ReturnTrue and ReturnFalse carry no NoInlining
        /// attribute, so the JIT may replace a call with its constant.
        /// </summary>
        internal static bool ReturnTrue() {
            return true;
        }
        internal static bool ReturnFalse() {
            return false;
        }
        /// <summary>
        /// Reads the section kind as an int from BraveRex.Data.Section. The meaning of each value
        /// is decided by that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSectionType(object source) {
            return ((BraveRex.Data.Section) source).Type;
        }
        /// <summary>
        /// Passes the angle and flag on unchanged, so what the flag selects is set by
        /// Utils.ConvertAngle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ConvertAngle(double ang, bool flg) {
            return Utils.ConvertAngle(ang, flg);
        }
        /// <summary>
        /// ApplyValue1 to ApplyValue6 set the lower side of a StiffenerWebCheck in the order Rd1,
        /// Rd2, Rd3, Rd, Ratio, Ed. The target must be a StiffenerWebCheck or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue1(object target, double value) {
            ((StiffenerWebCheck) target).SetLowerRd1(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue2(object target, double value) {
            ((StiffenerWebCheck) target).SetLowerRd2(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue3(object target, double value) {
            ((StiffenerWebCheck) target).SetLowerRd3(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue4(object target, double value) {
            ((StiffenerWebCheck) target).SetLowerRd(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue5(object target, double value) {
            ((StiffenerWebCheck) target).SetLowerRatio(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue6(object target, double value) {
            ((StiffenerWebCheck) target).SetLowerEd(value);
        }
        /// <summary>
        /// ApplyValue7 to ApplyValue12 set the upper side in the same order as the lower six.
        /// ApplyValueN and ApplyValueN+6 are therefore counterparts, for example 5 and 11 both set
        /// a Ratio.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue7(object target, double value) {
            ((StiffenerWebCheck) target).SetUpperRd1(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue8(object target, double value) {
            ((StiffenerWebCheck) target).SetUpperRd2(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue9(object target, double value) {
            ((StiffenerWebCheck) target).SetUpperRd3(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue10(object target, double value) {
            ((StiffenerWebCheck) target).SetUpperRd(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue11(object target, double value) {
            ((StiffenerWebCheck) target).SetUpperRatio(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyValue12(object target, double value) {
            ((StiffenerWebCheck) target).SetUpperEd(value);
        }
        /// <summary>
        /// Forwards m, e and m2 in the same order to CalcUtils.GetCoefficient_a. Swapping the two m
        /// arguments at a call site changes the result there, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetCoefficientA(double m, double e, double m2) {
            return CalcUtils.GetCoefficient_a(m, e, m2);
        }
        /// <summary>
        /// Takes and returns nothing and forwards straight to one static call, so its whole effect
        /// is that callee's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartup() {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }
	}
}

#pragma warning restore 1591
