/*
 * Draws a plate on a WPF Canvas as one Path, whose geometry is a rectangle, an ellipse or a closed
 * polyline chosen by Type and View. Each Draw call clears and rebuilds the geometry, PathPoints
 * and Figures from the current size, insertion point and view. The same rotate and scale transform
 * objects are reused across draws, and the property setters write straight into them. Hover
 * handlers highlight the Path only while IsSensitive is true. CutByObject clips the drawn Path
 * with a geometry that is counter-rotated by the current angle.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Shapes;

namespace BraveRex.OldControls
{
    public partial class Plate : IDraw
    {
        /// <summary>
        /// Gates the hover highlighting in the mouse handlers; when false, the handlers return
        /// without changing the Path.
        /// </summary>
        private bool isSensitive;
        private double height;
        private double thick;
        private double width;
        private double rotationAngle;
        private double scaleFactor;
        private double strockeThickness;
        private string name;
        private Point insertionPoint;
        private Point transformOrigin;
        private Point scaleTransOrigin;
        /// <summary>
        /// Vertices for the FreeShape outline. Index 0 is never read, because the outline starts at
        /// InsertionPoint and the loop begins at index 1.
        /// </summary>
        private EC3Collection<Point> freeShapePoints;
        private ViewType view;
        private PlateType type;
        private SolidColorBrush fillColor;
        private SolidColorBrush strokeColor;
        private SolidColorBrush selectedColor;
        /// <summary>
        /// The single Path used across every Draw call. It is the element added to the canvas,
        /// tagged, clipped and wired to the mouse events in the constructor.
        /// </summary>
        private Path rectBorder;
        /// <summary>
        /// Cleared and refilled on each Draw, then assigned as rectBorder.Data.
        /// </summary>
        private GeometryGroup geometries;
        private PathGeometry pathGeometry;
        /// <summary>
        /// Reused across draws. Its segments are cleared in FreeShapePathDataFront, and Draw clears
        /// pathGeometry.Figures, so it is never added twice.
        /// </summary>
        private PathFigure pathFigure;
        private RectangleGeometry rectGeometry;
        private EllipseGeometry ellipseGeometry;
        private ScaleTransform scaleTransform;
        private RotateTransform rotateTransform;
        /// <summary>
        /// Holds exactly rotateTransform followed by scaleTransform after each Draw.
        /// </summary>
        private TransformGroup transforms;
        /// <summary>
        /// Reference points of the latest draw: the insertion point first, then any corners.
        /// </summary>
        private EC3Collection<Point> pathPoints;
        private EC3Collection<Path> figures;

        public Plate(Point insertPoint, double height, double width, double thick, PlateType type)
        {
            // Defaults: no rotation, a scale of 1 and a 1-unit stroke until the caller changes
            // them.
            IsSensitive = false;
            rotationAngle = 0d;
            scaleFactor = 1d;
            strockeThickness = 1d;

            freeShapePoints = new EC3Collection<Point>();

            FillColor = Brushes.White;
            StrokeColor = Brushes.Black;
            SelectedColor = Brushes.Red;

            rectBorder = new Path();

            geometries = new GeometryGroup();
            pathGeometry = new PathGeometry();
            pathFigure = new PathFigure();

            rectGeometry = new RectangleGeometry();
            ellipseGeometry = new EllipseGeometry();

            scaleTransform = new ScaleTransform();
            rotateTransform = new RotateTransform();
            transforms = new TransformGroup();

            pathPoints = new EC3Collection<Point>();
            figures = new EC3Collection<Path>();

            AddDrawObject(this);

            // These setters run after the transforms are created, because InsertionPoint writes
            // into rotateTransform and scaleTransform and would hit null fields otherwise.
            InsertionPoint = insertPoint;
            Height = height;
            Width = width;
            Thick = thick;

            Type = type;
            Name = "Plate";

            // Handlers are attached once here, since rectBorder is the same Path for the life of
            // the plate.
            rectBorder.MouseEnter += RectBorder_MouseEnter;
            rectBorder.MouseLeave += RectBorder_MouseLeave;
            rectBorder.MouseLeftButtonUp += RectBorder_LeftMouseUp;
        }

        public bool IsSensitive
        {
            get { return isSensitive; }
            set { isSensitive = value; }
        }

        public double Height
        {
            get { return height; }
            // Negative input is stored as its magnitude, for example -20 becomes 20. Thick and
            // Width below do the same.
            set { height = Math.Abs(value); }
        }

        public double Thick
        {
            get { return thick; }
            set { thick = Math.Abs(value); }
        }

        public double Width
        {
            get { return width; }
            set { width = Math.Abs(value); }
        }

        public double RotationAngle
        {
            get { return rotationAngle; }
            set
            {
                rotationAngle = value;
                // Written into the live RotateTransform, which takes degrees, so the drawn Path
                // picks up the new angle.
                rotateTransform.Angle = rotationAngle;
            }
        }

        public double ScaleFactor
        {
            get { return scaleFactor; }
            set
            {
                // Scales X and Y by the same factor, for example 2 doubles both about the scale
                // center.
                scaleFactor = value;
                scaleTransform.ScaleX = scaleFactor;
                scaleTransform.ScaleY = scaleFactor;
                // transformOrigin is passed by ref and written to the field directly, bypassing
                // the TransformOrigin setter. The rotation center is therefore not updated here.
                DrawCanvasUtils.ModifyTransPoint(insertionPoint, ref transformOrigin, scaleFactor);
            }
        }

        public double StrockeThickness
        {
            get { return strockeThickness; }
            set { strockeThickness = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Point InsertionPoint
        {
            get { return insertionPoint; }
            set
            {
                // Both transforms pivot on the insertion point. TransformOrigin and
                // ScaleTransOrigin each override one of these centers, so whichever setter runs
                // last wins. The transformOrigin field itself is left unchanged.
                insertionPoint = value;
                rotateTransform.CenterX = value.X;
                rotateTransform.CenterY = value.Y;
                scaleTransform.CenterX = value.X;
                scaleTransform.CenterY = value.Y;
            }
        }

        public Point TransformOrigin
        {
            get { return transformOrigin; }
            set
            {
                // Moves only the rotation center. CutByObject also uses this point as its pivot.
                transformOrigin = value;
                rotateTransform.CenterX = value.X;
                rotateTransform.CenterY = value.Y;
            }
        }

        public Point ScaleTransOrigin
        {
            get { return scaleTransOrigin; }
            set
            {
                // Moves only the scale center.
                scaleTransOrigin = value;
                scaleTransform.CenterX = value.X;
                scaleTransform.CenterY = value.Y;
            }
        }

        public EC3Collection<Point> FreeShapePoints
        {
            get { return freeShapePoints; }
            set { freeShapePoints = value; }
        }

        public ViewType View
        {
            get { return view; }
            set { view = value; }
        }

        public PlateType Type
        {
            get { return type; }
            set { type = value; }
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

        public EC3Collection<Point> PathPoints
        {
            get { return pathPoints; }
        }

        public EC3Collection<Path> Figures
        {
            get { return figures; }
        }

        //#######################################################################
        //###############  Methoden   ###########################################
        //#######################################################################

        public void Draw(Canvas canvas)
        {
            // Everything built by the previous draw is cleared first; otherwise geometry and
            // points would pile up on each redraw.
            pathGeometry.Figures.Clear();
            geometries.Children.Clear();
            PathPoints.Clear();
            Figures.Clear();
            rectBorder.Data = null;
            transforms.Children.Clear();

            // A Type value outside the three cases leaves geometries empty, so the Path draws
            // nothing.
            switch (Type)
            {
                case PlateType.Rectangle:
                    RectPathData();
                    break;
                case PlateType.Circle:
                    CirclePathData();
                    break;
                case PlateType.FreeShape:
                    FreeShapePathData();
                    break;
            }

            // In a TransformGroup the children apply in order, so the Path is rotated first and
            // then scaled, each about its own center.
            transforms.Children.Add(rotateTransform);
            transforms.Children.Add(scaleTransform);

            // The colours and thickness come from the properties on every draw, which also
            // replaces any hover highlight still showing.
            rectBorder.Name = Name;
            rectBorder.Stroke = StrokeColor;
            rectBorder.StrokeThickness = StrockeThickness;
            rectBorder.Fill = FillColor;
            rectBorder.Data = geometries;
            rectBorder.RenderTransform = transforms;

            // Figures and PathPoints are cleared at the start of Draw, so they hold only the Path
            // and points of the latest call.
            Figures.Add(rectBorder);
            // Marks the Path with ShapeNames.Plate.
            rectBorder.Tag = ShapeNames.Plate;

            // Adding the same Path to a canvas that already holds it throws in WPF, so the Path
            // is only added when the canvas does not hold it yet.
            if (!canvas.Children.Contains(rectBorder))
                canvas.Children.Add(rectBorder);
        }

        public void CutByObject( Geometry cutObject)
        {
            RotateTransform rotateTransformInverse;
            TransformGroup transformGroup;

            // The clip is applied to the Path before its RenderTransform. Rotating the clip by the
            // negative angle, for example -30 for a 30-degree plate, lets the RenderTransform turn
            // it back into place. This lines up only when TransformOrigin matches the rotation
            // center, and scale is not undone.
            rotateTransformInverse = new RotateTransform(RotationAngle * (-1), TransformOrigin.X, TransformOrigin.Y);

            transformGroup = new TransformGroup();

            transformGroup.Children.Add(rotateTransformInverse);

            // Replaces any transform already on the given geometry. Setting Transform on a frozen
            // geometry throws in WPF.
            cutObject.Transform = transformGroup;

            rectBorder.Clip = cutObject;
        }

        ////#######################################################################
        ////###############  Ereignishandler   ####################################
        ////#######################################################################


        private void RectBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!IsSensitive)
                return;

            // The highlight fills the whole shape with SelectedColor and thickens the border to 5.
            rectBorder.Stroke = SelectedColor;
            rectBorder.Fill = SelectedColor;
            rectBorder.StrokeThickness = 5;
        }

        private void RectBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!IsSensitive)
                return;

            rectBorder.Stroke = StrokeColor;
            rectBorder.Fill = FillColor;
            // Restores the colours but sets a fixed thickness of 2 rather than StrockeThickness,
            // and that width stays until the next Draw.
            rectBorder.StrokeThickness = 2;
        }

        private void RectBorder_LeftMouseUp(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (IsSensitive)
            {

            }

        }

        ////#######################################################################
        ////###############  Private Methoden   ###################################
        ////#######################################################################

        private void RectPathData()
        {
            // The Front view draws the full Width by Height outline. Left and Top views draw a
            // Thick-wide rectangle whose other side is Height or Width.
            switch (View)
            {
                case ViewType.Front:
                    RectPathDataFront(InsertionPoint);
                    break;
                case ViewType.Left:
                    RectPathDataSide(InsertionPoint, Height);
                    break;
                case ViewType.Top:
                    RectPathDataSide(InsertionPoint, Width);
                    break;
            }


        }

        private void CirclePathData()
        {
            // Only the Front view is round; side views use the same thickness rectangle as a
            // rectangular plate.
            switch (View)
            {
                case ViewType.Front:
                    CirclePathDataFront(InsertionPoint);
                    break;
                case ViewType.Left:
                    RectPathDataSide(InsertionPoint, Height);
                    break;
                case ViewType.Top:
                    RectPathDataSide(InsertionPoint, Width);
                    break;
            }
        }

        private void FreeShapePathData()
        {
            // Only the Front view follows the free outline; side views use the thickness
            // rectangle.
            switch (View)
            {
                case ViewType.Front:
                    FreeShapePathDataFront(InsertionPoint);
                    break;
                case ViewType.Left:
                    RectPathDataSide(InsertionPoint, Height);
                    break;
                case ViewType.Top:
                    RectPathDataSide(InsertionPoint, Width);
                    break;
            }

        }

        private void RectPathDataFront(Point insert)
        {
            Rect rect;

            // Centred on insert. For example insert (100,50), Width 40 and Height 20 give a Rect
            // at (80,40) of size 40 by 20.
            rect = new Rect(insert.X - Width / 2, insert.Y - Height / 2, Width, Height);

            rectGeometry = new RectangleGeometry(rect, 0d, 0d);

            geometries.Children.Add(rectGeometry);

            // Order is centre, then top-left, top-right, bottom-right and bottom-left in canvas
            // coordinates, where y grows downward.
            PathPoints.Add(insert);
            PathPoints.Add(new Point(insert.X - Width / 2, insert.Y - Height / 2));

            PathPoints.Add(new Point(insert.X + Width / 2, insert.Y - Height / 2));
            PathPoints.Add(new Point(insert.X + Width / 2, insert.Y + Height / 2));

            PathPoints.Add( new Point(insert.X - Width / 2, insert.Y + Height / 2));
        }

        private void CirclePathDataFront(Point insert)
        {
            // Radii are half the size, for example Width 40 and Height 20 give radii 20 and 10.
            // Only the centre is recorded in PathPoints.
            ellipseGeometry = new EllipseGeometry(insert, Width / 2, Height / 2);

            geometries.Children.Add(ellipseGeometry);

            PathPoints.Add(insert);
        }

        private void FreeShapePathDataFront(Point insert)
        {
            pathFigure.Segments.Clear();
            // The figure always starts at the insertion point, not at FreeShapePoints[0].
            pathFigure.StartPoint = insert;

            PathPoints.Add(insert);

            // With fewer than two FreeShapePoints, no segments are added and the figure holds only
            // its start point.
            for (int i = 1; i < FreeShapePoints.Count; i++)
            {
                LineSegment lineSegment = new LineSegment(FreeShapePoints[i], true);

                pathFigure.Segments.Add(lineSegment);

                PathPoints.Add(FreeShapePoints[i]);
            }

            // Closing adds the final edge back to the insertion point.
            pathFigure.IsClosed = true;

            pathGeometry.Figures.Add(pathFigure);
            geometries.Children.Add(pathGeometry);
        }

        /// <summary>
        /// The height parameter hides the property and sets the long side; Thick sets the short
        /// side. For example Thick 10 and height 200 at (0,0) give a Rect at (-5,-100) of size 10
        /// by 200.
        /// </summary>
        private void RectPathDataSide(Point insert, double height)
        {
            Rect rect;

            rect = new Rect(insert.X - Thick / 2, insert.Y - height / 2, Thick, height);
            rectGeometry = new RectangleGeometry(rect, 0d, 0d);

            geometries.Children.Add(rectGeometry);

            PathPoints.Add(insert);
            // Corners are recorded in the same order as the front rectangle.
            PathPoints.Add(new Point(insert.X - Thick / 2, insert.Y - height / 2));
            PathPoints.Add(new Point(insert.X + Thick / 2, insert.Y - height / 2));

            PathPoints.Add(new Point(insert.X + Thick / 2, insert.Y + height / 2));
            PathPoints.Add(new Point(insert.X - Thick / 2, insert.Y + height / 2));
        }

        /// <summary>
        /// The numeric values are explicit, so each enum member keeps its integer value if members
        /// are reordered.
        /// </summary>
        public enum PlateType : int
        {
            Rectangle = 0,
            Circle = 1,
            FreeShape = 2,
        }

        public enum ViewType : int
        {
            Front = 0,
            Left = 1,
            Top = 2,
        }
    }
}
