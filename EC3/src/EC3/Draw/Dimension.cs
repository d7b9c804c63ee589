/*
 * Builds a linear dimension annotation on a WPF Canvas: two extension lines, a dimension line with
 * a slanted tick at each end, and a TextBlock label. Constructors set the measured start and end
 * points and the point the dimension line passes through, which is either given directly or
 * derived from a distance and one of four placements. Draw clears the shared geometry and
 * transform groups, sends control to one placement routine that adds the lines and positions the
 * label, then attaches rotate and scale transforms and adds the path and label to the canvas. The
 * transform objects persist across redraws, so the RotationAngle and ScaleFactor setters change
 * them directly. Mouse handlers on both the path and the label swap brushes on hover and move
 * focus to an associated control on click.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using BraveRex.OldControls;

namespace EC3.Draw
{
  /// <summary>
  /// One instance owns one Path and one TextBlock, and redraws reuse both.
  /// </summary>
  public class Dimension : IDraw
  {
    /// <summary>
    /// Gates all three mouse handlers; when false, hover and click do nothing.
    /// </summary>
    private bool isSensitive = true;
    /// <summary>
    /// Offset of the dimension line from startPoint. Only the distance constructor and Distants set
    /// it, so the two point-based constructors leave it at 0.
    /// </summary>
    private double distance;
    /// <summary>
    /// How far each extension line runs past the dimension line, in canvas units.
    /// </summary>
    private double extBeyondDimLine = 10.0;
    /// <summary>
    /// How far the dimension line overshoots each tick mark.
    /// </summary>
    private double extBeyondTicks = 10.0;
    /// <summary>
    /// Gap between the dimension line and the label. The placement routines overwrite it while they
    /// work and then restore it, but AdjustTextLocation can raise it permanently.
    /// </summary>
    private double extFromDimLine = 5.0;
    /// <summary>
    /// Gap left between each measured point and the near end of its extension line.
    /// </summary>
    private double offsetFromOrigin = 10.0;
    private double rotationAngle;
    private double scaleFactor = 1.0;
    private double textSize = 12.0;
    /// <summary>
    /// Multiplier on textSize that gives the label's FontSize.
    /// </summary>
    private double textScale = 1.0;
    private double strokeThickness = 1.0;
    private string text;
    private Dimension.Position textPosition;
    private Dimension.Location textLocation;
    private Dimension.DimmLocation location;
    private Point startPoint;
    private Point endPoint;
    private Point dimensionPoint;
    /// <summary>
    /// Rotation center in canvas coordinates. The label's own rotation center is derived from it at
    /// each Draw.
    /// </summary>
    private Point transformOrigin;
    /// <summary>
    /// The rotation center expressed relative to the label's top-left corner, because the label's
    /// RenderTransform works in the label's own coordinates.
    /// </summary>
    private Point textTransformOrigin;
    private Point scaleTransOrigin;
    private Point textScaleOrigin;
    private SolidColorBrush backgroundColor = Brushes.White;
    private SolidColorBrush strokeColor = Brushes.Black;
    private SolidColorBrush highlightColor = Brushes.Red;
    /// <summary>
    /// The path's Data is replaced with geometryGroup on every Draw.
    /// </summary>
    private Path path = new Path();
    private GeometryGroup geometryGroup = new GeometryGroup();
    private PathGeometry pathGeometry = new PathGeometry();
    /// <summary>
    /// These transform objects are created once and reused, so property setters can change angle
    /// and scale without a redraw.
    /// </summary>
    private ScaleTransform scaleTransform = new ScaleTransform();
    private RotateTransform rotateTransform = new RotateTransform();
    private TransformGroup transformGroup = new TransformGroup();
    private ScaleTransform textScaleTransform = new ScaleTransform();
    private RotateTransform textRotateTransform = new RotateTransform();
    private TransformGroup textTransformGroup = new TransformGroup();
    /// <summary>
    /// Control that receives focus when the dimension is clicked. When it is null, the click
    /// handler returns early.
    /// </summary>
    private Control textBoxControl;
    private TextBlock textBlock = new TextBlock();

    public SolidColorBrush StrokeColor
    {
      get => this.strokeColor;
      set => this.strokeColor = value;
    }

    /// <summary>
    /// Uses the StartPoint setter rather than the field, so the rotate and scale centers and both
    /// origin fields start at startP. The default layout is HorizontUp with the label Up and
    /// Center. Handlers go on both the path and the label, so hovering either one highlights both.
    /// </summary>
    public Dimension(Point startP, Point endP, Point dimmensionP, string text)
    {
      this.StartPoint = startP;
      this.endPoint = endP;
      this.dimensionPoint = dimmensionP;
      this.text = text;
      this.textBlock.Text = text;
      this.textBlock.FontSize = this.textSize;
      this.location = Dimension.DimmLocation.HorizontUp;
      this.textLocation = Dimension.Location.Up;
      this.textPosition = Dimension.Position.Center;
      this.transformOrigin = this.startPoint;
      this.path.MouseEnter += new MouseEventHandler(this.OnMouseEnter);
      this.path.MouseLeave += new MouseEventHandler(this.OnMouseLeave);
      this.path.MouseLeftButtonUp += new MouseButtonEventHandler(this.OnMouseLeftButtonUp);
      this.textBlock.MouseEnter += new MouseEventHandler(this.OnMouseEnter);
      this.textBlock.MouseLeave += new MouseEventHandler(this.OnMouseLeave);
      this.textBlock.MouseLeftButtonUp += new MouseButtonEventHandler(this.OnMouseLeftButtonUp);
    }

    /// <summary>
    /// The caller picks the placement, but dimmensionP is not checked against it and is used as
    /// given.
    /// </summary>
    public Dimension(Point startP, Point endP, Point dimmensionP, string text, Dimension.DimmLocation location)
    {
      this.StartPoint = startP;
      this.endPoint = endP;
      this.dimensionPoint = dimmensionP;
      this.text = text;
      this.textBlock.Text = text;
      this.textBlock.FontSize = this.textSize;
      this.location = location;
      this.textLocation = Dimension.Location.Up;
      this.textPosition = Dimension.Position.Center;
      this.transformOrigin = this.startPoint;
      this.path.MouseEnter += new MouseEventHandler(this.OnMouseEnter);
      this.path.MouseLeave += new MouseEventHandler(this.OnMouseLeave);
      this.path.MouseLeftButtonUp += new MouseButtonEventHandler(this.OnMouseLeftButtonUp);
      this.textBlock.MouseEnter += new MouseEventHandler(this.OnMouseEnter);
      this.textBlock.MouseLeave += new MouseEventHandler(this.OnMouseLeave);
      this.textBlock.MouseLeftButtonUp += new MouseButtonEventHandler(this.OnMouseLeftButtonUp);
    }

    /// <summary>
    /// Derives dimensionPoint from dist and the placement instead of taking it as an argument.
    /// </summary>
    public Dimension(Point startP, Point endP, double dist, string text, Dimension.DimmLocation location)
    {
      this.StartPoint = startP;
      this.endPoint = endP;
      this.distance = dist;
      this.text = text;
      this.textBlock.Text = text;
      this.textBlock.FontSize = this.textSize;
      this.location = location;
      this.textLocation = Dimension.Location.Up;
      this.textPosition = Dimension.Position.Center;
      this.transformOrigin = this.startPoint;
      this.path.MouseEnter += new MouseEventHandler(this.OnMouseEnter);
      this.path.MouseLeave += new MouseEventHandler(this.OnMouseLeave);
      this.path.MouseLeftButtonUp += new MouseButtonEventHandler(this.OnMouseLeftButtonUp);
      this.textBlock.MouseEnter += new MouseEventHandler(this.OnMouseEnter);
      this.textBlock.MouseLeave += new MouseEventHandler(this.OnMouseLeave);
      this.textBlock.MouseLeftButtonUp += new MouseButtonEventHandler(this.OnMouseLeftButtonUp);
      // Canvas Y grows downward, so Up subtracts and Down adds. For example, start (100,200) with
      // dist 30 gives (100,170) for HorizontUp and (130,200) for VerticalRight.
      switch (location)
      {
        case Dimension.DimmLocation.HorizontUp:
          this.dimensionPoint.X = this.startPoint.X;
          this.dimensionPoint.Y = this.startPoint.Y - this.distance;
          break;
        case Dimension.DimmLocation.HorizontDown:
          this.dimensionPoint.X = this.startPoint.X;
          this.dimensionPoint.Y = this.startPoint.Y + this.distance;
          break;
        case Dimension.DimmLocation.VerticalLeft:
          this.dimensionPoint.X = this.startPoint.X - this.distance;
          this.dimensionPoint.Y = this.startPoint.Y;
          break;
        case Dimension.DimmLocation.VerticalRight:
          this.dimensionPoint.X = this.startPoint.X + this.distance;
          this.dimensionPoint.Y = this.startPoint.Y;
          break;
      }
    }

    /// <summary>
    /// Rebuilds all geometry from the current fields. DrawDimension appends five lines on each
    /// call, so the clears are what stop lines from earlier draws piling up.
    /// </summary>
    public void Draw(Canvas canvas)
    {
      this.pathGeometry.Clear();
      this.geometryGroup.Children.Clear();
      this.transformGroup.Children.Clear();
      this.textTransformGroup.Children.Clear();
      // Data is detached while the group is refilled and reattached once it holds the new lines.
      this.path.Data = null;
      this.DrawDimension(canvas);
      this.path.Data = this.geometryGroup;
      this.path.Stroke = this.strokeColor;
      this.path.StrokeThickness = this.strokeThickness;
      // Rotation is added before scale, so in the TransformGroup the rotation is applied first and
      // the scale second.
      this.transformGroup.Children.Add(this.rotateTransform);
      this.transformGroup.Children.Add(this.scaleTransform);
      this.textTransformGroup.Children.Add(this.textRotateTransform);
      this.textTransformGroup.Children.Add(this.textScaleTransform);
      this.path.RenderTransform = this.transformGroup;
      this.textBlock.RenderTransform = this.textTransformGroup;
      // This runs after DrawDimension, so the label ends up black even though the placement
      // routines set its Foreground to strokeColor.
      this.textBlock.Foreground = Brushes.Black;
      this.path.Tag = BraveRex.OldControls.ShapeNames.Dimmension;
      this.textBlock.Tag = BraveRex.OldControls.ShapeNames.DimText;
      // Draw adds both elements but does not remove them from any canvas.
      canvas.Children.Add(this.path);
      canvas.Children.Add(this.textBlock);
    }

    public bool IsSensitive
    {
      get => this.isSensitive;
      set => this.isSensitive = value;
    }

    /// <summary>
    /// Recomputes dimensionPoint from startPoint using the current placement, the same way the
    /// distance constructor does. Location1 does not trigger this, so set the placement before the
    /// distance.
    /// </summary>
    public double Distants
    {
      get => this.distance;
      set
      {
        this.distance = value;
        switch (this.location)
        {
          case Dimension.DimmLocation.HorizontUp:
            this.dimensionPoint.X = this.startPoint.X;
            this.dimensionPoint.Y = this.startPoint.Y - this.distance;
            break;
          case Dimension.DimmLocation.HorizontDown:
            this.dimensionPoint.X = this.startPoint.X;
            this.dimensionPoint.Y = this.startPoint.Y + this.distance;
            break;
          case Dimension.DimmLocation.VerticalLeft:
            this.dimensionPoint.X = this.startPoint.X - this.distance;
            this.dimensionPoint.Y = this.startPoint.Y;
            break;
          case Dimension.DimmLocation.VerticalRight:
            this.dimensionPoint.X = this.startPoint.X + this.distance;
            this.dimensionPoint.Y = this.startPoint.Y;
            break;
        }
      }
    }

    public double ExtBeyondDimLine
    {
      get => this.extBeyondDimLine;
      set => this.extBeyondDimLine = value;
    }

    public double ExtBeyondTicks
    {
      get => this.extBeyondTicks;
      set => this.extBeyondTicks = value;
    }

    public double ExtFromDimLine
    {
      get => this.extFromDimLine;
      set => this.extFromDimLine = value;
    }

    public double OffsetFromOrigin
    {
      get => this.offsetFromOrigin;
      set => this.offsetFromOrigin = value;
    }

    /// <summary>
    /// Path and label get the same angle so they turn together. Their centers differ because the
    /// label's center is relative to the label itself.
    /// </summary>
    public double RotationAngle
    {
      get => this.rotationAngle;
      set
      {
        this.rotationAngle = value;
        this.rotateTransform.Angle = value;
        this.textRotateTransform.Angle = value;
      }
    }

    /// <summary>
    /// Applies one uniform factor to both path and label.
    /// </summary>
    public double ScaleFactor
    {
      get => this.scaleFactor;
      set
      {
        this.scaleFactor = value;
        this.scaleTransform.ScaleX = value;
        this.scaleTransform.ScaleY = value;
        this.textScaleTransform.ScaleX = value;
        this.textScaleTransform.ScaleY = value;
        // transformOrigin is passed by ref to ModifyTransPoint, so that call may rewrite it. Only
        // the field changes here, not rotateTransform's center, and the placement routines read
        // the field at the next Draw.
        EC3.Data.Utils.ModifyTransPoint(this.startPoint, ref this.transformOrigin, this.scaleFactor);
      }
    }

    /// <summary>
    /// FontSize is size times textScale; for example, 10 with textScale 2 gives 20.
    /// </summary>
    public double TextSize
    {
      get => this.textSize;
      set
      {
        this.textSize = value;
        this.textBlock.FontSize = value * this.textScale;
      }
    }

    public double StrockeThickness
    {
      get => this.strokeThickness;
      set => this.strokeThickness = value;
    }

    /// <summary>
    /// The new text shows at once in the label, but its measured size only affects placement at the
    /// next Draw.
    /// </summary>
    public string Text
    {
      get => this.text;
      set
      {
        this.text = value;
        this.textBlock.Text = value;
        this.textBlock.HorizontalAlignment = HorizontalAlignment.Left;
        this.textBlock.VerticalAlignment = VerticalAlignment.Center;
      }
    }

    /// <summary>
    /// Setting this directly does not update distance, so Distants keeps returning the old value.
    /// </summary>
    public Point DimmensionPoint
    {
      get => this.dimensionPoint;
      set => this.dimensionPoint = value;
    }

    /// <summary>
    /// Moves only the rotation center. The scale center is set separately through ScaleTransOrigin.
    /// </summary>
    public Point TransformOrigin
    {
      get => this.transformOrigin;
      set
      {
        this.transformOrigin = value;
        this.rotateTransform.CenterX = value.X;
        this.rotateTransform.CenterY = value.Y;
      }
    }

    public Point ScaleTransOrigin
    {
      get => this.scaleTransOrigin;
      set
      {
        this.scaleTransOrigin = value;
        this.scaleTransform.CenterX = value.X;
        this.scaleTransform.CenterY = value.Y;
      }
    }

    public Point EndPoint
    {
      get => this.endPoint;
      set => this.endPoint = value;
    }

    /// <summary>
    /// Resets both transform centers and both origin fields to the new point, replacing any earlier
    /// TransformOrigin or ScaleTransOrigin. dimensionPoint does not move.
    /// </summary>
    public Point StartPoint
    {
      get => this.startPoint;
      set
      {
        this.startPoint = value;
        this.rotateTransform.CenterX = value.X;
        this.rotateTransform.CenterY = value.Y;
        this.scaleTransform.CenterX = value.X;
        this.scaleTransform.CenterY = value.Y;
        this.scaleTransOrigin = value;
        this.transformOrigin = value;
      }
    }

    public Dimension.Position TextPosition
    {
      get => this.textPosition;
      set => this.textPosition = value;
    }

    public Dimension.Location TextLocation
    {
      get => this.textLocation;
      set => this.textLocation = value;
    }

    /// <summary>
    /// Changing the placement here does not recompute dimensionPoint, and only takes effect at the
    /// next Draw.
    /// </summary>
    public Dimension.DimmLocation Location1
    {
      get => this.location;
      set => this.location = value;
    }

    public Control TextBoxControl
    {
      get => this.textBoxControl;
      set => this.textBoxControl = value;
    }

    /// <summary>
    /// Mirrors TextSize: for example, textSize 12 with a scale of 1.5 gives a FontSize of 18.
    /// </summary>
    public double TextScale
    {
      get => this.textScale;
      set
      {
        this.textScale = value;
        this.textBlock.FontSize = this.textSize * value;
      }
    }

    /// <summary>
    /// AdjustTextLocation must run first because it can change textLocation and ExtFromDimLine,
    /// which the placement routine then reads.
    /// </summary>
    private void DrawDimension(Canvas canvas)
    {
      this.AdjustTextLocation();
      switch (this.location)
      {
        case Dimension.DimmLocation.HorizontUp:
          this.DrawHorizontalUp(canvas);
          break;
        case Dimension.DimmLocation.HorizontDown:
          this.DrawHorizontalDown(canvas);
          break;
        case Dimension.DimmLocation.VerticalLeft:
          this.DrawVerticalLeft(canvas);
          break;
        case Dimension.DimmLocation.VerticalRight:
          this.DrawVerticalRight(canvas);
          break;
      }
    }

    /// <summary>
    /// Moves the label off the dimension line when it will not fit between the extension lines. Its
    /// changes stay in the fields after the draw, so a later shorter text does not undo them.
    /// </summary>
    private void AdjustTextLocation()
    {
      double textWidth = 0.0;
      double textHeight = 0.0;
      double length = 0.0;
      EC3.Data.Utils.GetTextBlockSize(this.textBlock, ref textWidth, ref textHeight);
      // HorizontDown forces the label Down and HorizontUp forces it Up, so a label wider than the
      // span goes to the side away from the measured points. Text 40 wide over a span of 30
      // triggers this.
      if (this.location == Dimension.DimmLocation.HorizontDown)
      {
        length = this.StartPoint.X - this.EndPoint.X;
        if (textWidth > Math.Abs(length))
        {
          if (this.textLocation == Dimension.Location.Up)
            this.TextLocation = Dimension.Location.Down;
          // With the defaults, the gap becomes 10 + 1 = 11.
          this.ExtFromDimLine = this.ExtBeyondDimLine + 1.0;
        }
      }
      else if (this.location == Dimension.DimmLocation.HorizontUp)
      {
        length = this.StartPoint.X - this.EndPoint.X;
        if (textWidth > Math.Abs(length))
        {
          if (this.textLocation == Dimension.Location.Down)
            this.TextLocation = Dimension.Location.Up;
          this.ExtFromDimLine = this.ExtBeyondDimLine + 1.0;
        }
      }
      // Horizontal placements stop here. Vertical ones compare the label's height with the
      // vertical span instead.
      if (this.location != Dimension.DimmLocation.VerticalRight && this.location != Dimension.DimmLocation.VerticalLeft)
        return;
      length = this.StartPoint.Y - this.EndPoint.Y;
      if (textHeight > Math.Abs(length))
        this.ExtFromDimLine = this.ExtBeyondDimLine + 1.0;
    }

    /// <summary>
    /// Dimension line above the measured points. end takes endPoint.X at the dimension line's
    /// height, so the line stays horizontal even when the two measured points differ in Y.
    /// </summary>
    private void DrawHorizontalUp(Canvas canvas)
    {
      Point end = new Point(this.endPoint.X, this.dimensionPoint.Y);
      // Extension lines run upward from offsetFromOrigin above each measured point to
      // extBeyondDimLine past the dimension line. For example, start (100,200) with dimension Y
      // 170 gives a line from (100,190) to (100,160).
      Point startExtFrom = new Point(this.startPoint.X, this.startPoint.Y - this.offsetFromOrigin);
      Point startExtTo = new Point(this.startPoint.X, this.dimensionPoint.Y - this.extBeyondDimLine);
      Point endExtFrom = new Point(this.endPoint.X, this.endPoint.Y - this.offsetFromOrigin);
      Point endExtTo = new Point(this.endPoint.X, this.dimensionPoint.Y - this.extBeyondDimLine);
      // The line starts at dimensionPoint.X, not startPoint.X, and overshoots each end by
      // extBeyondTicks.
      Point lineFrom = new Point(this.dimensionPoint.X - this.extBeyondTicks, this.dimensionPoint.Y);
      Point lineTo = new Point(end.X + this.extBeyondTicks, end.Y);
      LineGeometry startExt = new LineGeometry(startExtFrom, startExtTo);
      LineGeometry endExt = new LineGeometry(endExtFrom, endExtTo);
      LineGeometry dimLine = new LineGeometry(lineFrom, lineTo);
      // Half-length of each tick is twice the stroke thickness. Going from (+t,-t) to (-t,+t)
      // makes a slash; with thickness 1 it spans 4 units on each axis.
      double tick = this.strokeThickness * 2.0;
      LineGeometry startTick = new LineGeometry(new Point(this.dimensionPoint.X + tick, this.dimensionPoint.Y - tick), new Point(this.dimensionPoint.X - tick, this.dimensionPoint.Y + tick));
      LineGeometry endTick = new LineGeometry(new Point(end.X + tick, end.Y - tick), new Point(end.X - tick, end.Y + tick));
      this.geometryGroup.Children.Add(startExt);
      this.geometryGroup.Children.Add(endExt);
      this.geometryGroup.Children.Add(dimLine);
      this.geometryGroup.Children.Add(startTick);
      this.geometryGroup.Children.Add(endTick);
      this.textBlock.Foreground = this.strokeColor;
      // Signed: negative when end lies left of dimensionPoint, but length / 2 still lands on the
      // midpoint.
      double length = end.X - this.dimensionPoint.X;
      double textHeight = 0.0;
      double textWidth = 0.0;
      EC3.Data.Utils.GetTextBlockSize(this.textBlock, ref textWidth, ref textHeight);
      // For a label below the line, the gap becomes negative and also includes the text height, so
      // subtracting it moves the text down. This writes back to the ExtFromDimLine property, which
      // is restored once the label is placed.
      double gap = this.ExtFromDimLine;
      if (this.textLocation != Dimension.Location.Up)
        this.ExtFromDimLine = -(this.ExtFromDimLine + textHeight);
      Point textPoint = new Point();
      double left = 0.0;
      switch (this.textPosition)
      {
        // Left of the start tick: the label is anchored by its right edge at dimensionPoint.X
        // through canvas.Width, so the canvas needs an explicit Width.
        case Dimension.Position.Left:
          textPoint = new Point(this.dimensionPoint.X - (textWidth / 2.0 + 5.0), this.dimensionPoint.Y - this.ExtFromDimLine);
          left = textPoint.X;
          Canvas.SetRight(this.textBlock, canvas.Width - this.dimensionPoint.X);
          break;
        // Centered on the midpoint. With dimension X 100, end 300 and text 40 wide, the midpoint
        // is 200 and left is 180.
        case Dimension.Position.Center:
          textPoint = new Point(this.dimensionPoint.X + length / 2.0, this.dimensionPoint.Y - this.ExtFromDimLine);
          left = textPoint.X - textWidth / 2.0;
          Canvas.SetLeft(this.textBlock, left);
          break;
        case Dimension.Position.Right:
          textPoint = new Point(end.X + 5.0, this.dimensionPoint.Y - this.ExtFromDimLine);
          left = textPoint.X;
          // The label is anchored at end.X, while textPoint adds 5; left feeds only the transform
          // center.
          Canvas.SetLeft(this.textBlock, end.X);
          break;
      }
      this.ExtFromDimLine = gap;
      double top = textPoint.Y - textHeight;
      // The label's bottom sits on the dimension line whatever textLocation says. textPoint.Y only
      // feeds top for the transform center.
      Canvas.SetBottom(this.textBlock, canvas.Height - this.dimensionPoint.Y);
      this.textBlock.Padding = new Thickness(5.0);
      // Re-expresses the canvas-space origins in the label's coordinates. For example, origin
      // (100,200) with left 180 and top 150 gives (-80,50).
      this.textTransformOrigin.X = this.transformOrigin.X - left;
      this.textTransformOrigin.Y = this.transformOrigin.Y - top;
      this.textScaleOrigin.X = this.scaleTransOrigin.X - left;
      this.textScaleOrigin.Y = this.scaleTransOrigin.Y - top;
      this.textBlock.HorizontalAlignment = HorizontalAlignment.Center;
      this.textRotateTransform.CenterX = this.textTransformOrigin.X;
      this.textRotateTransform.CenterY = this.textTransformOrigin.Y;
      this.textScaleTransform.CenterX = this.textScaleOrigin.X;
      this.textScaleTransform.CenterY = this.textScaleOrigin.Y;
      this.textBlock.Text = this.text;
    }

    /// <summary>
    /// Mirror of DrawHorizontalUp with the dimension line below the points, so every vertical
    /// offset is added instead of subtracted.
    /// </summary>
    private void DrawHorizontalDown(Canvas canvas)
    {
      Point end = new Point(this.endPoint.X, this.dimensionPoint.Y);
      Point startExtFrom = new Point(this.startPoint.X, this.startPoint.Y + this.offsetFromOrigin);
      Point startExtTo = new Point(this.startPoint.X, this.dimensionPoint.Y + this.extBeyondDimLine);
      Point endExtFrom = new Point(this.endPoint.X, this.endPoint.Y + this.offsetFromOrigin);
      Point endExtTo = new Point(this.endPoint.X, this.dimensionPoint.Y + this.extBeyondDimLine);
      Point lineFrom = new Point(this.dimensionPoint.X - this.extBeyondTicks, this.dimensionPoint.Y);
      Point lineTo = new Point(end.X + this.extBeyondTicks, end.Y);
      LineGeometry startExt = new LineGeometry(startExtFrom, startExtTo);
      LineGeometry endExt = new LineGeometry(endExtFrom, endExtTo);
      LineGeometry dimLine = new LineGeometry(lineFrom, lineTo);
      double tick = this.strokeThickness * 2.0;
      LineGeometry startTick = new LineGeometry(new Point(this.dimensionPoint.X + tick, this.dimensionPoint.Y - tick), new Point(this.dimensionPoint.X - tick, this.dimensionPoint.Y + tick));
      LineGeometry endTick = new LineGeometry(new Point(end.X + tick, end.Y - tick), new Point(end.X - tick, end.Y + tick));
      this.geometryGroup.Children.Add(startExt);
      this.geometryGroup.Children.Add(endExt);
      this.geometryGroup.Children.Add(dimLine);
      this.geometryGroup.Children.Add(startTick);
      this.geometryGroup.Children.Add(endTick);
      this.textBlock.Foreground = this.strokeColor;
      double length = end.X - this.dimensionPoint.X;
      double textHeight = 0.0;
      double textWidth = 0.0;
      EC3.Data.Utils.GetTextBlockSize(this.textBlock, ref textWidth, ref textHeight);
      // Below the line the gap grows by the text height; above it the gap is negated. Either way,
      // adding it to the Y moves the text to the chosen side. This writes back to the
      // ExtFromDimLine property, which is restored once the label is placed.
      double gap = this.ExtFromDimLine;
      if (this.textLocation != Dimension.Location.Up)
        this.ExtFromDimLine += textHeight;
      else
        this.ExtFromDimLine = -this.ExtFromDimLine;
      Point textPoint = new Point();
      double left = 0.0;
      switch (this.textPosition)
      {
        case Dimension.Position.Left:
          textPoint = new Point(this.dimensionPoint.X - (textWidth / 2.0 + 5.0), this.dimensionPoint.Y + this.ExtFromDimLine);
          left = textPoint.X;
          Canvas.SetRight(this.textBlock, canvas.Width - this.dimensionPoint.X);
          break;
        case Dimension.Position.Center:
          textPoint = new Point(this.dimensionPoint.X + length / 2.0, this.dimensionPoint.Y + this.ExtFromDimLine);
          left = textPoint.X - textWidth / 2.0;
          Canvas.SetLeft(this.textBlock, left);
          break;
        case Dimension.Position.Right:
          textPoint = new Point(end.X + 5.0, this.dimensionPoint.Y + this.ExtFromDimLine);
          left = textPoint.X;
          Canvas.SetLeft(this.textBlock, end.X);
          break;
      }
      this.ExtFromDimLine = gap;
      double top = textPoint.Y - textHeight;
      Canvas.SetBottom(this.textBlock, canvas.Height - this.dimensionPoint.Y);
      this.textBlock.Padding = new Thickness(5.0);
      this.textTransformOrigin.X = this.transformOrigin.X - left;
      this.textTransformOrigin.Y = this.transformOrigin.Y - top;
      this.textBlock.HorizontalAlignment = HorizontalAlignment.Center;
      this.textRotateTransform.CenterX = this.textTransformOrigin.X;
      this.textRotateTransform.CenterY = this.textTransformOrigin.Y;
      // Here the label's scale center reuses the rotation origin, whereas DrawHorizontalUp derives
      // it from scaleTransOrigin.
      this.textScaleTransform.CenterX = this.textTransformOrigin.X;
      this.textScaleTransform.CenterY = this.textTransformOrigin.Y;
      this.textBlock.Text = this.text;
    }

    /// <summary>
    /// Dimension line left of the points. end takes dimensionPoint.X at endPoint.Y, which keeps the
    /// line vertical.
    /// </summary>
    private void DrawVerticalLeft(Canvas canvas)
    {
      Point end = new Point(this.dimensionPoint.X, this.endPoint.Y);
      // Extension lines run leftward from offsetFromOrigin left of each point to extBeyondDimLine
      // past the line.
      Point startExtFrom = new Point(this.startPoint.X - this.offsetFromOrigin, this.startPoint.Y);
      Point startExtTo = new Point(this.dimensionPoint.X - this.extBeyondDimLine, this.startPoint.Y);
      Point endExtFrom = new Point(this.endPoint.X - this.offsetFromOrigin, this.endPoint.Y);
      Point endExtTo = new Point(end.X - this.extBeyondDimLine, this.endPoint.Y);
      // Overshoot is added at dimensionPoint and subtracted at end, so it extends both ends only
      // when dimensionPoint lies below end.
      Point lineFrom = new Point(this.dimensionPoint.X, this.dimensionPoint.Y + this.extBeyondTicks);
      Point lineTo = new Point(end.X, end.Y - this.extBeyondTicks);
      LineGeometry startExt = new LineGeometry(startExtFrom, startExtTo);
      LineGeometry endExt = new LineGeometry(endExtFrom, endExtTo);
      LineGeometry dimLine = new LineGeometry(lineFrom, lineTo);
      // These ticks go from (+t,+t) to (-t,-t), the opposite slant to the horizontal ticks.
      double tick = this.strokeThickness * 2.0;
      LineGeometry startTick = new LineGeometry(new Point(this.dimensionPoint.X + tick, this.dimensionPoint.Y + tick), new Point(this.dimensionPoint.X - tick, this.dimensionPoint.Y - tick));
      LineGeometry endTick = new LineGeometry(new Point(end.X + tick, end.Y + tick), new Point(end.X - tick, end.Y - tick));
      this.geometryGroup.Children.Add(startExt);
      this.geometryGroup.Children.Add(endExt);
      this.geometryGroup.Children.Add(dimLine);
      this.geometryGroup.Children.Add(startTick);
      this.geometryGroup.Children.Add(endTick);
      this.textBlock.Foreground = this.strokeColor;
      // Positive when dimensionPoint lies below end on the canvas.
      double length = this.dimensionPoint.Y - end.Y;
      double textHeight = 0.0;
      double textWidth = 0.0;
      EC3.Data.Utils.GetTextBlockSize(this.textBlock, ref textWidth, ref textHeight);
      // Up widens the gap by the text width, and Down negates it. For example, gap 5 and width 40
      // give 45, so textPoint.X becomes dimensionPoint.X - 45.
      double gap = this.ExtFromDimLine;
      if (this.textLocation != Dimension.Location.Up)
        this.ExtFromDimLine = -this.ExtFromDimLine;
      else
        this.ExtFromDimLine += textWidth;
      Point textPoint = new Point();
      double left = 0.0;
      switch (this.textPosition)
      {
        case Dimension.Position.Left:
          textPoint = new Point(this.dimensionPoint.X - this.ExtFromDimLine, this.dimensionPoint.Y);
          left = textPoint.X;
          // Left: the label's top sits at the start point's height.
          Canvas.SetTop(this.textBlock, this.dimensionPoint.Y);
          break;
        case Dimension.Position.Center:
          textPoint = new Point(end.X - this.ExtFromDimLine, this.dimensionPoint.Y - length / 2.0 - this.textBlock.FontSize / 2.0);
          left = textPoint.X;
          // Centers the label on the midpoint. With dimension Y 300, end Y 100 and text height 20,
          // the midpoint is 200 and the label's bottom edge is at 210.
          Canvas.SetBottom(this.textBlock, canvas.Height - (this.dimensionPoint.Y - length / 2.0 + textHeight / 2.0));
          break;
        case Dimension.Position.Right:
          textPoint = new Point(end.X - this.ExtFromDimLine, end.Y - this.textBlock.FontSize - 5.0);
          left = textPoint.X;
          // Right: the label's bottom sits at end.Y.
          Canvas.SetBottom(this.textBlock, canvas.Height - end.Y);
          break;
      }
      this.ExtFromDimLine = gap;
      double top = textPoint.Y;
      // The label's right edge goes on the dimension line's X for every position. textPoint.X only
      // feeds the transform center.
      Canvas.SetRight(this.textBlock, canvas.Width - this.dimensionPoint.X);
      this.textTransformOrigin.X = this.transformOrigin.X - left;
      this.textTransformOrigin.Y = this.transformOrigin.Y - top;
      this.textBlock.Padding = new Thickness(5.0);
      this.textBlock.HorizontalAlignment = HorizontalAlignment.Center;
      this.textRotateTransform.CenterX = this.textTransformOrigin.X;
      this.textRotateTransform.CenterY = this.textTransformOrigin.Y;
      this.textScaleTransform.CenterX = this.textTransformOrigin.X;
      this.textScaleTransform.CenterY = this.textTransformOrigin.Y;
      this.textBlock.Text = this.text;
      // Right alignment keeps the text flush against the line it sits beside.
      this.textBlock.TextAlignment = TextAlignment.Right;
    }

    /// <summary>
    /// Mirror of DrawVerticalLeft on the right side, with horizontal offsets added.
    /// </summary>
    private void DrawVerticalRight(Canvas canvas)
    {
      Point end = new Point(this.dimensionPoint.X, this.endPoint.Y);
      Point startExtFrom = new Point(this.startPoint.X + this.offsetFromOrigin, this.startPoint.Y);
      Point startExtTo = new Point(this.dimensionPoint.X + this.extBeyondDimLine, this.startPoint.Y);
      Point endExtFrom = new Point(this.endPoint.X + this.offsetFromOrigin, this.endPoint.Y);
      Point endExtTo = new Point(end.X + this.extBeyondDimLine, this.endPoint.Y);
      // Overshoot is subtracted at dimensionPoint and added at end, the reverse of
      // DrawVerticalLeft.
      Point lineFrom = new Point(this.dimensionPoint.X, this.dimensionPoint.Y - this.extBeyondTicks);
      Point lineTo = new Point(end.X, end.Y + this.extBeyondTicks);
      LineGeometry startExt = new LineGeometry(startExtFrom, startExtTo);
      LineGeometry endExt = new LineGeometry(endExtFrom, endExtTo);
      LineGeometry dimLine = new LineGeometry(lineFrom, lineTo);
      double tick = this.strokeThickness * 2.0;
      LineGeometry startTick = new LineGeometry(new Point(this.dimensionPoint.X + tick, this.dimensionPoint.Y + tick), new Point(this.dimensionPoint.X - tick, this.dimensionPoint.Y - tick));
      LineGeometry endTick = new LineGeometry(new Point(end.X + tick, end.Y + tick), new Point(end.X - tick, end.Y - tick));
      this.geometryGroup.Children.Add(startExt);
      this.geometryGroup.Children.Add(endExt);
      this.geometryGroup.Children.Add(dimLine);
      this.geometryGroup.Children.Add(startTick);
      this.geometryGroup.Children.Add(endTick);
      this.textBlock.Foreground = this.strokeColor;
      double length = this.dimensionPoint.Y - end.Y;
      double textHeight = 0.0;
      double textWidth = 0.0;
      EC3.Data.Utils.GetTextBlockSize(this.textBlock, ref textWidth, ref textHeight);
      // Only a Down label gets a negative gap that includes the text width; an Up label keeps the
      // gap as it is. The gap is restored once the label is placed.
      double gap = this.ExtFromDimLine;
      if (this.textLocation != Dimension.Location.Up)
        this.ExtFromDimLine = -(textWidth + this.ExtFromDimLine);
      Point textPoint = new Point();
      double left = 0.0;
      switch (this.textPosition)
      {
        case Dimension.Position.Left:
          // Left: the label's top is set at the start point's height, while textPoint uses end.
          textPoint = new Point(end.X + this.ExtFromDimLine, end.Y - this.textBlock.FontSize - 5.0);
          left = textPoint.X;
          Canvas.SetTop(this.textBlock, this.dimensionPoint.Y);
          break;
        case Dimension.Position.Center:
          textPoint = new Point(end.X + this.ExtFromDimLine, this.dimensionPoint.Y - length / 2.0 - this.textBlock.FontSize / 2.0);
          left = textPoint.X;
          // Like the left-side center case, but it offsets by half the FontSize rather than the
          // measured text height.
          Canvas.SetBottom(this.textBlock, canvas.Height - (this.dimensionPoint.Y - length / 2.0 + this.textBlock.FontSize / 2.0));
          break;
        case Dimension.Position.Right:
          textPoint = new Point(this.dimensionPoint.X + this.ExtFromDimLine, this.dimensionPoint.Y);
          left = textPoint.X;
          Canvas.SetBottom(this.textBlock, canvas.Height - end.Y);
          break;
      }
      this.ExtFromDimLine = gap;
      double top = textPoint.Y;
      // The label's left edge goes on the dimension line for every position, with left-aligned
      // text.
      Canvas.SetLeft(this.textBlock, this.dimensionPoint.X);
      this.textTransformOrigin.X = this.transformOrigin.X - left;
      this.textTransformOrigin.Y = this.transformOrigin.Y - top;
      this.textBlock.Padding = new Thickness(5.0);
      this.textBlock.HorizontalAlignment = HorizontalAlignment.Center;
      this.textRotateTransform.CenterX = this.textTransformOrigin.X;
      this.textRotateTransform.CenterY = this.textTransformOrigin.Y;
      this.textScaleTransform.CenterX = this.textTransformOrigin.X;
      this.textScaleTransform.CenterY = this.textTransformOrigin.Y;
      this.textBlock.Text = this.text;
      this.textBlock.TextAlignment = TextAlignment.Left;
    }

    /// <summary>
    /// Highlights the path stroke, fill and label together, so either element reacts as one shape.
    /// </summary>
    private void OnMouseEnter(object sender, MouseEventArgs e)
    {
      if (!this.isSensitive)
        return;
      this.path.Stroke = Controls.DrawSettings.DimLineBrushActive;
      this.path.Fill = Controls.DrawSettings.DimLineBrushActive;
      this.textBlock.Foreground = Controls.DrawSettings.DimLineBrushActive;
    }

    /// <summary>
    /// Restores DrawSettings.DimLineBrush rather than strokeColor and the black label, so after a
    /// hover those brushes stay until the next Draw.
    /// </summary>
    private void OnMouseLeave(object sender, MouseEventArgs e)
    {
      if (!this.isSensitive)
        return;
      this.path.Stroke = Controls.DrawSettings.DimLineBrush;
      this.path.Fill = Controls.DrawSettings.DimLineBrush;
      this.textBlock.Foreground = Controls.DrawSettings.DimLineBrush;
    }

    /// <summary>
    /// Focuses the linked control, then compares its runtime type name, without namespace, to two
    /// strings from the lookup call. The first match is treated as a TextBox and has its text
    /// selected, and the second as a ComboBox made focusable. Any other type stops after Focus.
    /// </summary>
    private void OnMouseLeftButtonUp(object sender, MouseEventArgs e)
    {
      if (!this.isSensitive || this.textBoxControl == null)
        return;
      this.textBoxControl.Focus();
      string typeName = this.textBoxControl.GetType().Name;
      if (typeName.CompareTo(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(22180)) == 0)
      {
        ((TextBox) this.textBoxControl).SelectAll();
      }
      else
      {
        if (typeName.CompareTo(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(22198)) != 0)
          return;
        ((ComboBox) this.textBoxControl).Focusable = true;
      }
    }

    /// <summary>
    /// Where the label sits along the line: beyond the start, at the midpoint, or beyond the end.
    /// The vertical placements read it by point rather than by screen direction.
    /// </summary>
    public enum Position
    {
      Left,
      Center,
      Right,
    }

    /// <summary>
    /// Which side of the dimension line the label goes on. AdjustTextLocation may override it for
    /// horizontal placements.
    /// </summary>
    public enum Location
    {
      Up,
      Down,
    }

    /// <summary>
    /// Orientation of the dimension line and which side of the measured points it lies on; it
    /// selects the placement routine.
    /// </summary>
    public enum DimmLocation
    {
      HorizontUp,
      HorizontDown,
      VerticalLeft,
      VerticalRight,
    }
  }
}
