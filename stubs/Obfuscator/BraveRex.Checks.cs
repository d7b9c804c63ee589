// The numbers at which this part's bool check answers true (worked out from each call site:
// `if (!check(n)) return;` wants true, `if (check(n)) return;` wants false).
namespace OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK
{
    internal static partial class BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG
    {
        private static readonly System.Collections.Generic.HashSet<int> TrueAt = new System.Collections.Generic.HashSet<int>
        {
            44, // HBJOKAOAKCKCBCHHLHPPGILMEJOGMDAHBHKA/Arrow.cs
            440, // OldControls/Profile.4.cs
            468, // OldControls/Profile.5.cs
            524, // OldControls/Profile.10.cs
        };
    }
}
