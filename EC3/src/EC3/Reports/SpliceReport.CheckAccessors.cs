/*
 * Static helpers that each take an object, cast it to a known EC3 data type and either return one
 * member or call one method on it. The results are string resources, formatting and concatenation,
 * ArrayList access and a few flag setters. Most helpers read a single result field from a
 * SpliceResultData. The same quantity names repeat with different suffixes, one accessor per
 * suffix. No helper keeps state, so the only ordering is the data flow between calls, such as
 * GetCodeParameters feeding GetCodeNumberName, or GetColWarning feeding GetCount and GetItem.
 */
using System;

using EC3.Data;
using System.Collections;

namespace EC3.Reports
{
	public partial class SpliceReport
	{
		/// <summary>
		/// The cast throws InvalidCastException when data is another type. A null data throws
		/// NullReferenceException when the member is read. Every SpliceResultData accessor below
		/// behaves the same way.
		/// </summary>
		internal static object GetBwf(object data)
		{
			return ((SpliceResultData)data).Bwf;
		}

		internal static object GetConditionWeld1_BUR(object data)
		{
			return ((SpliceResultData)data).ConditionWeld1_BUR;
		}

		/// <summary>
		/// The only helper typed as double in and out, with no cast; for example, -2.5 returns 2.5.
		/// </summary>
		internal static double Abs(double value)
		{
			return Math.Abs(value);
		}

		internal static object GetProportionWeld_BUR(object data)
		{
			return ((SpliceResultData)data).ProportionWeld_BUR;
		}

		internal static object GetFvRd_BUL(object data)
		{
			return ((SpliceResultData)data).FvRd_BUL;
		}

		internal static object GetFvb1xRd_BUL(object data)
		{
			return ((SpliceResultData)data).Fvb1xRd_BUL;
		}

		internal static object GetFvb2xRd_BUL(object data)
		{
			return ((SpliceResultData)data).Fvb2xRd_BUL;
		}

		internal static object GetFx_BUL(object data)
		{
			return ((SpliceResultData)data).Fx_BUL;
		}

		internal static object GetFxRd_BUL(object data)
		{
			return ((SpliceResultData)data).FxRd_BUL;
		}

		internal static object GetConditionFxFxRd_BUL(object data)
		{
			return ((SpliceResultData)data).ConditionFxFxRd_BUL;
		}

		internal static object GetTpar_BUL(object data)
		{
			return ((SpliceResultData)data).Tpar_BUL;
		}

		internal static object GetConditionWeld1_BUL(object data)
		{
			return ((SpliceResultData)data).ConditionWeld1_BUL;
		}

		internal static object GetProportionWeld_BUL(object data)
		{
			return ((SpliceResultData)data).ProportionWeld_BUL;
		}

		internal static object GetFvRd_BLR(object data)
		{
			return ((SpliceResultData)data).FvRd_BLR;
		}

		internal static object GetFvb1xRd_BLR(object data)
		{
			return ((SpliceResultData)data).Fvb1xRd_BLR;
		}

		internal static object GetFvb2xRd_BLR(object data)
		{
			return ((SpliceResultData)data).Fvb2xRd_BLR;
		}

		internal static object GetFxRd_BLR(object data)
		{
			return ((SpliceResultData)data).FxRd_BLR;
		}

		internal static object GetConditionFxFxRd_BLR(object data)
		{
			return ((SpliceResultData)data).ConditionFxFxRd_BLR;
		}

		internal static object GetAw_BLR(object data)
		{
			return ((SpliceResultData)data).Aw_BLR;
		}

		internal static object GetTpar_BLR(object data)
		{
			return ((SpliceResultData)data).Tpar_BLR;
		}

		internal static object GetProportionWeld_BLR(object data)
		{
			return ((SpliceResultData)data).ProportionWeld_BLR;
		}

		internal static object GetConditionWeld1_BLR(object data)
		{
			return ((SpliceResultData)data).ConditionWeld1_BLR;
		}

		internal static object GetFvRd_BLL(object data)
		{
			return ((SpliceResultData)data).FvRd_BLL;
		}

		internal static object GetFvb1xRd_BLL(object data)
		{
			return ((SpliceResultData)data).Fvb1xRd_BLL;
		}

		internal static object GetFvb2xRd_BLL(object data)
		{
			return ((SpliceResultData)data).Fvb2xRd_BLL;
		}

		internal static object GetFx_BLL(object data)
		{
			return ((SpliceResultData)data).Fx_BLL;
		}

		internal static object GetFxRd_BLL(object data)
		{
			return ((SpliceResultData)data).FxRd_BLL;
		}

		internal static object GetConditionFxFxRd_BLL(object data)
		{
			return ((SpliceResultData)data).ConditionFxFxRd_BLL;
		}

		internal static object GetAw_BLL(object data)
		{
			return ((SpliceResultData)data).Aw_BLL;
		}

		internal static object GetTpar_BLL(object data)
		{
			return ((SpliceResultData)data).Tpar_BLL;
		}

		internal static object GetProportionWeld_BLL(object data)
		{
			return ((SpliceResultData)data).ProportionWeld_BLL;
		}

		internal static object GetConditionWeld1_BLL(object data)
		{
			return ((SpliceResultData)data).ConditionWeld1_BLL;
		}

		internal static object GetAnt_RBT(object data)
		{
			return ((SpliceResultData)data).Ant_RBT;
		}

		internal static object GetVeffRd_RBT(object data)
		{
			return ((SpliceResultData)data).VeffRd_RBT;
		}

		internal static object GetConditionTtear_RBT(object data)
		{
			return ((SpliceResultData)data).ConditionTtear_RBT;
		}

		internal static object GetAnt_LBT(object data)
		{
			return ((SpliceResultData)data).Ant_LBT;
		}

		internal static object GetAnv_LBT(object data)
		{
			return ((SpliceResultData)data).Anv_LBT;
		}

		internal static object GetVeffRd_LBT(object data)
		{
			return ((SpliceResultData)data).VeffRd_LBT;
		}

		internal static object GetV2effRd_LBT(object data)
		{
			return ((SpliceResultData)data).V2effRd_LBT;
		}

		internal static object GetConditionTtear_LBT(object data)
		{
			return ((SpliceResultData)data).ConditionTtear_LBT;
		}

		internal static object GetAnt_BTR(object data)
		{
			return ((SpliceResultData)data).Ant_BTR;
		}

		internal static object GetAnv_BTR(object data)
		{
			return ((SpliceResultData)data).Anv_BTR;
		}

		internal static object GetVeffRd_BTR(object data)
		{
			return ((SpliceResultData)data).VeffRd_BTR;
		}

		internal static object GetV2effRd_BTR(object data)
		{
			return ((SpliceResultData)data).V2effRd_BTR;
		}

		internal static object GetConditionTtear_BTR(object data)
		{
			return ((SpliceResultData)data).ConditionTtear_BTR;
		}

		internal static object GetAnt_BTL(object data)
		{
			return ((SpliceResultData)data).Ant_BTL;
		}

		internal static object GetAnv_BTL(object data)
		{
			return ((SpliceResultData)data).Anv_BTL;
		}

		internal static object GetVeffRd_BTL(object data)
		{
			return ((SpliceResultData)data).VeffRd_BTL;
		}

		internal static object GetV2effRd_BTL(object data)
		{
			return ((SpliceResultData)data).V2effRd_BTL;
		}

		internal static object GetConditionTtear_BTL(object data)
		{
			return ((SpliceResultData)data).ConditionTtear_BTL;
		}

		/// <summary>
		/// Returns the web plate result for the right side as an object. GetPlateWebHolesLeft and
		/// the four flange accessors below do the same for their own plates.
		/// </summary>
		internal static object GetPlateWebHolesRight(object data)
		{
			return ((SpliceResultData)data).PlateWebHolesRight;
		}

		/// <summary>
		/// The argument must be a PlateWitHolesResults, or the cast throws InvalidCastException
		/// before CheckStateFields runs.
		/// </summary>
		internal static void CheckPlateWithHolesStateFields(object plate)
		{
			((PlateWitHolesResults)plate).CheckStateFields();
		}

		internal static object GetPlateWebHolesLeft(object data)
		{
			return ((SpliceResultData)data).PlateWebHolesLeft;
		}

		internal static object GetPlateFlangeUpperHolesRight(object data)
		{
			return ((SpliceResultData)data).PlateFlangeUpperHolesRight;
		}

		/// <summary>
		/// Like CheckPlateWithHolesStateFields, but the argument must be a
		/// TensionPlateWithHolesResults, or the cast throws InvalidCastException.
		/// </summary>
		internal static void CheckTensionPlateStateFields(object plate)
		{
			((TensionPlateWithHolesResults)plate).CheckStateFields();
		}

		internal static object GetPlateFlangeLowerHolesRight(object data)
		{
			return ((SpliceResultData)data).PlateFlangeLowerHolesRight;
		}

		internal static object GetPlateFlangeUpperHolesLeft(object data)
		{
			return ((SpliceResultData)data).PlateFlangeUpperHolesLeft;
		}

		internal static object GetPlateFlangeLowerHolesLeft(object data)
		{
			return ((SpliceResultData)data).PlateFlangeLowerHolesLeft;
		}

		/// <summary>
		/// Reads the ConnectionSatisfied text through the generated resource class, so the culture
		/// that class is set to decides which translation is returned.
		/// </summary>
		internal static object GetConnectionSatisfiedText()
		{
			return EC3.Properties.Resources.ConnectionSatisfied;
		}

		/// <summary>
		/// Calls CodeParametersData.GetCodeNumberName and returns its result. Its usual input is
		/// what GetCodeParameters returns.
		/// </summary>
		internal static object GetCodeNumberName(object codeParameters)
		{
			return ((CodeParametersData)codeParameters).GetCodeNumberName();
		}

		/// <summary>
		/// format must be a string, or the cast throws. A null format makes string.Format throw
		/// ArgumentNullException, and a placeholder above {1} throws FormatException. For example,
		/// "{0} of {1}" with 3 and 5 gives "3 of 5".
		/// </summary>
		internal static object Format(object format, object arg0, object arg1)
		{
			return string.Format((string)format, arg0, arg1);
		}

		internal static object GetConnectionNotSatisfiedText()
		{
			return EC3.Properties.Resources.ConnectionNotSatisfied;
		}

		/// <summary>
		/// Reads from ElementData, not SpliceResultData, so the element passed here is a different
		/// object from the data passed to the result accessors.
		/// </summary>
		internal static object GetCodeParameters(object element)
		{
			return ((ElementData)element).CodeParameters;
		}

		internal static object GetFx_BWR(object data)
		{
			return ((SpliceResultData)data).Fx_BWR;
		}

		internal static object GetFx_BWL(object data)
		{
			return ((SpliceResultData)data).Fx_BWL;
		}

		internal static object GetFx_BUR(object data)
		{
			return ((SpliceResultData)data).Fx_BUR;
		}

		internal static object GetFxRd_BUR(object data)
		{
			return ((SpliceResultData)data).FxRd_BUR;
		}

		internal static object GetFx_BLR(object data)
		{
			return ((SpliceResultData)data).Fx_BLR;
		}

		/// <summary>
		/// Reads the lowercase colWarning member. When it holds an ArrayList, GetCount and GetItem
		/// can walk it.
		/// </summary>
		internal static object GetColWarning(object data)
		{
			return ((SpliceResultData)data).colWarning;
		}

		/// <summary>
		/// Casts to ArrayList and returns Count, which is 0 for an empty list. Together with
		/// GetItem this gives index-based iteration from 0 to Count - 1.
		/// </summary>
		internal static int GetCount(object list)
		{
			return ((ArrayList)list).Count;
		}

		/// <summary>
		/// The one-argument form of the Format helper above. Only {0} may appear in format; for
		/// example, "Ratio {0}" with 0.8 gives "Ratio 0.8".
		/// </summary>
		internal static object Format(object format, object arg0)
		{
			return string.Format((string)format, arg0);
		}

		/// <summary>
		/// Index must be in 0..Count-1, or the ArrayList indexer throws
		/// ArgumentOutOfRangeException. For a list of 3, valid indexes are 0, 1 and 2.
		/// </summary>
		internal static object GetItem(object list, int index)
		{
			return ((ArrayList)list)[index];
		}

		/// <summary>
		/// Both arguments must be strings or null. string.Concat treats null as empty, so "A" with
		/// null gives "A", and "A" with "B" gives "AB".
		/// </summary>
		internal static object Concat(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		/// <summary>
		/// Sets IsSpliceRatio on an IssueData; any other type makes the cast throw.
		/// </summary>
		internal static void SetIsSpliceRatio(object issue, bool value)
		{
			((IssueData)issue).IsSpliceRatio = value;
		}

		/// <summary>
		/// This casts to BraveRex.Data.CommonData, not to an EC3 type, so the object passed must derive
		/// from that class or the cast throws.
		/// </summary>
		internal static void SetIsCalculated(object data, bool value)
		{
			((BraveRex.Data.CommonData)data).IsCalculated = value;
		}

		/// <summary>
		/// ReturnTrue and ReturnFalse give constant booleans to callers that work only through
		/// these static helpers.
		/// </summary>
		internal static bool ReturnTrue()
		{
			return true;
		}

		internal static bool ReturnFalse()
		{
			return false;
		}

		/// <summary>
		/// GetAllSmallerText and GetAllBiggestText read two more resource strings through the same
		/// resource class, so the same culture rule as GetConnectionSatisfiedText applies.
		/// </summary>
		internal static object GetAllSmallerText()
		{
			return EC3.Properties.Resources.All_smaller;
		}

		internal static object GetAllBiggestText()
		{
			return EC3.Properties.Resources.All_biggest;
		}
	}
}
