/*
 * Draws a linear dimension on a WPF Canvas: two extension lines, a dimension line with slash ticks
 * at both ends, and a text label. A constructor stores the measured start and end points plus
 * either an explicit dimension-line point or a distance, from which that point is derived along
 * the axis of the chosen DimmLocation. Draw clears the shared geometry and transform groups and
 * runs CheckTextLocation to adjust the label side and gap. One of DrawHorizontUp,
 * DrawHorizontDown, DrawVerticalLeft or DrawVerticalRight then fills the geometry and places the
 * label. Draw finally attaches rotate-then-scale transforms and adds the Path and TextBlock to the
 * canvas, while mouse handlers on both elements highlight them and focus an assigned input control
 * as long as IsSensitive is true.
 */
namespace BraveRex.OldControls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;

    public partial class Dimension : IDraw
    {
        /// <summary>
        /// When false, all three mouse handlers return at once, so hovering no longer recolours the
        /// pieces and clicking no longer focuses TextBoxControl.
        /// </summary>
        private bool _issensitive;

        /// <summary>
        /// Distance of the dimension line from the start point; only the third constructor and the
        /// Distants setter read it, turning it into _dimmensionPoint along the axis picked by
        /// _location.
        /// </summary>
        private double _distants;

        /// <summary>
        /// Gap between the dimension line and the label. The layout methods rewrite it while the
        /// label is placed, and CheckTextLocation can raise it to _extBeyondDimLine + 1 when the
        /// label does not fit the span.
        /// </summary>
        private double _extFromDimLine;

        /// <summary>
        /// How far the extension lines run past the dimension line, 10 units by default.
        /// </summary>
        private double _extBeyondDimLine;

        /// <summary>
        /// How far the dimension line runs past each tick, applied at both ends.
        /// </summary>
        private double _extBeyondTicks;

        /// <summary>
        /// Gap left between each measured point and the start of its extension line.
        /// </summary>
        private double _offsetFromOrigin;

        private double _rotationAngle;

        private double _textScale;

        private double _textSize;

        private double _scaleFac;

        /// <summary>
        /// Stroke width of the Path; the layout methods also use twice this value as the half-size
        /// of each tick, so thickness 1 gives ticks reaching 2 units along each axis from the line
        /// end.
        /// </summary>
        private double _strocketThickness;

        private string _text;

        private Position _textPosition;

        private Location _textLocation;

        private DimmLocation _location;

        /// <summary>
        /// Point the dimension line passes through on the start side; its Y (horizontal layouts) or
        /// X (vertical layouts) fixes the line, and the end-side point p1 copies that coordinate.
        /// </summary>
        private Point _dimmensionPoint;

        /// <summary>
        /// Rotation center for the path; the layout methods convert it into the label's local
        /// coordinates so the label turns about the same point.
        /// </summary>
        private Point _transOrigin;

        /// <summary>
        /// Scale center for the path; only DrawHorizontUp also converts it for the label.
        /// </summary>
        private Point _scaleTransOrigin;

        private Point _endPoint;

        private Point _startPoint;

        /// <summary>
        /// Rotation center in the label's own coordinates, rebuilt by each layout method from
        /// _transOrigin minus the label's estimated top-left corner.
        /// </summary>
        private Point _textRotateCenter;

        private Point _textScaleCenter;

        private SolidColorBrush _stroke;

        private SolidColorBrush _fillColor;

        private Path _dimline;

        /// <summary>
        /// Holds the two extension lines, the dimension line and the two ticks; cleared and
        /// refilled on every Draw and then assigned as the Path's data.
        /// </summary>
        private GeometryGroup _pathData;

        private PathGeometry _cross;

        private ScaleTransform _scale;

        private RotateTransform _rotate;

        /// <summary>
        /// Group of _rotate followed by _scale; Draw re-adds them in that order, so the path is
        /// rotated first and then scaled.
        /// </summary>
        private TransformGroup _transform;

        private ScaleTransform _textscale;

        private RotateTransform _textrotate;

        /// <summary>
        /// Same rotate-then-scale pair for the label, with centers expressed in the label's local
        /// coordinates.
        /// </summary>
        private TransformGroup _texttrans;

        private SolidColorBrush _textColor;

        /// <summary>
        /// Input control focused when the dimension or its label is clicked; when null the click
        /// does nothing.
        /// </summary>
        private Control _textBoxControl;

        /// <summary>
        /// Label element placed on the canvas beside the Path; it carries its own transforms and
        /// the same mouse handlers.
        /// </summary>
        private TextBlock _text2;

        /// <summary>
        /// Where the label sits along the dimension line: beside the start tick, midway, or past
        /// the end tick.
        /// </summary>
        public enum Position
        {
            Left,

            Center,

            Right
        }

        /// <summary>
        /// Side of the measured points the dimension line is drawn on; WPF Y grows downward, so
        /// HorizontUp places the line at smaller Y.
        /// </summary>
        public enum DimmLocation
        {
            HorizontUp,

            HorizontDown,

            VerticalLeft,

            VerticalRight
        }

        /// <summary>
        /// Which side of the dimension line the label takes; each layout method turns Up or Down
        /// into its own sign of the gap.
        /// </summary>
        public enum Location
        {
            Up,

            Down
        }

        public SolidColorBrush StrokeColor
        {
            get
            { return _stroke; }

            set
            { _stroke = value; }
        }

        /// <summary>
        /// Uses the given dimension-line point directly and defaults to the HorizontUp layout.
        /// </summary>
        public Dimension(Point startP, Point endP, Point dimmensionP, string text)
        {
            _issensitive = true;
            _extBeyondDimLine = 10;
            _extBeyondTicks = 10;
            _extFromDimLine = 5;
            _offsetFromOrigin = 10;
            _rotationAngle = 0;
            _scaleFac = 1;
            _textSize = 12;
            _textScale = 1;
            _strocketThickness = 1;

            _fillColor = System.Windows.Media.Brushes.White;
            _stroke = System.Windows.Media.Brushes.Black;
            _textColor = System.Windows.Media.Brushes.Red;

            _dimline = new Path();
            _pathData = new GeometryGroup();
            _cross = new PathGeometry();

            _scale = new ScaleTransform();
            _rotate = new RotateTransform();
            _transform = new TransformGroup();

            _textscale = new ScaleTransform();
            _textrotate = new RotateTransform();
            _texttrans = new TransformGroup();

            _text2 = new TextBlock();
            // Called once the transforms and text block exist and before any point is assigned.
            Initialize();

            // Set through the property so the rotate and scale centers and both transform origins
            // all start at the start point.
            StartPoint = startP;
            _endPoint = endP;
            _dimmensionPoint = dimmensionP;
            this._text = text;
            _text2.Text = text;
            // TextScale is still 1 here, so this equals TextSize times TextScale.
            _text2.FontSize = _textSize;

            _location = DimmLocation.HorizontUp;
            _textLocation = Location.Up;
            _textPosition = Position.Center;
            _transOrigin = _startPoint;

            // The Path and the TextBlock share the same handlers, so hovering either one
            // highlights both.
            _dimline.MouseEnter += DimensionMouseEnter;
            _dimline.MouseLeave += DimensionMouseLeave;
            _dimline.MouseLeftButtonUp += DimensionMouseLeftButtonUp;
            _text2.MouseEnter += DimensionMouseEnter;
            _text2.MouseLeave += DimensionMouseLeave;
            _text2.MouseLeftButtonUp += DimensionMouseLeftButtonUp;
        }

        /// <summary>
        /// Same as the first constructor but with a caller-chosen layout; the dimension-line point
        /// is still used as given.
        /// </summary>
        public Dimension(Point startP, Point endP, Point dimmensionP, string text, DimmLocation location)
        {
            _issensitive = true;
            _extBeyondDimLine = 10;
            _extBeyondTicks = 10;
            _extFromDimLine = 5;
            _offsetFromOrigin = 10;
            _rotationAngle = 0;
            _scaleFac = 1;
            _textSize = 12;
            _textScale = 1;
            _strocketThickness = 1;

            _fillColor = System.Windows.Media.Brushes.White;
            _stroke = System.Windows.Media.Brushes.Black;
            _textColor = System.Windows.Media.Brushes.Red;

            _dimline = new Path();
            _pathData = new GeometryGroup();
            _cross = new PathGeometry();

            _scale = new ScaleTransform();
            _rotate = new RotateTransform();
            _transform = new TransformGroup();

            _textscale = new ScaleTransform();
            _textrotate = new RotateTransform();
            _texttrans = new TransformGroup();

            _text2 = new TextBlock();
            Initialize();

            StartPoint = startP;
            _endPoint = endP;
            _dimmensionPoint = dimmensionP;
            this._text = text;
            _text2.Text = text;
            _text2.FontSize = _textSize;

            this._location = location;
            _textLocation = Location.Up;
            _textPosition = Position.Center;
            _transOrigin = _startPoint;

            _dimline.MouseEnter += DimensionMouseEnter;
            _dimline.MouseLeave += DimensionMouseLeave;
            _dimline.MouseLeftButtonUp += DimensionMouseLeftButtonUp;
            _text2.MouseEnter += DimensionMouseEnter;
            _text2.MouseLeave += DimensionMouseLeave;
            _text2.MouseLeftButtonUp += DimensionMouseLeftButtonUp;
        }

        /// <summary>
        /// Derives the dimension-line point from a distance instead of taking it directly.
        /// </summary>
        public Dimension(Point startP, Point endP, double dist, string text, DimmLocation location)
        {
            _issensitive = true;
            _extBeyondDimLine = 10;
            _extBeyondTicks = 10;
            _extFromDimLine = 5;
            _offsetFromOrigin = 10;
            _rotationAngle = 0;
            _scaleFac = 1;
            _textSize = 12;
            _textScale = 1;
            _strocketThickness = 1;

            _fillColor = System.Windows.Media.Brushes.White;
            _stroke = System.Windows.Media.Brushes.Black;
            _textColor = System.Windows.Media.Brushes.Red;

            _dimline = new Path();
            _pathData = new GeometryGroup();
            _cross = new PathGeometry();

            _scale = new ScaleTransform();
            _rotate = new RotateTransform();
            _transform = new TransformGroup();

            _textscale = new ScaleTransform();
            _textrotate = new RotateTransform();
            _texttrans = new TransformGroup();

            _text2 = new TextBlock();
            Initialize();

            StartPoint = startP;
            _endPoint = endP;
            _distants = dist;

            _text = text;
            _text2.Text = text;
            _text2.FontSize = _textSize;

            _location = location;
            _textLocation = Location.Up;
            _textPosition = Position.Center;
            _transOrigin = _startPoint;

            _dimline.MouseEnter += DimensionMouseEnter;
            _dimline.MouseLeave += DimensionMouseLeave;
            _dimline.MouseLeftButtonUp += DimensionMouseLeftButtonUp;
            _text2.MouseEnter += DimensionMouseEnter;
            _text2.MouseLeave += DimensionMouseLeave;
            _text2.MouseLeftButtonUp += DimensionMouseLeftButtonUp;

            // Offsets the start point by dist along the layout's axis. Example: start (100,200)
            // and dist 30 give (100,170) for HorizontUp, (100,230) for HorizontDown, (70,200) for
            // VerticalLeft and (130,200) for VerticalRight. An undefined enum value leaves the
            // point at (0,0).
            switch (location)
            {
                case DimmLocation.HorizontUp:
                    _dimmensionPoint.X = _startPoint.X;
                    _dimmensionPoint.Y = _startPoint.Y - _distants;
                    break;
                case DimmLocation.HorizontDown:
                    _dimmensionPoint.X = _startPoint.X;
                    _dimmensionPoint.Y = _startPoint.Y + _distants;
                    break;
                case DimmLocation.VerticalLeft:
                    _dimmensionPoint.X = _startPoint.X - _distants;
                    _dimmensionPoint.Y = _startPoint.Y;
                    break;
                case DimmLocation.VerticalRight:
                    _dimmensionPoint.X = _startPoint.X + _distants;
                    _dimmensionPoint.Y = _startPoint.Y;
                    break;
            }
        }

        #region Instance Methods

        /// <summary>
        /// Rebuilds the dimension from the current field values and adds both elements to the
        /// canvas. The canvas needs an explicit Width and Height because Right and Bottom offsets
        /// are computed from them, and in WPF the Path and TextBlock can each have only one visual
        /// parent, so they must not already be on a canvas.
        /// </summary>
        public void Draw(Canvas canvas)
        {
            // Clearing first keeps geometry and transforms from an earlier call from piling up.
            _cross.Clear();
            _pathData.Children.Clear();
            _transform.Children.Clear();
            _texttrans.Children.Clear();
            _dimline.Data = null;

            // Measures the label and may move it, then fills _pathData and sets the label's canvas
            // offsets and transform centers.
            DrawByLocation(canvas);

            _dimline.Data = _pathData;
            _dimline.Stroke = _stroke;
            _dimline.StrokeThickness = _strocketThickness;

            // TransformGroup applies its children in sequence, so rotation about its center
            // happens before scaling.
            _transform.Children.Add(_rotate);
            _transform.Children.Add(_scale);
            _texttrans.Children.Add(_textrotate);
            _texttrans.Children.Add(_textscale);

            _dimline.RenderTransform = _transform;
            _text2.RenderTransform = _texttrans;
            // Runs after the layout methods gave the label the stroke brush, so the label ends up
            // black whatever StrokeColor is.
            _text2.Foreground = System.Windows.Media.Brushes.Black;

            // Marks each element with a ShapeNames value so the pieces can be told apart by tag
            // among the canvas children.
            _dimline.Tag = ShapeNames.Dimmension;
            _text2.Tag = ShapeNames.DimText;

            canvas.Children.Add(_dimline);
            canvas.Children.Add(_text2);
        }

        #endregion

        #region Properties

        public bool IsSensitive
        {
            get
            { return _issensitive; }

            set
            { _issensitive = value; }
        }

        /// <summary>
        /// Setting this moves the dimension-line point using the current layout and start point.
        /// Later changes to StartPoint or Location1 do not recompute it; assigning Distants again
        /// reapplies it.
        /// </summary>
        public double Distants
        {
            get
            { return _distants; }

            set
            {
                _distants = value;

                switch (_location)
                {
                    case DimmLocation.HorizontUp:
                        _dimmensionPoint.X = _startPoint.X;
                        _dimmensionPoint.Y = _startPoint.Y - _distants;
                        break;
                    case DimmLocation.HorizontDown:
                        _dimmensionPoint.X = _startPoint.X;
                        _dimmensionPoint.Y = _startPoint.Y + _distants;
                        break;
                    case DimmLocation.VerticalLeft:
                        _dimmensionPoint.X = _startPoint.X - _distants;
                        _dimmensionPoint.Y = _startPoint.Y;
                        break;
                    case DimmLocation.VerticalRight:
                        _dimmensionPoint.X = _startPoint.X + _distants;
                        _dimmensionPoint.Y = _startPoint.Y;
                        break;
                }
            }
        }

        public double ExtBeyondDimLine
        {
            get
            { return _extBeyondDimLine; }

            set
            { _extBeyondDimLine = value; }
        }

        public double ExtBeyondTicks
        {
            get
            { return _extBeyondTicks; }

            set
            { _extBeyondTicks = value; }
        }

        public double ExtFromDimLine
        {
            get
            { return _extFromDimLine; }

            set
            { _extFromDimLine = value; }
        }

        public double OffsetFromOrigin
        {
            get
            { return _offsetFromOrigin; }

            set
            { _offsetFromOrigin = value; }
        }

        /// <summary>
        /// Applies the same angle to the path and the label; their centers come from
        /// TransformOrigin or StartPoint and from the last layout's label center.
        /// </summary>
        public double RotationAngle
        {
            get
            { return _rotationAngle; }

            set
            {
                _rotationAngle = value;
                _rotate.Angle = value;
                _textrotate.Angle = value;
            }
        }

        /// <summary>
        /// Scales the path and the label uniformly about their current centers.
        /// </summary>
        public double ScaleFactor
        {
            get
            { return _scaleFac; }

            set
            {
                _scaleFac = value;

                _scale.ScaleX = value;
                _scale.ScaleY = value;
                _textscale.ScaleX = value;
                _textscale.ScaleY = value;

                // Passes the start point and the new factor, and hands _transOrigin by reference
                // so the helper can rewrite it; the _rotate center is not updated here, and a
                // rewritten origin reaches only the label center on the next Draw.
                DrawCanvasUtils.ModifyTransPoint(_startPoint, ref _transOrigin, _scaleFac);
            }
        }

        public double TextScale
        {
            get
            { return _textScale; }

            set
            {
                _textScale = value;
                // Replaces the previous scale, so the font size is the base size times this
                // value. A later TextSize assignment applies the scale on top of the new value.
                _text2.FontSize = _textSize * value;
            }
        }

        /// <summary>
        /// The displayed font size is the base size times TextScale, for example TextSize 12 and
        /// TextScale 1.5 give 18.
        /// </summary>
        public double TextSize
        {
            get
            { return _textSize; }

            set
            {
                _textSize = value;
                _text2.FontSize = value * _textScale;
            }
        }

        public double StrockeThickness
        {
            get
            { return _strocketThickness; }

            set
            { _strocketThickness = value; }
        }

        /// <summary>
        /// Updates both the stored text and the label; each layout method also reassigns _text to
        /// the label during Draw.
        /// </summary>
        public string Text
        {
            get
            { return _text; }

            set
            {
                _text = value;
                _text2.Text = value;

                // The layout methods set HorizontalAlignment back to Center during Draw.
                _text2.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                _text2.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            }
        }

        /// <summary>
        /// Assigned directly without touching _distants, so the two can disagree until Distants is
        /// set again.
        /// </summary>
        public Point DimmensionPoint
        {
            get
            { return _dimmensionPoint; }

            set
            { _dimmensionPoint = value; }
        }

        /// <summary>
        /// Sets only the rotation center; the scale center stays where StartPoint or
        /// ScaleTransOrigin put it.
        /// </summary>
        public Point TransformOrigin
        {
            get
            { return _transOrigin; }

            set
            {
                _transOrigin = value;
                _rotate.CenterX = value.X;
                _rotate.CenterY = value.Y;
            }
        }

        /// <summary>
        /// Sets only the path's scale center; only DrawHorizontUp converts it for the label, and
        /// the other layouts scale the label about the rotation-derived center.
        /// </summary>
        public Point ScaleTransOrigin
        {
            get
            { return _scaleTransOrigin; }

            set
            {
                _scaleTransOrigin = value;
                _scale.CenterX = value.X;
                _scale.CenterY = value.Y;
            }
        }

        public Point EndPoint
        {
            get
            { return _endPoint; }

            set
            { _endPoint = value; }
        }

        /// <summary>
        /// Resets both transform origins and the rotate and scale centers to this point, discarding
        /// earlier TransformOrigin or ScaleTransOrigin values, so those must be assigned after
        /// this. It does not move _dimmensionPoint.
        /// </summary>
        public Point StartPoint
        {
            get
            { return _startPoint; }

            set
            {
                _startPoint = value;
                _rotate.CenterX = value.X;
                _rotate.CenterY = value.Y;
                _scale.CenterX = value.X;
                _scale.CenterY = value.Y;
                _scaleTransOrigin = value;
                _transOrigin = value;
            }
        }

        public Position TextPosition
        {
            get
            { return _textPosition; }

            set
            { _textPosition = value; }
        }

        public Location TextLocation
        {
            get
            { return _textLocation; }

            set
            { _textLocation = value; }
        }

        /// <summary>
        /// Chooses which layout method DrawByLocation calls; changing it does not recompute the
        /// dimension-line point.
        /// </summary>
        public DimmLocation Location1
        {
            get
            { return _location; }

            set
            { _location = value; }
        }

        public Control TextBoxControl
        {
            get
            { return _textBoxControl; }

            set
            { _textBoxControl = value; }
        }

        #endregion

        // Methoden zur Zeichnung je nach Orientierung der Linie
        private void DrawByLocation(Canvas b)
        {
            // Runs before any geometry is built, so a forced label side or widened gap applies to
            // this draw.
            CheckTextLocation();

            // An undefined enum value matches no case, leaving _pathData empty and the label
            // unplaced.
            switch (_location)
            {
                case DimmLocation.HorizontUp:
                    DrawHorizontUp(b);
                    break;

                case DimmLocation.HorizontDown:
                    DrawHorizontDown(b);
                    break;

                case DimmLocation.VerticalLeft:
                    DrawVerticalLeft(b);
                    break;

                case DimmLocation.VerticalRight:
                    DrawVerticalRight(b);
                    break;
            }
        }

        /// <summary>
        /// Measures the label and, if it is longer than the span it labels, moves a horizontal
        /// label to the outer side and sets the gap to ExtBeyondDimLine + 1 (11 with defaults). The
        /// new gap is stored in the property and kept for later draws.
        /// </summary>
        private void CheckTextLocation()
        {
            double textWidth = 0;
            double textHeight = 0;
            double dist = 0;

            DrawCanvasUtils.GetTextBlockSize(_text2, ref textWidth, ref textHeight);

            // For HorizontDown a label that does not fit is forced Down. Example: text width 40
            // against start X 100 and end X 130 gives a span of 30, so the label moves Down.
            if (_location == DimmLocation.HorizontDown)
            {
                dist = StartPoint.X - EndPoint.X;

                if (textWidth > Math.Abs(dist))
                {
                    if (_textLocation == Location.Up)
                    {
                        TextLocation = Location.Down;
                    }

                    ExtFromDimLine = ExtBeyondDimLine + 1;
                }
            }
            else if (_location == DimmLocation.HorizontUp)
            {
                dist = StartPoint.X - EndPoint.X;

                // HorizontUp forces the label Up in the same case; Math.Abs makes the check
                // independent of which point lies further left.
                if (textWidth > Math.Abs(dist))
                {
                    if (_textLocation == Location.Down)
                    {
                        TextLocation = Location.Up;
                    }

                    ExtFromDimLine = ExtBeyondDimLine + 1;
                }
            }

            // Vertical layouts compare the text height with the vertical span and only widen the
            // gap, leaving the label side as it is.
            if (_location == DimmLocation.VerticalRight
                || _location == DimmLocation.VerticalLeft)
            {
                dist = StartPoint.Y - EndPoint.Y;

                if (textHeight > Math.Abs(dist))
                {
                    ExtFromDimLine = ExtBeyondDimLine + 1;
                }
            }
        }

        /// <summary>
        /// Builds the geometry for a dimension line above the points and places the label. Example
        /// with defaults: start (100,200), end (200,200) and dimension point (100,170) give
        /// extension lines (100,190)-(100,160) and (200,190)-(200,160) and a dimension line
        /// (90,170)-(210,170).
        /// </summary>
        private void DrawHorizontUp(Canvas b)
        {
            double textWidth = 0;
            double textHeight = 0;
            double textLeft = 0;
            double textTop;
            // Half-length of each tick along each axis, so each tick is a 45-degree slash centred
            // on a line end.
            double tick = _strocketThickness * 2;
            var textPos = default(Point);

            // End-side point of the dimension line: the end point's X at the dimension line's
            // height.
            var p1 = new Point(_endPoint.X, _dimmensionPoint.Y);
            var p2 = new Point(_startPoint.X, _startPoint.Y - _offsetFromOrigin);
            var p3 = new Point(_startPoint.X, _dimmensionPoint.Y - _extBeyondDimLine);
            var p4 = new Point(_endPoint.X, _endPoint.Y - _offsetFromOrigin);
            var p5 = new Point(_endPoint.X, _dimmensionPoint.Y - _extBeyondDimLine);
            // The dimension line starts from _dimmensionPoint.X, not the start point's X, and is
            // extended by ExtBeyondTicks at both ends.
            var p6 = new Point(_dimmensionPoint.X - _extBeyondTicks, _dimmensionPoint.Y);
            var p7 = new Point(p1.X + _extBeyondTicks, p1.Y);

            var line1 = new LineGeometry(p2, p3);
            var line2 = new LineGeometry(p4, p5);
            var dimline = new LineGeometry(p6, p7);
            var tick1 = new LineGeometry(
                new Point(_dimmensionPoint.X + tick, _dimmensionPoint.Y - tick),
                new Point(_dimmensionPoint.X - tick, _dimmensionPoint.Y + tick));
            var tick2 = new LineGeometry(
                new Point(p1.X + tick, p1.Y - tick),
                new Point(p1.X - tick, p1.Y + tick));

            _pathData.Children.Add(line1);
            _pathData.Children.Add(line2);
            _pathData.Children.Add(dimline);
            _pathData.Children.Add(tick1);
            _pathData.Children.Add(tick2);

            _text2.Foreground = _stroke;

            // Horizontal span of the dimension line, used to find its midpoint; if the end lies
            // left of the dimension point it is negative and still yields the midpoint.
            double dist = p1.X - _dimmensionPoint.X;
            DrawCanvasUtils.GetTextBlockSize(_text2, ref textWidth, ref textHeight);

            // ExtFromDimLine is overwritten here and restored once the label is placed, so
            // repeated draws keep the same gap. The value after CheckTextLocation is the one
            // negated here.
            double gap = ExtFromDimLine;
            // For Down the offset becomes -(gap + height), so the label's reference Y moves below
            // the line. Example: gap 5 and height 16 give Y = line Y + 21.
            if (_textLocation != Location.Up)
            {
                ExtFromDimLine = -(ExtFromDimLine + textHeight);
            }

            switch (_textPosition)
            {
                // Centred: midpoint of the span minus half the text width. Example: dimension X
                // 100, span 100 and width 40 give a left edge of 130.
                case Position.Center:
                    textPos = new Point(_dimmensionPoint.X + dist / 2, _dimmensionPoint.Y - ExtFromDimLine);
                    textLeft = textPos.X - textWidth / 2;
                    Canvas.SetLeft(_text2, textLeft);
                    break;

                // The label's right edge is pinned to the dimension point through a Right offset
                // taken from the canvas width.
                case Position.Left:
                    textPos = new Point(_dimmensionPoint.X - (textWidth / 2 + 5), _dimmensionPoint.Y - ExtFromDimLine);
                    textLeft = textPos.X;
                    Canvas.SetRight(_text2, b.Width - _dimmensionPoint.X);
                    break;

                // The label starts at the end-side point; the extra 5 in textPos affects only the
                // transform centers.
                case Position.Right:
                    textPos = new Point(p1.X + 5, _dimmensionPoint.Y - ExtFromDimLine);
                    textLeft = textPos.X;
                    Canvas.SetLeft(_text2, p1.X);
                    break;
            }
            ExtFromDimLine = gap;

            // textLeft and textTop estimate the label's top-left corner and feed only the
            // transform centers below; the Canvas offsets decide where it is drawn.
            textTop = textPos.Y - textHeight;
            // The label's bottom edge is anchored on the dimension line for either label side; the
            // gap only enters textTop.
            Canvas.SetBottom(_text2, b.Height - _dimmensionPoint.Y);
            _text2.Padding = new Thickness(5);

            // Transform centers are relative to the label, so the shared origin is shifted by the
            // label's estimated corner. Example: origin (100,200), left 130 and top 149 give
            // (-30,51).
            _textRotateCenter.X = _transOrigin.X - textLeft;
            _textRotateCenter.Y = _transOrigin.Y - textTop;
            _textScaleCenter.X = _scaleTransOrigin.X - textLeft;
            _textScaleCenter.Y = _scaleTransOrigin.Y - textTop;

            _text2.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            _textrotate.CenterX = _textRotateCenter.X;
            _textrotate.CenterY = _textRotateCenter.Y;
            _textscale.CenterX = _textScaleCenter.X;
            _textscale.CenterY = _textScaleCenter.Y;

            _text2.Text = _text;
        }

        /// <summary>
        /// Mirror of DrawHorizontUp below the points: offsets add to Y instead of subtracting, and
        /// a local copy of the gap is used, so ExtFromDimLine is not changed here.
        /// </summary>
        private void DrawHorizontDown(Canvas b)
        {
            double textWidth = 0;
            double textHeight = 0;
            double textLeft = 0;
            double textTop;
            double tick = _strocketThickness * 2;
            var textPos = default(Point);

            var p1 = new Point(_endPoint.X, _dimmensionPoint.Y);
            var p2 = new Point(_startPoint.X, _startPoint.Y + _offsetFromOrigin);
            var p3 = new Point(_startPoint.X, _dimmensionPoint.Y + _extBeyondDimLine);
            var p4 = new Point(_endPoint.X, _endPoint.Y + _offsetFromOrigin);
            var p5 = new Point(_endPoint.X, _dimmensionPoint.Y + _extBeyondDimLine);
            var p6 = new Point(_dimmensionPoint.X - _extBeyondTicks, _dimmensionPoint.Y);
            var p7 = new Point(p1.X + _extBeyondTicks, p1.Y);

            var line1 = new LineGeometry(p2, p3);
            var line2 = new LineGeometry(p4, p5);
            var dimline = new LineGeometry(p6, p7);
            var tick1 = new LineGeometry(
                new Point(_dimmensionPoint.X + tick, _dimmensionPoint.Y - tick),
                new Point(_dimmensionPoint.X - tick, _dimmensionPoint.Y + tick));
            var tick2 = new LineGeometry(
                new Point(p1.X + tick, p1.Y - tick),
                new Point(p1.X - tick, p1.Y + tick));

            _pathData.Children.Add(line1);
            _pathData.Children.Add(line2);
            _pathData.Children.Add(dimline);
            _pathData.Children.Add(tick1);
            _pathData.Children.Add(tick2);

            _text2.Foreground = _stroke;

            double dist = p1.X - _dimmensionPoint.X;
            DrawCanvasUtils.GetTextBlockSize(_text2, ref textWidth, ref textHeight);

            double ext = ExtFromDimLine;

            if (_textLocation == Location.Up)
            {
                // In the downward layout the sign runs the other way: a positive offset pushes the
                // label below the line, so Up negates it.
                ext = -ext;
            }
            else
            {
                // Adding the text height keeps the label's top edge clear of the line when it sits
                // below.
                ext += textHeight;
            }

            switch (_textPosition)
            {
                case Position.Left:
                    textPos = new Point(_dimmensionPoint.X - (textWidth / 2 + 5), _dimmensionPoint.Y + ext);
                    textLeft = textPos.X;
                    Canvas.SetRight(_text2, b.Width - _dimmensionPoint.X);
                    break;

                case Position.Right:
                    textPos = new Point(p1.X + 5, _dimmensionPoint.Y + ext);
                    textLeft = textPos.X;
                    Canvas.SetLeft(_text2, p1.X);
                    break;

                case Position.Center:
                    textPos = new Point(_dimmensionPoint.X + dist / 2, _dimmensionPoint.Y + ext);
                    textLeft = textPos.X - textWidth / 2;
                    Canvas.SetLeft(_text2, textLeft);
                    break;
            }

            textTop = textPos.Y - textHeight;
            // The bottom anchor is the dimension line when the label is Up and the label's
            // reference Y when it is Down. Example: line Y 230, gap 5 and height 16 put a Down
            // label's bottom at 251.
            Canvas.SetBottom(_text2, b.Height - (_textLocation == Location.Up ? _dimmensionPoint.Y : textPos.Y));
            _text2.Padding = new Thickness(5);

            // Both label transforms use this rotation-derived center, so ScaleTransOrigin has no
            // effect on the label in this layout.
            _textRotateCenter.X = _transOrigin.X - textLeft;
            _textRotateCenter.Y = _transOrigin.Y - textTop;

            _text2.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            _textrotate.CenterX = _textRotateCenter.X;
            _textrotate.CenterY = _textRotateCenter.Y;
            _textscale.CenterX = _textRotateCenter.X;
            _textscale.CenterY = _textRotateCenter.Y;

            _text2.Text = _text;
        }

        /// <summary>
        /// Builds a vertical dimension to the left of the points, with horizontal extension lines
        /// and a vertical dimension line. Example with defaults: start (100,200), end (100,100) and
        /// dimension point (70,200) give extension lines (90,200)-(60,200) and (90,100)-(60,100)
        /// and a dimension line (70,210)-(70,90).
        /// </summary>
        private void DrawVerticalLeft(Canvas b)
        {
            double textWidth = 0;
            double textHeight = 0;
            double textLeft = 0;
            double textTop;
            double tick = _strocketThickness * 2;
            var textPos = default(Point);

            var p1 = new Point(_dimmensionPoint.X, _endPoint.Y);
            var p2 = new Point(_startPoint.X - _offsetFromOrigin, _startPoint.Y);
            var p3 = new Point(_dimmensionPoint.X - _extBeyondDimLine, _startPoint.Y);
            var p4 = new Point(_endPoint.X - _offsetFromOrigin, _endPoint.Y);
            var p5 = new Point(p1.X - _extBeyondDimLine, _endPoint.Y);
            // The line is extended downward from the start side and upward from the end side,
            // which matches a start point lying below the end point on screen.
            var p6 = new Point(_dimmensionPoint.X, _dimmensionPoint.Y + _extBeyondTicks);
            var p7 = new Point(p1.X, p1.Y - _extBeyondTicks);

            var line1 = new LineGeometry(p2, p3);
            var line2 = new LineGeometry(p4, p5);
            var dimline = new LineGeometry(p6, p7);
            // Vertical ticks slant from lower right to upper left, the opposite of the horizontal
            // layouts.
            var tick1 = new LineGeometry(
                new Point(_dimmensionPoint.X + tick, _dimmensionPoint.Y + tick),
                new Point(_dimmensionPoint.X - tick, _dimmensionPoint.Y - tick));
            var tick2 = new LineGeometry(
                new Point(p1.X + tick, p1.Y + tick),
                new Point(p1.X - tick, p1.Y - tick));

            _pathData.Children.Add(line1);
            _pathData.Children.Add(line2);
            _pathData.Children.Add(dimline);
            _pathData.Children.Add(tick1);
            _pathData.Children.Add(tick2);

            _text2.Foreground = _stroke;

            // Vertical span, positive when the dimension point lies below the end-side point; used
            // to find the midpoint Y.
            double dist = _dimmensionPoint.Y - p1.Y;
            DrawCanvasUtils.GetTextBlockSize(_text2, ref textWidth, ref textHeight);

            double gap = ExtFromDimLine;
            // Up negates the gap so the label's X becomes p1.X + gap, to the right of the line;
            // Down gives p1.X - (gap + width), to its left.
            if (_textLocation == Location.Up)
            {
                ExtFromDimLine = -ExtFromDimLine;
            }
            else
            {
                // For the left vertical layout the label extends leftward, so its width, not its
                // height, is added to clear the line. The property is restored once the label is
                // placed.
                ExtFromDimLine += textWidth;
            }

            switch (_textPosition)
            {
                case Position.Left:
                    textPos = new Point(_dimmensionPoint.X - ExtFromDimLine, _dimmensionPoint.Y);
                    textLeft = textPos.X;
                    Canvas.SetTop(_text2, _dimmensionPoint.Y);
                    break;

                case Position.Center:
                    // Centred vertically: the span's midpoint lifted by half the font size.
                    // Example: dimension Y 200, end Y 100 and font 12 give Y 144.
                    textPos = new Point(p1.X - ExtFromDimLine, _dimmensionPoint.Y - dist / 2 - _text2.FontSize / 2);
                    textLeft = textPos.X;
                    // The canvas anchor uses the measured text height instead of the font size,
                    // putting the label's bottom at the midpoint plus half its height.
                    Canvas.SetBottom(_text2, b.Height - (_dimmensionPoint.Y - dist / 2 + textHeight / 2));
                    break;

                case Position.Right:
                    textPos = new Point(p1.X - ExtFromDimLine, p1.Y - _text2.FontSize - 5);
                    textLeft = textPos.X;
                    Canvas.SetBottom(_text2, b.Height - p1.Y);
                    break;
            }
            ExtFromDimLine = gap;

            // Unlike the horizontal layouts, textPos.Y already serves as the top estimate, so no
            // height is subtracted.
            textTop = textPos.Y;
            // The label's right edge is pinned to the dimension line's X for every position, and
            // with right text alignment the text sits against the line.
            Canvas.SetRight(_text2, b.Width - _dimmensionPoint.X);

            _textRotateCenter.X = _transOrigin.X - textLeft;
            _textRotateCenter.Y = _transOrigin.Y - textTop;
            _text2.Padding = new Thickness(5);

            _text2.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            _textrotate.CenterX = _textRotateCenter.X;
            _textrotate.CenterY = _textRotateCenter.Y;
            _textscale.CenterX = _textRotateCenter.X;
            _textscale.CenterY = _textRotateCenter.Y;

            _text2.Text = _text;
            _text2.TextAlignment = TextAlignment.Right;
        }

        /// <summary>
        /// Mirror of DrawVerticalLeft to the right of the points: offsets add to X, the dimension
        /// line runs from dimension Y minus ExtBeyondTicks to end Y plus it, and Up keeps a
        /// positive gap so the label lies right of the line.
        /// </summary>
        private void DrawVerticalRight(Canvas b)
        {
            double textWidth = 0;
            double textHeight = 0;
            double textLeft = 0;
            double textTop;
            double tick = _strocketThickness * 2;
            var textPos = default(Point);

            var p1 = new Point(_dimmensionPoint.X, _endPoint.Y);
            var p2 = new Point(_startPoint.X + _offsetFromOrigin, _startPoint.Y);
            var p3 = new Point(_dimmensionPoint.X + _extBeyondDimLine, _startPoint.Y);
            var p4 = new Point(_endPoint.X + _offsetFromOrigin, _endPoint.Y);
            var p5 = new Point(p1.X + _extBeyondDimLine, _endPoint.Y);
            var p6 = new Point(_dimmensionPoint.X, _dimmensionPoint.Y - _extBeyondTicks);
            var p7 = new Point(p1.X, p1.Y + _extBeyondTicks);

            var line1 = new LineGeometry(p2, p3);
            var line2 = new LineGeometry(p4, p5);
            var dimline = new LineGeometry(p6, p7);
            var tick1 = new LineGeometry(
                new Point(_dimmensionPoint.X + tick, _dimmensionPoint.Y + tick),
                new Point(_dimmensionPoint.X - tick, _dimmensionPoint.Y - tick));
            var tick2 = new LineGeometry(
                new Point(p1.X + tick, p1.Y + tick),
                new Point(p1.X - tick, p1.Y - tick));

            _pathData.Children.Add(line1);
            _pathData.Children.Add(line2);
            _pathData.Children.Add(dimline);
            _pathData.Children.Add(tick1);
            _pathData.Children.Add(tick2);

            _text2.Foreground = _stroke;

            double dist = _dimmensionPoint.Y - p1.Y;
            DrawCanvasUtils.GetTextBlockSize(_text2, ref textWidth, ref textHeight);

            double gap = ExtFromDimLine;
            if (_textLocation != Location.Up)
            {
                // Text to the left of a right-side vertical line is shifted by its full width plus
                // the gap. Example: width 40 and gap 5 give an offset of -45. The property is
                // restored once the label is placed.
                ExtFromDimLine = -(textWidth + ExtFromDimLine);
            }

            switch (_textPosition)
            {
                // Left and Right each set one vertical canvas offset, a Top at the dimension point
                // or a Bottom at the end point; textPos feeds only the transform centers.
                case Position.Left:
                    textPos = new Point(p1.X + ExtFromDimLine, p1.Y - _text2.FontSize - 5);
                    textLeft = textPos.X;
                    Canvas.SetTop(_text2, _dimmensionPoint.Y);
                    break;

                case Position.Right:
                    textPos = new Point(_dimmensionPoint.X + ExtFromDimLine, _dimmensionPoint.Y);
                    textLeft = textPos.X;
                    Canvas.SetBottom(_text2, b.Height - p1.Y);
                    break;

                case Position.Center:
                    textPos = new Point(p1.X + ExtFromDimLine, _dimmensionPoint.Y - dist / 2 - _text2.FontSize / 2);
                    textLeft = textPos.X;
                    Canvas.SetBottom(_text2, b.Height - (_dimmensionPoint.Y - dist / 2 + _text2.FontSize / 2));
                    break;
            }
            ExtFromDimLine = gap;

            textTop = textPos.Y;
            // The label's left edge is pinned to the dimension line's X for every position,
            // matching the left text alignment set below.
            Canvas.SetLeft(_text2, _dimmensionPoint.X);

            _textRotateCenter.X = _transOrigin.X - textLeft;
            _textRotateCenter.Y = _transOrigin.Y - textTop;
            _text2.Padding = new Thickness(5);

            _text2.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            _textrotate.CenterX = _textRotateCenter.X;
            _textrotate.CenterY = _textRotateCenter.Y;
            _textscale.CenterX = _textRotateCenter.X;
            _textscale.CenterY = _textRotateCenter.Y;

            _text2.Text = _text;
            _text2.TextAlignment = TextAlignment.Left;
        }

        /// <summary>
        /// Highlights the line, its fill and the label with the active brush when either element is
        /// entered.
        /// </summary>
        private void DimensionMouseEnter(object sender, MouseEventArgs e)
        {
            if (!_issensitive)
            {
                return;
            }

            _dimline.Stroke = DrawSettings.DimLineBrushActive;
            _dimline.Fill = DrawSettings.DimLineBrushActive;
            _text2.Foreground = DrawSettings.DimLineBrushActive;
        }

        private void DimensionMouseLeave(object sender, MouseEventArgs e)
        {
            if (!_issensitive)
            {
                return;
            }

            // Applies DrawSettings.DimLineBrush to the line and the label, not StrokeColor or
            // black; the next Draw sets the stroke and label colour again.
            _dimline.Stroke = DrawSettings.DimLineBrush;
            _dimline.Fill = DrawSettings.DimLineBrush;
            _text2.Foreground = DrawSettings.DimLineBrush;
        }

        /// <summary>
        /// Moves keyboard focus to the assigned input control when either element is clicked.
        /// </summary>
        private void DimensionMouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            if (!_issensitive)
            {
                return;
            }

            if (_textBoxControl == null)
            {
                return;
            }

            _textBoxControl.Focus();

            // Compares the control's runtime type name with names fetched by index from a string
            // lookup: on the first match the control is cast to TextBox and its whole text
            // selected, so typing replaces it; on the second it is cast to ComboBox and made
            // focusable.
            if (this._textBoxControl.GetType().Name.CompareTo(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1510)) == 0)
            {
                ((TextBox)_textBoxControl).SelectAll();
            }
            else if (this._textBoxControl.GetType().Name.CompareTo(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(1528)) == 0)
            {
                ((ComboBox)_textBoxControl).Focusable = true;
            }
        }
    }
}
