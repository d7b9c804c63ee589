// Stand-in for the obfuscator's type helpers in BraveRex: a token resolves to the type that
// it names in this part's own metadata, and the instance start-up call does nothing.
namespace CGDPJFGPFALNEKJNPJPKNMCKLDHNCOCHCFNK
{
    internal static class IGNBMHIPGKGPLIBHBLEBKMMFFPDNGOCGGEBM
    {
        internal static System.RuntimeTypeHandle e53w34m968awCm9P85taUZe(int token) =>
            typeof(IGNBMHIPGKGPLIBHBLEBKMMFFPDNGOCGGEBM).Module.ResolveType(token).TypeHandle;
    }
}

namespace ResourceSupport
{
    internal partial class TypeResources
    {
        private static void amw(object instance)
        {
        }
    }
}

namespace BraveRex.Reporting.PreviewControl
{
    public partial class PreviewControl
    {
        private static void axh(object instance)
        {
        }
    }
}

namespace BraveRex.Converters
{
    public partial class MediaElelemntAvailabilityToVisibility
    {
        private static void InitializeInstance(object instance)
        {
        }
    }

    public partial class SetOfBoolToColorConverter
    {
        private static void InitializeInstance(object instance)
        {
        }
    }
}
