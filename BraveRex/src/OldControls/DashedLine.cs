/*
 * Draws a straight dash-dot line between two fixed points as a WPF shape. Each time geometry is
 * requested, bar and gap lengths are rebuilt from StrokeThickness. CreateWave then places one
 * start point per whole pattern along the line, and drawPath turns those points into stroked and
 * unstroked segments of one open figure. These steps share the fields below, so CreateWave must
 * run after calculateMidLines and before drawPath.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BraveRex.OldControls
{
    public class DashedLine : Shape
    {
        Point startPoint, endPoint;
        List<Point> currentPointlist = new List<Point>();
        PathFigure currentPath = new PathFigure();
        /// <summary>
        /// Unit vector from startPoint toward endPoint, set once in the constructor because the end
        /// points have no setters.
        /// </summary>
        Vector vecNormLine;
        /// <summary>
        /// Count of whole patterns that fit on the line; currentPointlist holds this many points
        /// plus one.
        /// </summary>
        int lengthPointlist;
        double thicknessStroke = 1;
        double lineLength;

        /// <summary>
        /// Rewritten by calculateMidLines on every geometry pass, so they always scale with the
        /// stroke thickness.
        /// </summary>
        double longBarLength, shortBarLength, gapLength;
        public Point StartPoint { get { return startPoint; } }
        public Point EndPoint { get { return endPoint; } }

        public double LongBarLength
        {
            get
            {
                return longBarLength;
            }
            set
            {
                longBarLength = value;
            }
        }
        public double ShortBarLength
        {
            get
            {
                return shortBarLength;
            }
            set
            {
                shortBarLength = value;
            }
        }
        public double GapLength
        {
            get
            {
                return gapLength;
            }
            set
            {
                gapLength = value;
            }
        }


        public DashedLine(Point ps, Point pe)
        {
            startPoint = ps;
            endPoint = pe;
            lineLength = CalculateLength(startPoint, endPoint);
            calculateNormPoint();
            calculateMidLines();
            CreateWave();
        }

        /// <summary>
        /// Rebuilds the whole pattern on each call, so the dashes follow the current
        /// StrokeThickness.
        /// </summary>
        protected override System.Windows.Media.Geometry DefiningGeometry
        {
            get
            {
                lineLength = CalculateLength(startPoint, endPoint);
                thicknessStroke = StrokeThickness;
                calculateMidLines();
                CreateWave();
                drawPath();
                PathGeometry line = new PathGeometry();
                currentPath.IsClosed = false;
                line.Figures.Add(currentPath);
                Tag = ShapeNames.DesLine;
                return line;
            }
        }

        private void drawPath()
        {
            currentPath.Segments.Clear();
            currentPath.StartPoint = currentPointlist[0];
            // Runs lengthPointlist times, so one pattern is drawn from every point in
            // currentPointlist except the last one, which gets a pattern cut off at the end point.
            for (int i = 0; i < lengthPointlist; i++)
            {
                drawLine(currentPointlist[i]);
            }
            Point last = currentPointlist[lengthPointlist];
            double remaining = CalculateLength(last, endPoint);
            double[] lengths = { longBarLength, gapLength, shortBarLength, gapLength };
            // Take thickness 2 and length 100. The last point is at 92, so remaining is 8. Only an
            // 8-long piece of the long bar is drawn, and the loop stops once remaining turns
            // negative.
            for (int k = 0; k < lengths.Length && remaining > 0; k++)
            {
                last = vecPoint(vecNormLine, last, Math.Min(lengths[k], remaining));
                // Even indices are bars and are stroked; odd indices are gaps and only move the
                // pen.
                currentPath.Segments.Add(new LineSegment(last, k % 2 == 0));
                remaining -= lengths[k];
            }
            // Moves back to the start without stroking, so nothing visible is added.
            currentPath.Segments.Add(new LineSegment(currentPointlist[0], false));
        }

        /// <summary>
        /// Appends one full pattern from b: long bar, gap, short bar, gap, with only the bars
        /// stroked.
        /// </summary>
        private void drawLine(Point b)
        {
            Point temporary = new Point();
            temporary = vecPoint(vecNormLine, b, longBarLength);
            currentPath.Segments.Add(new LineSegment(temporary, true));  
            temporary = vecPoint(vecNormLine, temporary, gapLength);
            currentPath.Segments.Add(new LineSegment(temporary, false));
            temporary = vecPoint(vecNormLine, temporary, shortBarLength);
            currentPath.Segments.Add(new LineSegment(temporary, true));
            temporary = vecPoint(vecNormLine, temporary, gapLength);
            currentPath.Segments.Add(new LineSegment(temporary, false));
        }
        /// <summary>
        /// Start minus end, normalized and then negated, gives the unit direction from start toward
        /// end.
        /// </summary>
        private void calculateNormPoint()
        {
            vecNormLine.X = startPoint.X - endPoint.X;
            vecNormLine.Y = startPoint.Y - endPoint.Y;
            vecNormLine.Normalize();
            vecNormLine.Negate();
        }
        private Vector perp(Vector vec)
        {
            return new Vector(vec.Y * -1, vec.X);
        }

        /// <summary>
        /// Shifts ConstantPoint by times along vector; with a unit vector, times is a distance.
        /// </summary>
        private Point vecPoint(Vector vector, Point ConstantPoint, double times)
        {
            return new Point(ConstantPoint.X + vector.X * times, ConstantPoint.Y + vector.Y * times);
        }

        private double CalculateLength(Point startPoint, Point endPoint)
        {
            return Math.Sqrt(Math.Pow(startPoint.X - endPoint.X, 2) + Math.Pow(startPoint.Y - endPoint.Y, 2));
        }

        /// <summary>
        /// With thickness 2, this gives gap 6, long bar 30 and short bar 4, a pattern length of 46.
        /// </summary>
        private void calculateMidLines()
        {
            gapLength = thicknessStroke * 3;
            longBarLength = thicknessStroke * 15;
            shortBarLength = thicknessStroke * 2;
        }
        
        private void CreateWave()
        {
            double lengthLine;
            double rest;
            lengthLine = longBarLength + gapLength + shortBarLength + gapLength;
            // For length 100 and pattern 46, rest is 8 and lengthPointlist is 2, so points lie at
            // 0, 46 and 92 from the start.
            rest = lineLength % lengthLine;
            lengthPointlist = (int)((lineLength - rest) / lengthLine);
            currentPointlist.Clear();
            currentPointlist.Add(startPoint);
            Point inLinePoint = new Point(startPoint.X, startPoint.Y);
            for (int i = 1; i <= lengthPointlist; i++)
            {
                inLinePoint = vecPoint(vecNormLine, inLinePoint, lengthLine);
                currentPointlist.Add(inLinePoint);
            }
        }
    }
}
