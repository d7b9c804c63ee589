/*
 * Builds WPF annotation marks and draws them on a Canvas: weld symbols, leader descriptions with
 * underlines, section cut markers and labels, and angle arcs. The constructor that is called,
 * chosen by how many points it gets, fixes the mark type. Draw clears the reused geometry and
 * transform groups, then hands off by type to a drawing method. That method computes points into
 * the shared points list and markGeom and places the TextBlock with Canvas attached properties.
 * Draw then adds the path and text to the canvas. Rotation and scale live in shared transform
 * objects that the properties change in place, and mouse handlers on the path and text recolor the
 * mark while it is sensitive.
 */
namespace BraveRex.OldControls
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;

    public partial class Marks : IDraw
    {
        /// <summary>
        /// Length of each arrowhead wing along the shaft, and of the two flag strokes
        /// CalcWeldPoints adds at the weld's text end.
        /// </summary>
        private const double ArrowLength = 10d;
        /// <summary>
        /// Gates all three mouse handlers. Constructors set it true, but Draw turns it off for
        /// SectionDesc and Section marks, so those ignore hover and clicks even after IsSensitive
        /// is set back to true and Draw runs again.
        /// </summary>
        private bool isSensitive;
        /// <summary>
        /// Chosen from viewSide by the Section constructor. DrawSection overwrites it from the
        /// coordinates of p1 and p2 before AddSectionArrow reads it.
        /// </summary>
        private bool verticalSection;
        /// <summary>
        /// Weld-only flag; when true, DrawWeld skips the two strokes through points[3], leaving the
        /// leader, the text line and the flag.
        /// </summary>
        private bool adin;
        private double rotationAngle;
        private double scaleFactor;
        private double textSize;
        private double textScale;
        private double strokeThickness;
        private double markLength;
        private string text;
        private Point p1;
        private Point p2;
        private Point p3;
        private Point transformOrigin;
        private Point textTransformOrigin;
        private Point scaleTransOrigin;
        private Point textScaleOrigin;
        /// <summary>
        /// Scratch list that CalcWeldPoints and CalcDescriptionPoints clear and refill on each
        /// draw. The drawing methods index it by fixed position, so the order in which points are
        /// added matters.
        /// </summary>
        private EC3Collection<Point> points;
        private SolidColorBrush strokeColor;
        private SolidColorBrush selectedColor;
        private Path markPath;
        /// <summary>
        /// Holds the thick cut lines of a Section mark. Its arrows go into markPath, so the two
        /// parts can use different stroke widths.
        /// </summary>
        private Path sectionPath;
        private GeometryGroup markGeom;
        private GeometryGroup sectionGeom;
        private TextBlock textBlock;
        private TextBlock sectionTextBlock;
        private Control textBoxControl;
        private ScaleTransform scaleTransform;
        private RotateTransform rotateTransform;
        /// <summary>
        /// Rotate-then-scale group, rebuilt by each Draw from the same two transform objects.
        /// markPath and, for sections, sectionPath share it, so rotation and scale changes apply to
        /// both.
        /// </summary>
        private TransformGroup markTransform;
        private ScaleTransform textScaleTransform;
        private RotateTransform textRotateTransform;
        private TransformGroup textTransform;
        private MType markType;
        private Position textPosition;
        /// <summary>
        /// Sign multipliers of -1 or +1 used to mirror offsets left/right and up/down, depending on
        /// where the endpoint lies relative to the corner point.
        /// </summary>
        private int yDirection;
        private int xDirection;

        /// <summary>
        /// With a single point the mark is a SectionDesc: a line centered on p1 with the text
        /// resting above it. Defaults are assigned before Initialize(this) runs, while the point,
        /// text and type are assigned after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Marks(Point p1, string text)
        {
            this.isSensitive = true;
            this.rotationAngle = 0;
            this.scaleFactor = 1;
            this.textSize = 12;
            this.textScale = 1;
            this.strokeThickness = 1;
            this.markLength = 40;
            this.points = new EC3Collection<Point>();
            this.strokeColor = Brushes.Black;
            this.selectedColor = Brushes.Red;
            this.markPath = new Path();
            this.sectionPath = new Path();
            this.markGeom = new GeometryGroup();
            this.sectionGeom = new GeometryGroup();
            this.textBlock = new TextBlock();
            this.sectionTextBlock = new TextBlock();
            this.scaleTransform = new ScaleTransform();
            this.rotateTransform = new RotateTransform();
            this.markTransform = new TransformGroup();
            this.textScaleTransform = new ScaleTransform();
            this.textRotateTransform = new RotateTransform();
            this.textTransform = new TransformGroup();
            this.yDirection = -1;
            this.xDirection = -1;
            Initialize(this);
            this.p1 = p1;
            this.text = text;
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.textSize;
            this.markType = MType.SectionDesc;
            // Handlers go on both the path and the text block, so hovering or clicking either one
            // highlights or activates the whole mark.
            this.markPath.MouseEnter += this.OnMarkMouseEnter;
            this.markPath.MouseLeave += this.OnMarkMouseLeave;
            this.markPath.MouseLeftButtonUp += this.OnMarkMouseLeftButtonUp;
            this.textBlock.MouseEnter += this.OnMarkMouseEnter;
            this.textBlock.MouseLeave += this.OnMarkMouseLeave;
            this.textBlock.MouseLeftButtonUp += this.OnMarkMouseLeftButtonUp;
        }
        /// <summary>
        /// With two points the mark is a Description: a leader from p1 to p2, then a horizontal
        /// underline under the text whose length equals the measured text width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Marks(Point p1, Point p2, string text)
        {
            this.isSensitive = true;
            this.rotationAngle = 0;
            this.scaleFactor = 1;
            this.textSize = 12;
            this.textScale = 1;
            this.strokeThickness = 1;
            this.markLength = 40;
            this.points = new EC3Collection<Point>();
            this.strokeColor = Brushes.Black;
            this.selectedColor = Brushes.Red;
            this.markPath = new Path();
            this.sectionPath = new Path();
            this.markGeom = new GeometryGroup();
            this.sectionGeom = new GeometryGroup();
            this.textBlock = new TextBlock();
            this.sectionTextBlock = new TextBlock();
            this.scaleTransform = new ScaleTransform();
            this.rotateTransform = new RotateTransform();
            this.markTransform = new TransformGroup();
            this.textScaleTransform = new ScaleTransform();
            this.textRotateTransform = new RotateTransform();
            this.textTransform = new TransformGroup();
            this.yDirection = -1;
            this.xDirection = -1;
            Initialize(this);
            this.p1 = p1;
            this.p2 = p2;
            this.text = text;
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.textSize;
            this.markType = MType.Description;
            this.markPath.MouseEnter += this.OnMarkMouseEnter;
            this.markPath.MouseLeave += this.OnMarkMouseLeave;
            this.markPath.MouseLeftButtonUp += this.OnMarkMouseLeftButtonUp;
            this.textBlock.MouseEnter += this.OnMarkMouseEnter;
            this.textBlock.MouseLeave += this.OnMarkMouseLeave;
            this.textBlock.MouseLeftButtonUp += this.OnMarkMouseLeftButtonUp;
        }
        /// <summary>
        /// Two points plus a side make a Section mark. viewSide becomes TextPosition, which later
        /// decides the side on which arrows and labels appear and how arrowheads are oriented.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Marks(Point p1, Point p2, string text, Position viewSide)
        {
            this.isSensitive = true;
            this.rotationAngle = 0;
            this.scaleFactor = 1;
            this.textSize = 12;
            this.textScale = 1;
            this.strokeThickness = 1;
            this.markLength = 40;
            this.points = new EC3Collection<Point>();
            this.strokeColor = Brushes.Black;
            this.selectedColor = Brushes.Red;
            this.markPath = new Path();
            this.sectionPath = new Path();
            this.markGeom = new GeometryGroup();
            this.sectionGeom = new GeometryGroup();
            this.textBlock = new TextBlock();
            this.sectionTextBlock = new TextBlock();
            this.scaleTransform = new ScaleTransform();
            this.rotateTransform = new RotateTransform();
            this.markTransform = new TransformGroup();
            this.textScaleTransform = new ScaleTransform();
            this.textRotateTransform = new RotateTransform();
            this.textTransform = new TransformGroup();
            this.yDirection = -1;
            this.xDirection = -1;
            Initialize(this);
            this.p1 = p1;
            this.p2 = p2;
            this.text = text;
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.textSize;
            this.markType = MType.Section;
            this.textPosition = viewSide;
            this.markPath.MouseEnter += this.OnMarkMouseEnter;
            this.markPath.MouseLeave += this.OnMarkMouseLeave;
            this.markPath.MouseLeftButtonUp += this.OnMarkMouseLeftButtonUp;
            this.textBlock.MouseEnter += this.OnMarkMouseEnter;
            this.textBlock.MouseLeave += this.OnMarkMouseLeave;
            this.textBlock.MouseLeftButtonUp += this.OnMarkMouseLeftButtonUp;
            // CenterUp and CenterDown describe a horizontal cut, and Left or Right a vertical one.
            // DrawSection later recomputes this from whether p1 and p2 share an X coordinate.
            switch(viewSide)
            {
                case Position.CenterUp:
                case Position.CenterDown:
                    this.verticalSection = false;
                    break;
                default:
                    this.verticalSection = true;
                    break;
            }
        }
        /// <summary>
        /// Three points make a Weld mark: p3 is the corner where the leader meets the text line.
        /// Whichever of p1 and p2 is nearer to p3 is drawn straight to it, and adin drops the
        /// strokes to the other point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Marks(Point p1, Point p2, Point p3, string text, bool adin = false)
        {
            this.isSensitive = true;
            this.rotationAngle = 0;
            this.scaleFactor = 1;
            this.textSize = 12;
            this.textScale = 1;
            this.strokeThickness = 1;
            this.markLength = 40;
            this.points = new EC3Collection<Point>();
            this.strokeColor = Brushes.Black;
            this.selectedColor = Brushes.Red;
            this.markPath = new Path();
            this.sectionPath = new Path();
            this.markGeom = new GeometryGroup();
            this.sectionGeom = new GeometryGroup();
            this.textBlock = new TextBlock();
            this.sectionTextBlock = new TextBlock();
            this.scaleTransform = new ScaleTransform();
            this.rotateTransform = new RotateTransform();
            this.markTransform = new TransformGroup();
            this.textScaleTransform = new ScaleTransform();
            this.textRotateTransform = new RotateTransform();
            this.textTransform = new TransformGroup();
            this.yDirection = -1;
            this.xDirection = -1;
            Initialize(this);
            this.p1 = p1;
            this.p2 = p2;
            this.p3 = p3;
            this.text = text;
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.textSize;
            this.markType = MType.Weld;
            this.adin = adin;
            this.markPath.MouseEnter += this.OnMarkMouseEnter;
            this.markPath.MouseLeave += this.OnMarkMouseLeave;
            this.markPath.MouseLeftButtonUp += this.OnMarkMouseLeftButtonUp;
            this.textBlock.MouseEnter += this.OnMarkMouseEnter;
            this.textBlock.MouseLeave += this.OnMarkMouseLeave;
            this.textBlock.MouseLeftButtonUp += this.OnMarkMouseLeftButtonUp;
        }
        /// <summary>
        /// Each call clears the geometry groups and transform groups before rebuilding, so
        /// redrawing does not pile up old figures or duplicate transforms. It then adds the
        /// elements to the canvas given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Draw(Canvas canvas)
        {
            this.markGeom.Children.Clear();
            this.sectionGeom.Children.Clear();
            this.markTransform.Children.Clear();
            this.textTransform.Children.Clear();
            this.markPath.Data = null;
            this.sectionPath.Data = null;
            // Stroke is reset from strokeColor here, which also clears any hover highlight left on
            // the path; thickness changes take effect only at this point.
            this.markPath.Stroke = this.strokeColor;
            this.markPath.StrokeThickness = this.strokeThickness;
            // Rotation is added before scale, so the rotation is applied first and the scale
            // second, each about its own center.
            this.markTransform.Children.Add(this.rotateTransform);
            this.markTransform.Children.Add(this.scaleTransform);
            this.textTransform.Children.Add(this.textRotateTransform);
            this.textTransform.Children.Add(this.textScaleTransform);

            // No constructor sets Angle, so that branch is reached only after MarkType has been
            // assigned through the property.
            switch(this.markType) {
                case MType.Weld:
                    this.DrawWeld(canvas);
                    this.markPath.Tag = ShapeNames.WeldMark;
                    this.textBlock.Tag = ShapeNames.WeldText;
                    break;
                case MType.SectionDesc:
                    this.DrawSectionDesc(canvas);
                    this.markPath.Tag = ShapeNames.SecLine;
                    this.textBlock.Tag = ShapeNames.SecText;
                    // Section description marks stay inert: hover does not recolor them and clicks
                    // do not focus TextBoxControl.
                    this.isSensitive = false;
                    break;
                case MType.Description:
                    this.DrawDescription(canvas);
                    this.markPath.Tag = ShapeNames.WeldMark;
                    this.textBlock.Tag = ShapeNames.WeldText;
                    break;
                case MType.Section:
                    this.DrawSection(canvas);
                    this.markPath.Tag = ShapeNames.WeldMark;
                    this.textBlock.Tag = ShapeNames.SecText;
                    this.sectionPath.Tag = ShapeNames.SecLine;
                    this.sectionTextBlock.Tag = ShapeNames.SecText;
                    // Cut lines are drawn at three times the stroke thickness and share
                    // markTransform, so they rotate and scale with the arrows.
                    this.sectionPath.Data = this.sectionGeom;
                    this.sectionPath.Stroke = this.strokeColor;
                    this.sectionPath.StrokeThickness = this.strokeThickness * 3;
                    this.sectionPath.RenderTransform = this.markTransform;
                    this.isSensitive = false;
                    // The section path and second label are added before markPath and textBlock,
                    // so with equal ZIndex they render underneath them.
                    canvas.Children.Add(this.sectionPath);
                    canvas.Children.Add(this.sectionTextBlock);
                    break;
                case MType.Angle:
                    this.DrawAngle();
                    this.markPath.Tag = ShapeNames.Dimmension;
                    this.textBlock.Tag = ShapeNames.DimText;
                    break;
            }
            // Set after the switch because Data was cleared above, and the Angle branch does not
            // assign it itself.
            this.markPath.Data = this.markGeom;
            this.markPath.RenderTransform = this.markTransform;
            this.textBlock.RenderTransform = this.textTransform;
            canvas.Children.Add(this.markPath);
            canvas.Children.Add(this.textBlock);
        }
        #region Properties
        public bool IsSensitive
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isSensitive;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isSensitive = value;
            }
        }
        public double RotationAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return rotationAngle;
            }
            // One angle drives both the mark's and the text's rotate transforms, so path and label
            // turn together; each rotates about its own center, which is set separately.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                rotationAngle = value;
                this.rotateTransform.Angle = value;
                this.textRotateTransform.Angle = value;
            }
        }
        public double ScaleFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return scaleFactor;
            }
            // Writes the same factor to both axes of the mark and text scale transforms. It then
            // has DrawCanvasUtils.ModifyTransPoint recompute transformOrigin from p1 and the new
            // factor, writing the field directly rather than through TransformOrigin, so the
            // rotate center is not updated here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.scaleFactor = value;
                this.scaleTransform.ScaleX = value;
                this.scaleTransform.ScaleY = value;
                this.textScaleTransform.ScaleX = value;
                this.textScaleTransform.ScaleY = value;
                DrawCanvasUtils.ModifyTransPoint(this.p1, ref this.transformOrigin, this.scaleFactor);
            }
        }
        public double TextSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textSize;
            }
            // Font size becomes value times textScale, so 12 with a textScale of 1.5 gives 18. The
            // drawing methods set FontSize back to textSize on the next Draw.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.textSize = value;
                this.TextBlock.FontSize = value * this.textScale;
            }
        }
        public double StrockeThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return strokeThickness;
            }
            // Only stored; the path picks it up on the next Draw, and section cut lines use three
            // times this value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.strokeThickness = value;
            }
        }
        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return text;
            }
            // Updates the visible TextBlock at once. Layout-based sizes used by the weld,
            // description and section-description drawing are taken from it at the next Draw.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                text = value;
                this.TextBlock.Text = value;
                this.TextBlock.HorizontalAlignment = HorizontalAlignment.Left;
                this.TextBlock.VerticalAlignment = VerticalAlignment.Center;
            }
        }
        /// <summary>
        /// קודקוד ראשון
        /// </summary>
        public Point P1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return p1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                p1 = value;
            }
        }
        /// <summary>
        /// קודקוד שני
        /// </summary>
        public Point P2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return p2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                p2 = value;
            }
        }
        /// <summary>
        /// קודקוד שלישי
        /// </summary>
        public Point P3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return p3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                p3 = value;
            }
        }
        public Point TransformOrigin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return transformOrigin;
            }
            // Sets only the rotate transform's center; the scale center comes from
            // ScaleTransOrigin.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.transformOrigin = value;
                this.rotateTransform.CenterX = value.X;
                this.rotateTransform.CenterY = value.Y;
            }
        }
        public Point TextTransformOrigin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textTransformOrigin;
            }
            // Only stored here. The drawing methods copy transformOrigin into this field instead
            // of reading it, and it is not applied to textRotateTransform.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.textTransformOrigin = value;
            }
        }
        public Point ScaleTransOrigin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return scaleTransOrigin;
            }
            // Sets the center the mark scales about; the text scale transform's center is not
            // changed.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.scaleTransOrigin = value;
                this.scaleTransform.CenterX = value.X;
                this.scaleTransform.CenterY = value.Y;
            }
        }
        public SolidColorBrush StrokeColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return strokeColor;
            }
            // Applied to the path on Draw and restored on mouse leave. Text foreground returns to
            // black rather than to this color.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.strokeColor = value;
            }
        }
        public SolidColorBrush SelectedColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return selectedColor;
            }
            // Brush used for both path and text while the pointer is over a sensitive mark.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.selectedColor = value;
            }
        }

        public Path MarkPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.markPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                this.markPath = value;
            }
        }
        public GeometryGroup MarkGeom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.markGeom;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                this.markGeom = value;
            }
        }
        public TextBlock TextBlock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.textBlock;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                this.textBlock = value;
            }
        }
        /// <summary>
        /// Control that receives focus when a sensitive mark is clicked; while null, clicks do
        /// nothing.
        /// </summary>
        public Control TextBoxControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.textBoxControl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.textBoxControl = value;
            }
        }
        public MType MarkType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return markType;
            }
            // Changing the type takes effect only on the next Draw. It is the only way to reach
            // Angle drawing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                markType = value;
            }
        }
        public Position TextPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textPosition;
            }
            // Used by GetAngleTextPosition, AddSectionArrow, AddArrowHead and DrawSection to
            // choose placement and orientation.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textPosition = value;
            }
        }
        public double TextScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textScale;
            }
            // Multiplies both textSize and the current font size, so each assignment compounds:
            // starting from 12, setting 2 and then 2 again gives 48.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.textScale = value;
                this.textSize *= value;
                TextBlock block = textBlock;
                block.FontSize = block.FontSize * value;
            }
        }
        #endregion
        #region Immediate drawing methods
        /// <summary>
        /// CalcWeldPoints leaves nine points: 0 is the endpoint nearer p3, 1 the farther one, 2 is
        /// p3, 3 sits 10 units diagonally from 1, 4 ends the text line, 5 to 7 form the flag and 8
        /// anchors the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawWeld(Canvas canvas)
        {
            this.CalcWeldPoints();
            this.markGeom.Children.Add(new LineGeometry(this.points[0], this.points[2]));
            if(!this.adin)
            {
                this.markGeom.Children.Add(new LineGeometry(this.points[1], this.points[3]));
                this.markGeom.Children.Add(new LineGeometry(this.points[3], this.points[2]));
            }
            this.markGeom.Children.Add(new LineGeometry(this.points[2], this.points[4]));
            this.markGeom.Children.Add(new LineGeometry(this.points[5], this.points[6]));
            this.markGeom.Children.Add(new LineGeometry(this.points[6], this.points[7]));
            this.markPath.Data = this.markGeom;
            // Bottom and Right are measured from the far edges, so these place the text's
            // bottom-right corner at points[8]. This needs the canvas Height and Width to be set.
            this.textBlock.SetValue(Canvas.BottomProperty, canvas.Height - this.points[8].Y);
            this.textBlock.SetValue(Canvas.RightProperty, canvas.Width - this.points[8].X);
            this.textBlock.Padding = new Thickness(5);
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.textSize;
            this.textBlock.Foreground = Brushes.Black;
            this.textScaleOrigin.X = this.scaleTransOrigin.X;
            this.textScaleOrigin.Y = this.scaleTransOrigin.Y;
            this.textTransformOrigin.X = this.transformOrigin.X;
            this.textTransformOrigin.Y = this.transformOrigin.Y;
        }
        /// <summary>
        /// The arc runs from p2 to p1 on an ellipse whose radii are twice and once the p1-p2
        /// distance, rotated 90 degrees, taking the small clockwise arc. For p1 (0,0) and p2
        /// (30,40) the distance is 50, giving radii 100 and 50.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawAngle()
        {
            double radius = this.Distance(this.p1, this.p2);
            PathFigure figure = new PathFigure();
            PathGeometry geometry = new PathGeometry();
            ArcSegment arc = new ArcSegment(this.p1, new Size(radius * 2d, radius), 90d, false, SweepDirection.Clockwise, true);
            figure.StartPoint = this.p2;
            figure.Segments.Add(arc);
            geometry.Figures.Add(figure);
            this.markGeom.Children.Add(geometry);
            // The text is placed by Margin rather than Canvas attached properties.
            // GetAngleTextPosition is evaluated twice, and each call measures the text again.
            this.textBlock.Margin = new Thickness(this.GetAngleTextPosition().X, this.GetAngleTextPosition().Y, 0, 0);
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.textSize;
            this.textBlock.Foreground = Brushes.Black;
        }
        /// <summary>
        /// Draws p1 to p2 and then the underline from p2 to points[2]. The text's bottom sits on
        /// the underline's height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawDescription(Canvas canvas)
        {
            this.CalcDescriptionPoints();
            this.markGeom.Children.Add(new LineGeometry(this.points[0], this.points[1]));
            this.markGeom.Children.Add(new LineGeometry(this.points[1], this.points[2]));
            this.markPath.Data = this.markGeom;
            this.textBlock.SetValue(Canvas.BottomProperty, canvas.Height - this.points[1].Y);
            // When p2 lies left of p1 (xDirection 1), the underline runs left, so the text is
            // anchored by its right edge at p2 and extends along the line. Otherwise its left edge
            // sits at p2.
            if(this.xDirection != 1)
            {
                this.textBlock.SetValue(Canvas.LeftProperty, this.points[1].X);
            }
            else
            {
                this.textBlock.SetValue(Canvas.RightProperty, canvas.Width - this.points[1].X);
            }
            this.textBlock.Text = this.text;
            this.textBlock.Padding = new Thickness(5);
            this.textBlock.FontSize = this.textSize;
            this.textBlock.Foreground = Brushes.Black;
            this.textScaleOrigin.X = this.scaleTransOrigin.X;
            this.textScaleOrigin.Y = this.scaleTransOrigin.Y;
            this.textTransformOrigin.X = this.transformOrigin.X;
            this.textTransformOrigin.Y = this.transformOrigin.Y;
        }
        /// <summary>
        /// Differing X coordinates mean a horizontal cut, and equal X a vertical one. This
        /// overrides the choice made in the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawSection(Canvas canvas)
        {
            if(this.p1.X != this.p2.X)
            {
                this.verticalSection = false;
                // Direction 1 extends p1's cut line toward smaller coordinates and -1 extends p2's
                // toward larger ones. With markLength 40 and p1 (100,200), the line goes to
                // (60,200).
                this.AddSectionArrow(this.p1, 1);
                this.AddSectionArrow(this.p2, -1);
                // The main label starts 35 units left of p1, and the second label's right edge
                // sits 35 units right of p2, near each outer arrow.
                this.textBlock.SetValue(Canvas.LeftProperty, this.p1.X - (this.markLength - 5));
                this.sectionTextBlock.SetValue(Canvas.RightProperty, canvas.Width - (this.p2.X + this.markLength - 5));
                // CenterUp places both labels above the cut line by anchoring their bottoms on it;
                // any other side hangs them below by their tops.
                if(this.TextPosition != Position.CenterUp)
                {
                    this.textBlock.SetValue(Canvas.TopProperty, this.p1.Y);
                    this.sectionTextBlock.SetValue(Canvas.TopProperty, this.p2.Y);
                }
                else
                {
                    this.textBlock.SetValue(Canvas.BottomProperty, canvas.Height - this.p1.Y);
                    this.sectionTextBlock.SetValue(Canvas.BottomProperty, canvas.Height - this.p2.Y);
                }
            }
            else
            {
                this.verticalSection = true;
                this.AddSectionArrow(this.p1, 1);
                this.AddSectionArrow(this.p2, -1);
                Point textPoint = new Point(this.p1.X, this.p1.Y);
                Point sectionTextPoint = new Point(this.p2.X, this.p2.Y + this.markLength / 2);
                // For a vertical cut the main label's top sits 35 units above p1, and the second
                // label's bottom 35 units below p2.
                this.textBlock.SetValue(Canvas.TopProperty, this.p1.Y - (this.markLength - 5));
                this.sectionTextBlock.SetValue(Canvas.BottomProperty, canvas.Height - (this.p2.Y + this.markLength - 5));
                // Right anchors both labels by their left edge at the line's X; other sides anchor
                // them by their right edge, putting them to the left.
                if(this.TextPosition == Position.Right)
                {
                    this.textBlock.SetValue(Canvas.LeftProperty, this.p1.X);
                    this.sectionTextBlock.SetValue(Canvas.LeftProperty, this.p2.X);
                }
                else
                {
                    this.textBlock.SetValue(Canvas.RightProperty, canvas.Width - textPoint.X);
                    this.sectionTextBlock.SetValue(Canvas.RightProperty, canvas.Width - sectionTextPoint.X);
                }
            }
            this.textBlock.Text = this.text;
            this.textBlock.Padding = new Thickness(3);
            this.textBlock.FontSize = this.textSize;
            this.textBlock.Foreground = Brushes.Black;
            // The second label repeats the same text, so both ends of the cut show the same name.
            this.sectionTextBlock.Text = this.text;
            this.sectionTextBlock.Padding = new Thickness(3);
            this.sectionTextBlock.FontSize = this.textSize;
            this.sectionTextBlock.Foreground = Brushes.Black;
            this.textScaleOrigin.X = this.scaleTransOrigin.X;
            this.textScaleOrigin.Y = this.scaleTransOrigin.Y;
            this.textTransformOrigin.X = this.transformOrigin.X;
            this.textTransformOrigin.Y = this.transformOrigin.Y;
        }
        /// <summary>
        /// The line is twice the measured text width, centered on p1. The text's left edge is at
        /// the line start and its bottom on the line, so it sits above the left half. With width 30
        /// and p1 (100,50), the line spans X 70 to 130.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawSectionDesc(Canvas canvas)
        {
            double width = 0, height = 0;
            // Measured with the font size already on the text block, before FontSize is reset to
            // textSize below.
            DrawCanvasUtils.GetTextBlockSize(this.textBlock, ref width, ref height);
            Point start = new Point(this.p1.X - width, this.p1.Y);
            Point end = new Point(this.p1.X + width, this.p1.Y);
            Point textPoint = new Point(start.X, start.Y);
            this.markGeom.Children.Add(new LineGeometry(start, end));
            this.textBlock.SetValue(Canvas.LeftProperty, textPoint.X);
            this.textBlock.SetValue(Canvas.BottomProperty, canvas.Height - textPoint.Y);
            this.textBlock.Text = this.text;
            this.textBlock.FontSize = this.textSize;
            this.textBlock.Foreground = Brushes.Black;
        }
        #endregion
        #region Precalculation methods
        /// <summary>
        /// Adds a cut segment of markLength from origin, going against direction, into the thick
        /// sectionGeom. It then adds a perpendicular arrow into markGeom whose head lands on that
        /// segment's outer end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddSectionArrow(Point origin, int direction)
        {
            Point arrowStart, arrowEnd;
            if(!this.verticalSection)
            {
                this.sectionGeom.Children.Add(new LineGeometry(origin, new Point(origin.X - this.markLength * direction, origin.Y)));
                arrowEnd = new Point(origin.X - this.markLength * direction, origin.Y);
                switch(this.TextPosition)
                {
                    case Position.CenterDown:
                        // Horizontal cut: the arrow starts markLength below the line for
                        // CenterDown and above it otherwise. For origin (100,200), direction 1 and
                        // CenterUp, the shaft runs from (60,160) down to (60,200).
                        arrowStart = new Point(origin.X - this.markLength * direction, origin.Y + this.markLength);
                        break;
                    default:
                        arrowStart = new Point(origin.X - this.markLength * direction, origin.Y - this.markLength);
                        break;
                }
            }
            else
            {
                this.sectionGeom.Children.Add(new LineGeometry(origin, new Point(origin.X, origin.Y - this.markLength * direction)));
                arrowEnd = new Point(origin.X, origin.Y - this.markLength * direction);
                switch(this.TextPosition)
                {
                    case Position.Right:
                        // Vertical cut: the arrow comes from the right for Right and from the left
                        // otherwise, ending at the segment's outer end.
                        arrowStart = new Point(origin.X + this.markLength, origin.Y - this.markLength * direction);
                        break;
                    default:
                        arrowStart = new Point(origin.X - this.markLength, origin.Y - this.markLength * direction);
                        break;
                }
            }
            this.AddArrowHead(arrowStart, arrowEnd);
        }
        /// <summary>
        /// Euclidean distance between the two points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double Distance(Point from, Point to)
        {
            return Math.Sqrt(Math.Pow(from.X - to.X, 2) + Math.Pow(from.Y - to.Y, 2));
        }
        /// <summary>
        /// Result is p1, p2, then p2 moved horizontally by the text width away from p1. With p1
        /// (0,0), p2 (50,-30) and width 40, xDirection stays -1 and points[2] is (90,-30).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalcDescriptionPoints()
        {
            double width = 0, height = 0;
            DrawCanvasUtils.GetTextBlockSize(this.textBlock, ref width, ref height);
            double textWidth = width;
            this.points.Clear();
            this.xDirection = -1;
            this.yDirection = -1;
            this.points.Add(this.p1);
            this.points.Add(this.p2);
            // Equal X counts as rightward (xDirection -1).
            if(this.points[1].X < this.points[0].X)
            {
                this.xDirection = 1;
            }
            if(this.points[1].Y < this.points[0].Y)
            {
                this.yDirection = 1;
            }
            this.points.Add(new Point(this.points[1].X - textWidth * this.xDirection, this.points[1].Y));
        }
        /// <summary>
        /// Orders the points so the endpoint nearer p3 comes first; on a tie p2 comes first. It
        /// then derives the offset, text-line and flag points from p3 and the text width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalcWeldPoints()
        {
            Point p;
            double width = 0;
            double height = 0;
            this.points.Clear();
            this.xDirection = -1;
            this.yDirection = -1;
            if(this.Distance(this.p3, this.p1) < this.Distance(this.p3, this.p2))
            {
                this.points.Add(this.p1);
                this.points.Add(this.p2);
                this.points.Add(this.p3);
            }
            else
            {
                this.points.Add(this.p2);
                this.points.Add(this.p1);
                this.points.Add(this.p3);
            }
            // xDirection and yDirection start at -1 and flip to 1 only when p3 lies left of or
            // above points[1]. They are set back to -1 at the start of each call.
            if(this.points[2].X < this.points[1].X)
            {
                this.xDirection = 1;
            }
            if(this.points[2].Y < this.points[1].Y)
            {
                this.yDirection = 1;
            }
            // points[3] is points[1] moved 10 units in X and 10 in Y, with signs from the
            // directions. With points[1] (50,100), xDirection -1 and yDirection 1, it is (60,110).
            p = new Point(this.points[1].X, this.points[1].Y);
            p.X -= 10 * this.xDirection;
            p.Y += 10 * this.yDirection;
            this.points.Add(new Point(p.X, p.Y));
            // The text line reaches 20 units past the text width beyond p3. With p3 (80,60), width
            // 40 and xDirection -1, points[4] is (140,60) and points[5] is (100,60).
            DrawCanvasUtils.GetTextBlockSize(this.textBlock, ref width, ref height);
            double textWidth = 20 + width;
            p = new Point(this.points[2].X, this.points[2].Y);
            p.X -= textWidth * this.xDirection;
            this.points.Add(new Point(p.X, p.Y));
            p = new Point(this.points[2].X, this.points[2].Y);
            p.X -= 20 * this.xDirection;
            this.points.Add(new Point(p.X, p.Y));
            // The flag at points[5] gets strokes ArrowLength up and ArrowLength right, so (100,60)
            // gives (100,50) and (110,50). The text anchor points[8] is then (95,55).
            p = new Point(this.points[5].X, this.points[5].Y);
            p.Y -= ArrowLength;
            this.points.Add(new Point(p.X, p.Y));
            p = new Point(this.points[5].X, this.points[5].Y);
            p.X += ArrowLength;
            this.points.Add(new Point(p.X, p.Y));
            p = new Point(this.points[5].X, this.points[5].Y);
            p.X -= 5;
            p.Y -= 5;
            this.points.Add(new Point(p.X, p.Y));
        }
        /// <summary>
        /// Returns the text's top-left corner for the angle mark, worked out from the side. For
        /// CenterUp with p1 (0,0), a p1-p2 distance of 50 and a text width of 20, it gives (15,5).
        /// A value outside the four named sides leaves (0,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Point GetAngleTextPosition()
        {
            Point p = default(Point);
            double width = 0;
            double height = 0;
            double length;
            DrawCanvasUtils.GetTextBlockSize(this.textBlock, ref width, ref height);
            length = this.Distance(this.p1, this.p2);
            switch(this.textPosition)
            {
                case Position.Left:
                    p.X = this.p1.X - width;
                    p.Y = this.p1.Y + 5d;
                    break;
                case Position.CenterUp:
                    p.X = this.p1.X + length / 2d - width / 2d;
                    p.Y = this.p1.Y + 5d;
                    break;
                case Position.CenterDown:
                    p.X = this.p1.X + length / 2d - width / 2d;
                    p.Y = this.p1.Y + length / 4d;
                    break;
                case Position.Right:
                    p.X = this.p2.X;
                    p.Y = this.p2.Y + 5d;
                    break;
            }
            return new Point(p.X, p.Y);
        }
        /// <summary>
        /// Draws the shaft plus two 5-unit-wide wings set back ArrowLength from end. Wing direction
        /// follows textPosition, not the shaft's actual direction; Left and any unnamed value set
        /// them back to the left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddArrowHead(Point start, Point end)
        {
            Point left, right;
            switch(this.textPosition)
            {
                case Position.Left:
                    left = new Point(end.X - ArrowLength, end.Y - 5);
                    right = new Point(end.X - ArrowLength, end.Y + 5);
                    break;
                case Position.CenterUp:
                    // CenterUp puts the wings above the tip, so the head points down. CenterDown
                    // puts them below, pointing up.
                    left = new Point(end.X + 5, end.Y - ArrowLength);
                    right = new Point(end.X - 5, end.Y - ArrowLength);
                    break;
                case Position.CenterDown:
                    left = new Point(end.X - 5, end.Y + ArrowLength);
                    right = new Point(end.X + 5, end.Y + ArrowLength);
                    break;
                case Position.Right:
                    left = new Point(end.X + ArrowLength, end.Y - 5);
                    right = new Point(end.X + ArrowLength, end.Y + 5);
                    break;
                default:
                    left = new Point(end.X - ArrowLength, end.Y - 5);
                    right = new Point(end.X - ArrowLength, end.Y + 5);
                    break;
            }
            // Shaft and head go into markGeom, so they get normal stroke thickness and the hover
            // highlight, unlike the cut lines in sectionGeom.
            LineGeometry shaft = new LineGeometry(start, end);
            this.markGeom.Children.Add(shaft);
            this.markGeom.Children.Add(new LineGeometry(end, left));
            this.markGeom.Children.Add(new LineGeometry(end, right));
        }
        #endregion
        #region Events
        /// <summary>
        /// Highlights both path and text with selectedColor while sensitive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMarkMouseEnter(object sender, MouseEventArgs e)
        {
            if(!this.isSensitive)
            {
                return;
            }
            this.markPath.Stroke = this.selectedColor;
            this.textBlock.Foreground = this.selectedColor;
        }

        /// <summary>
        /// Restores the path to strokeColor, while the text returns to black whatever its color was
        /// before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMarkMouseLeave(object sender, MouseEventArgs e)
        {
            if(!this.isSensitive)
            {
                return;
            }
            this.markPath.Stroke = this.strokeColor;
            this.textBlock.Foreground = Brushes.Black;
        }

        /// <summary>
        /// Does nothing unless the mark is sensitive and a control is attached. Otherwise it
        /// focuses that control first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMarkMouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            if(!this.isSensitive)
            {
                return;
            }
            if(this.textBoxControl == null)
            {
                return;
            }
            this.textBoxControl.Focus();
            string typeName = this.textBoxControl.GetType().Name;
            // The control's runtime type name is compared, culture-sensitively, with two strings
            // fetched by index. On the first match the control is treated as a TextBox and all its
            // text selected; on the second it is treated as a ComboBox and made focusable. Other
            // types are only focused.
            if(typeName.CompareTo(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1616)) == 0)
            {
                ((System.Windows.Controls.TextBox)this.textBoxControl).SelectAll();
            }
            else if(typeName.CompareTo(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1634)) == 0)
            {
                ((System.Windows.Controls.ComboBox)this.textBoxControl).Focusable = true;
            }
        }
        #endregion
        /// <summary>
        /// Picks which drawing method Draw runs and which ShapeNames tags the path and text
        /// receive.
        /// </summary>
        public enum MType
        {
            Angle,
            Weld,
            Description,
            Section,
            SectionDesc
        }
        /// <summary>
        /// Its meaning depends on the mark: label placement for angles, the side the arrows come
        /// from for sections, and wing orientation in AddArrowHead.
        /// </summary>
        public enum Position
        {
            Left,
            CenterUp,
            CenterDown,
            Right
        }
    }
}
