using System.Runtime.CompilerServices;
using System.Resources;

namespace BraveRex.Data.Personalization
{
	/// <summary>
	/// Maps Location values for personalization settings; the mapping itself comes from
	/// EnumToValueMap.
	/// </summary>
	public class LocationTypes : EnumToValueMap<Location>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
		}

		/// <summary>
		/// Shares the resource manager and culture used for localized text elsewhere, so lookups
		/// resolve alike.
		/// </summary>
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
	/// Where an item is printed. The values lie above the 16 bits of a position, so
	/// PersonalizationItem.OverallPosition orders header before footer.
	/// </summary>
	public enum Location
	{
		None = 0,
		Header = 0x100000,
		Footer = 0x200000
	}
}
