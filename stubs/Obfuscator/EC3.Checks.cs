// The numbers at which this part's bool check answers true (worked out from each call site:
// `if (!check(n)) return;` wants true, `if (check(n)) return;` wants false).
namespace OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK
{
    internal static partial class BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG
    {
        private static readonly System.Collections.Generic.HashSet<int> TrueAt = new System.Collections.Generic.HashSet<int>
        {
            20, // EC3/App.StaticConstructor.cs
            1000, // EC3/Data/BoltsAnchorsDatabase.cs
            1004, // EC3/Data/BoltsAnchorsDatabase.cs
            136, // EC3/Calc/CalcHelper/CalcHelperBase.cs
            348, // EC3/Calc/BCFCalc.4.cs
            392, // EC3/Calc/ColBaseCalc.4.cs
            440, // EC3/Calc/BBClipCalc.4.cs
            444, // EC3/Calc/BBClipCalc.4.cs
            448, // EC3/Calc/BBClipCalc.5.cs
            416, // EC3/Calc/ColBaseCalc.7.cs
            100, // EC3/Calc/ApexCalc.3.cs
            104, // EC3/Calc/ApexCalc.4.cs
            1136, // EC3/Draw/BCFDraw.cs
            1140, // EC3/Draw/BCFDraw.cs
            1168, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/ColumnBaseDrawBase.cs
            1208, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/DCGFHMPPCMHEMJOGIIPLEDGPGPPNLOLDLECN.4.cs
            1236, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/DLKNININEHBOJGBPJGJJDDHDBHLHFHPGDFJC.cs
            1252, // EC3/DLKNININEHBOJGBPJGJJDDHDBHLHFHPGDFJC.cs
            1256, // EC3/DLKNININEHBOJGBPJGJJDDHDBHLHFHPGDFJC.cs
            1284, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/FAHHFEOMGBFIFAGKNNPAIKGFCBFAPELCAOFJ.5.cs
            1288, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/FAHHFEOMGBFIFAGKNNPAIKGFCBFAPELCAOFJ.5.cs
            1300, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/FAHHFEOMGBFIFAGKNNPAIKGFCBFAPELCAOFJ.6.cs
            1396, // EC3/Draw/GapLine.cs
            1412, // EC3/Draw/ApexImageGenerator.5.cs
            1416, // EC3/Draw/ApexImageGenerator.5.cs
            1424, // EC3/Draw/BCFImageGenerator.2.cs
            1440, // EC3/Draw/BCFImageGenerator.6.cs
            1444, // EC3/Draw/BCFImageGenerator.6.cs
            1532, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/EC3.Draw_NOHEPMIDNPJKGELEJAONDIGLJDELAEDIOJNF.cs
            1540, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/EC3.Draw_NOHEPMIDNPJKGELEJAONDIGLJDELAEDIOJNF.cs
            1544, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/EC3.Draw_NOHEPMIDNPJKGELEJAONDIGLJDELAEDIOJNF.cs
            1552, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/EC3.Draw_NOHEPMIDNPJKGELEJAONDIGLJDELAEDIOJNF.cs
            1556, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/EC3.Draw_NOHEPMIDNPJKGELEJAONDIGLJDELAEDIOJNF.cs
            1648, // EC3SC/Splice/SpliceDrawing.cs
            1652, // EC3SC/Drawing/SpliceGeometryDrawing.cs
            1660, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/KGAKAMHHKEEEGFAOHBPGENDHGFCIBAGLCMEJ.cs
            1684, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/KNJEPEBOILCNFGNHCNEJCGDNOKLLDPBHMBBC.2.cs
            1692, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/KNJEPEBOILCNFGNHCNEJCGDNOKLLDPBHMBBC.3.cs
            1700, // EC3SC/Drawings/RTubeEndplateDrawing.cs
            1716, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/AIGGFPMLNLEAAHJBNGBPPEAEGGNEHLILKEJN.cs
            1724, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/AIGGFPMLNLEAAHJBNGBPPEAEGGNEHLILKEJN.cs
            1748, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/AIGGFPMLNLEAAHJBNGBPPEAEGGNEHLILKEJN.3.cs
            2068, // EC3/Draw/ApexDraw.cs
            2072, // EC3/Draw/ApexDraw.cs
            2076, // EC3/Draw/ApexDraw.2.cs
            2080, // EC3/Draw/ApexDraw.3.cs
            2664, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/EC3NGR.TubeTrussDraw.cs
            2668, // GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN/IENJKCHMHBPPGDCJCNPFPPLINBCDFODMIMFN.2.cs
            2584, // EC3/Reports/BBClipReport.Accessors.cs
            2760, // EC3/Reports/TubeTrussReport.PunchingShear.cs
            2764, // EC3/Reports/TubeTrussReport.BraceFailure.cs
            2772, // EC3/Reports/TubeTrussReport.ChordShearAndSideWall.cs
            2784, // EC3/Reports/TubeTrussReport.ChordFaceFailure.cs
            2792, // EC3/Reports/TubeTrussReport.FailureResults.cs
            2796, // EC3/Reports/TubeTrussReport.FailureResults.cs
            496, // EC3/Calc/CTubeBaseCalc.3.cs
            504, // EC3/Calc/CTubeBaseCalc.4.cs
            516, // EC3/Calc/CTubeBaseCalc.5.cs
            556, // EC3/Calc/RTubeBaseCalc.5.cs
            10932, // EC3/Calc/TubeTrussCalc.7.cs
        };
    }
}
