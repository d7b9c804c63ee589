/*
 * Builds the weld-summary blocks of a tube-truss report and supplies many small static helpers
 * that take object arguments, cast them to the concrete report and result types, and read, set or
 * format one member. AddWeldSummaryBlocks is the only instance method. It reads resultData and the
 * detailA/detailB remark and state arrays. It builds one StringReplacer per existing weld through
 * the static helpers FormatOne, FormatTwo and AddReplacementString, then attaches each one to the
 * caller's summary with AddDynamicBlock. The helpers keep no state of their own. An argument of
 * the wrong runtime type makes its cast throw InvalidCastException.
 */
using EC3;
using EC3.Data;
using BraveRex.Reporting;
using System;
using System.Collections;
using EC3.Properties;
namespace EC3.Reports
{
    public partial class TubeTrussReport
    {
        /// <summary>
        /// Adds at most three dynamic blocks to summary, one per existing weld. Each block carries
        /// the values, remarks and states for columns 0, 2 and 3 of that weld.
        /// </summary>
        private void AddWeldSummaryBlocks(StringReplacer summary)
        {
            // When the call with 2808 returns true, the method leaves before reading any weld, and
            // summary is left unchanged.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2808))
            {
                return;
            }
            // The labels are indexed by column, the same index used for SqrtSig, Sig_I_ and the
            // second index of the detail arrays. Each label is inserted into the placeholder keys
            // so that every column gets distinct names.
            string[] labels = new string[4];
            labels[0] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128432);
            labels[1] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128444);
            labels[2] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128456);
            labels[3] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128476);
            // Each pass picks a weld index and the number shown for it. Pass 0 gives Welds[1] as
            // number 1, pass 1 gives Welds[0] as number 2, and pass 2 gives Welds[2] as number 3.
            // So the report order differs from the array order.
            for (int pass = 0; pass < 3; pass++)
            {
                int weld;
                int number;
                switch (pass)
                {
                    case 0:
                        weld = 1;
                        number = 1;
                        break;
                    case 1:
                        weld = 0;
                        number = 2;
                        break;
                    default:
                        weld = 2;
                        number = 3;
                        break;
                }
                // A weld that does not exist gets no block at all, and its number is skipped
                // rather than given to the next weld; with no existing welds nothing is added to
                // summary.
                if (!resultData.Welds[weld].Exist)
                {
                    continue;
                }
                // A new replacer for each weld keeps that weld's placeholder values out of the
                // other welds' blocks.
                StringReplacer stringReplacer = new StringReplacer();
                for (int column = 0; column < 4; column++)
                {
                    // Only columns 0, 2 and 3 get entries, so no key is ever built with labels[1].
                    if (column == 1)
                    {
                        continue;
                    }
                    // The key comes from the format v_SqrtSig with {0} = the weld number and {1} =
                    // the column label. For example, number 2 with labels[3] fills both slots of
                    // that format. A null converter selects the UnitsConverter overload with no
                    // conversion.
                    AddReplacementString(stringReplacer, FormatTwo(TubeTrussStatString.v_SqrtSig, number.ToString(), labels[column]), resultData.Welds[weld].SqrtSig[column].ToString(), null);
                    // This key depends only on the weld number, so it is added once per processed
                    // column, three times per weld, with the same name and value each time.
                    AddReplacementString(stringReplacer, FormatOne(TubeTrussStatString.v_forceSqrtSig, number.ToString()), resultData.Welds[weld].ratio_fu_BetaW_gM2.ToString(), null);
                    // The fourth argument picks the AddReplacementString overload by its
                    // compile-time type: null goes to the UnitsConverter overload, and an int goes
                    // to the color overload.
                    AddReplacementString(stringReplacer, FormatTwo(TubeTrussStatString.v_propSqrtSig, number.ToString(), labels[column]), detailARemark[weld, column], detailAState[weld, column]);
                    AddReplacementString(stringReplacer, FormatTwo(TubeTrussStatString.v_Sig_I_, number.ToString(), labels[column]), resultData.Welds[weld].Sig_I_[column].ToString(), null);
                    AddReplacementString(stringReplacer, FormatOne(TubeTrussStatString.v_forceSig_I_, number.ToString()), resultData.Welds[weld].ratio_fu_gM2.ToString(), null);
                    AddReplacementString(stringReplacer, FormatTwo(TubeTrussStatString.v_propSig_I_, number.ToString(), labels[column]), detailBRemark[weld, column], detailBState[weld, column]);
                }
                // The block name carries the weld number, so each existing weld yields its own
                // dynamic block in summary.
                AddDynamicBlock(summary, FormatOne(TubeTrussStatString.IsSummTableDiag_Welds, number.ToString()), stringReplacer);
            }
        }

        internal static void ObfuscatorStartup()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        internal static object GetAllSmaller()
        {
            return Resources.All_smaller;
        }

        internal static object GetAllBiggest()
        {
            return Resources.All_biggest;
        }

        internal static object GetAllEqual()
        {
            return Resources.All_equalse;
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Casts source to ReportFactory; any other type throws. The CalcNotePage read here is what
        /// IsFullMode expects as a CalculationNotePage.
        /// </summary>
        internal static object GetCalcNotePage(object source)
        {
            return ((ReportFactory)source).CalcNotePage;
        }

        internal static bool IsFullMode(object source)
        {
            return ((CalculationNotePage)source).IsFullMode;
        }

        internal static void SetIsSimpleReport(object target, bool value)
        {
            ((StringReplacer)target).IsSimpleReport = value;
        }

        /// <summary>
        /// Casts image to byte[] and returns, as object, whatever ImageStore.PutImage gives back.
        /// </summary>
        internal static object PutImage(object image)
        {
            return ImageStore.PutImage((byte[])image);
        }

        internal static void AddReplacementImage(object replacer, object name, object value)
        {
            ((StringReplacer)replacer).AddReplacementImage((string)name, (string)value);
        }

        internal static void SetName(object target, object value)
        {
            ((StringReplacer)target).Name = (string)value;
        }

        /// <summary>
        /// With converter typed as object, this overload is chosen whenever the last argument is
        /// null or a reference. A non-null argument that is not a UnitsConverter throws on the
        /// cast.
        /// </summary>
        internal static void AddReplacementString(object replacer, object name, object value, object converter)
        {
            ((StringReplacer)replacer).AddReplacementString((string)name, (string)value, (UnitsConverter)converter);
        }

        /// <summary>
        /// The result-data getters return the member as object, so a value-type member comes back
        /// boxed and the caller must unbox it to the exact type.
        /// </summary>
        internal static object GetChord(object source)
        {
            return ((TubeTrussResultData)source).Chord;
        }

        internal static object GetSectionName(object source)
        {
            return ((ProfileResultData)source).SectionName;
        }

        internal static object GetMaterialName(object source)
        {
            return ((ProfileResultData)source).MaterialName;
        }

        /// <summary>
        /// Hb1 through WplyMin all read from a ProfileResultData. They work on whatever profile
        /// object the caller passes, such as one taken from GetChord or GetDiag1.
        /// </summary>
        internal static object GetHb1(object source)
        {
            return ((ProfileResultData)source).Hb1;
        }

        internal static object GetWb1(object source)
        {
            return ((ProfileResultData)source).Wb1;
        }

        internal static object GetTwb1(object source)
        {
            return ((ProfileResultData)source).Twb1;
        }

        internal static object GetAb(object source)
        {
            return ((ProfileResultData)source).Ab;
        }

        internal static object GetLby(object source)
        {
            return ((ProfileResultData)source).Lby;
        }

        internal static object GetFyb(object source)
        {
            return ((ProfileResultData)source).Fyb;
        }

        internal static object GetWyMin(object source)
        {
            return ((ProfileResultData)source).WyMin;
        }

        internal static object GetWplyMin(object source)
        {
            return ((ProfileResultData)source).WplyMin;
        }

        /// <summary>
        /// The Is and Get helpers for Diag1, Diag2, Diag3, HorPlate and VerPlate come in pairs,
        /// each reading a flag and the matching member from the same TubeTrussResultData.
        /// </summary>
        internal static bool IsDiag1(object source)
        {
            return ((TubeTrussResultData)source).IsDiag1;
        }

        internal static object GetDiag1(object source)
        {
            return ((TubeTrussResultData)source).Diag1;
        }

        internal static void AddDynamicBlock(object replacer, object blockName, object block)
        {
            ((StringReplacer)replacer).AddDynamicBlock((string)blockName, (StringReplacer)block);
        }

        internal static bool IsDiag2(object source)
        {
            return ((TubeTrussResultData)source).IsDiag2;
        }

        internal static object GetDiag2(object source)
        {
            return ((TubeTrussResultData)source).Diag2;
        }

        internal static bool IsDiag3(object source)
        {
            return ((TubeTrussResultData)source).IsDiag3;
        }

        internal static object GetDiag3(object source)
        {
            return ((TubeTrussResultData)source).Diag3;
        }

        internal static bool IsHorPlate(object source)
        {
            return ((TubeTrussResultData)source).Is_HorPlate;
        }

        internal static object GetHorPlate(object source)
        {
            return ((TubeTrussResultData)source).HorPlate;
        }

        /// <summary>
        /// Differs from GetMaterialName only in casting to PlateResultData instead of
        /// ProfileResultData. A profile object passed here throws.
        /// </summary>
        internal static object GetPlateMaterialName(object source)
        {
            return ((PlateResultData)source).MaterialName;
        }

        internal static object GetHp(object source)
        {
            return ((PlateResultData)source).Hp;
        }

        internal static object GetBp(object source)
        {
            return ((PlateResultData)source).Bp;
        }

        internal static object GetFyp(object source)
        {
            return ((PlateResultData)source).Fyp;
        }

        internal static bool IsVerPlate(object source)
        {
            return ((TubeTrussResultData)source).Is_VerPlate;
        }

        internal static object GetVerPlate(object source)
        {
            return ((TubeTrussResultData)source).VerPlate;
        }

        internal static object GetTp(object source)
        {
            return ((PlateResultData)source).Tp;
        }

        /// <summary>
        /// The g1 flag has an Is helper here but no matching getter, unlike e0, g2 and g.
        /// </summary>
        internal static bool IsE0(object source)
        {
            return ((TubeTrussResultData)source).Is_e0;
        }

        internal static object GetE0(object source)
        {
            return ((TubeTrussResultData)source).e0;
        }

        internal static bool IsG1(object source)
        {
            return ((TubeTrussResultData)source).Is_g1;
        }

        internal static bool IsG2(object source)
        {
            return ((TubeTrussResultData)source).Is_g2;
        }

        internal static object GetG2(object source)
        {
            return ((TubeTrussResultData)source).g2;
        }

        internal static bool IsG(object source)
        {
            return ((TubeTrussResultData)source).Is_g;
        }

        internal static object GetG(object source)
        {
            return ((TubeTrussResultData)source).g;
        }

        internal static object GetAw2(object source)
        {
            return ((TubeTrussResultData)source).aw2;
        }

        internal static object GetAw3(object source)
        {
            return ((TubeTrussResultData)source).aw3;
        }

        internal static object GetGammaM0(object source)
        {
            return ((TubeTrussResultData)source).gammaM0;
        }

        internal static object GetGammaM1(object source)
        {
            return ((TubeTrussResultData)source).gammaM1;
        }

        internal static object GetGammaM5(object source)
        {
            return ((TubeTrussResultData)source).gammaM5;
        }

        internal static object GetForceName(object source)
        {
            return ((TubeTrussResultData)source).ForceName;
        }

        internal static object GetN01Ed(object source)
        {
            return ((TubeTrussResultData)source).N01Ed;
        }

        internal static object GetN02Ed(object source)
        {
            return ((TubeTrussResultData)source).N02Ed;
        }

        internal static object GetM02Ed(object source)
        {
            return ((TubeTrussResultData)source).M02Ed;
        }

        internal static object GetM1Ed(object source)
        {
            return ((TubeTrussResultData)source).M1Ed;
        }

        internal static object GetN2Ed(object source)
        {
            return ((TubeTrussResultData)source).N2Ed;
        }

        internal static object GetM2Ed(object source)
        {
            return ((TubeTrussResultData)source).M2Ed;
        }

        internal static object GetN3Ed(object source)
        {
            return ((TubeTrussResultData)source).N3Ed;
        }

        internal static object GetM3Ed(object source)
        {
            return ((TubeTrussResultData)source).M3Ed;
        }

        internal static object GetConnectionSatisfied()
        {
            return Resources.ConnectionSatisfied;
        }

        internal static object GetCodeParameters(object source)
        {
            return ((ElementData)source).CodeParameters;
        }

        /// <summary>
        /// Unlike the other getters, this one calls a method on CodeParametersData rather than
        /// reading a property.
        /// </summary>
        internal static object GetCodeNumberName(object source)
        {
            return ((CodeParametersData)source).GetCodeNumberName();
        }

        /// <summary>
        /// Formats with two arguments, placing arg0 at {0} and arg1 at {1}.
        /// </summary>
        internal static object FormatTwo(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        internal static object GetConnectionNotSatisfied()
        {
            return Resources.ConnectionNotSatisfied;
        }

        /// <summary>
        /// An int last argument binds to this overload instead of the object one, so the value is
        /// passed to the replacer as a color.
        /// </summary>
        internal static void AddReplacementString(object replacer, object name, object value, int color)
        {
            ((StringReplacer)replacer).AddReplacementString((string)name, (string)value, color);
        }

        internal static object GetTubeTrussWeldsInfo()
        {
            return Resources.TubeTrussWeldsInfo;
        }

        internal static object GetWarnings(object source)
        {
            return ((TubeTrussResultData)source).Warnings;
        }

        /// <summary>
        /// Together with GetItem, this walks an ArrayList by index from 0 to GetCount - 1. An index
        /// outside that range makes the indexer throw ArgumentOutOfRangeException.
        /// </summary>
        internal static int GetCount(object source)
        {
            return ((ArrayList)source).Count;
        }

        internal static object GetItem(object list, int index)
        {
            return ((ArrayList)list)[index];
        }

        /// <summary>
        /// Rounds value to the given number of decimal digits; Math.Round uses banker's rounding by
        /// default, so 2.5 with digits = 0 gives 2.
        /// </summary>
        internal static double Round(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        /// <summary>
        /// The ratio and its flag are set by separate calls; SetIsTubeTrussRatio does not change
        /// TubeTrussRatio.
        /// </summary>
        internal static void SetTubeTrussRatio(object target, double value)
        {
            ((IssueData)target).TubeTrussRatio = value;
        }

        internal static double GetTubeTrussRatio(object source)
        {
            return ((IssueData)source).TubeTrussRatio;
        }

        internal static void SetIsTubeTrussRatio(object target, bool value)
        {
            ((IssueData)target).IsTubeTrussRatio = value;
        }

        /// <summary>
        /// Casts to the CommonData type in BraveRex.Data by its full name, so any object derived
        /// from it is accepted.
        /// </summary>
        internal static void SetIsCalculated(object target, bool value)
        {
            ((BraveRex.Data.CommonData)target).IsCalculated = value;
        }

        /// <summary>
        /// With a single argument, a format containing {1} or a higher index throws
        /// FormatException.
        /// </summary>
        internal static object FormatOne(object format, object arg0)
        {
            return string.Format((string)format, arg0);
        }

        /// <summary>
        /// Reads the Value property directly, without going through a conversion operator.
        /// </summary>
        internal static double GetValue(object source)
        {
            return ((ResultDouble)source).Value;
        }

        internal static object GetConditionSatisfied()
        {
            return Resources.ConditionSatisfied;
        }

        internal static object GetConditionNotSatisfied()
        {
            return Resources.ConditionNotSatisfied;
        }

        /// <summary>
        /// args must be an object array; its items fill the placeholders in order.
        /// </summary>
        internal static object FormatArray(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        /// <summary>
        /// Uses the explicit conversion defined on ResultDouble, which can differ from reading
        /// Value in GetValue.
        /// </summary>
        internal static double ToDouble(object source)
        {
            return (double)(ResultDouble)source;
        }

        internal static object GetN1Ed(object source)
        {
            return ((TubeTrussResultData)source).N1Ed;
        }
    }
}
