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
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(stringReplacer, nho(TubeTrussStatString.v_SqrtSig, number.ToString(), labels[column]), resultData.Welds[weld].SqrtSig[column].ToString(), null);
                    // This key holds only the weld number, so it is written again for every column
                    // with the same value; each write uses the same key.
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(stringReplacer, nhp(TubeTrussStatString.v_forceSqrtSig, number.ToString()), resultData.Welds[weld].ratio_fu_BetaW_gM2.ToString(), null);
                    // The ratio value comes from a helper taking the weld and column, and the
                    // units converter is picked per weld and column too.
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(stringReplacer, nho(TubeTrussStatString.v_propSqrtSig, number.ToString(), labels[column]), detailARemark[weld, column], detailAState[weld, column]);
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(stringReplacer, nho(TubeTrussStatString.v_Sig_I_, number.ToString(), labels[column]), resultData.Welds[weld].Sig_I_[column].ToString(), null);
                    // Like the limit above, this key carries only the weld number and is repeated
                    // once per column.
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(stringReplacer, nhp(TubeTrussStatString.v_forceSig_I_, number.ToString()), resultData.Welds[weld].ratio_fu_gM2.ToString(), null);
                    // Unlike the first ratio, this one is read straight from a two-dimensional
                    // table indexed by weld and column.
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(stringReplacer, nho(TubeTrussStatString.v_propSig_I_, number.ToString(), labels[column]), detailBRemark[weld, column], detailBState[weld, column]);
                }
                // The block name carries the weld number, so each existing weld yields its own
                // dynamic block in b.
                nhn(b, nhp(TubeTrussStatString.IsSummTableDiag_Welds, number.ToString()), stringReplacer);
            }
        }

        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        internal static object nex()
        {
            return Resources.All_smaller;
        }

        internal static object ney()
        {
            return Resources.All_biggest;
        }

        internal static object nez()
        {
            return Resources.All_equalse;
        }

        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            return true;
        }

        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            return false;
        }

        /// <summary>
        /// The helpers below cast an object argument to the stated type; passing any other type
        /// throws InvalidCastException.
        /// </summary>
        internal static object nff(object b)
        {
            return ((ReportFactory)b).CalcNotePage;
        }

        internal static bool nfg(object b)
        {
            return ((CalculationNotePage)b).IsFullMode;
        }

        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object b, bool c)
        {
            ((StringReplacer)b).IsSimpleReport = c;
        }

        internal static object nfh(object b)
        {
            return ImageStore.PutImage((byte[])b);
        }

        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object b, object c, object d)
        {
            ((StringReplacer)b).AddReplacementImage((string)c, (string)d);
        }

        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object b, object c)
        {
            ((StringReplacer)b).Name = (string)c;
        }

        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object b, object c, object d, object e)
        {
            ((StringReplacer)b).AddReplacementString((string)c, (string)d, (UnitsConverter)e);
        }

        internal static object nfi(object b)
        {
            return ((TubeTrussResultData)b).Chord;
        }

        internal static object nfj(object b)
        {
            return ((ProfileResultData)b).SectionName;
        }

        internal static object nfk(object b)
        {
            return ((ProfileResultData)b).MaterialName;
        }

        internal static object nfl(object b)
        {
            return ((ProfileResultData)b).Hb1;
        }

        internal static object nfm(object b)
        {
            return ((ProfileResultData)b).Wb1;
        }

        internal static object nfn(object b)
        {
            return ((ProfileResultData)b).Twb1;
        }

        internal static object nfo(object b)
        {
            return ((ProfileResultData)b).Ab;
        }

        internal static object nfp(object b)
        {
            return ((ProfileResultData)b).Lby;
        }

        internal static object nfq(object b)
        {
            return ((ProfileResultData)b).Fyb;
        }

        internal static object nfr(object b)
        {
            return ((ProfileResultData)b).WyMin;
        }

        internal static object nfs(object b)
        {
            return ((ProfileResultData)b).WplyMin;
        }

        internal static bool nft(object b)
        {
            return ((TubeTrussResultData)b).IsDiag1;
        }

        internal static object nfu(object b)
        {
            return ((TubeTrussResultData)b).Diag1;
        }

        internal static void nhn(object b, object c, object d)
        {
            ((StringReplacer)b).AddDynamicBlock((string)c, (StringReplacer)d);
        }

        internal static bool nfv(object b)
        {
            return ((TubeTrussResultData)b).IsDiag2;
        }

        internal static object nfw(object b)
        {
            return ((TubeTrussResultData)b).Diag2;
        }

        internal static bool nfx(object b)
        {
            return ((TubeTrussResultData)b).IsDiag3;
        }

        internal static object nfy(object b)
        {
            return ((TubeTrussResultData)b).Diag3;
        }

        internal static bool nfz(object b)
        {
            return ((TubeTrussResultData)b).Is_HorPlate;
        }

        internal static object nga(object b)
        {
            return ((TubeTrussResultData)b).HorPlate;
        }

        internal static object ngb(object b)
        {
            return ((PlateResultData)b).MaterialName;
        }

        internal static object ngc(object b)
        {
            return ((PlateResultData)b).Hp;
        }

        internal static object ngd(object b)
        {
            return ((PlateResultData)b).Bp;
        }

        internal static object nge(object b)
        {
            return ((PlateResultData)b).Fyp;
        }

        internal static bool ngf(object b)
        {
            return ((TubeTrussResultData)b).Is_VerPlate;
        }

        internal static object ngg(object b)
        {
            return ((TubeTrussResultData)b).VerPlate;
        }

        internal static object ngh(object b)
        {
            return ((PlateResultData)b).Tp;
        }

        internal static bool ngi(object b)
        {
            return ((TubeTrussResultData)b).Is_e0;
        }

        internal static object ngj(object b)
        {
            return ((TubeTrussResultData)b).e0;
        }

        internal static bool ngk(object b)
        {
            return ((TubeTrussResultData)b).Is_g1;
        }

        internal static bool ngl(object b)
        {
            return ((TubeTrussResultData)b).Is_g2;
        }

        internal static object ngm(object b)
        {
            return ((TubeTrussResultData)b).g2;
        }

        internal static bool ngn(object b)
        {
            return ((TubeTrussResultData)b).Is_g;
        }

        internal static object ngo(object b)
        {
            return ((TubeTrussResultData)b).g;
        }

        internal static object ngp(object b)
        {
            return ((TubeTrussResultData)b).aw2;
        }

        internal static object ngq(object b)
        {
            return ((TubeTrussResultData)b).aw3;
        }

        internal static object ngr(object b)
        {
            return ((TubeTrussResultData)b).gammaM0;
        }

        internal static object ngs(object b)
        {
            return ((TubeTrussResultData)b).gammaM1;
        }

        internal static object ngt(object b)
        {
            return ((TubeTrussResultData)b).gammaM5;
        }

        internal static object ngu(object b)
        {
            return ((TubeTrussResultData)b).ForceName;
        }

        internal static object ngv(object b)
        {
            return ((TubeTrussResultData)b).N01Ed;
        }

        internal static object ngw(object b)
        {
            return ((TubeTrussResultData)b).N02Ed;
        }

        internal static object ngx(object b)
        {
            return ((TubeTrussResultData)b).M02Ed;
        }

        internal static object ngy(object b)
        {
            return ((TubeTrussResultData)b).M1Ed;
        }

        internal static object ngz(object b)
        {
            return ((TubeTrussResultData)b).N2Ed;
        }

        internal static object nha(object b)
        {
            return ((TubeTrussResultData)b).M2Ed;
        }

        internal static object nhb(object b)
        {
            return ((TubeTrussResultData)b).N3Ed;
        }

        internal static object nhc(object b)
        {
            return ((TubeTrussResultData)b).M3Ed;
        }

        internal static object nfa()
        {
            return Resources.ConnectionSatisfied;
        }

        internal static object nhd(object b)
        {
            return ((ElementData)b).CodeParameters;
        }

        internal static object nhe(object b)
        {
            return ((CodeParametersData)b).GetCodeNumberName();
        }

        /// <summary>
        /// Formats with two arguments, placing c at {0} and d at {1}.
        /// </summary>
        internal static object nho(object b, object c, object d)
        {
            return string.Format((string)b, c, d);
        }

        internal static object nfb()
        {
            return Resources.ConnectionNotSatisfied;
        }

        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object b, object c, object d, int e)
        {
            ((StringReplacer)b).AddReplacementString((string)c, (string)d, e);
        }

        internal static object nfc()
        {
            return Resources.TubeTrussWeldsInfo;
        }

        internal static object nhf(object b)
        {
            return ((TubeTrussResultData)b).Warnings;
        }

        internal static int nhg(object b)
        {
            return ((ArrayList)b).Count;
        }

        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object b, int c)
        {
            return ((ArrayList)b)[c];
        }

        /// <summary>
        /// Rounds b to c decimals; Math.Round uses banker's rounding by default, so 2.5 with c = 0
        /// gives 2.
        /// </summary>
        internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(double b, int c)
        {
            return Math.Round(b, c);
        }

        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object b, double value)
        {
            ((IssueData)b).TubeTrussRatio = value;
        }

        internal static double nhh(object b)
        {
            return ((IssueData)b).TubeTrussRatio;
        }

        internal static void nhl(object b, bool value)
        {
            ((IssueData)b).IsTubeTrussRatio = value;
        }

        internal static void nhm(object b, bool c)
        {
            ((BraveRex.Data.CommonData)b).IsCalculated = c;
        }

        /// <summary>
        /// Formats with one argument; a pattern that refers to {1} would throw FormatException.
        /// </summary>
        internal static object nhp(object b, object c)
        {
            return string.Format((string)b, c);
        }

        internal static double nhi(object b)
        {
            return ((ResultDouble)b).Value;
        }

        internal static object nfd()
        {
            return Resources.ConditionSatisfied;
        }

        internal static object nfe()
        {
            return Resources.ConditionNotSatisfied;
        }

        /// <summary>
        /// c must be an object array; its items fill the placeholders in order.
        /// </summary>
        internal static object nhq(object b, object c)
        {
            return string.Format((string)b, (object[])c);
        }

        /// <summary>
        /// Uses the explicit conversion defined on ResultDouble, which can differ from reading
        /// Value in nhi.
        /// </summary>
        internal static double nhj(object b)
        {
            return (double)(ResultDouble)b;
        }

        internal static object nhk(object b)
        {
            return ((TubeTrussResultData)b).N1Ed;
        }
    }
}
