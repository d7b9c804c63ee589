/*
 * Abstract WPF shape that keeps its content in child ContainerVisuals, each owned by a shape-part
 * container, and raises a bubbling ElementClick routed event naming the part under a mouse, stylus
 * or touch release. The constructor creates one internal Pen and two hit-testable containers, one
 * for geometries and one for labels. Stroke property callbacks change that pen, and OnPenChanged
 * then gives each geometry part its own copy. Measuring sizes the shape to DefiningGeometry's
 * bounds plus stroke thickness, and arranging sets ZeroOffset, which shifts every container visual
 * by the same vector. Hovered brushes and font values are stored and coerced here, and their
 * change hooks are empty virtuals for derived classes.
 */
namespace BraveRex.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;

    using BraveRex.Controls.Input;
    using BraveRex.Controls.Primitives;

    // Represents a shape which can be hovered and clicked, with support for labels
    public abstract class InputShape : Shape
    {
        // Core display
        protected readonly VisualCollection containerVisuals;
        /// <summary>
        /// Hit-testable container made in the constructor; OnPenChanged reassigns the pen of each
        /// part in it, and no other container gets that treatment.
        /// </summary>
        protected readonly ShapePartContainer<GeometryShapePart> geometries;
        /// <summary>
        /// Hit-testable container for labels, created after geometries, so its visual sits later in
        /// the child list and is drawn over it.
        /// </summary>
        protected readonly ShapePartContainer<ILabelShapePart> labels;
        /// <summary>
        /// Maps each hit-testable container's visual to its part container; HitTest looks up the
        /// parents of hit visuals here. Dictionary.Add throws if the same visual is registered
        /// twice.
        /// </summary>
        protected readonly Dictionary<ContainerVisual, IShapePartContainer<IShapePart>> hitTestableShapeParts;
        /// <summary>
        /// The single pen that the stroke callbacks change in place; it is handed out only as
        /// clones, through the Pen property.
        /// </summary>
        private readonly Pen pen;
        /// <summary>
        /// Offset applied to every container visual; it is recalculated on each arrange.
        /// </summary>
        private Vector zeroOffset;

        // Input events
        public static readonly RoutedEvent ElementClickEvent = EventManager.RegisterRoutedEvent("ElementClick", RoutingStrategy.Bubble, typeof(EventHandler<ShapeElementEventArgs>), typeof(InputShape));

        /// <summary>
        /// Each read makes a new clone, so a caller or part can change its copy without touching
        /// the internal pen or any other part's pen.
        /// </summary>
        protected Pen Pen {
            get {
                return (System.Windows.Media.Pen)pen.Clone();
            }
        }

        protected Vector ZeroOffset {
            get {
                return zeroOffset;
            }
            // The setter notifies even when the new vector equals the old one, so each arrange
            // pushes the offset to the visuals again.
            set {
                zeroOffset = value;
                OnZeroOffsetChanged(zeroOffset);
            }
        }

        /// <summary>
        /// Handlers are stored in the routed-event system, and the event bubbles up the element
        /// tree from this shape.
        /// </summary>
        public event EventHandler<ShapeElementEventArgs> ElementClick {
            add { AddHandler(ElementClickEvent, value); }
            remove { RemoveHandler(ElementClickEvent, value); }
        }

        /// <summary>
        /// Called by HitTest with the visual that was hit and the name of the part that owns it.
        /// </summary>
        protected virtual void OnClick(object originalSource, string elementName) {
            var args = new ShapeElementEventArgs(ElementClickEvent, this, originalSource, elementName);
            RaiseEvent(args);
        }

        // Appereance
        // Hovered brush overrides
        public static readonly DependencyProperty HoveredFillProperty =
            DependencyProperty.Register("HoveredFill", typeof(Brush), typeof(InputShape), new FrameworkPropertyMetadata(default(Brush), (e, o) => {
                // Only instances of InputShape have the virtual hook; other owners are ignored.
                var p = e as InputShape;

                if (p != null) {
                    p.OnHoveredFillChanged((Brush)o.OldValue, (Brush)o.NewValue);
                }
            }, (e, o) => {
                // Coercion is routed to an overridable method; for other objects the value is kept
                // unchanged.
                var p = e as InputShape;

                if (p != null) {
                    return p.OnCoerceHoveredFill((Brush)o);
                }

                return o;
            }));

        /// <summary>
        /// Null passes through. A frozen brush such as Brushes.Red is replaced by an unfrozen
        /// clone, so the stored value is a different object from the one that was set.
        /// </summary>
        protected virtual object OnCoerceHoveredFill(Brush value) {
            if (value != null) {
                if (value.IsFrozen) {
                    // Work around "Specified Freezable is already frozen; CanFreeze is true, but the Freezable's current state is frozen" by cloning
                    value = (Brush) value.Clone();
                }
            }
            return value;
        }

        /// <summary>
        /// Empty hook for derived classes; the hovered look is not applied anywhere in this class.
        /// </summary>
        protected virtual void OnHoveredFillChanged(Brush oldValue, Brush newValue) {
        }

        public Brush HoveredFill {
            get { return (Brush)GetValue(HoveredFillProperty); }
            set { SetValue(HoveredFillProperty, value); }
        }

        public static readonly DependencyProperty HoveredStrokeProperty =
            DependencyProperty.Register("HoveredStroke", typeof(Brush), typeof(InputShape), new FrameworkPropertyMetadata(default(Brush), (e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnHoveredStrokeChanged((Brush)o.OldValue, (Brush)o.NewValue);
                }
            }, (e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    return p.OnCoerceHoveredStroke((Brush)o);
                }

                return o;
            }));

        /// <summary>
        /// Same rule as for the hovered fill: only frozen brushes are cloned, and null is kept.
        /// </summary>
        protected virtual object OnCoerceHoveredStroke(Brush value) {
            if (value != null) {
                if (value.IsFrozen) {
                    // Work around "Specified Freezable is already frozen; CanFreeze is true, but the Freezable's current state is frozen" by cloning
                    value = (Brush)value.Clone();
                }
            }
            return value;
        }

        protected virtual void OnHoveredStrokeChanged(Brush oldValue, Brush newValue) {
        }

        public Brush HoveredStroke {
            get { return (Brush)GetValue(HoveredStrokeProperty); }
            set { SetValue(HoveredStrokeProperty, value); }
        }

        /// <summary>
        /// Has no coercion, unlike StrokeThickness, so a negative value is stored as given; the
        /// default is 0.
        /// </summary>
        public static readonly DependencyProperty HoveredStrokeThiknessProperty =
            DependencyProperty.Register("HoveredStrokeThikness", typeof(double), typeof(InputShape), new FrameworkPropertyMetadata(default(double), (e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnHoveredStrokeThiknessChanged((double)o.OldValue, (double)o.NewValue);
                }
            }));

        protected virtual void OnHoveredStrokeThiknessChanged(double oldValue, double newValue) {
        }

        public double HoveredStrokeThikness {
            get { return (double)GetValue(HoveredStrokeThiknessProperty); }
            set { SetValue(HoveredStrokeThiknessProperty, value); }
        }

        // Text overrides
        public static readonly DependencyProperty ForegroundProperty =
            TextBlock.ForegroundProperty.AddOwner(typeof(InputShape), new FrameworkPropertyMetadata((TextBlock.ForegroundProperty.DefaultMetadata.DefaultValue as Brush).Clone(), (e, o) => {
                // The default value is a clone of TextBlock's default foreground, made once when
                // the metadata is built, and it is then shared as the default for this type.
                var p = e as InputShape;

                if (p != null) {
                    p.OnForegroundChanged((Brush)o.OldValue, (Brush)o.NewValue);
                }
            }, (e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    return p.OnCoerceForeground((Brush)o);
                }

                return o;
            }));

        /// <summary>
        /// Differs from the other coercers only in its return type; frozen brushes are cloned and
        /// null is kept.
        /// </summary>
        protected virtual Brush OnCoerceForeground(Brush value) {
            if (value != null) {
                if (value.IsFrozen) {
                    // Work around "Specified Freezable is already frozen; CanFreeze is true, but the Freezable's current state is frozen" by cloning
                    value = (Brush) value.Clone();
                }
            }
            return value;
        }

        protected virtual void OnForegroundChanged(Brush oldValue, Brush newValue) {
        }

        public Brush Foreground {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        public static readonly DependencyProperty HoveredForegroundProperty =
            DependencyProperty.Register("HoveredForeground", typeof(Brush), typeof(InputShape), new FrameworkPropertyMetadata(default(Brush), (e, o) => {
                // Hovered text brush, handled the same way as the hovered fill and stroke.
                var p = e as InputShape;

                if (p != null) {
                    p.OnHoveredForegroundChanged((Brush)o.OldValue, (Brush)o.NewValue);
                }
            }, (e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    return p.OnCoerceHoveredForeground((Brush)o);
                }

                return o;
            }));

        /// <summary>
        /// Clones a frozen brush so the stored value can be changed later; null passes through.
        /// </summary>
        protected virtual object OnCoerceHoveredForeground(Brush value) {
            if (value != null) {
                if (value.IsFrozen)
                {
                    // Work around "Specified Freezable is already frozen; CanFreeze is true, but the Freezable's current state is frozen" by cloning
                    value = (Brush) value.Clone();
                }
            }

            return value;
        }

        protected virtual void OnHoveredForegroundChanged(Brush oldValue, Brush newValue) {
        }

        public Brush HoveredForeground {
            get { return (Brush)GetValue(HoveredForegroundProperty); }
            set { SetValue(HoveredForegroundProperty, value); }
        }

        public static readonly DependencyProperty FontFamilyProperty =
            TextBlock.FontFamilyProperty.AddOwner(typeof(InputShape), new FrameworkPropertyMetadata(new PropertyChangedCallback((e, o) => {
                // The font properties reuse TextBlock's property identifiers via AddOwner, and
                // each change only calls an empty hook.
                var p = e as InputShape;

                if (p != null) {
                    p.OnFontFamilyChanged((FontFamily)o.OldValue, (FontFamily)o.NewValue);
                }
            })));

        protected virtual void OnFontFamilyChanged(FontFamily oldValue, FontFamily newValue) {
        }

        public FontFamily FontFamily {
            get { return (FontFamily)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        public static readonly DependencyProperty FontSizeProperty =
            TextBlock.FontSizeProperty.AddOwner(typeof(InputShape), new FrameworkPropertyMetadata(new PropertyChangedCallback((e, o) => {
                // Forwards font size changes to the overridable hook; nothing in this class uses
                // the value.
                var p = e as InputShape;

                if (p != null) {
                    p.OnFontSizeChanged((double)o.OldValue, (double)o.NewValue);
                }
            })));

        protected virtual void OnFontSizeChanged(double oldValue, double newValue) {
        }

        public double FontSize {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public static readonly DependencyProperty FontStretchProperty =
            TextBlock.FontStretchProperty.AddOwner(typeof(InputShape), new FrameworkPropertyMetadata(new PropertyChangedCallback((e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnFontStretchChanged((FontStretch)o.OldValue, (FontStretch)o.NewValue);
                }
            })));

        protected virtual void OnFontStretchChanged(FontStretch oldValue, FontStretch newValue) {
        }

        public FontStretch FontStretch {
            get { return (FontStretch)GetValue(FontStretchProperty); }
            set { SetValue(FontStretchProperty, value); }
        }

        public static readonly DependencyProperty FontStyleProperty =
            TextBlock.FontStyleProperty.AddOwner(typeof(InputShape), new FrameworkPropertyMetadata(new PropertyChangedCallback((e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnFontStyleChanged((FontStyle)o.OldValue, (FontStyle)o.NewValue);
                }
            })));

        protected virtual void OnFontStyleChanged(FontStyle oldValue, FontStyle newValue) {
        }

        public FontStyle FontStyle {
            get { return (FontStyle)GetValue(FontStyleProperty); }
            set { SetValue(FontStyleProperty, value); }
        }

        public static readonly DependencyProperty FontWeightProperty =
            TextBlock.FontWeightProperty.AddOwner(typeof(InputShape), new FrameworkPropertyMetadata(new PropertyChangedCallback((e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnFontWeightChanged((FontWeight)o.OldValue, (FontWeight)o.NewValue);
                }
            })));

        protected virtual void OnFontWeightChanged(FontWeight oldValue, FontWeight newValue) {
        }

        public FontWeight FontWeight {
            get { return (FontWeight)GetValue(FontWeightProperty); }
            set { SetValue(FontWeightProperty, value); }
        }

        // Shape styling
        static InputShape() {
            // Keeps Shape's default thickness but adds a change callback that updates the pen and
            // a coercion that makes the value non-negative.
            StrokeThicknessProperty.OverrideMetadata(typeof(InputShape), new FrameworkPropertyMetadata(StrokeThicknessProperty.DefaultMetadata.DefaultValue, (e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnStrokeThicknessChanged((double)o.OldValue, (double)o.NewValue);
                }
            }, (e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    return p.OnCoerceStrokeThikness((double)o);
                }

                return o;
            }));

            // The other stroke properties only gain change callbacks, and each one copies its new
            // value into the internal pen.
            StrokeProperty.OverrideMetadata(typeof(InputShape), new FrameworkPropertyMetadata(new PropertyChangedCallback((e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnStrokeChanged((System.Windows.Media.Brush)o.OldValue, (System.Windows.Media.Brush)o.NewValue);
                }
            })));

            StrokeStartLineCapProperty.OverrideMetadata(typeof(InputShape), new FrameworkPropertyMetadata(new PropertyChangedCallback((e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnStrokeStartLineCapChanged((PenLineCap)o.OldValue, (PenLineCap)o.NewValue);
                }
            })));

            StrokeEndLineCapProperty.OverrideMetadata(typeof(InputShape), new FrameworkPropertyMetadata(new PropertyChangedCallback((e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnStrokeEndLineCapChanged((PenLineCap)o.OldValue, (PenLineCap)o.NewValue);
                }
            })));

            StrokeLineJoinProperty.OverrideMetadata(typeof(InputShape), new FrameworkPropertyMetadata(new PropertyChangedCallback((e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnStrokeLineJoinChanged((PenLineJoin)o.OldValue, (PenLineJoin)o.NewValue);
                }
            })));

            StrokeDashCapProperty.OverrideMetadata(typeof(InputShape), new FrameworkPropertyMetadata(new PropertyChangedCallback((e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnStrokeDashCapChanged((PenLineCap)o.OldValue, (PenLineCap)o.NewValue);
                }
            })));

            // A dash array change rebuilds the pen's DashStyle, using the current
            // StrokeDashOffset.
            StrokeDashArrayProperty.OverrideMetadata(typeof(InputShape), new FrameworkPropertyMetadata(new PropertyChangedCallback((e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnStrokeDashArrayChanged((DoubleCollection)o.OldValue, (DoubleCollection)o.NewValue);
                }
            })));

            StrokeDashOffsetProperty.OverrideMetadata(typeof(InputShape), new FrameworkPropertyMetadata(new PropertyChangedCallback((e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnStrokeDashOffsetChanged((double)o.OldValue, (double)o.NewValue);
                }
            })));

            StrokeMiterLimitProperty.OverrideMetadata(typeof(InputShape), new FrameworkPropertyMetadata(new PropertyChangedCallback((e, o) => {
                var p = e as InputShape;

                if (p != null) {
                    p.OnStrokeMiterLimitChanged((double)o.OldValue, (double)o.NewValue);
                }
            })));

            // Defaults Stretch to None for this type, so the geometry keeps its size;
            // MeasureOverride uses the raw geometry bounds.
            StretchProperty.OverrideMetadata(typeof(InputShape), new FrameworkPropertyMetadata(Stretch.None));
        }

        /// <summary>
        /// The brush is set on the internal pen, not cloned, and the parts then get clones of the
        /// whole pen.
        /// </summary>
        protected virtual void OnStrokeChanged(Brush oldValue, Brush newValue) {
            pen.Brush = newValue;
            OnPenChanged();
        }

        /// <summary>
        /// The value passes through MathExtensions.GetValueOrDefault and then Math.Abs, so a result
        /// of -2 from that call is stored as 2.
        /// </summary>
        protected virtual object OnCoerceStrokeThikness(double value) {
            return Math.Abs(MathExtensions.GetValueOrDefault(value));
        }

        protected virtual void OnStrokeThicknessChanged(double oldValue, double newValue) {
            // The coerced, non-negative value reaches the pen, so the pen never gets a negative
            // thickness from this property.
            pen.Thickness = newValue;
            OnPenChanged();
        }

        protected virtual void OnStrokeStartLineCapChanged(PenLineCap oldValue, PenLineCap newValue) {
            pen.StartLineCap = newValue;
            OnPenChanged();
        }

        protected virtual void OnStrokeEndLineCapChanged(PenLineCap oldValue, PenLineCap newValue) {
            pen.EndLineCap = newValue;
            OnPenChanged();
        }

        protected virtual void OnStrokeLineJoinChanged(PenLineJoin oldValue, PenLineJoin newValue) {
            pen.LineJoin = newValue;
            OnPenChanged();
        }

        protected virtual void OnStrokeMiterLimitChanged(double oldValue, double newValue) {
            pen.MiterLimit = newValue;
            OnPenChanged();
        }

        protected virtual void OnStrokeDashCapChanged(PenLineCap oldValue, PenLineCap newValue) {
            pen.DashCap = newValue;
            OnPenChanged();
        }

        /// <summary>
        /// A non-null array gets a new DashStyle that carries the current offset; null removes
        /// dashing from the pen.
        /// </summary>
        protected virtual void OnStrokeDashArrayChanged(DoubleCollection oldValue, DoubleCollection newValue) {
            if (newValue != null) {
                pen.DashStyle = new DashStyle(newValue, StrokeDashOffset);
            } else {
                pen.DashStyle = null;
            }

            OnPenChanged();
        }

        protected virtual void OnStrokeDashOffsetChanged(double oldValue, double newValue) {
            var dashStyle = pen.DashStyle;

            // With no dash array the pen holds the shared frozen solid style, so a new offset is
            // kept only in the property and used when a dash array is next set.
            if (dashStyle != null && !dashStyle.IsFrozen) {
                dashStyle.Offset = newValue;
            }

            // Parts are refreshed even when the offset could not be applied to the pen.
            OnPenChanged();
        }

        /// <summary>
        /// Order matters: the pen, the map and the visual collection must exist before
        /// CreateHitTestableContainer adds to them, and geometries is created before labels so that
        /// labels render on top.
        /// </summary>
        public InputShape() {
            pen = new System.Windows.Media.Pen();
            hitTestableShapeParts = new Dictionary<ContainerVisual, IShapePartContainer<IShapePart>>();
            containerVisuals = new VisualCollection(this);
            geometries = CreateHitTestableContainer<GeometryShapePart>();
            labels = CreateHitTestableContainer<ILabelShapePart>();
        }

        /// <summary>
        /// Applies the offset to every child that is a ContainerVisual, including containers that
        /// derived classes add through AddContainer.
        /// </summary>
        protected virtual void OnZeroOffsetChanged(Vector zeroOffset) {
            foreach (var visual in containerVisuals.OfType<ContainerVisual>()) {
                visual.Offset = zeroOffset;
            }
        }

        /// <summary>
        /// Centers the content in the arranged size and adds half the stroke so the stroke is not
        /// clipped. Example: finalSize 100x60, DesiredSize 80x50, stroke 2 gives ((100-80+2)/2,
        /// (60-50+2)/2) = (11, 6).
        /// </summary>
        protected virtual Vector CalculateZeroOffset(Size finalSize) {
            var strokeThickness = StrokeThickness;

            // Translate shape path data on-screen
            return new Vector((finalSize.Width - DesiredSize.Width + strokeThickness) / 2, (finalSize.Height - DesiredSize.Height + strokeThickness) / 2);
        }

        /// <summary>
        /// Each part receives its own clone through the Pen property, including parts that were
        /// added with their own pen or with none.
        /// </summary>
        protected virtual void OnPenChanged() {
            foreach (var part in geometries) {
                part.Pen = Pen;
            }
        }

        // Handle logical tree children
        protected internal new void AddLogicalChild(object child) {
            // Hides the base method to widen its access to protected internal, so other code in
            // this assembly can register logical children.
            base.AddLogicalChild(child);
        }

        protected internal new void RemoveLogicalChild(object child) {
            base.RemoveLogicalChild(child);
        }

        /// <summary>
        /// The visual children are exactly the container visuals, in the order they were added.
        /// </summary>
        protected override int VisualChildrenCount {
            get { return containerVisuals.Count; }
        }

        /// <summary>
        /// The index range is that of containerVisuals; later entries render above earlier ones.
        /// </summary>
        protected override Visual GetVisualChild(int index) {
            return (Visual)containerVisuals[index];
        }

        // Arrange and measure
        protected override Size MeasureOverride(Size availableSize) {
            // Ignores availableSize. Example: bounds of 40x30 with a stroke of 4 give a desired
            // size of 44x34.
            var desiredSize = DefiningGeometry.Bounds.Size;

            var strokeThickness = StrokeThickness;

            desiredSize.Width += strokeThickness;
            desiredSize.Height += strokeThickness;

            return desiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize) {
            // The offset is set before base arrange, so the containers are already placed when
            // layout completes.
            ZeroOffset = CalculateZeroOffset(finalSize);
            return base.ArrangeOverride(finalSize);
        }

        // Rendering shape parts
        protected ShapePartContainer<T> CreateContainer<T>() where T : class, IShapePart {
            // Adds the visual and the logical child but does not register it in the hit-test map,
            // so clicks on its parts raise no ElementClick.
            var result = new ShapePartContainer<T>();
            var container = result.Container;

            containerVisuals.Add(container);
            AddLogicalChild(container);

            return result;
        }

        protected ShapePartContainer<T> CreateHitTestableContainer<T>() where T : class, IShapePart {
            var result = new ShapePartContainer<T>();
            var container = result.Container;

            containerVisuals.Add(container);
            AddLogicalChild(container);
            // The cast to the IShapePart view lets one map hold containers of any part type, so
            // HitTest can query them all in the same way.
            hitTestableShapeParts.Add(container, (IShapePartContainer<IShapePart>)result);

            return result;
        }

        /// <summary>
        /// Like CreateContainer, this attaches an existing container without making it
        /// hit-testable.
        /// </summary>
        protected void AddContainer(IShapePartContainer<IShapePart> container) {
            var visual = container.Container;

            containerVisuals.Add(visual);
            AddLogicalChild(visual);
        }

        /// <summary>
        /// Registers the visual for hit testing as well; adding a container that is already
        /// registered throws.
        /// </summary>
        protected void AddHitTestableContainer(IShapePartContainer<IShapePart> container) {
            var visual = container.Container;

            containerVisuals.Add(visual);
            AddLogicalChild(visual);
            hitTestableShapeParts.Add(visual, container);
        }

        /// <summary>
        /// Undoes either add method; removing an unregistered visual from the map has no effect.
        /// </summary>
        protected void RemoveContainer(IShapePartContainer<IShapePart> container) {
            var visual = container.Container;

            hitTestableShapeParts.Remove(visual);
            RemoveLogicalChild(visual);
            containerVisuals.Remove(visual);
        }

        /// <summary>
        /// Returns whatever the container's RemoveByName reports for that name.
        /// </summary>
        protected static bool RemoveShapePart(string name, IShapePartContainer<GeometryShapePart> container) {
            return container.RemoveByName(name);
        }

        /// <summary>
        /// Adds one GeometryShapePart for each group in the lookup, in the lookup's order, with
        /// every geometry of that name in the same part.
        /// </summary>
        protected void AddShapeParts(ILookup<string, Geometry> parts, Pen pen, Brush brush, ShapePartContainer<GeometryShapePart> geometryParts) {
            foreach (var part in parts) {
                AddShapePart(part, pen, brush, geometryParts);
            }
        }

        /// <summary>
        /// Parts with a null or empty name get no brush or pen of their own; a named part gets
        /// separate clones, so later changes to the arguments don't reach it.
        /// </summary>
        protected static void AddShapePart(IGrouping<string, Geometry> part, Pen pen, Brush brush, ShapePartContainer<GeometryShapePart> geometryParts) {
            var key = part.Key;
            var geometryPart = new GeometryShapePart(part);
            var isEmpty = string.IsNullOrEmpty(key);

            if (brush != null && !isEmpty) {
                geometryPart.Brush = (Brush) brush.Clone();
            }

            if (pen != null && !isEmpty) {
                var partPen = (Pen) pen.Clone();

                partPen.Thickness = pen.Thickness;
                geometryPart.Pen = partPen;
            }

            geometryParts.Add(geometryPart);
        }

        /// <summary>
        /// Same styling rules as AddShapePart, but the part is placed at the given index in the
        /// container.
        /// </summary>
        protected static void InsertShapePart(int index, IGrouping<string, Geometry> part, Pen pen, Brush brush, ShapePartContainer<GeometryShapePart> geometryParts) {
            var key = part.Key;
            var geometryPart = new GeometryShapePart(part);
            var isEmpty = string.IsNullOrEmpty(key);

            if (brush != null && !isEmpty) {
                geometryPart.Brush = (Brush) brush.Clone();
            }

            if (pen != null && !isEmpty) {
                var partPen = (Pen) pen.Clone();

                partPen.Thickness = pen.Thickness;
                geometryPart.Pen = partPen;
            }

            geometryParts.Insert(index, geometryPart);
        }

        /// <summary>
        /// Overload for a single named geometry, wrapped in a one-element array.
        /// </summary>
        protected static void AddShapePart(KeyValuePair<string, Geometry> part, Pen pen, Brush brush, ShapePartContainer<GeometryShapePart> geometryParts) {
            var key = part.Key;
            var geometryPart = new GeometryShapePart(part.Key, new [] {part.Value});
            var isEmpty = string.IsNullOrEmpty(key);

            if (brush != null && !isEmpty) {
                geometryPart.Brush = (Brush) brush.Clone();
            }

            if (pen != null && !isEmpty) {
                var partPen = (Pen) pen.Clone();

                partPen.Thickness = pen.Thickness;
                geometryPart.Pen = partPen;
            }

            geometryParts.Add(geometryPart);
        }

        /// <summary>
        /// Inserts a single named geometry at the index, with the same rule for unnamed parts.
        /// </summary>
        protected static void InsertShapePart(int index, KeyValuePair<string, Geometry> part, Pen pen, Brush brush, ShapePartContainer<GeometryShapePart> geometryParts) {
            var key = part.Key;
            var geometryPart = new GeometryShapePart(part.Key, new[] { part.Value });
            var isEmpty = string.IsNullOrEmpty(key);

            if (brush != null && !isEmpty) {
                geometryPart.Brush = (Brush) brush.Clone();
            }

            if (pen != null && !isEmpty) {
                var partPen = (Pen) pen.Clone();

                partPen.Thickness = pen.Thickness;
                geometryPart.Pen = partPen;
            }

            geometryParts.Insert(index, geometryPart);
        }

        // Hit test input events
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) {
            base.OnMouseLeftButtonUp(e);

            // Mouse events promoted from stylus or touch are already tested by those handlers.
            if (e.StylusDevice != null) {
                return;
            }

            // The position is relative to this shape, which is the same root HitTest uses.
            var position = e.GetPosition(this);

            HitTest(new PointHitTestParameters(position));
        }

        protected override void OnStylusUp(StylusEventArgs e) {
            base.OnStylusUp(e);

            // Touch input is tested in OnTouchUp.
            var tablet = e.StylusDevice.TabletDevice;
            // Only tablets that report as Touch are skipped; pen input is tested here with a
            // point.
            if (tablet != null && tablet.Type == TabletDeviceType.Touch) {
                return;
            }

            HitTest(new PointHitTestParameters(e.GetPosition(this)));
        }

        /// <summary>
        /// Hit tests from this shape with no filter, so every visual under the input is reported,
        /// topmost first.
        /// </summary>
        private void HitTest(HitTestParameters e) {
            VisualTreeHelper.HitTest(this, null, result => {
                if (result != null) {
                    DependencyObject hit = result.VisualHit;

                    // Walks up from the hit visual towards this shape, so nested visuals are
                    // traced back to the container that owns them.
                    while (hit != this) {
                        var parent = VisualTreeHelper.GetParent(hit);
                        var container = parent as ContainerVisual;

                        if (container != null) {
                            IShapePartContainer<IShapePart> shapePartContainer;

                            // Only containers in the map count; at each step the child just below
                            // the container is the visual passed to FindByVisual.
                            if (hitTestableShapeParts.TryGetValue(container, out shapePartContainer)) {
                                var visual = hit as Visual;

                                // Find hit IShapePart
                                IShapePart shapePart;

                                if (visual != null && (shapePart = shapePartContainer.FindByVisual(visual)) != null) {
                                    OnClick(visual, shapePart.Name);
                                    // Stopping ensures a single release raises ElementClick at
                                    // most once, for the topmost matching part.
                                    return HitTestResultBehavior.Stop;
                                }
                            }
                        }

                        // Next parent
                        hit = parent;
                    }
                }

                // Continuing lets the search move on to the next visual under the input when this
                // one belongs to no registered part.
                return HitTestResultBehavior.Continue;
            }, e);
        }

        protected override void OnTouchUp(TouchEventArgs e) {
            base.OnTouchUp(e);

            var point = e.GetTouchPoint(this);

            // Touch is tested with an ellipse matching the contact bounds, so a part under any
            // part of the finger's area can be hit.
            HitTest(new GeometryHitTestParameters(new EllipseGeometry(point.Bounds)));
        }
    }
}
