// Stand-in for the other string helpers that the obfuscator put into EC3: like the
// string method in Helpers.cs they return no hidden text (an empty string); nothing is decoded.
internal static class EncryptedStrings
{
    internal static string Get(int id) => string.Empty;
}

internal static class ABC
{
    internal static string BC(int id) => string.Empty;
}

internal static class EncodedStrings
{
    internal static string DecodeStringW(this byte[] data, int length) => string.Empty;

    internal static string DKEFNBJPHJKKHAOCCOCAICEPOMMGFFBACLLP(this string data) => string.Empty;
}

// The string method under the name EC3's section dialog calls (SectionData's number formats): no
// hidden text.
internal static class Conversions
{
    internal static string FromBase64(string data) => string.Empty;
}
