// The numbers at which this part's bool check answers true (worked out from each call site:
// `if (!check(n)) return;` wants true, `if (check(n)) return;` wants false).
namespace OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK
{
    internal static partial class BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG
    {
        private static readonly System.Collections.Generic.HashSet<int> TrueAt = new System.Collections.Generic.HashSet<int>
        {
            20, // EC3/App.2.cs
            1000, // EC3/Data/BoltsAnchorsDatabase.cs
            1004, // EC3/Data/BoltsAnchorsDatabase.cs
            136, // EC3/Calc/CalcHelper/CalcHelperBase.cs
            100, // EC3/Calc/ApexCalc.3.cs
            104, // EC3/Calc/ApexCalc.4.cs
        };
    }
}
