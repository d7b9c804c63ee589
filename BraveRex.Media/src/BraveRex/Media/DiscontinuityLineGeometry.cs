/*
 * Keeps a WPF stream geometry in step with three dependency properties: a start point, an end
 * point and a height. A change to any one of them calls a static callback, which forwards to an
 * overridable instance method, which then rebuilds the whole figure. The rebuild uses the new
 * value together with the current values of the other two properties. The point list for the
 * figure comes from GeometryCalculator, and each rebuild replaces the previous figure completely.
 */
namespace BraveRex.Media {
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;

    public class DiscontinuityLineGeometry : GeometryBaseImpl {
        private static readonly RotateTransform rotateT;
        public static readonly DependencyProperty StartPointProperty;
        public static readonly DependencyProperty EndPointProperty;
        public static readonly DependencyProperty HeightProperty;

        /// <summary>
        /// Registers the three properties once per type. Both points default to the origin and
        /// Height defaults to 10, and only Height has a coercion hook.
        /// </summary>
        static DiscontinuityLineGeometry() {
            rotateT = new RotateTransform(-90d);

            StartPointProperty = DependencyProperty.Register("StartPoint",
                                                             typeof(Point),
                                                             typeof(DiscontinuityLineGeometry),
                                                             new UIPropertyMetadata(new Point(),
                                                                                    StartPointPropertyChanged));

            // WPF runs CoerceHeightValue before HeightPropertyChanged, so the change handler and
            // the rebuild see the coerced height rather than the raw assigned one.
            HeightProperty = DependencyProperty.Register("Height",
                                                         typeof(double),
                                                         typeof(DiscontinuityLineGeometry),
                                                         new UIPropertyMetadata(10.0d,
                                                                                HeightPropertyChanged,
                                                                                CoerceHeightValue));

            EndPointProperty = DependencyProperty.Register("EndPoint",
                                                           typeof(Point),
                                                           typeof(DiscontinuityLineGeometry),
                                                           new UIPropertyMetadata(new Point(),
                                                                                  EndPointPropertyChanged));
        }

        public Point StartPoint {
            get { return (Point)GetValue(StartPointProperty); }
            set { SetValue(StartPointProperty, value); }
        }

        /// <summary>
        /// Casts the sender and forwards the old and new values to a virtual method, which lets
        /// subclasses change the reaction. A sender of any other type is ignored.
        /// </summary>
        private static void StartPointPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            DiscontinuityLineGeometry @this = d as DiscontinuityLineGeometry;
            if (@this != null) {
                @this.OnStartPointChanged((Point)e.OldValue, (Point)e.NewValue);
            }
        }

        /// <summary>
        /// A subclass override that skips the base call also skips the rebuild.
        /// </summary>
        protected virtual void OnStartPointChanged(Point oldValue, Point newValue) {
            this.RecalculateGeometry(newValue, EndPoint, Height);
        }

        public Point EndPoint {
            get { return (Point)GetValue(EndPointProperty); }
            set { SetValue(EndPointProperty, value); }
        }

        private static void EndPointPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            DiscontinuityLineGeometry r = d as DiscontinuityLineGeometry;
            if (r != null) {
                r.OnEndPointChanged((Point)e.OldValue, (Point)e.NewValue);
            }
        }

        protected virtual void OnEndPointChanged(Point oldValue, Point newValue) {
            this.RecalculateGeometry(StartPoint, newValue, Height);
        }

        /// <summary>
        /// If d is not this type, the value is returned unchanged.
        /// </summary>
        private static object CoerceHeightValue(DependencyObject d, object value) {
            DiscontinuityLineGeometry @this = d as DiscontinuityLineGeometry;
            if (@this != null) {
                return @this.OnCoerceHeight((double)value);
            }
            return value;
        }

        private static void HeightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            DiscontinuityLineGeometry @this = d as DiscontinuityLineGeometry;
            if (@this != null) {
                @this.OnHeightChanged((double)e.OldValue, (double)e.NewValue);
            }
        }

        /// <summary>
        /// By default, any double passes through, including negative values. An override can clamp
        /// the height here before it reaches the rebuild.
        /// </summary>
        protected virtual double OnCoerceHeight(double value) {
            return value;
        }

        protected virtual void OnHeightChanged(double oldValue, double newValue) {
            this.RecalculateGeometry(StartPoint, EndPoint, newValue);
        }

        public double Height {
            get { return (double)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }

        /// <summary>
        /// Freezable needs this factory for Clone and frozen copies. The copied property values
        /// then arrive through the usual change callbacks.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DiscontinuityLineGeometry();
        }

        /// <summary>
        /// Only an empty StreamGeometry is created here, with no rebuild. WPF skips change
        /// callbacks when the new value equals the current one, so setting StartPoint to (0,0) on a
        /// fresh instance leaves the figure empty.
        /// </summary>
        public DiscontinuityLineGeometry() {
            this.geometry = new StreamGeometry();
        }

        /// <summary>
        /// Takes all three values as arguments so each caller can pass its new value directly.
        /// </summary>
        private void RecalculateGeometry(Point start, Point end, double height) {
            var points = GeometryCalculator.CalculateDiscontinuityLine(start, end, height);

            // Opening the StreamGeometry discards its old contents, and disposing the context at
            // the end of the using block commits the new figure.
            using (var ctx = this.geometry.Open()) {
                // The figure starts at index 0 and runs through the last point the calculator
                // returns. The figure is neither filled
                // nor closed, so it renders as an open polyline.
                ctx.BeginFigure(points[0], false, false);
                // Each remaining point adds a stroked, smooth-joined segment from the previous
                // point.
                foreach (var p in points.Skip(1))
                    ctx.LineTo(p, true, true);
            }
        }
    }
}
