/*
 * Static helpers for BCFCalc that move values between the loosely typed object slots the
 * calculation passes around and concrete input and result types. Getters cast a source to an input
 * type (BCFData, BoltData, StiffenerData, CodeParametersData, Section, Material) or a result type
 * and return one member. Setters cast a target to BCFResultData or one of its row and sub-result
 * types and assign one member. The rest are thin wrappers over Math, the double NaN and infinity
 * checks, and Units conversions. Result objects fetched here are filled in place by later setters,
 * so a container must be stored before it is fetched and filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BraveRex.Data;
using BraveRex.Converters;
using EC3.Data;
namespace EC3.Calc {
  public partial class BCFCalc : BaseCalc
  {
    /// <summary>
    /// Setters of this shape cast the target to BCFResultData and the value to ResultDouble. A
    /// target of another type throws InvalidCastException. A null target passes the cast but throws
    /// NullReferenceException on the assignment. NoInlining stops the JIT from merging this body
    /// into its callers, so each helper stays a separate call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetVCU(object target, object value)
    { ((BCFResultData)target).VCU = (ResultDouble)value; }
    /// <summary>
    /// Writes only NCL. The sibling setters for MCL, VCL and VB are independent, so setting one
    /// leaves the others as they were.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNCL(object target, object value)
    { ((BCFResultData)target).NCL = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMCL(object target, object value)
    { ((BCFResultData)target).MCL = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetVCL(object target, object value)
    { ((BCFResultData)target).VCL = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetVB(object target, object value)
    { ((BCFResultData)target).VB = (ResultDouble)value; }
    /// <summary>
    /// Math.Sqrt does not throw on a negative argument; it returns NaN. For example, SquareRoot(-4)
    /// gives NaN, which IsNotANumber then reports as true. SquareRoot of positive infinity is
    /// positive infinity, which IsInfinite detects.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double SquareRoot(double value)
    { return Math.Sqrt(value); }
    /// <summary>
    /// Returns MSY typed as object, so callers must cast it back before doing arithmetic with it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSectionMSY(object source)
    { return ((Section)source).MSY; }
    /// <summary>
    /// The string == operator compares by value, ordinally. Two nulls compare equal, and null
    /// against a non-null string is false. An argument that is not a string throws
    /// InvalidCastException instead of returning false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool StringsEqual(object source, object other)
    { return (string)source == (string)other; }
    /// <summary>
    /// The scale factor lives in Units.ValueToMega. Its result changes only if that conversion
    /// changes, not through anything in this class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double ToMega(double value)
    { return Units.ValueToMega(value); }
    /// <summary>
    /// Math.Min lets NaN through: Minimum(NaN, 5) returns NaN. A NaN from SquareRoot therefore
    /// survives a minimum step instead of being dropped in favour of the other operand.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double Minimum(double first, double second)
    { return Math.Min(first, second); }
    /// <summary>
    /// The cast is to exactly List&lt;BoltRowCheck&gt;, so an array or another collection type
    /// throws InvalidCastException. An empty list gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int CountInternalRows(object source)
    { return ((List<BoltRowCheck>)source).Count; }
    /// <summary>
    /// Math.Abs on a double cannot overflow. Absolute(-3.5) is 3.5, and NaN stays NaN.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double Absolute(double value)
    { return Math.Abs(value); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double MilliToValue(double value)
    { return Units.MilliToValue(value); }
    /// <summary>
    /// Returns the Resistance member itself, typed as object, rather than a value derived from it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMaterialResistance(object source)
    { return ((Material)source).Resistance; }
    /// <summary>
    /// The three rib flags (lower, upper, diagonal) are read through separate getters, and nothing
    /// here makes them mutually exclusive. Their result counterparts are SetIsLowerRib,
    /// SetIsUpperRib and SetIsDiagonalRib.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetIsRibLower(object source)
    { return ((BCFData)source).IsRibLower; }
    /// <summary>
    /// Reads the input-side StiffenerData. The stiffener outputs go to StiffenersResultData through
    /// SetHsl, SetTwsl, SetBfsl, SetLsl and SetTfsl.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetStiffenerIsPresent(object source)
    { return ((StiffenerData)source).IsPresent; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetStiffenerIsFlange(object source)
    { return ((StiffenerData)source).IsFalnge; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetStiffenerFlangeWidth(object source)
    { return ((StiffenerData)source).FlangeWidth; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRib(object source)
    { return ((BCFData)source).Rib; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetIsRibUpper(object source)
    { return ((BCFData)source).IsRibUpper; }
    /// <summary>
    /// Upper and lower values come in pairs through separate getters: gammaUp and gammaLow, and
    /// betaUp and betaLow.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetGammaUp(object source)
    { return ((BCFData)source).gammaUp; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetGammaLow(object source)
    { return ((BCFData)source).gammaLow; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double ToGiga(double value)
    { return Units.ValueToGiga(value); }
    /// <summary>
    /// double.IsInfinity is true for both positive and negative infinity, for example 1.0 / 0.0,
    /// and false for NaN. A NaN result therefore needs IsNotANumber as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsInfinite(double value)
    { return double.IsInfinity(value); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetIsEndPlate(object source)
    { return ((BCFData)source).IsEndPlate; }
    /// <summary>
    /// This check is needed because NaN == NaN is false, so an ordinary equality test can never
    /// detect NaN.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsNotANumber(double value)
    { return double.IsNaN(value); }
    /// <summary>
    /// Reads the row count stored on BoltData. CountInternalRows instead counts the entries of a
    /// list, and nothing here keeps the two numbers in step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetBoltRowsCount(object source)
    { return ((BoltData)source).RowsCount; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetKsCoeff(object source)
    { return ((CodeParametersData)source).KsCoeff; }
    /// <summary>
    /// Reads the member FricttionCoeff of CodeParametersData, the same input object that supplies
    /// KsCoeff.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetFrictionCoeff(object source)
    { return ((CodeParametersData)source).FricttionCoeff; }
    /// <summary>
    /// Stores the beam and column profile results as ProfileResultData, while their section classes
    /// go into separate ResultDouble fields through the next setters.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBeam(object target, object value)
    { ((BCFResultData)target).Beam = (ProfileResultData)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSectionClassBeam(object target, object value)
    { ((BCFResultData)target).SectionClassBeam = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetColumn(object target, object value)
    { ((BCFResultData)target).Column = (ProfileResultData)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSectionClassColumn(object target, object value)
    { ((BCFResultData)target).SectionClassColumn = (ResultDouble)value; }
    /// <summary>
    /// The bool is passed directly, so only the target is cast. This is unlike the object-valued
    /// setters, which also cast the value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsEndPlate(object target, bool value)
    { ((BCFResultData)target).IsEndPlate = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPlate(object target, object value)
    { ((BCFResultData)target).Plate = (PlateResultData)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBolts(object target, object value)
    { ((BCFResultData)target).Bolts = (BoltResultData)value; }
    /// <summary>
    /// Returns the reference that SetBolts stored, so reading before SetBolts yields whatever the
    /// field already held.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBolts(object source)
    { return ((BCFResultData)source).Bolts; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetBetaUp(object source)
    { return ((BCFData)source).betaUp; }
    /// <summary>
    /// Assigning a member through a cast of object, as SetHsl does, compiles only when
    /// StiffenersResultData is a class. So the object stored here and later returned by
    /// GetUpperStiffener is the one SetHsl, SetTwsl and SetBfsl fill in place. Store it first, then
    /// fetch it, then fill it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetUpperStiffener(object target, object value)
    { ((BCFResultData)target).UpperStiffener = (StiffenersResultData)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsUpperStiffener(object target, bool value)
    { ((BCFResultData)target).IsUpperStiffener = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetUpperStiffener(object source)
    { return ((BCFResultData)source).UpperStiffener; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetHsl(object target, object value)
    { ((StiffenersResultData)target).Hsl = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetStiffenerLength(object source)
    { return ((StiffenerData)source).Length; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTwsl(object target, object value)
    { ((StiffenersResultData)target).Twsl = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBfsl(object target, object value)
    { ((StiffenersResultData)target).Bfsl = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetBetaLow(object source)
    { return ((BCFData)source).betaLow; }
    /// <summary>
    /// Lower counterpart of SetUpperStiffener. The lower StiffenersResultData is fetched with
    /// GetLowerStiffener and filled in place by SetLsl and SetTfsl.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLowerStiffener(object target, object value)
    { ((BCFResultData)target).LowerStiffener = (StiffenersResultData)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsLowerStiffener(object target, bool value)
    { ((BCFResultData)target).IsLowerStiffener = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetLowerStiffener(object source)
    { return ((BCFResultData)source).LowerStiffener; }
    /// <summary>
    /// The target here is a StiffenersResultData, not a BCFResultData. Passing the whole result
    /// object throws InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLsl(object target, object value)
    { ((StiffenersResultData)target).Lsl = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTfsl(object target, object value)
    { ((StiffenersResultData)target).Tfsl = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsUpperRib(object target, bool value)
    { ((BCFResultData)target).IsUpperRib = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsLowerRib(object target, bool value)
    { ((BCFResultData)target).IsLowerRib = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetIsRibDiagonal(object source)
    { return ((BCFData)source).IsRibDiagonal; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsDiagonalRib(object target, bool value)
    { ((BCFResultData)target).IsDiagonalRib = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAf(object target, object value)
    { ((BCFResultData)target).Af = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAsu(object target, object value)
    { ((BCFResultData)target).Asu = (ResultDouble)value; }
    /// <summary>
    /// Sets one of five independent fields, ym0, ym1, ym2, ym3 and ym3ser, each holding its own
    /// ResultDouble.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetYm0(object target, object value)
    { ((BCFResultData)target).ym0 = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetYm1(object target, object value)
    { ((BCFResultData)target).ym1 = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetYm2(object target, object value)
    { ((BCFResultData)target).ym2 = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetYm3(object target, object value)
    { ((BCFResultData)target).ym3 = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetYm3ser(object target, object value)
    { ((BCFResultData)target).ym3ser = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNtRd(object target, object value)
    { ((BCFResultData)target).NtRd = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMbplRd(object target, object value)
    { ((BCFResultData)target).MbplRd = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFtRd(object target, object value)
    { ((BCFResultData)target).FtRd = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFvRd(object target, object value)
    { ((BCFResultData)target).FvRd = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFbRd(object target, object value)
    { ((BCFResultData)target).FbRd = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFtRdExt(object target, object value)
    { ((BCFResultData)target).FtRdExt = (ResultDouble)value; }
    /// <summary>
    /// Writes BpRd on BCFResultData, the top-level value. SetTensionBpRd writes a separate BpRd on
    /// a single TensionCapacityRow.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBpRd(object target, object value)
    { ((BCFResultData)target).BpRd = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBpRdCf(object target, object value)
    { ((BCFResultData)target).BpRdCf = (ResultDouble)value; }
    /// <summary>
    /// RigidCoefficients is a class, as the member assignments in SetK1 show. The instance stored
    /// here and returned by GetRigidCoeffs therefore receives k1, k2 and their infinity flags in
    /// place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetRigidCoeffs(object target, object value)
    { ((BCFResultData)target).RigidCoeffs = (RigidCoefficients)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double ToSquareMilli(double value)
    { return Units.ValueToSquareMilli(value); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMikro(object target, object value)
    { ((BCFResultData)target).mikro = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRigidCoeffs(object source)
    { return ((BCFResultData)source).RigidCoeffs; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetK1(object target, object value)
    { ((RigidCoefficients)target).k1 = (ResultDouble)value; }
    /// <summary>
    /// The flag is stored separately from k1 and is not derived from it here. A caller must set it
    /// itself, for example after testing a computed value with IsInfinite.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetK1Infinity(object target, bool value)
    { ((RigidCoefficients)target).k1Infinity = value; }
    /// <summary>
    /// Returns MB as object. GetResultValue then casts it to ResultDouble and reads Value, giving a
    /// two-step read of the plain number.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMB(object source)
    { return ((BCFResultData)source).MB; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetResultValue(object source)
    { return ((ResultDouble)source).Value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetK2(object target, object value)
    { ((RigidCoefficients)target).k2 = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetK2Infinity(object target, bool value)
    { ((RigidCoefficients)target).k2Infinity = value; }
    /// <summary>
    /// Reads back the flag written by SetK2Infinity on the same RigidCoefficients instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetK2Infinity(object source)
    { return ((RigidCoefficients)source).k2Infinity; }
    /// <summary>
    /// Cleat thickness and nut height both come from BoltData, the same input object as RowsCount.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetCleatThick(object source)
    { return ((BoltData)source).CleatThick; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetNutHeight(object source)
    { return ((BoltData)source).NutHeight; }
    /// <summary>
    /// Each EffLengthRow setter fills one member of a single row object. Filling a whole row takes
    /// one call per member, from M through LEffNcG.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEffM(object target, object value)
    { ((EffLengthRow)target).M = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEffMx(object target, object value)
    { ((EffLengthRow)target).Mx = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEffE(object target, object value)
    { ((EffLengthRow)target).E = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEffEx(object target, object value)
    { ((EffLengthRow)target).Ex = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEffP(object target, object value)
    { ((EffLengthRow)target).P = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEffCp(object target, object value)
    { ((EffLengthRow)target).LEffCp = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEffNc(object target, object value)
    { ((EffLengthRow)target).LEffNc = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEff1(object target, object value)
    { ((EffLengthRow)target).LEff1 = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEff2(object target, object value)
    { ((EffLengthRow)target).LEff2 = (ResultDouble)value; }
    /// <summary>
    /// The G-suffixed lengths (LEffCpG, LEff1G, LEff2G, LEffNcG) are separate fields from LEffCp,
    /// LEff1, LEff2 and LEffNc, so setting one does not touch its counterpart.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEffCpG(object target, object value)
    { ((EffLengthRow)target).LEffCpG = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEff1G(object target, object value)
    { ((EffLengthRow)target).LEff1G = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEff2G(object target, object value)
    { ((EffLengthRow)target).LEff2G = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEffNcG(object target, object value)
    { ((EffLengthRow)target).LEffNcG = (ResultDouble)value; }
    /// <summary>
    /// TensionCapacityRow and BendingCapacityRow both have members named Mpl1fcRd through Mpl2epRd.
    /// Separate setters exist because the casts differ, and passing a bending row here throws
    /// InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTensionMpl1fcRd(object target, object value)
    { ((TensionCapacityRow)target).Mpl1fcRd = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTensionMpl2fcRd(object target, object value)
    { ((TensionCapacityRow)target).Mpl2fcRd = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTensionMpl1epRd(object target, object value)
    { ((TensionCapacityRow)target).Mpl1epRd = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTensionMpl2epRd(object target, object value)
    { ((TensionCapacityRow)target).Mpl2epRd = (ResultDouble)value; }
    /// <summary>
    /// The T1, T2 and T3 values are separate fields, and each is written by its own setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1tcRdT1(object target, object value)
    { ((TensionCapacityRow)target).Ft1tcRdT1 = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1tcRdT2(object target, object value)
    { ((TensionCapacityRow)target).Ft1tcRdT2 = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1tcRdT3(object target, object value)
    { ((TensionCapacityRow)target).Ft1tcRdT3 = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1epRdT1(object target, object value)
    { ((TensionCapacityRow)target).Ft1epRdT1 = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1epRdT2(object target, object value)
    { ((TensionCapacityRow)target).Ft1epRdT2 = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1epRdT3(object target, object value)
    { ((TensionCapacityRow)target).Ft1epRdT3 = (ResultDouble)value; }
    /// <summary>
    /// Returns the FtwbRd member itself. SetFtwbIsPresent and SetFtwbValue then cast it to
    /// FtwbRdValue, a class by the same compile rule, and fill it in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFtwbRd(object source)
    { return ((TensionCapacityRow)source).FtwbRd; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFtwbIsPresent(object target, bool value)
    { ((FtwbRdValue)target).IsPresent = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFtwbValue(object target, object value)
    { ((FtwbRdValue)target).Value = (ResultDouble)value; }
    /// <summary>
    /// Num is returned typed as object. Because SetGroupNum assigns a string, it can be compared
    /// with StringsEqual.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetGroupNum(object source)
    { return ((GroupCapacityRow)source).Num; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGroupNum(object target, object value)
    { ((GroupCapacityRow)target).Num = (string)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetGroupValue(object source)
    { return ((GroupCapacityRow)source).Value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGroupValue(object target, object value)
    { ((GroupCapacityRow)target).Value = (ResultDouble)value; }
    /// <summary>
    /// As with CountInternalRows, only a List&lt;GroupCapacityRow&gt; is accepted, and an empty
    /// list gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int CountGroupRows(object source)
    { return ((List<GroupCapacityRow>)source).Count; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTensionBpRd(object target, object value)
    { ((TensionCapacityRow)target).BpRd = (ResultDouble)value; }
    /// <summary>
    /// Writes Ft1Rd on one TensionCapacityRow, alongside the T1 to T3 values set on the same row.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1Rd(object target, object value)
    { ((TensionCapacityRow)target).Ft1Rd = (ResultDouble)value; }
    /// <summary>
    /// Bending-row counterpart of SetTensionMpl1fcRd. The target must be a BendingCapacityRow.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBendingMpl1fcRd(object target, object value)
    { ((BendingCapacityRow)target).Mpl1fcRd = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBendingMpl2fcRd(object target, object value)
    { ((BendingCapacityRow)target).Mpl2fcRd = (ResultDouble)value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBendingMpl1epRd(object target, object value)
    { ((BendingCapacityRow)target).Mpl1epRd = (ResultDouble)value; }
    /// <summary>
    /// Last of the four bending-row plastic moment setters. Each writes one field of the same
    /// BendingCapacityRow.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBendingMpl2epRd(object target, object value)
    { ((BendingCapacityRow)target).Mpl2epRd = (ResultDouble)value; }
  }
}
