/*
 * Draws a WPF shape between two points, either as a plain straight stroke or, by default, as a
 * line with a zigzag mark across its midpoint. The constructor stores the endpoints and computes
 * the midpoint, a unit direction and its perpendicular once. Each time WPF reads DefiningGeometry,
 * the stroke thickness is copied, the points and segments of one shared PathFigure are rebuilt,
 * and that figure is wrapped in a new PathGeometry. Small static helpers cast object arguments to
 * WPF types to read or change them.
 */
using System.Windows.Media;
using System;
using System.Windows;
using System.Windows.Shapes;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EC3.Data;
using BraveRex.OldControls;

namespace EC3.Draw
{
	public partial class GapLine: System.Windows.Shapes.Shape
	{
		#region Methods 

		/// <summary>
		/// The list and figure are created first so the build methods always have targets, and
		/// ComputeVectors runs last because it reads both startPoint and endPoint.
		/// </summary>
		public GapLine(Point ps, Point pe)
		{
            this.points = new List<Point>();

            this.figure = new PathFigure();

            this.strokeWidth = 1;

            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);

            this.startPoint = ps;

            this.endPoint = pe;

            this.midPoint = this.MiddlePoint(ps, pe);

            // With 10 the line overshoots each endpoint by 10, the zigzag starts 10 before and
            // ends 10 after the midpoint, and its cross bar reaches 20 to each side.
            this.RectDimension = 10;

            this.IsGapLine = true;

            this.ComputeVectors();
		}

		protected override Geometry DefiningGeometry
		{
			get
			{
                this.strokeWidth = GetStrokeThickness(this);
                // The geometry is rebuilt on every read, so changes to IsGapLine or RectDimension
                // take effect at the next read.
                if (this.IsGapLine)
                {
                    this.BuildGapPoints();
                    this.BuildGapSegments();
                }
                else
                {
                    this.BuildStraightLine();
                }
                PathGeometry geometry = new PathGeometry();
                AddFigure(GetFigures(geometry), this.figure);
                SetTag(this, ShapeNames.GapLine);
				return geometry;
            }
		}
        private void BuildGapPoints()
        {
            Point temp;
            // The point list is refilled only when this call returns true; otherwise the points
            // from the previous build are kept.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1396))
            {
                ClearPoints(this.points);

                // Example: start (0,0), end (100,0), dimension 10 gives direction (1,0), normal
                // (0,1), midpoint (50,0) and points (-10,0), (40,0), (50,-20), (50,20), (60,0),
                // (110,0).
                temp = this.OffsetPoint(this.direction,
                    this.startPoint, -this.RectDimension);
                this.points.Add(temp);

                temp = this.OffsetPoint(this.direction,
                    this.midPoint, -this.RectDimension);
                this.points.Add(temp);

                temp = this.OffsetPoint(this.normal,
                    this.midPoint, -this.RectDimension * 2);
                this.points.Add(temp);

                temp = this.OffsetPoint(this.normal,
                    this.midPoint, this.RectDimension * 2);
                this.points.Add(temp);

                temp = this.OffsetPoint(this.direction,
                    this.midPoint, this.RectDimension);
                this.points.Add(temp);

                temp = this.OffsetPoint(this.direction,
                    this.endPoint, this.RectDimension);
                this.points.Add(temp);
            }
        }

        private void BuildGapSegments()
        {
            int i;
            
            ClearSegments(GetSegments(this.figure));

            // Index 0 becomes the figure start and each later point adds one stroked line, so six
            // points give five drawn segments.
            this.figure.StartPoint = this.points[0];

            this.figure.IsClosed = false;

            for (i = 1; i < this.points.Count; i++)
            {

                AddSegment(this.figure.Segments, new LineSegment(this.points[i], true));
            }
            
            // This unstroked segment returns the pen to the first point without drawing, and
            // because IsClosed is false no closing stroke is added.
            AddSegment(GetSegments(this.figure), new LineSegment(this.points[0], false));
        }

        private void BuildStraightLine()
        {
            ClearSegments(GetSegments(this.figure));

            // The plain line ignores the points list and draws one segment straight from
            // startPoint to endPoint.
            this.figure.StartPoint = this.startPoint;

            SetIsClosed(this.figure, false);

            AddSegment(GetSegments(this.figure), new LineSegment(this.endPoint, true));
        }

		private void ComputeVectors()
		{
			// unit vector from start to end and its perpendicular

			this.direction.X = (this.startPoint.X - this.endPoint.X);

			this.direction.Y = (this.startPoint.Y - this.endPoint.Y);
			
            this.direction.Normalize();

			// Start minus end points backwards, so negating gives the start-to-end direction; for
			// start (0,0) and end (0,50) it becomes (0,1) and the normal becomes (-1,0).
			this.direction.Negate();
            this.normal = this.Perpendicular(this.direction);
		}
        private Vector Perpendicular(Vector v)
        {
            // A quarter turn that maps (x, y) to (-y, x) and keeps the length, so a unit input
            // gives a unit output; (1,0) becomes (0,1).
            return new Vector(v.Y * -1, v.X);
        }
		/// <summary>
		/// Moves the point by distance units along vector. The vector is expected to be a
		/// unit vector, so a negative distance moves backwards.
		/// </summary>
		private Point OffsetPoint(Vector vector, Point point, double distance)
		{
			return new Point(point.X + vector.X * distance, point.Y + vector.Y * distance);
		}

        /// <summary>
        /// Both branches compute the average of the two points; (10,4) and (2,8) take the first
        /// branch and give (6,6).
        /// </summary>
        public Point MiddlePoint(Point pnt1, Point pnt2)
		{
			Point pnt = new Point();

			if (pnt1.X > pnt2.X)
			{
				pnt.X = ((pnt1.X - pnt2.X) / 2) + pnt2.X;

				pnt.Y = ((pnt1.Y - pnt2.Y) / 2) + pnt2.Y;
			}

			else
			{
				pnt.X = ((pnt2.X - pnt1.X) / 2) + pnt1.X;

				pnt.Y = ((pnt2.Y - pnt1.Y) / 2) + pnt1.Y;
			}

			return pnt;
		}

        /// <summary>
        /// Each helper below casts its object argument to the named WPF type, so an argument of any
        /// other type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]internal static double GetStrokeThickness(object target)
        {
            return ((System.Windows.Shapes.Shape) target).StrokeThickness;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]internal static object GetFigures(object target)
        {
            return ((System.Windows.Media.PathGeometry) target).Figures;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]internal static void AddFigure(object
            target, object figure)
        {
            ((System.Windows.Media.PathFigureCollection) target).Add((System.Windows.Media.PathFigure) figure);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]internal static void SetTag(object target, object tag)
        {
            ((System.Windows.FrameworkElement) target).Tag = tag;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearPoints(object target)
        {
            ((System.Collections.Generic.List<System.Windows.Point>) target).Clear();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]internal static object GetSegments(object target)
        {
            return ((System.Windows.Media.PathFigure) target).Segments;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearSegments(object target)
        {
            ((System.Windows.Media.PathSegmentCollection) target).Clear();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSegment(object target, object segment)
        {
            ((System.Windows.Media.PathSegmentCollection) target).Add((System.Windows.Media.PathSegment) segment);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]internal static void SetIsClosed(
            object target, bool value)
        {
            ((System.Windows.Media.PathFigure) target).IsClosed = value;
        }

		/// <summary>
		/// Sets the offset distance that BuildGapPoints uses; it has no effect while IsGapLine is
		/// false.
		/// </summary>
		public double RectDimension
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.rectDimension;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.rectDimension = value;
            }
		}
		
		/// <summary>
		/// When false, DefiningGeometry draws only the straight stroke built by BuildStraightLine.
		/// </summary>
		public bool IsGapLine
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isGapLine;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isGapLine = value;
            }

        }

        #endregion Properties
        #region Fields 
        
		private Point startPoint ;
		
		private Point endPoint ;
		
		private Point midPoint ;
		
		/// <summary>
		/// Holds the points from the last gap build, in drawing order.
		/// </summary>
		private List<Point> points ;
		
		private PathFigure figure ;
		
		/// <summary>
		/// direction and normal are unit vectors that ComputeVectors sets once from the endpoints.
		/// </summary>
		private Vector direction ;

        private Vector normal;

        /// <summary>
        /// Copied from StrokeThickness at the start of each geometry read.
        /// </summary>
        private double strokeWidth ;
		
		private double rectDimension ;
		
		private bool isGapLine ;
        
		#endregion Fields
	}
}
