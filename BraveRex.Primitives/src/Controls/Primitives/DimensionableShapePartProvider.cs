using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    /// Provides a drawing element that can be panned/zoomed around and draws common CAD formatted data.
    /// </summary>
    public abstract partial class DimensionableShapePartProvider : ScalableShapePartProvider
    {
        #region Fields

        /// <summary>
        /// Matches the 4.0 registered default of DimensionProtuberance. The two are separate
        /// literals, so changing one leaves the other as it was.
        /// </summary>
        private const double DefaultDimensionProtuberance = 4d;
        private const double DefaultPadding = 20d;
        /// <summary>
        /// Matches the 0.0 registered default of DimensionStrokeDashOffset. These are also separate
        /// literals.
        /// </summary>
        private const double DefaultDashOffset = 0d;

        /// <summary>
        /// Drawn dimension geometries. Each item's Pen is replaced whenever a dimension pen setting
        /// changes.
        /// </summary>
        protected readonly ShapePartContainer<GeometryShapePart> dimensions;
        /// <summary>
        /// Labels for the dimensions. The label-creating helpers add to a container of this type
        /// before the dimension itself is made.
        /// </summary>
        protected readonly ShapePartContainer<LabelShapePart> dimensionLabels;
        protected readonly DimensionDrawer dimensionDrawer;
        /// <summary>
        /// Template pen holding every DimensionStroke* setting. The shown code gives it out only as
        /// copies.
        /// </summary>
        private readonly Pen pen;

        #endregion
        #region Dependency Properties

        /// <summary>
        /// Identifies the DimensionStroke dependency property.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeProperty;
        /// <summary>
        /// Identifies the DimensionStrokeThickness dependency property.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeThicknessProperty;
        /// <summary>
        /// Identifies the DimensionStrokeStartLineCap dependency property.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeStartLineCapProperty;
        /// <summary>
        /// Identifies the DimensionStrokeEndLineCap dependency property.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeEndLineCapProperty;
        /// <summary>
        /// Identifies the DimensionStrokeLineJoin dependency property.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeLineJoinProperty;
        /// <summary>
        /// Identifies the DimensionStrokeMiterLimit dependency property.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeMiterLimitProperty;
        /// <summary>
        /// Identifies the DimensionStrokeDashCap dependency property.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeDashCapProperty;
        /// <summary>
        /// Identifies the DimensionStrokeDashArray dependency property.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeDashArrayProperty;
        /// <summary>
        /// Identifies the DimensionStrokeDashOffset dependency property.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeDashOffsetProperty;
        /// <summary>
        /// Identifies the DimensionProtuberance dependency property.
        /// </summary>
        public static readonly DependencyProperty DimensionProtuberanceProperty;
        /// <summary>
        /// Identifies the ExtensionLinePadding dependency property.
        /// </summary>
        public static readonly DependencyProperty ExtensionLinePaddingProperty;

        static DimensionableShapePartProvider()
        {
            // Overriding Shape's stroke metadata with the same callbacks as the Dimension*
            // properties below means setting the inherited Stroke also rewrites the dimension pen.
            // Whichever of the pair changed last decides the pen's brush.
            Shape.StrokeProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(OnStrokeChanged));
            DimensionStrokeProperty = DependencyProperty.Register("DimensionStroke", typeof(Brush), typeof(DimensionableShapePartProvider), new UIPropertyMetadata(null, OnStrokeChanged));
            // This metadata constructor needs a default value alongside the coerce callback, so
            // Shape's own default is passed through unchanged. The coercion also makes a negative
            // StrokeThickness on this type come out positive.
            Shape.StrokeThicknessProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(Shape.StrokeThicknessProperty.DefaultMetadata.DefaultValue, OnStrokeThicknessChanged, OnCoerceDimensionStrokeThickness));
            // Default 0.0 here, while the overridden StrokeThickness above keeps Shape's default.
            // Both share the same coercion and change handler.
            DimensionStrokeThicknessProperty = DependencyProperty.Register("DimensionStrokeThickness", typeof(double), typeof(DimensionableShapePartProvider), new UIPropertyMetadata(0.0, OnStrokeThicknessChanged, OnCoerceDimensionStrokeThickness));
            Shape.StrokeStartLineCapProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(OnStrokeStartLineCapChanged));
            DimensionStrokeStartLineCapProperty = DependencyProperty.Register("DimensionStrokeStartLineCap", typeof(PenLineCap), typeof(DimensionableShapePartProvider), new UIPropertyMetadata(PenLineCap.Flat, OnStrokeStartLineCapChanged));
            Shape.StrokeEndLineCapProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(OnStrokeEndLineCapChanged));
            DimensionStrokeEndLineCapProperty = DependencyProperty.Register("DimensionStrokeEndLineCap", typeof(PenLineCap), typeof(DimensionableShapePartProvider), new UIPropertyMetadata(PenLineCap.Flat, OnStrokeEndLineCapChanged));
            Shape.StrokeLineJoinProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(OnStrokeLineJoinChanged));
            DimensionStrokeLineJoinProperty = DependencyProperty.Register("DimensionStrokeLineJoin", typeof(PenLineJoin), typeof(DimensionableShapePartProvider), new UIPropertyMetadata(PenLineJoin.Miter, OnStrokeLineJoinChanged));
            Shape.StrokeMiterLimitProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(OnStrokeMiterLimitChanged));
            DimensionStrokeMiterLimitProperty = DependencyProperty.Register("DimensionStrokeMiterLimit", typeof(double), typeof(DimensionableShapePartProvider), new UIPropertyMetadata(4.0, OnStrokeMiterLimitChanged));
            Shape.StrokeDashCapProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(OnStrokeDashCapChanged));
            DimensionStrokeDashCapProperty = DependencyProperty.Register("DimensionStrokeDashCap", typeof(PenLineCap), typeof(DimensionableShapePartProvider), new UIPropertyMetadata(PenLineCap.Flat, OnStrokeDashCapChanged));
            Shape.StrokeDashArrayProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(OnStrokeDashArrayChanged));
            DimensionStrokeDashArrayProperty = DependencyProperty.Register("DimensionStrokeDashArray", typeof(DoubleCollection), typeof(DimensionableShapePartProvider), new UIPropertyMetadata(null, OnStrokeDashArrayChanged));
            Shape.StrokeDashOffsetProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(OnStrokeDashOffsetChanged));
            DimensionStrokeDashOffsetProperty = DependencyProperty.Register("DimensionStrokeDashOffset", typeof(double), typeof(DimensionableShapePartProvider), new UIPropertyMetadata(0.0, OnStrokeDashOffsetChanged));
            // Only the Stretch default changes for this type. Stretch.None keeps shape contents at
            // their own coordinates instead of stretching them to the element's size.
            Shape.StretchProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(Stretch.None));
            // Default 4.0, coerced to its absolute value before it reaches the change callback.
            DimensionProtuberanceProperty = DependencyProperty.Register("DimensionProtuberance", typeof(double), typeof(DimensionableShapePartProvider), new UIPropertyMetadata(4.0, OnDimensionProtuberanceChanged, OnCoerceDimensionProtuberance));
            // Default 0.0 with no coerce callback, unlike DimensionProtuberance.
            ExtensionLinePaddingProperty = DependencyProperty.Register("ExtensionLinePadding", typeof(double), typeof(DimensionableShapePartProvider), new UIPropertyMetadata(0.0, OnExtensionLinePaddingChanged));
        }

        #region DimensionPen
        /// <summary>
        /// Gets the dimension's pen.
        /// </summary>
        /// <seealso cref="DimensionStrokeProperty"/>
        /// <seealso cref="DimensionStrokeThicknessProperty"/>
        /// <seealso cref="DimensionStrokeStartLineCapProperty"/>
        /// <seealso cref="DimensionStrokeEndLineCapProperty"/>
        /// <seealso cref="DimensionStrokeLineJoinProperty"/>
        /// <seealso cref="DimensionStrokeMiterLimitProperty"/>
        /// <seealso cref="DimensionStrokeDashCapProperty"/>
        /// <seealso cref="DimensionStrokeDashArrayProperty"/>
        /// <seealso cref="DimensionStrokeDashOffsetProperty"/>
        public Pen DimensionPen
        {
            // Hands out a copy so callers cannot alter the template pen. Each dimension holds its
            // own copy, so later edits to the template reach existing dimensions only when
            // OnDimensionPenChanged runs again.
            get { return pen.Clone(); }
        }

        #region DimensionStroke

        // NOTE: ScaleTransform does not effect Pen.Thickness, thus a change notification is raised.

        private static void OnStrokeChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            // These callbacks are registered only for this type and its subclasses. The as-cast
            // with a null check keeps any other target from throwing.
            var provider = target as DimensionableShapePartProvider;
            if (provider != null)
            {
                provider.OnDimensionStrokeChanged((Brush)e.OldValue, (Brush)e.NewValue);
            }
        }

        /// <summary>
        /// Called when the DimensionStroke property value is changed.
        /// </summary>
        /// <param name="oldValue">The old value of the <see cref="DimensionStroke"/> property.</param>
        /// <param name="newValue">The new value of the <see cref="DimensionStroke"/> property.</param>
        protected virtual void OnDimensionStrokeChanged(Brush oldValue, Brush newValue)
        {
            // A null brush is allowed, and is the registered default. It is stored on the pen
            // without a check.
            pen.Brush = newValue;
            OnDimensionPenChanged();
        }
        /// <summary>
        /// Gets or sets a value that specifies the stroke for drawn shapePart.
        /// </summary>
        public Brush DimensionStroke
        {
            get { return (Brush)GetValue(DimensionStrokeProperty); }
            set { SetValue(DimensionStrokeProperty, value); }
        }

        #endregion
        #region DimensionStrokeThickness

        private static object OnCoerceDimensionStrokeThickness(DependencyObject target, object value)
        {
            var provider = target as DimensionableShapePartProvider;
            if (provider != null)
            {
                // An override must return a boxed double, because OnStrokeThicknessChanged unboxes
                // new values with a (double) cast and any other type would throw there.
                return provider.OnCoerceDimensionStrokeThikness((double)value);
            }
            // Any target that is not this provider gets its value back uncoerced.
            return value;
        }
        private static void OnStrokeThicknessChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var provider = target as DimensionableShapePartProvider;
            if (provider != null)
            {
                // Values arrive already coerced, so with the base coercion newValue is not
                // negative.
                provider.OnDimensionStrokeThicknessChanged((double)e.OldValue, (double)e.NewValue);
            }
        }
        /// <summary>
        /// Coerce the DimensionStrokeThickness property value when it changed.
        /// </summary>
        /// <param name="value">The System.Double value to coerce.</param>
        /// <returns>The coerced value of <see cref="DimensionStrokeThickness"/> property.</returns>
        protected virtual object OnCoerceDimensionStrokeThikness(double value)
        {
            // Negative thicknesses are flipped, not rejected: -2 becomes 2. NaN passes through
            // unchanged.
            return System.Math.Abs(value);
        }
        /// <summary>
        /// Called when the DimensionStrokeThickness property value is changed.
        /// </summary>
        /// <param name="oldValue">The old value of the <see cref="DimensionStrokeThickness"/> property.</param>
        /// <param name="newValue">The new value of the <see cref="DimensionStrokeThickness"/> property.</param>
        protected virtual void OnDimensionStrokeThicknessChanged(double oldValue, double newValue)
        {
            // Thickness is set on the template pen only. Existing dimensions see it once the
            // copies are handed out.
            pen.Thickness = newValue;
            // Raise change notification on dependent elements when Thickness change
            OnDimensionPenChanged();
        }
        /// <summary>
        /// Gets or sets a System.Double value that specifies the width of the drawn shapePart.
        /// </summary>
        public double DimensionStrokeThickness
        {
            get { return (double)GetValue(DimensionStrokeThicknessProperty); }
            set { SetValue(DimensionStrokeThicknessProperty, value); }
        }

        #endregion
        #region DimensionStrokeStartLineCap

        private static void OnStrokeStartLineCapChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var provider = target as DimensionableShapePartProvider;
            if (provider != null)
            {
                provider.OnDimensionStrokeStartLineCapChanged((PenLineCap)e.OldValue, (PenLineCap)e.NewValue);
            }
        }
        /// <summary>
        /// Called when the DimensionStrokeStartLineCap property value is changed.
        /// </summary>
        /// <param name="oldValue">The old value of the <see cref="DimensionStrokeStartLineCap"/> property.</param>
        /// <param name="newValue">The new value of the <see cref="DimensionStrokeStartLineCap"/> property.</param>
        protected virtual void OnDimensionStrokeStartLineCapChanged(PenLineCap oldValue, PenLineCap newValue)
        {
            pen.StartLineCap = newValue;
            OnDimensionPenChanged();
        }
        /// <summary>
        /// Gets or sets a System.Windows.Media.PenLineCap enumeration value that specifies the
        /// shape that is at the beginning of dimensions.
        /// </summary>
        public PenLineCap DimensionStrokeStartLineCap
        {
            get { return (PenLineCap)GetValue(DimensionStrokeStartLineCapProperty); }
            set { SetValue(DimensionStrokeStartLineCapProperty, value); }
        }

        #endregion
        #region DimensionStrokeEndLineCap

        private static void OnStrokeEndLineCapChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var provider = target as DimensionableShapePartProvider;
            if (provider != null)
            {
                provider.OnDimensionStrokeEndLineCapChanged((PenLineCap)e.OldValue, (PenLineCap)e.NewValue);
            }
        }
        /// <summary>
        /// Called when the DimensionStrokeEndLineCap property value is changed.
        /// </summary>
        /// <param name="oldValue">The old value of the <see cref="DimensionStrokeEndLineCap"/> property.</param>
        /// <param name="newValue">The new value of the <see cref="DimensionStrokeEndLineCap"/> property.</param>
        protected virtual void OnDimensionStrokeEndLineCapChanged(PenLineCap oldValue, PenLineCap newValue)
        {
            pen.EndLineCap = newValue;
            OnDimensionPenChanged();
        }
        /// <summary>
        /// Gets or sets a System.Windows.Media.PenLineCap enumeration value that specifies
        /// the shape at the end of dimensions.
        /// </summary>
        public PenLineCap DimensionStrokeEndLineCap
        {
            get { return (PenLineCap)GetValue(DimensionStrokeEndLineCapProperty); }
            set { SetValue(DimensionStrokeEndLineCapProperty, value); }
        }

        #endregion
        #region DimensionStrokeLineJoin

        private static void OnStrokeLineJoinChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var provider = target as DimensionableShapePartProvider;
            if (provider != null)
            {
                provider.OnDimensionStrokeLineJoinChanged((PenLineJoin)e.OldValue, (PenLineJoin)e.NewValue);
            }
        }
        /// <summary>
        /// Called when the DimensionStrokeLineJoin property value is changed.
        /// </summary>
        /// <param name="oldValue">The old value of the <see cref="DimensionStrokeLineJoin"/> property.</param>
        /// <param name="newValue">The new value of the <see cref="DimensionStrokeLineJoin"/> property.</param>
        protected virtual void OnDimensionStrokeLineJoinChanged(PenLineJoin oldValue, PenLineJoin newValue)
        {
            pen.LineJoin = newValue;
            OnDimensionPenChanged();
        }
        /// <summary>
        /// Gets or sets a System.Windows.Media.PenLineJoin enumeration value that specifies
        /// the type of join that is used at the vertices of the dimensions.
        /// </summary>
        public PenLineJoin DimensionStrokeLineJoin
        {
            get { return (PenLineJoin)GetValue(DimensionStrokeLineJoinProperty); }
            set { SetValue(DimensionStrokeLineJoinProperty, value); }
        }

        #endregion
        #region DimensionStrokeMiterLimit

        private static void OnStrokeMiterLimitChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var provider = target as DimensionableShapePartProvider;
            if (provider != null)
            {
                provider.OnDimensionStrokeMiterLimitChanged((double)e.OldValue, (double)e.NewValue);
            }
        }
        /// <summary>
        /// Called when the DimensionStrokeMiterLimit property value is changed.
        /// </summary>
        /// <param name="oldValue">The old value of the <see cref="DimensionStrokeMiterLimit"/> property.</param>
        /// <param name="newValue">The new value of the <see cref="DimensionStrokeMiterLimit"/> property.</param>
        protected virtual void OnDimensionStrokeMiterLimitChanged(double oldValue, double newValue)
        {
            pen.MiterLimit = newValue;
            OnDimensionPenChanged();
        }
        /// <summary>
        /// Gets or sets a System.Double value that specifies the <see cref="DimensionStrokeLineJoin"/> limit.
        /// </summary>
        public double DimensionStrokeMiterLimit
        {
            get { return (double)GetValue(DimensionStrokeMiterLimitProperty); }
            set { SetValue(DimensionStrokeMiterLimitProperty, value); }
        }

        #endregion
        #region DimensionStrokeDashCap

        private static void OnStrokeDashCapChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var provider = target as DimensionableShapePartProvider;
            if (provider != null)
            {
                provider.OnDimensionStrokeDashCapChanged((PenLineCap)e.OldValue, (PenLineCap)e.NewValue);
            }
        }
        /// <summary>
        /// Called when the DimensionStrokeDashCap property value is changed.
        /// </summary>
        /// <param name="oldValue">The old value of the <see cref="DimensionStrokeDashCap"/> property.</param>
        /// <param name="newValue">The new value of the <see cref="DimensionStrokeDashCap"/> property.</param>
        protected virtual void OnDimensionStrokeDashCapChanged(PenLineCap oldValue, PenLineCap newValue)
        {
            pen.DashCap = newValue;
            OnDimensionPenChanged();
        }
        /// <summary>
        /// Gets or sets a System.Windows.Media.PenLineCap enumeration value that specifies the
        /// <see cref="DimensionStrokeDashArray"/> end of a <see cref="DimensionStrokeDashArray"/>.
        /// </summary>
        public PenLineCap DimensionStrokeDashCap
        {
            get { return (PenLineCap)GetValue(DimensionStrokeDashCapProperty); }
            set { SetValue(DimensionStrokeDashCapProperty, value); }
        }

        #endregion
        #region DimensionStrokeDashArray

        private static void OnStrokeDashArrayChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var provider = target as DimensionableShapePartProvider;
            if (provider != null)
            {
                provider.OnDimensionStrokeDashArrayChanged((DoubleCollection)e.OldValue, (DoubleCollection)e.NewValue);
            }
        }
        /// <summary>
        /// Called when the DimensionStrokeDashArray property value is changed.
        /// </summary>
        /// <param name="oldValue">The old value of the <see cref="DimensionStrokeDashArray"/> property.</param>
        /// <param name="newValue">The new value of the <see cref="DimensionStrokeDashArray"/> property.</param>
        protected virtual void OnDimensionStrokeDashArrayChanged(DoubleCollection oldValue, DoubleCollection newValue)
        {
            if (newValue != null)
            {
                // The offset comes from DimensionStrokeDashOffset, so a new dash array keeps the
                // offset last set, including one set while no dash style existed.
                pen.DashStyle = new DashStyle(newValue, DimensionStrokeDashOffset);
            }
            else
            {
                // A null dash array gives a solid line. The old DashStyle and the offset it
                // carried are dropped together.
                pen.DashStyle = null;
            }
            OnDimensionPenChanged();
        }
        /// <summary>
        /// Gets or sets a System.Windows.Media.DoubleCollection value that specifies
        /// the distances between dashes.
        /// </summary>
        public DoubleCollection DimensionStrokeDashArray
        {
            get { return (DoubleCollection)GetValue(DimensionStrokeDashArrayProperty); }
            set { SetValue(DimensionStrokeDashArrayProperty, value); }
        }

        #endregion
        #region DimensionStrokeDashOffset

        private static void OnStrokeDashOffsetChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var provider = target as DimensionableShapePartProvider;
            if (provider != null)
            {
                provider.OnDimensionStrokeDashOffsetChanged((double)e.OldValue, (double)e.NewValue);
            }
        }
        /// <summary>
        /// Called when the DimensionStrokeDashOffset property value is changed.
        /// </summary>
        /// <param name="oldValue">The old value of the <see cref="DimensionStrokeDashOffset"/> property.</param>
        /// <param name="newValue">The new value of the <see cref="DimensionStrokeDashOffset"/> property.</param>
        protected virtual void OnDimensionStrokeDashOffsetChanged(double oldValue, double newValue)
        {
            // With no dash array there is no DashStyle to hold the offset. The value then lives
            // only in the property and is picked up when a dash array is next set.
            var style = pen.DashStyle;
            if (style != null)
            {
                style.Offset = newValue;
            }
            OnDimensionPenChanged();
        }
        /// <summary>
        /// Gets or sets a System.Double value that specifies the distance within <see cref="DimensionStrokeDashArray"/>
        /// to start a dash.
        /// </summary>
        public double DimensionStrokeDashOffset
        {
            get { return (double)GetValue(DimensionStrokeDashOffsetProperty); }
            set { SetValue(DimensionStrokeDashOffsetProperty, value); }
        }

        #endregion
        #endregion
        #region DimensionProtuberance

        private static object OnCoerceDimensionProtuberance(DependencyObject target, object value)
        {
            var provider = target as DimensionableShapePartProvider;
            if (provider != null)
            {
                // The instance method returns a plain double, which is boxed here for the property
                // system.
                return provider.OnCoerceDimensionProtuberance((double)value);
            }
            return value;
        }
        private static void OnDimensionProtuberanceChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var provider = target as DimensionableShapePartProvider;
            if (provider != null)
            {
                provider.OnDimensionProtuberanceChanged((double)e.OldValue, (double)e.NewValue);
            }
        }
        /// <summary>
        /// Coerce the DimensionProtuberance property value when it changed.
        /// </summary>
        /// <param name="value">The System.Double value to coerce.</param>
        /// <returns>The coerced value of <see cref="DimensionProtuberance"/> property.</returns>
        protected virtual double OnCoerceDimensionProtuberance(double value)
        {
            // Same rule as stroke thickness: -4 becomes 4, so with this coercion the drawer
            // receives no negative protuberance.
            return System.Math.Abs(value);
        }
        /// <summary>
        /// Called when the DimensionProtuberance property value is changed.
        /// </summary>
        /// <param name="oldValue">The old value of the <see cref="DimensionProtuberance"/> property.</param>
        /// <param name="newValue">The new value of the <see cref="DimensionProtuberance"/> property.</param>
        protected virtual void OnDimensionProtuberanceChanged(double oldValue, double newValue)
        {
            // Only the drawer's setting changes here; dimension pens are not refreshed.
            dimensionDrawer.Protuberance = newValue;
        }
        /// <summary>
        /// Gets or set a System.Double value that specifies the offset distance of the dimension before the start point and after the end point.
        /// </summary>
        public double DimensionProtuberance
        {
            get { return (double)GetValue(DimensionProtuberanceProperty); }
            set { SetValue(DimensionProtuberanceProperty, value); }
        }
        #endregion
        #region ExtensionLinePadding

        private static void OnExtensionLinePaddingChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var provider = target as DimensionableShapePartProvider;
            if (provider != null)
            {
                provider.OnExtensionLinePaddingChanged((double)e.OldValue, (double)e.NewValue);
            }
        }
        /// <summary>
        /// Called when the ExtensionLinePadding property value is changed.
        /// </summary>
        /// <param name="oldValue">The old value of the <see cref="ExtensionLinePadding"/> property.</param>
        /// <param name="newValue">The new value of the <see cref="ExtensionLinePadding"/> property.</param>
        protected virtual void OnExtensionLinePaddingChanged(double oldValue, double newValue)
        {
            // ExtensionLinePadding has no coerce callback, so negative values reach the drawer
            // unchanged.
            dimensionDrawer.ExPadding = newValue;
        }
        /// <summary>
        /// Gets or sets a System.Double value that specifies the overhang of <see cref="DimensionableShapePartProvider"/> off both sides from one measurement line.
        /// </summary>
        public double ExtensionLinePadding
        {
            get { return (double)GetValue(ExtensionLinePaddingProperty); }
            set { SetValue(ExtensionLinePaddingProperty, value); }
        }
        #endregion
        #endregion
        #region Event Handlers

        /// <summary>
        /// Every dimension pen setting change ends here. Each dimension receives a fresh copy of
        /// the template pen rather than a shared instance, so one copy is made per dimension per
        /// change.
        /// </summary>
        protected void OnDimensionPenChanged()
        {
            foreach (var dimension in dimensions)
            {
                // Each dimension's Pen property is replaced rather than the old pen being mutated.
                // A pen already handed out is not touched again by this class.
                dimension.Pen = DimensionPen;
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Utility method to simplify the creation of dimensions, which are type-safe.
        /// </summary>
        /// <typeparam name="T">The type of dimension to create.</typeparam>
        /// <param name="createDimension">The type's create <see cref="DimensionBase"/> method.</param>
        /// <param name="initializeLabel">An optional delegate to initialize the label.</param>
        /// <param name="dimensions">The dimensions collection to add the newly created <see cref="DimensionBase"/> to.</param>
        /// <param name="labels">The labels collection to add the newly created <see cref="LabelShapePart"/> to.</param>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="orientation">The (optional) <see cref="Vertical"/> or <see cref="Horizontal"/> orientation value, or null to allow the orientation to be determined based on the two points specified.</param>
        /// <returns>The newly created <typeparamref name="T"/> object.</returns>
        protected static T CreateDimension<T>(
            Func<string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, 
            Action<LabelShapePart> initializeLabel,
            ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels,
            string name, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            where T : DimensionBase
        {
            var label = new LabelShapePart(name);
            // The label joins the labels container before the dimension exists. If initializeLabel
            // or createDimension throws, the label stays in labels with no dimension to go with
            // it.
            labels.Add(label);

            // Allow callee to initialize some settings
            if (initializeLabel != null)
            {
                // Runs after the label is already in labels, so the delegate works on a label that
                // is part of the container.
                initializeLabel(label);
            }

            // The label is named after the dimension and already initialized when createDimension
            // receives it.
            var dimension = createDimension(name, label, pinPoint1, pinPoint2, orientation);
            // ISet.Add leaves the set unchanged when it already holds an equal item. The new
            // dimension is returned even then, but it would not be in the set.
            dimensions.Add(dimension);
            return dimension;
        }
        /// <summary>
        /// Utility method to simplify the creation of rotateable dimensions, which are type-safe.
        /// </summary>
        /// <typeparam name="T">The type of dimension to create.</typeparam>
        /// <param name="createDimension">The type's create <see cref="DimensionBase"/> method.</param>
        /// <param name="initializeLabel">An optional delegate to initialize the label.</param>
        /// <param name="dimensions">The dimensions collection to add the newly created <see cref="DimensionBase"/> to.</param>
        /// <param name="labels">The labels collection to add the newly created <see cref="LabelShapePart"/> to.</param>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <returns>The newly created <typeparamref name="T"/> object.</returns>
        protected static T CreateRotateableDimension<T>(
            Func<string, ILabel, PinPoint, PinPoint, bool, T> createDimension, 
            Action<LabelShapePart> initializeLabel,
            ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels,
            string name, PinPoint pinPoint1, PinPoint pinPoint2)
            where T : DimensionBase
        {
            var label = new LabelShapePart(name);
            labels.Add(label);

            // Allow callee to initialize some settings
            if (initializeLabel != null)
            {
                initializeLabel(label);
            }

            // Always passes true for the rotatable flag. A fixed orientation needs one of the
            // CreateDimension overloads that take a Vector? instead.
            var dimension = createDimension(name, label, pinPoint1, pinPoint2, true);
            dimensions.Add(dimension);
            return dimension;
        }
        /// <summary>
        /// Utility method to simplify the creation of dimensions, which are type-safe.
        /// </summary>
        /// <typeparam name="T">The type of dimension to create.</typeparam>
        /// <param name="createDimension">The type's create <see cref="DimensionBase"/> method.</param>
        /// <param name="initializeLabel">An optional delegate to initialize the label.</param>
        /// <param name="dimensions">The dimensions collection to add the newly created <see cref="DimensionBase"/> to.</param>
        /// <param name="labels">The labels collection to add the newly created <see cref="LabelShapePart"/> to.</param>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="text">The text used to initialized the <see cref="LabelShapePart"/> of this <see cref="DimensionBase"/>.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="orientation">The (optional) <see cref="Vertical"/> or <see cref="Horizontal"/> orientation value, or null to allow the orientation to be determined based on the two points specified.</param>
        /// <returns>The newly created <typeparamref name="T"/> object.</returns>
        protected static T CreateDimension<T>(
            Func<string, string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, 
            Action<LabelShapePart> initializeLabel,
            ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels,
            string name, string text, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            where T : DimensionBase
        {
            var label = new LabelShapePart(name);
            labels.Add(label);

            // Allow callee to initialize some settings
            if (initializeLabel != null)
            {
                initializeLabel(label);
            }

            // The text and the label are separate arguments. The label is the one just created and
            // named after the dimension.
            var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, orientation);
            dimensions.Add(dimension);
            return dimension;
        }
        /// <summary>
        /// Utility method to simplify the creation of dimensions from DXF data, which are type-safe.
        /// </summary>
        /// <typeparam name="T">The type of dimension to create.</typeparam>
        /// <param name="createDimension">The type's create <see cref="DimensionBase"/> method.</param>
        /// <param name="dimensions">The dimensions collection to add the newly created <see cref="DimensionBase"/> to.</param>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="label">The optional <see cref="ILabel"/> to associate with the created <see cref="DimensionBase"/>.</param>
        /// <returns>The newly created <typeparamref name="T"/> object.</returns>
        protected static T CreateRotateableDimension<T>(
            Func<string, ILabel, PinPoint, PinPoint, bool, T> createDimension,
            ISet<DimensionBase> dimensions,
            string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2)
            where T : DimensionBase
        {
            // Create dimension
            var dimension = createDimension(name, label, pinPoint1, pinPoint2, true);
            // No label is created here. The caller's label goes to createDimension as given, and
            // the rotatable flag is always true.
            dimensions.Add(dimension);
            return dimension;
        }
        /// <summary>
        /// Utility method to simplify the creation of dimensions from DXF data, which are type-safe.
        /// </summary>
        /// <typeparam name="T">The type of dimension to create.</typeparam>
        /// <param name="createDimension">The type's create <see cref="DimensionBase"/> method.</param>
        /// <param name="dimensions">The dimensions collection to add the newly created <see cref="DimensionBase"/> to.</param>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="label">The optional <see cref="ILabel"/> to associate with the created <see cref="DimensionBase"/>.</param>
        /// <param name="orientation">The (optional) <see cref="Vertical"/> or <see cref="Horizontal"/> orientation value, or null to allow the orientation to be determined based on the two points specified.</param>
        /// <returns>The newly created <typeparamref name="T"/> object.</returns>
        protected static T CreateDimension<T>(
            Func<string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, 
            ISet<DimensionBase> dimensions,
            string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            where T : DimensionBase
        {
            // Create dimension
            var dimension = createDimension(name, label, pinPoint1, pinPoint2, orientation);
            // Same duplicate rule as the other helpers: an equal dimension already in the set
            // leaves it unchanged.
            dimensions.Add(dimension);
            return dimension;
        }
        /// <summary>
        /// Utility method to simplify the creation of dimensions from DXF data, which are type-safe.
        /// </summary>
        /// <typeparam name="T">The type of dimension to create.</typeparam>
        /// <param name="createDimension">The type's create <see cref="DimensionBase"/> method.</param>
        /// <param name="dimensions">The dimensions collection to add the newly created <see cref="DimensionBase"/> to.</param>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="text">The text used to initialized the <see cref="DimensionBase.Label"/> of this <see cref="DimensionBase"/> object.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="label">The optional <see cref="ILabel"/> to associate with the created <see cref="DimensionBase"/>.</param>
        /// <returns>The newly created <typeparamref name="T"/> object.</returns>
        protected static T CreateRotateableDimension<T>(
            Func<string, string, ILabel, PinPoint, PinPoint, bool, T> createDimension, 
            ISet<DimensionBase> dimensions,
            string name, ILabel label, string text, PinPoint pinPoint1, PinPoint pinPoint2)
            where T : DimensionBase
        {
            // Create dimension
            var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, true);
            // The public parameters run name, label, text, but the delegate takes name, text,
            // label. The call above swaps them, so keep both orders in step when editing either.
            dimensions.Add(dimension);
            return dimension;
        }
        /// <summary>
        /// Utility method to simplify the creation of dimensions from DXF data, which are type-safe.
        /// </summary>
        /// <typeparam name="T">The type of dimension to create.</typeparam>
        /// <param name="createDimension">The type's create <see cref="DimensionBase"/> method.</param>
        /// <param name="dimensions">The dimensions collection to add the newly created <see cref="DimensionBase"/> to.</param>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="label">The optional <see cref="ILabel"/> to associate with the created <see cref="DimensionBase"/>.</param>
        /// <param name="text">The text used to initialized the <see cref="DimensionBase.Label"/> of this <see cref="DimensionBase"/> object.</param>
        /// <param name="orientation">The (optional) <see cref="Vertical"/> or <see cref="Horizontal"/> orientation value, or null to allow the orientation to be determined based on the two points specified.</param>
        /// <returns>The newly created <typeparamref name="T"/> object.</returns>
        protected static T CreateDimension<T>(
            Func<string, string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, 
            ISet<DimensionBase> dimensions,
            string name, ILabel label, string text, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            where T : DimensionBase
        {
            // Create dimension
            var dimension = createDimension(name, text, label, pinPoint1, pinPoint2, orientation);
            // Same parameter swap as the rotatable overload: the method takes label before text,
            // the delegate takes text before label.
            dimensions.Add(dimension);
            return dimension;
        }

        /// <summary>
        /// Create a rotateable dimension using the specified name, label and points.
        /// </summary>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="label">The optional <see cref="ILabel"/> to associate with the created <see cref="DimensionBase"/>.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="isRotateable">Flag used to determine whether or not the dimension can be rotated.</param>
        /// <returns>The newly created <see cref="Dimension"/> object.</returns>
        protected static Dimension CreateDimension(
            string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
        {
            // Matches Func<string, ILabel, PinPoint, PinPoint, bool, T>, so it can be passed as a
            // method group to CreateRotateableDimension. The Vector? overload is picked instead
            // when the delegate type asks for one.
            return new Dimension(name, label, pinPoint1, pinPoint2, isRotateable);
        }
        /// <summary>
        /// Create a rotateable <see cref="DirectDimension"/> using the specified name, label and points.
        /// </summary>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="label">The optional <see cref="ILabel"/> to associate with the created <see cref="DimensionBase"/>.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="isRotateable">Flag used to determine whether or not the dimension can be rotated.</param>
        /// <returns>The newly created <see cref="DirectDimension"/> object.</returns>
        protected static DirectDimension CreateDirectDimension(
            string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
        {
            return new DirectDimension(name, label, pinPoint1, pinPoint2, isRotateable);
        }
        /// <summary>
        /// Create a specific orientation dimension using the specified name, label and points.
        /// </summary>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="label">The optional <see cref="ILabel"/> to associate with the created <see cref="DimensionBase"/>.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="orientation">The (optional) <see cref="Vertical"/> or <see cref="Horizontal"/> orientation value, or null to allow the orientation to be determined based on the two points specified.</param>
        /// <returns>The newly created <see cref="Dimension"/> object.</returns>
        protected static Dimension CreateDimension(
            string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            // Matches Func<string, ILabel, PinPoint, PinPoint, Vector?, T>. A null orientation is
            // passed on to the constructor as is.
            return new Dimension(name, label, pinPoint1, pinPoint2, orientation);
        }
        /// <summary>
        /// Create a specific orientation dimension using the specified name, label and points.
        /// </summary>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="label">The optional <see cref="ILabel"/> to associate with the created <see cref="DimensionBase"/>.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="orientation">The (optional) <see cref="Vertical"/> or <see cref="Horizontal"/> orientation value, or null to allow the orientation to be determined based on the two points specified.</param>
        /// <returns>The newly created <see cref="DirectDimension"/> object.</returns>
        protected static DirectDimension CreateDirectDimension(
            string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            return new DirectDimension(name, label, pinPoint1, pinPoint2, orientation);
        }
        /// <summary>
        /// Create a specific orientation dimension using the specified name, text and points.
        /// </summary>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="label">The optional <see cref="ILabel"/> to associate with the created <see cref="DimensionBase"/>.</param>
        /// <param name="text">The text used to initialized the <see cref="DimensionBase.Label"/> of this <see cref="DimensionBase"/> object.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="orientation">The (optional) <see cref="Vertical"/> or <see cref="Horizontal"/> orientation value, or null to allow the orientation to be determined based on the two points specified.</param>
        /// <returns>The newly created <see cref="Dimension"/> object.</returns>
        protected static Dimension CreateDimension(
            string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            // The text-taking overloads order their parameters as name, text, label, which matches
            // the delegates used by the text helpers.
            return new Dimension(name, text, label, pinPoint1, pinPoint2, orientation);
        }
        /// <summary>
        /// Create a specific orientation dimension using the specified name, text and points.
        /// </summary>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="label">The optional <see cref="ILabel"/> to associate with the created <see cref="DimensionBase"/>.</param>
        /// <param name="text">The text used to initialized the <see cref="DimensionBase.Label"/> of this <see cref="DimensionBase"/> object.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="orientation">The (optional) <see cref="Vertical"/> or <see cref="Horizontal"/> orientation value, or null to allow the orientation to be determined based on the two points specified.</param>
        /// <returns>The newly created <see cref="DirectDimension"/> object.</returns>
        protected static DirectDimension CreateDirectDimension(
            string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            return new DirectDimension(name, text, label, pinPoint1, pinPoint2, orientation);
        }
        /// <summary>
        /// Create a rotateable dimension using the specified name, text and points.
        /// </summary>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="label">The optional <see cref="ILabel"/> to associate with the created <see cref="DimensionBase"/>.</param>
        /// <param name="text">The text used to initialized the <see cref="DimensionBase.Label"/> of this <see cref="DimensionBase"/> object.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="isRotateable">Flag used to determine whether or not the dimension can be rotated.</param>
        /// <returns>The newly created <see cref="Dimension"/> object.</returns>
        protected static Dimension CreateDimension(
            string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
        {
            return new Dimension(name, text, label, pinPoint1, pinPoint2, isRotateable);
        }
        /// <summary>
        /// Create a rotateable <see cref="DirectDimension"/> using the specified name, text and points.
        /// </summary>
        /// <param name="name">The name of the dimension to be created.</param>
        /// <param name="label">The optional <see cref="ILabel"/> to associate with the created <see cref="DimensionBase"/>.</param>
        /// <param name="text">The text used to initialized the <see cref="ILabel.Text"/> of this <see cref="DimensionBase"/> object.</param>
        /// <param name="pinPoint1">The first <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="pinPoint2">The second <see cref="PinPoint"/> used to evaluate the dimension.</param>
        /// <param name="isRotateable">Flag used to determine whether or not the dimension can be rotated.</param>
        /// <returns>The newly created <see cref="DirectDimension"/> object.</returns>
        protected static DirectDimension CreateDirectDimension(
            string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, bool isRotateable)
        {
            return new DirectDimension(name, text, label, pinPoint1, pinPoint2, isRotateable);
        }
        /// <summary>
        /// Gets all dimensions that are hit testable.
        /// </summary>
        /// <returns>The <see cref="ShapePartContainer{TGeometryShapePart}"/> collection of dimensions.</returns>
        public ShapePartContainer<GeometryShapePart> GetHitTestableGeometries()
        {
            // Returns the live container, not a copy. Anything a caller adds or removes changes
            // what this provider holds and restyles.
            return dimensions;
        }
        /// <summary>
        /// Gets all dimension labels that are hit testable.
        /// </summary>
        /// <returns>The <see cref="ShapePartContainer{TGeometryShapePart}"/> collection of dimensionLabels.</returns>
        public ShapePartContainer<LabelShapePart> GetHitTestableLabels()
        {
            // Returns the live label container, so caller changes affect this provider's labels
            // directly.
            return dimensionLabels;
        }

        #endregion
    }
}
