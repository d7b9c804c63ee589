/*
 * Supplies MD5 hashes through HashCalculators.CalculateHash, with MD5CryptoServiceProvider as the
 * algorithm type. There are overloads for an object array, a single object or a stream, and each
 * passes its arguments on unchanged and returns the resulting string.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace BraveRex.Serialize;

public static class MD5Calculator
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string CalculateMD5Hash(object[] objs, string exludeNamespace, string action)
    {
        return HashCalculators.CalculateHash<MD5CryptoServiceProvider>(objs, exludeNamespace, action);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string CalculateMD5Hash(object obj, string exludeNamespace, string action)
    {
        return HashCalculators.CalculateHash<MD5CryptoServiceProvider>(obj, exludeNamespace, action);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string CalculateMD5Hash(Stream stream)
    {
        return HashCalculators.CalculateHash<MD5CryptoServiceProvider>(stream);
    }
}
