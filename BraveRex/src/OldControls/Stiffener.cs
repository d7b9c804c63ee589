/*
 * Draws a ring of rectangular stiffeners on a WPF canvas as a single Path. For the polar layout,
 * Draw first computes Count evenly spaced points on a circle of Radius around InsertionPoint, each
 * with a unit radial direction. It then builds one closed rectangle per point into a shared
 * PathGeometry. Draw clears the point, direction and geometry state and refills it on every call,
 * so PathPoints and Directions line up index by index with the figures. The same Path element is
 * reused across draws and highlights itself on hover when IsSensitive is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Collections.Generic;

namespace BraveRex.OldControls
{
    /// <summary>
    /// Owns one Path element for its whole life and rewrites that element's geometry, colours and
    /// transform in place rather than replacing it, so the mouse handlers attached in the
    /// constructors stay attached across redraws.
    /// </summary>
    public class Stiffener : IDraw
    {
        public enum ViewType { Front, Left, Top };
        public enum TypeStiffener { Simple, PolarMap };

        bool isSensitive;
        double scaleFactor;
        double strockeThikness;
        string name;
        Point insertionPoint;
        Point transformOrigin;
        Point scaleTransOrigin;
        ViewType view;
        TypeStiffener stiffType;
        double height;
        double fullWidth;
        double thickness;
        double radius;
        double rotAngle;
        int count;
        List<Point> pathPoints;
        SolidColorBrush fillColor;
        SolidColorBrush strokeColor;
        SolidColorBrush selectedColor;

        // Path extrude
        Path pathExtrude;
        GeometryGroup geomGroup;
        PathGeometry pathGeom;
        ScaleTransform scaleTrans;
        RotateTransform rotateTrans;
        TransformGroup transGroup;

        List<Point> TopLeft;
        List<Vector> Directions;
        List<Vector> Normals;

        /// <summary>
        /// Sets up the polar layout: cnt is the circle centre, ra the start angle in degrees, r the
        /// circle radius and co the number of stiffeners, while th, w and h become Thickness, Width
        /// and Height. StiffType is set to PolarMap so that Draw lays out the ring.
        /// </summary>
        public Stiffener(Point cnt, double th, double w, double h, double ra, double r, int co)
        {
            isSensitive = false;
            scaleFactor = 1d;
            strockeThikness = 1d;

            pathPoints = new List<Point>();
            fillColor = Brushes.White;
            strokeColor = Brushes.Black;
            selectedColor = Brushes.Red;

            pathExtrude = new Path();
            geomGroup = new GeometryGroup();
            pathGeom = new PathGeometry();
            scaleTrans = new ScaleTransform();
            rotateTrans = new RotateTransform();
            transGroup = new TransformGroup();

            TopLeft = new List<Point>();
            Directions = new List<Vector>();
            Normals = new List<Vector>();

            InsertionPoint = cnt;
            Radius = r;
            RotAngle = ra;
            Count = co;
            Height = h;
            fullWidth = w;
            Thickness = th;
            StiffType = TypeStiffener.PolarMap;

            pathExtrude.MouseEnter += new MouseEventHandler(PathExtrude_MouseEnter);
            pathExtrude.MouseLeave += new MouseEventHandler(PathExtrude_MouseLeave);
            pathExtrude.MouseLeftButtonUp += new MouseButtonEventHandler(PathExtrude_MouseLeftButtonUp);
        }


        /// <summary>
        /// Leaves StiffType at its default, Simple, so Draw produces an empty geometry for objects
        /// built here until StiffType is changed to PolarMap.
        /// </summary>
        public Stiffener(Point ins, double th, double w, double h)
        {
            isSensitive = false;
            scaleFactor = 1d;
            strockeThikness = 1d;

            pathPoints = new List<Point>();
            fillColor = Brushes.White;
            strokeColor = Brushes.Black;
            selectedColor = Brushes.Red;

            pathExtrude = new Path();
            geomGroup = new GeometryGroup();
            pathGeom = new PathGeometry();
            scaleTrans = new ScaleTransform();
            rotateTrans = new RotateTransform();
            transGroup = new TransformGroup();

            TopLeft = new List<Point>();
            Directions = new List<Vector>();
            Normals = new List<Vector>();

            InsertionPoint = ins;
            Height = h;
            Width = w;
            Thickness = th;

            pathExtrude.MouseEnter += new MouseEventHandler(PathExtrude_MouseEnter);
            pathExtrude.MouseLeave += new MouseEventHandler(PathExtrude_MouseLeave);
            pathExtrude.MouseLeftButtonUp += new MouseButtonEventHandler(PathExtrude_MouseLeftButtonUp);
        }

        public bool IsSensitive
        {
            get { return isSensitive; }
            set { isSensitive = value; }
        }

        public double ScaleFactor
        {
            get { return scaleFactor; }
            set { scaleFactor = value; }
        }

        public double StrockeThickness
        {
            get { return strockeThikness; }
            set { strockeThikness = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Point InsertionPoint
        {
            get { return insertionPoint; }
            set { insertionPoint = value; }
        }

        public Point TransformOrigin
        {
            get { return transformOrigin; }
            set { transformOrigin = value; }
        }

        /// <summary>
        /// Applies the current ScaleFactor uniformly around the given point and makes scaleTrans
        /// the Path's only render transform, replacing any previous one. Set ScaleFactor first,
        /// because a later change to it is not picked up until this setter runs again. The
        /// transformOrigin field is passed by reference to DrawCanvasUtils.ModifyTransPoint and may
        /// be changed there.
        /// </summary>
        public Point ScaleTransOrigin
        {
            get { return scaleTransOrigin; }
            set
            {
                scaleTransOrigin = value;
                scaleTrans.ScaleX = scaleFactor;
                scaleTrans.ScaleY = scaleFactor;
                DrawCanvasUtils.ModifyTransPoint(insertionPoint, ref transformOrigin, scaleFactor);
                scaleTrans.CenterX = value.X;
                scaleTrans.CenterY = value.Y;
                pathExtrude.RenderTransform = scaleTrans;
            }
        }

        public ViewType View
        {
            get { return view; }
            set { view = value; }
        }

        public TypeStiffener StiffType
        {
            get { return stiffType; }
            set { stiffType = value; }
        }

        public double Height
        {
            get { return height; }
            set { height = value; }
        }

        public double Width
        {
            get { return fullWidth; }
            set { fullWidth = value; }
        }

        public double Thickness
        {
            get { return thickness; }
            set { thickness = value; }
        }

        public double Radius
        {
            get { return radius; }
            set { radius = value; }
        }

        public double RotAngle
        {
            get { return rotAngle; }
            set { rotAngle = value; }
        }

        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        /// <summary>
        /// Holds the canvas-space start points from the last Draw; each Draw clears and refills
        /// this same list, so a caller that keeps the reference sees it change.
        /// </summary>
        public List<Point> PathPoints
        {
            get { return pathPoints; }
        }

        public SolidColorBrush FillColor
        {
            get { return fillColor; }
            set { fillColor = value; }
        }

        public SolidColorBrush StrokeColor
        {
            get { return strokeColor; }
            set { strokeColor = value; }
        }

        public SolidColorBrush SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; }
        }

        /// <summary>
        /// Steps around a circle centred on the origin, starting at RotAngle degrees and advancing
        /// 360/Count degrees each step. Each point goes into PathPoints shifted by InsertionPoint,
        /// and its unit vector from the centre goes into Directions. Example: Count 4, RotAngle 0,
        /// Radius 10 and InsertionPoint (100,100) give (110,100), (100,110), (90,100) and (100,90),
        /// with directions (1,0), (0,1), (-1,0) and (0,-1); because the canvas y axis points down,
        /// the second point lies below the centre.
        /// </summary>
        void GetPathPoints()
        {
            Point transformPoint;
            Vector vect;

            double delta;
            double len;
            Point pt;

            transformPoint = new Point(0, 0);
            vect = new Vector();
            // When Count is zero this division yields infinity, but the loop then runs no times
            // and nothing is added.
            delta = 2 * Math.PI / Count;
            len = RotAngle / 180d * Math.PI;
            pt = new Point(0d, 0d);

            for (int i = 0; i < Count; i++)
            {
                pt.X = transformPoint.X + Radius * Math.Cos(len);
                pt.Y = transformPoint.Y + Radius * Math.Sin(len);
                TopLeft.Add(new Point(pt.X, pt.Y));
                PathPoints.Add(new Point(pt.X + InsertionPoint.X, pt.Y + InsertionPoint.Y));
                vect.X = pt.X;
                vect.Y = pt.Y;
                // Normalizing a zero vector gives no usable direction, so Radius must be nonzero
                // for the rectangles to get an orientation.
                vect.Normalize();
                Directions.Add(new Vector(vect.X, vect.Y));
                len += delta;
            }
        }

        /// <summary>
        /// Builds one closed rectangle, Width long and Thickness wide, whose inner short edge is
        /// centred on pt and which extends outward along vect. With pt (110,100), vect (1,0),
        /// Thickness 4 and Width 20, the normal is (0,1) and the corners are (110,102), (130,102),
        /// (130,98) and (110,98); closing the figure returns to (110,100). vect must be a unit
        /// vector for Width and Thickness to come out in canvas units.
        /// </summary>
        PathFigure PathFigure(Point pt, Vector vect)
        {
            var vectorN = new Vector(GetNormal(vect).X, GetNormal(vect).Y);

            var path = new PathFigure();
            path.IsClosed = true;

            var P0 = new Point(pt.X, pt.Y);
            path.StartPoint = P0;

            Point P1 = OffsetPoint(vectorN, P0, Thickness / 2);
            path.Segments.Add(new LineSegment(P1, true));

            Point P2 = OffsetPoint(vect, P1, Width);
            path.Segments.Add(new LineSegment(P2, true));

            Point P3 = OffsetPoint(vectorN, P2, -Thickness);
            path.Segments.Add(new LineSegment(P3, true));

            Point P4 = OffsetPoint(vect, P3, -Width);
            path.Segments.Add(new LineSegment(P4, true));

            return path;
        }

        /// <summary>
        /// Relies on GetPathPoints having just filled PathPoints and Directions with Count entries
        /// each; if either list is shorter, the indexer throws.
        /// </summary>
        void MakeExtrude()
        {
            for (int n = 0; n < Count; n++)
            {
                pathGeom.Figures.Add(PathFigure(PathPoints[n], Directions[n]));
            }
        }

        /// <summary>
        /// Rotates b by 90 degrees, so the result is perpendicular to b and has the same length.
        /// </summary>
        Vector GetNormal(Vector b) { return new Vector(b.Y * -1, b.X); }

        /// <summary>
        /// Moves c by d times b; a negative d moves against b, which is how the rectangle walks
        /// back across its thickness and length.
        /// </summary>
        Point OffsetPoint(Vector b, Point c, double d)
        {
            return new Point(c.X + b.X * d, c.Y + b.Y * d);
        }

        void PathExtrude_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Highlights the whole Path, so every stiffener lights up at once, and only while
        /// IsSensitive is true; otherwise the hover leaves the styling from Draw.
        /// </summary>
        void PathExtrude_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!IsSensitive)
                return;
            pathExtrude.Stroke = selectedColor;
            pathExtrude.StrokeThickness = 5;
            pathExtrude.Fill = selectedColor;
        }

        /// <summary>
        /// When IsSensitive is true, restores the normal fill and stroke colours with a stroke
        /// thickness of 2.
        /// </summary>
        void PathExtrude_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!IsSensitive)
                return;
            pathExtrude.Stroke = strokeColor;
            pathExtrude.StrokeThickness = 2;
            pathExtrude.Fill = fillColor;
        }

        /// <summary>
        /// Clears the previous geometry and lists before rebuilding, because GetPathPoints and
        /// MakeExtrude only append. Without this, each redraw would stack another ring of
        /// rectangles onto the last. Data is detached first and reassigned once the figures are
        /// built.
        /// </summary>
        public void Draw(Canvas canvas)
        {
            pathGeom.Clear();
            PathPoints.Clear();
            Directions.Clear();
            pathExtrude.Data = null;
            switch (StiffType)
            {
                // The Simple type adds no figures, so the Path is drawn with an empty geometry.
                case TypeStiffener.Simple:
                    break;
                case TypeStiffener.PolarMap:
                    GetPathPoints();
                    MakeExtrude();
                    break;
            }

            // Stroke thickness comes from StrockeThickness here, while the hover handlers switch
            // between fixed values of 5 and 2.
            pathExtrude.Data = pathGeom;
            pathExtrude.Stroke = strokeColor;
            pathExtrude.StrokeThickness = StrockeThickness;
            pathExtrude.Fill = fillColor;
            pathExtrude.Tag = ShapeNames.Stiffeners;
            // The same Path instance is added each time, so it is first taken off any panel that
            // already holds it, because an element can have only one parent.
            Panel parent = pathExtrude.Parent as Panel;
            if (parent != null)
                parent.Children.Remove(pathExtrude);
            canvas.Children.Add(pathExtrude);
        }
    }
}
