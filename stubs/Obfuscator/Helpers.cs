// Stand-in for the helpers that the obfuscator put into each part (one internal copy per part, so
// this file is compiled into every part that calls them). The string method returns no hidden text
// (an empty string): nothing is decoded. The bool check answers, for each number, the value under
// which the code it guards runs; the numbers that want true are listed in the part's own table
// (stubs/Obfuscator/<assembly>.Checks.cs). The start-up call does nothing.
namespace OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK
{
    internal static partial class BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG
    {
        internal static string FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(int id) => string.Empty;

        internal static bool MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(int id) => TrueAt.Contains(id);
    }
}

namespace PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH
{
    internal static class OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO
    {
        internal static void SLV0fFIsptsZtjvFft17() { }
    }
}
