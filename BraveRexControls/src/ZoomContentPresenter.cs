/*
 * Shows the content scaled by the owning ZoomScrollViewer's Zoom, or at 1 when the owner is any
 * other scroll viewer, and scrolls it by offsets kept here. Measuring takes the content's
 * unconstrained size times the zoom as the scroll extent. Arranging places the child at the
 * negative offset and scales it with a render transform. The owner's scroll commands and the line,
 * page and wheel methods all go through SetHorizontalOffset and SetVerticalOffset. These clamp the
 * offset to the extent, invalidate the arrangement and tell the owner to refresh its scroll bars.
 * A zoom change on the owner triggers a new measure, which recomputes the extent.
 */
namespace BraveRex.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;

    /// <summary>
    /// The content presenter that ZoomScrollViewer puts in its template when the template has none
    /// that scrolls: it shows the content scaled by the owner's Zoom and scrolls it by the offsets
    /// the owner sets (IScrollInfo).
    /// </summary>
    public class ZoomContentPresenter : ContentPresenter, IScrollInfo
    {
        /// <summary>
        /// Line steps are 16 units and wheel steps are three lines, 48 units, both measured in
        /// zoomed coordinates.
        /// </summary>
        private const double LineSize = 16.0;
        private const double WheelSize = 3 * LineSize;

        /// <summary>
        /// One transform is reused, and each arrange sets its scale to the current zoom.
        /// </summary>
        private readonly ScaleTransform scale = new ScaleTransform();
        private ScrollViewer scrollOwner;
        private Size extent;
        private Size viewport;
        private Vector offset;

        public bool CanVerticallyScroll { get; set; }

        public bool CanHorizontallyScroll { get; set; }

        public double ExtentWidth { get { return extent.Width; } }

        public double ExtentHeight { get { return extent.Height; } }

        public double ViewportWidth { get { return viewport.Width; } }

        public double ViewportHeight { get { return viewport.Height; } }

        public double HorizontalOffset { get { return offset.X; } }

        public double VerticalOffset { get { return offset.Y; } }

        public ScrollViewer ScrollOwner
        {
            get { return scrollOwner; }
            // Moves the ZoomChanged subscription from the old owner to the new one, so only the
            // current owner's zoom changes trigger a re-measure.
            set
            {
                var zoomViewer = scrollOwner as ZoomScrollViewer;
                if (zoomViewer != null)
                    zoomViewer.ZoomChanged -= OnOwnerZoomChanged;
                scrollOwner = value;
                zoomViewer = scrollOwner as ZoomScrollViewer;
                if (zoomViewer != null)
                    zoomViewer.ZoomChanged += OnOwnerZoomChanged;
                InvalidateMeasure();
            }
        }

        private double Zoom
        {
            get
            {
                var zoomViewer = scrollOwner as ZoomScrollViewer;
                return zoomViewer != null ? zoomViewer.Zoom : 1.0;
            }
        }

        private void OnOwnerZoomChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            InvalidateMeasure();
        }

        /// <summary>
        /// For example, content wanting 400x300 at zoom 2 gives an 800x600 extent. In a 500x500
        /// constraint it returns 500x500, and the rest is reached by scrolling.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            // The content takes the size it wants; the extent is that size at the current zoom.
            var desired = base.MeasureOverride(new Size(double.PositiveInfinity, double.PositiveInfinity));
            var zoom = Zoom;
            UpdateScrollInfo(new Size(desired.Width * zoom, desired.Height * zoom), constraint);
            return new Size(Math.Min(extent.Width, constraint.Width), Math.Min(extent.Height, constraint.Height));
        }

        protected override Size ArrangeOverride(Size arrangeSize)
        {
            UpdateScrollInfo(extent, arrangeSize);
            if (VisualChildrenCount > 0)
            {
                var child = GetVisualChild(0) as UIElement;
                if (child != null)
                {
                    scale.ScaleX = scale.ScaleY = Zoom;
                    child.RenderTransform = scale;
                    // The child keeps its unscaled desired size, and the render transform scales
                    // it about its top-left. Placing it at the negative offset shifts the scrolled
                    // part out of view.
                    child.Arrange(new Rect(new Point(-offset.X, -offset.Y), child.DesiredSize));
                }
            }
            return arrangeSize;
        }

        /// <summary>
        /// An infinite viewport takes the extent's size, so the offsets clamp to 0 and nothing
        /// scrolls along that axis.
        /// </summary>
        private void UpdateScrollInfo(Size newExtent, Size newViewport)
        {
            if (double.IsInfinity(newViewport.Width))
                newViewport.Width = newExtent.Width;
            if (double.IsInfinity(newViewport.Height))
                newViewport.Height = newExtent.Height;
            extent = newExtent;
            viewport = newViewport;
            offset.X = Clamp(offset.X, extent.Width - viewport.Width);
            offset.Y = Clamp(offset.Y, extent.Height - viewport.Height);
            if (scrollOwner != null)
                scrollOwner.InvalidateScrollInfo();
        }

        /// <summary>
        /// For example, with extent 800 and viewport 500 the offset is held within 0 to 300. When
        /// the extent is smaller than the viewport, the maximum is negative and the result is 0.
        /// </summary>
        private static double Clamp(double value, double max)
        {
            return Math.Max(0.0, Math.Min(value, max));
        }

        public void SetHorizontalOffset(double newOffset)
        {
            offset.X = Clamp(newOffset, extent.Width - viewport.Width);
            InvalidateArrange();
            if (scrollOwner != null)
                scrollOwner.InvalidateScrollInfo();
        }

        public void SetVerticalOffset(double newOffset)
        {
            offset.Y = Clamp(newOffset, extent.Height - viewport.Height);
            InvalidateArrange();
            if (scrollOwner != null)
                scrollOwner.InvalidateScrollInfo();
        }

        public void LineUp() { SetVerticalOffset(VerticalOffset - LineSize); }

        public void LineDown() { SetVerticalOffset(VerticalOffset + LineSize); }

        public void LineLeft() { SetHorizontalOffset(HorizontalOffset - LineSize); }

        public void LineRight() { SetHorizontalOffset(HorizontalOffset + LineSize); }

        /// <summary>
        /// Page steps move by one viewport height or width.
        /// </summary>
        public void PageUp() { SetVerticalOffset(VerticalOffset - ViewportHeight); }

        public void PageDown() { SetVerticalOffset(VerticalOffset + ViewportHeight); }

        public void PageLeft() { SetHorizontalOffset(HorizontalOffset - ViewportWidth); }

        public void PageRight() { SetHorizontalOffset(HorizontalOffset + ViewportWidth); }

        public void MouseWheelUp() { SetVerticalOffset(VerticalOffset - WheelSize); }

        public void MouseWheelDown() { SetVerticalOffset(VerticalOffset + WheelSize); }

        public void MouseWheelLeft() { SetHorizontalOffset(HorizontalOffset - WheelSize); }

        public void MouseWheelRight() { SetHorizontalOffset(HorizontalOffset + WheelSize); }

        public Rect MakeVisible(Visual visual, Rect rectangle)
        {
            return rectangle;
        }
    }
}
