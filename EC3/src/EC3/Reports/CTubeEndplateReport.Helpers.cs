/*
 * Wraps single operations behind object-typed static methods for the report: concatenating two
 * strings, setting the calculated flag on data, returning constant true or false, calling into
 * another static class, and fetching three image resources. Most are marked NoInlining so each
 * stays a separate call.
 */
using System.Windows;
using BraveRex;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Reports
{
    public partial class CTubeEndplateReport
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            // Both arguments must be strings or null; any other type makes the cast throw
            // InvalidCastException.
            return ((string)first + (string)second);
        }

        /// <summary>
        /// The data argument must be a CommonData instance, otherwise the cast throws; the flag
        /// changes on the passed object itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIsCalculated(object data, bool isCalculated)
        {
            ((BraveRex.Data.CommonData)data).IsCalculated = isCalculated;
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        /// <summary>
        /// The resource comes back typed as object, so callers must cast it to the image type they
        /// expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSmallerImage()
        {
            return EC3.Properties.Resources.All_smaller;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBiggestImage()
        {
            return EC3.Properties.Resources.All_biggest;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEqualImage()
        {
            return EC3.Properties.Resources.All_equalse;
        }
    }
}
