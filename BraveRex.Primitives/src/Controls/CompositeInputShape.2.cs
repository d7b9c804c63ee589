/*
 * A WPF shape base class that hosts a collection of part providers as its visual children, lays
 * them out from a computed origin, and turns pointer input into element clicks and hover
 * highlighting. Mouse, stylus and touch releases each hit-test the shape. When the hit is a
 * drawing visual or a label text block from a DimensionableShapePartProvider, the matching part's
 * name is raised in the bubbling ElementClick event. Hovering swaps the hit geometry's pen and the
 * label's foreground for the hover styles, and keeps the values to restore in fields that mouse
 * leave reads. Geometry and label containers are treated as index-aligned, so the geometry at
 * index i pairs with the label at index i.
 */
namespace BraveRex.Controls
{
    using BraveRex.Controls.Input;
    using BraveRex.Controls.Primitives;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// Child elements written inside this shape in XAML are added to PartProviders.
    /// </summary>
    [ContentProperty(nameof(PartProviders))]
    public abstract class CompositeInputShape : Shape
    {
        /// <summary>
        /// Highlight pen for hovered geometry drawings, set once in the constructor.
        /// </summary>
        protected Pen hoverPen;
        /// <summary>
        /// Pen written back on leave; it comes from the provider's DimensionPen, not from the
        /// drawings' own pens.
        /// </summary>
        protected Pen hoveredPen;
        /// <summary>
        /// Highlight brush for hovered label text.
        /// </summary>
        protected Brush hoverBrush;
        /// <summary>
        /// Clone of the hovered label's foreground taken before highlighting, written back on
        /// leave.
        /// </summary>
        protected Brush hoveredBrush;
        /// <summary>
        /// Geometry visual currently highlighted, or null when none is.
        /// </summary>
        protected DrawingVisual hoveredGeometry;
        protected TextBlock hoveredLabel;

        /// <summary>
        /// The event bubbles, so ancestors of the shape can handle clicks on any of its parts.
        /// </summary>
        public static readonly RoutedEvent ElementClickEvent =
            EventManager.RegisterRoutedEvent(nameof(ElementClick), RoutingStrategy.Bubble, typeof(EventHandler<ShapeElementEventArgs>), typeof(CompositeInputShape));

        public event EventHandler<ShapeElementEventArgs> ElementClick
        {
            add { AddHandler(ElementClickEvent, value); }
            remove { RemoveHandler(ElementClickEvent, value); }
        }

        /// <summary>
        /// originalSource is the DrawingVisual of the part that was hit, and elementName is that
        /// part's name.
        /// </summary>
        protected virtual void OnClick(object originalSource, string elementName)
        {
            var ev = new ShapeElementEventArgs(ElementClickEvent, this, originalSource, elementName);
            RaiseEvent(ev);
        }

        /// <summary>
        /// Read-only: only code holding the key, meaning this class or a subclass, can set the
        /// collection. Both callbacks forward to virtual hooks so subclasses can react or
        /// substitute a value.
        /// </summary>
        protected static readonly DependencyPropertyKey PartProvidersPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(PartProviders), typeof(ShapePartProviderCollection), typeof(CompositeInputShape),
            new UIPropertyMetadata(null,
                new PropertyChangedCallback((e, o) =>
                {
                    if (e is CompositeInputShape p)
                        p.OnPartProvidersChanged((ShapePartProviderCollection)o.OldValue, (ShapePartProviderCollection)o.NewValue);
                }),
                new CoerceValueCallback((e, o) =>
                {
                    if (e is CompositeInputShape p)
                        return p.OnCoercePartProviders((ShapePartProviderCollection)o);

                    return o;
                })));

        public static readonly DependencyProperty PartProvidersProperty = CompositeInputShape.PartProvidersPropertyKey.DependencyProperty;

        /// <summary>
        /// Default coercion keeps the value unchanged.
        /// </summary>
        protected virtual ShapePartProviderCollection OnCoercePartProviders(ShapePartProviderCollection value)
        {
            return value;
        }

        protected virtual void OnPartProvidersChanged(ShapePartProviderCollection oldValue, ShapePartProviderCollection newValue)
        {
        }

        [System.ComponentModel.Category("Common Properties")]
        public ShapePartProviderCollection PartProviders
        {
            get { return (ShapePartProviderCollection)this.GetValue(CompositeInputShape.PartProvidersProperty); }
            protected set { this.SetValue(CompositeInputShape.PartProvidersPropertyKey, value); }
        }

        public CompositeInputShape()
        {
            hoverPen = new Pen
            {
                Brush = Brushes.Orange,
                Thickness = 1.0
            };

            hoverBrush = Brushes.OrangeRed;
            // Assigned here, before any layout or input handler reads PartProviders.
            this.PartProviders = new ShapePartProviderCollection(this, this);
        }

        /// <summary>
        /// Places the providers' origin at the centre; for a 200x100 final size this gives (100,
        /// 50).
        /// </summary>
        protected virtual Point CalculateZeroOffset(Size finalSize)
        {
                return new Point(finalSize.Width / 2d, finalSize.Height / 2d);
        }

        /// <summary>
        /// Lets code in the same assembly reach the protected base methods that manage logical
        /// children.
        /// </summary>
        protected internal void AddLogicalChild(object child) { base.AddLogicalChild(child); }
        protected internal void RemoveLogicalChild(object child) { base.RemoveLogicalChild(child); }

        /// <summary>
        /// Each provider is exactly one visual child, so this count and GetVisualChild must index
        /// the same collection.
        /// </summary>
        protected override int VisualChildrenCount => this.PartProviders.Count;

        protected override Visual GetVisualChild(int index)
        {
            return this.PartProviders[index];
        }

        /// <summary>
        /// Every provider is arranged in the same rect, with its top-left at the zero offset and
        /// its size taken from the geometry's bounds. Example: a final size of 200x100 and bounds
        /// of 40x20 give the rect (100, 50, 40, 20).
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            var offset = this.CalculateZeroOffset(finalSize);
            var rect = new Rect(offset, this.DefiningGeometry.Bounds.Size);

            foreach (var provider in this.PartProviders)
            {
                provider.Arrange(rect);
            }

            return base.ArrangeOverride(finalSize);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);

            // Mouse input promoted from a stylus or touch is already handled by those handlers.
            if (e.StylusDevice != null)
                return;

            // The position is relative to this shape, which is the space that hit testing uses.
            var position = e.GetPosition(this);

            this.PerformHitTesting(new PointHitTestParameters(position));
        }

        protected override void OnStylusUp(StylusEventArgs e)
        {
            // Pen input is hit-tested here unless it is touch, so one contact does not trigger two
            // clicks.
            base.OnStylusUp(e);

            // Touch contacts are handled in OnTouchUp.
            if (e.StylusDevice.TabletDevice != null && e.StylusDevice.TabletDevice.Type == TabletDeviceType.Touch)
                return;

            var position = e.GetPosition(this);
            this.PerformHitTesting(new PointHitTestParameters(position));
        }

        /// <summary>
        /// The callback runs for each visual under the hit area. A matching geometry visual raises
        /// one click and stops the test. A matching label raises a click for every provider whose
        /// container has a part with that name, and the test continues.
        /// </summary>
        void PerformHitTesting(HitTestParameters e)
        {
            VisualTreeHelper.HitTest(this, null, new HitTestResultCallback(res =>
            {
                if (res == null)
                    return HitTestResultBehavior.Continue;

                var v = res.VisualHit;
                // The shape itself is skipped so that only part visuals are matched.
                if (v == this)
                    return HitTestResultBehavior.Continue;

                if (v is DrawingVisual)
                {
                    foreach (var p in this.PartProviders)
                    {
                        if (p is DimensionableShapePartProvider pp)
                        {
                            var container = pp.GetHitTestableGeometries();
                            foreach (var v1 in container.GetContainerVisual().Children)
                            {
                                var visual = (DrawingVisual)v1;
                                // Matching is by visual identity among the container's child
                                // visuals.
                                if (visual.Equals(v as DrawingVisual))
                                {
                                    var obj = container.FindByVisual(v as Visual);

                                    OnClick(visual, obj.Name);
                                    // Stopping here ends the hit test after the first matching
                                    // geometry, so overlapping visuals beneath it get no click.
                                    return HitTestResultBehavior.Stop;
                                }
                            }
                        }
                    }
                }

                if (v is TextBlock)
                {
                    foreach (var p in this.PartProviders)
                    {
                        if (p is DimensionableShapePartProvider pp)
                        {
                            var container = pp.GetHitTestableGeometries();
                            // The label's text is used as the key for finding the part by name.
                            var obj = container.FindByName(((TextBlock)v).Text);
                            if (obj != null)
                            {
                                var geomIndex = container.IndexOf(obj);
                                // The label's part index is used to pick the geometry visual at
                                // the same position.
                                var visual = container.GetContainerVisual().Children[geomIndex] as DrawingVisual;

                                OnClick(visual, obj.Name);
                            }
                        }
                    }
                }

                // Continuing lets hits further down the visual tree be examined.
                return HitTestResultBehavior.Continue;

            }), e);
        }

        protected override void OnTouchUp(TouchEventArgs e)
        {
            base.OnTouchUp(e);

            var loc = e.GetTouchPoint(this);

            // The contact's bounds become an ellipse, so any part intersecting the touch area
            // counts, not only the point under its centre.
            PerformHitTesting(new GeometryHitTestParameters(new EllipseGeometry(loc.Bounds)));
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            var position = e.GetPosition(this);
            // The highlight is chosen from the point where the pointer enters.
            setHoveredVisual(position);
       }

        void setHoveredVisual(Point position)
        {
            // The point overload returns only the topmost visual under the position, or null.
            var res = VisualTreeHelper.HitTest(this, position);
            setHoveredVisual(res);
        }
        void setHoveredVisual(HitTestResult res)
        {
            if (res == null)
                return;

            var o = res.VisualHit;
            if (o is DrawingVisual)
            {
                foreach (var prov in this.PartProviders)
                {
                    ShapePartContainer<GeometryShapePart> container;
                    ShapePartContainer<LabelShapePart> labelContainer;
                    DrawingVisual visual;
                    GeometryShapePart part;
                    int geomIndex;
                    Decorator childD;
                    if (prov is DimensionableShapePartProvider pp)
                    {
                        container = pp.GetHitTestableGeometries();
                        labelContainer = pp.GetHitTestableLabels();
                        // Assigned for each dimensionable provider scanned, so afterwards it holds
                        // the pen of the last such provider.
                        this.hoveredPen = pp.DimensionPen;
                        foreach (var v in container.GetContainerVisual().Children)
                        {
                            visual = (DrawingVisual)v;
                            if (visual.Equals(res.VisualHit as DrawingVisual))
                            {
                                part = container.FindByVisual(res.VisualHit as Visual);
                                geomIndex = container.IndexOf(part);
                                this.hoveredGeometry = visual;

                                // BeginInit and EndInit bracket each batch of visual changes.
                                BeginInit();
                                // The visual's drawing is cast to a DrawingGroup, and only its
                                // GeometryDrawing children get the hover pen.
                                foreach (var drawing in ((DrawingGroup)this.hoveredGeometry.Drawing).Children.OfType<GeometryDrawing>())
                                    drawing.Pen = this.hoverPen;

                                EndInit();

                                // The label at the same index is wrapped in a Decorator whose
                                // child is the TextBlock.
                                childD = labelContainer.GetContainerVisual().Children[geomIndex] as Decorator;
                                this.hoveredLabel = childD.Child as TextBlock;
                                // The clone is taken before the foreground is replaced, so leave
                                // can restore the original.
                                this.hoveredBrush = this.hoveredLabel.Foreground.Clone();

                                BeginInit();
                                this.hoveredLabel.Foreground = this.hoverBrush;
                                EndInit();
                            }
                        }
                    }
                }
            }
            else if (o is TextBlock)
            {
                // When the hit is a label, its foreground is saved first and the geometry is found
                // by matching the text to a part name.
                this.hoveredLabel = res.VisualHit as TextBlock;
                this.hoveredBrush = this.hoveredLabel.Foreground.Clone();
                foreach (var prov in this.PartProviders)
                {
                    if (prov is DimensionableShapePartProvider pp)
                    {
                        var container = pp.GetHitTestableGeometries();
                        var obj = container.FindByName(hoveredLabel.Text);
                        // As in the geometry branch, the pen to restore ends up being that of the
                        // last dimensionable provider.
                        this.hoveredPen = pp.DimensionPen;
                        if (obj != null)
                        {
                            BeginInit();
                            this.hoveredLabel.Foreground = this.hoverBrush;
                            EndInit();

                            // The label's part index selects the geometry visual to highlight.
                            var geomIndex = container.IndexOf(obj);
                            this.hoveredGeometry = container.GetContainerVisual().Children[geomIndex] as DrawingVisual;

                            BeginInit();
                            foreach (var drawing in ((DrawingGroup)this.hoveredGeometry.Drawing).Children.OfType<GeometryDrawing>())
                                drawing.Pen = hoverPen;

                            EndInit();
                        }
                    }
                }
            }
        }
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);

            this.exitHoveredElement();
        }

        /// <summary>
        /// Restores the saved pen to the highlighted geometry's drawings and the saved brush to the
        /// label, then clears both references.
        /// </summary>
        void exitHoveredElement()
        {
            if (hoveredGeometry != null)
            {
                BeginInit();
                foreach (var drawing in ((DrawingGroup)this.hoveredGeometry.Drawing).Children.OfType<GeometryDrawing>())
                    drawing.Pen = hoveredPen;

                EndInit();

                this.hoveredGeometry = null;
            }
            if (hoveredLabel != null)
            {
                BeginInit();
                hoveredLabel.Foreground = hoveredBrush;
                EndInit();
            }

            // Cleared even when the label was null, so the next hover starts with no highlighted
            // label.
            hoveredLabel = null;
        }
    }
}
