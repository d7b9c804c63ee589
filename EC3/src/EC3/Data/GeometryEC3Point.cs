namespace EC3.Data
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Shapes;

    /// <summary>
    /// A mutable 2D point. The copy constructor and setPoint copy the coordinates, but getPoint
    /// returns this same instance.
    /// </summary>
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

        public GeometryEC3Point getPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns this same instance, so changes made through it change this point.
                return this;
            }
        }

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
            return Math.Sqrt(Math.Pow(this._X - pnt.X, 2.0) + Math.Pow(this._Y - pnt.Y, 2.0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DistTo(GeometryEC3Point pnt1, GeometryEC3Point pnt2)
        {
            return Math.Sqrt(Math.Pow(pnt1.X - pnt2.X, 2.0) + Math.Pow(pnt1.Y - pnt2.Y, 2.0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GeometryEC3Point MidPoint(GeometryEC3Point p1, double m1, GeometryEC3Point p2, double m2)
        {
            // Moves from p1 toward p2 by the fraction m2/m1 of the distance. With p1=(0,0),
            // p2=(10,0), m1=4 and m2=1 the result is (2.5,0). If m1 is 0 the result is infinite or
            // NaN.
            double num = p1.X - p2.X;
            double num2 = p1.Y - p2.Y;
            double num3 = m2 / m1;
            return new GeometryEC3Point(p1.X - (num * num3), p1.Y - (num2 * num3));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GeometryEC3Point MidPoint(Point p1, double m1, Point p2, double m2)
        {
            double num = p1.X - p2.X;
            double num2 = p1.Y - p2.Y;
            double num3 = m2 / m1;
            return new GeometryEC3Point(p1.X - (num * num3), p1.Y - (num2 * num3));
        }

        /// <summary>
        /// Treats both lines as unbounded, so the point found may lie outside either drawn segment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DoLinesIntersect(Line line1, Line line2, out Point IntersectPoint)
        {
            IntersectPoint = new Point();
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            bool flag = false;
            bool flag2 = false;
            bool flag3 = false;
            bool flag4 = false;
            // A vertical line has no slope. It is flagged, and its X1 becomes the crossing X.
            if ((line1.X2 - line1.X1) == 0.0)
            {
                flag = true;
            }
            else
            {
                // Slope-intercept form y = num*x + num2. For (0,0)-(2,2) this gives num=1 and
                // num2=0.
                num = (line1.Y2 - line1.Y1) / (line1.X2 - line1.X1);
                num2 = ((line1.X2 * line1.Y1) - (line1.X1 * line1.Y2)) / (line1.X2 - line1.X1);
            }
            if ((line2.X2 - line2.X1) == 0.0)
            {
                flag2 = true;
            }
            else
            {
                num3 = (line2.Y2 - line2.Y1) / (line2.X2 - line2.X1);
                num4 = ((line2.X2 * line2.Y1) - (line2.X1 * line2.Y2)) / (line2.X2 - line2.X1);
            }
            // A horizontal line's Y1 is used directly as the crossing Y, which avoids slope
            // arithmetic.
            if ((line2.Y2 - line2.Y1) == 0.0)
            {
                flag3 = true;
            }
            if ((line1.Y2 - line1.Y1) == 0.0)
            {
                flag4 = true;
            }
            // Two vertical lines, or two horizontal lines, give no single crossing, so false is
            // returned.
            if (flag && flag2)
            {
                return false;
            }
            if (flag4 && flag3)
            {
                return false;
            }
            if (!flag && !flag2 && (num == num3))
            {
                return false;
            }
            // For (0,0)-(2,2) and (0,2)-(2,0) the slopes are 1 and -1 and the intercepts are 0 and
            // 2, so X=(0-2)/(-1-1)=1.
            IntersectPoint.X = flag ? line1.X1 : (flag2 ? line2.X1 : ((num2 - num4) / (num3 - num)));
            // If line1 is vertical, Y comes from line2's equation. Otherwise it comes from
            // line1's. In the example above this gives Y=1.
            IntersectPoint.Y = flag4 ? line1.Y1 : (flag3 ? line2.Y1 : (flag ? ((num3 * IntersectPoint.X) + num4) : ((num * IntersectPoint.X) + num2)));
            return true;
        }
    }
}
