/*
 * Wraps a WPF control as a shape part placed by an anchor point, a size, and horizontal and
 * vertical alignments. These values are dependency properties, so they can be bound or styled. The
 * static constructor registers five properties, each with a callback that forwards the typed old
 * and new values to a protected virtual method. Each of those handlers recomputes the bounding
 * rectangle from the changed value and the current values of the rest. Subclasses can react to any
 * single change by overriding its handler. The part's Visual is the wrapped control itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BraveRex.Controls.Primitives
{
    public partial class ControlShapePart<T> :
        DependencyObject,
        IShapePart
        where T : Control
    {
        #region Constructor
        /// <summary>
        /// Runs once per closed T, and each registration names ControlShapePart&lt;T&gt; as owner,
        /// so the property names do not clash across different T. Defaults are a null control, the
        /// origin as position, a zero size and centred alignment on both axes.
        /// </summary>
        static ControlShapePart()
        {
            ControlProperty = DependencyProperty.Register(
                "Control", typeof(T), typeof(ControlShapePart<T>),
                new PropertyMetadata(null, OnControlChanged));
            PositionProperty = DependencyProperty.Register(
                "Position", typeof(Point), typeof(ControlShapePart<T>),
                new UIPropertyMetadata(new Point(), OnPositionChanged));
            SizeProperty = DependencyProperty.Register(
                "Size", typeof(Size), typeof(ControlShapePart<T>),
                new UIPropertyMetadata(new Size(), OnSizeChanged));
            PositionAlignmentXProperty = DependencyProperty.Register(
                "PositionAlignmentX", typeof(AlignmentX), typeof(ControlShapePart<T>),
                new PropertyMetadata(AlignmentX.Center, OnPositionAlignmentXChanged));
            PositionAlignmentYProperty = DependencyProperty.Register(
                "PositionAlignmentY", typeof(AlignmentY), typeof(ControlShapePart<T>),
                new PropertyMetadata(AlignmentY.Center, OnPositionAlignmentYChanged));
        }
        #endregion

        #region Methods
        /// <summary>
        /// Ignores senders that are not this type; otherwise it unboxes the old and new values,
        /// where a null control stays null, and dispatches to the instance handler.
        /// </summary>
        private static void OnControlChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var c = d as ControlShapePart<T>;
            if (c != null)
                c.OnControlChanged((T)e.OldValue, (T)e.NewValue);
        }
        /// <summary>
        /// Passes the new control as an argument, together with the stored position, size and
        /// alignments.
        /// </summary>
        protected virtual void OnControlChanged(T oldValue, T newValue)
        {
            UpdateBoundingRectangle(newValue, Position, Size, PositionAlignmentX, PositionAlignmentY);
        }

        private static void OnPositionChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var c = d as ControlShapePart<T>;
            if (c != null)
                c.OnPositionChanged((Point)e.OldValue, (Point)e.NewValue);
        }
        /// <summary>
        /// Every handler below follows the same pattern: the changed value comes from the callback
        /// argument, and the other four are read back from their properties.
        /// </summary>
        protected virtual void OnPositionChanged(Point oldValue, Point newValue)
        {
            UpdateBoundingRectangle(Control, newValue, Size, PositionAlignmentX, PositionAlignmentY);
        }

        private static void OnSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var c = d as ControlShapePart<T>;
            if (c != null)
                c.OnSizeChanged((Size)e.OldValue, (Size)e.NewValue);
        }
        protected virtual void OnSizeChanged(Size oldValue, Size newValue)
        {
            UpdateBoundingRectangle(Control, Position, newValue, PositionAlignmentX, PositionAlignmentY);
        }

        private static void OnPositionAlignmentXChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var c = d as ControlShapePart<T>;
            if (c != null)
                c.OnPositionAlignmentXChanged((AlignmentX)e.OldValue, (AlignmentX)e.NewValue);
        }
        protected virtual void OnPositionAlignmentXChanged(AlignmentX oldValue, AlignmentX newValue)
        {
            UpdateBoundingRectangle(Control, Position, Size, newValue, PositionAlignmentY);
        }

        private static void OnPositionAlignmentYChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var c = d as ControlShapePart<T>;
            if (c != null)
                c.OnPositionAlignmentYChanged((AlignmentY)e.OldValue, (AlignmentY)e.NewValue);
        }
        protected virtual void OnPositionAlignmentYChanged(AlignmentY oldValue, AlignmentY newValue)
        {
            UpdateBoundingRectangle(Control, Position, Size, PositionAlignmentX, newValue);
        }

        /// <summary>
        /// Turns the anchor point o into the rectangle's top-left corner. Center moves it back by
        /// half the size, Bottom or Right by the whole size, and Top or Left leave it where it is.
        /// Example: o (100, 50) with size 40x20 and Center/Center gives top-left (80, 40), so
        /// Rect(80, 40, 40, 20); Right/Bottom gives (60, 30).
        /// </summary>
        private static Rect UpdateBoundingRectangle(Point o, Size s, AlignmentX ax, AlignmentY ay)
        {
            Point p = o;

            switch (ay)
            {
                case AlignmentY.Center: p.Y -= s.Height / 2; break;
                case AlignmentY.Bottom: p.Y -= s.Height; break;
            }
            switch (ax)
            {
                case AlignmentX.Center: p.X -= s.Width / 2; break;
                case AlignmentX.Right: p.X -= s.Width; break;
            }

            return new Rect(p, s);
        }
        #endregion

        #region Properties
        public string Name { get; private set; }
        /// <summary>
        /// The wrapped control doubles as the rendered visual, so Visual is null until Control is
        /// set.
        /// </summary>
        public Visual Visual { get { return Control; } }
        public Rect Bounds { get; private set; }
        #endregion

        #region Members
        public static readonly DependencyProperty ControlProperty;
        public static readonly DependencyProperty PositionProperty;
        public static readonly DependencyProperty PositionAlignmentXProperty;
        public static readonly DependencyProperty PositionAlignmentYProperty;
        public static readonly DependencyProperty SizeProperty;
        #endregion

        #region CLR properties
        /// <summary>
        /// These wrappers go through GetValue and SetValue, so assigning a different value fires
        /// the matching change callback, while assigning an equal value does not.
        /// </summary>
        public T Control
        {
            get { return (T)GetValue(ControlProperty); }
            set { SetValue(ControlProperty, value); }
        }
        public Point Position
        {
            get { return (Point)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }
        public AlignmentX PositionAlignmentX
        {
            get { return (AlignmentX)GetValue(PositionAlignmentXProperty); }
            set { SetValue(PositionAlignmentXProperty, value); }
        }
        public AlignmentY PositionAlignmentY
        {
            get { return (AlignmentY)GetValue(PositionAlignmentYProperty); }
            set { SetValue(PositionAlignmentYProperty, value); }
        }
        public Size Size
        {
            get { return (Size)GetValue(SizeProperty); }
            set { SetValue(SizeProperty, value); }
        }
        #endregion
    }

    /// <summary>
    /// Non-generic form that accepts any Control as the wrapped control.
    /// </summary>
    public class ControlShapePart :
        ControlShapePart<Control>
    {
        #region Constructor
        #endregion

        #region Methods
        #endregion
    }
}
