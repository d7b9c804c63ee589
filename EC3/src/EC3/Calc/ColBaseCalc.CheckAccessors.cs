/*
 * Static accessors that read and write single result fields through untyped object references.
 * Each setter casts its data argument to EC3.Data.ColBaseResultData and stores its value argument
 * into one field, casting it to EC3.Data.ResultDouble except where the parameter is a bool or
 * byte. The getters cast the same way and return one field as object. The GetWelding readers cast
 * their argument to CalcHelper.ResultWelding and return one double, while GetHelperValue produces
 * an object by calling GetResultWelding on a CalcHelper.CalcHelperColBase. The methods share no
 * state; each call touches only the object passed in, and every one is marked NoInlining.
 */
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using CommonComponentsEC3;

namespace EC3.Calc
{
	public partial class ColBaseCalc : BaseCalc
	{
		/// <summary>
		/// Shows the pattern every setter below follows. The data argument must be a
		/// ColBaseResultData, and value must be a ResultDouble. A wrong runtime type for either
		/// makes its cast throw InvalidCastException, and a null data throws NullReferenceException
		/// before anything is stored. NoInlining keeps the JIT from folding the body into its
		/// callers, so each accessor is always reached as a real call with its own frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAcny(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).Acny = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// The target field is the lowercase bjy. Setter and field names do not always match in
		/// case, so a maintainer editing one must check the field name against ColBaseResultData
		/// rather than derive it from the method name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBjy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).bjy = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Same cast-and-store pattern as SetAcny, targeting NcRdy. Nothing here checks the value,
		/// so any ResultDouble, whatever number it holds, is written as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNcRdy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).NcRdy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFcdy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).fcdy = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Writes the field that GetCompressionConditionProportion reads back. A read returns
		/// whatever this setter stored most recently on the same data object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCompressionConditionProportion(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).CompressionConditionProportion = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// The Y suffix on the method maps to a lowercase y on the field
		/// (CompressionConditionProportiony). The same mapping applies to the other Y-suffixed
		/// accessors in this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCompressionConditionProportionY(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).CompressionConditionProportiony = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Returns the field typed as object, so the caller has to cast it back to ResultDouble to
		/// use it. If the setter has not run on this data object, the caller gets whatever value
		/// ColBaseResultData initialised the field to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCompressionConditionProportion(object data)
		{
			return ((EC3.Data.ColBaseResultData)data).CompressionConditionProportion;
		}


		/// <summary>
		/// Writes FTrRd. The y-suffixed FTrRdy further down is a separate field, so setting one
		/// leaves the other unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFTrRd(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FTrRd = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtpl1(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).Ftpl1 = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtpl3(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).Ftpl3 = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFCfcRd(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FCfcRd = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMcRd(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).McRd = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMRd(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).MRd = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMRd1(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).MRd1 = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// SetZ writes Z and SetZy writes Zy. They are independent fields, each with its own
		/// setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetZ(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).Z = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// The single-letter method suffix E writes the lowercase field e. SetEy does the same for
		/// ey.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetE(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).e = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Unlike the ResultDouble setters, value is already typed as bool, so only the data cast
		/// can fail. The flag is stored directly with no conversion.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIsFtwcRd(object data, bool value)
		{
			((EC3.Data.ColBaseResultData)data).isFtwcRd = value;
		}


		/// <summary>
		/// Stores FtwcRd. Nothing here ties it to the isFtwcRd flag; the two are written by
		/// separate calls, and the order of those calls is up to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtwcRd(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FtwcRd = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// The field beff is lowercase while the method is SetBeff. It follows the same cast rules
		/// as SetAcny.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBeff(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).beff = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Writes the tension proportion for the plain direction. The y variant has its own setter
		/// and the only getter shown for this pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTensionConditionColumnWebProportion(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).TensionConditionColumnWebProportion = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Takes a byte, so any value from 0 to 255 is stored without a range check. No cast
		/// applies to value, only to data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingCase(object data, byte value)
		{
			((EC3.Data.ColBaseResultData)data).bendingCase = value;
		}


		/// <summary>
		/// The y-suffixed force fields FTlRdy, FTrRdy, FClRdy and FCrRdy are each set by their own
		/// method. Writing one leaves the others unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFTlRdy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FTlRdy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFTrRdy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FTrRdy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFClRdy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FClRdy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFCrRdy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FCrRdy = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Writes Ftpl1y, which is separate from Ftpl1 set by SetFtpl1. The same split holds for
		/// Ftpl3 and Ftpl3y.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtpl1y(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).Ftpl1y = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFtpl3y(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).Ftpl3y = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFCfcRdy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FCfcRdy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMcRdy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).McRdy = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Writes MRdy. SetMRd1y next writes the distinct field MRd1y, so the two must not be
		/// swapped when a caller is edited.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMRdy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).MRdy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMRd1y(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).MRd1y = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetZy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).Zy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).ey = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Writes omegay. In this listing it is the one omega field that has a setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOmegay(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).omegay = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTensionConditionColumnWebProportionY(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).TensionConditionColumnWebProportiony = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Returns TensionConditionColumnWebProportiony as object, so the caller must cast it back
		/// to ResultDouble. It reads only what SetTensionConditionColumnWebProportionY stored on
		/// the same object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTensionConditionColumnWebProportionY(object data)
		{
			return ((EC3.Data.ColBaseResultData)data).TensionConditionColumnWebProportiony;
		}


		/// <summary>
		/// Writes bendingCasey, a byte field kept apart from bendingCase. Values from 0 to 255 are
		/// accepted without a check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingCaseY(object data, byte value)
		{
			((EC3.Data.ColBaseResultData)data).bendingCasey = value;
		}


		/// <summary>
		/// Stores the bending proportion. Both this field and its y counterpart are set only
		/// through these two setters, and neither has a getter here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingConditionProportion(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).BendingConditionProportion = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBendingConditionProportionY(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).BendingConditionProportiony = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Begins the shear-resistance setters FvRd, FbRd and FfRd. Each stores its ResultDouble
		/// into its own field with no check against the others.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFvRd(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FvRd = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFbRd(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FbRd = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFfRd(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FfRd = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Writes FvRd2wgy. The doubled-y field FvRd2wgyy further down is separate, so the suffix
		/// must match exactly when choosing a setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFvRd2wgy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FvRd2wgy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFvRdwgy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FvRdwgy = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Writes VjRd. VjRdy is written by SetVjRdy further down.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVjRd(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).VjRd = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFvjRd1y(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FvjRd1y = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFvRdy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FvRdy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFbRdy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FbRdy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFfRdy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FfRdy = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// The wgyy setters here write fields whose names end in a doubled y. They are distinct
		/// from the wgy fields set above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFvRd1wgyy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FvRd1wgyy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFvRd2wgyy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FvRd2wgyy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFvRdwgyy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).FvRdwgyy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVjRdy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).VjRdy = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Stores the shear proportion that GetShearConditionProportion returns. That getter
		/// reflects only the latest call on the same data object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShearConditionProportion(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).ShearConditionProportion = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShearConditionProportionY(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).ShearConditionProportiony = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Writes the biaxial shear proportion, which is kept in its own field separate from the
		/// plain and y shear proportions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBiaxialShearConditionProportion(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).BiaxialShearConditionProportion = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// The three shear getters each return one field boxed as object. Callers must cast the
		/// result back to ResultDouble to use it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetShearConditionProportion(object data)
		{
			return ((EC3.Data.ColBaseResultData)data).ShearConditionProportion;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetShearConditionProportionY(object data)
		{
			return ((EC3.Data.ColBaseResultData)data).ShearConditionProportiony;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBiaxialShearConditionProportion(object data)
		{
			return ((EC3.Data.ColBaseResultData)data).BiaxialShearConditionProportion;
		}


		/// <summary>
		/// Casts instance to CalcHelper.CalcHelperColBase and returns the result of its
		/// GetResultWelding call as object. Nothing is cached, so every call invokes
		/// GetResultWelding again. The GetWelding readers below accept an object only if it is a
		/// CalcHelper.ResultWelding; any other type makes their cast throw InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHelperValue(object instance)
		{
			return ((CalcHelper.CalcHelperColBase)instance).GetResultWelding();
		}


		/// <summary>
		/// Returns a plain double, while SetWAwz expects a ResultDouble. Passing this double
		/// straight through as object would box a double, and the cast from object to ResultDouble
		/// in the setter does not apply user-defined conversions. It would throw
		/// InvalidCastException, so the caller has to build the ResultDouble itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingAwz(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Awz;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWAwz(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WAwz = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// The getter reads Iy from the welding result; SetWIwy, next, writes the field WIwy. Names
		/// differ between the two sides, so each must be matched by its own name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingIy(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Iy;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWIwy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WIwy = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Returns the Tparz double. Like the other welding readers, it throws
		/// NullReferenceException on a null argument before reading anything.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingTparz(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Tparz;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWTparz(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WTparz = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingTperpz(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Tperpz;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWTperpz(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WTperpz = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingSqz(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Sqz;
		}


		/// <summary>
		/// The setter writes WVarSqrtz, whose name differs from the Sqz value read just above it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWVarSqrtz(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WVarSqrtz = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingProp1z(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Prop1z;
		}


		/// <summary>
		/// Stores the first z weld proportion, which GetWeldsConditionProportion1z returns later.
		/// The second z proportion is kept in a separate field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWeldsConditionProportion1z(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WeldsConditionProportion1z = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingProp2z(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Prop2z;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWeldsConditionProportion2z(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WeldsConditionProportion2z = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Returns WeldsConditionProportion1z as object. Its value is whatever
		/// SetWeldsConditionProportion1z last stored on this data object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWeldsConditionProportion1z(object data)
		{
			return ((EC3.Data.ColBaseResultData)data).WeldsConditionProportion1z;
		}


		/// <summary>
		/// Starts the y-direction welding readers, which mirror the z ones above with fields Awy,
		/// Iz, Tpary, Sqy, Prop1y and Prop2y.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingAwy(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Awy;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWAwy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WAwy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingIz(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Iz;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWIwz(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WIwz = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingTpary(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Tpary;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWTpary(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WTpary = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Writes WTperpy. Like every ResultDouble setter, it needs a ResultDouble value, not a
		/// double.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWTperpy(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WTperpy = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingSqy(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Sqy;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWVarSqrty(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WVarSqrty = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingProp1y(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Prop1y;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWeldsConditionProportion1y(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WeldsConditionProportion1y = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Returns Prop2y as a double. The matching stored proportion is read through
		/// GetWeldsConditionProportion2y below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingProp2y(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Prop2y;
		}


		/// <summary>
		/// The two y weld-proportion getters return separate fields, 1y and 2y, each boxed as
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWeldsConditionProportion1y(object data)
		{
			return ((EC3.Data.ColBaseResultData)data).WeldsConditionProportion1y;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWeldsConditionProportion2y(object data)
		{
			return ((EC3.Data.ColBaseResultData)data).WeldsConditionProportion2y;
		}


		/// <summary>
		/// Aw has no direction suffix. It is read from the welding result, and SetWAw next stores
		/// the ResultDouble form into WAw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingAw(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Aw;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWAw(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WAw = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingFuBwYm(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).FuBwYm;
		}


		/// <summary>
		/// Writes WFuBwYm2. Its name carries a trailing 2 that the welding field FuBwYm does not.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWFuBwYm2(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WFuBwYm2 = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingFu09Ym(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Fu09Ym;
		}


		/// <summary>
		/// Writes WFuYm2, whose name differs from the Fu09Ym double read just above it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWFuYm2(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WFuYm2 = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingBw(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Bw;
		}


		/// <summary>
		/// Writes Bw with no W prefix, unlike the other weld result fields in this group.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBw(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).Bw = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingAverz(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Averz;
		}


		/// <summary>
		/// Writes WAverz. WAvery at the end of the class is the separate y field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWAverz(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WAverz = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingNfz(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Nfz;
		}


		/// <summary>
		/// Stores WNfz, using the same cast rules as the other weld setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWNfz(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WNfz = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Begins the ColStif readers and setters: TparColStifz, TperpColStifz, SqColStifz and the
		/// two PropColStif values. These are separate from the plain z welding fields above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingTparColStifz(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).TparColStifz;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWTparColStifz(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WTparColStifz = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingTperpColStifz(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).TperpColStifz;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWTperpColStifz(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WTperpColStifz = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingSqColStifz(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).SqColStifz;
		}


		/// <summary>
		/// Writes WVarSqrtColStifz. Its name differs from the SqColStifz double read above it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWVarSqrtColStifz(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WVarSqrtColStifz = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingPropColStif1z(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).PropColStif1z;
		}


		/// <summary>
		/// The two ColStif proportion setters write independent fields, 1z and 2z.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWeldsConditionProportionColStif1z(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WeldsConditionProportionColStif1z = (EC3.Data.ResultDouble)value;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingPropColStif2z(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).PropColStif2z;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWeldsConditionProportionColStif2z(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WeldsConditionProportionColStif2z = (EC3.Data.ResultDouble)value;
		}


		/// <summary>
		/// Returns WeldsConditionProportionColStif1z as object. Callers must cast it to
		/// ResultDouble.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWeldsConditionProportionColStif1z(object data)
		{
			return ((EC3.Data.ColBaseResultData)data).WeldsConditionProportionColStif1z;
		}


		/// <summary>
		/// Reads Avery as a double from the welding result. It throws InvalidCastException if the
		/// argument is not a CalcHelper.ResultWelding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWeldingAvery(object welding)
		{
			return ((EC3.Calc.CalcHelper.ResultWelding)welding).Avery;
		}


		/// <summary>
		/// The last setter stores WAvery. Like every ResultDouble setter here, it throws
		/// InvalidCastException when value is not a ResultDouble.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWAvery(object data, object value)
		{
			((EC3.Data.ColBaseResultData)data).WAvery = (EC3.Data.ResultDouble)value;
		}
	}
}
