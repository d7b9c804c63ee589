using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;

using BraveRex.Extensions;

using Point = System.Windows.Point;

namespace BraveRex.Controls.Primitives
{
    public partial class LabelShapePart : DependencyObject, ILabelShapePart, IShapePart, ILabel
    {
        /// <summary>
        /// Axis X vector.
        /// </summary>
        protected static readonly Vector axisXVector = new Vector(1, 0);
        /// <summary>
        /// 90° rotate transformation.
        /// </summary>
        protected static RotateTransform rotate90 = new RotateTransform(-90);

        /// <summary>
        /// The text rotating.
        /// </summary>
        private readonly RotateTransform textRotate;

        /// <summary>
        /// The text block to display lables.
        /// </summary>
        private readonly TextBlock textBlock;
        /// <summary>
        /// The decorator to apply rotating.
        /// </summary>
        private readonly Decorator areaDecorator;

        #region Dependency properties

        /// <summary>
        /// Indicates <see cref="TextBlock.Text"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            TextBlock.TextProperty.AddOwner(typeof(LabelShapePart));

        /// <summary>
        /// Indicates <see cref="TextBlock.Padding"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty PaddingProperty =
            TextBlock.PaddingProperty.AddOwner(typeof(LabelShapePart));

        /// <summary>
        /// Indicates <see cref="TextBlock.Background"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty BackgroundProperty =
            TextBlock.BackgroundProperty.AddOwner(typeof(LabelShapePart));
        /// <summary>
        /// Indicates <see cref="TextBlock.Foreground"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ForegroundProperty =
            TextBlock.ForegroundProperty.AddOwner(typeof(LabelShapePart));

        /// <summary>
        /// Indicates <see cref="TextBlock.BaselineOffset"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty BaseLineOffsetProperty =
            TextBlock.BaselineOffsetProperty.AddOwner(typeof(LabelShapePart));

        /// <summary>
        /// Indicates <see cref="TextBlock.FontFamily"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FontFamilyProperty =
            TextBlock.FontFamilyProperty.AddOwner(typeof(LabelShapePart));
        /// <summary>
        /// Indicates <see cref="TextBlock.FontSizeProperty"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FontSizeProperty =
            TextBlock.FontSizeProperty.AddOwner(typeof(LabelShapePart));
        /// <summary>
        /// Indicates <see cref="TextBlock.FontStretchProperty"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FontStretchProperty =
            TextBlock.FontStretchProperty.AddOwner(typeof(LabelShapePart));
        /// <summary>
        /// Indicates <see cref="TextBlock.FontStyle"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FontStyleProperty =
            TextBlock.FontStyleProperty.AddOwner(typeof(LabelShapePart));
        /// <summary>
        /// Indicates <see cref="TextBlock.FontWeight"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty FontWeightProperty =
            TextBlock.FontWeightProperty.AddOwner(typeof(LabelShapePart));

        /// <summary>
        /// Indicates <see cref="TextBlock.LineHeight"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty LineHeightProperty =
            TextBlock.LineHeightProperty.AddOwner(typeof(LabelShapePart));
        /// <summary>
        /// Indicates <see cref="TextBlock.LineStackingStrategy"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty LineStackingStrategyProperty =
            TextBlock.LineStackingStrategyProperty.AddOwner(typeof(LabelShapePart));
        /// <summary>
        /// Indicates <see cref="TextBlock.TextAlignment"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TextAlignmentProperty =
            TextBlock.TextAlignmentProperty.AddOwner(typeof(LabelShapePart));
        /// <summary>
        /// Indicates <see cref="TextBlock.TextDecorations"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TextDecorationsProperty =
            TextBlock.TextDecorationsProperty.AddOwner(typeof(LabelShapePart));
        /// <summary>
        /// Indicates <see cref="TextBlock.TextEffects"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TextEffectsProperty =
            TextBlock.TextEffectsProperty.AddOwner(typeof(LabelShapePart));
        /// <summary>
        /// Indicates <see cref="TextBlock.TextTrimming"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TextTrimmingProperty =
            TextBlock.TextTrimmingProperty.AddOwner(typeof(LabelShapePart));
        /// <summary>
        /// Indicates <see cref="TextBlock.TextWrapping"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TextWrappingProperty =
            TextBlock.TextWrappingProperty.AddOwner(typeof(LabelShapePart));

        /// <summary>
        /// Indicates <see cref="StartPoint"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty StartPointProperty =
            DependencyProperty.Register(nameof(StartPoint),
                typeof(Point), typeof(LabelShapePart),
                new UIPropertyMetadata(default(Point),
                    OnStartPointChanged));
        /// <summary>
        /// Indicates <see cref="EndPoint"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty EndPointProperty =
            DependencyProperty.Register(nameof(EndPoint), typeof(Point), typeof(LabelShapePart),
                new UIPropertyMetadata(default(Point),
                    OnEndPointChanged));
        /// <summary>
        /// Indicates <see cref="AreaHeight"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AreaHeightProperty =
            DependencyProperty.Register(nameof(AreaHeight), typeof(double), typeof(LabelShapePart),
                new UIPropertyMetadata(0d,
                    OnAreaHeightChanged));
        /// <summary>
        /// Indicates <see cref="ShiftDirection"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ShiftDirectionProperty =
            DependencyProperty.Register(nameof(ShiftDirection), typeof(ShiftDirection), typeof(LabelShapePart),
                new PropertyMetadata(ShiftDirection.None, 
                    OnShiftDirectionChanged));

        /// <summary>
        /// Indicates <see cref="HorizontalAlignment"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty HorizontalAlignmentProperty =
            FrameworkElement.HorizontalAlignmentProperty.AddOwner(typeof(LabelShapePart));
        /// <summary>
        /// Indicates <see cref="VerticalAlignment"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty VerticalAlignmentProperty =
            FrameworkElement.VerticalAlignmentProperty.AddOwner(typeof(LabelShapePart));

        #endregion

        #region Properties

        event EventHandler<LabelShiftedEventArgs> ILabel.Shifted
        {
            add => Shifted += value;
            remove => Shifted -= value;
        }
        /// <summary>
        /// Raised only when the label is moved in a given direction because the text did not fit; a
        /// centred move or a label that fits never raises it.
        /// </summary>
        internal event EventHandler<LabelShiftedEventArgs> Shifted;

        /// <summary>
        /// Raises the <see cref="Shifted"/> event.
        /// </summary>
        private void OnShifted(Vector length, bool swap)
        {
            // A local copy is taken so a handler removed between the null check and the call
            // cannot cause a null reference.
            var shifted = Shifted;
            if (shifted == null) return;

            shifted(this, new LabelShiftedEventArgs(length, swap));
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; private set; }
        /// <summary>
        /// Gets the underlying visual.
        /// </summary>
        /// <value>The underlying visual.</value>
        public Visual Visual => areaDecorator;

        /// <summary>
        /// Gets a value that represents the area in which the shape part located.
        /// </summary>
        public Rect Bounds { get; private set; }

        /// <summary>
        /// Gets a collection of the inline elements inside the <see cref="TextBlock"/>.
        /// </summary>
        /// <value>The inlines.</value>
        public InlineCollection Inlines => textBlock.Inlines;

        /// <summary>
        /// Gets or sets the text within the <see cref="TextBlock"/>.
        /// </summary>
        /// <objref cref="TextBlock.Text" />
        [Localizability(LocalizationCategory.Text)]
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// Gets or sets padding within the <see cref="TextBlock"/>.
        /// </summary>
        /// <objref cref="TextBlock.Padding" />
        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        /// <summary>
        /// Gets or sets background.
        /// </summary>
        /// <objref cref="TextBlock.Background" />
        public Brush Background
        {
            get => (Brush)GetValue(BackgroundProperty);
            set => SetValue(BackgroundProperty, value);
        }
        /// <summary>
        /// Gets or sets foreground.
        /// </summary>
        /// <objref cref="TextBlock.Foreground" />
        public Brush Foreground
        {
            get => (Brush)GetValue(ForegroundProperty);
            set => SetValue(ForegroundProperty, value);
        }

        /// <summary>
        /// Gets or sets the base line offset.
        /// </summary>
        /// <objref cref="TextBlock.BaselineOffset" />
        public double BaseLineOffset
        {
            get => (double)GetValue(BaseLineOffsetProperty);
            set => SetValue(BaseLineOffsetProperty, value);
        }

        /// <summary>
        /// Gets or sets the font family.
        /// </summary>
        /// <objref cref="TextBlock.FontFamily" />
        [Localizability(LocalizationCategory.Font)]
        public FontFamily FontFamily
        {
            get => (FontFamily)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }
        /// <summary>
        /// Gets or sets the font size.
        /// </summary>
        /// <objref cref="TextBlock.FontSize" />
        [TypeConverter(typeof(FontSizeConverter))]
        [Localizability(LocalizationCategory.None)]
        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }
        /// <summary>
        /// Gets or sets the font stretching.
        /// </summary>
        /// <objref cref="TextBlock.FontStretch" />
        public FontStretch FontStretch
        {
            get => (FontStretch)GetValue(FontStretchProperty);
            set => SetValue(FontStretchProperty, value);
        }
        /// <summary>
        /// Gets or sets the font style.
        /// </summary>
        /// <objref cref="TextBlock.FontStyle" />
        public FontStyle FontStyle
        {
            get => (FontStyle)GetValue(FontStyleProperty);
            set => SetValue(FontStyleProperty, value);
        }
        /// <summary>
        /// Gets or sets the font weight.
        /// </summary>
        /// <objref cref="TextBlock.FontWeight" />
        public FontWeight FontWeight
        {
            get => (FontWeight)GetValue(FontWeightProperty);
            set => SetValue(FontWeightProperty, value);
        }

        /// <summary>
        /// Gets or sets height of the line.
        /// </summary>
        /// <objref cref="TextBlock.LineHeight" />
        [TypeConverter(typeof(LengthConverter))]
        public double LineHeight
        {
            get => (double)GetValue(LineHeightProperty);
            set => SetValue(LineHeightProperty, value);
        }
        /// <summary>
        /// Gets or sets line stacking strategy.
        /// </summary>
        /// <objref cref="TextBlock.LineStackingStrategy" />
        public LineStackingStrategy LineStackingStrategy
        {
            get => (LineStackingStrategy)GetValue(LineStackingStrategyProperty);
            set => SetValue(LineStackingStrategyProperty, value);
        }
        /// <summary>
        /// Gets or sets text alignment.
        /// </summary>
        /// <objref cref="TextBlock.TextAlignment" />
        public TextAlignment TextAlignment
        {
            get => (TextAlignment)GetValue(TextAlignmentProperty);
            set => SetValue(TextAlignmentProperty, value);
        }
        /// <summary>
        /// Gets or sets text decorations.
        /// </summary>
        /// <objref cref="TextBlock.TextDecorations" />
        public TextDecorationCollection TextDecorations
        {
            get => (TextDecorationCollection)GetValue(TextDecorationsProperty);
            set => SetValue(TextDecorationsProperty, value);
        }
        /// <summary>
        /// Gets or sets text effects.
        /// </summary>
        /// <objref cref="TextBlock.TextEffects" />
        public TextEffectCollection TextEffects
        {
            get => (TextEffectCollection)GetValue(TextEffectsProperty);
            set => SetValue(TextEffectsProperty, value);
        }
        /// <summary>
        /// Gets or sets text trimming method.
        /// </summary>
        /// <objref cref="TextBlock.TextTrimming" />
        public TextTrimming TextTrimming
        {
            get => (TextTrimming)GetValue(TextTrimmingProperty);
            set => SetValue(TextTrimmingProperty, value);
        }
        /// <summary>
        /// Gets or sets text wrapping.
        /// </summary>
        /// <objref cref="TextBlock.TextWrapping" />
        public TextWrapping TextWrapping
        {
            get => (TextWrapping)GetValue(TextWrappingProperty);
            set => SetValue(TextWrappingProperty, value);
        }

        /// <summary>
        /// Gets or sets start point.
        /// </summary>
        /// <value>The start point.</value>
        public Point StartPoint
        {
            get => (Point)GetValue(StartPointProperty);
            set => SetValue(StartPointProperty, value);
        }
        private static void OnStartPointChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            var labelShape = d as LabelShapePart;
            if (labelShape == null) return;

            labelShape.OnStartPointChanged((Point)args.OldValue, (Point)args.NewValue);
        }
        /// <summary>
        /// Called when <see cref="StartPointProperty"/> changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>        
        protected virtual void OnStartPointChanged(Point oldValue, Point newValue)
        {
            // Any change to one of the four layout inputs recalculates everything, using the
            // current values of the other three.
            CalculateShape(newValue, EndPoint, ShiftDirection, AreaHeight);
        }

        /// <summary>
        /// Gets or sets end point.
        /// </summary>
        /// <value>The end point.</value>
        public Point EndPoint
        {
            get => (Point)GetValue(EndPointProperty);
            set => SetValue(EndPointProperty, value);
        }
        private static void OnEndPointChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            var labelShape = d as LabelShapePart;
            if (labelShape == null) return;

            labelShape.OnEndPointChanged((Point)args.OldValue, (Point)args.NewValue);
        }
        /// <summary>
        /// Called when <see cref="EndPointProperty"/> changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>        
        protected virtual void OnEndPointChanged(Point oldValue, Point newValue)
        {
            CalculateShape(StartPoint, newValue, ShiftDirection, AreaHeight);
        }

        /// <summary>
        /// Gets or sets the length for calculation the area that this instance take.
        /// </summary>
        public double AreaHeight
        {
            get => (double)GetValue(AreaHeightProperty);
            set => SetValue(AreaHeightProperty, value);
        }
        private static void OnAreaHeightChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            var labelShape = d as LabelShapePart;
            if (labelShape == null) return;

            labelShape.OnAreaHeightChanged((double)args.OldValue, (double)args.NewValue);
        }
        /// <summary>
        /// Called when <see cref="AreaHeightProperty"/> changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>        
        protected virtual void OnAreaHeightChanged(double oldValue, double newValue)
        {
            CalculateShape(StartPoint, EndPoint, ShiftDirection, newValue);
        }

        /// <summary>
        /// Gets or sets the shift direction.
        /// </summary>
        public ShiftDirection ShiftDirection
        {
            get => (ShiftDirection)GetValue(ShiftDirectionProperty);
            set => SetValue(ShiftDirectionProperty, value);
        }
        private static void OnShiftDirectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            var labelShape = d as LabelShapePart;
            if (labelShape == null) return;

            labelShape.OnShiftDirectionChanged((ShiftDirection)args.OldValue, (ShiftDirection)args.NewValue);
        }
        /// <summary>
        /// Called when <see cref="ShiftDirectionProperty"/> changed.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>        
        protected virtual void OnShiftDirectionChanged(ShiftDirection oldValue, ShiftDirection newValue)
        {
            CalculateShape(StartPoint, EndPoint, newValue, AreaHeight);
        }

        /// <summary>
        /// Gets or sets a value that indicates horizontal alignment of the part in the area.
        /// </summary>
        /// <objref cref="FrameworkElement.HorizontalAlignmentProperty" />
        public HorizontalAlignment HorizontalAlignment
        {
            get => (HorizontalAlignment)GetValue(HorizontalAlignmentProperty);
            set => SetValue(HorizontalAlignmentProperty, value);
        }
        /// <summary>
        /// Gets or sets a value that indicates vertical alignment of the child in the area.
        /// </summary>
        /// <objref cref="FrameworkElement.VerticalAlignmentProperty" />
        public VerticalAlignment VerticalAlignment
        {
            get => (VerticalAlignment)GetValue(VerticalAlignmentProperty);
            set => SetValue(VerticalAlignmentProperty, value);
        }

        #endregion

        /// <summary>
        /// Creates the shape of text to place in measured space.
        /// </summary>
        /// <param name="name">A name of the shape.</param>
        public LabelShapePart(string name)
            : this(name, new TextBlock())
        { }
        /// <summary>
        /// Creates the shape of text to place in measured space.
        /// </summary>
        /// <param name="name">A name of the shape.</param>
        /// <param name="textBlock">The text block to display the text.</param>
        public LabelShapePart(string name, TextBlock textBlock)
        {
            #region C'tor

            Name = name;
            this.textBlock = textBlock;

            #region Bindings

            // Each styling property is bound one way from this object into the TextBlock, so
            // values must be set here, not on the TextBlock, or the binding is replaced.
            textBlock.SetBinding(TextBlock.TextProperty,
                new Binding("Text")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.PaddingProperty,
                new Binding("Padding")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.BackgroundProperty,
                new Binding("Background")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.ForegroundProperty,
                new Binding("Foreground")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.BaselineOffsetProperty,
                new Binding("BaseLineOffset")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.FontFamilyProperty,
                new Binding("FontFamily")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.FontSizeProperty,
                new Binding("FontSize")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.FontStretchProperty,
                new Binding("FontStretch")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.FontStyleProperty,
                new Binding("FontStyle")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.FontWeightProperty,
                new Binding("FontWeight")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.LineHeightProperty,
                new Binding("LineHeight")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.LineStackingStrategyProperty,
                new Binding("LineStackingStrategy")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.TextAlignmentProperty,
                new Binding("TextAlignment")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.TextDecorationsProperty,
                new Binding("TextDecorations")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.TextEffectsProperty,
                new Binding("TextEffects")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.TextTrimmingProperty,
                new Binding("TextTrimming")
                {
                    Source = this
                });
            textBlock.SetBinding(TextBlock.TextWrappingProperty,
                new Binding("TextWrapping")
                {
                    Source = this
                });

            textBlock.SetBinding(FrameworkElement.HorizontalAlignmentProperty,
                new Binding("HorizontalAlignment")
                {
                    Source = this,
                });
            textBlock.SetBinding(FrameworkElement.VerticalAlignmentProperty,
                new Binding("VerticalAlignment")
                {
                    Source = this,
                });

            #endregion

            #region Rotation

            areaDecorator = new Decorator();
            // Rotating around the centre keeps the text in the middle of the arranged box whatever
            // the angle.
            areaDecorator.RenderTransformOrigin = new Point(0.5, 0.5);

            textRotate = new RotateTransform();

            areaDecorator.RenderTransform = textRotate;
            // Height is bound to a "Width" path on this object, which is not one of the properties
            // declared here. The Decorator's height depends on what that binding resolves to.
            areaDecorator.SetBinding(FrameworkElement.HeightProperty,
                new Binding("Width")
                {
                    Source = this
                });

            // The TextBlock becomes the Decorator's single child, so a TextBlock passed in must
            // not already have another parent.
            areaDecorator.Child = textBlock;

            #endregion

            #endregion
        }

        /// <summary>
        /// Calculates shape of text.
        /// </summary>
        private void CalculateShape(Point start, Point end, ShiftDirection shift, double areaHeight)
        {
            // A zero-length segment has no direction, so the angle and the normalised vector would
            // be undefined; the previous layout and Bounds are kept as they are.
            if (start == end) return;

            var vector = end - start;
            // Vector.AngleBetween returns degrees in the range -180 to 180, measured from the X
            // axis, and rounding keeps near-vertical segments from flickering between the two
            // branches below.
            var angle = Math.Round(Vector.AngleBetween(axisXVector, vector), Constants.RoundFactor);

            Point first, second;
            bool swap;
            // Angles in [-90, 90) read left to right as they are. For example, a segment at 135°
            // falls to the else branch, becomes -45°, and its end points are swapped so the text
            // still reads left to right.
            if (angle < 90d && angle >= -90d)
            {
                first = start;
                second = end;
                swap = false;
            }
            else
            {
                // Keeps the text from being drawn upside down
                angle -= 180d;
                first = end;
                second = start;
                swap = true;
            }

            // The rotation is set before measuring, but Measure works on the unrotated size, so
            // DesiredSize is compared with the layout box, not with the rotated text.
            textRotate.Angle = angle;

            // This first box spans exactly the segment, offset sideways by areaHeight; it is
            // replaced only when the text does not fit.
            var location = CalculateLocation(first, second, areaHeight);

            // Measuring with infinite space gives the natural size of the text, which is what the
            // fit test below needs.
            areaDecorator.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            // If either dimension of the text exceeds the box, the label is moved according to the
            // shift direction, and listeners may get a Shifted event.
            if (areaDecorator.DesiredSize.Width > location.Size.Width ||
                areaDecorator.DesiredSize.Height > location.Height)
                location = CalculateLocation(first, second, areaHeight, vector, swap, shift);

            // Arrange must follow Measure. The box's size and position come only from
            // CalculateLocation.
            areaDecorator.Arrange(location);

            // Bounds is updated only on this path, so it keeps its old value whenever the segment
            // has zero length.
            Bounds = location;
        }

        /// <summary>
        /// Calculates position of shape depending to start and end point of vector.
        /// </summary>
        /// <param name="start">The start point of vector.</param>
        /// <param name="end">The end point of vector.</param>
        protected virtual Rect CalculateLocation(Point start, Point end, double padding)
        {
            // The caller never passes equal points here, so Normalise always gets a non-zero
            // vector.
            var direction = (end - start).Normalise();
            // rotate90 turns the padding vector by -90°, which is perpendicular to the segment.
            // For example, with padding 10 and direction (1,0), the offset is about (0,-10), so
            // the box reaches 10 units up in screen coordinates. Rounding removes tiny
            // floating-point remainders.
            var postRotate = rotate90.Transform(padding * direction).Round(Constants.RoundFactor);

            var shiftedStart = start + postRotate;
            var shiftedEnd = end + postRotate;

            // The union of the two diagonal rectangles is the axis-aligned box that holds the
            // segment and its offset copy. For example, start (0,0), end (100,0) and padding 10
            // give the rectangle x 0..100, y -10..0.
            return Rect.Union(new Rect(shiftedStart, end), new Rect(shiftedEnd, start));
        }
        /// <summary>
        /// Calculates position of shape depending to start and end point of length.
        /// </summary>
        /// <param name="start">The start point of length.</param>
        /// <param name="end">The end point of length.</param>
        /// <param name="shift">The direction to put label.</param>
        protected virtual Rect CalculateLocation(Point start, Point end, double padding, Vector shiftDirection, bool swap, ShiftDirection shift)
        {
            // length is taken from the ordered points, so after a swap it points the other way
            // from shiftDirection.
            var length = end - start;
            var shiftLength = shiftDirection;

            var desiredSize = areaDecorator.DesiredSize;
            var desiredVector = new Vector(desiredSize.Width, areaDecorator.DesiredSize.Height);
            var desiredLengthSquared = desiredVector.LengthSquared;
            // The diagonal of the desired size is used as the needed length. For example, a 30×40
            // text needs 50 units, so a 20-unit segment is stretched to 50. Longer segments keep
            // their own length.
            if (desiredLengthSquared > shiftLength.LengthSquared)
            {
                var desiredLength = Math.Sqrt(desiredLengthSquared);
                length = length.Lenghten(desiredLength);
                shiftLength = shiftLength.Lenghten(desiredLength);
            }

            // With no direction the stretched span is centred on the original segment. Half of it
            // is added to each end, so it is twice the stretched length and about the segment's
            // midpoint. No Shifted event is raised in this case.
            if (shift == ShiftDirection.None)
            {
                length = length / 2d;
                end = end + length;
                start = start - length;
                return CalculateLocation(start, end, padding);
            }

            // Top and Right place the span past the end point, while Bottom and Left place it
            // before the start point. The side is picked along the text's reading order, which is
            // the order after any swap.
            switch (shift)
            {
                case ShiftDirection.Top:
                case ShiftDirection.Right:
                    start = end;
                    end = end + length;
                    break;
                case ShiftDirection.Bottom:
                case ShiftDirection.Left:
                    end = start;
                    start = start - length;
                    break;
            }

            // Listeners get the stretched vector in the segment's own direction, plus the swap
            // flag, so they can tell which way the label moved relative to the given points. This
            // is raised before the final box is computed.
            OnShifted(shiftLength, swap);
            return CalculateLocation(start, end, padding);
        }
    }
}
