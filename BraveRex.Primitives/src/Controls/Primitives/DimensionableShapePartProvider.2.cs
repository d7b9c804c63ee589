/*
 * Keeps one Pen for dimension lines in step with a set of dependency properties, and hands out the
 * shape parts that make up dimensions and their labels. Each stroke-style property has a change
 * callback that writes the new value into the shared dimensionPen; OnDimensionPenChanged then
 * gives every part in dimensions its own clone of that pen. Protuberance and extension-line
 * padding skip the pen and go to dimensionDrawer instead. The static constructor also routes the
 * inherited Shape stroke properties to the same callbacks, so styling the shape's own stroke
 * restyles its dimensions too. Static helpers build a dimension through a supplied factory,
 * optionally create and register its label, and add it to a caller-given set.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using BraveRex.Common;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    /// Abstract base that adds dimension styling on top of ScalableShapePartProvider and gives
    /// derived types protected containers and factory helpers for building dimensions.
    /// </summary>
    public abstract class DimensionableShapePartProvider : ScalableShapePartProvider
    {
        /// <summary>
        /// These match the registered defaults of DimensionProtuberance (4) and
        /// ExtensionLinePadding (0).
        /// </summary>
        const double DefaultProtuberance = 4d;
        const double DefaultPadding = 20d;
        const double DefaultExtensionLinePadding = 0d;

        /// <summary>
        /// Dimension parts: OnDimensionPenChanged walks this container, and
        /// GetHitTestableGeometries returns it as is.
        /// </summary>
        protected readonly ShapePartContainer<GeometryShapePart> dimensions;
        /// <summary>
        /// Label parts, returned directly by GetHitTestableLabels.
        /// </summary>
        protected readonly ShapePartContainer<LabelShapePart> dimensionLabels;
        /// <summary>
        /// Receives protuberance and extension-line padding from the change handlers, so it must
        /// exist before those properties change.
        /// </summary>
        protected readonly DimensionDrawer dimensionDrawer;

        /// <summary>
        /// Single mutable pen that every stroke handler edits in place. It must be assigned before
        /// any handler runs, because each handler dereferences it without a null check.
        /// </summary>
        readonly Pen dimensionPen;
        /// <summary>
        /// Returns a fresh clone on every read, so callers never hold the shared field; edits to a
        /// returned copy do not flow back. Changes to dimensionPen reach the parts only when
        /// OnDimensionPenChanged hands out new clones.
        /// </summary>
        public Pen DimensionPen
        {
            get { return (dimensionPen.Clone()); }
        }

        /// <summary>
        /// Overrides metadata of the inherited Shape stroke properties for this type and its
        /// subclasses, wiring each to the matching dimension handler.
        /// </summary>
        static DimensionableShapePartProvider()
        {
            // Default Stretch becomes None, so the shape is not stretched to its layout slot
            // unless a Stretch value is set.
            Shape.StretchProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(Stretch.None));
            // WPF merges property-changed callbacks from overridden metadata with the base ones,
            // so setting Stroke keeps Shape's own behaviour and also copies the brush into the
            // dimension pen.
            Shape.StrokeProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(StrokePropertyChanged));
            // Coerce callbacks replace the inherited one rather than merging, so a negative
            // StrokeThickness is coerced by the same rule as DimensionStrokeThickness. The default
            // value is copied from Shape's metadata so it does not change.
            Shape.StrokeThicknessProperty.OverrideMetadata(typeof(DimensionableShapePartProvider),
                new FrameworkPropertyMetadata(Shape.StrokeThicknessProperty.DefaultMetadata.DefaultValue, StrokeThicknessPropertyChanged, CoerceStrokeThicknessProperty));
            Shape.StrokeStartLineCapProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(StrokeStartLineCapPropertyChanged));
            Shape.StrokeEndLineCapProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(StrokeEndLineCapPropertyChanged));
            Shape.StrokeLineJoinProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(StrokeLineJoinPropertyChanged));
            // The remaining overrides do the same for miter limit and dash settings. As a result,
            // StrokeDashArray and StrokeDashOffset also rebuild or adjust the dimension pen's dash
            // style.
            Shape.StrokeMiterLimitProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(DimensionStrokeMiterPropertyChanged));
            Shape.StrokeDashCapProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(DimensionStrokeDashCapPropertyChanged));
            Shape.StrokeDashArrayProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(DimensionStrokeDashArrayPropertyChanged));
            Shape.StrokeDashOffsetProperty.OverrideMetadata(typeof(DimensionableShapePartProvider), new FrameworkPropertyMetadata(DimensionStrokeDashOffsetPropertyChanged));
        }

        #region Shape Dependency

        /// <summary>
        /// Brush for dimension lines, null by default. It shares StrokePropertyChanged with the
        /// overridden Shape.StrokeProperty.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeProperty =
            DependencyProperty.Register("DimensionStroke", typeof(Brush), typeof(DimensionableShapePartProvider),
                new UIPropertyMetadata(null, StrokePropertyChanged));

        /// <summary>
        /// Dispatcher for both DimensionStroke and the inherited Stroke; objects of any other type
        /// are ignored.
        /// </summary>
        static void StrokePropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var p = e as DimensionableShapePartProvider;
            if (p != null)
                p.OnDimensionStrokeChanged((Brush)o.OldValue, (Brush)o.NewValue);
        }

        /// <summary>
        /// Copies the brush into the shared pen, then redistributes clones to every dimension part.
        /// A null value clears the pen's brush.
        /// </summary>
        protected virtual void OnDimensionStrokeChanged(Brush oldValue, Brush newValue)
        {
            dimensionPen.Brush = newValue;
            OnDimensionPenChanged();
        }

        public Brush DimensionStroke
        {
            get { return (Brush)GetValue(DimensionStrokeProperty); }
            set { SetValue(DimensionStrokeProperty, value); }
        }

        /// <summary>
        /// Default 0, so dimension lines have zero thickness until a value is set.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeThicknessProperty =
            DependencyProperty.Register("DimensionStrokeThickness", typeof(double), typeof(DimensionableShapePartProvider),
                new UIPropertyMetadata(0d, StrokeThicknessPropertyChanged, CoerceStrokeThicknessProperty));

        /// <summary>
        /// Delegates to the virtual hook; for objects that are not this type, the value passes
        /// through unchanged.
        /// </summary>
        static object CoerceStrokeThicknessProperty(DependencyObject e, object o)
        {
            var p = e as DimensionableShapePartProvider;
            if (p != null)
                return (p.OnCoerceDimensionStrokeThikness((double)o));

            return (o);
        }

        static void StrokeThicknessPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var p = e as DimensionableShapePartProvider;
            if (p != null)
                p.OnDimensionStrokeThicknessChanged((double)o.OldValue, (double)o.NewValue);
        }

        /// <summary>
        /// Virtual so derived types can impose another rule. It returns object because coerce
        /// callbacks must, and Math.Abs keeps the stored thickness from being negative (NaN aside).
        /// </summary>
        protected virtual object OnCoerceDimensionStrokeThikness(double value)
        {
            return (Math.Abs(value.GetValueOrDefault()));
        }

        /// <summary>
        /// Receives the value after coercion, so the pen never gets a negative thickness from this
        /// property.
        /// </summary>
        protected virtual void OnDimensionStrokeThicknessChanged(double oldValue, double newValue)
        {
            dimensionPen.Thickness = newValue;
            OnDimensionPenChanged();
        }

        public double DimensionStrokeThickness
        {
            get { return ((double)GetValue(DimensionStrokeThicknessProperty)); }
            set { SetValue(DimensionStrokeThicknessProperty, value); }
        }

        /// <summary>
        /// Runs for both DimensionStrokeStartLineCap and the inherited StrokeStartLineCap.
        /// </summary>
        static void StrokeStartLineCapPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var p = e as DimensionableShapePartProvider;
            if (p != null)
                p.OnDimensionStrokeStartLineCapChanged((PenLineCap)o.OldValue, (PenLineCap)o.NewValue);
        }

        protected virtual void OnDimensionStrokeStartLineCapChanged(PenLineCap oldValue, PenLineCap newValue)
        {
            dimensionPen.StartLineCap = newValue;
            OnDimensionPenChanged();
        }

        public PenLineCap DimensionStrokeStartLineCap
        {
            get { return ((PenLineCap)GetValue(DimensionStrokeStartLineCapProperty)); }
            set { SetValue(DimensionStrokeStartLineCapProperty, value); }
        }

        /// <summary>
        /// Default Flat; the change path ends in OnDimensionStrokeStartLineCapChanged.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeStartLineCapProperty =
            DependencyProperty.Register("StrokeStartLineCap", typeof(PenLineCap), typeof(DimensionableShapePartProvider), 
                new UIPropertyMetadata(PenLineCap.Flat, StrokeStartLineCapPropertyChanged));

        static void StrokeEndLineCapPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var p = e as DimensionableShapePartProvider;
            if (p != null)
                p.OnDimensionStrokeEndLineCapChanged((PenLineCap)o.OldValue, (PenLineCap)o.NewValue);
        }

        protected virtual void OnDimensionStrokeEndLineCapChanged(PenLineCap oldValue, PenLineCap newValue)
        {
            dimensionPen.EndLineCap = newValue;
            OnDimensionPenChanged();
        }

        public PenLineCap DimensionStrokeEndLineCap
        {
            get { return ((PenLineCap)GetValue(DimensionStrokeEndLineCapProperty)); }
            set { SetValue(DimensionStrokeEndLineCapProperty, value); }
        }

        /// <summary>
        /// Default Flat; the inherited StrokeEndLineCap shares the same callback.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeEndLineCapProperty =
            DependencyProperty.Register("StrokeEndLineCap", typeof(PenLineCap), typeof(DimensionableShapePartProvider),
                new UIPropertyMetadata(PenLineCap.Flat, StrokeEndLineCapPropertyChanged));

        static void StrokeLineJoinPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var p = e as DimensionableShapePartProvider;
            if (p != null)
                p.OnDimensionStrokeLineJoinChanged((PenLineJoin)o.OldValue, (PenLineJoin)o.NewValue);
        }

        protected virtual void OnDimensionStrokeLineJoinChanged(PenLineJoin oldValue, PenLineJoin newValue)
        {
            dimensionPen.LineJoin = newValue;
            OnDimensionPenChanged();
        }

        public PenLineJoin DimensionStrokeLineJoin
        {
            get { return ((PenLineJoin)GetValue(DimensionStrokeLineJoinProperty)); }
            set { SetValue(DimensionStrokeLineJoinProperty, value); }
        }

        /// <summary>
        /// Default Miter for joins between dimension line segments.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeLineJoinProperty =
            DependencyProperty.Register("StrokeLineJoin", typeof(PenLineJoin), typeof(DimensionableShapePartProvider),
                new UIPropertyMetadata(PenLineJoin.Miter, StrokeLineJoinPropertyChanged));

        /// <summary>
        /// Default miter limit 4; changes flow through OnDimensionStrokeMiterLimitChanged to the
        /// pen.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeMiterLimitProperty =
            DependencyProperty.Register("StrokeMiterLimit", typeof(double), typeof(DimensionableShapePartProvider),
                new UIPropertyMetadata(4d, DimensionStrokeMiterPropertyChanged));

        static void DimensionStrokeMiterPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var p = e as DimensionableShapePartProvider;
            if (p != null)
                p.OnDimensionStrokeMiterLimitChanged((double)o.OldValue, (double)o.NewValue);
        }

        protected virtual void OnDimensionStrokeMiterLimitChanged(double oldValue, double newValue)
        {
            dimensionPen.MiterLimit = newValue;
            OnDimensionPenChanged();
        }

        public double DimensionStrokeMiterLimit
        {
            get { return ((double)GetValue(DimensionStrokeMiterLimitProperty)); }
            set { SetValue(DimensionStrokeMiterLimitProperty, value); }
        }

        /// <summary>
        /// Default Flat dash cap, also fed by the inherited StrokeDashCap.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeDashCapProperty = 
            DependencyProperty.Register("StrokeDashCap", typeof(PenLineCap), typeof(DimensionableShapePartProvider),
                new UIPropertyMetadata(PenLineCap.Flat, DimensionStrokeDashCapPropertyChanged));

        static void DimensionStrokeDashCapPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var p = e as DimensionableShapePartProvider;
            if (p != null)
                p.OnDimensionStrokeDashCapChanged((PenLineCap)o.OldValue, (PenLineCap)o.NewValue);
        }

        protected virtual void OnDimensionStrokeDashCapChanged(PenLineCap oldValue, PenLineCap newValue)
        {
            dimensionPen.DashCap = newValue;
            OnDimensionPenChanged();
        }

        public PenLineCap DimensionStrokeDashCap
        {
            get { return ((PenLineCap)GetValue(DimensionStrokeDashCapProperty)); }
            set { SetValue(DimensionStrokeDashCapProperty, value); }
        }

        /// <summary>
        /// Null by default, which leaves the dimension pen without a dash style.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeDashArrayProperty =
            DependencyProperty.Register("DimensionStrokeDashArray", typeof(DoubleCollection), typeof(DimensionableShapePartProvider),
                new UIPropertyMetadata(null, DimensionStrokeDashArrayPropertyChanged));

        static void DimensionStrokeDashArrayPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var p = e as DimensionableShapePartProvider;
            if (p != null)
                p.OnDimensionStrokeDashArrayChanged((DoubleCollection)o.OldValue, (DoubleCollection)o.NewValue);
        }

        /// <summary>
        /// A null collection removes the dash style. Otherwise a new DashStyle is built with the
        /// current DimensionStrokeDashOffset, so an offset set earlier is kept: offset 2 followed
        /// by array {4, 2} yields dashes {4, 2} at offset 2.
        /// </summary>
        protected virtual void OnDimensionStrokeDashArrayChanged(DoubleCollection oldValue, DoubleCollection newValue)
        {
            if (newValue == null)
                dimensionPen.DashStyle = null;
            else
                dimensionPen.DashStyle = new DashStyle(newValue, DimensionStrokeDashOffset);
            OnDimensionPenChanged();
        }

        public DoubleCollection DimensionStrokeDashArray
        {
            get { return ((DoubleCollection)GetValue(DimensionStrokeDashArrayProperty)); }
            set { SetValue(DimensionStrokeDashArrayProperty, value); }
        }

        /// <summary>
        /// Default 0, applied only while the pen has a dash style.
        /// </summary>
        public static readonly DependencyProperty DimensionStrokeDashOffsetProperty =
            DependencyProperty.Register("DimensionStrokeDashOffset", typeof(double), typeof(DimensionableShapePartProvider),
                new UIPropertyMetadata(0d, DimensionStrokeDashOffsetPropertyChanged));

        static void DimensionStrokeDashOffsetPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var p = e as DimensionableShapePartProvider;
            if (p != null)
                p.OnDimensionStrokeDashOffsetChanged((double)o.OldValue, (double)o.NewValue);
        }

        /// <summary>
        /// Adjusts the existing dash style in place. With no dash array set, the offset is only
        /// stored in the property and is picked up when an array is assigned later. Clones are
        /// redistributed either way.
        /// </summary>
        protected virtual void OnDimensionStrokeDashOffsetChanged(double oldValue, double newValue)
        {
            var dashStyle = (DashStyle)dimensionPen.DashStyle;
            if (dashStyle != null)
                dashStyle.Offset = newValue;

            OnDimensionPenChanged();
        }

        public double DimensionStrokeDashOffset
        {
            get { return ((double)GetValue(DimensionStrokeDashOffsetProperty)); }
            set { SetValue(DimensionStrokeDashOffsetProperty, value); }
        }

        #endregion

        #region Dimension Dependency

        /// <summary>
        /// Registered under the name "Protuberance"; default 4, coerced to be non-negative, and
        /// forwarded to dimensionDrawer.
        /// </summary>
        public static readonly DependencyProperty DimensionProtuberanceProperty =
            DependencyProperty.Register("Protuberance", typeof(double), typeof(DimensionableShapePartProvider),
                new UIPropertyMetadata(4d, DimensionProtuberancePropertyChanged, CoerceDimensionProtuberanceProperty));

        /// <summary>
        /// Same pass-through pattern as CoerceStrokeThicknessProperty, feeding the virtual hook
        /// below.
        /// </summary>
        static object CoerceDimensionProtuberanceProperty(DependencyObject e, object o)
        {
            var p = e as DimensionableShapePartProvider;
            if (p != null)
                return (p.OnCoerceDimensionProtuberance((double)o));

            return (o);
        }
        
        static void DimensionProtuberancePropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var p = e as DimensionableShapePartProvider;
            if (p != null)
                p.OnDimensionProtuberanceChanged((double)o.OldValue, (double)o.NewValue);
        }

        /// <summary>
        /// Same rule as the thickness coercion: the absolute value, so the drawer never receives a
        /// negative protuberance.
        /// </summary>
        protected virtual double OnCoerceDimensionProtuberance(double value)
        {
            return (Math.Abs(value.GetValueOrDefault()));
        }

        /// <summary>
        /// Unlike the stroke handlers, this does not call OnDimensionPenChanged; only the drawer's
        /// Protuberance changes.
        /// </summary>
        protected virtual void OnDimensionProtuberanceChanged(double oldValue, double newValue)
        {
            dimensionDrawer.Protuberance = newValue;
        }

        public double DimensionProtuberance
        {
            get { return ((double)GetValue(DimensionProtuberanceProperty)); }
            set { SetValue(DimensionProtuberanceProperty, value); }
        }

        /// <summary>
        /// Default 0 with no coerce callback, so negative values reach the drawer unchanged.
        /// </summary>
        public static readonly DependencyProperty ExtensionLinePaddingProperty =
            DependencyProperty.Register("ExtensionLinePadding", typeof(double), typeof(DimensionableShapePartProvider),
                new UIPropertyMetadata(0d, ExtensionLinePaddingPropertyChanged));

        static void ExtensionLinePaddingPropertyChanged(DependencyObject e, DependencyPropertyChangedEventArgs o)
        {
            var p = e as DimensionableShapePartProvider;
            if (p != null)
                p.OnExtensionLinePaddingChanged((double)o.OldValue, (double)o.NewValue);
        }

        /// <summary>
        /// Forwards the value to the drawer's ExPadding and leaves the pen untouched.
        /// </summary>
        protected virtual void OnExtensionLinePaddingChanged(double oldValue, double newValue)
        {
            dimensionDrawer.ExPadding = newValue;
        }

        public double ExtensionLinePadding
        {
            get { return ((double)GetValue(ExtensionLinePaddingProperty)); }
            set { SetValue(ExtensionLinePaddingProperty, value); }
        }

        #endregion

        /// <summary>
        /// Each part gets a separate clone because the DimensionPen getter clones on every read;
        /// with n parts, one change makes n clones. Every pen-editing handler calls this after its
        /// edit.
        /// </summary>
        protected void OnDimensionPenChanged()
        {
            foreach (var dimension in dimensions)
                dimension.Pen = DimensionPen;
        }

        /// <summary>
        /// Creates a LabelShapePart named after the dimension, adds it to labels, and lets
        /// initializeLabel configure it (skipped when null). It then calls the factory with that
        /// label and the orientation and adds the result to the set. The label is registered before
        /// the factory runs, so it stays in labels even if the factory throws. ISet.Add leaves the
        /// set unchanged when an equal item exists, but the new dimension is still returned.
        /// </summary>
        protected static T CreateDimension<T>(Func<string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, Action<LabelShapePart> initializeLabel, 
            ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels, string name, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null) 
            where T : DimensionBase
        {
            var label = new LabelShapePart(name);
            labels.Add(label);

            if (initializeLabel != null)
                initializeLabel(label);

            var dim = createDimension(name, label, pinPoint1, pinPoint2, orientation);

            dimensions.Add(dim);
            return dim;
        }

        /// <summary>
        /// Same steps, but the factory receives true as its bool argument instead of an
        /// orientation. This matches the isRotateable overloads of CreateDimension and
        /// CreateDirectDimension below.
        /// </summary>
        protected static T CreateRotateableDimension<T>(Func<string, ILabel, PinPoint, PinPoint, bool, T> createDimension, Action<LabelShapePart> initializeLabel,
            ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels, string name, PinPoint pinPoint1, PinPoint pinPoint2) where T : DimensionBase
        {
            var label = new LabelShapePart(name);
            labels.Add(label);

            if (initializeLabel != null)
                initializeLabel(label);

            var dim = createDimension(name, label, pinPoint1, pinPoint2, true);

            dimensions.Add(dim);
            return dim;
        }

        /// <summary>
        /// Variant whose factory also takes display text, passed between name and label.
        /// </summary>
        protected static T CreateDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, Action<LabelShapePart> initializeLabel,
            ISet<DimensionBase> dimensions, ShapePartContainer<LabelShapePart> labels, string name, string text, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            where T : DimensionBase
        {
            var label = new LabelShapePart(name);
            labels.Add(label);

            if (initializeLabel != null)
                initializeLabel(label);

            var dim = createDimension(name, text, label, pinPoint1, pinPoint2, orientation);

            dimensions.Add(dim);
            return dim;
        }

        /// <summary>
        /// For a label that already exists: no label container is touched, and the factory gets
        /// true as its bool argument.
        /// </summary>
        protected static T CreateRotateableDimension<T>(Func<string, ILabel, PinPoint, PinPoint, bool, T> createDimension, ISet<DimensionBase> dimensions,
            string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2) where T : DimensionBase
        {
            var dim = createDimension(name, label, pinPoint1, pinPoint2, true);
            dimensions.Add(dim);
            return dim;
        }

        /// <summary>
        /// Existing-label variant with an optional orientation that defaults to null.
        /// </summary>
        protected static T CreateDimension<T>(Func<string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, ISet<DimensionBase> dimensions,
            string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null) where T : DimensionBase
        {
            var dim = createDimension(name, label, pinPoint1, pinPoint2, orientation);
            dimensions.Add(dim);
            return dim;
        }

        /// <summary>
        /// Takes label before text, but the factory receives text before label, matching the text
        /// overloads of CreateDimension and CreateDirectDimension.
        /// </summary>
        protected static T CreateRotateableDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, bool, T> createDimension, ISet<DimensionBase> dimensions,
            string name, ILabel label, string text, PinPoint pinPoint1, PinPoint pinPoint2)
            where T : DimensionBase
        {
            var dim = createDimension(name, text, label, pinPoint1, pinPoint2, true);
            dimensions.Add(dim);
            return dim;
        }

        /// <summary>
        /// Existing-label variant with text and an optional orientation; again the factory receives
        /// text before label.
        /// </summary>
        protected static T CreateDimension<T>(Func<string, string, ILabel, PinPoint, PinPoint, Vector?, T> createDimension, ISet<DimensionBase> dimensions,
            string name, ILabel label, string text, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation = null)
            where T : DimensionBase
        {
            var dim = createDimension(name, text, label, pinPoint1, pinPoint2, orientation);
            dimensions.Add(dim);
            return dim;
        }

        /// <summary>
        /// These static factories have the exact Func shapes the generic helpers take, so they can
        /// be passed as method groups. Dimension and DirectDimension each have a bool
        /// (isRotateable) form and a Vector? (orientation) form, with and without text.
        /// </summary>
        protected static Dimension CreateDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2,
            bool isRotateable)
        {
            return (new Dimension(name, label, pinPoint1, pinPoint2, isRotateable));
        }

        /// <summary>
        /// DirectDimension counterpart of the rotateable factory above.
        /// </summary>
        protected static DirectDimension CreateDirectDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2,
            bool isRotateable)
        {
            return (new DirectDimension(name, label, pinPoint1, pinPoint2, isRotateable));
        }

        /// <summary>
        /// Orientation form; a null orientation is passed straight to the Dimension constructor.
        /// </summary>
        protected static Dimension CreateDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            return (new Dimension(name, label, pinPoint1, pinPoint2, orientation));
        }

        protected static DirectDimension CreateDirectDimension(string name, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            return (new DirectDimension(name, label, pinPoint1, pinPoint2, orientation));
        }

        /// <summary>
        /// Text form with orientation; argument order matches the Func used by the text-taking
        /// helpers.
        /// </summary>
        protected static Dimension CreateDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2, Vector? orientation)
        {
            return (new Dimension(name, text, label, pinPoint1, pinPoint2, orientation));
        }

        protected static DirectDimension CreateDirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2,
            Vector? orientation)
        {
            return (new DirectDimension(name, text, label, pinPoint1, pinPoint2, orientation));
        }

        /// <summary>
        /// Text form with the rotateable flag, matching the Func of the text-taking
        /// CreateRotateableDimension.
        /// </summary>
        protected static Dimension CreateDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2,
            bool isRotateable)
        {
            return (new Dimension(name, text, label, pinPoint1, pinPoint2, isRotateable));
        }

        protected static DirectDimension CreateDirectDimension(string name, string text, ILabel label, PinPoint pinPoint1, PinPoint pinPoint2,
            bool isRotateable)
        {
            return (new DirectDimension(name, text, label, pinPoint1, pinPoint2, isRotateable));
        }

        /// <summary>
        /// Returns the live container, not a copy, so changes made through it affect the same parts
        /// this object restyles.
        /// </summary>
        public ShapePartContainer<GeometryShapePart> GetHitTestableGeometries()
        {
            return (dimensions);
        }

        /// <summary>
        /// Likewise returns the label container itself, including labels registered by the factory
        /// helpers.
        /// </summary>
        public ShapePartContainer<LabelShapePart> GetHitTestableLabels()
        {
            return (dimensionLabels);
        }
    }
}
