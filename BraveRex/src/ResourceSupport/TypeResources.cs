/*
 * Maps names to Type objects and reads text from the program's resource set. The static
 * constructor first calls InitializeRuntime, then fills a two-entry name-to-type map, one entry
 * for byte[], and fetches a fallback message. The indexer looks a name up in that map and turns a
 * missing name into a type resolved from a fixed token. GetString asks the BraveRex resource
 * manager for a string in the resource culture and falls back to the stored message, an
 * exception's message or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Resources;

namespace ResourceSupport
{
    internal partial class TypeResources
    {
        public Type this[string b]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Type result;
                try
                {
                    // A name absent from the map makes the dictionary throw KeyNotFoundException,
                    // which the catch below turns into a fallback type; a null name throws
                    // ArgumentNullException, which is not caught here.
                    result = TypeResources.typeMap[b];
                }
                catch (KeyNotFoundException)
                {
                    // Every unknown name gets this same type, resolved through ResolveTypeHandle
                    // from a fixed token.
                    result = GetTypeFromHandle(ResolveTypeHandle(16777219));
                }
                return result;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TypeResources()
        {
            // This runs before any static field below is set, so it cannot read them.
            InitializeRuntime();
            Dictionary<string, Type> dictionary = new Dictionary<string, Type>();
            TypeResources.firstTypeName = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(7468);
            TypeResources.byteArrayTypeName = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(7480);
            TypeResources.missingResourceText = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(7492);
            // The two names must differ, because Add throws ArgumentException on a duplicate key
            // and the whole type would then fail to initialize.
            dictionary.Add(TypeResources.firstTypeName, GetTypeFromHandle(CGDPJFGPFALNEKJNPJPKNMCKLDHNCOCHCFNK.IGNBMHIPGKGPLIBHBLEBKMMFFPDNGOCGGEBM.e53w34m968awCm9P85taUZe(16777522)));
            dictionary.Add(TypeResources.byteArrayTypeName, GetTypeFromHandle(typeof(byte[]).TypeHandle));
            // The map is published only once both entries are in, so the indexer never sees a
            // partly filled dictionary.
            TypeResources.typeMap = dictionary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string b)
        {
            ResourceManager resourceManager = (ResourceManager)GetResourceManager();
            string result;
            if (resourceManager != null)
            {
                try
                {
                    // ResourceManager.GetString uses the current UI culture when the culture
                    // passed is null.
                    string text = (string)GetResourceString(resourceManager, b, GetResourceCulture());
                    if (text != null)
                    {
                        result = text;
                    }
                    else
                    {
                        // A null result means no resource exists under that name in any fallback
                        // culture.
                        result = TypeResources.missingResourceText;
                    }
                    return result;
                }
                catch (Exception e)
                {
                    // The error text is returned as if it were the resource, so callers cannot
                    // tell a failed lookup from a real value.
                    result = (string)GetExceptionMessage(e);
                    return result;
                }
            }
            // Reached only when no resource manager is available.
            result = string.Empty;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TypeResources()
        {
            InitializeRuntime();
            amw(this);
        }

        private static Dictionary<string, Type> typeMap;

        private static readonly string firstTypeName;

        private static readonly string byteArrayTypeName;

        private static readonly string missingResourceText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle b)
        {
            return Type.GetTypeFromHandle(b);
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return CGDPJFGPFALNEKJNPJPKNMCKLDHNCOCHCFNK.IGNBMHIPGKGPLIBHBLEBKMMFFPDNGOCGGEBM.e53w34m968awCm9P85taUZe(token);
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceManager()
        {
            return global::BraveRex.Properties.Resources.ResourceManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceCulture()
        {
            return global::BraveRex.Properties.Resources.Culture;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(object b, object c, object d)
        {
            // The casts throw InvalidCastException unless the arguments are a ResourceManager, a
            // string and a CultureInfo or null.
            return ((ResourceManager)b).GetString((string)c, (global::System.Globalization.CultureInfo)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object b)
        {
            // Cast to Exception so GetString can return the message as plain text.
            return ((Exception)b).Message;
        }
    }
}
