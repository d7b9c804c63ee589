/*
 * Provides static one-line accessors that read or write single members of calculation objects
 * handed in as plain object, so callers work through casts here rather than through typed
 * references. Getters return doubles from CalcHelper.ResultWelding and IssueData, a bool from
 * RTubeEndplateData, and object-typed values from RTubeEndplateResultData. Setters store
 * ResultDouble values and a warning ArrayList into RTubeEndplateResultData, with separate members
 * for the plain, Low and ColStif variants. A last group returns resource texts and
 * Environment.NewLine, and concatenates, formats or appends, also typed as object. The string
 * helpers cast their arguments back to string, and AddToList appends to an ArrayList such as the
 * one GetColWarning returns. None of these members keeps a field of its own; each reads or writes
 * only the object it is given.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using EC3.Calc;
using EC3.Data;

namespace EC3.Calc;

internal partial class RTubeEndplateCalc : BaseCalc
{
    /// <summary>
    /// NoInlining makes the JIT keep this accessor as a separate call, as it does for every marked
    /// accessor below. The source must be a CalcHelper.ResultWelding at run time, or the cast
    /// throws InvalidCastException. A null source ends in NullReferenceException. The double is
    /// returned unboxed, unlike the object-typed getters on RTubeEndplateResultData further down.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetWeldTparz(object source) => ((CalcHelper.ResultWelding)source).Tparz;

    /// <summary>
    /// The value is cast from object to ResultDouble. A cast from object never applies user-defined
    /// conversions, so a value of any other runtime type throws InvalidCastException rather than
    /// being converted. The same holds for every ResultDouble setter in this file.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWTpar(object target, object value) => ((RTubeEndplateResultData)target).WTpar = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetWeldBw(object source) => ((CalcHelper.ResultWelding)source).Bw;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBw(object target, object value) => ((RTubeEndplateResultData)target).Bw = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWVarSqrt(object target, object value) => ((RTubeEndplateResultData)target).WVarSqrt = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWFuBwYm2(object target, object value) => ((RTubeEndplateResultData)target).WFuBwYm2 = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWFuYm2(object target, object value) => ((RTubeEndplateResultData)target).WFuYm2 = (ResultDouble)value;

    /// <summary>
    /// This member can be read back through GetWeldsConditionProportion1 just below, without the
    /// caller naming RTubeEndplateResultData.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWeldsConditionProportion1(object target, object value) => ((RTubeEndplateResultData)target).WeldsConditionProportion1 = (ResultDouble)value;

    /// <summary>
    /// Returns the stored member typed as object, so a caller that needs the ResultDouble back must
    /// cast it again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportion1(object source) => ((RTubeEndplateResultData)source).WeldsConditionProportion1;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetWeldAw(object source) => ((CalcHelper.ResultWelding)source).Aw;

    /// <summary>
    /// The Low members form a parallel set beside the members written above. Each setter touches
    /// only its own member, so writing WAwLow leaves any value already in its unsuffixed
    /// counterpart unchanged, and the reverse.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWAwLow(object target, object value) => ((RTubeEndplateResultData)target).WAwLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWAwyLow(object target, object value) => ((RTubeEndplateResultData)target).WAwyLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWIwyLow(object target, object value) => ((RTubeEndplateResultData)target).WIwyLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetWeldTperpz(object source) => ((CalcHelper.ResultWelding)source).Tperpz;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWTperpLow(object target, object value) => ((RTubeEndplateResultData)target).WTperpLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWTparLow(object target, object value) => ((RTubeEndplateResultData)target).WTparLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWVarSqrtLow(object target, object value) => ((RTubeEndplateResultData)target).WVarSqrtLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWFuBwYm2Low(object target, object value) => ((RTubeEndplateResultData)target).WFuBwYm2Low = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWFuYm2Low(object target, object value) => ((RTubeEndplateResultData)target).WFuYm2Low = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWeldsConditionProportion1Low(object target, object value) => ((RTubeEndplateResultData)target).WeldsConditionProportion1Low = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWeldsConditionProportion2Low(object target, object value) => ((RTubeEndplateResultData)target).WeldsConditionProportion2Low = (ResultDouble)value;

    /// <summary>
    /// Like the other object-typed getters, this reads the field exactly as the matching setter
    /// left it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportion1Low(object source) => ((RTubeEndplateResultData)source).WeldsConditionProportion1Low;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportion2Low(object source) => ((RTubeEndplateResultData)source).WeldsConditionProportion2Low;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetWeldAverz(object source) => ((CalcHelper.ResultWelding)source).Averz;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWAver(object target, object value) => ((RTubeEndplateResultData)target).WAver = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetWeldNfz(object source) => ((CalcHelper.ResultWelding)source).Nfz;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWNf(object target, object value) => ((RTubeEndplateResultData)target).WNf = (ResultDouble)value;

    /// <summary>
    /// This reads a ColStif value from the welding result, which is written into its own
    /// WTperpColStif member. It is kept apart from the WTperp and WTperpLow values, so the three
    /// variants never overwrite one another.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetWeldTperpColStifz(object source) => ((CalcHelper.ResultWelding)source).TperpColStifz;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWTperpColStif(object target, object value) => ((RTubeEndplateResultData)target).WTperpColStif = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWTparColStif(object target, object value) => ((RTubeEndplateResultData)target).WTparColStif = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWVarSqrtColStif(object target, object value) => ((RTubeEndplateResultData)target).WVarSqrtColStif = (ResultDouble)value;

    /// <summary>
    /// The ColStif proportions come in a numbered pair, 1 and 2. Each has its own setter and
    /// getter, here and again in the Low set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWeldsConditionProportionColStif1(object target, object value) => ((RTubeEndplateResultData)target).WeldsConditionProportionColStif1 = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWeldsConditionProportionColStif2(object target, object value) => ((RTubeEndplateResultData)target).WeldsConditionProportionColStif2 = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportionColStif1(object source) => ((RTubeEndplateResultData)source).WeldsConditionProportionColStif1;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportionColStif2(object source) => ((RTubeEndplateResultData)source).WeldsConditionProportionColStif2;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWAverLow(object target, object value) => ((RTubeEndplateResultData)target).WAverLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWNfLow(object target, object value) => ((RTubeEndplateResultData)target).WNfLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWTperpColStifLow(object target, object value) => ((RTubeEndplateResultData)target).WTperpColStifLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetWeldTparColStifz(object source) => ((CalcHelper.ResultWelding)source).TparColStifz;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWTparColStifLow(object target, object value) => ((RTubeEndplateResultData)target).WTparColStifLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWVarSqrtColStifLow(object target, object value) => ((RTubeEndplateResultData)target).WVarSqrtColStifLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWeldsConditionProportionColStif1Low(object target, object value) => ((RTubeEndplateResultData)target).WeldsConditionProportionColStif1Low = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWeldsConditionProportionColStif2Low(object target, object value) => ((RTubeEndplateResultData)target).WeldsConditionProportionColStif2Low = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportionColStif1Low(object source) => ((RTubeEndplateResultData)source).WeldsConditionProportionColStif1Low;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportionColStif2Low(object source) => ((RTubeEndplateResultData)source).WeldsConditionProportionColStif2Low;

    /// <summary>
    /// These setters and their Low versions store the NcRd, NtRd, McRd and VcRd results as four
    /// separate members each. Writing one leaves the other three as they were.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNcRd(object target, object value) => ((RTubeEndplateResultData)target).NcRd = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNtRd(object target, object value) => ((RTubeEndplateResultData)target).NtRd = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMcRd(object target, object value) => ((RTubeEndplateResultData)target).McRd = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetVcRd(object target, object value) => ((RTubeEndplateResultData)target).VcRd = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNcRdLow(object target, object value) => ((RTubeEndplateResultData)target).NcRdLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNtRdLow(object target, object value) => ((RTubeEndplateResultData)target).NtRdLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMcRdLow(object target, object value) => ((RTubeEndplateResultData)target).McRdLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetVcRdLow(object target, object value) => ((RTubeEndplateResultData)target).VcRdLow = (ResultDouble)value;

    /// <summary>
    /// The proportion members are set here, and some of them are read back through the object-typed
    /// getters that follow. A getter returns whatever its setter last stored on that same instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNNcRdProportion(object target, object value) => ((RTubeEndplateResultData)target).NNcRdProportion = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNNtRdProportion(object target, object value) => ((RTubeEndplateResultData)target).NNtRdProportion = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMMcRdProportion(object target, object value) => ((RTubeEndplateResultData)target).MMcRdProportion = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNNtRdProportion(object source) => ((RTubeEndplateResultData)source).NNtRdProportion;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMMcRdProportion(object source) => ((RTubeEndplateResultData)source).MMcRdProportion;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNNcRdProportionLow(object target, object value) => ((RTubeEndplateResultData)target).NNcRdProportionLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNNtRdProportionLow(object target, object value) => ((RTubeEndplateResultData)target).NNtRdProportionLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMMcRdProportionLow(object target, object value) => ((RTubeEndplateResultData)target).MMcRdProportionLow = (ResultDouble)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNNcRdProportionLow(object source) => ((RTubeEndplateResultData)source).NNcRdProportionLow;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNNtRdProportionLow(object source) => ((RTubeEndplateResultData)source).NNtRdProportionLow;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMMcRdProportionLow(object source) => ((RTubeEndplateResultData)source).MMcRdProportionLow;

    /// <summary>
    /// Unlike the accessors around it, this reads from an IssueData object rather than from the
    /// endplate result or welding data. The source must therefore be an IssueData, or the cast
    /// throws InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static double GetRTubeEndplateRatio(object source) => ((IssueData)source).RTubeEndplateRatio;

    /// <summary>
    /// The list is stored by reference because ArrayList is a class. GetColWarning hands back that
    /// same instance, and items appended later through AddToList are visible to everyone holding
    /// it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetColWarning(object target, object value) => ((RTubeEndplateResultData)target).colWarning = (ArrayList)value;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetColWarning(object source) => ((RTubeEndplateResultData)source).colWarning;

    /// <summary>
    /// Each text getter returns a resource property typed as object. ConcatStrings, FormatWithArgs
    /// and FormatWithThreeArgs accept that object and do the cast to string themselves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBoltsInterfereBeamText() => EC3.Properties.Resources.BoltsInterfereBeam;

    /// <summary>
    /// This passes on the index that ArrayList.Add returns. On an empty list the first item added
    /// yields 0, and the next yields 1. A list of any other type throws InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int AddToList(object list, object item) => ((ArrayList)list).Add(item);

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetConditionMaxMinText() => EC3.Properties.Resources.All_TheConditionMaxMin;

    /// <summary>
    /// Environment.NewLine depends on the platform. It is "\r\n" on Windows and "\n" on Unix-like
    /// systems, so text joined with it differs between them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNewLine() => Environment.NewLine;

    /// <summary>
    /// Both arguments must be strings or null, since any other type throws InvalidCastException. C#
    /// string concatenation treats null as empty, so "a" and null give "a", and null and null give
    /// "".
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ConcatStrings(object source, object other) => (((string)source) + ((string)other));

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDistEMaxText() => EC3.Properties.Resources.All_DistEMax;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDuText() => EC3.Properties.Resources.All_du;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDistEMinText() => EC3.Properties.Resources.All_DistEMin;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDlText() => EC3.Properties.Resources.All_dl;

    /// <summary>
    /// The args object must be an object[] whose length covers every placeholder in the format. For
    /// example, "{0} {1}" with ["x", "y"] gives "x y", while "{2}" with a two-element array throws
    /// FormatException. A null format throws ArgumentNullException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object FormatWithArgs(object format, object args) => string.Format((string)format, ((object[])args));

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDsText() => EC3.Properties.Resources.All_ds;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDistPMaxText() => EC3.Properties.Resources.All_DistPMax;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetW1Text() => EC3.Properties.Resources.All_w1;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDistPMinText() => EC3.Properties.Resources.All_DistPMin;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetAbcText() => EC3.Properties.Resources.All_abc;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldThickMinText() => EC3.Properties.Resources.All_WeldThickMin;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetAfText() => EC3.Properties.Resources.All_af;

    /// <summary>
    /// This uses the three-argument overload of string.Format, so no array is built. A null
    /// argument is rendered as an empty string; for example, "{0}&lt;{1}&lt;{2}" with 1, null, 3
    /// gives "1&lt;&lt;3". A placeholder index above 2 throws FormatException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object FormatWithThreeArgs(
        object format,
        object first,
        object second,
        object third) =>
        string.Format((string)format, first, second, third);

    /// <summary>
    /// This reads the input data object, RTubeEndplateData, rather than a result object. The source
    /// must have that runtime type, or the cast throws InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsStiffenersPresent(object source) => ((RTubeEndplateData)source).IsStiffenersPresent;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetColBaseAsvText() => EC3.Properties.Resources.ColBase_asv;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetColBaseAshText() => EC3.Properties.Resources.ColBase_ash;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetPlateThickMinText() => EC3.Properties.Resources.All_PlateThickMin;

    /// <summary>
    /// V and VjRd are returned as stored, typed as object, and have no setter in this file.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetResultV(object source) => ((RTubeEndplateResultData)source).V;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetResultVjRd(object source) => ((RTubeEndplateResultData)source).VjRd;

    /// <summary>
    /// This returns a constant and, unlike the accessors, has no NoInlining attribute, so the JIT
    /// is free to inline it and fold the constant.
    /// </summary>
    internal static bool AlwaysTrue() => true;

    internal static bool AlwaysFalse() => false;

    /// <summary>
    /// This takes no arguments and passes none on. It forwards to SLV0fFIsptsZtjvFft17, and like
    /// the accessors it is kept from being inlined.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeRuntime() =>
        PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
}
