/*
 * A WPF element that holds named geometries and text labels as dependency properties, together
 * with brushes, pens and font settings for drawing them normally and when hovered. Assigning
 * Geometries or Labels first clears what was built for the previous lookup and then builds from
 * the new one; Labels also recomputes label width afterwards. Brush properties are frozen during
 * coercion, and the hover properties are mirrored into protected pen and brush fields. Clicks on a
 * named drawing bubble up as the ElementClick routed event, and dictionaries at the end link
 * visuals, geometries and labels to their drawings and per-key pens and brushes.
 */
using BraveRex.Common;
using BraveRex.Controls.OldPrimitives;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace BraveRex.OldControls.Primitives
{
    /// <summary>
    /// Represents visual layer containing drawings.
    /// </summary>
    public partial class VisualLayer: FrameworkElement
    {
        #region Fields
        /// <summary>
        /// A single 90° rotation shared by every instance. Because it is static and not readonly,
        /// reassigning it affects all layers, but fakePenThikness has already been computed for
        /// each existing instance when it was constructed.
        /// </summary>
        protected static RotateTransform rotate90 = new RotateTransform(90.0);
        /// <summary>
        /// Half a device-independent unit on each axis (0.5, 0.5). It is static and readonly, so
        /// one shared value serves every instance.
        /// </summary>
        static readonly Vector panelToScreenPixelOffset = new Vector(0.5, 0.5);
        
        private DrawingGroup geometriesDrawingGroup;
        private DrawingGroup labelsDrawingGroup;

        /// <summary>
        /// Rotating the unit vector (1, 0) by 90° gives roughly (0, 1). The Y component is
        /// therefore 1, so |Y| = 1 and the thickness works out to 1 / 1 = 1 on each instance.
        /// </summary>
        protected readonly double fakePenThikness = 1 / Math.Abs(rotate90.Value.Transform(new Vector(1, 0)).Y);

        protected Pen fakePen;

        /// <summary>
        /// The HoveredStroke and HoveredStrokeThikness callbacks modify this pen in place. It must
        /// therefore be assigned and unfrozen before either property changes; otherwise the
        /// callback throws a NullReferenceException, or an InvalidOperationException for a frozen
        /// pen.
        /// </summary>
        protected Pen hoverPen;

        /// <summary>
        /// This is a separate field from hoverPen, and neither hover property callback in this
        /// class writes to it.
        /// </summary>
        protected Pen hoveredPen;

        /// <summary>
        /// Kept in step with HoveredFill by OnHoveredFillChanged, so it holds the frozen brush when
        /// the brush can freeze.
        /// </summary>
        protected Brush hoveredBrush;

        /// <summary>
        /// Kept in step with HoveredForeground. That property has no coercion, so this brush can be
        /// unfrozen and mutable.
        /// </summary>
        protected Brush hoveredForegroundBrush;
        #endregion
        #region Events


        /// <summary>
        /// Routes CLR subscriptions through AddHandler and RemoveHandler, so handlers attach to the
        /// routed event system and not to a delegate field.
        /// </summary>
        public event EventHandler<LayerDrawingEventArgs> ElementClick
        {
            add { AddHandler(ElementClickEvent, value); }
            remove { RemoveHandler(ElementClickEvent, value); }
        }

        /// <summary>
        /// Packs the source and drawing name into a LayerDrawingEventArgs and raises it from this
        /// element. Because the event bubbles, ancestors receive it after this element's own
        /// handlers. An override that skips the base call stops the event from being raised.
        /// </summary>
        protected virtual void OnClick(object source, string drawingName)
        {
            this.RaiseEvent(new LayerDrawingEventArgs(ElementClickEvent, source, drawingName));
        }

        /// <summary>
        /// Uses the bubble strategy, so handlers on containing elements also receive clicks on a
        /// named drawing unless an earlier handler marks the event handled.
        /// </summary>
        public static readonly RoutedEvent ElementClickEvent = EventManager.RegisterRoutedEvent(
            "ElementClick",
            RoutingStrategy.Bubble, typeof(EventHandler<LayerDrawingEventArgs>),
            typeof(VisualLayer));
        #endregion

        #region Properties
        #region Geometries (*)
        /// <summary>
        /// The default is null. The lookup groups geometries under string keys, so one key can
        /// carry several geometries. WPF fires the change callback only when the new value differs
        /// from the old one, so assigning the same lookup instance again does nothing.
        /// </summary>
        public static readonly DependencyProperty GeometriesProperty = DependencyProperty.Register("Geometries", typeof(ILookup<string, Geometry>), typeof(VisualLayer),
            new FrameworkPropertyMetadata(null, OnGeometriesChanged));

        /// <summary>
        /// Clearing runs before adding and receives the old value even when it is null, which is
        /// always the case on the first assignment. Setting Geometries to null therefore only
        /// clears. Example: A then B clears A and adds B; B then null clears B and adds nothing.
        /// </summary>
        protected virtual void OnGeometriesChanged(ILookup<string, Geometry> oldValue, ILookup<string, Geometry> newValue)
        {
            this.ClearChildrenGeometries(oldValue);
            if (newValue != null) this.AddChildrenGeometries(newValue);
        }

        public ILookup<string, Geometry> Geometries
        {
            get { return (ILookup<string, Geometry>)GetValue(GeometriesProperty); }
            set { SetValue(GeometriesProperty, value); }
        }

        /// <summary>
        /// Every static callback in this class follows this shape: it casts the owner to
        /// VisualLayer, returns without action (a coerce callback returns the value unchanged) if
        /// the cast fails, and otherwise forwards typed old and new values to the protected virtual
        /// hook.
        /// </summary>
        private static void OnGeometriesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var layer = d as VisualLayer;
            if (layer == null) return;
            layer.OnGeometriesChanged((ILookup<string, Geometry>)e.OldValue, (ILookup<string, Geometry>)e.NewValue);
        }
        #endregion
        #region Guides
        /// <summary>
        /// The registered name "Guidelines" matches the CLR property below rather than the field
        /// name, and XAML and bindings rely on that match. The default is null.
        /// </summary>
        public static readonly DependencyProperty GuideLinesProperty = DependencyProperty.Register("Guidelines", typeof(IDictionary<string, GuidelineSet>), typeof(VisualLayer),
            new FrameworkPropertyMetadata(null, OnGuideLinesChanged));

        /// <summary>
        /// In the base class a Guidelines change has no effect; derived classes override this hook
        /// to respond.
        /// </summary>
        protected virtual void OnGuideLinesChanged(IDictionary<string, GuidelineSet> oldValue, IDictionary<string, GuidelineSet> newValue)
        {
        }

        public IDictionary<string, GuidelineSet> Guidelines
        {
            get { return (IDictionary<string, GuidelineSet>)GetValue(GuideLinesProperty); }
            set { SetValue(GuideLinesProperty, value); }
        }

        private static void OnGuideLinesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var layer = d as VisualLayer;
            if (layer == null) return;
            layer.OnGuideLinesChanged((IDictionary<string, GuidelineSet>)e.OldValue, (IDictionary<string, GuidelineSet>)e.NewValue);
        }
        #endregion
        #region Labels (*)

        /// <summary>
        /// Works like Geometries: it defaults to null, fires only when the lookup reference
        /// changes, and groups LabelDescription entries under string keys.
        /// </summary>
        public static readonly DependencyProperty LabelsProperty = DependencyProperty.Register("Labels", typeof(ILookup<string, LabelDescription>), typeof(VisualLayer),
            new FrameworkPropertyMetadata(null, OnLabelsChanged));

        /// <summary>
        /// The old labels are cleared even when oldValue is null. UpdateLabelWidth runs only after
        /// new labels were added, so setting Labels to null clears them without recomputing width.
        /// </summary>
        protected virtual void OnLabelsChanged(ILookup<string, LabelDescription> oldValue, ILookup<string, LabelDescription> newValue)
        {
            this.ClearChildrenLabels(oldValue);
            if (newValue != null)
            {
                this.AddChildrenLabels(newValue);
                this.UpdateLabelWidth();
            }
        }

        public ILookup<string, LabelDescription> Labels
        {
            get { return (ILookup<string, LabelDescription>)GetValue(LabelsProperty); }
            set { SetValue(LabelsProperty, value); }
        }

        private static void OnLabelsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var layer = d as VisualLayer;
            if (layer == null) return;
            layer.OnLabelsChanged((ILookup<string, LabelDescription>)e.OldValue, (ILookup<string, LabelDescription>)e.NewValue);
        }
        #endregion
        #region LabelPadding

        /// <summary>
        /// The default is 0.0. Coercion runs before the change callback, so OnLabelPaddingChanged
        /// always receives the coerced value.
        /// </summary>
        public static readonly DependencyProperty LabelPaddingProperty =
            DependencyProperty.Register("LabelPadding", typeof(double), typeof(VisualLayer),
            new FrameworkPropertyMetadata(0.0, OnLabelPaddingChanged, OnCoerceLabelPadding));

        /// <summary>
        /// In the base class the value passes through unchanged. If an override depends on other
        /// state, calling CoerceValue(LabelPaddingProperty) after that state changes runs coercion
        /// again.
        /// </summary>
        protected virtual double OnCoerceLabelPadding(double value)
        {
            return value;
        }

        protected virtual void OnLabelPaddingChanged(double oldValue, double newValue)
        {
        }
        public double LabelPadding
        {
            get { return (double)GetValue(LabelPaddingProperty); }
            set { SetValue(LabelPaddingProperty, value); }
        }

        private static void OnLabelPaddingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnLabelPaddingChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// When the owner is not a VisualLayer, the raw value is kept as it came in.
        /// </summary>
        private static object OnCoerceLabelPadding(DependencyObject d, object value)
        {
            var me = d as VisualLayer;
            if (me == null) return value;
            return me.OnCoerceLabelPadding((double)value);
        }
        #endregion
        #region StrokeThiknessType

        /// <summary>
        /// The default is ThiknessType.StrokedThickness. The change hook is empty in the base
        /// class.
        /// </summary>
        public static readonly DependencyProperty StrokeThiknessTypeProperty =
            DependencyProperty.Register("StrokeThiknessType", typeof(ThiknessType), typeof(VisualLayer),
            new FrameworkPropertyMetadata(ThiknessType.StrokedThickness, OnStrokeThiknessTypeChanged));

        protected virtual void OnStrokeThiknessTypeChanged(ThiknessType oldValue, ThiknessType newValue)
        {
        }

        public ThiknessType StrokeThiknessType
        {
            get { return (ThiknessType)GetValue(StrokeThiknessTypeProperty); }
            set { SetValue(StrokeThiknessTypeProperty, value); }
        }

        private static void OnStrokeThiknessTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnStrokeThiknessTypeChanged((ThiknessType)e.OldValue, (ThiknessType)e.NewValue);
        }
        #endregion
        #region StrokeThickness

        /// <summary>
        /// The default is 0.0. There is no coercion or validation callback, so any double,
        /// including negative values and NaN, is stored as given.
        /// </summary>
        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register("StrokeThickness", typeof(double), typeof(VisualLayer),
            new FrameworkPropertyMetadata(0.0, OnStrokeThiknessChanged));

        protected virtual void OnStrokeThiknessChanged(double oldValue, double newValue)
        {
        }

        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }

        private static void OnStrokeThiknessChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnStrokeThiknessChanged((double)e.OldValue, (double)e.NewValue);
        }
        #endregion
        #region HoveredStroketThickness

        /// <summary>
        /// The default is 0.0. WPF does not fire the change callback for the default value itself,
        /// so hoverPen keeps whatever thickness it was created with until this property is first
        /// changed.
        /// </summary>
        public static readonly DependencyProperty HoveredStrokeThiknessProperty =
            DependencyProperty.Register("HoveredStrokeThikness", typeof(double), typeof(VisualLayer),
            new FrameworkPropertyMetadata(0.0, OnHoveredStrokeThiknessChanged));

        /// <summary>
        /// Writes directly into the shared hover pen; see the precondition on hoverPen.
        /// </summary>
        protected virtual void OnHoveredStrokeThiknessChanged(double oldValue, double newValue)
        {
            hoverPen.Thickness = newValue;
        }

        public double HoveredStrokeThikness
        {
            get { return (double)GetValue(HoveredStrokeThiknessProperty); }
            set { SetValue(HoveredStrokeThiknessProperty, value); }
        }

        private static void OnHoveredStrokeThiknessChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnHoveredStrokeThiknessChanged((double)e.OldValue, (double)e.NewValue);
        }
        #endregion
        #region Stroke

        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register("Stroke", typeof(Brush), typeof(VisualLayer),
            new FrameworkPropertyMetadata(null, OnStrokeChanged, OnCoerceStroke));

        /// <summary>
        /// Brushes that report CanFreeze are stored in their frozen form, which WPF can render
        /// without tracking changes and can use across threads. Brushes that cannot freeze, such as
        /// those with animated or bound sub-properties, are stored as given. Null passes through.
        /// </summary>
        protected virtual Brush OnCoerceStroke(Brush value)
        {
            if (value != null && value.CanFreeze) value = (Brush)value.GetAsFrozen();
            return value;
        }

        /// <summary>
        /// In the base class a Stroke change has no effect; derived classes override this hook to
        /// respond.
        /// </summary>
        protected virtual void OnStrokeChanged(Brush oldValue, Brush newValue)
        {
        }

        public Brush Stroke
        {
            get { return (Brush)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }

        private static void OnStrokeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnStrokeChanged((Brush)e.OldValue, (Brush)e.NewValue);
        }

        private static object OnCoerceStroke(DependencyObject d, object value)
        {
            var me = d as VisualLayer;
            if (me == null) return value;
            return me.OnCoerceStroke((Brush)value);
        }
        #endregion
        #region HoveredStroke

        public static readonly DependencyProperty HoveredStrokeProperty =
            DependencyProperty.Register("HoveredStroke", typeof(Brush), typeof(VisualLayer),
            new FrameworkPropertyMetadata(null, OnHoveredStrokeChanged, OnCoerceHoveredStroke));

        /// <summary>
        /// Freezes the brush the same way OnCoerceStroke does, so hoverPen only receives a frozen
        /// brush whenever the brush can freeze.
        /// </summary>
        protected virtual Brush OnCoerceHoveredStroke(Brush value)
        {
            if (value != null && value.CanFreeze) value = (Brush)value.GetAsFrozen();
            return value;
        }

        /// <summary>
        /// Coercion has already run by this point. For example, setting an unfrozen SolidColorBrush
        /// stores its frozen form, and this callback assigns that frozen brush to hoverPen.Brush.
        /// </summary>
        protected virtual void OnHoveredStrokeChanged(Brush oldValue, Brush newValue)
        {
            hoverPen.Brush = newValue;
        }

        public Brush HoveredStroke
        {
            get { return (Brush)GetValue(HoveredStrokeProperty); }
            set { SetValue(HoveredStrokeProperty, value); }
        }

        private static void OnHoveredStrokeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnHoveredStrokeChanged((Brush)e.OldValue, (Brush)e.NewValue);
        }

        private static object OnCoerceHoveredStroke(DependencyObject d, object value)
        {
            var me = d as VisualLayer;
            if (me == null) return value;
            return me.OnCoerceHoveredStroke((Brush)value);
        }
        #endregion
        #region Fill

        public static readonly DependencyProperty FillProperty =
            DependencyProperty.Register("Fill", typeof(Brush), typeof(VisualLayer),
            new FrameworkPropertyMetadata(null, OnFillChanged, OnCoerceFill));

        /// <summary>
        /// Freezes the brush the same way OnCoerceStroke does; Fill then keeps that result.
        /// </summary>
        protected virtual Brush OnCoerceFill(Brush value)
        {
            if (value != null && value.CanFreeze) value = (Brush)value.GetAsFrozen();
            return value;
        }

        protected virtual void OnFillChanged(Brush oldValue, Brush newValue)
        {
        }

        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }

        private static void OnFillChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnFillChanged((Brush)e.OldValue, (Brush)e.NewValue);
        }

        private static object OnCoerceFill(DependencyObject d, object value)
        {
            var me = d as VisualLayer;
            if (me == null) return value;
            return me.OnCoerceFill((Brush)value);
        }
        #endregion
        #region HoveredFill

        public static readonly DependencyProperty HoveredFillProperty =
            DependencyProperty.Register("HoveredFill", typeof(Brush), typeof(VisualLayer),
            new FrameworkPropertyMetadata(null, OnHoveredFillChanged, OnCoerceHoveredFill));

        /// <summary>
        /// Freezes the brush the same way OnCoerceStroke does, so hoveredBrush receives the frozen
        /// brush whenever the brush can freeze.
        /// </summary>
        protected virtual Brush OnCoerceHoveredFill(Brush value)
        {
            if (value != null && value.CanFreeze) value = (Brush)value.GetAsFrozen();
            return value;
        }

        protected virtual void OnHoveredFillChanged(Brush oldValue, Brush newValue)
        {
            hoveredBrush = newValue;
        }

        public Brush HoveredFill
        {
            get { return (Brush)GetValue(HoveredFillProperty); }
            set { SetValue(HoveredFillProperty, value); }
        }

        private static void OnHoveredFillChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnHoveredFillChanged((Brush)e.OldValue, (Brush)e.NewValue);
        }

        private static object OnCoerceHoveredFill(DependencyObject d, object value)
        {
            var me = d as VisualLayer;
            if (me == null) return value;
            return me.OnCoerceHoveredFill((Brush)value);
        }
        #endregion
        #region Foreground

        /// <summary>
        /// Shares TextElement's Foreground property. The default value and value inheritance come
        /// from TextElement's registration, because this metadata only adds a change callback.
        /// Inherited changes from ancestors also trigger the callback.
        /// </summary>
        public static readonly DependencyProperty ForegroundProperty =
            TextElement.ForegroundProperty.AddOwner(typeof(VisualLayer),
            new FrameworkPropertyMetadata(OnForegroundChanged));

        /// <summary>
        /// In the base class a Foreground change has no effect; derived classes override this hook
        /// to respond.
        /// </summary>
        protected virtual void OnForegroundChanged(Brush oldValue, Brush newValue)
        {
        }

        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        private static void OnForegroundChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnForegroundChanged((Brush)e.OldValue, (Brush)e.NewValue);
        }
        #endregion
        #region HoveredForeground

        /// <summary>
        /// There is no coercion, so the brush is stored unfrozen. Modifying that brush object in
        /// place keeps the same reference and raises no change callback.
        /// </summary>
        public static readonly DependencyProperty HoveredForegroundProperty =
            DependencyProperty.Register("HoveredForeground", typeof(Brush), typeof(VisualLayer),
            new FrameworkPropertyMetadata(null, OnHoveredForegroundChanged));

        protected virtual void OnHoveredForegroundChanged(Brush oldValue, Brush newValue)
        {
            hoveredForegroundBrush = newValue;
        }

        public Brush HoveredForeground
        {
            get { return (Brush)GetValue(HoveredForegroundProperty); }
            set { SetValue(HoveredForegroundProperty, value); }
        }

        private static void OnHoveredForegroundChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnHoveredForegroundChanged((Brush)e.OldValue, (Brush)e.NewValue);
        }
        #endregion
        #region FontFamily

        /// <summary>
        /// Like Foreground, this and the font properties that follow reuse TextElement's
        /// registrations through AddOwner. They keep its defaults and inheritance, so a value set
        /// on an ancestor reaches this layer.
        /// </summary>
        public static readonly DependencyProperty FontFamilyProperty =
            TextElement.FontFamilyProperty.AddOwner(typeof(VisualLayer),
            new FrameworkPropertyMetadata(OnFontFamilyChanged));

        protected virtual void OnFontFamilyChanged(FontFamily oldValue, FontFamily newValue)
        {
        }

        public FontFamily FontFamily
        {
            get { return (FontFamily)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        private static void OnFontFamilyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnFontFamilyChanged((FontFamily)e.OldValue, (FontFamily)e.NewValue);
        }
        #endregion
        #region FontSize

        /// <summary>
        /// Shared with TextElement.FontSize, so the default and inheritance come from that
        /// registration; the base hook does nothing.
        /// </summary>
        public static readonly DependencyProperty FontSizeProperty =
            TextElement.FontSizeProperty.AddOwner(typeof(VisualLayer),
            new FrameworkPropertyMetadata(OnFontSizeChanged));

        protected virtual void OnFontSizeChanged(double oldValue, double newValue)
        {
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        private static void OnFontSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnFontSizeChanged((double)e.OldValue, (double)e.NewValue);
        }
        #endregion
        #region FontStretch

        public static readonly DependencyProperty FontStretchProperty =
            TextElement.FontStretchProperty.AddOwner(typeof(VisualLayer),
            new FrameworkPropertyMetadata(OnFontStretchChanged));

        protected virtual void OnFontStretchChanged(FontStretch oldValue, FontStretch newValue)
        {
        }

        public FontStretch FontStretch
        {
            get { return (FontStretch)GetValue(FontStretchProperty); }
            set { SetValue(FontStretchProperty, value); }
        }

        private static void OnFontStretchChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnFontStretchChanged((FontStretch)e.OldValue, (FontStretch)e.NewValue);
        }
        #endregion
        #region FontStyle

        public static readonly DependencyProperty FontStyleProperty =
            TextElement.FontStyleProperty.AddOwner(typeof(VisualLayer),
            new FrameworkPropertyMetadata(OnFontStyleChanged));

        protected virtual void OnFontStyleChanged(FontStyle oldValue, FontStyle newValue)
        {
        }

        public FontStyle FontStyle
        {
            get { return (FontStyle)GetValue(FontStyleProperty); }
            set { SetValue(FontStyleProperty, value); }
        }

        private static void OnFontStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnFontStyleChanged((FontStyle)e.OldValue, (FontStyle)e.NewValue);
        }
        #endregion
        #region FontWeight

        public static readonly DependencyProperty FontWeightProperty =
            TextElement.FontWeightProperty.AddOwner(typeof(VisualLayer),
            new FrameworkPropertyMetadata(OnFontWeightChanged));

        protected virtual void OnFontWeightChanged(FontWeight oldValue, FontWeight newValue)
        {
        }

        public FontWeight FontWeight
        {
            get { return (FontWeight)GetValue(FontWeightProperty); }
            set { SetValue(FontWeightProperty, value); }
        }

        private static void OnFontWeightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as VisualLayer;
            if (me == null) return;
            me.OnFontWeightChanged((FontWeight)e.OldValue, (FontWeight)e.NewValue);
        }
        #endregion
        #endregion



        /// <summary>
        /// Lookup-typed fields held separately from the Geometries and Labels dependency property
        /// values.
        /// </summary>
        ILookup<string, Geometry> _currentGeometries;
        ILookup<string, LabelDescription> _currentLabels;

        /// <summary>
        /// Maps each child DrawingVisual created for geometries to its string key, the same key
        /// type the Geometries lookup groups by.
        /// </summary>
        protected readonly Dictionary<DrawingVisual, string> _childrenGeometries = new Dictionary<DrawingVisual, string>();
        /// <summary>
        /// Maps each child DrawingVisual created for labels to its string key.
        /// </summary>
        protected readonly Dictionary<DrawingVisual, string> _childrenLabels = new Dictionary<DrawingVisual, string>();
        /// <summary>
        /// The keys are Geometry objects. DependencyObject seals equality to reference identity, so
        /// two geometries with identical figures are still separate entries.
        /// </summary>
        protected Dictionary<Geometry, GeometryDrawing> _geometryDrawingByGeometry = new Dictionary<Geometry, GeometryDrawing>();
        /// <summary>
        /// Maps each LabelDescription to the DrawingGroup that holds its glyphs.
        /// </summary>
        protected Dictionary<LabelDescription, DrawingGroup> _glyphDrawingByLabel = new Dictionary<LabelDescription, DrawingGroup>();

        /// <summary>
        /// Holds one DrawingGroup per string key for geometries; _labelDrawings below does the same
        /// for labels.
        /// </summary>
        protected Dictionary<string, DrawingGroup> _geometryDrawings = new Dictionary<string, DrawingGroup>();
        protected Dictionary<string, DrawingGroup> _labelDrawings = new Dictionary<string, DrawingGroup>();
        /// <summary>
        /// These three dictionaries hold a stroke pen, a fill brush and a foreground brush for each
        /// string key, separate from the layer-wide Stroke, Fill and Foreground properties.
        /// </summary>
        protected Dictionary<string, Pen> _pens = new Dictionary<string, Pen>();
        protected Dictionary<string, Brush> _brushes = new Dictionary<string, Brush>();
        protected Dictionary<string, Brush> _foregroundBrushes = new Dictionary<string, Brush>();
    }
}
