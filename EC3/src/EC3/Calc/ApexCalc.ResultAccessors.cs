/*
 * Gives the rest of ApexCalc a flat set of static accessors for the results of an apex joint
 * check. Apart from ToGiga and ToSquareCenti, each method takes its target as object, casts it to
 * one concrete row, result or helper type, and then reads or writes a single member. Calculation
 * code can read inputs such as effective lengths, stiffness coefficients, web-check figures from
 * StiffenerWebCheck or weld figures from ResultWelding through the getters, and then store its
 * outcomes in ApexResultData or a row object through the matching setters. The class keeps no
 * state of its own: setters change only the object passed in, so the caller owns that object and
 * fixes the order of writes. Value parameters are object and are cast straight to ResultDouble, so
 * a computed double must become a ResultDouble before it reaches a setter; a boxed double fails
 * that cast.
 */
using EC3.Calc.CalcHelper;
using EC3.Data;
using BraveRex;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;

namespace EC3.Calc
{
    public partial class ApexCalc : BaseCalc
    {

		/// <summary>
		/// Stores LEffNcG on an effective-length row. As with every setter here, a target of
		/// another type throws InvalidCastException and a null target throws
		/// NullReferenceException, so the caller must pass the row itself, not its list or a
		/// wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLEffNcG(object target, object value)
		{
			((EC3.Data.EffLengthRow)target).LEffNcG = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Writes only LEff1G and leaves LEff2G and LEffNcG untouched, so each slot needs its own
		/// call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLEff1G(object target, object value)
		{
			((EC3.Data.EffLengthRow)target).LEff1G = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLEff2G(object target, object value)
		{
			((EC3.Data.EffLengthRow)target).LEff2G = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Tension-side counterpart of SetBendingMpl1epRd. It has the same member name on a
		/// different row type, so passing a BendingCapacityRow here fails the cast instead of
		/// writing the bending value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTensionMpl1epRd(object target, object value)
		{
			((EC3.Data.TensionCapacityRow)target).Mpl1epRd = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTensionMpl2epRd(object target, object value)
		{
			((EC3.Data.TensionCapacityRow)target).Mpl2epRd = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Ft1tcRdT2 and Ft1tcRdT3 are written by separate setters. A caller that fills one must
		/// call the other as well for both to hold a result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTensionFt1tcRdT2(object target, object value)
		{
			((EC3.Data.TensionCapacityRow)target).Ft1tcRdT2 = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTensionFt1tcRdT3(object target, object value)
		{
			((EC3.Data.TensionCapacityRow)target).Ft1tcRdT3 = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Returns the row's FtwbRd member as object. When that object is an FtwbRdValue, it can be
		/// passed to SetFtwbRdIsPresent and SetFtwbRdValue, which write to the object they are
		/// given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTensionFtwbRd(object target)
		{
			return ((EC3.Data.TensionCapacityRow)target).FtwbRd;
		}

		/// <summary>
		/// Sets only the presence flag. SetFtwbRdValue sets only the number, so keeping the flag
		/// and the value consistent takes both calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtwbRdIsPresent(object target, bool value)
		{
			((EC3.Data.FtwbRdValue)target).IsPresent = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtwbRdValue(object target, object value)
		{
			((EC3.Data.FtwbRdValue)target).Value = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Num is read back exactly as stored. It is a string label, not a count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGroupNum(object target)
		{
			return ((EC3.Data.GroupCapacityRow)target).Num;
		}

		/// <summary>
		/// The cast to string accepts null, but a boxed int or other non-string throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGroupNum(object target, object value)
		{
			((EC3.Data.GroupCapacityRow)target).Num = (string)value;
		}

		/// <summary>
		/// Pairs with SetGroupValue. Pass the result to ResultToDouble when a plain number is
		/// needed, provided the stored member is a ResultDouble.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGroupValue(object target)
		{
			return ((EC3.Data.GroupCapacityRow)target).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGroupValue(object target, object value)
		{
			((EC3.Data.GroupCapacityRow)target).Value = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// The target must be exactly a List of GroupCapacityRow, so an array of the same rows
		/// fails the cast. A list of three rows gives 3, and an empty list gives 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetGroupCount(object target)
		{
			return ((System.Collections.Generic.List<EC3.Data.GroupCapacityRow>)target).Count;
		}

		/// <summary>
		/// Stores BpRd on a tension row. The bending-side value goes through SetBendingBpRd
		/// instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTensionBpRd(object target, object value)
		{
			((EC3.Data.TensionCapacityRow)target).BpRd = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTensionFt1Rd(object target, object value)
		{
			((EC3.Data.TensionCapacityRow)target).Ft1Rd = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Bending-side twin of SetTensionMpl1epRd, writing the same-named member on
		/// BendingCapacityRow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingMpl1epRd(object target, object value)
		{
			((EC3.Data.BendingCapacityRow)target).Mpl1epRd = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingMpl2epRd(object target, object value)
		{
			((EC3.Data.BendingCapacityRow)target).Mpl2epRd = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Bending rows have three Ft1fcRd slots, T1 to T3, each with its own setter, and none of
		/// these calls touches the others.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingFt1fcRdT1(object target, object value)
		{
			((EC3.Data.BendingCapacityRow)target).Ft1fcRdT1 = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingFt1fcRdT2(object target, object value)
		{
			((EC3.Data.BendingCapacityRow)target).Ft1fcRdT2 = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingFt1fcRdT3(object target, object value)
		{
			((EC3.Data.BendingCapacityRow)target).Ft1fcRdT3 = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Bending-side twin of GetTensionFtwbRd. Its result feeds the same FtwbRdValue setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBendingFtwbRd(object target)
		{
			return ((EC3.Data.BendingCapacityRow)target).FtwbRd;
		}

		/// <summary>
		/// Ft1RdT and Ft1RdR are separate members of the bending row. Writing one does not change
		/// the other or Ft1Rd.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingFt1RdT(object target, object value)
		{
			((EC3.Data.BendingCapacityRow)target).Ft1RdT = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingFt1RdR(object target, object value)
		{
			((EC3.Data.BendingCapacityRow)target).Ft1RdR = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingBpRd(object target, object value)
		{
			((EC3.Data.BendingCapacityRow)target).BpRd = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Stores FcFbRd on the bending row. The value cast works the same way as in the other
		/// ResultDouble setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingFcFbRd(object target, object value)
		{
			((EC3.Data.BendingCapacityRow)target).FcFbRd = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingFt1Rd(object target, object value)
		{
			((EC3.Data.BendingCapacityRow)target).Ft1Rd = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Takes a plain bool, so only the cast of the target to ApexResultData can fail.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIsNextRow(object target, bool value)
		{
			((EC3.Data.ApexResultData)target).isNextRow = value;
		}

		/// <summary>
		/// Hj and FtjRd live on TensionForcesInRow, not on the tension capacity row, so the two row
		/// kinds cannot be exchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHj(object target, object value)
		{
			((EC3.Data.TensionForcesInRow)target).Hj = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtjRd(object target, object value)
		{
			((EC3.Data.TensionForcesInRow)target).FtjRd = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// The three FvnRd setters each write one member of a ShearCapacityOfRow and leave the
		/// other two unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFvnRd1(object target, object value)
		{
			((EC3.Data.ShearCapacityOfRow)target).FvnRd1 = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFvnRd2(object target, object value)
		{
			((EC3.Data.ShearCapacityOfRow)target).FvnRd2 = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFvnRd3(object target, object value)
		{
			((EC3.Data.ShearCapacityOfRow)target).FvnRd3 = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLEff1(object target)
		{
			// Returned as object. Pass it through ResultToDouble for arithmetic when the member
			// holds a ResultDouble.
			return ((EC3.Data.EffLengthRow)target).LEff1;
		}

		/// <summary>
		/// Unwraps a result using ResultDouble's own conversion to double. The argument must
		/// already be a ResultDouble, because a boxed double fails the first cast. It therefore
		/// suits members such as LEff1, k5 or zeq, not the GetWeld or GetHelperValue readers, which
		/// already return double.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ResultToDouble(object target)
		{
			return (double)(EC3.Data.ResultDouble)target;
		}

		/// <summary>
		/// GetRowM and GetMx read two different members of the same effective-length row and do not
		/// change it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowM(object target)
		{
			return ((EC3.Data.EffLengthRow)target).M;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMx(object target)
		{
			return ((EC3.Data.EffLengthRow)target).Mx;
		}

		/// <summary>
		/// Writes k5 on a single stiffness row. GetK5 reads the same member back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetK5(object target, object value)
		{
			((EC3.Data.RigidCoefficientsRow)target).k5 = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetK5(object target)
		{
			return ((EC3.Data.RigidCoefficientsRow)target).k5;
		}

		/// <summary>
		/// Reads from RigidCoefficients, the whole set, not from a RigidCoefficientsRow, so passing
		/// a row here throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetK10(object target)
		{
			return ((EC3.Data.RigidCoefficients)target).k10;
		}

		/// <summary>
		/// keff, keff_h and keff_hh are three separate members on the row. Each setter writes one
		/// of them, and each getter below reads one of them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeff(object target, object value)
		{
			((EC3.Data.RigidCoefficientsRow)target).keff = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetKeff(object target)
		{
			return ((EC3.Data.RigidCoefficientsRow)target).keff;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeffH(object target, object value)
		{
			((EC3.Data.RigidCoefficientsRow)target).keff_h = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeffHh(object target, object value)
		{
			((EC3.Data.RigidCoefficientsRow)target).keff_hh = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Stores mikro on the joint-wide result object, not on a row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMikro(object target, object value)
		{
			((EC3.Data.ApexResultData)target).mikro = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Has no target. The scaling is done entirely by BraveRex.Converters.Units.ValueToGiga, so
		/// its factor comes from that library.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ToGiga(double value)
		{
			return BraveRex.Converters.Units.ValueToGiga(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetKeffH(object target)
		{
			return ((EC3.Data.RigidCoefficientsRow)target).keff_h;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetKeffHh(object target)
		{
			return ((EC3.Data.RigidCoefficientsRow)target).keff_hh;
		}

		/// <summary>
		/// zeq and keq are stored on ApexResultData. GetZeq and GetKeq return them as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetZeq(object target, object value)
		{
			((EC3.Data.ApexResultData)target).zeq = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeq(object target, object value)
		{
			((EC3.Data.ApexResultData)target).keq = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetZeq(object target)
		{
			return ((EC3.Data.ApexResultData)target).zeq;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetKeq(object target)
		{
			return ((EC3.Data.ApexResultData)target).keq;
		}

		/// <summary>
		/// Sjini has both a setter and a getter here, so a later step can read the stored value
		/// back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSjini(object target, object value)
		{
			((EC3.Data.ApexResultData)target).Sjini = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSjini(object target)
		{
			return ((EC3.Data.ApexResultData)target).Sjini;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMikro(object target)
		{
			return ((EC3.Data.ApexResultData)target).mikro;
		}

		/// <summary>
		/// Sj, Sjpinn and Sjrig are written by separate setters. None of them reads Sjini or any
		/// other member.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSj(object target, object value)
		{
			((EC3.Data.ApexResultData)target).Sj = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSjpinn(object target, object value)
		{
			((EC3.Data.ApexResultData)target).Sjpinn = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSjrig(object target, object value)
		{
			((EC3.Data.ApexResultData)target).Sjrig = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Stores the tension ratio as a ResultDouble. Its compression, bending, N-M, weld and
		/// shear counterparts follow the same pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTensionConditionProportion(object target, object value)
		{
			((EC3.Data.ApexResultData)target).TensionConditionProportion = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// NcRd is the overall compression member. NcUpperRd and NcLowerRd are written through
		/// their own setters further down.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNcRd(object target, object value)
		{
			((EC3.Data.ApexResultData)target).NcRd = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCompressionConditionProportion(object target, object value)
		{
			((EC3.Data.ApexResultData)target).CompressionConditionProportion = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Lets a later step read the stored compression ratio back without touching the row
		/// objects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCompressionConditionProportion(object target)
		{
			return ((EC3.Data.ApexResultData)target).CompressionConditionProportion;
		}

		/// <summary>
		/// This and the other GetHelperValue readers each call one method on a StiffenerWebCheck
		/// and return its double unchanged. Numbers 1 to 4 call its upper-side methods, and 5 to 9
		/// call its lower-side ones.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetHelperValue1(object target)
		{
			return ((ApexCalc.StiffenerWebCheck)target).GetUpperCrushing();
		}

		/// <summary>
		/// Stores an upper-side web value on ApexResultData. The value must already be a
		/// ResultDouble, not the raw double from a GetHelperValue reader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFcWbRd2Up(object target, object value)
		{
			((EC3.Data.ApexResultData)target).FcWbRd2Up = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetHelperValue2(object target)
		{
			return ((ApexCalc.StiffenerWebCheck)target).GetUpperBuckling();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFcWbRd3Up(object target, object value)
		{
			((EC3.Data.ApexResultData)target).FcWbRd3Up = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetHelperValue3(object target)
		{
			return ((ApexCalc.StiffenerWebCheck)target).GetUpperWeb();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFcWbRdUp(object target, object value)
		{
			((EC3.Data.ApexResultData)target).FcWbRdUp = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Calls GetUpperResistance on the check and returns its double as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetHelperValue4(object target)
		{
			return ((ApexCalc.StiffenerWebCheck)target).GetUpperResistance();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNcUpperRd(object target, object value)
		{
			((EC3.Data.ApexResultData)target).NcUpperRd = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Kept apart from CompressionConditionProportion, and readable through the getter that
		/// follows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCompressionUpperConditionProportion(object target, object value)
		{
			((EC3.Data.ApexResultData)target).CompressionUpperConditionProportion = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCompressionUpperConditionProportion(object target)
		{
			return ((EC3.Data.ApexResultData)target).CompressionUpperConditionProportion;
		}

		/// <summary>
		/// First of the lower-side readers, calling GetLowerCrushing on the check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetHelperValue5(object target)
		{
			return ((ApexCalc.StiffenerWebCheck)target).GetLowerCrushing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFcWbRd1Low(object target, object value)
		{
			((EC3.Data.ApexResultData)target).FcWbRd1Low = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetHelperValue6(object target)
		{
			return ((ApexCalc.StiffenerWebCheck)target).GetLowerBuckling();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFcWbRd2Low(object target, object value)
		{
			((EC3.Data.ApexResultData)target).FcWbRd2Low = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetHelperValue7(object target)
		{
			return ((ApexCalc.StiffenerWebCheck)target).GetLowerWeb();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFcWbRd3Low(object target, object value)
		{
			((EC3.Data.ApexResultData)target).FcWbRd3Low = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetHelperValue8(object target)
		{
			return ((ApexCalc.StiffenerWebCheck)target).GetLowerResistance();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFcWbRdLow(object target, object value)
		{
			((EC3.Data.ApexResultData)target).FcWbRdLow = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Stores the lower-side counterpart of NcUpperRd on ApexResultData.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNcLowerRd(object target, object value)
		{
			((EC3.Data.ApexResultData)target).NcLowerRd = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Calls GetLowerForce on the check and returns the plain double it gives.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetHelperValue9(object target)
		{
			return ((ApexCalc.StiffenerWebCheck)target).GetLowerForce();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCompressionLowerConditionProportion(object target, object value)
		{
			((EC3.Data.ApexResultData)target).CompressionLowerConditionProportion = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Takes a plain bool. Only the target cast can throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIsLowerStiffener(object target, bool value)
		{
			((EC3.Data.ApexResultData)target).IsLowerStiffener = value;
		}

		/// <summary>
		/// Stores the bending ratio. GetBendingConditionProportion returns it as object for later
		/// steps.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingConditionProportion(object target, object value)
		{
			((EC3.Data.ApexResultData)target).BendingConditionProportion = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBendingConditionProportion(object target)
		{
			return ((EC3.Data.ApexResultData)target).BendingConditionProportion;
		}

		/// <summary>
		/// The N-M ratio has its own member, separate from the bending and compression ratios, with
		/// a setter and a getter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNMConditionProportion(object target, object value)
		{
			((EC3.Data.ApexResultData)target).NMConditionProportion = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNMConditionProportion(object target)
		{
			return ((EC3.Data.ApexResultData)target).NMConditionProportion;
		}

		/// <summary>
		/// Asks a CalcHelperApex for its welding result and returns it as object. The GetWeld
		/// readers below cast that object to ResultWelding, so they work on it only when it is of
		/// that type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResultWelding(object target)
		{
			return ((EC3.Calc.CalcHelper.CalcHelperApex)target).getResultWelding();
		}

		/// <summary>
		/// Returns the raw double Aw. A caller may pass it through ToSquareCenti and wrap it as a
		/// ResultDouble before storing it with SetWAw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldAw(object target)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)target).Aw;
		}

		/// <summary>
		/// Area scaling, done entirely by BraveRex.Converters.Units.ValueToSquareCenti. It has no
		/// target and no other effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double ToSquareCenti(double value)
		{
			return BraveRex.Converters.Units.ValueToSquareCenti(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWAw(object target, object value)
		{
			((EC3.Data.ApexResultData)target).WAw = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Reads the Awz member of the welding result. The setter below writes WAwy on
		/// ApexResultData.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldAwz(object target)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)target).Awz;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWAwy(object target, object value)
		{
			((EC3.Data.ApexResultData)target).WAwy = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Reads Iy from the welding result as a plain double, with no unit scaling.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldIy(object target)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)target).Iy;
		}

		/// <summary>
		/// Tparz and Tperpz are read separately from the welding result and stored through SetWTpar
		/// and SetWTperp.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldTparz(object target)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)target).Tparz;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWTpar(object target, object value)
		{
			((EC3.Data.ApexResultData)target).WTpar = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldTperpz(object target)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)target).Tperpz;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWTperp(object target, object value)
		{
			((EC3.Data.ApexResultData)target).WTperp = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Reads Sqz from the welding result. The setter after it writes WVarSqrt.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldSqz(object target)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)target).Sqz;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWVarSqrt(object target, object value)
		{
			((EC3.Data.ApexResultData)target).WVarSqrt = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// FuBwYm and Fu09Ym are two separate welding figures, stored through SetWFuBwYm2 and
		/// SetWFuYm2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldFuBwYm(object target)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)target).FuBwYm;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWFuBwYm2(object target, object value)
		{
			((EC3.Data.ApexResultData)target).WFuBwYm2 = (EC3.Data.ResultDouble)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldFu09Ym(object target)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)target).Fu09Ym;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWFuYm2(object target, object value)
		{
			((EC3.Data.ApexResultData)target).WFuYm2 = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Bw is read as a double from the welding result and stored on ApexResultData through
		/// SetBw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldBw(object target)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)target).Bw;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBw(object target, object value)
		{
			((EC3.Data.ApexResultData)target).Bw = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Reads Prop2z. The setter below stores a ResultDouble in WeldsConditionProportion2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldProp2z(object target)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)target).Prop2z;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWeldsConditionProportion2(object target, object value)
		{
			((EC3.Data.ApexResultData)target).WeldsConditionProportion2 = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// WeldsConditionProportion1 and WeldsConditionProportion2 have separate getters and return
		/// whatever is stored in each, as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWeldsConditionProportion1(object target)
		{
			return ((EC3.Data.ApexResultData)target).WeldsConditionProportion1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWeldsConditionProportion2(object target)
		{
			return ((EC3.Data.ApexResultData)target).WeldsConditionProportion2;
		}

		/// <summary>
		/// Stores VjRd on ApexResultData. Its value parameter is cast to ResultDouble like the
		/// other result setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVjRd(object target, object value)
		{
			((EC3.Data.ApexResultData)target).VjRd = (EC3.Data.ResultDouble)value;
		}

		/// <summary>
		/// Stores the shear ratio. It does not read VjRd or any other member, so the caller must
		/// compute the ratio before passing it in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShearConditionProportion(object target, object value)
		{
			((EC3.Data.ApexResultData)target).ShearConditionProportion = (EC3.Data.ResultDouble)value;
		}
	}
}
