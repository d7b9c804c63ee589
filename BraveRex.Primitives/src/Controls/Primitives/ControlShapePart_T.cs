/*
 * Wraps a WPF control as a shape part whose Control, Position, Size and two alignment values are
 * dependency properties, so they can be bound or animated. Each property has a change callback
 * that casts the sender back to this type and calls a protected virtual handler. Each handler
 * calls UpdateBounds with the new value in its own slot and the current values of the other four.
 * GetCorrectedPoint turns the anchor Position, the Size and the alignments into the control's
 * rectangle.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BraveRex.Controls.Primitives {
	public partial class ControlShapePart<T> : DependencyObject, IShapePart where T : Control {
		/// <summary>
		/// Runs once per closed generic type, so each T registers its own five properties with
		/// ControlShapePart&lt;T&gt; as owner. Defaults are a null control, point (0,0), size 0 by
		/// 0 and centre alignment on both axes.
		/// </summary>
		static ControlShapePart() {
			ControlProperty = DependencyProperty.Register("Control", typeof(T), typeof(ControlShapePart<T>), new PropertyMetadata(null, new PropertyChangedCallback(OnControlChanged)));
			PositionProperty = DependencyProperty.Register("Position", typeof(Point), typeof(ControlShapePart<T>), new UIPropertyMetadata(default(Point), new PropertyChangedCallback(OnPositionChanged)));
			PositionAlignmentXProperty = DependencyProperty.Register("PositionAlignmentX", typeof(AlignmentX), typeof(ControlShapePart<T>), new PropertyMetadata(AlignmentX.Center, new PropertyChangedCallback(OnPositionAlignmentXChanged)));
			PositionAlignmentYProperty = DependencyProperty.Register("PositionAlignmentY", typeof(AlignmentY), typeof(ControlShapePart<T>), new PropertyMetadata(AlignmentY.Center, new PropertyChangedCallback(OnPositionAlignmentYChanged)));
			SizeProperty = DependencyProperty.Register("Size", typeof(Size), typeof(ControlShapePart<T>), new UIPropertyMetadata(default(Size), new PropertyChangedCallback(OnSizeChanged)));
		}

		public string Name { get; private set; }

		/// <summary>
		/// Returns the hosted control, or null until Control is set.
		/// </summary>
		public Visual Visual {
			get { return Control; }
		}

		/// <summary>
		/// The setter is private, so Bounds changes only from within this class.
		/// </summary>
		public Rect Bounds { get; private set; }

		#region Control

		public static readonly DependencyProperty ControlProperty;

		/// <summary>
		/// The cast succeeds for this type and its subclasses; for any other sender the callback
		/// does nothing.
		/// </summary>
		static void OnControlChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var part = sender as ControlShapePart<T>;

			if (part != null)
				part.OnControlChanged((T)e.OldValue, (T)e.NewValue);
		}

		/// <summary>
		/// An override that skips the base call stops the bounds from following this property.
		/// </summary>
		protected virtual void OnControlChanged(T oldValue, T newValue) {
			UpdateBounds(newValue, Position, Size, PositionAlignmentX, PositionAlignmentY);
		}

		public T Control {
			get { return (T)GetValue(ControlProperty); }
			set { SetValue(ControlProperty, value); }
		}

		#endregion

		#region Position

		public static readonly DependencyProperty PositionProperty;

		static void OnPositionChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var part = sender as ControlShapePart<T>;

			if (part != null)
				part.OnPositionChanged((Point)e.OldValue, (Point)e.NewValue);
		}

		protected virtual void OnPositionChanged(Point oldValue, Point newValue) {
			UpdateBounds(Control, newValue, Size, PositionAlignmentX, PositionAlignmentY);
		}

		public Point Position {
			get { return (Point)GetValue(PositionProperty); }
			set { SetValue(PositionProperty, value); }
		}

		#endregion

		#region PositionAlignmentX

		public static readonly DependencyProperty PositionAlignmentXProperty;

		static void OnPositionAlignmentXChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var part = sender as ControlShapePart<T>;

			if (part != null)
				part.OnPositionAlignmentXChanged((AlignmentX)e.OldValue, (AlignmentX)e.NewValue);
		}

		protected virtual void OnPositionAlignmentXChanged(AlignmentX oldValue, AlignmentX newValue) {
			UpdateBounds(Control, Position, Size, newValue, PositionAlignmentY);
		}

		public AlignmentX PositionAlignmentX {
			get { return (AlignmentX)GetValue(PositionAlignmentXProperty); }
			set { SetValue(PositionAlignmentXProperty, value); }
		}

		#endregion

		#region PositionAlignmentY

		public static readonly DependencyProperty PositionAlignmentYProperty;

		static void OnPositionAlignmentYChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var part = sender as ControlShapePart<T>;

			if (part != null)
				part.OnPositionAlignmentYChanged((AlignmentY)e.OldValue, (AlignmentY)e.NewValue);
		}

		protected virtual void OnPositionAlignmentYChanged(AlignmentY oldValue, AlignmentY newValue) {
			UpdateBounds(Control, Position, Size, PositionAlignmentX, newValue);
		}

		public AlignmentY PositionAlignmentY {
			get { return (AlignmentY)GetValue(PositionAlignmentYProperty); }
			set { SetValue(PositionAlignmentYProperty, value); }
		}

		#endregion

		#region Size

		public static readonly DependencyProperty SizeProperty;

		static void OnSizeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var part = sender as ControlShapePart<T>;

			if (part != null)
				part.OnSizeChanged((Size)e.OldValue, (Size)e.NewValue);
		}

		protected virtual void OnSizeChanged(Size oldValue, Size newValue) {
			UpdateBounds(Control, Position, newValue, PositionAlignmentX, PositionAlignmentY);
		}

		public Size Size {
			get { return (Size)GetValue(SizeProperty); }
			set { SetValue(SizeProperty, value); }
		}

		#endregion

		/// <summary>
		/// Treats origPoint as the point of the control named by the alignments and returns the
		/// rectangle from the control's top-left corner. Example: point (100,50), size 40 by 20,
		/// centre and centre gives Rect(80,40,40,20); right and bottom gives Rect(60,30,40,20).
		/// </summary>
		static Rect GetCorrectedPoint(Point origPoint, Size controlSize, AlignmentX alignmentX, AlignmentY alignmentY) {
			var point = origPoint;

			switch (alignmentX) {
				case AlignmentX.Center:
					point.X -= controlSize.Width / 2.0;
					break;
				case AlignmentX.Right:
					point.X -= controlSize.Width;
					break;
				// Left keeps X as it is; resetting to origPoint changes nothing, because Y has not
				// been adjusted yet.
				default:
					point = origPoint;
					break;
			}

			// Top matches no case and keeps Y unchanged.
			switch (alignmentY) {
				case AlignmentY.Center:
					point.Y -= controlSize.Height / 2.0;
					break;
				case AlignmentY.Bottom:
					point.Y -= controlSize.Height;
					break;
			}

			return new Rect(point, controlSize);
		}
	}

	/// <summary>
	/// Closes the generic type over Control, so any WPF control can be hosted without naming a type
	/// argument.
	/// </summary>
	public class ControlShapePart : ControlShapePart<Control> { }
}
