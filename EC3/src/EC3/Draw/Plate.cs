using EC3.Data;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using EC3.Draw;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Runtime.CompilerServices;
using BraveRex.OldControls;

namespace EC3.Draw
{
    /// <summary>
    ///  A Class that describes the Plate Type of Shape, which used for Plate also, it has many Ponits to describe a plate
    /// </summary>
    public class Plate:IDraw
    {
        #region PrivateValue
        //Sensitive or not
        private bool sensitive;
        //Size of the Plate Shape
        private double height;
        private double width;
        private double thick;
        //Rotate and Scale Value of the Path RenderTransform
        private double _rotationAngle;
        private double _scale;
        private double strockeThickness;
        //Name and position of the Plate Shape
        private string name;
        private Point _insPoint;
        private Point _TransOrigin;
        private Point _ScaleTransOrigin;
        private EC3Collection<Point> transPoint;
        private ViewType viewType;
        private PlateType plateType;
        //FillColor and Stroke Color of the Shape Path
        private SolidColorBrush fillColor;
        private SolidColorBrush strokeColor;
        private SolidColorBrush selectedColor;
        //The Path, its Geometries and its Transforms.
        private Path path = new Path();
        private GeometryGroup mainGeometryGroup = new GeometryGroup();
        private PathGeometry mainPathGeometry = new PathGeometry();
        private PathFigure mainPathFigure = new PathFigure();
        private RectangleGeometry recGeometry = new RectangleGeometry();
        private EllipseGeometry ellipseGeometry = new EllipseGeometry();
        private ScaleTransform scaleTrans = new ScaleTransform();
        private RotateTransform rotateTransform = new RotateTransform();
        private TransformGroup transGroup = new TransformGroup();
        private EC3Collection<Point> pathPoint = new EC3Collection<Point>();
        private EC3Collection<Path> figures = new EC3Collection<Path>();
        #endregion
        /// <summary>
        /// A Enum for ViewType Define.The ViewType describes the view display of the Shape.For 2D draw ,we only to know the front view of a Shape，or the top view and left view
        /// </summary>
        public enum ViewType
        {
            /// <summary>
            /// The numeric values are fixed explicitly, so code that stores or compares the numbers
            /// keeps working if members are reordered.
            /// </summary>
            Front=0,
            Left=1,
            Top=2
        }
        /// <summary>
        /// A Enum for Plate Shape Define.It describes the type of Plate that we want to draw
        /// </summary>
        public enum PlateType
        {
            /// <summary>
            /// The values are explicit for the same reason as ViewType.
            /// </summary>
            Rectangle = 0,
            Circle = 1,
            FreeShape=2
        }
        #region Constructor
        /// <summary>
        /// A Class for Plate of EC3 Shape.
        /// </summary>
        /// <param name="insertPoint">
        /// The Insert Point of the plate，determine the position of the plate to insert.
        /// </param>
        /// <param name="height">
        /// The height of the plate shape
        /// </param>
        /// <param name="width">
        /// The width of the plate shape
        /// </param>
        /// <param name="thick">
        /// The thick of the plate view if the view Type is ViewType.Left
        /// </param>
        /// <param name="type">
        /// The type of the Shape
        /// </param>
        public Plate() : this(new Point(), 0, 0, 0, PlateType.Rectangle)
        {
        }
        public Plate(Point insertPoint,double height,double width,double thick,PlateType type)
        {
            // The free shape collection starts empty so Count is 0 rather than a null reference
            // when a free plate is drawn before points are given.
            FreeShapePoints = new EC3Collection<Point>();
            strockeThickness = 1;
            _scale = 1;
            FillColor = Brushes.White;
            strokeColor = Brushes.Black;
            this.selectedColor = Brushes.Red;
            // Setting InsertionPoint moves both the rotation and scale centres onto it. Setting
            // TransformOrigin or ScaleTransOrigin before this line would be overwritten, so those
            // must be set afterwards.
            InsertionPoint = insertPoint;
            // Sizes are stored as magnitudes, so a height of -200 is kept as 200. The setters
            // below follow the same rule.
            this.height = Math.Abs(height);
            this.width = Math.Abs(width);
            this.thick = Math.Abs(thick);
            this.Type = type;
            name = BraveRex.OldControls.ShapeNames.Plate.ToString();
            path.MouseEnter += new MouseEventHandler(Plate_MouseEnter);
            path.MouseLeave += new MouseEventHandler(Plate_MouseLeave);
            path.MouseLeftButtonUp += new MouseButtonEventHandler(Plate_MouseLeftButtonUp);
        }
        #endregion

        #region Virtual function
        /// <summary>
        /// A function to Draw the plate shape by using different Type and different ViewType.
        /// Rectangle, Circle and Free Shape plates each have their own Draw algorithm.
        /// </summary>
        /// <param name="canvas"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Draw(Canvas canvas)
        {
            // Draw rebuilds everything from scratch on every call. Geometry, figures and
            // transforms are cleared first so a second Draw does not stack a second outline or a
            // second rotate/scale pair on top of the first.
            mainPathGeometry.Figures.Clear();
            mainGeometryGroup.Children.Clear();
            pathPoint = new EC3Collection<Point>();
            path.Data = null;
            transGroup.Children.Clear();

            PlateType type = this.Type;
            switch (type)
            {
                case PlateType.Rectangle:
                    // An unknown type draws nothing, leaving an empty geometry group on the
                    // canvas.
                    DrawRectangle();
                    break;
                case PlateType.Circle:
                    DrawCircle();
                    break;
                case PlateType.FreeShape:
                    DrawFree();
                    break;
                default:
                    break;
            }
            // A TransformGroup applies its children in order, so the plate is rotated first and
            // then scaled. Swapping these two lines changes where a rotated plate lands whenever
            // the rotation and scale centres differ.
            transGroup.Children.Add(rotateTransform);
            transGroup.Children.Add(scaleTrans);
            path.Name = name;
            path.Stroke = strokeColor;
            path.StrokeThickness = strockeThickness;
            path.Fill = fillColor;
            path.Data = mainGeometryGroup;
            path.RenderTransform = transGroup;
            // Each call adds the shared path to this collection.
            figures.Add(path);
            path.Tag = BraveRex.OldControls.ShapeNames.Plate;
            // The same Path instance is reused. A WPF element can have only one visual parent, so
            // it must be removed from its previous canvas before Draw is called again.
            canvas.Children.Add(path);
        }

        #endregion

        #region Accessors
        /// <summary>
        /// Sensitive for Get The PlateBase provide a value to mark if this Plate are sensitive
        /// </summary>
        public bool IsSensitive
        {
            get { return sensitive; }
            set { sensitive = value; }
        }
        /// <summary>
        /// Height for Get The Plate Shape
        /// </summary>
        public double Height
        {
            get { return height; }
            set { height = Math.Abs(value); }
        }
        /// <summary>
        /// Thick for Get The Plate Shape
        /// </summary>
        public double Thick
        {
            get { return thick; }
            set { thick = Math.Abs(value); }
        }
        /// <summary>
        /// Width for Get The Plate Shape
        /// </summary>
        public double Width
        {
            get { return width; }
            set { width = Math.Abs(value); }
        }
        /// <summary>
        /// RotationAngle for Get The Plate Shape
        /// </summary>
        public double RotationAngle
        {
            get { return _rotationAngle; }
            // The transform is updated at once, so a drawn plate turns on screen without calling
            // Draw again.
            set { _rotationAngle = value; rotateTransform.Angle = _rotationAngle; }
        }
        /// <summary>
        ///ScaleFactor for Get The Plate Shape
        /// </summary>
        public double ScaleFactor
        {
            get { return _scale; }
            set
            {
                _scale = value;
                // Scaling is always uniform. A factor of 2 doubles both width and height about the
                // scale centre.
                scaleTrans.ScaleX = _scale;
                scaleTrans.ScaleY = _scale;
                EC3.Data.Utils.ModifyTransPoint(_insPoint, ref _TransOrigin, _scale);
            }
        }
        /// <summary>
        /// StrockeThickness for Get The Plate Shape
        /// </summary>
        public double StrockeThickness
        {
            get { return strockeThickness; }
            set { strockeThickness = value; }
        }
        /// <summary>
        ///Name for Get The Plate Shape
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        ///Insert Point for Get The Plate Shape
        /// </summary>
        public Point InsertionPoint
        {
            get { return _insPoint; }
            set
            {
                _insPoint = value;
                // This overrides any centres set earlier through TransformOrigin or
                // ScaleTransOrigin.
                rotateTransform.CenterX=(value.X);
                rotateTransform.CenterY=(value.Y);
                scaleTrans.CenterX = (value.X);
                scaleTrans.CenterY = (value.Y);
            }
        }
        /// <summary>
        ///Origin Point for Get The Plate Shape
        /// </summary>
        public Point TransformOrigin
        {
            get { return _TransOrigin; }
            set
            {
                _TransOrigin = value;
                // Only the rotation centre moves. The scale centre stays where InsertionPoint or
                // ScaleTransOrigin last put it.
                rotateTransform.CenterX = value.X;
                rotateTransform.CenterY = value.Y;
            }
        }
        /// <summary>
        /// Scale TransOrigin Point for Get The Plate Shape
        /// </summary>
        public Point ScaleTransOrigin
        {
            get { return _ScaleTransOrigin; }
            set
            {
                _ScaleTransOrigin = value;
                // Only the scale centre moves, so rotation and scaling can use different centres.
                scaleTrans.CenterX = value.X;
                scaleTrans.CenterY = value.Y;
            }
        }
        /// <summary>
        /// Allow to define the free shape of the plate from user inpout.
        /// We should define every point of the shape.
        /// </summary>
        public EC3Collection<Point> FreeShapePoints
        {
            get
            {
                return transPoint;
            }
            set
            {
                transPoint = value;
            }
        }
        /// <summary>
        /// View Type for Get The Plate Shape
        /// </summary>
        public ViewType View
        {
            get
            {
                    return viewType;
            }
            set
            {
                    viewType = value;
            }
        }
        /// <summary>
        /// Plate Type for Get which type of the plate is
        /// </summary>
        public PlateType Type
        {
            get
            {
                return plateType;
            }
            set
            {
                plateType = value;                   
            }
        }
        /// <summary>
        ///Fill Color for Get The Plate Shape
        /// </summary>
        public SolidColorBrush FillColor
        {
            get { return fillColor; }
            set { fillColor = value; }
        }
        /// <summary>
        ///Stroke Color for Get The Plate Shape
        /// </summary>
        public SolidColorBrush StrokeColor
        {
            get { return strokeColor; }
            set { strokeColor = value; }
        }
        /// <summary>
        ///Selected Color for Get The Plate Shape
        /// </summary>
        public SolidColorBrush SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; }
        }
        /// <summary>
        /// If the plate is a free shape ，this accessor provide a function to get the PathFigure point of the Free Shape
        /// </summary>
        public EC3Collection<Point> PathPoints
        {
            get { return pathPoint; }
        }
        /// <summary>
        /// A Accessor for get the Path of the GeometryGroup to construct the plate Path
        /// </summary>
        public EC3Collection<Path> Figures
        {
            get { return figures; }
        }
        #endregion

        /// <summary>
        /// A function to fill the point to pathPoint collection for a side view rectangle of the plate thickness
        /// </summary>
        /// <param name="center"></param>
        /// <param name="length"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillSidePoints(Point center, double length)
        {
            Rect rect;
            // The thickness runs horizontally and the given length vertically, centred on center.
            // For center (100,50), thick 10 and length 200, the rectangle spans x 95..105 and y
            // -50..150.
            rect = new Rect(center.X - thick / 2, center.Y - length / 2, thick, length);
            recGeometry = new RectangleGeometry(rect, 0, 0);
            mainGeometryGroup.Children.Add(recGeometry);
            // The point order is the centre first, then the corners clockwise from top-left. Code
            // reading PathPoints by index relies on this order.
            pathPoint.Add(center);
            pathPoint.Add(new Point(center.X - thick / 2, center.Y - length / 2));
            pathPoint.Add(new Point(center.X + thick / 2, center.Y - length / 2));
            pathPoint.Add(new Point(center.X + thick / 2, center.Y + length / 2));
            pathPoint.Add(new Point(center.X - thick / 2, center.Y + length / 2));
        }
        /// <summary>
        /// Same Function,fill the point to pathPoint collecion
        /// </summary>
        /// <param name="center"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillRectanglePoints(Point center)
        {
            Rect rect;
            // The rectangle is centred on the insertion point, not anchored at its corner. For
            // center (0,0), width 40 and height 20, it spans x -20..20 and y -10..10.
            rect = new Rect(center.X - (width / 2), center.Y - (height / 2), width, height);
            recGeometry = new RectangleGeometry(rect, 0, 0);
            mainGeometryGroup.Children.Add(recGeometry);
            // The order is the centre first, then top-left, top-right, bottom-right and
            // bottom-left.
            pathPoint.Add(center);
            pathPoint.Add(new Point(center.X - (width / 2), center.Y - (height / 2)));
            pathPoint.Add(new Point(center.X + (width / 2), center.Y - (height / 2)));
            pathPoint.Add(new Point(center.X + (width / 2), center.Y + (height / 2)));
            pathPoint.Add(new Point(center.X - (width / 2), center.Y + (height / 2)));
        }
        /// <summary>
        /// Same Function,fill the point to pathPoint collecion
        /// </summary>
        /// <param name="start"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillFreeShapePoints(Point start)
        {
            PathSegment segment;
            mainPathFigure.Segments.Clear();
            // A closed figure adds the final edge back to the start, so the last free point need
            // not repeat the first.
            mainPathFigure.IsClosed = true;
            pathPoint.Add(start);
            // The figure always starts at the given start point, which is the insertion point.
            // FreeShapePoints[0] is never read, because both loops begin at index 1.
            mainPathFigure.StartPoint = start;
            // With zero or one free point, no segments are added and the figure is just the start
            // point.
            for (int i = 1; i < FreeShapePoints.Count; i++)
            {
                segment = new LineSegment(FreeShapePoints[i], true);
                mainPathFigure.Segments.Add(segment);
            }
            // PathPoints gets the start point followed by the free points from index 1, matching
            // the figure's vertex order.
            for (int i = 1; i < FreeShapePoints.Count; i++)
            {
                pathPoint.Add(FreeShapePoints[i]);
            }
            mainPathGeometry.Figures.Add(mainPathFigure);
            mainGeometryGroup.Children.Add(mainPathGeometry);
        }
        /// <summary>
        /// Same Function,fill the point to pathPoint collecion
        /// </summary>
        /// <param name="center"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillCirclePoints(Point center)
        {
            pathPoint.Add(center);
            // The radii are half the width and half the height, so unequal sizes give an ellipse.
            // For width 100 and height 60, the radii are 50 and 30. Only the centre is recorded in
            // PathPoints.
            ellipseGeometry = new EllipseGeometry(center, width / 2, height / 2);
            mainGeometryGroup.Children.Add(ellipseGeometry);
        }
        /// <summary>
        /// A function for construct a transform to cut the object with the rectangle shape
        /// </summary>
        /// <param name="cutObject"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CutByObject(Geometry cutObject)
        {
            // The clip lives in the path's own coordinates and is then carried along by the path's
            // RenderTransform. Rotating the clip by the negative of RotationAngle around
            // TransformOrigin cancels the plate's rotation, so the cut keeps its on-screen
            // alignment. For example, with a plate at 30 degrees the clip is turned -30 degrees.
            RotateTransform rota;
            TransformGroup transGoup = new TransformGroup();
            // Any Transform already set on cutObject is replaced. A frozen geometry cannot take a
            // new Transform.
            cutObject.Transform = transGoup;
            // This rotates about TransformOrigin, not InsertionPoint. It only matches the plate's
            // rotation when both point to the same centre as rotateTransform.
            rota = new RotateTransform(RotationAngle * (-1), TransformOrigin.X, TransformOrigin.Y);
            transGoup.Children.Add(rota);
            path.Clip = cutObject;
        }
        /// <summary>
        /// A function using to construct a Path Geometry to Draw a Rectangle Shape Plate
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawRectangle()
        {
            ViewType type = viewType;
            // The top view shows thickness against width and the left view thickness against
            // height. Only the front view draws the true outline.
            switch (type)
            {
                case ViewType.Top:
                    FillSidePoints(_insPoint, width);
                    break;
                case ViewType.Left:
                    FillSidePoints(_insPoint, height);
                    break;
                case ViewType.Front:
                    FillRectanglePoints(_insPoint);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// A function using to construct a Path Geometry to Draw a Circle Shape Plate
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawCircle()
        {
            ViewType type = viewType;
            // Side and top views of a round plate are plain rectangles, the same as for a
            // rectangular plate.
            switch (type)
            {
                case ViewType.Left:
                    FillSidePoints(_insPoint, height);
                    break;
                case ViewType.Top:
                    FillSidePoints(_insPoint, width);
                    break;
                case ViewType.Front:
                    FillCirclePoints(_insPoint);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// A function using to construct a Path Geometry to Draw a Free Shape Plate
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawFree()
        {
            ViewType type = viewType;
            // For a free shape, side views still use width and height, not the extent of
            // FreeShapePoints.
            switch (type)
            {
                case ViewType.Left:
                    FillSidePoints(_insPoint, height);
                    break;
                case ViewType.Top:
                    FillSidePoints(_insPoint, width);
                    break;
                case ViewType.Front:
                    FillFreeShapePoints(_insPoint);
                    break;
                default:
                    break;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Plate_MouseEnter(object sender, MouseEventArgs e)
        {
            // Highlighting happens only for sensitive plates. Otherwise the plate keeps its drawn
            // colours on hover.
            if (IsSensitive)
            {
                // Stroke and fill both take the selected colour, and the thicker stroke makes the
                // hovered plate stand out.
                path.Stroke = selectedColor;
                path.Fill = selectedColor;
                path.StrokeThickness = 5;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Plate_MouseLeave(object sender, MouseEventArgs e)
        {
            if (IsSensitive)
            {
                // The stored colours are restored on leave. These are the values current at leave
                // time, so colour changes made while hovering show up here.
                path.Stroke = strokeColor;
                path.Fill = fillColor;
                path.StrokeThickness = 2;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Plate_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
