using System.Runtime.CompilerServices;
using System.Resources;

namespace BraveRex.Data.Personalization
{
	/// <summary>
	/// Maps Alignment values for personalization settings through EnumToValueMap.
	/// </summary>
	public class AlignmentTypes : EnumToValueMap<Alignment>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
		}

		/// <summary>
		/// Returns the shared resource manager as object, so callers must cast it back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceManager()
		{
			return global::BraveRex.Properties.Resources.ResourceManager;
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}
	}

	/// <summary>
	/// Which column of the header or footer holds an item, Left by default; like Location, the
	/// values lie above the 16 bits of a position.
	/// </summary>
	public enum Alignment
	{
		Left = 0,
		Middle = 0x10000,
		Right = 0x20000
	}
}
