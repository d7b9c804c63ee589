/*
 * Exposes result data to the report's template code through static helpers that accept plain
 * object arguments and cast them to the concrete result types. Most helpers read one field or
 * property from a BCFResultData, a capacity or length row, a rigidity coefficient set or an issue,
 * and return it as object. Others count rows in a typed list, add strings, images and nested
 * blocks to a StringReplacer, round doubles or test for infinity. No state is kept between calls;
 * every helper works only on the arguments it is given.
 */
using System;
using System.Collections.Generic;
using EC3.Data;
using BraveRex.Reporting;
namespace EC3.Reports
{
	public partial class BCFReport
	{
		internal static object GetFbRd(object result)
		{
			// Each accessor of this kind uses a hard cast, so an argument of another type throws
			// InvalidCastException. A null argument passes the cast but throws
			// NullReferenceException on the member read.
			return ((BCFResultData)result).FbRd;
		}

		internal static object GetFtRdExt(object result)
		{
			return ((BCFResultData)result).FtRdExt;
		}

		internal static object GetFbRdCf(object result)
		{
			return ((BCFResultData)result).FbRdCf;
		}

		internal static object GetBpRdCf(object result)
		{
			return ((BCFResultData)result).BpRdCf;
		}

		internal static object GetFvRd(object result)
		{
			return ((BCFResultData)result).FvRd;
		}

		/// <summary>
		/// The category comes back with its own type rather than boxed as object, so callers can
		/// compare or switch on it without casting.
		/// </summary>
		internal static ConnectionShearCategory GetConCat(object result)
		{
			return ((BCFResultData)result).ConCat;
		}

		internal static object GetFsRdC(object result)
		{
			return ((BCFResultData)result).FsRd_c;
		}

		/// <summary>
		/// The block must itself be a StringReplacer and the name a string, or the cast throws
		/// before the call is made.
		/// </summary>
		internal static void AddDynamicBlock(object strres, object name, object block)
		{
			((StringReplacer)strres).AddDynamicBlock((string)name, (StringReplacer)block);
		}

		internal static object GetMcRdColumn(object result)
		{
			return ((BCFResultData)result).McRdColumn;
		}

		internal static object GetSectionClassColumn(object result)
		{
			return ((BCFResultData)result).SectionClassColumn;
		}

		internal static object GetMcRdBeam(object result)
		{
			return ((BCFResultData)result).McRdBeam;
		}

		internal static object GetSectionClassBeam(object result)
		{
			return ((BCFResultData)result).SectionClassBeam;
		}

		/// <summary>
		/// The argument must be a byte array. Whatever ImageStore.PutImage returns is handed back
		/// boxed as object.
		/// </summary>
		internal static object PutImage(object data)
		{
			return ImageStore.PutImage((byte[])data);
		}

		/// <summary>
		/// The image argument is cast to string, so only a string can be passed here. A different
		/// value, even one that describes the same image, throws InvalidCastException.
		/// </summary>
		internal static void AddReplacementImage(object strres, object key, object image)
		{
			((StringReplacer)strres).AddReplacementImage((string)key, (string)image);
		}

		/// <summary>
		/// The EffLengthRow helpers that follow all read one member of a single row. The caller
		/// picks the row; CountEffLengths gives the number of rows available.
		/// </summary>
		internal static object GetEffLengthM(object row)
		{
			return ((EffLengthRow)row).M;
		}

		internal static object GetEffLengthE(object row)
		{
			return ((EffLengthRow)row).E;
		}

		internal static object GetEffLengthEx(object row)
		{
			return ((EffLengthRow)row).Ex;
		}

		internal static object GetEffLengthP(object row)
		{
			return ((EffLengthRow)row).P;
		}

		internal static object GetLEffCp(object row)
		{
			return ((EffLengthRow)row).LEffCp;
		}

		internal static object GetLEffNc(object row)
		{
			return ((EffLengthRow)row).LEffNc;
		}

		internal static object GetLEff1(object row)
		{
			return ((EffLengthRow)row).LEff1;
		}

		internal static object GetLEff2(object row)
		{
			return ((EffLengthRow)row).LEff2;
		}

		internal static object GetLEffCpG(object row)
		{
			return ((EffLengthRow)row).LEffCpG;
		}

		internal static object GetLEffNcG(object row)
		{
			return ((EffLengthRow)row).LEffNcG;
		}

		internal static object GetLEff1G(object row)
		{
			return ((EffLengthRow)row).LEff1G;
		}

		internal static object GetLEff2G(object row)
		{
			return ((EffLengthRow)row).LEff2G;
		}

		/// <summary>
		/// The rib flags come back as bool, not object, so they can drive conditions in the
		/// template directly.
		/// </summary>
		internal static bool IsLowerRib(object result)
		{
			return ((BCFResultData)result).IsLowerRib;
		}

		internal static bool IsUpperRib(object result)
		{
			return ((BCFResultData)result).IsUpperRib;
		}

		internal static object GetEffLengthMx(object row)
		{
			return ((EffLengthRow)row).Mx;
		}

		/// <summary>
		/// The list must be exactly a List&lt;EffLengthRow&gt;. An array or another collection with
		/// the same items throws InvalidCastException, and a null list throws on Count.
		/// </summary>
		internal static int CountEffLengths(object list)
		{
			return ((List<EffLengthRow>)list).Count;
		}

		/// <summary>
		/// The value is first cast to ResultDouble and then converted to double through that type's
		/// conversion to double. Any other boxed type, including a plain boxed double, fails the
		/// first cast.
		/// </summary>
		internal static double ToDouble(object value)
		{
			return (double)(ResultDouble)value;
		}

		internal static object GetVwc(object result)
		{
			return ((BCFResultData)result).Vwc;
		}

		internal static object GetVwcRd(object result)
		{
			return ((BCFResultData)result).VwcRd;
		}

		internal static object GetColumnWebShearConditionProportion(object result)
		{
			return ((BCFResultData)result).ColumnWebShearConditionProportion;
		}

		/// <summary>
		/// Math.Round defaults to round-half-to-even. For example, Round(0.125, 2) gives 0.12, not
		/// 0.13. A digits value outside 0 to 15 throws ArgumentOutOfRangeException.
		/// </summary>
		internal static double Round(double value, int digits)
		{
			return Math.Round(value, digits);
		}

		/// <summary>
		/// The satisfied and not-satisfied texts are read from the project's resources on each
		/// call, so they follow whatever resource culture is in effect at that time.
		/// </summary>
		internal static object GetConditionSatisfied()
		{
			return EC3.Properties.Resources.ConditionSatisfied;
		}

		internal static object GetConditionNotSatisfied()
		{
			return EC3.Properties.Resources.ConditionNotSatisfied;
		}

		/// <summary>
		/// The outcome integer is passed through unchanged alongside the key and text. The key and
		/// text must be strings.
		/// </summary>
		internal static void AddReplacementString(object strres, object key, object text, int outcome)
		{
			((StringReplacer)strres).AddReplacementString((string)key, (string)text, outcome);
		}

		/// <summary>
		/// Reads back the ratio that SetBCFRatio stores on the same issue object.
		/// </summary>
		internal static double GetBCFRatio(object issue)
		{
			return ((IssueData)issue).BCFRatio;
		}

		/// <summary>
		/// The assignment changes the issue object passed in, so the caller sees the new ratio on
		/// its own reference after the call. The code would not compile if IssueData were a struct,
		/// because a field of an unboxed value cannot be assigned.
		/// </summary>
		internal static void SetBCFRatio(object issue, double value)
		{
			((IssueData)issue).BCFRatio = value;
		}

		internal static object GetColumnWebCompConditionProportion(object result)
		{
			return ((BCFResultData)result).ColumnWebCompConditionProportion;
		}

		internal static object GetNB(object result)
		{
			return ((BCFResultData)result).NB;
		}

		/// <summary>
		/// The TensionCapacityRow helpers read one row at a time. CountTensionCapacity reports how
		/// many rows a List&lt;TensionCapacityRow&gt; holds.
		/// </summary>
		internal static object GetTensionMpl1fcRd(object r)
		{
			return ((TensionCapacityRow)r).Mpl1fcRd;
		}

		internal static object GetTensionMpl2fcRd(object r)
		{
			return ((TensionCapacityRow)r).Mpl2fcRd;
		}

		internal static object GetTensionMpl1epRd(object r)
		{
			return ((TensionCapacityRow)r).Mpl1epRd;
		}

		internal static object GetTensionMpl2epRd(object r)
		{
			return ((TensionCapacityRow)r).Mpl2epRd;
		}

		internal static object GetTensionFt1tcRdT1(object r)
		{
			return ((TensionCapacityRow)r).Ft1tcRdT1;
		}

		internal static object GetTensionFt1tcRdT2(object r)
		{
			return ((TensionCapacityRow)r).Ft1tcRdT2;
		}

		internal static object GetTensionFt1tcRdT3(object r)
		{
			return ((TensionCapacityRow)r).Ft1tcRdT3;
		}

		internal static object GetTensionFt1epRdT1(object r)
		{
			return ((TensionCapacityRow)r).Ft1epRdT1;
		}

		internal static object GetTensionFt1epRdT2(object r)
		{
			return ((TensionCapacityRow)r).Ft1epRdT2;
		}

		internal static object GetTensionFt1epRdT3(object r)
		{
			return ((TensionCapacityRow)r).Ft1epRdT3;
		}

		/// <summary>
		/// Returns the member as object. IsFtwbRdPresent expects an FtwbRdValue, so the template
		/// can check IsPresent before using the value.
		/// </summary>
		internal static object GetTensionFtwbRd(object r)
		{
			return ((TensionCapacityRow)r).FtwbRd;
		}

		internal static bool IsFtwbRdPresent(object value)
		{
			return ((FtwbRdValue)value).IsPresent;
		}

		/// <summary>
		/// Group rows have only two members, the value and its number. CountGroupCapacity requires
		/// the list to be a List&lt;GroupCapacityRow&gt;.
		/// </summary>
		internal static object GetGroupValue(object r)
		{
			return ((GroupCapacityRow)r).Value;
		}

		internal static object GetGroupNum(object r)
		{
			return ((GroupCapacityRow)r).Num;
		}

		internal static int CountGroupCapacity(object list)
		{
			return ((List<GroupCapacityRow>)list).Count;
		}

		internal static object GetTensionBpRd(object r)
		{
			return ((TensionCapacityRow)r).BpRd;
		}

		internal static object GetTensionFt1Rd(object r)
		{
			return ((TensionCapacityRow)r).Ft1Rd;
		}

		internal static int CountTensionCapacity(object list)
		{
			return ((List<TensionCapacityRow>)list).Count;
		}

		internal static object GetNjRd(object result)
		{
			return ((BCFResultData)result).NjRd;
		}

		internal static object GetTensionConditionProportion(object result)
		{
			return ((BCFResultData)result).TensionConditionProportion;
		}

		internal static object GetFcwcRdup(object result)
		{
			return ((BCFResultData)result).FcwcRdup;
		}

		internal static object GetFcwcRdlow(object result)
		{
			return ((BCFResultData)result).FcwcRdlow;
		}

		internal static object GetFcwbRdup(object result)
		{
			return ((BCFResultData)result).FcwbRdup;
		}

		internal static object GetFcwbRdlow(object result)
		{
			return ((BCFResultData)result).FcwbRdlow;
		}

		internal static object GetNcRd(object result)
		{
			return ((BCFResultData)result).NcRd;
		}

		internal static object GetCompressionConditionProportion(object result)
		{
			return ((BCFResultData)result).CompressionConditionProportion;
		}

		internal static object GetNcUpperRd(object result)
		{
			return ((BCFResultData)result).NcUpperRd;
		}

		internal static object GetFcWbRd2Up(object result)
		{
			return ((BCFResultData)result).FcWbRd2Up;
		}

		internal static object GetFcWbRd3Up(object result)
		{
			return ((BCFResultData)result).FcWbRd3Up;
		}

		internal static object GetCompressionUpperConditionProportion(object result)
		{
			return ((BCFResultData)result).CompressionUpperConditionProportion;
		}

		internal static object GetFcWbRdLow(object result)
		{
			return ((BCFResultData)result).FcWbRdLow;
		}

		internal static object GetNcLowerRd(object result)
		{
			return ((BCFResultData)result).NcLowerRd;
		}

		internal static object GetFcWbRd1Low(object result)
		{
			return ((BCFResultData)result).FcWbRd1Low;
		}

		internal static object GetFcWbRd2Low(object result)
		{
			return ((BCFResultData)result).FcWbRd2Low;
		}

		internal static object GetFcWbRd3Low(object result)
		{
			return ((BCFResultData)result).FcWbRd3Low;
		}

		internal static object GetCompressionLowerConditionProportion(object result)
		{
			return ((BCFResultData)result).CompressionLowerConditionProportion;
		}

		/// <summary>
		/// The bending helpers mirror the tension ones, but they cast to BendingCapacityRow.
		/// Passing a TensionCapacityRow here throws InvalidCastException even where the member
		/// names match.
		/// </summary>
		internal static object GetBendingMpl1fcRd(object r)
		{
			return ((BendingCapacityRow)r).Mpl1fcRd;
		}

		internal static object GetBendingMpl2fcRd(object r)
		{
			return ((BendingCapacityRow)r).Mpl2fcRd;
		}

		internal static object GetBendingMpl1epRd(object r)
		{
			return ((BendingCapacityRow)r).Mpl1epRd;
		}

		internal static object GetBendingFt1fcRdT1(object r)
		{
			return ((BendingCapacityRow)r).Ft1fcRdT1;
		}

		internal static object GetBendingFt1fcRdT2(object r)
		{
			return ((BendingCapacityRow)r).Ft1fcRdT2;
		}

		internal static object GetBendingFt1fcRdT3(object r)
		{
			return ((BendingCapacityRow)r).Ft1fcRdT3;
		}

		internal static object GetBendingFt1epRdT1(object r)
		{
			return ((BendingCapacityRow)r).Ft1epRdT1;
		}

		internal static object GetBendingFt1epRdT2(object r)
		{
			return ((BendingCapacityRow)r).Ft1epRdT2;
		}

		internal static object GetBendingFt1epRdT3(object r)
		{
			return ((BendingCapacityRow)r).Ft1epRdT3;
		}

		internal static object GetBendingFtwcRd(object r)
		{
			return ((BendingCapacityRow)r).FtwcRd;
		}

		internal static object GetBendingFtwbRd(object r)
		{
			return ((BendingCapacityRow)r).FtwbRd;
		}

		internal static object GetBendingBpRd(object r)
		{
			return ((BendingCapacityRow)r).BpRd;
		}

		internal static object GetBendingFt1Rd(object r)
		{
			return ((BendingCapacityRow)r).Ft1Rd;
		}

		internal static object GetBendingFt1RdT(object r)
		{
			return ((BendingCapacityRow)r).Ft1RdT;
		}

		internal static object GetBendingFt1RdR(object r)
		{
			return ((BendingCapacityRow)r).Ft1RdR;
		}

		internal static int CountBendingCapacity(object list)
		{
			return ((List<BendingCapacityRow>)list).Count;
		}

		/// <summary>
		/// The member name is lower camel case, unlike its neighbours, so it must be spelled
		/// isNextRow if this accessor is changed.
		/// </summary>
		internal static bool IsNextRow(object result)
		{
			return ((BCFResultData)result).isNextRow;
		}

		/// <summary>
		/// Returns the resource text that goes with the IsNextRow flag. The choice between the two
		/// is left to the caller.
		/// </summary>
		internal static object GetNotNextRow()
		{
			return EC3.Properties.Resources.NotNextRow;
		}

		/// <summary>
		/// Rows of tension forces are read through these two accessors, with CountTensionForcesIn
		/// giving the row count of a List&lt;TensionForcesInRow&gt;.
		/// </summary>
		internal static object GetHj(object r)
		{
			return ((TensionForcesInRow)r).Hj;
		}

		internal static object GetFtjRd(object r)
		{
			return ((TensionForcesInRow)r).FtjRd;
		}

		internal static int CountTensionForcesIn(object list)
		{
			return ((List<TensionForcesInRow>)list).Count;
		}

		internal static bool IsDiagonalRib(object result)
		{
			return ((BCFResultData)result).IsDiagonalRib;
		}

		internal static object GetFtwcRd(object result)
		{
			return ((BCFResultData)result).FtwcRd;
		}

		internal static object GetFfcRd(object result)
		{
			return ((BCFResultData)result).FfcRd;
		}

		internal static object GetFminRd(object result)
		{
			return ((BCFResultData)result).FminRd;
		}

		internal static object GetBendingConditionProportion(object result)
		{
			return ((BCFResultData)result).BendingConditionProportion;
		}

		internal static object GetNMConditionProportion(object result)
		{
			return ((BCFResultData)result).NMConditionProportion;
		}

		/// <summary>
		/// The coefficient object returned here is the input expected by the IsK*Infinity and GetK*
		/// helpers below.
		/// </summary>
		internal static object GetRigidCoeffs(object result)
		{
			return ((BCFResultData)result).RigidCoeffs;
		}

		/// <summary>
		/// Each of k1, k2 and k3 has a separate infinity flag beside its value. The template can
		/// test the flag first and only then read the matching GetK value.
		/// </summary>
		internal static bool IsK1Infinity(object coeffs)
		{
			return ((RigidCoefficients)coeffs).k1Infinity;
		}

		internal static object GetK1(object coeffs)
		{
			return ((RigidCoefficients)coeffs).k1;
		}

		internal static bool IsK2Infinity(object coeffs)
		{
			return ((RigidCoefficients)coeffs).k2Infinity;
		}

		internal static object GetK2(object coeffs)
		{
			return ((RigidCoefficients)coeffs).k2;
		}

		internal static object GetK10(object coeffs)
		{
			return ((RigidCoefficients)coeffs).k10;
		}

		/// <summary>
		/// Per-row coefficients come from RigidCoefficientsRow, which is a different type from
		/// RigidCoefficients. CountRigidCoefficientRows requires a
		/// List&lt;RigidCoefficientsRow&gt;.
		/// </summary>
		internal static object GetRowK4(object row)
		{
			return ((RigidCoefficientsRow)row).k4;
		}

		internal static object GetRowK5(object row)
		{
			return ((RigidCoefficientsRow)row).k5;
		}

		internal static object GetRowKeff(object row)
		{
			return ((RigidCoefficientsRow)row).keff;
		}

		internal static object GetRowKeffH(object row)
		{
			return ((RigidCoefficientsRow)row).keff_h;
		}

		internal static object GetRowKeffHh(object row)
		{
			return ((RigidCoefficientsRow)row).keff_hh;
		}

		internal static int CountRigidCoefficientRows(object list)
		{
			return ((List<RigidCoefficientsRow>)list).Count;
		}

		internal static bool IsK3Infinity(object coeffs)
		{
			return ((RigidCoefficients)coeffs).k3Infinity;
		}

		internal static object GetK3(object coeffs)
		{
			return ((RigidCoefficients)coeffs).k3;
		}

		/// <summary>
		/// The zeq, keq and mikro members are lower case on BCFResultData, unlike Sjini and the
		/// other stiffness members read below.
		/// </summary>
		internal static object GetZeq(object result)
		{
			return ((BCFResultData)result).zeq;
		}

		internal static object GetKeq(object result)
		{
			return ((BCFResultData)result).keq;
		}

		internal static object GetMikro(object result)
		{
			return ((BCFResultData)result).mikro;
		}

		internal static object GetSjini(object result)
		{
			return ((BCFResultData)result).Sjini;
		}

		/// <summary>
		/// Only positive infinity returns true. NaN, negative infinity and double.MaxValue all give
		/// false.
		/// </summary>
		internal static bool IsPositiveInfinity(double value)
		{
			return double.IsPositiveInfinity(value);
		}

		/// <summary>
		/// Sj, Sjpinn and Sjrig are read the same way as Sjini, each boxed as object. A caller that
		/// needs IsPositiveInfinity must convert the value to double first.
		/// </summary>
		internal static object GetSj(object result)
		{
			return ((BCFResultData)result).Sj;
		}

		internal static object GetSjpinn(object result)
		{
			return ((BCFResultData)result).Sjpinn;
		}

		internal static object GetSjrig(object result)
		{
			return ((BCFResultData)result).Sjrig;
		}

		internal static object GetBLf(object result)
		{
			return ((BCFResultData)result).BLf;
		}

		/// <summary>
		/// The argument is cast to ShearCapacityOfRow, a type no other helper uses. Passing a row
		/// of any other kind throws InvalidCastException.
		/// </summary>
		internal static object GetFvnRd1(object row)
		{
			return ((ShearCapacityOfRow)row).FvnRd1;
		}
	}
}
