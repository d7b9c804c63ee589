/*
 * Draws one annotation on a WPF Canvas: a weld mark leader with its label, a section mark with two
 * arrowed end stubs and two labels, an underlined section text, a detour weld symbol, or a
 * dimension arc. Each constructor picks the kind from its argument list. Draw clears the geometry,
 * the point list and both transform groups, rebuilds the rotate-then-scale transforms, runs the
 * kind's drawing method, and then adds the path and label to the canvas. Callers set points, text,
 * fonts and centers before Draw, and may call it again after changes. The Build methods fill the
 * points list by index and the Draw methods read those indices back, so the two layouts must
 * match.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace EC3SC.Drawing
{
    internal partial class AnnotationShape : EC3.Draw.IDraw
    {
        /// <summary>
        /// Arrow head setback along the shaft, in canvas units. The detour symbol also uses it as
        /// the length of its two short strokes.
        /// </summary>
        private const double ArrowLength = 10.0;

        private const double ArrowHalfWidth = 5.0;

        /// <summary>
        /// Gates the mouse handlers: while false, hover does not highlight and a click does not
        /// focus the edit control. Draw clears it for section text and section marks.
        /// </summary>
        private bool isActive = true;

        /// <summary>
        /// True when the section line runs vertically, which means its stubs extend along Y and its
        /// arrows point left or right. DrawSectionMark resets it from the end points on every draw.
        /// </summary>
        private bool isVertical;

        /// <summary>
        /// When true, the detour symbol leaves out the two strokes that join the far point to the
        /// center through the offset point.
        /// </summary>
        private bool isEquidistance;

        private double scaleFactor;

        private double scale = 1.0;

        private double fontSize = 12.0;

        private double fontScale = 1.0;

        private double strokeThickness = 1.0;

        /// <summary>
        /// Length of each section stub and of each arrow shaft, measured from the stub's end. Label
        /// offsets subtract 5 from it, which gives 35.
        /// </summary>
        private double sectionLineLength = 40.0;

        private string text;

        private Point startPoint;

        private Point endPoint;

        private Point centerPoint;

        private Point rotateCenter;

        private Point textRotateCenter;

        private Point scaleCenter;

        private Point textScaleCenter;

        /// <summary>
        /// Working vertices for the current Draw. Draw replaces the list on every call, and the
        /// Build methods append to it in a fixed index order.
        /// </summary>
        private EC3.Draw.EC3Collection<Point> points = new EC3.Draw.EC3Collection<Point>();

        private SolidColorBrush normalBrush = Brushes.Black;

        private SolidColorBrush highlightBrush = Brushes.Red;

        private Path path = new Path();

        /// <summary>
        /// Thick stroke for the section stubs. Only section marks use it, and they also place it on
        /// the canvas.
        /// </summary>
        private Path sectionPath = new Path();

        /// <summary>
        /// Holds the thin-stroke figures for every kind, including the section mark's arrows; only
        /// the stubs go into sectionGeometry.
        /// </summary>
        private GeometryGroup geometry = new GeometryGroup();

        private GeometryGroup sectionGeometry = new GeometryGroup();

        private TextBlock textBlock = new TextBlock();

        /// <summary>
        /// Second copy of the section label, placed at the end point of a section mark.
        /// </summary>
        private TextBlock secondTextBlock = new TextBlock();

        private Control editControl;

        private ScaleTransform scaleTransform = new ScaleTransform();

        private RotateTransform rotateTransform = new RotateTransform();

        private TransformGroup transformGroup = new TransformGroup();

        private ScaleTransform textScaleTransform = new ScaleTransform();

        private RotateTransform textRotateTransform = new RotateTransform();

        private TransformGroup textTransformGroup = new TransformGroup();

        private ShapeKind kind;

        /// <summary>
        /// Direction the section arrows point. It also chooses the arrow wing layout and the label
        /// position for dimensions.
        /// </summary>
        private ArrowDirection direction;

        /// <summary>
        /// Side markers for leader and detour layouts. They start at -1, and a Build method sets
        /// them to 1 when the far point lies left of (or above) the near one. Multiplying offsets
        /// by them flips which way the layout extends.
        /// </summary>
        private int verticalSide = -1;

        private int horizontalSide = -1;

        /// <summary>
        /// Builds a section text: a label underlined at the point. Hover and click handlers go on
        /// both the path and the label.
        /// </summary>
        public AnnotationShape(Point point, string text)
        {
            this.startPoint = point;
            this.text = text;
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.fontSize;
            this.kind = ShapeKind.SectionText;
            this.path.MouseEnter += this.OnMouseEnter;
            this.path.MouseLeave += this.OnMouseLeave;
            this.path.MouseLeftButtonUp += this.OnMouseLeftButtonUp;
            this.textBlock.MouseEnter += this.OnMouseEnter;
            this.textBlock.MouseLeave += this.OnMouseLeave;
            this.textBlock.MouseLeftButtonUp += this.OnMouseLeftButtonUp;
        }

        /// <summary>
        /// Builds a weld mark: a leader from startPoint to endPoint, with a horizontal shelf
        /// carrying the label.
        /// </summary>
        public AnnotationShape(Point startPoint, Point endPoint, string text)
        {
            this.startPoint = startPoint;
            this.endPoint = endPoint;
            this.text = text;
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.fontSize;
            this.kind = ShapeKind.WeldMark;
            this.path.MouseEnter += this.OnMouseEnter;
            this.path.MouseLeave += this.OnMouseLeave;
            this.path.MouseLeftButtonUp += this.OnMouseLeftButtonUp;
            this.textBlock.MouseEnter += this.OnMouseEnter;
            this.textBlock.MouseLeave += this.OnMouseLeave;
            this.textBlock.MouseLeftButtonUp += this.OnMouseLeftButtonUp;
        }

        /// <summary>
        /// Builds a section mark whose arrows point in the given direction.
        /// </summary>
        public AnnotationShape(Point startPoint, Point endPoint, string text, ArrowDirection direction)
        {
            this.startPoint = startPoint;
            this.endPoint = endPoint;
            this.text = text;
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.fontSize;
            this.kind = ShapeKind.SectionMark;
            this.direction = direction;
            this.path.MouseEnter += this.OnMouseEnter;
            this.path.MouseLeave += this.OnMouseLeave;
            this.path.MouseLeftButtonUp += this.OnMouseLeftButtonUp;
            this.textBlock.MouseEnter += this.OnMouseEnter;
            this.textBlock.MouseLeave += this.OnMouseLeave;
            this.textBlock.MouseLeftButtonUp += this.OnMouseLeftButtonUp;
            // Up and Down arrows belong to a horizontal section line, and Left or Right to a
            // vertical one. DrawSectionMark recomputes this from whether the end points share an
            // X.
            switch (direction)
            {
                case ArrowDirection.Down:
                case ArrowDirection.Up:
                    this.isVertical = false;
                    break;
                default:
                    this.isVertical = true;
                    break;
            }
        }

        /// <summary>
        /// Builds a detour weld symbol. The center point is the corner where the leader turns, and
        /// isEquidistance removes the offset leg.
        /// </summary>
        public AnnotationShape(Point startPoint, Point endPoint, Point centerpoint, string text, bool isEquidistance = false)
        {
            this.startPoint = startPoint;
            this.endPoint = endPoint;
            this.centerPoint = centerpoint;
            this.text = text;
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.fontSize;
            this.kind = ShapeKind.DetourWeldSymbol;
            this.isEquidistance = isEquidistance;
            this.path.MouseEnter += this.OnMouseEnter;
            this.path.MouseLeave += this.OnMouseLeave;
            this.path.MouseLeftButtonUp += this.OnMouseLeftButtonUp;
            this.textBlock.MouseEnter += this.OnMouseEnter;
            this.textBlock.MouseLeave += this.OnMouseLeave;
            this.textBlock.MouseLeftButtonUp += this.OnMouseLeftButtonUp;
        }

        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            set
            {
                this.isActive = value;
            }
        }

        public double ScaleFactor
        {
            get
            {
                return this.scaleFactor;
            }
            set
            {
                this.scaleFactor = value;
            }
        }

        /// <summary>
        /// Scaling applies to the shape and its text together.
        /// </summary>
        public double Scale
        {
            get
            {
                return this.scale;
            }
            set
            {
                this.scale = value;
                this.scaleTransform.ScaleX = value;
                this.scaleTransform.ScaleY = value;
                this.textScaleTransform.ScaleX = value;
                this.textScaleTransform.ScaleY = value;
                // Hands the start point, the new scale and rotateCenter by reference to
                // ModifyTransPoint, which may rewrite rotateCenter. The rotate transform's own
                // center is set only by the RotateCenter setter.
                EC3.Data.Utils.ModifyTransPoint(this.startPoint, ref this.rotateCenter, this.scale);
            }
        }

        public double FontSize
        {
            get
            {
                return this.fontSize;
            }
            // The size kept for Draw, like the label size, includes the current font scale, as
            // FontScale's own setter keeps it. For example, 10 with a scale of 1.5 gives 15.
            set
            {
                this.fontSize = value * this.fontScale;
                this.textBlock.FontSize = this.fontSize;
            }
        }

        public double StrokeThickness
        {
            get
            {
                return this.strokeThickness;
            }
            set
            {
                this.strokeThickness = value;
            }
        }

        /// <summary>
        /// Setting text also left-aligns the label and centers it vertically within its layout
        /// slot.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
                this.textBlock.Text = value;
                this.textBlock.HorizontalAlignment = HorizontalAlignment.Left;
                this.textBlock.VerticalAlignment = VerticalAlignment.Center;
            }
        }

        public Point StartPoint
        {
            get
            {
                return this.startPoint;
            }
            set
            {
                this.startPoint = value;
            }
        }

        public Point EndPoint
        {
            get
            {
                return this.endPoint;
            }
            set
            {
                this.endPoint = value;
            }
        }

        public Point CenterPoint
        {
            get
            {
                return this.centerPoint;
            }
            set
            {
                this.centerPoint = value;
            }
        }

        /// <summary>
        /// Keeps the rotate transform's center in step with the stored point, so rotation pivots
        /// there from the next render on.
        /// </summary>
        public Point RotateCenter
        {
            get
            {
                return this.rotateCenter;
            }
            set
            {
                this.rotateCenter = value;
                this.rotateTransform.CenterX = value.X;
                this.rotateTransform.CenterY = value.Y;
            }
        }

        /// <summary>
        /// Draw methods overwrite this with rotateCenter, so a value set here lasts only until the
        /// next draw of a weld, section or detour shape.
        /// </summary>
        public Point TextRotateCenter
        {
            get
            {
                return this.textRotateCenter;
            }
            set
            {
                this.textRotateCenter = value;
            }
        }

        /// <summary>
        /// Moves the scale transform's pivot, which scaling of the path then grows from.
        /// </summary>
        public Point ScaleCenter
        {
            get
            {
                return this.scaleCenter;
            }
            set
            {
                this.scaleCenter = value;
                this.scaleTransform.CenterX = value.X;
                this.scaleTransform.CenterY = value.Y;
            }
        }

        public SolidColorBrush NormalBrush
        {
            get
            {
                return this.normalBrush;
            }
            set
            {
                this.normalBrush = value;
            }
        }

        public SolidColorBrush HighlightBrush
        {
            get
            {
                return this.highlightBrush;
            }
            set
            {
                this.highlightBrush = value;
            }
        }

        /// <summary>
        /// Setters are protected so only this type or derived types can swap the drawn elements;
        /// outside code gets the live instances.
        /// </summary>
        public Path SymbolPath
        {
            get
            {
                return this.path;
            }
            protected set
            {
                this.path = value;
            }
        }

        public GeometryGroup SymbolGeometry
        {
            get
            {
                return this.geometry;
            }
            protected set
            {
                this.geometry = value;
            }
        }

        public TextBlock LabelBlock
        {
            get
            {
                return this.textBlock;
            }
            protected set
            {
                this.textBlock = value;
            }
        }

        public Control EditControl
        {
            get
            {
                return this.editControl;
            }
            set
            {
                this.editControl = value;
            }
        }

        public ShapeKind Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                this.kind = value;
            }
        }

        public ArrowDirection Direction
        {
            get
            {
                return this.direction;
            }
            set
            {
                this.direction = value;
            }
        }

        /// <summary>
        /// Each assignment multiplies the stored size and the label's current size, so scales
        /// compound. From 12, setting 1.5 gives 18, and setting 1.5 again gives 27.
        /// </summary>
        public double FontScale
        {
            get
            {
                return this.fontScale;
            }
            set
            {
                this.fontScale = value;
                this.fontSize *= value;
                this.textBlock.FontSize = this.textBlock.FontSize * value;
            }
        }

        /// <summary>
        /// Renders the shape onto the canvas. Callers must have set the points and text for the
        /// current kind first.
        /// </summary>
        public void Draw(Canvas canvas)
        {
            // Clearing the geometries and transform groups before refilling them keeps repeated
            // draws from stacking old figures or duplicate transforms.
            this.geometry.Children.Clear();
            this.points = new EC3.Draw.EC3Collection<Point>();
            this.sectionGeometry.Children.Clear();
            this.transformGroup.Children.Clear();
            this.textTransformGroup.Children.Clear();
            this.path.Data = null;
            this.sectionPath.Data = null;
            this.path.Stroke = this.normalBrush;
            this.path.StrokeThickness = this.strokeThickness;
            // Rotation is added before scaling, so it is applied first and the scale then acts on
            // the rotated shape.
            this.transformGroup.Children.Add(this.rotateTransform);
            this.transformGroup.Children.Add(this.scaleTransform);
            this.textTransformGroup.Children.Add(this.textRotateTransform);
            this.textTransformGroup.Children.Add(this.textScaleTransform);

            // The kind picks both the layout method and the name tags that mark the path and label
            // for other code looking them up on the canvas.
            switch (this.kind)
            {
                case ShapeKind.WeldMark:
                    this.DrawWeldMark(canvas);
                    this.path.Tag = BraveRex.OldControls.ShapeNames.WeldMark;
                    this.textBlock.Tag = BraveRex.OldControls.ShapeNames.WeldText;
                    break;
                case ShapeKind.SectionText:
                    this.DrawSectionText(canvas);
                    this.path.Tag = BraveRex.OldControls.ShapeNames.SecLine;
                    this.textBlock.Tag = BraveRex.OldControls.ShapeNames.SecText;
                    // A section text is made inert, so hover and click do nothing for it.
                    this.isActive = false;
                    break;
                case ShapeKind.Dimension:
                    this.DrawDimension();
                    this.path.Tag = BraveRex.OldControls.ShapeNames.Dimmension;
                    this.textBlock.Tag = BraveRex.OldControls.ShapeNames.DimText;
                    break;
                case ShapeKind.SectionMark:
                    this.DrawSectionMark(canvas);
                    this.path.Tag = BraveRex.OldControls.ShapeNames.WeldMark;
                    this.textBlock.Tag = BraveRex.OldControls.ShapeNames.SecText;
                    this.sectionPath.Tag = BraveRex.OldControls.ShapeNames.SecLine;
                    this.secondTextBlock.Tag = BraveRex.OldControls.ShapeNames.SecText;
                    // A section mark adds its own thick stub path and second label here. They
                    // share the shape's transform groups, so they rotate and scale with it.
                    this.sectionPath.Data = this.sectionGeometry;
                    this.sectionPath.Stroke = this.normalBrush;
                    // Stubs are drawn three times as thick as the arrows and leader lines.
                    this.sectionPath.StrokeThickness = this.strokeThickness * 3.0;
                    this.sectionPath.RenderTransform = this.transformGroup;
                    this.secondTextBlock.RenderTransform = this.textTransformGroup;
                    this.isActive = false;
                    canvas.Children.Add(this.sectionPath);
                    canvas.Children.Add(this.secondTextBlock);
                    break;
                case ShapeKind.DetourWeldSymbol:
                    this.DrawDetourWeldSymbol(canvas);
                    this.path.Tag = BraveRex.OldControls.ShapeNames.WeldMark;
                    this.textBlock.Tag = BraveRex.OldControls.ShapeNames.WeldText;
                    break;
            }

            // Assigned after the switch so every kind, including the dimension, which never sets
            // it itself, renders its figures.
            this.path.Data = this.geometry;
            this.path.RenderTransform = this.transformGroup;
            this.textBlock.RenderTransform = this.textTransformGroup;
            canvas.Children.Add(this.path);
            canvas.Children.Add(this.textBlock);
        }

        /// <summary>
        /// Point layout from BuildDetourWeldPoints: 0 is the end nearer the center, 1 the farther
        /// end, 2 the center, 3 the offset near point 1, 4 the far end of the shelf, 5 to 7 the
        /// short two-stroke mark, and 8 the label anchor.
        /// </summary>
        private void DrawDetourWeldSymbol(Canvas canvas)
        {
            this.BuildDetourWeldPoints();
            this.geometry.Children.Add(new LineGeometry(this.points[0], this.points[2]));
            // With equidistance only the near leg reaches the center; otherwise the far end also
            // joins the center through the offset point 3.
            if (!this.isEquidistance)
            {
                this.geometry.Children.Add(new LineGeometry(this.points[1], this.points[3]));
                this.geometry.Children.Add(new LineGeometry(this.points[3], this.points[2]));
            }
            this.geometry.Children.Add(new LineGeometry(this.points[2], this.points[4]));
            this.geometry.Children.Add(new LineGeometry(this.points[5], this.points[6]));
            this.geometry.Children.Add(new LineGeometry(this.points[6], this.points[7]));
            this.path.Data = this.geometry;
            // The label's bottom-right corner is pinned at point 8. Canvas right and bottom are
            // measured from the far edges, so they are the canvas size minus the anchor's
            // coordinates.
            Canvas.SetBottom(this.textBlock, canvas.Height - this.points[8].Y);
            Canvas.SetRight(this.textBlock, canvas.Width - this.points[8].X);
            this.textBlock.Padding = new Thickness(5.0);
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.fontSize;
            this.textBlock.Foreground = Brushes.Black;
            // Records the shape's pivots for the text. The text transforms' own centers are not
            // set from these fields here.
            this.textScaleCenter.X = this.scaleCenter.X;
            this.textScaleCenter.Y = this.scaleCenter.Y;
            this.textRotateCenter.X = this.rotateCenter.X;
            this.textRotateCenter.Y = this.rotateCenter.Y;
        }

        /// <summary>
        /// Draws an elliptical arc from the end point back to the start point. Its radii are twice
        /// and once the distance between them, and the ellipse is rotated 90 degrees. It takes the
        /// small arc, sweeping clockwise and stroked.
        /// </summary>
        private void DrawDimension()
        {
            double radius = this.GetDistance(this.startPoint, this.endPoint);
            PathFigure figure = new PathFigure();
            PathGeometry pathGeometry = new PathGeometry();
            ArcSegment arcSegment = new ArcSegment(this.startPoint, new Size(radius * 2.0, radius), 90.0, false, SweepDirection.Clockwise, true);
            figure.StartPoint = this.endPoint;
            figure.Segments.Add(arcSegment);
            pathGeometry.Figures.Add(figure);
            this.geometry.Children.Add(pathGeometry);
            // The label is positioned by margin rather than canvas attached properties, at the
            // point GetTextPosition computes from the direction.
            Thickness margin = new Thickness(this.GetTextPosition().X, this.GetTextPosition().Y, 0.0, 0.0);
            this.textBlock.Margin = margin;
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.fontSize;
            this.textBlock.Foreground = Brushes.Black;
        }

        /// <summary>
        /// Draws a two-segment leader: start to end, then a shelf from end to point 2, which is as
        /// long as the label is wide.
        /// </summary>
        private void DrawWeldMark(Canvas canvas)
        {
            this.BuildWeldMarkPoints();
            this.geometry.Children.Add(new LineGeometry(this.points[0], this.points[1]));
            this.geometry.Children.Add(new LineGeometry(this.points[1], this.points[2]));
            this.path.Data = this.geometry;
            // The label sits on the shelf with its bottom at the elbow height. When the shelf runs
            // left (horizontalSide 1) its right edge is pinned at the elbow; otherwise its left
            // edge is.
            Canvas.SetBottom(this.textBlock, canvas.Height - this.points[1].Y);
            if (this.horizontalSide == 1)
            {
                Canvas.SetRight(this.textBlock, canvas.Width - this.points[1].X);
            }
            else
            {
                Canvas.SetLeft(this.textBlock, this.points[1].X);
            }
            this.textBlock.Text = this.text;
            this.textBlock.Padding = new Thickness(5.0);
            this.textBlock.FontSize = this.fontSize;
            this.textBlock.Foreground = Brushes.Black;
            this.textScaleCenter.X = this.scaleCenter.X;
            this.textScaleCenter.Y = this.scaleCenter.Y;
            this.textRotateCenter.X = this.rotateCenter.X;
            this.textRotateCenter.Y = this.rotateCenter.Y;
        }

        /// <summary>
        /// When the end points share an X the section line is vertical. Both labels then sit 35
        /// units beyond the ends, above the start and below the end, and Left arrows put them to
        /// the right of the line.
        /// </summary>
        private void DrawSectionMark(Canvas canvas)
        {
            if (this.startPoint.X == this.endPoint.X)
            {
                this.isVertical = true;
                // Sign 1 sends the start's stub up (or left) and -1 sends the end's stub down (or
                // right), so the two stubs extend away from each other.
                this.DrawSectionArrow(this.startPoint, 1);
                this.DrawSectionArrow(this.endPoint, -1);
                Canvas.SetTop(this.textBlock, this.startPoint.Y - (this.sectionLineLength - 5.0));
                Canvas.SetBottom(this.secondTextBlock, canvas.Height - (this.endPoint.Y + this.sectionLineLength - 5.0));
                if (this.Direction == ArrowDirection.Left)
                {
                    Canvas.SetLeft(this.textBlock, this.startPoint.X);
                    Canvas.SetLeft(this.secondTextBlock, this.endPoint.X);
                }
                else
                {
                    Canvas.SetRight(this.textBlock, canvas.Width - this.startPoint.X);
                    Canvas.SetRight(this.secondTextBlock, canvas.Width - this.endPoint.X);
                }
            }
            else
            {
                this.isVertical = false;
                this.DrawSectionArrow(this.startPoint, 1);
                this.DrawSectionArrow(this.endPoint, -1);
                // Horizontal case: the first label's left edge is 35 left of the start, and the
                // second label's right edge is 35 right of the end. Down arrows place both labels
                // above the line; otherwise they hang below it.
                Canvas.SetLeft(this.textBlock, this.startPoint.X - (this.sectionLineLength - 5.0));
                Canvas.SetRight(this.secondTextBlock, canvas.Width - (this.endPoint.X + this.sectionLineLength - 5.0));
                if (this.Direction == ArrowDirection.Down)
                {
                    Canvas.SetBottom(this.textBlock, canvas.Height - this.startPoint.Y);
                    Canvas.SetBottom(this.secondTextBlock, canvas.Height - this.endPoint.Y);
                }
                else
                {
                    Canvas.SetTop(this.textBlock, this.startPoint.Y);
                    Canvas.SetTop(this.secondTextBlock, this.endPoint.Y);
                }
            }
            // Both labels show the same text, with a smaller padding than the weld labels.
            this.textBlock.Text = this.text;
            this.textBlock.Padding = new Thickness(3.0);
            this.textBlock.FontSize = this.fontSize;
            this.textBlock.Foreground = Brushes.Black;
            this.secondTextBlock.Text = this.text;
            this.secondTextBlock.Padding = new Thickness(3.0);
            this.secondTextBlock.FontSize = this.fontSize;
            this.secondTextBlock.Foreground = Brushes.Black;
            this.textScaleCenter.X = this.scaleCenter.X;
            this.textScaleCenter.Y = this.scaleCenter.Y;
            this.textRotateCenter.X = this.rotateCenter.X;
            this.textRotateCenter.Y = this.rotateCenter.Y;
        }

        /// <summary>
        /// Underlines the label with a line twice the text's measured width, centered on the start
        /// point. The label's left edge sits at the line's left end, with its bottom on the line.
        /// For example, start (100,50) and width 30 give a line from (70,50) to (130,50).
        /// </summary>
        private void DrawSectionText(Canvas canvas)
        {
            double width = 0.0;
            double height = 0.0;
            // The width comes from measuring the label before its text and size are reassigned
            // below.
            EC3.Data.Utils.GetTextBlockSize(this.textBlock, ref width, ref height);
            Point left = new Point(this.startPoint.X - width, this.startPoint.Y);
            Point right = new Point(this.startPoint.X + width, this.startPoint.Y);
            this.geometry.Children.Add(new LineGeometry(left, right));
            Canvas.SetLeft(this.textBlock, left.X);
            Canvas.SetBottom(this.textBlock, canvas.Height - left.Y);
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.fontSize;
            this.textBlock.Foreground = Brushes.Black;
        }

        /// <summary>
        /// Adds one end of a section mark: a stub into sectionGeometry, then an arrow whose shaft
        /// runs sideways from the stub's end. Example: vertical, start (100,50), sign 1, Left: stub
        /// to (100,10), shaft from (140,10) to (100,10), wings at (110,5) and (110,15).
        /// </summary>
        private void DrawSectionArrow(Point point, int sign)
        {
            if (this.isVertical)
            {
                this.sectionGeometry.Children.Add(new LineGeometry(point, new Point(point.X, point.Y - this.sectionLineLength * sign)));
                Point arrowTip = new Point(point.X, point.Y - this.sectionLineLength * sign);
                Point arrowStart;
                if (this.Direction == ArrowDirection.Left)
                {
                    // For Left the shaft starts on the right so the head at the stub end points
                    // left; any other direction mirrors it.
                    arrowStart = new Point(point.X + this.sectionLineLength, point.Y - this.sectionLineLength * sign);
                }
                else
                {
                    arrowStart = new Point(point.X - this.sectionLineLength, point.Y - this.sectionLineLength * sign);
                }
                this.DrawArrow(arrowStart, arrowTip);
            }
            else
            {
                // Horizontal line: the stub runs along X. For Up the shaft starts below the tip so
                // the head points up; otherwise it starts above and points down.
                this.sectionGeometry.Children.Add(new LineGeometry(point, new Point(point.X - this.sectionLineLength * sign, point.Y)));
                Point arrowTip = new Point(point.X - this.sectionLineLength * sign, point.Y);
                Point arrowStart;
                if (this.Direction == ArrowDirection.Up)
                {
                    arrowStart = new Point(point.X - this.sectionLineLength * sign, point.Y + this.sectionLineLength);
                }
                else
                {
                    arrowStart = new Point(point.X - this.sectionLineLength * sign, point.Y - this.sectionLineLength);
                }
                this.DrawArrow(arrowStart, arrowTip);
            }
        }

        /// <summary>
        /// Euclidean distance; for example (0,0) to (3,4) is 5.
        /// </summary>
        private double GetDistance(Point p1, Point p2)
        {
            return Math.Sqrt(Math.Pow(p1.X - p2.X, 2.0) + Math.Pow(p1.Y - p2.Y, 2.0));
        }

        /// <summary>
        /// Fills points 0 to 2 for a weld mark and sets the side markers. Example: start (100,100),
        /// end (60,80), label width 30: end is left of and above the start, so both sides become 1
        /// and point 2 is (30,80). With end (140,80) horizontalSide keeps its value, -1 on a fresh
        /// shape, and point 2 is (170,80).
        /// </summary>
        private void BuildWeldMarkPoints()
        {
            double width = 0.0;
            double height = 0.0;
            EC3.Data.Utils.GetTextBlockSize(this.textBlock, ref width, ref height);
            this.points.Add(this.startPoint);
            this.points.Add(this.endPoint);
            if (this.points[1].X < this.points[0].X)
            {
                this.horizontalSide = 1;
            }
            if (this.points[1].Y < this.points[0].Y)
            {
                this.verticalSide = 1;
            }
            this.points.Add(new Point(this.points[1].X - width * this.horizontalSide, this.points[1].Y));
        }

        private void BuildDetourWeldPoints()
        {
            // Orders the ends so index 0 is nearer the center and index 1 farther. On a tie the
            // end point goes first.
            if (this.GetDistance(this.centerPoint, this.startPoint) < this.GetDistance(this.centerPoint, this.endPoint))
            {
                this.points.Add(this.startPoint);
                this.points.Add(this.endPoint);
            }
            else
            {
                this.points.Add(this.endPoint);
                this.points.Add(this.startPoint);
            }
            this.points.Add(this.centerPoint);
            // The side markers compare the center with the far end, so the shelf and offset extend
            // away from the far end's side.
            if (this.points[2].X < this.points[1].X)
            {
                this.horizontalSide = 1;
            }
            if (this.points[2].Y < this.points[1].Y)
            {
                this.verticalSide = 1;
            }

            // Point 3 is the far end shifted 10 units along each side marker. Example: far end
            // (150,150), center (200,100): horizontalSide stays -1 on a fresh shape and
            // verticalSide becomes 1, so point 3 is (160,160).
            Point point = new Point(this.points[1].X, this.points[1].Y);
            point.X -= 10 * this.horizontalSide;
            point.Y += 10 * this.verticalSide;
            this.points.Add(new Point(point.X, point.Y));

            double width = 0.0;
            double height = 0.0;
            EC3.Data.Utils.GetTextBlockSize(this.textBlock, ref width, ref height);
            // The shelf reaches 20 past the label's width. Continuing the example with width 40,
            // point 4 is (260,100) and point 5 is (220,100).
            double offset = 20.0 + width;

            point = new Point(this.points[2].X, this.points[2].Y);
            point.X -= offset * this.horizontalSide;
            this.points.Add(new Point(point.X, point.Y));

            point = new Point(this.points[2].X, this.points[2].Y);
            point.X -= 20 * this.horizontalSide;
            this.points.Add(new Point(point.X, point.Y));

            // Points 6 and 7 form the short mark at point 5: 10 up, then 10 to the right, giving
            // (220,90) and (230,90) in the example.
            point = new Point(this.points[5].X, this.points[5].Y);
            point.Y -= ArrowLength;
            this.points.Add(new Point(point.X, point.Y));

            point = new Point(this.points[5].X, this.points[5].Y);
            point.X += ArrowLength;
            this.points.Add(new Point(point.X, point.Y));

            // Point 8, 5 left and 5 up from point 5, is the label's bottom-right anchor: (215,95)
            // in the example.
            point = new Point(this.points[5].X, this.points[5].Y);
            point.X -= 5.0;
            point.Y -= 5.0;
            this.points.Add(new Point(point.X, point.Y));
        }

        /// <summary>
        /// Returns the label's top-left for a dimension. Right puts the label's right edge at the
        /// start; Down and Up center it over the midpoint of a horizontal run whose length equals
        /// the start-to-end distance; Left starts it at the end point. Example for Down: start
        /// (100,50), distance 80, width 20 gives (130,55); for Up the Y becomes 70. Any other
        /// direction returns (0,0).
        /// </summary>
        private Point GetTextPosition()
        {
            Point point = default(Point);
            double width = 0.0;
            double height = 0.0;
            EC3.Data.Utils.GetTextBlockSize(this.textBlock, ref width, ref height);
            double length = this.GetDistance(this.startPoint, this.endPoint);
            switch (this.direction)
            {
                case ArrowDirection.Right:
                    point.X = this.startPoint.X - width;
                    point.Y = this.startPoint.Y + 5.0;
                    break;
                case ArrowDirection.Down:
                    point.X = this.startPoint.X + length / 2.0 - width / 2.0;
                    point.Y = this.startPoint.Y + 5.0;
                    break;
                case ArrowDirection.Up:
                    point.X = this.startPoint.X + length / 2.0 - width / 2.0;
                    point.Y = this.startPoint.Y + length / 4.0;
                    break;
                case ArrowDirection.Left:
                    point.X = this.endPoint.X;
                    point.Y = this.endPoint.Y + 5.0;
                    break;
            }
            return new Point(point.X, point.Y);
        }

        /// <summary>
        /// Draws a shaft from point1 to point2 and two wings at point2. The wings sit 10 back along
        /// the direction and 5 to either side. The wing side comes from the shape's direction, not
        /// from the shaft's own slope.
        /// </summary>
        private void DrawArrow(Point point1, Point point2)
        {
            Point wing1;
            Point wing2;
            switch (this.direction)
            {
                case ArrowDirection.Down:
                    wing1 = new Point(point2.X + 5.0, point2.Y - ArrowLength);
                    wing2 = new Point(point2.X - 5.0, point2.Y - ArrowLength);
                    break;
                case ArrowDirection.Up:
                    wing1 = new Point(point2.X - 5.0, point2.Y + ArrowLength);
                    wing2 = new Point(point2.X + 5.0, point2.Y + ArrowLength);
                    break;
                case ArrowDirection.Left:
                    wing1 = new Point(point2.X + ArrowLength, point2.Y - 5.0);
                    wing2 = new Point(point2.X + ArrowLength, point2.Y + 5.0);
                    break;
                // Right, and any other value, puts the wings to the left of the tip, so the head
                // points right.
                default:
                    wing1 = new Point(point2.X - ArrowLength, point2.Y - 5.0);
                    wing2 = new Point(point2.X - ArrowLength, point2.Y + 5.0);
                    break;
            }
            LineGeometry line = new LineGeometry(point1, point2);
            this.geometry.Children.Add(line);
            this.geometry.Children.Add(new LineGeometry(point2, wing1));
            this.geometry.Children.Add(new LineGeometry(point2, wing2));
        }

        /// <summary>
        /// Highlights the stroke and label together, so hovering either one lights the whole shape.
        /// </summary>
        private void OnMouseEnter(object sender, MouseEventArgs e)
        {
            if (this.isActive)
            {
                this.path.Stroke = this.highlightBrush;
                this.textBlock.Foreground = this.highlightBrush;
            }
        }

        private void OnMouseLeave(object sender, MouseEventArgs e)
        {
            if (this.isActive)
            {
                // Leaving restores the stroke to the normal brush but the label to plain black,
                // whatever the normal brush is.
                this.path.Stroke = this.normalBrush;
                this.textBlock.Foreground = Brushes.Black;
            }
        }

        /// <summary>
        /// Clicks do nothing unless the shape is active and an edit control is attached. Otherwise
        /// the control takes focus before any type-specific step.
        /// </summary>
        private void OnMouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            if (!this.isActive || this.editControl == null)
            {
                return;
            }
            this.editControl.Focus();
            // Picks the follow-up by the control's runtime type name. When it matches the first
            // string the control is treated as a TextBox and its text selected. When it matches
            // the second, it is treated as a ComboBox and made focusable. Any other type only gets
            // focus.
            if (this.editControl.GetType().Name.CompareTo(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(22286)) == 0)
            {
                ((TextBox)this.editControl).SelectAll();
            }
            else if (this.editControl.GetType().Name.CompareTo(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(22304)) == 0)
            {
                ((ComboBox)this.editControl).Focusable = true;
            }
        }
    }
}
