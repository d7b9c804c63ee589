/*
 * Static helper functions that take an untyped object, cast it to a known data type and return one
 * value from it, so code holding only object references can read report values from
 * RTubeEndplateResultData, ShearCapacityOfRow, ElementData and CodeParametersData. Most members
 * are plain reads with no shared state. The two setters write a flag into the object they are
 * given, in place. The rest fetch localized resource text, format or join strings, count lists, or
 * return a constant bool. Every cast is a hard cast, so an argument of the wrong type throws
 * InvalidCastException, and a null argument makes the member access that follows throw
 * NullReferenceException.
 */
using System.Collections.Generic;
using System.Collections;

using EC3.Data;

namespace EC3.Reports
{
    public partial class RTubeEndplateReport
    {
        /// <summary>
        /// Each ...Low accessor in this file reads its own stored property and computes nothing
        /// from its counterpart without the suffix, so a pair holds whatever values the result
        /// object was given.
        /// </summary>
        internal static object GetBendingConditionProportionLow(object result)
        {
            return ((RTubeEndplateResultData)result).BendingConditionProportionLow;
        }

        internal static object GetNMConditionProportion(object result)
        {
            return ((RTubeEndplateResultData)result).NMConditionProportion;
        }

        internal static object GetNMConditionProportionLow(object result)
        {
            return ((RTubeEndplateResultData)result).NMConditionProportionLow;
        }

        /// <summary>
        /// Unlike its neighbours, this returns the typed ConnectionShearCategory rather than
        /// object, so callers can use the value without casting it back.
        /// </summary>
        internal static ConnectionShearCategory GetConCat(object result)
        {
            return ((RTubeEndplateResultData)result).ConCat;
        }

        internal static object GetBLf(object result)
        {
            return ((RTubeEndplateResultData)result).BLf;
        }

        internal static object GetBLfLow(object result)
        {
            return ((RTubeEndplateResultData)result).BLfLow;
        }

        /// <summary>
        /// The row accessors expect one element of the shear-capacity rows, not the whole result
        /// object; passing an RTubeEndplateResultData here throws InvalidCastException.
        /// </summary>
        internal static object GetFvnRd1(object row)
        {
            return ((ShearCapacityOfRow)row).FvnRd1;
        }

        internal static object GetFvnRd2(object row)
        {
            return ((ShearCapacityOfRow)row).FvnRd2;
        }

        internal static object GetFvnRd3(object row)
        {
            return ((ShearCapacityOfRow)row).FvnRd3;
        }

        /// <summary>
        /// The argument must be a List&lt;ShearCapacityOfRow&gt;; an array or another collection of
        /// rows fails the cast. An empty list returns 0.
        /// </summary>
        internal static int GetShearCapacityRowCount(object rows)
        {
            return ((List<ShearCapacityOfRow>)rows).Count;
        }

        internal static object GetVjRd(object result)
        {
            return ((RTubeEndplateResultData)result).VjRd;
        }

        internal static object GetVjRdLow(object result)
        {
            return ((RTubeEndplateResultData)result).VjRdLow;
        }

        internal static object GetShearConditionProportion(object result)
        {
            return ((RTubeEndplateResultData)result).ShearConditionProportion;
        }

        internal static object GetShearConditionProportionLow(object result)
        {
            return ((RTubeEndplateResultData)result).ShearConditionProportionLow;
        }

        internal static object GetSlKs(object result)
        {
            return ((RTubeEndplateResultData)result).SlKs;
        }

        internal static object GetSlMu(object result)
        {
            return ((RTubeEndplateResultData)result).SlΜ;
        }

        internal static object GetSlFpC(object result)
        {
            return ((RTubeEndplateResultData)result).SlFpC;
        }

        internal static object GetSlVsRdSer(object result)
        {
            return ((RTubeEndplateResultData)result).SlVsRdSer;
        }

        internal static object GetSlipControlConditionProportion(object result)
        {
            return ((RTubeEndplateResultData)result).SlipControlConditionProportion;
        }

        internal static object GetSlNnetRd(object result)
        {
            return ((RTubeEndplateResultData)result).SlNnetRd;
        }

        internal static object GetSlipControlConditionProportionC(object result)
        {
            return ((RTubeEndplateResultData)result).SlipControlConditionProportionC;
        }

        /// <summary>
        /// The weld accessors come in a plain set and a ColStif set further down, each with Low
        /// variants, and all of them read the same result object. One RTubeEndplateResultData
        /// therefore supplies every weld figure.
        /// </summary>
        internal static object GetWAwy(object result)
        {
            return ((RTubeEndplateResultData)result).WAwy;
        }

        internal static object GetWIwy(object result)
        {
            return ((RTubeEndplateResultData)result).WIwy;
        }

        internal static object GetWTperp(object result)
        {
            return ((RTubeEndplateResultData)result).WTperp;
        }

        internal static object GetWTpar(object result)
        {
            return ((RTubeEndplateResultData)result).WTpar;
        }

        internal static object GetBw(object result)
        {
            return ((RTubeEndplateResultData)result).Bw;
        }

        internal static object GetWAwLow(object result)
        {
            return ((RTubeEndplateResultData)result).WAwLow;
        }

        internal static object GetWAwyLow(object result)
        {
            return ((RTubeEndplateResultData)result).WAwyLow;
        }

        internal static object GetWIwyLow(object result)
        {
            return ((RTubeEndplateResultData)result).WIwyLow;
        }

        internal static object GetWTparLow(object result)
        {
            return ((RTubeEndplateResultData)result).WTparLow;
        }

        internal static object GetBwLow(object result)
        {
            return ((RTubeEndplateResultData)result).BwLow;
        }

        /// <summary>
        /// The number in each accessor name matches the number in the property it reads. A further
        /// numbered proportion would need both a new property on the result data and a new accessor
        /// here.
        /// </summary>
        internal static object GetWeldsConditionProportion1(object result)
        {
            return ((RTubeEndplateResultData)result).WeldsConditionProportion1;
        }

        internal static object GetWeldsConditionProportion2(object result)
        {
            return ((RTubeEndplateResultData)result).WeldsConditionProportion2;
        }

        internal static object GetWeldsConditionProportion1Low(object result)
        {
            return ((RTubeEndplateResultData)result).WeldsConditionProportion1Low;
        }

        internal static object GetWeldsConditionProportion2Low(object result)
        {
            return ((RTubeEndplateResultData)result).WeldsConditionProportion2Low;
        }

        internal static object GetWVarSqrt(object result)
        {
            return ((RTubeEndplateResultData)result).WVarSqrt;
        }

        internal static object GetWFuBwYm2(object result)
        {
            return ((RTubeEndplateResultData)result).WFuBwYm2;
        }

        internal static object GetWVarSqrtLow(object result)
        {
            return ((RTubeEndplateResultData)result).WVarSqrtLow;
        }

        internal static object GetWFuBwYm2Low(object result)
        {
            return ((RTubeEndplateResultData)result).WFuBwYm2Low;
        }

        internal static object GetWFuYm2(object result)
        {
            return ((RTubeEndplateResultData)result).WFuYm2;
        }

        internal static object GetWTperpLow(object result)
        {
            return ((RTubeEndplateResultData)result).WTperpLow;
        }

        internal static object GetWFuYm2Low(object result)
        {
            return ((RTubeEndplateResultData)result).WFuYm2Low;
        }

        internal static object GetWAver(object result)
        {
            return ((RTubeEndplateResultData)result).WAver;
        }

        internal static object GetWNf(object result)
        {
            return ((RTubeEndplateResultData)result).WNf;
        }

        internal static object GetWTperpColStif(object result)
        {
            return ((RTubeEndplateResultData)result).WTperpColStif;
        }

        internal static object GetWTparColStif(object result)
        {
            return ((RTubeEndplateResultData)result).WTparColStif;
        }

        internal static object GetWAverLow(object result)
        {
            return ((RTubeEndplateResultData)result).WAverLow;
        }

        internal static object GetWNfLow(object result)
        {
            return ((RTubeEndplateResultData)result).WNfLow;
        }

        internal static object GetWTperpColStifLow(object result)
        {
            return ((RTubeEndplateResultData)result).WTperpColStifLow;
        }

        internal static object GetWTparColStifLow(object result)
        {
            return ((RTubeEndplateResultData)result).WTparColStifLow;
        }

        /// <summary>
        /// These are the ColStif counterparts of the numbered weld proportions above and follow the
        /// same one-property-per-accessor pattern.
        /// </summary>
        internal static object GetWeldsConditionProportionColStif1(object result)
        {
            return ((RTubeEndplateResultData)result).WeldsConditionProportionColStif1;
        }

        internal static object GetWeldsConditionProportionColStif2(object result)
        {
            return ((RTubeEndplateResultData)result).WeldsConditionProportionColStif2;
        }

        internal static object GetWeldsConditionProportionColStif1Low(object result)
        {
            return ((RTubeEndplateResultData)result).WeldsConditionProportionColStif1Low;
        }

        internal static object GetWeldsConditionProportionColStif2Low(object result)
        {
            return ((RTubeEndplateResultData)result).WeldsConditionProportionColStif2Low;
        }

        internal static object GetWVarSqrtColStif(object result)
        {
            return ((RTubeEndplateResultData)result).WVarSqrtColStif;
        }

        internal static object GetWVarSqrtColStifLow(object result)
        {
            return ((RTubeEndplateResultData)result).WVarSqrtColStifLow;
        }

        internal static object GetNNtRdProportion(object result)
        {
            return ((RTubeEndplateResultData)result).NNtRdProportion;
        }

        internal static object GetNNtRdProportionLow(object result)
        {
            return ((RTubeEndplateResultData)result).NNtRdProportionLow;
        }

        internal static object GetNNcRdProportion(object result)
        {
            return ((RTubeEndplateResultData)result).NNcRdProportion;
        }

        internal static object GetNNcRdProportionLow(object result)
        {
            return ((RTubeEndplateResultData)result).NNcRdProportionLow;
        }

        internal static object GetMMcRdProportion(object result)
        {
            return ((RTubeEndplateResultData)result).MMcRdProportion;
        }

        internal static object GetMMcRdProportionLow(object result)
        {
            return ((RTubeEndplateResultData)result).MMcRdProportionLow;
        }

        internal static object GetVVcRdProportion(object result)
        {
            return ((RTubeEndplateResultData)result).VVcRdProportion;
        }

        internal static object GetVVcRdProportionLow(object result)
        {
            return ((RTubeEndplateResultData)result).VVcRdProportionLow;
        }

        /// <summary>
        /// Capacities such as NtRd and VcRd are returned as stored and no ratio is worked out from
        /// them here; the ...Proportion values are read from their own properties.
        /// </summary>
        internal static object GetNtRd(object result)
        {
            return ((RTubeEndplateResultData)result).NtRd;
        }

        internal static object GetNtRdLow(object result)
        {
            return ((RTubeEndplateResultData)result).NtRdLow;
        }

        internal static object GetMjRdLow(object result)
        {
            return ((RTubeEndplateResultData)result).MjRdLow;
        }

        internal static object GetVcRd(object result)
        {
            return ((RTubeEndplateResultData)result).VcRd;
        }

        internal static object GetVcRdLow(object result)
        {
            return ((RTubeEndplateResultData)result).VcRdLow;
        }

        /// <summary>
        /// Each resource getter reads a property of the generated Resources class, which looks the
        /// string up for Resources.Culture, or for the current UI culture when that is unset. The
        /// returned text can therefore change with localization settings.
        /// </summary>
        internal static object GetConnectionSatisfiedText()
        {
            return EC3.Properties.Resources.ConnectionSatisfied;
        }

        /// <summary>
        /// Returns the element's CodeParameters as object. GetCodeNumberName below accepts it only
        /// if it is a CodeParametersData.
        /// </summary>
        internal static object GetCodeParameters(object element)
        {
            return ((ElementData)element).CodeParameters;
        }

        /// <summary>
        /// Unlike the property reads above, this calls a method on CodeParametersData, so the
        /// returned name is produced there rather than read from a stored value.
        /// </summary>
        internal static object GetCodeNumberName(object codeParameters)
        {
            return ((CodeParametersData)codeParameters).GetCodeNumberName();
        }

        /// <summary>
        /// A null format throws ArgumentNullException from string.Format, and a placeholder above
        /// {1} throws FormatException. A null argument formats as empty text. Example: format "{0}
        /// ({1})" with "A" and 2 gives "A (2)".
        /// </summary>
        internal static object FormatTwo(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        internal static object GetConnectionNotSatisfiedText()
        {
            return EC3.Properties.Resources.ConnectionNotSatisfied;
        }

        /// <summary>
        /// Returns the colWarning member exactly as stored, with no filtering or conversion.
        /// </summary>
        internal static object GetColumnWarnings(object result)
        {
            return ((RTubeEndplateResultData)result).colWarning;
        }

        /// <summary>
        /// Counts a non-generic ArrayList. A List&lt;T&gt; is not an ArrayList and fails this cast;
        /// shear rows are counted by GetShearCapacityRowCount instead.
        /// </summary>
        internal static int GetArrayListCount(object list)
        {
            return ((ArrayList)list).Count;
        }

        /// <summary>
        /// This is the one-argument form of FormatTwo: any placeholder other than {0} throws
        /// FormatException. Example: "{0} warnings" with 3 gives "3 warnings".
        /// </summary>
        internal static object FormatOne(object format, object arg0)
        {
            return string.Format((string)format, arg0);
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so ("abc", null) gives "abc". A
        /// non-string argument, however, fails the cast before Concat runs.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Changes the passed IssueData in place and returns nothing; the caller sees the new flag
        /// through its own reference.
        /// </summary>
        internal static void SetIsRTubeEndplateRatio(object issue, bool value)
        {
            ((IssueData)issue).IsRTubeEndplateRatio = value;
        }

        /// <summary>
        /// The cast targets BraveRex.Data.CommonData, not a type in EC3.Data, so a common-data object
        /// from another namespace will not pass.
        /// </summary>
        internal static void SetIsCalculated(object commonData, bool value)
        {
            ((BraveRex.Data.CommonData)commonData).IsCalculated = value;
        }

        /// <summary>
        /// This and AlwaysFalse below are constant predicates that read no state and take no input,
        /// so every call gives the same answer.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static object GetAllSmallerText()
        {
            return EC3.Properties.Resources.All_smaller;
        }

        /// <summary>
        /// Reads the resource named All_equalse as spelled. Renaming that key in the resource file
        /// changes the generated property name and breaks the build until this line is updated.
        /// </summary>
        internal static object GetAllEqualText()
        {
            return EC3.Properties.Resources.All_equalse;
        }
    }
}
