/*
 * Gives the partial class two helpers that return fixed booleans, true and false.
 */
namespace EC3.Reports
{
	public static partial class BCFStatString
	{
		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}
	}
}
