/*
 * Computes an eight-point polyline for a discontinuity mark along the segment from start to end:
 * the two ends, a tip at each end, and a zigzag break in the middle. A single shared -90 degree
 * RotateTransform turns the offset along the line into a perpendicular one.
 */
using System.Windows;
using BraveRex.Extensions;


namespace BraveRex.Media
{
    public static class GeometryCalculator
    {
        static readonly System.Windows.Media.RotateTransform rotateTransform90;


        static GeometryCalculator()
        {
            rotateTransform90 = new System.Windows.Media.RotateTransform(-90);
        }


        public static Point[] CalculateDiscontinuityLine(Point start, Point end, double height)
        {
            var pts = new Point[8];
            
            var vecSE = end - start;

            var normalLen = vecSE.Normalise() * height;
            var normalHalf = normalLen / 2;

            var normalH = rotateTransform90.Transform(normalLen);
            normalH = normalH.Round(Constants.RoundFactor);

            // The break spans 1.5 times normalLen and is centred; start (0,0), end (10,0) and
            // normalLen (2,0) give gap (7,0), breakStart (3.5,0) and breakEnd (6.5,0).
            var gap = vecSE - (normalHalf * 3.0);
            var breakStart = start + (gap / 2);
            var breakEnd = end - (gap / 2);

            // Points are in drawing order, and normalH pushes the two sides of the break in
            // opposite directions.
            pts[0] = start;
            pts[1] = start - normalLen;

            pts[2] = breakStart;
            pts[3] = breakStart + normalHalf + normalH;

            pts[4] = breakEnd - normalHalf - normalH;
            pts[5] = breakEnd;

            pts[6] = end + normalLen;
            pts[7] = end;

            return pts;
        }
    }
}
