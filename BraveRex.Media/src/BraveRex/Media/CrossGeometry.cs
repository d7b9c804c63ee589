using System.Windows;
using System.Windows.Media;

namespace BraveRex.Media
{
    /// <summary>
    /// Represents a cross shaped geometry.
    /// </summary>
    public class CrossGeometry : GeometryBaseImpl
    {
        /// <summary>
        /// Identifies the Center dependency property.
        /// </summary>
        public static readonly DependencyProperty CenterProperty =
            EllipseGeometry.CenterProperty.AddOwner(typeof(CrossGeometry), new UIPropertyMetadata(
                (a, b) => ((CrossGeometry)a).OnCenterChanged((Point)b.OldValue, (Point)b.NewValue)));

        /// <summary>
        /// Called when Center changes.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected virtual void OnCenterChanged(Point oldValue, Point newValue)
        {
            // Center is shared with EllipseGeometry through AddOwner, but this class supplies its
            // own change callback so the cross redraws.
            ModifyGeometry(newValue, Width, Height);
        }

        /// <summary>
        /// Gets or sets the center of the geometry.
        /// </summary>
        public Point Center
        {
            get { return (Point)GetValue(CenterProperty); }
            set { SetValue(CenterProperty, value); }
        }

        /// <summary>
        /// Identifies the Width dependency property.
        /// </summary>
        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register("Width", typeof(double), typeof(CrossGeometry), new UIPropertyMetadata(0d,
                (a, b) => ((CrossGeometry)a).OnWidthChanged((double)b.OldValue, (double)b.NewValue)));

        /// <summary>
        /// Called when Width changes.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected virtual void OnWidthChanged(double oldValue, double newValue)
        {
            ModifyGeometry(Center, newValue, Height);
        }

        /// <summary>
        /// Gets or sets the width of the geometry.
        /// </summary>
        public double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        /// <summary>
        /// Identifies the Height dependency property.
        /// </summary>
        public static readonly DependencyProperty HeightProperty =
            DependencyProperty.Register("Height", typeof(double), typeof(CrossGeometry), new UIPropertyMetadata(0d,
                (a, b) => ((CrossGeometry)a).OnHeightChanged((double)b.OldValue, (double)b.NewValue)));

        /// <summary>
        /// Called when Height changes.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected virtual void OnHeightChanged(double oldValue, double newValue)
        {
            ModifyGeometry(Center, Width, newValue);
        }

        /// <summary>
        /// Gets or sets the height of the geometry.
        /// </summary>
        public double Height
        {
            get { return (double)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }

        /// <summary>
        /// Creates an instance of the geometry.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            // Required for Freezable cloning; clones get their shape again as property values are
            // copied.
            return new CrossGeometry();
        }

        /// <summary>
        /// Rebuilds the cross from the three values passed in, not from the properties, so a change
        /// handler can supply the new value before the property read would reflect it.
        /// </summary>
        private void ModifyGeometry(Point center, double width, double height)
        {
            // A zero width or height leaves the geometry empty rather than drawing a single line;
            // negative values are not caught here and draw the same cross as their absolute value.
            if (width == 0 || height == 0)
            {
                geometry.Clear();
                return;
            }

            // Half extents, so the cross spans the full width and height; a width of 10 around (5,
            // 5) runs from (0, 5) to (10, 5).
            var horizontal = new Vector(width / 2, 0);
            var vertical = new Vector(0, height / 2);
            // Opening the stream geometry replaces its previous content, so each change redraws
            // the whole cross instead of adding to it.
            using (StreamGeometryContext context = geometry.Open())
            {
                // Two separate open, unfilled figures: the horizontal bar and then the vertical
                // bar, crossing at the center.
                context.BeginFigure(center - horizontal, false, false);
                context.LineTo(center + horizontal, true, false);
                context.BeginFigure(center - vertical, false, false);
                context.LineTo(center + vertical, true, false);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrossGeometry"/> class.
        /// </summary>
        public CrossGeometry()
        {
        }
    }
}
