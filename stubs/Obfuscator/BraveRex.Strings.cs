// Stand-in for the other string helpers that the obfuscator put into BraveRex under other
// names: like the string method in Helpers.cs they return no hidden text (an empty string);
// nothing is decoded. StringHelper's bool check answers from this part's table, as the one in
// Helpers.cs does.
internal static class AccessFiltering
{
    internal static string FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(int id) => string.Empty;
}

internal static class Codea
{
    internal static string String(int id) => string.Empty;
}

internal static class StringTable
{
    internal static string Get(int id) => string.Empty;
}

internal static class StringHelper
{
    internal static string WsTranslate(int id) => string.Empty;

    internal static bool MnCompareTrunc(int id) => OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(id);
}
