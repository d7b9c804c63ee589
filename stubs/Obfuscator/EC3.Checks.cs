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
            348, // EC3/Calc/BCFCalc.RowEffectiveLengths.cs
            392, // EC3/Calc/ColBaseCalc.Shear.cs
            440, // EC3/Calc/BBClipCalc.ClipSection.cs
            444, // EC3/Calc/BBClipCalc.ClipSection.cs
            448, // EC3/Calc/BBClipCalc.BoltForce.cs
            416, // EC3/Calc/ColBaseCalc.Bearing.cs
            100, // EC3/Calc/ApexCalc.EffectiveLengths.cs
            104, // EC3/Calc/ApexCalc.StiffenerWebCheck.cs
            1136, // EC3/Draw/BCFDraw.cs
            1140, // EC3/Draw/BCFDraw.cs
            1168, // EC3/Draw/ColumnBaseDrawBase.cs
            1208, // EC3/Draw/ColBaseDraw.Section.cs
            1236, // EC3/Draw/CTubeBaseDraw.cs
            1252, // EC3/Draw/CTubeBaseDraw.Stiffeners.cs
            1256, // EC3/Draw/CTubeBaseDraw.Stiffeners.cs
            1284, // EC3/Draw/RTubeBaseDraw.ColumnViews.cs
            1288, // EC3/Draw/RTubeBaseDraw.ColumnViews.cs
            1300, // EC3/Draw/RTubeBaseDraw.Section.cs
            1396, // EC3/Draw/GapLine.cs
            1412, // EC3/Draw/ApexImageGenerator.DrawApex.cs
            1416, // EC3/Draw/ApexImageGenerator.DrawApex.cs
            1424, // EC3/Draw/BCFImageGenerator.Dimensions.cs
            1440, // EC3/Draw/BCFImageGenerator.ImageByData.cs
            1444, // EC3/Draw/BCFImageGenerator.ImageByData.cs
            1532, // EC3/Draw/RTubeBaseImageGenerator.cs
            1540, // EC3/Draw/RTubeBaseImageGenerator.cs
            1544, // EC3/Draw/RTubeBaseImageGenerator.cs
            1552, // EC3/Draw/RTubeBaseImageGenerator.cs
            1556, // EC3/Draw/RTubeBaseImageGenerator.cs
            1648, // EC3/Draw/SpliceDraw.cs
            1652, // EC3/Draw/SpliceDraw.Dimensions.cs
            1660, // EC3/Draw/SpliceDraw.Efforts.cs
            1684, // EC3/Draw/BBClipDraw.ForcesView.cs
            1692, // EC3/Draw/BBClipDraw.Section.cs
            1700, // EC3/Draw/RTubeEndplateDraw.cs
            1716, // EC3/Draw/RTubeEndplateDraw.BoltmapStiffenersWeld.cs
            1724, // EC3/Draw/RTubeEndplateDraw.BoltmapStiffenersWeld.cs
            1748, // EC3/Draw/RTubeEndplateDraw.ColumnCorners.cs
            2068, // EC3/Draw/ApexDraw.cs
            2072, // EC3/Draw/ApexDraw.cs
            2076, // EC3/Draw/ApexDraw.PivotAndClip.cs
            2080, // EC3/Draw/ApexDraw.Dimensions.cs
            2352, // EC3/Draw/Profile11.cs
            2400, // EC3/Draw/Profile.UAndChannel.cs
            2404, // EC3/Draw/Profile.UAndChannel.cs
            2412, // EC3/Draw/Profile.UAndChannel.cs
            2416, // EC3/Draw/Profile.MirroredAndSideViews.cs
            2440, // EC3/Draw/Profile.Figures.cs
            2664, // EC3/Draw/TubeTrussDraw.GeometryView.cs
            2668, // EC3/Draw/TubeTrussDraw.DiagonalsView.cs
            2584, // EC3/Reports/BBClipReport.Accessors.cs
            2760, // EC3/Reports/TubeTrussReport.PunchingShear.cs
            2764, // EC3/Reports/TubeTrussReport.BraceFailure.cs
            2772, // EC3/Reports/TubeTrussReport.ChordShearAndSideWall.cs
            2784, // EC3/Reports/TubeTrussReport.ChordFaceFailure.cs
            2792, // EC3/Reports/TubeTrussReport.FailureResults.cs
            2796, // EC3/Reports/TubeTrussReport.FailureResults.cs
            496, // EC3/Calc/CTubeBaseCalc.Bending.cs
            504, // EC3/Calc/CTubeBaseCalc.TensionZone.cs
            516, // EC3/Calc/CTubeBaseCalc.TensionModes.cs
            556, // EC3/Calc/RTubeBaseCalc.AnchorTension.cs
            10932, // EC3/Calc/TubeTrussCalc.Welds.cs
        };
    }
}
