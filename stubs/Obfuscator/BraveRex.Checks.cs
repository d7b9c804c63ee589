// The numbers at which this part's bool check answers true (worked out from each call site:
// `if (!check(n)) return;` wants true, `if (check(n)) return;` wants false).
namespace OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK
{
    internal static partial class BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG
    {
        private static readonly System.Collections.Generic.HashSet<int> TrueAt = new System.Collections.Generic.HashSet<int>
        {
            44, // OldControls/Markers/Arrow.cs
            440, // OldControls/Profile.HHShape.cs
            468, // OldControls/Profile.ChannelShapes.cs
            524, // OldControls/Profile.HalfOutlines.cs
        };
    }
}
