using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class CalcUtils
    {
        internal partial class Apoyo_welds
        {
            public bool Weld_Parallel;
            public double Welds_Area_Tedeschi;
        }

        internal partial class RectPart
        {
            public double Distance;
            public double Length;
            public double Thickness;
        }

        internal partial class WeldBox
        {
            public EC3.Data.GeometryEC3Point Center;
            public EC3.Data.GeometryEC3Point Max;
            public EC3.Data.GeometryEC3Point Min;
        }

        internal partial class WeldBoxPosition
        {
            public EC3.Calc.CalcUtils.WeldBoxPosition ContainedWeld;
            public EC3.Calc.CalcUtils.WeldBoxPosition OutsideBox;
            public EC3.Calc.CalcUtils.WeldBoxPosition OverlapingBox;
        }

        internal partial class WeldGeometryData
        {
            public double EndPlateLower;
            public double EndPlateUpper;
            public double PlateWidth;
            public double StiffLowerFlangeThickness;
            public double StiffLowerFlangeWidth;
            public double StiffLowerHeight;
            public bool StiffLowerIsFlange;
            public bool StiffLowerIsPresent;
            public double StiffLowerThickness;
            public double StiffUpperFlangeThickness;
            public double StiffUpperFlangeWidth;
            public double StiffUpperHeight;
            public bool StiffUpperIsFlange;
            public bool StiffUpperIsPresent;
            public double StiffUpperThickness;
            public double WeldThickFlange;
            public double WeldThickStiffLower;
            public double WeldThickStiffUpper;
            public double WeldThickWeb;
        }

        internal partial class WeldLine
        {
            public int Distance;
            public double Epaisseur;
            public double Longueur;
        }

        internal partial class WeldRectangle
        {
        }

        internal partial class WeldSegment
        {
            public System.Windows.Point Center;
            public double Length;
            public double Thickness;
        }
    }
}
