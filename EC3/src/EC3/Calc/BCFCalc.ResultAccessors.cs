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
    /// Each helper takes its target as object and casts it to the expected type, so a wrong type
    /// fails with InvalidCastException at the call, and a null target throws
    /// NullReferenceException. NoInlining keeps every helper a separate method call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetVCU(object b, object c)
    { ((BCFResultData)b).VCU = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNCL(object b, object c)
    { ((BCFResultData)b).NCL = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMCL(object b, object c)
    { ((BCFResultData)b).MCL = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetVCL(object b, object c)
    { ((BCFResultData)b).VCL = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetVB(object b, object c)
    { ((BCFResultData)b).VB = (ResultDouble)c; }
    /// <summary>
    /// Math.Sqrt returns NaN for a negative argument rather than throwing, so a negative input
    /// surfaces later through IsNotANumber, not here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double SquareRoot(double b)
    { return Math.Sqrt(b); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSectionMSY(object b)
    { return ((Section)b).MSY; }
    /// <summary>
    /// The operands are cast to string, so this is an ordinal value comparison, not a reference
    /// comparison; two nulls compare equal and null against any text is false. A non-string
    /// argument throws on the cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool StringsEqual(object b, object c)
    { return (string)b == (string)c; }
    /// <summary>
    /// The conversion is delegated to Units.ValueToMega, so the scale factor lives in one place and
    /// changing it there changes every value routed through this helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double ToMega(double b)
    { return Units.ValueToMega(b); }
    /// <summary>
    /// Math.Min returns NaN if either argument is NaN, so a NaN capacity wins over any finite one
    /// when the smallest resistance is picked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double Minimum(double b, double c)
    { return Math.Min(b, c); }
    /// <summary>
    /// Count of the given list; an empty list gives zero, and a list of any other element type
    /// throws on the cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int CountInternalRows(object b)
    { return ((List<BoltRowCheck>)b).Count; }
    /// <summary>
    /// Math.Abs keeps NaN as NaN and turns negative infinity into positive infinity.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double Absolute(double b)
    { return Math.Abs(b); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double MilliToValue(double b)
    { return Units.MilliToValue(b); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMaterialResistance(object b)
    { return ((Material)b).Resistance; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetIsRibLower(object b)
    { return ((BCFData)b).IsRibLower; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetStiffenerIsPresent(object b)
    { return ((StiffenerData)b).IsPresent; }
    /// <summary>
    /// The flag is read from a property spelled IsFalnge on StiffenerData; the helper name differs
    /// from the property name, so searches for the property must use that spelling.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetStiffenerIsFlange(object b)
    { return ((StiffenerData)b).IsFalnge; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetStiffenerFlangeWidth(object b)
    { return ((StiffenerData)b).FlangeWidth; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRib(object b)
    { return ((BCFData)b).Rib; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetIsRibUpper(object b)
    { return ((BCFData)b).IsRibUpper; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetGammaUp(object b)
    { return ((BCFData)b).gammaUp; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetGammaLow(object b)
    { return ((BCFData)b).gammaLow; }
    /// <summary>
    /// As with ToMega, the scale comes from Units, here ValueToGiga.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double ToGiga(double b)
    { return Units.ValueToGiga(b); }
    /// <summary>
    /// True for both positive and negative infinity, not NaN. A result of this check is what the
    /// k1Infinity and k2Infinity flags can record instead of an unusable stiffness value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsInfinite(double b)
    { return double.IsInfinity(b); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetIsEndPlate(object b)
    { return ((BCFData)b).IsEndPlate; }
    /// <summary>
    /// NaN is the only value not equal to itself, so this call is needed; comparing with double.NaN
    /// using == is always false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsNotANumber(double b)
    { return double.IsNaN(b); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetBoltRowsCount(object b)
    { return ((BoltData)b).RowsCount; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetKsCoeff(object b)
    { return ((CodeParametersData)b).KsCoeff; }
    /// <summary>
    /// The value comes from a property spelled FricttionCoeff on CodeParametersData; keep that
    /// spelling when looking it up.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetFrictionCoeff(object b)
    { return ((CodeParametersData)b).FricttionCoeff; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBeam(object b, object c)
    { ((BCFResultData)b).Beam = (ProfileResultData)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSectionClassBeam(object b, object c)
    { ((BCFResultData)b).SectionClassBeam = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetColumn(object b, object c)
    { ((BCFResultData)b).Column = (ProfileResultData)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSectionClassColumn(object b, object c)
    { ((BCFResultData)b).SectionClassColumn = (ResultDouble)c; }
    /// <summary>
    /// IsEndPlate on the result is a plain copy of a flag; it is not linked to the input's
    /// IsEndPlate, so the two only agree if the caller copies one into the other.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsEndPlate(object b, bool value)
    { ((BCFResultData)b).IsEndPlate = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPlate(object b, object c)
    { ((BCFResultData)b).Plate = (PlateResultData)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBolts(object b, object c)
    { ((BCFResultData)b).Bolts = (BoltResultData)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBolts(object b)
    { return ((BCFResultData)b).Bolts; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetBetaUp(object b)
    { return ((BCFData)b).betaUp; }
    /// <summary>
    /// Upper and lower stiffeners each have an object setter and a separate bool flag; both must be
    /// set, since nothing here keeps the flag in step with whether the object is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetUpperStiffener(object b, object c)
    { ((BCFResultData)b).UpperStiffener = (StiffenersResultData)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsUpperStiffener(object b, bool value)
    { ((BCFResultData)b).IsUpperStiffener = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetUpperStiffener(object b)
    { return ((BCFResultData)b).UpperStiffener; }
    /// <summary>
    /// Hsl, Twsl, Bfsl, Lsl and Tfsl are written onto whichever StiffenersResultData is passed, so
    /// the same setters fill both the upper and the lower stiffener results.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetHsl(object b, object c)
    { ((StiffenersResultData)b).Hsl = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetStiffenerLength(object b)
    { return ((StiffenerData)b).Length; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTwsl(object b, object c)
    { ((StiffenersResultData)b).Twsl = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBfsl(object b, object c)
    { ((StiffenersResultData)b).Bfsl = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetBetaLow(object b)
    { return ((BCFData)b).betaLow; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLowerStiffener(object b, object c)
    { ((BCFResultData)b).LowerStiffener = (StiffenersResultData)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsLowerStiffener(object b, bool value)
    { ((BCFResultData)b).IsLowerStiffener = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetLowerStiffener(object b)
    { return ((BCFResultData)b).LowerStiffener; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLsl(object b, object c)
    { ((StiffenersResultData)b).Lsl = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTfsl(object b, object c)
    { ((StiffenersResultData)b).Tfsl = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsUpperRib(object b, bool value)
    { ((BCFResultData)b).IsUpperRib = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsLowerRib(object b, bool value)
    { ((BCFResultData)b).IsLowerRib = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetIsRibDiagonal(object b)
    { return ((BCFData)b).IsRibDiagonal; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsDiagonalRib(object b, bool value)
    { ((BCFResultData)b).IsDiagonalRib = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAf(object b, object c)
    { ((BCFResultData)b).Af = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAsu(object b, object c)
    { ((BCFResultData)b).Asu = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetYm0(object b, object c)
    { ((BCFResultData)b).ym0 = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetYm1(object b, object c)
    { ((BCFResultData)b).ym1 = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetYm2(object b, object c)
    { ((BCFResultData)b).ym2 = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetYm3(object b, object c)
    { ((BCFResultData)b).ym3 = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetYm3ser(object b, object c)
    { ((BCFResultData)b).ym3ser = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNtRd(object b, object c)
    { ((BCFResultData)b).NtRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMbplRd(object b, object c)
    { ((BCFResultData)b).MbplRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFtRd(object b, object c)
    { ((BCFResultData)b).FtRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFvRd(object b, object c)
    { ((BCFResultData)b).FvRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFbRd(object b, object c)
    { ((BCFResultData)b).FbRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFtRdExt(object b, object c)
    { ((BCFResultData)b).FtRdExt = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBpRd(object b, object c)
    { ((BCFResultData)b).BpRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBpRdCf(object b, object c)
    { ((BCFResultData)b).BpRdCf = (ResultDouble)c; }
    /// <summary>
    /// The RigidCoefficients object must be stored here before SetK1, SetK2 and the infinity flags
    /// are used on the instance returned by GetRigidCoeffs; otherwise those setters get null and
    /// throw.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetRigidCoeffs(object b, object c)
    { ((BCFResultData)b).RigidCoeffs = (RigidCoefficients)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double ToSquareMilli(double b)
    { return Units.ValueToSquareMilli(b); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMikro(object b, object c)
    { ((BCFResultData)b).mikro = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRigidCoeffs(object b)
    { return ((BCFResultData)b).RigidCoeffs; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetK1(object b, object c)
    { ((RigidCoefficients)b).k1 = (ResultDouble)c; }
    /// <summary>
    /// The infinity flag is stored next to k1 rather than inside it, so a reader must check the
    /// flag before trusting the k1 value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetK1Infinity(object b, bool value)
    { ((RigidCoefficients)b).k1Infinity = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMB(object b)
    { return ((BCFResultData)b).MB; }
    /// <summary>
    /// Reads the plain number out of a ResultDouble, such as the one GetMB returns; a null result
    /// throws here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetResultValue(object b)
    { return ((ResultDouble)b).Value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetK2(object b, object c)
    { ((RigidCoefficients)b).k2 = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetK2Infinity(object b, bool value)
    { ((RigidCoefficients)b).k2Infinity = value; }
    /// <summary>
    /// The only infinity flag with a getter in this class; k1Infinity can be written but not read
    /// back through these helpers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetK2Infinity(object b)
    { return ((RigidCoefficients)b).k2Infinity; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetCleatThick(object b)
    { return ((BoltData)b).CleatThick; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetNutHeight(object b)
    { return ((BoltData)b).NutHeight; }
    /// <summary>
    /// M, Mx, E, Ex and P are stored per EffLengthRow, so each bolt row carries its own geometry
    /// next to its effective lengths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEffM(object b, object c)
    { ((EffLengthRow)b).M = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEffMx(object b, object c)
    { ((EffLengthRow)b).Mx = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEffE(object b, object c)
    { ((EffLengthRow)b).E = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEffEx(object b, object c)
    { ((EffLengthRow)b).Ex = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEffP(object b, object c)
    { ((EffLengthRow)b).P = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEffCp(object b, object c)
    { ((EffLengthRow)b).LEffCp = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEffNc(object b, object c)
    { ((EffLengthRow)b).LEffNc = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEff1(object b, object c)
    { ((EffLengthRow)b).LEff1 = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEff2(object b, object c)
    { ((EffLengthRow)b).LEff2 = (ResultDouble)c; }
    /// <summary>
    /// The names ending in G are the row-group counterparts of LEffCp, LEff1, LEff2 and LEffNc,
    /// stored on the same EffLengthRow.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEffCpG(object b, object c)
    { ((EffLengthRow)b).LEffCpG = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEff1G(object b, object c)
    { ((EffLengthRow)b).LEff1G = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEff2G(object b, object c)
    { ((EffLengthRow)b).LEff2G = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLEffNcG(object b, object c)
    { ((EffLengthRow)b).LEffNcG = (ResultDouble)c; }
    /// <summary>
    /// TensionCapacityRow and BendingCapacityRow both have Mpl1fcRd, Mpl2fcRd, Mpl1epRd and
    /// Mpl2epRd; the Tension and Bending prefixes select the row type, and passing the other type
    /// throws on the cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTensionMpl1fcRd(object b, object c)
    { ((TensionCapacityRow)b).Mpl1fcRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTensionMpl2fcRd(object b, object c)
    { ((TensionCapacityRow)b).Mpl2fcRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTensionMpl1epRd(object b, object c)
    { ((TensionCapacityRow)b).Mpl1epRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTensionMpl2epRd(object b, object c)
    { ((TensionCapacityRow)b).Mpl2epRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1tcRdT1(object b, object c)
    { ((TensionCapacityRow)b).Ft1tcRdT1 = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1tcRdT2(object b, object c)
    { ((TensionCapacityRow)b).Ft1tcRdT2 = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1tcRdT3(object b, object c)
    { ((TensionCapacityRow)b).Ft1tcRdT3 = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1epRdT1(object b, object c)
    { ((TensionCapacityRow)b).Ft1epRdT1 = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1epRdT2(object b, object c)
    { ((TensionCapacityRow)b).Ft1epRdT2 = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1epRdT3(object b, object c)
    { ((TensionCapacityRow)b).Ft1epRdT3 = (ResultDouble)c; }
    /// <summary>
    /// The returned FtwbRdValue is changed in place by SetFtwbIsPresent and SetFtwbValue, so the
    /// row must already hold an instance before those setters run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFtwbRd(object b)
    { return ((TensionCapacityRow)b).FtwbRd; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFtwbIsPresent(object b, bool value)
    { ((FtwbRdValue)b).IsPresent = value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFtwbValue(object b, object c)
    { ((FtwbRdValue)b).Value = (ResultDouble)c; }
    /// <summary>
    /// Num on a group row is text, not an integer, so it is returned and set as a string.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetGroupNum(object b)
    { return ((GroupCapacityRow)b).Num; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGroupNum(object b, object c)
    { ((GroupCapacityRow)b).Num = (string)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetGroupValue(object b)
    { return ((GroupCapacityRow)b).Value; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGroupValue(object b, object c)
    { ((GroupCapacityRow)b).Value = (ResultDouble)c; }
    /// <summary>
    /// An empty group list gives zero; the cast requires exactly List&lt;GroupCapacityRow&gt;.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int CountGroupRows(object b)
    { return ((List<GroupCapacityRow>)b).Count; }
    /// <summary>
    /// This BpRd is the per-row value on a TensionCapacityRow, separate from the connection-wide
    /// BpRd stored by SetBpRd.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTensionBpRd(object b, object c)
    { ((TensionCapacityRow)b).BpRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFt1Rd(object b, object c)
    { ((TensionCapacityRow)b).Ft1Rd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBendingMpl1fcRd(object b, object c)
    { ((BendingCapacityRow)b).Mpl1fcRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBendingMpl2fcRd(object b, object c)
    { ((BendingCapacityRow)b).Mpl2fcRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBendingMpl1epRd(object b, object c)
    { ((BendingCapacityRow)b).Mpl1epRd = (ResultDouble)c; }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBendingMpl2epRd(object b, object c)
    { ((BendingCapacityRow)b).Mpl2epRd = (ResultDouble)c; }
  }
}
