/*
 * Sets up App's static state once, when the type is first used. After a gate call with 20
 * succeeds, the static constructor does the following: it resets the page, menu, project and
 * manager references to null, builds the report factory, the deserialization reactor and the bolt
 * and anchor database, and fills each string field declared here from a numbered lookup. It then
 * sets globalFlag and hooks the domain-wide and dispatcher exception handlers. If the gate fails,
 * none of this runs and every static field keeps its default value. GetLeadingNumber is an
 * instance helper that scans a semicolon-separated list with PartContains and turns the first
 * character of the first matching entry into an int.
 */
using System;
using System.Windows;
using System.Windows.Threading;

using EC3.Data;
using BraveRex.Utils;
using EC3.Pages;
using EC3.Serialize;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;

namespace EC3
{
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// The texts that the static constructor takes from the obfuscator's string method (the
        /// default material and section names, the side menu's binding path and the like).
        /// </summary>
        private static string CJJFGECOOJGEIKNLNOJIOKCCMLJJJKMLHALM,
            NKPEDJHBCHBDMBHLNHIOLLDDJAPJAJGGKCBG,
            DDBKHJNMDOCLNEKMHMJAPBAMNDFMJCAAJANN,
            DKMHEMHKOLBAOMPEEJMFCLMFCEGJOAJMAHGE,
            NNJGCMNGBPFCONGPHJPIJEMLFJJBOJCPFFDG,
            GEEEOAIHJOCHEJJBKKLAPOOCLPCLFDALBHFL,
            HPMLIAEFKJENADIIJMLKBCAFIBGIJENPCADF,
            GFLBIPNEAEHGDGCDDECMBOPHFNPCOGJLPDMO,
            CFKGPEJHOHLFNJMONFOOCGGADOCNIFIMFFIP,
            LIJPFLKLPDCHJIGGJDEALCALLGENCBEKAJEA,
            NMLBNEMOMGCIOJOPOGEKNFLBJIMCPKBMPPEL,
            MFDBMOFMJMPKCFELBFPDJHNKFIOJAAIAMEIA,
            JKHOCDAOACJDOHOPGAFNLGNPJMJPFBPPHNEP,
            FONFNHBCGIEBKHDBPJCBCGLCOIFNDJOECEEH,
            MDEBNOLHHLJPOLFFAFNFNAMGNFIJLALNFHCD,
            CGEKOCMIBHKCALJMEINOKAKHDKHHMGNFLDOA,
            DMGCOHINPFEKHNADAHEOBDKFOMLAJJDBBAND,
            BJJBMDMAJJLGHDBBOJKNDHDFFGIBLNHNNICE,
            JFIFAALGOMIFGKBPNFNAEKMHOAJNDBIJKCLH,
            LLBDOEKFIJELELNOMGAJLIFALBDPKCLOMOJK,
            CAGLCGDHKEABCKNJNJOBBEGKJHBCGLIAJLEJ,
            BGAOOFIGDAGLHDDHOHBCKDMECAKLGCLIDOCD,
            AAAFFIMMBNALPGDIBCBJPHDFABCDLNJEMEAF,
            GFENBOLKNALIHDCMPGPOFODDIHMCLILNBNIA,
            HIIHIFLIPINNDJKJCJBGLFLHHNIHKMOBALHF,
            defaultMaterialName,
            defaultMaterialDatabase,
            defaultSectionName,
            EAFGDCCIECCOKDCEPHEEPBLOKBGPGFFBGGIF,
            projectTypeBindingPath,
            AFHKDENKMGGDEGNAFDMBHHMPMEIPGIFEMBEG,
            BBDFGJLGGGCCJIEOADAEJMAKPCOOPJBAHAMH,
            IKMCAHOOKHIADADAKCAKHKBPIJCGCENLOOFJ,
            LJKEMIENPHOGKBLABGHCJKMDMFFDJLGDNNPJ,
            IFLNMBLANJBMGEMJPDKJHNPPEPCCNPMNNPHA,
            LFDOLDJAEHFCHBGFOKJOOHFCFCHEFALHFHHK,
            OFIDOCJPCKFGONCEAMFIKFPGOJAABCJNGGED,
            BEPAHOGJMMNJNIGMIGNJAFGFGPGEIIDIOJBE;

        /// <summary>
        /// The reactor that upgrades a project read from an older file (see InitializeWindows).
        /// </summary>
        private static EC3DeserializationReactor deserializationReactor;

        // The obfuscator's start-up call, made first by the static constructor; it does nothing
        // (see stubs/Obfuscator/Helpers.cs).
        private static void ObfuscatorStartup()
        {
            // Takes no arguments and returns nothing here, so its only effect is whatever the
            // called method does. It runs after the gate in the static constructor and before any
            // static field is assigned.
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        // The test that GetLeadingNumber puts each entry of its list to: the entry holds the text.
        private static bool PartContains(string part, string text)
        {
            // string.Contains with a single string argument does an ordinal, case-sensitive
            // search, so entries that differ only in letter case do not match. The part argument
            // is never null when called from GetLeadingNumber, because Split never yields null
            // entries.
            return part.Contains(text);
        }

        /// <summary>
        /// The runtime runs a static constructor at most once per application domain, before the
        /// first access to a static member or the first instance of App. An exception thrown inside
        /// it reaches that first caller as a TypeInitializationException, and the type stays
        /// unusable for the rest of the process.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static App()
        {
            // When this check returns false, the constructor leaves at once. ReportFactory,
            // BoltsAnchors and deserializationReactor then stay null and globalFlag stays false.
            // The exception handlers at the end are never hooked and every string field stays
            // null, so later code that reads them must cope with that state.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(20))
            {
                return;
            }
            // The call is placed after the gate and ahead of every assignment, so it runs only
            // when the gate passes, and nothing it does can see the fields in their final state.
            ObfuscatorStartup();
            // Empty arrays rather than null, so code reading these four fields gets a length of
            // zero instead of a NullReferenceException.
            EncodedAppName = new byte[0];
            EncodedString2 = new byte[0];
            EncodedString3 = new byte[0];
            EncodedString4 = new byte[0];
            mainWindow = null;
            // ProgId and ProgExt come from the same lookup with different numeric arguments, while
            // ProgDesc below is left null and has to be assigned elsewhere before use.
            ProgId = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(690);
            ProgExt = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(730);
            ProgDesc = null;
            StartPage = null;
            RSAImportPage = null;
            ApexGeometryPage = null;
            ApexConnectorsPage = null;
            ApexForcesPage = null;
            BCFGeometryPage = null;
            BCFConnectorsPage = null;
            BCFForcesPage = null;
            ColBaseGeometryPage = null;
            ColBaseConnectorsPage = null;
            ColBaseForcesPage = null;
            ColBaseStiffenersPage = null;
            ColBaseFoundationPage = null;
            SpliceGeometryPage = null;
            SpliceConnectorsPage = null;
            SpliceForcesPage = null;
            BBClipGeometryPage = null;
            BBClipConnectorsPage = null;
            BBClipForcesPage = null;
            RTubeEndplateGeometryPage = null;
            RTubeEndplateConnectorsPage = null;
            RTubeEndplateForcesPage = null;
            RTubeEndplateStiffenersPage = null;
            CTubeEndplateGeometryPage = null;
            CTubeEndplateConnectorsPage = null;
            CTubeEndplateForcesPage = null;
            CTubeEndplateStiffenersPage = null;
            RTubeBaseGeometryPage = null;
            RTubeBaseConnectorsPage = null;
            RTubeBaseForcesPage = null;
            RTubeBaseStiffenersPage = null;
            RTubeBaseFoundationPage = null;
            CTubeBaseGeometryPage = null;
            CTubeBaseConnectorsPage = null;
            CTubeBaseForcesPage = null;
            CTubeBaseStiffenersPage = null;
            CTubeBaseFoundationPage = null;
            TubeTrussGeometryPage = null;
            TubeTrussDiagonalsPage = null;
            TubeTrussForcesPage = null;
            personalizationPage = null;
            calcNotePage = null;
            previewPage = null;
            // ReportFactory, the deserialization reactor and BoltsAnchors are created eagerly
            // here. The pages, project and managers are left null and must be assigned later
            // before use. The factory is the iTextSharp one: the base class previews and exports
            // nothing.
            ReportFactory = new BraveRex.Reporting.rTextSharp.ReportFactory();
            IssueSelectorPage = null;
            CodeParametersPage = null;
            deserializationReactor = new EC3DeserializationReactor();
            mainProject = null;
            SectionManager = null;
            drawManager = null;
            // All ten side menu items, plus CalcNoteItem and PreviewItem, start null like the
            // pages; whatever builds the menu must assign them before use.
            sideMenuItem1 = null;
            sideMenuItem2 = null;
            sideMenuItem3 = null;
            sideMenuItem4 = null;
            sideMenuItem5 = null;
            sideMenuItem6 = null;
            sideMenuItem7 = null;
            sideMenuItem8 = null;
            sideMenuItem9 = null;
            sideMenuItem10 = null;
            CalcNoteItem = null;
            PreviewItem = null;
            // This is the last of the three objects created eagerly here. It is built after the
            // deserialization reactor and before any string lookup, so a failure in the lookups
            // below still leaves it assigned.
            BoltsAnchors = new BoltsAnchorsDatabase();
            // Each string field declared at the top of this class gets exactly one lookup, in
            // declaration order, with arguments rising from 742 to 1690. Within this file these
            // are the only assignments to those fields.
            CJJFGECOOJGEIKNLNOJIOKCCMLJJJKMLHALM = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(742);
            NKPEDJHBCHBDMBHLNHIOLLDDJAPJAJGGKCBG = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(752);
            DDBKHJNMDOCLNEKMHMJAPBAMNDFMJCAAJANN = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(780);
            DKMHEMHKOLBAOMPEEJMFCLMFCEGJOAJMAHGE = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(798);
            NNJGCMNGBPFCONGPHJPIJEMLFJJBOJCPFFDG = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(820);
            GEEEOAIHJOCHEJJBKKLAPOOCLPCLFDALBHFL = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(838);
            HPMLIAEFKJENADIIJMLKBCAFIBGIJENPCADF = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(870);
            GFLBIPNEAEHGDGCDDECMBOPHFNPCOGJLPDMO = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(888);
            CFKGPEJHOHLFNJMONFOOCGGADOCNIFIMFFIP = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(906);
            LIJPFLKLPDCHJIGGJDEALCALLGENCBEKAJEA = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(944);
            NMLBNEMOMGCIOJOPOGEKNFLBJIMCPKBMPPEL = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(982);
            MFDBMOFMJMPKCFELBFPDJHNKFIOJAAIAMEIA = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1012);
            JKHOCDAOACJDOHOPGAFNLGNPJMJPFBPPHNEP = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1042);
            FONFNHBCGIEBKHDBPJCBCGLCOIFNDJOECEEH = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1072);
            MDEBNOLHHLJPOLFFAFNFNAMGNFIJLALNFHCD = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1102);
            CGEKOCMIBHKCALJMEINOKAKHDKHHMGNFLDOA = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1130);
            DMGCOHINPFEKHNADAHEOBDKFOMLAJJDBBAND = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1162);
            BJJBMDMAJJLGHDBBOJKNDHDFFGIBLNHNNICE = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1194);
            JFIFAALGOMIFGKBPNFNAEKMHOAJNDBIJKCLH = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1226);
            LLBDOEKFIJELELNOMGAJLIFALBDPKCLOMOJK = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1248);
            CAGLCGDHKEABCKNJNJOBBEGKJHBCGLIAJLEJ = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1278);
            BGAOOFIGDAGLHDDHOHBCKDMECAKLGCLIDOCD = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1318);
            AAAFFIMMBNALPGDIBCBJPHDFABCDLNJEMEAF = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1342);
            GFENBOLKNALIHDCMPGPOFODDIHMCLILNBNIA = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1384);
            HIIHIFLIPINNDJKJCJBGLFLHHNIHKMOBALHF = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1408);
            defaultMaterialName = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1450);
            defaultMaterialDatabase = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1478);
            defaultSectionName = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1486);
            EAFGDCCIECCOKDCEPHEEPBLOKBGPGFFBGGIF = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1498);
            projectTypeBindingPath = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1508);
            AFHKDENKMGGDEGNAFDMBHHMPMEIPGIFEMBEG = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1536);
            BBDFGJLGGGCCJIEOADAEJMAKPCOOPJBAHAMH = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1556);
            IKMCAHOOKHIADADAKCAKHKBPIJCGCENLOOFJ = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1580);
            LJKEMIENPHOGKBLABGHCJKMDMFFDJLGDNNPJ = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1596);
            IFLNMBLANJBMGEMJPDKJHNPPEPCCNPMNNPHA = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1620);
            LFDOLDJAEHFCHBGFOKJOOHFCFCHEFALHFHHK = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1644);
            OFIDOCJPCKFGONCEAMFIKFPGOJAABCJNGGED = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1676);
            BEPAHOGJMMNJNIGMIGNJAFGFGPGEIIDIOJBE = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1690);
            // globalFlag becomes true only after every assignment above has run. It stays false if
            // the gate returned early or if any earlier line threw.
            globalFlag = true;
            // The handlers are hooked last, so an exception thrown earlier in this constructor is
            // not routed to them. AppDomain.UnhandledException reports exceptions from any thread
            // in the domain.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(ErrorLogger.CurrentDomain_UnhandledException);
            // Dispatcher.CurrentDispatcher returns, or creates, the dispatcher of the thread
            // running this static constructor. The handler therefore covers only exceptions raised
            // on that thread's dispatcher, not those of dispatchers on other threads.
            Dispatcher.CurrentDispatcher.UnhandledException += new DispatcherUnhandledExceptionEventHandler(BraveRex.Utils.ErrorLogger.CurrentDispatcher_UnhandledException);
        }

        /// <summary>
        /// Returns the digit at the start of the first entry in a semicolon-separated list that
        /// satisfies PartContains, or 1 when no entry does. A null value throws before any entry is
        /// examined.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetLeadingNumber(string value)
        {
            char[] separators = new char[1];
            separators[0] = ';';
            // RemoveEmptyEntries drops empty pieces, so "a;;b;" yields two entries, "a" and "b".
            // Entries made only of spaces are kept. Every entry has at least one character, so the
            // Substring call below cannot go out of range.
            string[] parts = value.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            // Entries are checked in list order and the first match wins; later entries that also
            // match are never looked at.
            for (int index = 0; index < parts.Length; index++)
            {
                string part = parts[index];
                // The lookup with 1712 is made again on every pass of the loop rather than once
                // before it.
                if (PartContains(part, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1712)))
                {
                    // Only the first character is converted. An entry "3..." that matches gives 3,
                    // while "12..." gives 1, not 12. A first character that is not a digit makes
                    // Convert.ToInt32 throw a FormatException, which propagates to the caller.
                    string first = part.Substring(0, 1);
                    return Convert.ToInt32(first);
                }
            }
            // This is the fallback when the list is empty, holds only separators, or has no part
            // that satisfies PartContains.
            return 1;
        }
    }
}
