/*
 * Provides static helpers for ColBaseReport that read single results from a ColBaseResultData
 * object, fetch resource strings and code parameters, format and join text, and set flags on issue
 * and common data objects. Each reader takes its input as object and casts it to the one concrete
 * type it needs, so untyped values can be passed straight through. A value of the wrong type
 * throws InvalidCastException at the cast, and null result data throws NullReferenceException when
 * the field is read. None of the helpers keeps state in this class, so their call order doesn't
 * matter. Every method except AlwaysTrue and AlwaysFalse is marked NoInlining, so the JIT keeps
 * each of them as a separate call.
 */
namespace EC3.Reports
{
  using System.Collections;
  using System.Runtime.CompilerServices;
  using EC3.Data;
  using EC3.Properties;

  /// <summary>
  /// Class for Column Supports report generation.
  /// </summary>
  public partial class ColBaseReport
  {
    /// <summary>
    /// Reads the c field and returns it unchanged. Like most readers below, it returns object, so a
    /// value-type field comes back boxed. Callers must unbox it with the field's exact type:
    /// unboxing a boxed double as float throws InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetC(object data)
    {
      // The explicit cast is the only type check. Any object that isn't a ColBaseResultData fails
      // here before the field is read.
      return ((ColBaseResultData)data).c;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFy(object data)
    {
      return ((ColBaseResultData)data).fy;
    }

    /// <summary>
    /// The fj and fjd readers follow the same pattern: one cast, one field read, and no conversion
    /// or rounding of the stored value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFj(object data)
    {
      return ((ColBaseResultData)data).fj;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFjd(object data)
    {
      return ((ColBaseResultData)data).fjd;
    }

    /// <summary>
    /// Acn and NcRd are read just as stored. Any computation of these values has already happened
    /// before the report reads them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetAcn(object data)
    {
      return ((ColBaseResultData)data).Acn;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNcRd(object data)
    {
      return ((ColBaseResultData)data).NcRd;
    }

    /// <summary>
    /// Reads fcdy. From here to GetNcRdy, the readers return fields whose names end in y, such as
    /// cy, fyy and Acny. Each one reads its own separate field, so a y value never falls back to
    /// the unsuffixed one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFcdy(object data)
    {
      return ((ColBaseResultData)data).fcdy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCy(object data)
    {
      return ((ColBaseResultData)data).cy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBjy(object data)
    {
      return ((ColBaseResultData)data).bjy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFyy(object data)
    {
      return ((ColBaseResultData)data).fyy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFjy(object data)
    {
      return ((ColBaseResultData)data).fjy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFjdy(object data)
    {
      return ((ColBaseResultData)data).fjdy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetAcny(object data)
    {
      return ((ColBaseResultData)data).Acny;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNcRdy(object data)
    {
      return ((ColBaseResultData)data).NcRdy;
    }

    /// <summary>
    /// Returns the stored compression proportion as it is. Any comparison with a limit is left to
    /// the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCompressionConditionProportion(object data)
    {
      return ((ColBaseResultData)data).CompressionConditionProportion;
    }

    /// <summary>
    /// Takes no result argument and returns the ConditionSatisfied resource text, so its output is
    /// the same for every result object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetConditionSatisfied()
    {
      return Resources.ConditionSatisfied;
    }

    /// <summary>
    /// Returns byte instead of object. Callers can compare or switch on the case number directly,
    /// without unboxing, and there is no boxing cost.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte GetBendingCase(object data)
    {
      return ((ColBaseResultData)data).bendingCase;
    }

    /// <summary>
    /// Same as GetBendingCase but reads the separate bendingCasey field. The two case numbers can
    /// differ on the same result object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte GetBendingCasey(object data)
    {
      return ((ColBaseResultData)data).bendingCasey;
    }

    /// <summary>
    /// Reads e. GetZ, GetBeff, GetOmega, GetMRd and GetMRd2 below also return their stored values
    /// without any calculation.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetE(object data)
    {
      return ((ColBaseResultData)data).e;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetZ(object data)
    {
      return ((ColBaseResultData)data).Z;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBeff(object data)
    {
      return ((ColBaseResultData)data).beff;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetOmega(object data)
    {
      return ((ColBaseResultData)data).omega;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMRd(object data)
    {
      return ((ColBaseResultData)data).MRd;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMRd2(object data)
    {
      return ((ColBaseResultData)data).MRd2;
    }

    /// <summary>
    /// The four readers from here read FTlRd, FTrRd, FClRd and FCrRd. Each one reads a distinct
    /// field, so mixing up two accessors gives a wrong value without any error.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFTlRd(object data)
    {
      return ((ColBaseResultData)data).FTlRd;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFTrRd(object data)
    {
      return ((ColBaseResultData)data).FTrRd;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFClRd(object data)
    {
      return ((ColBaseResultData)data).FClRd;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFCrRd(object data)
    {
      return ((ColBaseResultData)data).FCrRd;
    }

    /// <summary>
    /// Returns FtwcRd boxed as object. GetIsFtwcRd, further down, reads the separate isFtwcRd flag
    /// as a plain bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFtwcRd(object data)
    {
      return ((ColBaseResultData)data).FtwcRd;
    }

    /// <summary>
    /// Ftpl1 and Ftpl3 are read as stored. Each one is an independent field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFtpl1(object data)
    {
      return ((ColBaseResultData)data).Ftpl1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFtpl3(object data)
    {
      return ((ColBaseResultData)data).Ftpl3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFCfcRd(object data)
    {
      return ((ColBaseResultData)data).FCfcRd;
    }

    /// <summary>
    /// Starts the y-suffixed counterparts of the e group: ey, beffy, omegay, and the three MRd y
    /// values MRdy, MRd1y and MRd2y.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetEy(object data)
    {
      return ((ColBaseResultData)data).ey;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBeffy(object data)
    {
      return ((ColBaseResultData)data).beffy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetOmegay(object data)
    {
      return ((ColBaseResultData)data).omegay;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMRdy(object data)
    {
      return ((ColBaseResultData)data).MRdy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMRd1y(object data)
    {
      return ((ColBaseResultData)data).MRd1y;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMRd2y(object data)
    {
      return ((ColBaseResultData)data).MRd2y;
    }

    /// <summary>
    /// FTrRdy, FClRdy and FCrRdy are read just like their unsuffixed forms, but from their own
    /// fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFTrRdy(object data)
    {
      return ((ColBaseResultData)data).FTrRdy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFClRdy(object data)
    {
      return ((ColBaseResultData)data).FClRdy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFCrRdy(object data)
    {
      return ((ColBaseResultData)data).FCrRdy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFtpl1y(object data)
    {
      return ((ColBaseResultData)data).Ftpl1y;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFtpl3y(object data)
    {
      return ((ColBaseResultData)data).Ftpl3y;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFCfcRdy(object data)
    {
      return ((ColBaseResultData)data).FCfcRdy;
    }

    /// <summary>
    /// The bending, y-bending and biaxial bending proportions are three separate stored values.
    /// None of them is derived here from the other two.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBendingConditionProportion(object data)
    {
      return ((ColBaseResultData)data).BendingConditionProportion;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBendingConditionProportiony(object data)
    {
      return ((ColBaseResultData)data).BendingConditionProportiony;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBiaxialBendingConditionProportion(object data)
    {
      return ((ColBaseResultData)data).BiaxialBendingConditionProportion;
    }

    /// <summary>
    /// Returns bool directly, so it can go straight into an if test. Because the field type must
    /// convert implicitly to bool, the flag is stored as a bool rather than boxed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetIsFtwcRd(object data)
    {
      return ((ColBaseResultData)data).isFtwcRd;
    }

    /// <summary>
    /// The web tension proportions, plain and y, are read as stored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTensionConditionColumnWebProportion(object data)
    {
      return ((ColBaseResultData)data).TensionConditionColumnWebProportion;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTensionConditionColumnWebProportiony(object data)
    {
      return ((ColBaseResultData)data).TensionConditionColumnWebProportiony;
    }

    /// <summary>
    /// Reads FvRd. FbRd, FfRd and VjRd follow, and then their y forms at GetFvRdy onward, each from
    /// its own field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFvRd(object data)
    {
      return ((ColBaseResultData)data).FvRd;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFbRd(object data)
    {
      return ((ColBaseResultData)data).FbRd;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFfRd(object data)
    {
      return ((ColBaseResultData)data).FfRd;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetVjRd(object data)
    {
      return ((ColBaseResultData)data).VjRd;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFvRdy(object data)
    {
      return ((ColBaseResultData)data).FvRdy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFbRdy(object data)
    {
      return ((ColBaseResultData)data).FbRdy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFfRdy(object data)
    {
      return ((ColBaseResultData)data).FfRdy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetVjRdy(object data)
    {
      return ((ColBaseResultData)data).VjRdy;
    }

    /// <summary>
    /// These readers return the fields FvRd2wgy, FvRd1wgyy, FvRd2wgyy and FvRdwgyy exactly as
    /// named. The doubled y suffixes are distinct fields, not typos for each other.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFvRd2wgy(object data)
    {
      return ((ColBaseResultData)data).FvRd2wgy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFvRd1wgyy(object data)
    {
      return ((ColBaseResultData)data).FvRd1wgyy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFvRd2wgyy(object data)
    {
      return ((ColBaseResultData)data).FvRd2wgyy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFvRdwgyy(object data)
    {
      return ((ColBaseResultData)data).FvRdwgyy;
    }

    /// <summary>
    /// The shear, y-shear and biaxial shear proportions are stored values, returned without
    /// comparison or rounding.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetShearConditionProportion(object data)
    {
      return ((ColBaseResultData)data).ShearConditionProportion;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetShearConditionProportiony(object data)
    {
      return ((ColBaseResultData)data).ShearConditionProportiony;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBiaxialShearConditionProportion(object data)
    {
      return ((ColBaseResultData)data).BiaxialShearConditionProportion;
    }

    /// <summary>
    /// Starts the W-prefixed readers: WAw, Bw, WAwy, WIwz, and the perpendicular and parallel
    /// values WTperpy and WTpary.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWAw(object data)
    {
      return ((ColBaseResultData)data).WAw;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBw(object data)
    {
      return ((ColBaseResultData)data).Bw;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWAwy(object data)
    {
      return ((ColBaseResultData)data).WAwy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWIwz(object data)
    {
      return ((ColBaseResultData)data).WIwz;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWTperpy(object data)
    {
      return ((ColBaseResultData)data).WTperpy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWTpary(object data)
    {
      return ((ColBaseResultData)data).WTpary;
    }

    /// <summary>
    /// Proportions 1y and 2y are two separate stored fields. GetWeldsConditionProportion1z and
    /// GetWeldsConditionProportion2z further down are their z counterparts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportion1y(object data)
    {
      return ((ColBaseResultData)data).WeldsConditionProportion1y;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportion2y(object data)
    {
      return ((ColBaseResultData)data).WeldsConditionProportion2y;
    }

    /// <summary>
    /// WVarSqrty, WFuBwYm2 and WFuYm2 are read as stored. No square root or division is done here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWVarSqrty(object data)
    {
      return ((ColBaseResultData)data).WVarSqrty;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWFuBwYm2(object data)
    {
      return ((ColBaseResultData)data).WFuBwYm2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWFuYm2(object data)
    {
      return ((ColBaseResultData)data).WFuYm2;
    }

    /// <summary>
    /// Starts the z-suffixed W readers, which mirror the y group above but read their own fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWAwz(object data)
    {
      return ((ColBaseResultData)data).WAwz;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWTperpz(object data)
    {
      return ((ColBaseResultData)data).WTperpz;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWTparz(object data)
    {
      return ((ColBaseResultData)data).WTparz;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportion1z(object data)
    {
      return ((ColBaseResultData)data).WeldsConditionProportion1z;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWVarSqrtz(object data)
    {
      return ((ColBaseResultData)data).WVarSqrtz;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportion2z(object data)
    {
      return ((ColBaseResultData)data).WeldsConditionProportion2z;
    }

    /// <summary>
    /// WAvery and WNfy are read as stored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWAvery(object data)
    {
      return ((ColBaseResultData)data).WAvery;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWNfy(object data)
    {
      return ((ColBaseResultData)data).WNfy;
    }

    /// <summary>
    /// Starts the ColStif readers for the y side: WTparColStify, the two ColStif proportions,
    /// WVarSqrtColStify and WTperpColStify.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWTparColStify(object data)
    {
      return ((ColBaseResultData)data).WTparColStify;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportionColStif1y(object data)
    {
      return ((ColBaseResultData)data).WeldsConditionProportionColStif1y;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWVarSqrtColStify(object data)
    {
      return ((ColBaseResultData)data).WVarSqrtColStify;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWTperpColStify(object data)
    {
      return ((ColBaseResultData)data).WTperpColStify;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportionColStif2y(object data)
    {
      return ((ColBaseResultData)data).WeldsConditionProportionColStif2y;
    }

    /// <summary>
    /// WNfz and the z-side ColStif readers that follow mirror the y-side ColStif group. Each reads
    /// its own field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWNfz(object data)
    {
      return ((ColBaseResultData)data).WNfz;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWTperpColStifz(object data)
    {
      return ((ColBaseResultData)data).WTperpColStifz;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWTparColStifz(object data)
    {
      return ((ColBaseResultData)data).WTparColStifz;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportionColStif1z(object data)
    {
      return ((ColBaseResultData)data).WeldsConditionProportionColStif1z;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWeldsConditionProportionColStif2z(object data)
    {
      return ((ColBaseResultData)data).WeldsConditionProportionColStif2z;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetWVarSqrtColStifz(object data)
    {
      return ((ColBaseResultData)data).WVarSqrtColStifz;
    }

    /// <summary>
    /// The NNtRd, NNcRd, MMcRd and VVcRd proportions are four independent stored values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNNtRdProportion(object data)
    {
      return ((ColBaseResultData)data).NNtRdProportion;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNNcRdProportion(object data)
    {
      return ((ColBaseResultData)data).NNcRdProportion;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMMcRdProportion(object data)
    {
      return ((ColBaseResultData)data).MMcRdProportion;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetVVcRdProportion(object data)
    {
      return ((ColBaseResultData)data).VVcRdProportion;
    }

    /// <summary>
    /// NjRd, NtRd, NcRdAdd and VcRd are returned unchanged. NcRdAdd is a separate field from NcRd,
    /// which is read by GetNcRd.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNjRd(object data)
    {
      return ((ColBaseResultData)data).NjRd;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNtRd(object data)
    {
      return ((ColBaseResultData)data).NtRd;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNcRdAdd(object data)
    {
      return ((ColBaseResultData)data).NcRdAdd;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetVcRd(object data)
    {
      return ((ColBaseResultData)data).VcRd;
    }

    /// <summary>
    /// Takes no argument and returns the ConnectionSatisfied resource text. It is independent of
    /// any result object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetConnectionSatisfied()
    {
      return Resources.ConnectionSatisfied;
    }

    /// <summary>
    /// Casts to ElementData, not ColBaseResultData, so a result object passed here throws
    /// InvalidCastException. The returned object is meant to be passed to GetCodeNumberName.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCodeParameters(object element)
    {
      return ((ElementData)element).CodeParameters;
    }

    /// <summary>
    /// Delegates to CodeParametersData.GetCodeNumberName. The usual chain is
    /// GetCodeNumberName(GetCodeParameters(element)), and a null parameters object throws
    /// NullReferenceException here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCodeNumberName(object codeParameters)
    {
      return ((CodeParametersData)codeParameters).GetCodeNumberName();
    }

    /// <summary>
    /// A null format casts to a null string, and string.Format then throws ArgumentNullException.
    /// Null arguments are formatted as empty text.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object FormatWithTwoArguments(object format, object firstArgument, object secondArgument)
    {
      // Example: the format "{0} of {1}" with the values 3 and 5 gives "3 of 5". A placeholder
      // such as {2} throws FormatException because only two arguments are supplied.
      return string.Format((string)format, firstArgument, secondArgument);
    }

    /// <summary>
    /// Returns colWarning as stored. Its type and contents are not inspected here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetColWarning(object data)
    {
      return ((ColBaseResultData)data).colWarning;
    }

    /// <summary>
    /// Requires an ArrayList: a List&lt;T&gt; or an array fails the cast. Count is the number of
    /// stored elements, not the capacity, so a list with capacity 16 and three items returns 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetCount(object list)
    {
      return ((ArrayList)list).Count;
    }

    /// <summary>
    /// Example: the format "{0}%" with the value 95 gives "95%". Any placeholder index above 0
    /// throws FormatException, since there is only one argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object FormatWithOneArgument(object format, object argument)
    {
      return string.Format((string)format, argument);
    }

    /// <summary>
    /// Both inputs must be strings or null. A boxed number fails the cast instead of being
    /// converted to text.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ConcatStrings(object first, object second)
    {
      // string.Concat treats null as empty, so null and "a" give "a", and two nulls give an empty
      // string rather than null.
      return string.Concat((string)first, (string)second);
    }

    /// <summary>
    /// Returns nothing and changes the object that is passed in. The cast and assignment compile
    /// only if IssueData is a reference type, so everyone holding that reference sees the new flag
    /// value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsColBaseRatio(object issue, bool value)
    {
      ((IssueData)issue).IsColBaseRatio = value;
    }

    /// <summary>
    /// Writes the flag on BraveRex.Data.CommonData, which is a different namespace from the EC3.Data
    /// types used by the other helpers. Passing an EC3 data object here fails the cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIsCalculated(object commonData, bool value)
    {
      ((BraveRex.Data.CommonData)commonData).IsCalculated = value;
    }

    /// <summary>
    /// Has no NoInlining mark, unlike the other helpers, so the JIT may replace calls to it with
    /// the constant true.
    /// </summary>
    internal static bool AlwaysTrue()
    {
      return true;
    }

    /// <summary>
    /// Like AlwaysTrue, it has no NoInlining mark and may be inlined. It always returns false.
    /// </summary>
    internal static bool AlwaysFalse()
    {
      return false;
    }

    /// <summary>
    /// Takes no arguments and returns nothing. It makes a single parameterless static call on
    /// another type and adds no logic of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeRuntime()
    {
      PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
    }

    /// <summary>
    /// Returns the All_smaller resource text. It reads no result data, so it gives the same text
    /// for every call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetAllSmaller()
    {
      return Resources.All_smaller;
    }

    /// <summary>
    /// Returns the All_biggest resource text. Like GetAllSmaller, it takes no argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetAllBiggest()
    {
      return Resources.All_biggest;
    }

    /// <summary>
    /// Returns the resource property named All_equalse, under that exact name. Renaming the
    /// resource breaks this reference at compile time.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetAllEqual()
    {
      return Resources.All_equalse;
    }
  }
}
