// The numbers at which this part's bool check answers true (worked out from each call site:
// `if (!check(n)) return;` wants true, `if (check(n)) return;` wants false).
namespace OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK
{
    internal static partial class BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG
    {
        private static readonly System.Collections.Generic.HashSet<int> TrueAt = new System.Collections.Generic.HashSet<int>
        {
            1000, // EC3/Data/BoltsAnchorsDatabase.cs
            1004, // EC3/Data/BoltsAnchorsDatabase.cs
            2584, // EC3/Reports/BBClipReport.3.cs
            2760, // EC3/Reports/TubeTrussReport.4.cs
            2764, // EC3/Reports/TubeTrussReport.5.cs
            2772, // EC3/Reports/TubeTrussReport.6.cs
            2784, // EC3/Reports/TubeTrussReport.8.cs
            2792, // EC3/Reports/TubeTrussReport.9.cs
            2796, // EC3/Reports/TubeTrussReport.9.cs
        };
    }
}
