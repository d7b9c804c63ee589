/*
 * Draws a straight line between two points, optionally with a zigzag break mark at its midpoint.
 * The constructor fixes the endpoints, the midpoint and the unit direction and perpendicular
 * vectors once. Each read of DefiningGeometry then rebuilds one shared PathFigure, either as the
 * six-point break path or as a plain two-point line, and wraps it in a new PathGeometry.
 * RectDimension sets the size of the mark, and IsGapLine chooses which path is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace BraveRex.OldControls
{
    public class GapLine : Shape
    {
        private Point		m_pntStart;
        private Point		m_pntEnd;
        private	Point		m_middlePoint;
        /// <summary>
        /// Holds the six vertices of the break path in drawing order; it is cleared and refilled on
        /// each rebuild.
        /// </summary>
        private	List<Point>	m_ptsArrow = new List<Point>();
        /// <summary>
        /// Reused across geometry reads; both builders clear its segments first, so only the latest
        /// path remains.
        /// </summary>
        private	PathFigure	m_figureArrow = new PathFigure();
        private Vector		m_vecLine;
        private	Vector		m_vecPerp;
        private	double		m_dod2_StrokeThickness = 1.0d;
        private	double		m_dRectDimension = 0;
        private bool		m_isGapLine = false;

        public double RectDimension
        {
            get { return m_dRectDimension;  }
            set { m_dRectDimension = value; }
        }

        public bool IsGapLine
        {
            get { return m_isGapLine;  }
            set { m_isGapLine = value; }
        }

        /// <summary>
        /// The direction vectors are derived from these endpoints here, once, and not recomputed
        /// later.
        /// </summary>
        public GapLine(Point ps, Point pe)
            : base()
        {
            m_pntStart	= ps;
            m_pntEnd	= pe;
            m_middlePoint = MiddlePoint(ps, pe);
            m_dRectDimension = 10;
            m_isGapLine = true;
            GuidelinesProperty();
        } //Final Function

        protected override Geometry DefiningGeometry
        {
            get
            {
                m_dod2_StrokeThickness = StrokeThickness;
                if (IsGapLine)
                {
                    CreateGapLineGeometry();
                    CreateGapLineFigure();
                }
                else
                {
                    CreateNormalLineGeometry();
                }
                // A new PathGeometry wraps the shared figure on every read.
                PathGeometry LCXPathGeometry = new PathGeometry();
                LCXPathGeometry.Figures.Add(m_figureArrow);
                Tag = ShapeNames.GapLine;
                return LCXPathGeometry;
            }
        } //Getter

        #region Private Functions

        /// <summary>
        /// Computes the unit vector pointing from start to end, and its perpendicular. Example:
        /// start (0,0) and end (100,0) give dx -100, which normalizes to (-1,0) and negates to
        /// (1,0), with perpendicular (0,1).
        /// </summary>
        private void GuidelinesProperty()
        {
            double dx;
            double dy;

            dx = (double)(m_pntStart.X - m_pntEnd.X);
            dy = (double)(m_pntStart.Y - m_pntEnd.Y);
            m_vecLine = new Vector();
            m_vecLine.X = dx;
            m_vecLine.Y = dy;
            m_vecLine.Normalize();
            m_vecLine.Negate();
            m_vecPerp = PerpendicularVector(m_vecLine);
        } //Final Function

        /// <summary>
        /// Offsets are multiples of RectDimension R. With the example above, R 10 and midpoint
        /// (50,0), the points are (-10,0), (40,0), (50,-20), (50,20), (60,0) and (110,0). The line
        /// overshoots each end by R, and near the middle it zigzags across a perpendicular 4R long.
        /// </summary>
        private void CreateGapLineGeometry()
        {
            m_ptsArrow.Clear();

            Point pTemp = GetPoint(m_vecLine, m_pntStart, -m_dRectDimension);
            m_ptsArrow.Add(pTemp);

            pTemp = GetPoint(m_vecLine, m_middlePoint, -m_dRectDimension);
            m_ptsArrow.Add(pTemp);

            pTemp = GetPoint(m_vecPerp, m_middlePoint, -m_dRectDimension * 2.0d);
            m_ptsArrow.Add(pTemp);

            pTemp = GetPoint(m_vecPerp, m_middlePoint, m_dRectDimension * 2.0d);
            m_ptsArrow.Add(pTemp);

            pTemp = GetPoint(m_vecLine, m_middlePoint, m_dRectDimension);
            m_ptsArrow.Add(pTemp);

            pTemp = GetPoint(m_vecLine, m_pntEnd, m_dRectDimension);
            m_ptsArrow.Add(pTemp);
        }

        /// <summary>
        /// Reads index 0 directly, so CreateGapLineGeometry must have filled the list first.
        /// </summary>
        private void CreateGapLineFigure()
        {
            int iLength;

            m_figureArrow.Segments.Clear();
            m_figureArrow.StartPoint = m_ptsArrow[0];
            m_figureArrow.IsClosed = false;
            iLength = 1;
            while (iLength < m_ptsArrow.Count)
            {
                m_figureArrow.Segments.Add(new LineSegment(m_ptsArrow[iLength],true));
                iLength++;
            }
            // The move back to the first point is unstroked, so it adds no visible edge while the
            // figure stays open.
            m_figureArrow.Segments.Add(new LineSegment(m_ptsArrow[0],false));
        }

        /// <summary>
        /// Ignores RectDimension and draws exactly from start to end.
        /// </summary>
        private void CreateNormalLineGeometry()
        {
            m_figureArrow.Segments.Clear();
            m_figureArrow.StartPoint = m_pntStart;
            m_figureArrow.IsClosed = false;
            m_figureArrow.Segments.Add(new LineSegment(m_pntEnd,true));
        }

        private Vector PerpendicularVector(Vector vPerp)
        {
            // Rotates the vector a quarter turn, so (x, y) becomes (-y, x) and (1,0) gives (0,1).
            return new Vector(vPerp.Y * -1, vPerp.X);
        }

        /// <summary>
        /// Moves pMid by dDim times the vector; a negative dDim moves against the vector.
        /// </summary>
        private Point GetPoint(Vector vPerp, Point pMid, double dDim)
        {
            return new Point(pMid.X + (vPerp.X * dDim), pMid.Y + (vPerp.Y * dDim)); 
        }

        public Point MiddlePoint(Point pnt1, Point pnt2)
        {
            Point middlePoint = new Point();
            middlePoint.X = (pnt1.X + pnt2.X) / 2;
            middlePoint.Y = (pnt1.Y + pnt2.Y) / 2;

            return middlePoint;
        }
        #endregion
    } //Final Class
} //Final NameSpace
