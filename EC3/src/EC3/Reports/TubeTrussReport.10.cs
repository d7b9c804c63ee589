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
        private void KOEHLHFFIPJFPBAMENJJPKPHONOPCLDGAHOP(StringReplacer b)
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2808))
            {
                return;
            }
            string[] labels = new string[4];
            labels[0] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128432);
            labels[1] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128444);
            labels[2] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128456);
            labels[3] = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(128476);
            // Each pass covers one weld; the pass order fixes the order of the blocks in the
            // report, not the order of the Welds array.
            for (int pass = 0; pass < 3; pass++)
            {
                int weld;
                int number;
                switch (pass)
                {
                    // Pass 0 reports Welds[1] as weld number 1, so the report numbering does not
                    // follow the array index.
                    case 0:
                        weld = 1;
                        number = 1;
                        break;
                    // Pass 1 reports Welds[0] as weld number 2.
                    case 1:
                        weld = 0;
                        number = 2;
                        break;
                    // The last pass reports Welds[2] as weld number 3; only passes 0 to 2 occur,
                    // so default means pass 2.
                    default:
                        weld = 2;
                        number = 3;
                        break;
                }
                // A weld that does not exist gets no block at all, and its number is skipped
                // rather than given to the next weld; with no existing welds nothing is added to
                // b.
                if (!resultData.Welds[weld].Exist)
                {
                    continue;
                }
                // A fresh replacer for each weld keeps the keys of one weld from leaking into the
                // block of another, since every weld uses the same key patterns.
                StringReplacer stringReplacer = new StringReplacer();
                // Column runs over the four stress components matching labels[0..3] and the arrays
                // SqrtSig and Sig_I_, which therefore need at least four entries per weld.
                for (int column = 0; column < 4; column++)
                {
                    // Column 1 is never written, so labels[1] and the values at index 1 do not
                    // appear in the block.
                    if (column == 1)
                    {
                        continue;
                    }
                    // Keys are built from a pattern with the weld number and the column label,
                    // e.g. number 2 and labels[3] give one key per weld and component.
                    AddReplacementString(stringReplacer, FormatTwo(TubeTrussStatString.v_SqrtSig, number.ToString(), labels[column]), resultData.Welds[weld].SqrtSig[column].ToString(), null);
                    // This key holds only the weld number, so it is written again for every column
                    // with the same value; each write uses the same key.
                    AddReplacementString(stringReplacer, FormatOne(TubeTrussStatString.v_forceSqrtSig, number.ToString()), resultData.Welds[weld].ratio_fu_BetaW_gM2.ToString(), null);
                    // The ratio value comes from a helper taking the weld and column, and the
                    // units converter is picked per weld and column too.
                    AddReplacementString(stringReplacer, FormatTwo(TubeTrussStatString.v_propSqrtSig, number.ToString(), labels[column]), detailARemark[weld, column], detailAState[weld, column]);
                    AddReplacementString(stringReplacer, FormatTwo(TubeTrussStatString.v_Sig_I_, number.ToString(), labels[column]), resultData.Welds[weld].Sig_I_[column].ToString(), null);
                    // Like the limit above, this key carries only the weld number and is repeated
                    // once per column.
                    AddReplacementString(stringReplacer, FormatOne(TubeTrussStatString.v_forceSig_I_, number.ToString()), resultData.Welds[weld].ratio_fu_gM2.ToString(), null);
                    // Unlike the first ratio, this one is read straight from a two-dimensional
                    // table indexed by weld and column.
                    AddReplacementString(stringReplacer, FormatTwo(TubeTrussStatString.v_propSig_I_, number.ToString(), labels[column]), detailBRemark[weld, column], detailBState[weld, column]);
                }
                // The block name carries the weld number, so each existing weld yields its own
                // dynamic block in b.
                AddDynamicBlock(b, FormatOne(TubeTrussStatString.IsSummTableDiag_Welds, number.ToString()), stringReplacer);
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
        /// The helpers below cast an object argument to the stated type; passing any other type
        /// throws InvalidCastException.
        /// </summary>
        internal static object GetCalcNotePage(object b)
        {
            return ((ReportFactory)b).CalcNotePage;
        }

        internal static bool IsFullMode(object b)
        {
            return ((CalculationNotePage)b).IsFullMode;
        }

        internal static void SetIsSimpleReport(object b, bool c)
        {
            ((StringReplacer)b).IsSimpleReport = c;
        }

        internal static object PutImage(object b)
        {
            return ImageStore.PutImage((byte[])b);
        }

        internal static void AddReplacementImage(object b, object c, object d)
        {
            ((StringReplacer)b).AddReplacementImage((string)c, (string)d);
        }

        internal static void SetName(object b, object c)
        {
            ((StringReplacer)b).Name = (string)c;
        }

        internal static void AddReplacementString(object b, object c, object d, object e)
        {
            ((StringReplacer)b).AddReplacementString((string)c, (string)d, (UnitsConverter)e);
        }

        internal static object GetChord(object b)
        {
            return ((TubeTrussResultData)b).Chord;
        }

        internal static object GetSectionName(object b)
        {
            return ((ProfileResultData)b).SectionName;
        }

        internal static object GetMaterialName(object b)
        {
            return ((ProfileResultData)b).MaterialName;
        }

        internal static object GetHb1(object b)
        {
            return ((ProfileResultData)b).Hb1;
        }

        internal static object GetWb1(object b)
        {
            return ((ProfileResultData)b).Wb1;
        }

        internal static object GetTwb1(object b)
        {
            return ((ProfileResultData)b).Twb1;
        }

        internal static object GetAb(object b)
        {
            return ((ProfileResultData)b).Ab;
        }

        internal static object GetLby(object b)
        {
            return ((ProfileResultData)b).Lby;
        }

        internal static object GetFyb(object b)
        {
            return ((ProfileResultData)b).Fyb;
        }

        internal static object GetWyMin(object b)
        {
            return ((ProfileResultData)b).WyMin;
        }

        internal static object GetWplyMin(object b)
        {
            return ((ProfileResultData)b).WplyMin;
        }

        internal static bool IsDiag1(object b)
        {
            return ((TubeTrussResultData)b).IsDiag1;
        }

        internal static object GetDiag1(object b)
        {
            return ((TubeTrussResultData)b).Diag1;
        }

        internal static void AddDynamicBlock(object b, object c, object d)
        {
            ((StringReplacer)b).AddDynamicBlock((string)c, (StringReplacer)d);
        }

        internal static bool IsDiag2(object b)
        {
            return ((TubeTrussResultData)b).IsDiag2;
        }

        internal static object GetDiag2(object b)
        {
            return ((TubeTrussResultData)b).Diag2;
        }

        internal static bool IsDiag3(object b)
        {
            return ((TubeTrussResultData)b).IsDiag3;
        }

        internal static object GetDiag3(object b)
        {
            return ((TubeTrussResultData)b).Diag3;
        }

        internal static bool IsHorPlate(object b)
        {
            return ((TubeTrussResultData)b).Is_HorPlate;
        }

        internal static object GetHorPlate(object b)
        {
            return ((TubeTrussResultData)b).HorPlate;
        }

        internal static object GetPlateMaterialName(object b)
        {
            return ((PlateResultData)b).MaterialName;
        }

        internal static object GetHp(object b)
        {
            return ((PlateResultData)b).Hp;
        }

        internal static object GetBp(object b)
        {
            return ((PlateResultData)b).Bp;
        }

        internal static object GetFyp(object b)
        {
            return ((PlateResultData)b).Fyp;
        }

        internal static bool IsVerPlate(object b)
        {
            return ((TubeTrussResultData)b).Is_VerPlate;
        }

        internal static object GetVerPlate(object b)
        {
            return ((TubeTrussResultData)b).VerPlate;
        }

        internal static object GetTp(object b)
        {
            return ((PlateResultData)b).Tp;
        }

        internal static bool IsE0(object b)
        {
            return ((TubeTrussResultData)b).Is_e0;
        }

        internal static object GetE0(object b)
        {
            return ((TubeTrussResultData)b).e0;
        }

        internal static bool IsG1(object b)
        {
            return ((TubeTrussResultData)b).Is_g1;
        }

        internal static bool IsG2(object b)
        {
            return ((TubeTrussResultData)b).Is_g2;
        }

        internal static object GetG2(object b)
        {
            return ((TubeTrussResultData)b).g2;
        }

        internal static bool IsG(object b)
        {
            return ((TubeTrussResultData)b).Is_g;
        }

        internal static object GetG(object b)
        {
            return ((TubeTrussResultData)b).g;
        }

        internal static object GetAw2(object b)
        {
            return ((TubeTrussResultData)b).aw2;
        }

        internal static object GetAw3(object b)
        {
            return ((TubeTrussResultData)b).aw3;
        }

        internal static object GetGammaM0(object b)
        {
            return ((TubeTrussResultData)b).gammaM0;
        }

        internal static object GetGammaM1(object b)
        {
            return ((TubeTrussResultData)b).gammaM1;
        }

        internal static object GetGammaM5(object b)
        {
            return ((TubeTrussResultData)b).gammaM5;
        }

        internal static object GetForceName(object b)
        {
            return ((TubeTrussResultData)b).ForceName;
        }

        internal static object GetN01Ed(object b)
        {
            return ((TubeTrussResultData)b).N01Ed;
        }

        internal static object GetN02Ed(object b)
        {
            return ((TubeTrussResultData)b).N02Ed;
        }

        internal static object GetM02Ed(object b)
        {
            return ((TubeTrussResultData)b).M02Ed;
        }

        internal static object GetM1Ed(object b)
        {
            return ((TubeTrussResultData)b).M1Ed;
        }

        internal static object GetN2Ed(object b)
        {
            return ((TubeTrussResultData)b).N2Ed;
        }

        internal static object GetM2Ed(object b)
        {
            return ((TubeTrussResultData)b).M2Ed;
        }

        internal static object GetN3Ed(object b)
        {
            return ((TubeTrussResultData)b).N3Ed;
        }

        internal static object GetM3Ed(object b)
        {
            return ((TubeTrussResultData)b).M3Ed;
        }

        internal static object GetConnectionSatisfied()
        {
            return Resources.ConnectionSatisfied;
        }

        internal static object GetCodeParameters(object b)
        {
            return ((ElementData)b).CodeParameters;
        }

        internal static object GetCodeNumberName(object b)
        {
            return ((CodeParametersData)b).GetCodeNumberName();
        }

        /// <summary>
        /// Formats with two arguments, placing c at {0} and d at {1}.
        /// </summary>
        internal static object FormatTwo(object b, object c, object d)
        {
            return string.Format((string)b, c, d);
        }

        internal static object GetConnectionNotSatisfied()
        {
            return Resources.ConnectionNotSatisfied;
        }

        internal static void AddReplacementString(object b, object c, object d, int e)
        {
            ((StringReplacer)b).AddReplacementString((string)c, (string)d, e);
        }

        internal static object GetTubeTrussWeldsInfo()
        {
            return Resources.TubeTrussWeldsInfo;
        }

        internal static object GetWarnings(object b)
        {
            return ((TubeTrussResultData)b).Warnings;
        }

        internal static int GetCount(object b)
        {
            return ((ArrayList)b).Count;
        }

        internal static object GetItem(object b, int c)
        {
            return ((ArrayList)b)[c];
        }

        /// <summary>
        /// Rounds b to c decimals; Math.Round uses banker's rounding by default, so 2.5 with c = 0
        /// gives 2.
        /// </summary>
        internal static double Round(double b, int c)
        {
            return Math.Round(b, c);
        }

        internal static void SetTubeTrussRatio(object b, double value)
        {
            ((IssueData)b).TubeTrussRatio = value;
        }

        internal static double GetTubeTrussRatio(object b)
        {
            return ((IssueData)b).TubeTrussRatio;
        }

        internal static void SetIsTubeTrussRatio(object b, bool value)
        {
            ((IssueData)b).IsTubeTrussRatio = value;
        }

        internal static void SetIsCalculated(object b, bool c)
        {
            ((BraveRex.Data.CommonData)b).IsCalculated = c;
        }

        /// <summary>
        /// Formats with one argument; a pattern that refers to {1} would throw FormatException.
        /// </summary>
        internal static object FormatOne(object b, object c)
        {
            return string.Format((string)b, c);
        }

        internal static double GetValue(object b)
        {
            return ((ResultDouble)b).Value;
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
        /// c must be an object array; its items fill the placeholders in order.
        /// </summary>
        internal static object FormatArray(object b, object c)
        {
            return string.Format((string)b, (object[])c);
        }

        /// <summary>
        /// Uses the explicit conversion defined on ResultDouble, which can differ from reading
        /// Value in nhi.
        /// </summary>
        internal static double ToDouble(object b)
        {
            return (double)(ResultDouble)b;
        }

        internal static object GetN1Ed(object b)
        {
            return ((TubeTrussResultData)b).N1Ed;
        }
    }
}
