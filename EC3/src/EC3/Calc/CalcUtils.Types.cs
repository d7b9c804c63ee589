using System;
using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class CalcUtils
    {
        /// <summary>
        /// A ratio of no force to no resistance (NaN) is reported as 0; a force on a zero
        /// resistance stays infinite, so its check fails (the tube calcs' ratios).
        /// </summary>
        internal static double ZeroIfNaN(double ratio)
        {
            return double.IsNaN(ratio) ? 0d : ratio;
        }

        /// <summary>
        /// The largest of the ratio and the values that are numbers (a check not made is NaN); a
        /// force on a zero resistance (infinite) governs, so its check fails.
        /// </summary>
        internal static double Governing(double ratio, IEnumerable<double> values)
        {
            foreach (double value in values)
                if (!double.IsNaN(value))
                    ratio = Math.Max(ratio, value);
            return ratio;
        }

        internal static double Governing(double ratio, params double[] values)
        {
            return Governing(ratio, (IEnumerable<double>)values);
        }

        public class BoltDataVerifycation
        {
            public IssueData issueData;
            public double tickPlate;
            public double distUpper;
            public double distLower;
            public double boltDiam;
            public double blotDiamHole;
            public double distSide;
            public double distSideRight;
            public List<double> ListSpaces;
            public List<double> ListColumnSpaces;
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

        /// <summary>A weld's rectangle between two corners, and whether it runs vertically.</summary>
        internal partial class WeldRectangle
        {
            public GeometryEC3Point Min;
            public GeometryEC3Point Max;
            public bool IsVertical;
            /// <summary>The corners measured from the plate's lower left corner (SetGeoPoints).</summary>
            public GeometryEC3Point GeoMin;
            public GeometryEC3Point GeoMax;

            public WeldRectangle(GeometryEC3Point min, GeometryEC3Point max, bool isVertical = false)
            {
                Min = min;
                Max = max;
                IsVertical = isVertical;
            }
        }

        /// <summary>Places each weld rectangle relative to the plate's lower left corner.</summary>
        private static void SetGeoPoints(List<WeldRectangle> rects, WeldRectangle plate)
        {
            foreach (WeldRectangle rect in rects)
            {
                rect.GeoMin = new GeometryEC3Point(rect.Min.X - plate.Min.X, rect.Min.Y - plate.Min.Y);
                rect.GeoMax = new GeometryEC3Point(rect.Max.X - plate.Min.X, rect.Max.Y - plate.Min.Y);
            }
        }

        /// <summary>
        /// The lambda1 of an alpha curve of EN 1993-1-8, figure 6.11, at the given lambda2: the
        /// curve's four coefficients give a + b x^d / (1 + c x^d), which falls from a at lambda2 = 0
        /// to its limit a + b / c (lambda1,lim) for large lambda2.
        /// </summary>
        private static double AlphaCurve(double lambda2, double a, double b, double c, double d)
        {
            double power = Math.Pow(lambda2, d);
            return a + b * power / (1.0 + c * power);
        }

        /// <summary>Whether the curve lies closer to lambda1 than the best so far; if so it becomes the best.</summary>
        private static bool IsCloser(ref double minDist, double curve, double lambda1)
        {
            double dist = Math.Abs(curve - lambda1);
            if (dist < minDist)
            {
                minDist = dist;
                return true;
            }
            return false;
        }

        private static int GetSectionTypeId(Section section) { return section.Type; }
        private static DataCell GetSectionHeight(Section section) { return section.H; }
        private static DataCell GetSectionWidth(Section section) { return section.B; }
        private static DataCell GetSectionWebThickness(Section section) { return section.EA; }
        private static DataCell GetSectionFlangeThickness(Section section) { return section.ES; }
        private static DataCell GetSectionRootRadius(Section section) { return section.RA; }
        /// <summary>The plastic modulus about the minor axis (the counterpart of MSY).</summary>
        private static DataCell GetSectionPlasticModulusZ(Section section) { return section.MSZ; }
        /// <summary>The elastic modulus about the minor axis (the counterpart of Wym).</summary>
        private static DataCell GetSectionElasticModulusZ(Section section) { return section.Wzm; }

    }
}
