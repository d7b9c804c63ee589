/*
 * Mutable two-dimensional point with helpers for distance, proportional interpolation between two
 * points, and intersecting two WPF Line shapes. All constructors route through SetPoint. The
 * static helpers read only X and Y and return new points or flags, leaving their inputs untouched.
 */
namespace EC3.Data
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Shapes;

    public class GeometryEC3Point
    {
        private double _X;
        private double _Y;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeometryEC3Point(double x, double y)
        {
            this.SetPoint(x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeometryEC3Point()
        {
            this.SetPoint(0.0, 0.0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeometryEC3Point(GeometryEC3Point pnt)
        {
            // Copy constructor that copies the coordinates into a separate instance, so later
            // changes to pnt do not affect it.
            this.SetPoint(pnt.X, pnt.Y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPoint(double x, double y)
        {
            this._X = x;
            this._Y = y;
        }

        public double X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._X;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._X = value;
            }
        }

        public double Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Y;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Y = value;
            }
        }

        /// <summary>
        /// Returns this same instance, not a copy, so changes made through the returned reference
        /// alter this point.
        /// </summary>
        public GeometryEC3Point getPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Write-only property that copies value's coordinates into this instance, keeping its
        /// identity instead of swapping references.
        /// </summary>
        public GeometryEC3Point setPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.X = value.X;
                this.Y = value.Y;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double DistTo(GeometryEC3Point pnt)
        {
            // Euclidean distance, for example (0,0) to (3,4) gives sqrt(9+16) = 5.
            return Math.Sqrt(Math.Pow(this._X - pnt.X, 2.0) + Math.Pow(this._Y - pnt.Y, 2.0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DistTo(GeometryEC3Point pnt1, GeometryEC3Point pnt2)
        {
            return Math.Sqrt(Math.Pow(pnt1.X - pnt2.X, 2.0) + Math.Pow(pnt1.Y - pnt2.Y, 2.0));
        }

        /// <summary>
        /// Moves from p1 toward p2 by the fraction m2/m1. For p1 (0,0), p2 (10,0), m1 = 4 and m2 =
        /// 1, the factor is 0.25 and the result is (2.5,0). A ratio above 1 goes past p2, and m1 =
        /// 0 yields infinite or NaN coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GeometryEC3Point MidPoint(GeometryEC3Point p1, double m1, GeometryEC3Point p2, double m2)
        {
            double dx = p1.X - p2.X;
            double dy = p1.Y - p2.Y;
            double factor = m2 / m1;
            return new GeometryEC3Point(p1.X - (dx * factor), p1.Y - (dy * factor));
        }

        /// <summary>
        /// Same interpolation as the overload above, but for WPF Point inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GeometryEC3Point MidPoint(Point p1, double m1, Point p2, double m2)
        {
            double dx = p1.X - p2.X;
            double dy = p1.Y - p2.Y;
            double fraction = m2 / m1;
            return new GeometryEC3Point(p1.X - (dx * fraction), p1.Y - (dy * fraction));
        }

        /// <summary>
        /// Treats both shapes as infinite lines, with no check that the crossing lies within either
        /// segment. It returns false for parallel lines, including coincident ones, and
        /// IntersectPoint then stays (0,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DoLinesIntersect(Line line1, Line line2, out Point IntersectPoint)
        {
            IntersectPoint = new Point();
            double slope1 = 0.0;
            double intercept1 = 0.0;
            double slope2 = 0.0;
            double intercept2 = 0.0;
            bool isVertical1 = false;
            bool isVertical2 = false;
            bool isHorizontal2 = false;
            bool isHorizontal1 = false;
            // Exact zero comparison. A vertical line keeps slope and intercept at 0 and is handled
            // by its X instead.
            if ((line1.X2 - line1.X1) == 0.0)
            {
                isVertical1 = true;
            }
            else
            {
                // Slope-intercept form y = slope1*x + intercept1. For (0,0)-(2,2) this gives
                // slope1=1 and intercept1=0.
                slope1 = (line1.Y2 - line1.Y1) / (line1.X2 - line1.X1);
                // The intercept is y at x = 0. For (1,3)-(3,7) it is (3*3 - 1*7)/2 = 1, and with
                // slope 2 the line is y = 2x + 1.
                intercept1 = ((line1.X2 * line1.Y1) - (line1.X1 * line1.Y2)) / (line1.X2 - line1.X1);
            }
            if ((line2.X2 - line2.X1) == 0.0)
            {
                isVertical2 = true;
            }
            else
            {
                slope2 = (line2.Y2 - line2.Y1) / (line2.X2 - line2.X1);
                intercept2 = ((line2.X2 * line2.Y1) - (line2.X1 * line2.Y2)) / (line2.X2 - line2.X1);
            }
            // The horizontal flags let the Y coordinate be taken straight from a horizontal line
            // rather than computed from an equation.
            if ((line2.Y2 - line2.Y1) == 0.0)
            {
                isHorizontal2 = true;
            }
            if ((line1.Y2 - line1.Y1) == 0.0)
            {
                isHorizontal1 = true;
            }
            if (isVertical1 && isVertical2)
            {
                return false;
            }
            if (isHorizontal1 && isHorizontal2)
            {
                return false;
            }
            // Equal slopes on two non-vertical lines mean they are parallel or coincident, so
            // there is no single point.
            if (!isVertical1 && !isVertical2 && (slope1 == slope2))
            {
                return false;
            }
            // X comes from a vertical line's X if either line is vertical. Otherwise it solves
            // slope1*x + intercept1 = slope2*x + intercept2. For y = x and y = -x + 4, this gives
            // (0 - 4)/(-1 - 1) = 2.
            IntersectPoint.X = isVertical1 ? line1.X1 : (isVertical2 ? line2.X1 : ((intercept1 - intercept2) / (slope2 - slope1)));
            // Y uses a horizontal line's Y if there is one, or else evaluates a non-vertical line
            // at X. When line1 is vertical its equation is unusable, so line2's is taken. In the
            // example, 1*2 + 0 gives Y = 2.
            IntersectPoint.Y = isHorizontal1 ? line1.Y1 : (isHorizontal2 ? line2.Y1 : (isVertical1 ? ((slope2 * IntersectPoint.X) + intercept2) : ((slope1 * IntersectPoint.X) + intercept1)));
            return true;
        }
    }
}
