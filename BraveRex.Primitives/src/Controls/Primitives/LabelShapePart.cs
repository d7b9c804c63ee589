/*
 * Places a text label along a line segment. A TextBlock sits inside a Decorator, which is rotated
 * to match the segment and arranged into an axis-aligned rectangle beside it. Text and font
 * settings are dependency properties on the label, bound onto the inner TextBlock in the
 * constructor. Any change to StartPoint, EndPoint, AreaHeight or ShiftDirection runs one layout
 * routine: it picks the rotation, computes the band of AreaHeight thickness next to the segment
 * and measures the text. If the text does not fit, it moves or stretches the segment by
 * ShiftDirection and may raise Shifted, then stores the rectangle in Bounds and arranges the
 * Decorator that callers reach through Visual.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Effects;
using BraveRex.Extensions;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    /// A DependencyObject rather than an element, so it cannot be placed in the visual tree itself;
    /// only the Decorator behind Visual is rendered, and this class lays that Decorator out
    /// directly with Measure and Arrange.
    /// </summary>
    public class LabelShapePart : DependencyObject, ILabelShapePart, ILabel
    {
        /// <summary>
        /// Reference direction for Vector.AngleBetween, so the label's rotation is measured from
        /// the positive x axis.
        /// </summary>
        protected static readonly Vector axisXVector = new Vector(1, 0);
        /// <summary>
        /// Shared by every instance and not readonly; used only to turn the padding vector by -90
        /// degrees, which picks the side of the segment the band lies on.
        /// </summary>
        protected static RotateTransform rotate90 = new RotateTransform(-90);

        /// <summary>
        /// Per-instance rotation set as the Decorator's RenderTransform; after construction only
        /// its Angle changes, and only in the layout routine.
        /// </summary>
        private readonly RotateTransform transform;
        /// <summary>
        /// The TextBlock that actually renders the text; every text property of this label is bound
        /// onto it in the constructor, and Inlines hands out its collection directly.
        /// </summary>
        private readonly TextBlock textBlock;
        /// <summary>
        /// Root of what callers render: it holds the TextBlock, carries the rotation around its
        /// centre, and is measured and arranged by this class rather than by a parent panel.
        /// </summary>
        private readonly Decorator visual;
        #region dependency properties

        #region TextBlock dependency proeperies

        /// <summary>
        ///     TextProperty   
        /// </summary>
        public static readonly DependencyProperty TextProperty;
        /// <summary>
        ///     PaddingProperty 
        /// </summary>
        public static readonly DependencyProperty PaddingProperty;

        /// <summary>
        ///     BackgroundProperty   
        /// </summary>
        public static readonly DependencyProperty BackgroundProperty;

        /// <summary>
        ///     ForegroundProperty   
        /// </summary>
        public static readonly DependencyProperty ForegroundProperty;

        /// <summary>
        ///     BaselineOffsetProperty   
        /// </summary>
        public static readonly DependencyProperty BaseLineOffsetProperty;

        /// <summary>
        ///     FontFamilyProperty   
        /// </summary>
        public static readonly DependencyProperty FontFamilyProperty;

        /// <summary>
        ///     FontSizeProperty   
        /// </summary>
        public static readonly DependencyProperty FontSizeProperty;

        /// <summary>
        ///     FontStretchProperty   
        /// </summary>
        public static readonly DependencyProperty FontStretchProperty;

        /// <summary>
        ///     FontStyleProperty   
        /// </summary>
        public static readonly DependencyProperty FontStyleProperty;

        /// <summary>
        ///     FontWeightProperty   
        /// </summary>
        public static readonly DependencyProperty FontWeightProperty;

        /// <summary>
        ///     LineHeightProperty   
        /// </summary>
        public static readonly DependencyProperty LineHeightProperty;

        /// <summary>
        ///     LineStackingStrategyProperty   
        /// </summary>
        public static readonly DependencyProperty LineStackingStrategyProperty;

        /// <summary>
        ///     TextAlignmentProperty   
        /// </summary>
        public static readonly DependencyProperty TextAlignmentProperty;

        /// <summary>
        ///     TextDecorationsProperty   
        /// </summary>
        public static readonly DependencyProperty TextDecorationsProperty;

        /// <summary>
        ///     TextEffectsProperty   
        /// </summary>
        public static readonly DependencyProperty TextEffectsProperty;

        /// <summary>
        ///     TextTrimmingProperty   
        /// </summary>
        public static readonly DependencyProperty TextTrimmingProperty;

        /// <summary>
        ///     TextWrappingProperty   
        /// </summary>
        public static readonly DependencyProperty TextWrappingProperty;

        #endregion TextBlock dependency proeperies

        #region LabelShapePart dependency properties

        /// <summary>
        ///     StartPointProperty   
        /// </summary>
        public static readonly DependencyProperty StartPointProperty = DependencyProperty.Register("StartPoint", typeof(Point), typeof(LabelShapePart), new UIPropertyMetadata(new Point(), OnStartPointChanged));
        /// <summary>
        ///     EndPointProperty   
        /// </summary>
        public static readonly DependencyProperty EndPointProperty = DependencyProperty.Register("EndPoint", typeof(Point), typeof(LabelShapePart), new UIPropertyMetadata(new Point(), OnEndPointChanged));
        /// <summary>
        ///     AreaHeightProperty   
        /// </summary>
        public static readonly DependencyProperty AreaHeightProperty = DependencyProperty.Register("AreaHeight", typeof(double), typeof(LabelShapePart), new UIPropertyMetadata(0.0, OnAreaHeightChanged));

        /// <summary>
        ///     ShiftDirectionProperty   
        /// </summary>
        public static readonly DependencyProperty ShiftDirectionProperty = DependencyProperty.Register("ShiftDirection", typeof(ShiftDirection), typeof(LabelShapePart), new PropertyMetadata(ShiftDirection.None, OnShiftDirectionChanged));

        /// <summary>
        ///     HorizontalAlignmentProperty   
        /// </summary>
        public static readonly DependencyProperty HorizontalAlignmentProperty;

        /// <summary>
        ///     VerticalAlignmentProperty   
        /// </summary>
        public static readonly DependencyProperty VerticalAlignmentProperty;

        #endregion LabelShapePart dependency properties

        #endregion dependency properties

        private string _name;
        /// <summary>
        /// Last rectangle given to Arrange; it is left unchanged whenever a layout pass sees
        /// StartPoint equal to EndPoint.
        /// </summary>
        private Rect _bounds;
        #region events

        /// <summary>
        /// The explicit interface event forwards to the internal Shifted event, so subscribers
        /// through ILabel and inside the assembly share one delegate list.
        /// </summary>
        event EventHandler<LabelShiftedEventArgs> ILabel.Shifted
        {
            add { Shifted += value; }
            remove { Shifted -= value; }
        }

        internal event EventHandler<LabelShiftedEventArgs> Shifted;

        /// <summary>
        /// Called only from the shift overload of CalculateLocation, and not for
        /// ShiftDirection.None. Copying the delegate to a local first means an unsubscribe between
        /// the null check and the call cannot leave a null to invoke.
        /// </summary>
        private void OnShifted(Vector offset, bool swap)
        {
            var e = Shifted;

            if (e != null)
            {
                e(this, new LabelShiftedEventArgs(offset, swap));
            }
        }

        #endregion

        #region properties

        public string Name
        {
            get { return _name; }
            private set { _name = value; }
        }

        /// <summary>
        /// Exposes the Decorator, not the TextBlock, so the rotation and the arranged position come
        /// along with it.
        /// </summary>
        public Visual Visual
        {
            get { return visual; }
        }

        /// <summary>
        /// Rectangle in the same coordinates as StartPoint and EndPoint, set right after the
        /// Decorator is arranged into it.
        /// </summary>
        public Rect Bounds
        {
            get { return _bounds; }
            private set { _bounds = value; }
        }

        /// <summary>
        /// Goes straight to the TextBlock rather than through a binding, so inlines added here and
        /// the bound Text both act on the same TextBlock.
        /// </summary>
        public InlineCollection Inlines
        {
            get { return textBlock.Inlines; }
        }

        [Localizability(LocalizationCategory.Text)]
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Thickness Padding
        {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }

        public Brush Background
        {
            get { return (Brush)GetValue(BackgroundProperty); }
            set { SetValue(BackgroundProperty, value); }
        }

        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        public double BaseLineOffset
        {
            get { return (double)GetValue(BaseLineOffsetProperty); }
            set { SetValue(BaseLineOffsetProperty, value); }
        }

        [Localizability(LocalizationCategory.Font)]
        public FontFamily FontFamily
        {
            get { return (FontFamily)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        [TypeConverter(typeof(FontSizeConverter))]
        [Localizability(LocalizationCategory.None)]
        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public FontStretch FontStretch
        {
            get { return (FontStretch)GetValue(FontStretchProperty); }
            set { SetValue(FontStretchProperty, value); }
        }

        public FontStyle FontStyle
        {
            get { return (FontStyle)GetValue(FontStyleProperty); }
            set { SetValue(FontStyleProperty, value); }
        }

        public FontWeight FontWeight
        {
            get { return (FontWeight)GetValue(FontWeightProperty); }
            set { SetValue(FontWeightProperty, value); }
        }

        [TypeConverter(typeof(LengthConverter))]
        public double LineHeight
        {
            get { return (double)GetValue(LineHeightProperty); }
            set { SetValue(LineHeightProperty, value); }
        }

        public LineStackingStrategy LineStackingStrategy
        {
            get { return (LineStackingStrategy)GetValue(LineStackingStrategyProperty); }
            set { SetValue(LineStackingStrategyProperty, value); }
        }

        public TextAlignment TextAlignment
        {
            get { return (TextAlignment)GetValue(TextAlignmentProperty); }
            set { SetValue(TextAlignmentProperty, value); }
        }

        public TextDecorationCollection TextDecorations
        {
            get { return (TextDecorationCollection)GetValue(TextDecorationsProperty); }
            set { SetValue(TextDecorationsProperty, value); }
        }

        public TextEffectCollection TextEffects
        {
            get { return (TextEffectCollection)GetValue(TextEffectsProperty); }
            set { SetValue(TextEffectsProperty, value); }
        }

        public TextTrimming TextTrimming
        {
            get { return (TextTrimming)GetValue(TextTrimmingProperty); }
            set { SetValue(TextTrimmingProperty, value); }
        }

        public TextWrapping TextWrapping
        {
            get { return (TextWrapping)GetValue(TextWrappingProperty); }
            set { SetValue(TextWrappingProperty, value); }
        }
        /// <summary>
        /// One end of the segment the label follows; its default of (0, 0) equals EndPoint's, so no
        /// layout happens until the two differ.
        /// </summary>
        public Point StartPoint
        {
            get { return (Point)GetValue(StartPointProperty); }
            set { SetValue(StartPointProperty, value); }
        }
        /// <summary>
        /// Static change callback registered in the metadata; the cast guards against other
        /// DependencyObjects and hands off to the virtual instance handler, the pattern every
        /// change callback here follows.
        /// </summary>
        private static void OnStartPointChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var label = e as LabelShapePart;

            if (label != null)
            {
                label.OnStartPointChanged((Point)o.OldValue, (Point)o.NewValue);
            }
        }

        /// <summary>
        /// Passes the new value through and reads the other three inputs from their properties; all
        /// four handlers do this, so a change to any one input reruns the whole layout.
        /// </summary>
        protected virtual void OnStartPointChanged(Point oldValue, Point newValue)
        {
            StartPointOrEndPointOrAreaHeightChanged(newValue, EndPoint, ShiftDirection, AreaHeight);
        }

        public Point EndPoint
        {
            get { return (Point)GetValue(EndPointProperty); }
            set { SetValue(EndPointProperty, value); }
        }
        private static void OnEndPointChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var label = e as LabelShapePart;

            if (label != null)
            {
                label.OnEndPointChanged((Point)o.OldValue, (Point)o.NewValue);
            }
        }

        protected virtual void OnEndPointChanged(Point oldValue, Point newValue)
        {
            StartPointOrEndPointOrAreaHeightChanged(StartPoint, newValue, ShiftDirection, AreaHeight);
        }
        /// <summary>
        /// Thickness of the band beside the segment that the label is fitted into; the layout
        /// routine receives it as its padding argument.
        /// </summary>
        public double AreaHeight
        {
            get { return (double)GetValue(AreaHeightProperty); }
            set { SetValue(AreaHeightProperty, value); }
        }
        private static void OnAreaHeightChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var label = e as LabelShapePart;

            if (label != null)
            {
                label.OnAreaHeightChanged((double)o.OldValue, (double)o.NewValue);
            }
        }

        protected virtual void OnAreaHeightChanged(double oldValue, double newValue)
        {
            StartPointOrEndPointOrAreaHeightChanged(StartPoint, EndPoint, ShiftDirection, newValue);
        }

        /// <summary>
        /// Chooses how the segment is moved when the measured text does not fit the band; changing
        /// it alone also reruns layout.
        /// </summary>
        public ShiftDirection ShiftDirection
        {
            get { return (ShiftDirection)GetValue(ShiftDirectionProperty); }
            set { SetValue(ShiftDirectionProperty, value); }
        }

        private static void OnShiftDirectionChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var label = e as LabelShapePart;

            if (label != null)
            {
                label.OnShiftDirectionChanged((ShiftDirection)o.OldValue, (ShiftDirection)o.NewValue);
            }
        }

        protected virtual void OnShiftDirectionChanged(ShiftDirection oldValue, ShiftDirection newValue)
        {
            StartPointOrEndPointOrAreaHeightChanged(StartPoint, EndPoint, newValue, AreaHeight);
        }

        /// <summary>
        /// Bound onto the TextBlock, so it aligns the text within the Decorator rather than
        /// positioning the label as a whole.
        /// </summary>
        public HorizontalAlignment HorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(HorizontalAlignmentProperty); }
            set { SetValue(HorizontalAlignmentProperty, value); }
        }

        public VerticalAlignment VerticalAlignment
        {
            get { return (VerticalAlignment)GetValue(VerticalAlignmentProperty); }
            set { SetValue(VerticalAlignmentProperty, value); }
        }

        #endregion properties

        #region constructors
        /// <summary>
        /// Convenience overload that creates its own TextBlock.
        /// </summary>
        public LabelShapePart(string name)
            : this(name, new TextBlock())
        {
        }

        /// <summary>
        /// The supplied TextBlock becomes the Decorator's child and so belongs to this label from
        /// here on; the bindings set below replace any local values it had for those properties.
        /// </summary>
        public LabelShapePart(string name, TextBlock textBlock)
        {
            Name = name;
            this.textBlock = textBlock;
            // Rotation is about the Decorator's centre, so changing Angle turns the label in place
            // inside the rectangle it is arranged into.
            transform = new RotateTransform();
            visual = new Decorator();
            visual.RenderTransform = transform;
            visual.RenderTransformOrigin = new Point(0.5, 0.5);
            visual.Child = textBlock;
            // Each binding uses this label as Source, so text settings are written on the label
            // and flow into the TextBlock; the property identifiers come from the static
            // constructor, which has run before any instance is built.
            textBlock.SetBinding(TextBlock.TextProperty, new Binding { Source = this, Path = new PropertyPath("Text") });
            textBlock.SetBinding(TextBlock.PaddingProperty, new Binding { Source = this, Path = new PropertyPath("Padding") });
            textBlock.SetBinding(TextBlock.BackgroundProperty, new Binding { Source = this, Path = new PropertyPath("Background") });
            textBlock.SetBinding(TextBlock.ForegroundProperty, new Binding { Source = this, Path = new PropertyPath("Foreground") });
            textBlock.SetBinding(TextBlock.BaselineOffsetProperty, new Binding { Source = this, Path = new PropertyPath("BaseLineOffset") });
            textBlock.SetBinding(TextBlock.FontFamilyProperty, new Binding { Source = this, Path = new PropertyPath("FontFamily") });
            textBlock.SetBinding(TextBlock.FontSizeProperty, new Binding { Source = this, Path = new PropertyPath("FontSize") });
            textBlock.SetBinding(TextBlock.FontStretchProperty, new Binding { Source = this, Path = new PropertyPath("FontStretch") });
            textBlock.SetBinding(TextBlock.FontStyleProperty, new Binding { Source = this, Path = new PropertyPath("FontStyle") });
            textBlock.SetBinding(TextBlock.FontWeightProperty, new Binding { Source = this, Path = new PropertyPath("FontWeight") });
            textBlock.SetBinding(TextBlock.LineHeightProperty, new Binding { Source = this, Path = new PropertyPath("LineHeight") });
            textBlock.SetBinding(TextBlock.LineStackingStrategyProperty, new Binding { Source = this, Path = new PropertyPath("LineStackingStrategy") });
            textBlock.SetBinding(TextBlock.TextAlignmentProperty, new Binding { Source = this, Path = new PropertyPath("TextAlignment") });
            textBlock.SetBinding(TextBlock.TextDecorationsProperty, new Binding { Source = this, Path = new PropertyPath("TextDecorations") });
            textBlock.SetBinding(TextBlock.TextEffectsProperty, new Binding { Source = this, Path = new PropertyPath("TextEffects") });
            textBlock.SetBinding(TextBlock.TextTrimmingProperty, new Binding { Source = this, Path = new PropertyPath("TextTrimming") });
            textBlock.SetBinding(TextBlock.TextWrappingProperty, new Binding { Source = this, Path = new PropertyPath("TextWrapping") });
            textBlock.SetBinding(FrameworkElement.HorizontalAlignmentProperty, new Binding { Source = this, Path = new PropertyPath("HorizontalAlignment") });
            textBlock.SetBinding(FrameworkElement.VerticalAlignmentProperty, new Binding { Source = this, Path = new PropertyPath("VerticalAlignment") });
            visual.SetBinding(FrameworkElement.HeightProperty, new Binding { Source = this, Path = new PropertyPath("ActualHeight") });
        }
        #endregion constructors

        #region static constructor
        /// <summary>
        /// AddOwner reuses the TextBlock and FrameworkElement property identifiers with their
        /// registration defaults, so each label property starts from the default of the property it
        /// is bound to; the StartPoint, EndPoint, AreaHeight and ShiftDirection fields are
        /// initialised before this body runs.
        /// </summary>
        static LabelShapePart()
        {
            TextProperty = TextBlock.TextProperty.AddOwner(typeof(LabelShapePart));
            PaddingProperty = TextBlock.PaddingProperty.AddOwner(typeof(LabelShapePart));
            BackgroundProperty = TextBlock.BackgroundProperty.AddOwner(typeof(LabelShapePart));
            ForegroundProperty = TextBlock.ForegroundProperty.AddOwner(typeof(LabelShapePart));
            BaseLineOffsetProperty = TextBlock.BaselineOffsetProperty.AddOwner(typeof(LabelShapePart));
            FontFamilyProperty = TextBlock.FontFamilyProperty.AddOwner(typeof(LabelShapePart));
            FontSizeProperty = TextBlock.FontSizeProperty.AddOwner(typeof(LabelShapePart));
            FontStretchProperty = TextBlock.FontStretchProperty.AddOwner(typeof(LabelShapePart));
            FontStyleProperty = TextBlock.FontStyleProperty.AddOwner(typeof(LabelShapePart));
            FontWeightProperty = TextBlock.FontWeightProperty.AddOwner(typeof(LabelShapePart));
            LineHeightProperty = TextBlock.LineHeightProperty.AddOwner(typeof(LabelShapePart));
            LineStackingStrategyProperty = TextBlock.LineStackingStrategyProperty.AddOwner(typeof(LabelShapePart));
            TextAlignmentProperty = TextBlock.TextAlignmentProperty.AddOwner(typeof(LabelShapePart));
            TextDecorationsProperty = TextBlock.TextDecorationsProperty.AddOwner(typeof(LabelShapePart));
            TextEffectsProperty = TextBlock.TextEffectsProperty.AddOwner(typeof(LabelShapePart));
            TextTrimmingProperty = TextBlock.TextTrimmingProperty.AddOwner(typeof(LabelShapePart));
            TextWrappingProperty = TextBlock.TextWrappingProperty.AddOwner(typeof(LabelShapePart));
            HorizontalAlignmentProperty = FrameworkElement.HorizontalAlignmentProperty.AddOwner(typeof(LabelShapePart));
            VerticalAlignmentProperty = FrameworkElement.VerticalAlignmentProperty.AddOwner(typeof(LabelShapePart));
        }
        #endregion static constructor

        /// <summary>
        /// Does nothing when start equals end, leaving the rotation and Bounds as they were.
        /// Setting StartPoint and then EndPoint lays out twice, once for the intermediate segment,
        /// and can raise Shifted for it.
        /// </summary>
        private void StartPointOrEndPointOrAreaHeightChanged(Point start, Point end, ShiftDirection shift, double padding)
        {
            if (start != end)
            {
                var offset = end - start;

                bool swap = false;
                Point tmpStart, tmpEnd;
                // Vector.AngleBetween returns degrees between -180 and 180, positive toward
                // increasing y, which is downward on screen; the result is rounded to
                // Constants.RoundFactor digits.
                var angle = System.Math.Round(Vector.AngleBetween(axisXVector, offset), Constants.RoundFactor);
                // Segments pointing rightward keep their order; the others are reversed and turned
                // by 180 degrees so the text is not drawn upside down. E.g. offset (-10, 0) gives
                // 180, which becomes 0 with a swap; (0, 10) gives 90, which becomes -90 with a
                // swap; (0, -10) gives -90 and is kept; -135 becomes -315, the same rotation as
                // 45.
                if (angle < 90 && angle >= -90)
                {
                    tmpStart = start;
                    tmpEnd = end;
                }
                else
                {
                    angle -= 180;
                    tmpStart = end;
                    tmpEnd = start;
                    swap = true;
                }
                // RenderTransform does not take part in layout, so the size measured below is the
                // unrotated size of the text.
                transform.Angle = angle;

                // First attempt: the band of thickness padding beside the segment as given, after
                // any swap.
                var size = CalculateLocation(tmpStart, tmpEnd, padding);
                // Measured with unlimited space so DesiredSize is the size the text wants, not a
                // size limited by the band.
                visual.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                var vector = visual.DesiredSize;

                // The unrotated text size is compared with the axis-aligned band; if either
                // dimension is larger, the segment is moved or stretched. E.g. a horizontal
                // segment 40 long with AreaHeight 20 gives a 40 by 20 band, so text measuring 60
                // by 16 takes the shift path.
                if (vector.Width > size.Width || vector.Height > size.Height)
                {
                    size = CalculateLocation(tmpStart, tmpEnd, padding, offset, swap, shift);
                }

                // The Decorator is placed at the band's position and size, and Bounds records that
                // same rectangle.
                visual.Arrange(size);
                Bounds = size;
            }
        }
        /// <summary>
        /// Returns the bounding box of start, end and both of them moved sideways by padding, that
        /// is, of the band on one side of the segment. Each Rect spans two opposite corners, so
        /// their union covers all four. E.g. start (0, 0), end (100, 0), padding 20: if Normalise
        /// yields (1, 0), the -90 degree rotation of (20, 0) is (0, -20), so p is (0, -20), p2 is
        /// (100, -20), and the result runs from (0, -20) to (100, 0), above the segment on screen.
        /// A negative padding puts the band on the other side.
        /// </summary>
        protected virtual Rect CalculateLocation(Point start, Point end, double padding)
        {
            var direction = (end - start).Normalise();
            var size = padding * direction;
            size = rotate90.Transform(size).Round(Constants.RoundFactor);
            var p = (start + size);
            var p2 = (end + size);
            return Rect.Union(new Rect(p, end), new Rect(p2, start));
        }
        /// <summary>
        /// Reached only when the text does not fit. shiftDirection is the unswapped end minus start
        /// from the layout routine, while start and end may already be swapped for the rotation.
        /// </summary>
        protected virtual Rect CalculateLocation(Point start, Point end, double padding, Vector shiftDirection, bool swap, ShiftDirection shift)
        {
            var offset = end - start;
            var size = visual.DesiredSize;
            var vector = new Vector(size.Width, size.Height);
            // Holds the squared diagonal of the measured text, width² + height², compared with the
            // squared segment length. E.g. text 60 by 20 gives 4000 against 1600 for a segment 40
            // long, so the branch below runs.
            var areaWithMargins = vector.LengthSquared;
            if (areaWithMargins > shiftDirection.LengthSquared)
            {
                // The diagonal length, about 63.25 in that example, is passed to Lenghten for both
                // the working offset and the vector later reported through Shifted.
                var length = Math.Sqrt(areaWithMargins);
                offset = offset.Lenghten(length);
                shiftDirection = shiftDirection.Lenghten(length);
            }

            // Top and Right move the segment to start at its end, Left and Bottom move it to end
            // at its start, and the corner values leave it in place but still raise Shifted. With
            // start (0, 0) and offset (40, 0): Top and Right give (40, 0) to (80, 0); Left and
            // Bottom give (-40, 0) to (0, 0). These sides follow the possibly swapped order.
            switch (shift)
            {
                case ShiftDirection.Top:
                    start = end;
                    end += offset;
                    break;
                case ShiftDirection.Left:
                    end = start;
                    start -= offset;
                    break;
                case ShiftDirection.TopLeft:
                case ShiftDirection.TopRight:
                case ShiftDirection.BottomLeft:
                case ShiftDirection.BottomRight:
                    break;
                case ShiftDirection.Bottom:
                    end = start;
                    start -= offset;
                    break;
                case ShiftDirection.Right:
                    start = end;
                    end += offset;
                    break;
                // Keeps the midpoint and stretches the segment by half an offset each way, then
                // returns without raising Shifted. E.g. start (0, 0), end (40, 0), offset (40, 0):
                // the half is (20, 0), giving (-20, 0) to (60, 0), still centred on (20, 0).
                case ShiftDirection.None:
                    offset /= 2;
                    end += offset;
                    start -= offset;
                    return CalculateLocation(start, end, padding);
            }

            // Reports the vector passed in as shiftDirection, possibly lengthened, together with
            // the swap flag from the rotation step.
            OnShifted(shiftDirection, swap);

            // The band is rebuilt around the moved segment with the same padding. The fit is not
            // checked again, so the caller arranges this rectangle even if the text still does not
            // fit.
            return CalculateLocation(start, end, padding);
        }
    }
}
