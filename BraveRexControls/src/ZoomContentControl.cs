/*
 * Hosts one piece of content inside a chain of scroll viewer, viewbox and content presenter. These
 * come from the template, or are built in code when the template lacks them. The content is zoomed
 * by resizing the viewbox to the content's measured size times Zoom, which is clamped to Minimum
 * and Maximum. Scale is recomputed as the factor that fits the content into the scroll viewer
 * whenever the presenter's size changes, and ZoomMode picks whether a reset goes to 1.0 or to
 * Scale. Class-level commands and key gestures, the mouse wheel with a chosen modifier, and
 * left-button dragging all feed into Zoom or the scroll offsets. Zoom and Scale changes only
 * resize the viewbox and raise events once OnApplyTemplate has found or created the content
 * presenter, so that call must come first.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BraveRex.Controls.Input;
using System.Windows.Input;
using System.Windows.Data;
using System.ComponentModel;
using BraveRex.Common;

namespace BraveRex.Controls
{
	/// <summary>
	/// The Zoombox control that allows for zooming a single content
	/// with optional scrollbars.
	/// </summary>
	[TemplatePart(Name = ScrollViewerPartName, Type = typeof(CustomKeyScrollViewer))]
	[TemplatePart(Name = ViewboxPartName, Type = typeof(Viewbox))]
	[TemplatePart(Name = SliderPartName, Type = typeof(Slider))]
	[TemplatePart(Name = ButtonPartName, Type = typeof(Button))]
	[TemplatePart(Name = ContentPresenterPartName, Type = typeof(ContentPresenter))]
	[DefaultProperty("Zoom")]
	[DefaultEvent("ZoomChanged")]
	public partial class ZoomContentControl : ContentControl
	{
		#region Constants

		//Template Part Names
		private const string ScrollViewerPartName = "PART_CustomKeyScrollViewer";
		private const string ViewboxPartName = "PART_ViewBox";
		private const string SliderPartName = "PART_Slider";
		private const string ButtonPartName = "PART_Button";
		private const string ContentPresenterPartName = "PART_ContentPresenter";

		//Command Names
		private const string ZoomInCommandName = "ZoomInCommand";
		private const string ZoomOutCommandName = "ZoomOutCommand";
		private const string ZoomToActualCommandName = "ZoomToActualCommand";
		private const string ZoomToFillCommandName = "ZoomToFillCommand";
		private const string MouseWheelUpCommandName = "MouseWheelUpCommand";
		private const string MouseWheelDownCommandName = "MouseWheelDownCommand";

		/// <summary>
		/// Defaults for the coerced range and the step sizes; zooming in and out steps by
		/// LargeChange, so the default step adds or subtracts 0.1 from Zoom.
		/// </summary>
		private const double MinimumDefault = 0.001;
		private const double ZoomDefault = 1.0;
		private const double MaximumDefault = 1000.0;
		private const double SmallChangeDefault = 1.0 / 100;
		private const double LargeChangeDefault = 1.0 / 10;
		private const double ScaleDefault = 1.0;

		#endregion

		#region Events, Delegates

		/// <summary>
		/// Raised from OnZoomChanged and OnScaleChanged with the old and new values, and only after
		/// the template parts exist, because the static callbacks skip the work while
		/// contentPresenter is null.
		/// </summary>
		public event DependencyPropertyChangedEventHandler ZoomChanged;
		public event DependencyPropertyChangedEventHandler ScaleChanged;

		#endregion

		#region Template Parts

		/// <summary>
		/// Filled in OnApplyTemplate, either from the named template parts or, for the scroll
		/// viewer, viewbox and content presenter, with instances created in code; the zoom and
		/// scale code reads those three without null checks, so it relies on that call having run.
		/// </summary>
		private CustomKeyScrollViewer scrollViewer;
		private Viewbox viewbox;
		private Slider slider;
		private Button button;
		private ContentPresenter contentPresenter;

		#endregion

		#region Properties

		/// <summary>
		/// Zoom DependencyProperty
		/// </summary>
		public static readonly DependencyProperty ZoomProperty = DependencyProperty.Register("Zoom", typeof(double), typeof(ZoomContentControl),
			new FrameworkPropertyMetadata(ZoomDefault, OnZoomPropertyChanged, CoerceZoomProperty));

		/// <summary>
		/// AutoResetZoom DependencyProperty
		/// </summary>
		public static readonly DependencyProperty AutoResetZoomProperty = DependencyProperty.Register("AutoResetZoom", typeof(bool), typeof(ZoomContentControl), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// ZoomMode DependencyProperty
		/// </summary>
		public static readonly DependencyProperty ZoomModeProperty = DependencyProperty.Register("ZoomMode", typeof(ZoomMode), typeof(ZoomContentControl),
			new FrameworkPropertyMetadata(ZoomMode.ActualSize, OnZoomModePropertyChanged));

		/// <summary>
		/// Minimum DependencyProperty
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(double), typeof(ZoomContentControl),
			new FrameworkPropertyMetadata(MinimumDefault, OnMinimumPropertyChanged, CoerceMinimumProperty));

		/// <summary>
		/// Maximum DependencyProperty
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(ZoomContentControl),
			new FrameworkPropertyMetadata(MaximumDefault, OnMaximumPropertyChanged, CoerceMaximumProperty));

		/// <summary>
		/// SmallChange DependencyProperty
		/// </summary>
		public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register("SmallChange", typeof(double), typeof(ZoomContentControl),
			new FrameworkPropertyMetadata(SmallChangeDefault, OnSmallChangePropertyChanged, CoerceSmallChangeProperty));

		/// <summary>
		/// LargeChange DependencyProperty
		/// </summary>
		public static readonly DependencyProperty LargeChangeProperty = DependencyProperty.Register("LargeChange", typeof(double), typeof(ZoomContentControl),
			new FrameworkPropertyMetadata(LargeChangeDefault, OnLargeChangePropertyChanged, CoerceLargeChangeProperty));

		/// <summary>
		/// Scale DependencyProperty
		/// </summary>
		protected static readonly DependencyPropertyKey ScalePropertyKey = DependencyProperty.RegisterReadOnly("Scale", typeof(double), typeof(ZoomContentControl),
			new FrameworkPropertyMetadata(ScaleDefault, OnScalePropertyChanged));
		/// <summary>
		/// Scale is read-only to callers; only code holding ScalePropertyKey, as RecalculateScale
		/// does, can set it.
		/// </summary>
		public static readonly DependencyProperty ScaleProperty = ScalePropertyKey.DependencyProperty;

		/// <summary>
		/// PanningMode DependencyProperty
		/// </summary>
		public static readonly DependencyProperty PanningModeProperty = ScrollViewer.PanningModeProperty.AddOwner(typeof(ZoomContentControl));

		/// <summary>
		/// PanningRatio DependencyProperty
		/// </summary>
		public static readonly DependencyProperty PanningRatioProperty = ScrollViewer.PanningRatioProperty.AddOwner(typeof(ZoomContentControl));

		/// <summary>
		/// PanningDeceleration DependencyProperty
		/// </summary>
		public static readonly DependencyProperty PanningDecelerationProperty = ScrollViewer.PanningDecelerationProperty.AddOwner(typeof(ZoomContentControl));

		/// <summary>
		/// WheelZoomKey DependencyProperty
		/// </summary>
		public static readonly DependencyProperty WheelZoomKeyProperty = DependencyProperty.Register("WheelZoomKey", typeof(WheelZoomModifierKeys), typeof(ZoomContentControl),
			new FrameworkPropertyMetadata(WheelZoomModifierKeys.Control, OnWheelZoomKeyPropertyChanged));

		/// <summary>
		/// Setting Zoom runs CoerceZoomProperty before OnZoomPropertyChanged, so the value the
		/// change callback uses to resize the viewbox is already clamped.
		/// </summary>
		public double Zoom
		{
			get { return (double)GetValue(ZoomProperty); }
			set { SetValue(ZoomProperty, value); }
		}

		/// <summary>
		/// When true, every content size change resets Zoom by ZoomMode; when false, Zoom is
		/// rescaled to keep its ratio to the fit scale, as RecalculateScale shows.
		/// </summary>
		public bool AutoResetZoom
		{
			get { return (bool)GetValue(AutoResetZoomProperty); }
			set { SetValue(AutoResetZoomProperty, value); }
		}

		public ZoomMode ZoomMode
		{
			get { return (ZoomMode)GetValue(ZoomModeProperty); }
			set { SetValue(ZoomModeProperty, value); }
		}

		public double Minimum
		{
			get { return (double)GetValue(MinimumProperty); }
			set { SetValue(MinimumProperty, value); }
		}

		public double Maximum
		{
			get { return (double)GetValue(MaximumProperty); }
			set { SetValue(MaximumProperty, value); }
		}

		public double SmallChange
		{
			get { return (double)GetValue(SmallChangeProperty); }
			set { SetValue(SmallChangeProperty, value); }
		}

		public double LargeChange
		{
			get { return (double)GetValue(LargeChangeProperty); }
			set { SetValue(LargeChangeProperty, value); }
		}

		public double Scale
		{
			get { return (double)GetValue(ScaleProperty); }
		}

		public PanningMode PanningMode
		{
			get { return (PanningMode)GetValue(PanningModeProperty); }
			set { SetValue(PanningModeProperty, value); }
		}

		public double PanningRatio
		{
			get { return (double)GetValue(PanningRatioProperty); }
			set { SetValue(PanningRatioProperty, value); }
		}

		public double PanningDeceleration
		{
			get { return (double)GetValue(PanningDecelerationProperty); }
			set { SetValue(PanningDecelerationProperty, value); }
		}

		public WheelZoomModifierKeys WheelZoomKey
		{
			get { return (WheelZoomModifierKeys)GetValue(WheelZoomKeyProperty); }
			set { SetValue(WheelZoomKeyProperty, value); }
		}

		/// <summary>
		/// Routes coercion to the virtual OnCoerceZoom so derived classes can change the clamping;
		/// objects of other types get the value back unchanged.
		/// </summary>
		private static object CoerceZoomProperty(DependencyObject d, object value)
		{
			ZoomContentControl control = d as ZoomContentControl;
			if (control != null)
			{
				return control.OnCoerceZoom((double)value);
			}
			return value;
		}

		/// <summary>
		/// Skips the work until OnApplyTemplate has set contentPresenter, so a Zoom set earlier,
		/// for example from XAML or by ZoomMode, is stored but neither resizes the viewbox nor
		/// raises ZoomChanged; ResetZoom at the end of OnApplyTemplate sets Zoom again once the
		/// parts exist.
		/// </summary>
		private static void OnZoomPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ZoomContentControl control = d as ZoomContentControl;
			if (control != null && control.contentPresenter != null)
			{
				control.OnZoomChanged((double)e.OldValue, (double)e.NewValue);
			}
		}

		/// <summary>
		/// Changing ZoomMode applies the new mode at once instead of waiting for the next reset.
		/// </summary>
		private static void OnZoomModePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ZoomContentControl control = d as ZoomContentControl;
			if (control != null)
			{
				control.OnZoomModeChanged((ZoomMode)e.OldValue, (ZoomMode)e.NewValue);
			}
		}

		private static object CoerceMinimumProperty(DependencyObject d, object value)
		{
			ZoomContentControl control = d as ZoomContentControl;
			if (control != null)
			{
				return control.OnCoerceMinimum((double)value);
			}
			return value;
		}

		private static void OnMinimumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ZoomContentControl control = d as ZoomContentControl;
			if (control != null)
			{
				control.OnMinimumChanged((double)e.OldValue, (double)e.NewValue);
			}
		}

		private static object CoerceMaximumProperty(DependencyObject d, object value)
		{
			ZoomContentControl control = d as ZoomContentControl;
			if (control != null)
			{
				return control.OnCoerceMaximum((double)value);
			}
			return value;
		}

		private static void OnMaximumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ZoomContentControl control = d as ZoomContentControl;
			if (control != null)
			{
				control.OnMaximumChanged((double)e.OldValue, (double)e.NewValue);
			}
		}

		private static object CoerceSmallChangeProperty(DependencyObject d, object value)
		{
			ZoomContentControl control = d as ZoomContentControl;
			if (control != null)
			{
				return control.OnCoerceSmallChange((double)value);
			}
			return value;
		}

		private static void OnSmallChangePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ZoomContentControl control = d as ZoomContentControl;
			if (control != null)
			{
				control.OnSmallChangeChanged((double)e.OldValue, (double)e.NewValue);
			}
		}

		private static object CoerceLargeChangeProperty(DependencyObject d, object value)
		{
			ZoomContentControl control = d as ZoomContentControl;
			if (control != null)
			{
				return control.OnCoerceLargeChange((double)value);
			}
			return value;
		}

		private static void OnLargeChangePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ZoomContentControl control = d as ZoomContentControl;
			if (control != null)
			{
				control.OnLargeChangeChanged((double)e.OldValue, (double)e.NewValue);
			}
		}

		/// <summary>
		/// Like the Zoom callback, this stays silent until contentPresenter is set, even though
		/// RecalculateScale may already have stored a value.
		/// </summary>
		private static void OnScalePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ZoomContentControl control = d as ZoomContentControl;
			if (control != null && control.contentPresenter != null)
			{
				control.OnScaleChanged((double)e.OldValue, (double)e.NewValue);
			}
		}

		/// <summary>
		/// Skips until scrollViewer exists; OnApplyTemplate pushes the current WheelZoomKey to the
		/// scroll viewer itself.
		/// </summary>
		private static void OnWheelZoomKeyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ZoomContentControl control = d as ZoomContentControl;
			if (control != null && control.scrollViewer != null)
			{
				control.OnWheelZoomKeyChanged((WheelZoomModifierKeys)e.OldValue, (WheelZoomModifierKeys)e.NewValue);
			}
		}

		/// <summary>
		/// Zoom has changed.
		/// </summary>
		protected virtual void OnZoomChanged(double oldValue, double newValue)
		{
			// The viewbox is resized and re-scrolled before the event is raised, so ZoomChanged
			// handlers see the new layout.
			UpdateZoomAndOffset(oldValue, newValue);
			if (ZoomChanged != null)
			{
				ZoomChanged(this, new DependencyPropertyChangedEventArgs(ZoomProperty, oldValue, newValue));
			}
		}

		protected virtual double OnCoerceZoom(double value)
		{
			// Applies the Maximum bound first and the Minimum bound last; in this class Minimum
			// and Maximum have empty change hooks, so moving either bound does not re-clamp the
			// current Zoom until Zoom is next set.
			return (MathExtensions.AtLeast(MathExtensions.AtMost(value, Maximum), Minimum));
		}

		protected virtual void OnZoomModeChanged(ZoomMode oldValue, ZoomMode newValue)
		{
			UpdateZoomByMode(newValue);
		}
		protected virtual void OnMinimumChanged(double oldValue, double newValue)
		{
		}
		protected virtual double OnCoerceMinimum(double value)
		{
			return (value);
		}
		protected virtual void OnMaximumChanged(double oldValue, double newValue)
		{
		}
		protected virtual double OnCoerceMaximum(double value)
		{
			return (value);
		}

		protected virtual void OnSmallChangeChanged(double oldValue, double newValue)
		{
		}
		protected virtual double OnCoerceSmallChange(double value)
		{
			return (value);
		}

		protected virtual void OnLargeChangeChanged(double oldValue, double newValue)
		{
		}
		protected virtual double OnCoerceLargeChange(double value)
		{
			return (value);
		}

		/// <summary>
		/// Scale is changed.
		/// </summary>
		protected virtual void OnScaleChanged(double oldValue, double newValue)
		{
			// Scale changes come from RecalculateScale, so this fires after content size changes
			// once the template is applied.
			if (ScaleChanged != null)
			{
				ScaleChanged(this, new DependencyPropertyChangedEventArgs(ScaleProperty, oldValue, newValue));
			}
		}

		/// <summary>
		/// WheelZoomKey has changed.
		/// </summary>
		protected virtual void OnWheelZoomKeyChanged(WheelZoomModifierKeys oldValue, WheelZoomModifierKeys newValue)
		{
			UpdateWheelZoomModifierKeys(newValue);
		}

		#endregion

		#region Static Constructor

		static ZoomContentControl()
		{
			// Points the default style lookup at this type, so the theme style for
			// ZoomContentControl supplies the template with the named parts.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ZoomContentControl), new FrameworkPropertyMetadata(typeof(ZoomContentControl)));
			// Runs once per type, so the commands and their class bindings exist before any
			// instance is created.
			RegisterCommands();
		}

		public ZoomContentControl()
		{
			InitializeControl(this);
			// Passing true registers the handlers for events already marked handled, so panning
			// still sees presses and moves that the content or scroll viewer consumed.
			this.AddHandler(UIElement.MouseDownEvent, new RoutedEventHandler(OnMouseDown), true);
			this.AddHandler(UIElement.MouseUpEvent, new RoutedEventHandler(OnMouseUp), true);
			this.AddHandler(UIElement.MouseMoveEvent, new RoutedEventHandler(OnMouseMove), true);
		}

		#endregion

		#region Control Commands

		/// <summary>
		/// Shared by all instances and assigned in RegisterCommands from the static constructor.
		/// </summary>
		private static RoutedCommand zoomInCommand;
		public static RoutedCommand ZoomInCommand { get { return zoomInCommand; } }

		private static RoutedCommand zoomOutCommand;
		public static RoutedCommand ZoomOutCommand { get { return zoomOutCommand; } }

		private static RoutedCommand zoomToFillCommand;
		public static RoutedCommand ZoomToFillCommand { get { return zoomToFillCommand; } }

		private static RoutedCommand zoomToActualCommand;
		public static RoutedCommand ZoomToActualCommand { get { return zoomToActualCommand; } }

		/// <summary>
		/// Registers the commands with their class input and command bindings.
		/// </summary>
		private static void RegisterCommands()
		{
			//Caution: Command bindings are not per-instance but are
			//registered at class level here!
			zoomInCommand = new RoutedCommand("ZoomInCommand", typeof(ZoomContentControl));
			// The class binding calls its handler with the control on which the command was raised
			// as sender, which is why the static sinks below cast sender instead of holding an
			// instance.
			CommandManager.RegisterClassCommandBinding(typeof(ZoomContentControl), new CommandBinding(ZoomInCommand, OnZoomInCommand));
			// Key.Add and Key.Subtract are the numeric keypad plus and minus keys.
			CommandManager.RegisterClassInputBinding(typeof(ZoomContentControl), new InputBinding(ZoomInCommand, new KeyGesture(Key.Add)));

			zoomOutCommand = new RoutedCommand("ZoomOutCommand", typeof(ZoomContentControl));
			CommandManager.RegisterClassCommandBinding(typeof(ZoomContentControl), new CommandBinding(ZoomOutCommand, OnZoomOutCommand));
			CommandManager.RegisterClassInputBinding(typeof(ZoomContentControl), new InputBinding(ZoomOutCommand, new KeyGesture(Key.Subtract)));

			zoomToActualCommand = new RoutedCommand("ZoomToActualCommand", typeof(ZoomContentControl));
			CommandManager.RegisterClassCommandBinding(typeof(ZoomContentControl), new CommandBinding(ZoomToActualCommand, OnZoomToActualCommand));
			CommandManager.RegisterClassInputBinding(typeof(ZoomContentControl), new InputBinding(ZoomToActualCommand, new KeyGesture(Key.Zoom, ModifierKeys.Control)));
			// The same gestures with Control go to actual size, while the plain Zoom key and
			// middle click below go to fill, so the modifier picks between the two resets.
			CommandManager.RegisterClassInputBinding(typeof(ZoomContentControl), new InputBinding(ZoomToActualCommand, new MouseGesture(MouseAction.MiddleClick, ModifierKeys.Control)));

			zoomToFillCommand = new RoutedCommand("ZoomToFillCommand", typeof(ZoomContentControl));
			CommandManager.RegisterClassCommandBinding(typeof(ZoomContentControl), new CommandBinding(ZoomToFillCommand, OnZoomToFillCommand));
			CommandManager.RegisterClassInputBinding(typeof(ZoomContentControl), new InputBinding(ZoomToFillCommand, new KeyGesture(Key.Zoom)));
			CommandManager.RegisterClassInputBinding(typeof(ZoomContentControl), new InputBinding(ZoomToFillCommand, new MouseGesture(MouseAction.MiddleClick)));
		}

		//Command event sinks.

		/// <summary>
		/// Action routed from command. Zooms in by 'LargeChange' value.
		/// </summary>
		private static void OnZoomInCommand(object sender, ExecutedRoutedEventArgs e)
		{
			// Senders that are not a ZoomContentControl are ignored.
			ZoomContentControl control = sender as ZoomContentControl;
			if (control != null)
			{
				control.OnZoomIn();
			}
		}

		/// <summary>
		/// Action routed from command. Zooms out by 'LargeChange' value.
		/// </summary>
		private static void OnZoomOutCommand(object sender, ExecutedRoutedEventArgs e)
		{
			ZoomContentControl control = sender as ZoomContentControl;
			if (control != null)
			{
				control.OnZoomOut();
			}
		}

		/// <summary>
		/// Action routed from command. Resets zooming to actual size (Zoom = 1.0).
		/// </summary>
		private static void OnZoomToActualCommand(object sender, ExecutedRoutedEventArgs e)
		{
			ZoomContentControl control = sender as ZoomContentControl;
			if (control != null)
			{
				control.OnZoomToActual();
			}
		}

		/// <summary>
		/// Action routed from command. Resets zooming to size of current scale.
		/// </summary>
		private static void OnZoomToFillCommand(object sender, ExecutedRoutedEventArgs e)
		{
			ZoomContentControl control = sender as ZoomContentControl;
			if (control != null)
			{
				control.OnZoomToFill();
			}
		}

		/// <summary>
		/// Zooms in by 'LargeChange' value.
		/// </summary>
		public void ZoomIn()
		{
			// The public methods forward to the same protected virtual hooks that the commands and
			// mouse wheel call, so one override changes every entry point.
			this.OnZoomIn();
		}

		/// <summary>
		/// Zooms out by 'LargeChange' value.
		/// </summary>
		public void ZoomOut()
		{
			this.OnZoomOut();
		}

		/// <summary>
		/// Resets zooming to actual size (Zoom = 1.0).
		/// </summary>
		public void ZoomToActual()
		{
			this.OnZoomToActual();
		}

		/// <summary>
		/// Resets zooming to size of current scale.
		/// </summary>
		public void ZoomToFill()
		{
			// Forces pending layout first, so a content size change that has not yet raised
			// SizeChanged runs RecalculateScale and updates Scale before it is copied into Zoom;
			// the command path does not do this.
			UpdateLayout();
			this.OnZoomToFill();
		}

		/// <summary>
		/// Resets zooming to initialized value given by zoom mode.
		/// </summary>
		public void ResetZoom()
		{
			this.OnResetZoom();
		}

		/// <summary>
		/// Zoom in event.
		/// </summary>
		protected virtual void OnZoomIn()
		{
			// Steps are additive, not multiplicative: with LargeChange 0.1, Zoom goes from 1.0 to
			// 1.1 to 1.2, each result passing through OnCoerceZoom with the Maximum bound.
			Zoom += this.LargeChange;
		}

		/// <summary>
		/// Zoom out event.
		/// </summary>
		protected virtual void OnZoomOut()
		{
			// The difference may drop below zero before coercion; OnCoerceZoom then applies the
			// Minimum bound to it.
			Zoom -= this.LargeChange;
		}

		/// <summary>
		/// Zoom to actual event.
		/// </summary>
		protected virtual void OnZoomToActual()
		{
			// Zoom 1.0 sizes the viewbox to exactly the content's measured size.
			this.Zoom = 1.0;
		}

		/// <summary>
		/// Zoom to fill event.
		/// </summary>
		protected virtual void OnZoomToFill()
		{
			// Scale is the fit factor from RecalculateScale, so this makes the whole content fit
			// the scroll viewer along its tighter axis.
			this.Zoom = this.Scale;
		}
		#endregion

		#region ApplyTemplate

		/// <summary>
		/// Sets up the template parts.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// Without such a template part, the scroll viewer is built here and the panning
			// properties are forwarded by binding, since this control only owns them through
			// AddOwner.
			this.scrollViewer = GetTemplateChild(ScrollViewerPartName) as CustomKeyScrollViewer;
			if (this.scrollViewer == null)
			{
				this.scrollViewer = new CustomKeyScrollViewer();

				//In this place the Binding must be set. Otherwise it does not work.
				this.scrollViewer.SetBinding(ScrollViewer.PanningModeProperty, new Binding() { Path = new PropertyPath("PanningMode"), Source = this });
				this.scrollViewer.SetBinding(ScrollViewer.PanningDecelerationProperty, new Binding() { Path = new PropertyPath("PanningDeceleration"), Source = this });
				this.scrollViewer.SetBinding(ScrollViewer.PanningRatioProperty, new Binding() { Path = new PropertyPath("PanningRatio"), Source = this });

				this.AddVisualChild(this.scrollViewer);
			}

			// Must come after the scroll viewer is known, because the WheelZoomKey callback
			// skipped the update while scrollViewer was null.
			this.UpdateWheelZoomModifierKeys(this.WheelZoomKey);

			this.viewbox = GetTemplateChild(ViewboxPartName) as Viewbox;
			if (this.viewbox == null)
			{
				// A viewbox built in code becomes the scroll viewer's content only here; a
				// template viewbox keeps whatever placement the template gives it.
				this.viewbox = new Viewbox();
				this.scrollViewer.Content = this.viewbox;
			}

			// Setting contentPresenter is what enables the Zoom and Scale change callbacks.
			this.contentPresenter = GetTemplateChild(ContentPresenterPartName) as ContentPresenter;
			if (this.contentPresenter == null)
			{
				this.contentPresenter = new ContentPresenter();
				this.viewbox.Child = this.contentPresenter;
			}
			// Each size change of the presenter recomputes Scale and, through it, possibly Zoom.
			this.contentPresenter.SizeChanged += new SizeChangedEventHandler(OnContentSizeChanged);

			this.slider = GetTemplateChild(SliderPartName) as Slider;

			this.button = this.GetTemplateChild(ButtonPartName) as Button;
			if (this.button != null)
			{
				// A template button always runs ZoomToFillCommand, replacing any command the
				// template gave it.
				this.button.Command = ZoomToFillCommand;
			}

			// Runs last so UpdateZoomByMode finds all parts in place and Zoom changes reach the
			// viewbox.
			ResetZoom();
		}

		/// <summary>
		/// Mouse wheel event.
		/// </summary>
		protected override void OnMouseWheel(MouseWheelEventArgs e)
		{
			// Wheel events already handled, or whose Source is another element, are left to
			// others.
			if (e.Handled || e.Source != this)
			{
				return;
			}
			// Compares by integer value and needs an exact match, so WheelZoomModifierKeys members
			// must carry the same numbers as the matching ModifierKeys flags, and Control plus
			// Shift does not count as Control.
			if ((int)Keyboard.Modifiers != (int)this.WheelZoomKey)
			{
				return;
			}
			// A zero delta counts as zooming in.
			if (e.Delta < 0)
			{
				this.OnZoomOut();
			}
			else
			{
				this.OnZoomIn();
			}
			// Marks the wheel turn handled so handlers further along the route leave it alone.
			e.Handled = true;
		}

		/// <summary>
		/// Mouse down event.
		/// </summary>
		protected void OnMouseDown(object sender, RoutedEventArgs e)
		{
			// Panning starts only from a left-button press.
			if (Mouse.LeftButton != MouseButtonState.Pressed)
			{
				return;
			}
			FrameworkElement originalSource = e.OriginalSource as FrameworkElement;
			// Walks up the TemplatedParent chain while the DataContext matches this control's;
			// reaching this control means the press landed inside its own template, such as the
			// slider or button, and such presses must not start panning. A press on content ends
			// the walk when TemplatedParent is null or the DataContext differs.
			while (originalSource != null && originalSource.DataContext == this.DataContext)
			{
				originalSource = originalSource.TemplatedParent as FrameworkElement;
				if (originalSource == this)
				{
					return;
				}
			}
			// The start point is taken relative to the scroll viewer, whose coordinates do not
			// shift as it scrolls, so later positions compare directly.
			this.isPanning = true;
			this.panStartPoint = Mouse.GetPosition(this.scrollViewer);
		}

		/// <summary>
		/// Mouse up event.
		/// </summary>
		protected void OnMouseUp(object sender, RoutedEventArgs e)
		{
			// Ends panning only once the left button is up, releases the capture taken in
			// OnMouseMove and restores the cursor saved there.
			if (Mouse.LeftButton != MouseButtonState.Released)
			{
				return;
			}
			this.isPanning = false;
			Mouse.Capture(null);
			this.Cursor = this.originalCursor;
		}
		/// <summary>
		/// Panning state shared by the three mouse handlers: isPanning is set on press and cleared
		/// on release, panStartPoint holds the last processed position, and originalCursor keeps
		/// the cursor replaced while dragging.
		/// </summary>
		private bool isPanning;
		private System.Windows.Point panStartPoint;
		private System.Windows.Point panCurrentPoint;
		private Cursor originalCursor;

		/// <summary>
		/// Mouse move event.
		/// </summary>
		protected void OnMouseMove(object sender, RoutedEventArgs e)
		{
			if (!this.isPanning)
			{
				return;
			}
			// Move events are ignored unless the left button is still pressed, so the pan point
			// updates from this control and its content alike.
			if (Mouse.LeftButton != MouseButtonState.Pressed)
			{
				return;
			}
			this.panCurrentPoint = Mouse.GetPosition(this.scrollViewer);
			// Capture and the scroll cursor are taken only on the first real movement, so a plain
			// click does not capture; capturing to the scroll viewer keeps moves arriving when the
			// pointer leaves the control.
			if (!this.panStartPoint.Equals(this.panCurrentPoint) && Mouse.Captured == null)
			{
				this.originalCursor = this.Cursor;
				this.Cursor = Cursors.ScrollAll;
				Mouse.Capture(this.scrollViewer);
			}
			// Computes the new horizontal offset from the mouse movement.
			double horizontalMovement = this.panStartPoint.X - this.panCurrentPoint.X + scrollViewer.HorizontalOffset;
			// Computes the new vertical offset from the mouse movement.
			double verticalMovement = this.panStartPoint.Y - this.panCurrentPoint.Y + scrollViewer.VerticalOffset;
			// Scrolls the horizontal portion of the image.
			scrollViewer.ScrollToHorizontalOffset(horizontalMovement);
			// Scrolls the vertical portion of the image.
			scrollViewer.ScrollToVerticalOffset(verticalMovement);
			// Moves the start point to the current one, so each event scrolls only by the distance
			// since the previous one: dragging from X 200 to 180 with HorizontalOffset 50 asks for
			// offset 70, and the next event measures from 180.
			this.panStartPoint = this.panStartPoint + (this.panCurrentPoint - this.panStartPoint);
		}

		/// <summary>
		/// Updates zoom view depending on zoom mode:
		/// 
		/// ActualSize: Resets zoom to Zoom = 1.0
		/// FillSize: Resets zoom to Zoom = Scale
		/// </summary>
		protected void UpdateZoomByMode(ZoomMode newValue)
		{
			// Values other than ActualSize and FillSize leave Zoom unchanged.
			switch (newValue)
			{
				case ZoomMode.ActualSize:
					OnZoomToActual();
					break;
				case ZoomMode.FillSize:
					OnZoomToFill();
					break;
			}

		}

		/// <summary>
		/// Preview command binding event. Catches key down events and assigns them to command bindings.
		/// </summary>
		protected override void OnPreviewKeyDown(System.Windows.Input.KeyEventArgs e)
		{
			// Handling Home and End in the tunneling preview marks the paired KeyDown handled, so
			// handlers further along the route, including the scroll viewer's own key handling, do
			// not receive them unhandled.
			if (e.Key == Key.Home)
			{ //Special case: Home key triggers ZoomToFill
				this.OnZoomToFill();
				e.Handled = true;
			}
			else if (e.Key == Key.End)
			{ //Special case: End key is swallowed
				e.Handled = true;
			}
			else
			{
				//Process others normally
				base.OnPreviewKeyDown(e);
			}
		}

		#endregion

		#region Scaling

		/// <summary>
		/// Updates zoom modifier of main scroll viewer.
		/// </summary>
		private void UpdateWheelZoomModifierKeys(WheelZoomModifierKeys e)
		{
			// Sets the modifier under which the scroll viewer scrolls vertically so it differs
			// from the wheel zoom key: with no zoom key the plain wheel zooms and Control scrolls,
			// and with Alt or Control the plain wheel scrolls. Any value not listed leaves the
			// setting as it was, and scrollViewer must already be set.
			switch (e)
			{
				case WheelZoomModifierKeys.None:
					this.scrollViewer.VerticalScrollModifier = ModifierKeys.Control;
					break;
				case WheelZoomModifierKeys.Alt:
				case WheelZoomModifierKeys.Control:
					this.scrollViewer.VerticalScrollModifier = ModifierKeys.None;
					break;
			}
		}

		/// <summary>
		/// Method fires when ResetZoom is called.
		/// </summary>
		protected virtual void OnResetZoom()
		{
			// Shared by ResetZoom, OnApplyTemplate and RecalculateScale when AutoResetZoom is on.
			UpdateZoomByMode(this.ZoomMode);
		}

		/// <summary>
		/// Adjusts zoom to a new scale.
		/// </summary>
		protected virtual void OnUpdateZoom(double newScale)
		{
			// Keeps Zoom's ratio to the fit scale and divides by the old Scale, so it must run
			// before Scale is updated: Zoom 3 with Scale 1.5 and a new scale of 0.75 gives 1.5,
			// still twice the fit.
			Zoom = (Zoom * newScale) / Scale;
		}
		/// <summary>
		/// "Update" event sink: Adjusts zooming depending on content sizes.
		/// </summary>
		private void OnContentSizeChanged(object sender, SizeChangedEventArgs e)
		{
			RecalculateScale();
		}

		/// <summary>
		/// Recalculates scale when needed.
		/// </summary>
		private void RecalculateScale()
		{
			// DesiredSize comes from the presenter's last measure pass.
			Size desiredSize = this.contentPresenter.DesiredSize;
			// The smaller axis ratio wins so both axes fit: an 800 by 600 viewport and 400 by 400
			// content give min(2, 1.5) = 1.5.
			double newScale = Math.Min(this.scrollViewer.ActualWidth / desiredSize.Width, this.scrollViewer.ActualHeight / desiredSize.Height);
			// With auto reset, Scale is stored before OnResetZoom so FillSize copies the new fit;
			// without it, OnUpdateZoom runs first because it needs the old Scale.
			if (this.AutoResetZoom)
			{
				SetValue(ScalePropertyKey, newScale);
				OnResetZoom();
			}
			else
			{
				OnUpdateZoom(newScale);
				SetValue(ScalePropertyKey, newScale);
			}

			// The new scale was just stored, so this holds except when newScale is NaN, as when
			// viewport and content length are both zero on one axis; it resizes the viewbox even
			// when Zoom did not change and so raised no change callback.
			if (newScale == this.Scale)
			{
				SetViewboxSize(desiredSize, this.Zoom);
			}
		}

		/// <summary>
		/// Resizes the viewbox to the content size multiplied by the given zoom.
		/// </summary>
		private void SetViewboxSize(Size size, double zoom)
		{
			// BeginInit and EndInit group the width and height changes, and UpdateLayout runs
			// layout at once, so the ActualWidth and ActualHeight read right after this call
			// reflect the new size.
			viewbox.BeginInit();
			viewbox.Width = size.Width * zoom;
			viewbox.Height = size.Height * zoom;
			viewbox.EndInit();
			viewbox.UpdateLayout();
		}

		/// <summary>
		/// Receives the old and new Zoom values despite the parameter names, and on each axis where
		/// the viewbox is larger than the scroll viewer, it keeps the content point under the mouse
		/// in place.
		/// </summary>
		private void UpdateZoomAndOffset(double oldScale, double newScale)
		{
			// Measures with unlimited space so DesiredSize is the content's natural size,
			// independent of the current viewbox size.
			this.contentPresenter.Measure(new System.Windows.Size(Double.PositiveInfinity, Double.PositiveInfinity));
			Size desiredSize = this.contentPresenter.DesiredSize;

			scrollViewer.BeginInit();

			SetViewboxSize(desiredSize, newScale);

			double xOffset;
			double yOffset;

			// Position relative to the viewport; for keyboard or command zooms this is wherever
			// the pointer happens to be.
			System.Windows.Point position = Mouse.GetPosition(scrollViewer);

			// An axis where the resized viewbox still fits the viewport is not scrolled.
			if (scrollViewer.ActualHeight < viewbox.ActualHeight)
			{
				// The content coordinate under the mouse scales by new over old zoom, then the
				// mouse offset is subtracted: offset 100, mouse Y 50 and Zoom 1 to 2 give (150 ×
				// 2) / 1 − 50 = 250, so content point 150, now at 300, stays at viewport Y 50.
				yOffset = ((scrollViewer.VerticalOffset + position.Y) * newScale) / oldScale;
				yOffset = yOffset - position.Y;
				scrollViewer.ScrollToVerticalOffset(yOffset);
			}
			if (scrollViewer.ActualWidth < viewbox.ActualWidth)
			{
				xOffset = ((scrollViewer.HorizontalOffset + position.X) * newScale) / oldScale;
				xOffset = xOffset - position.X;
				scrollViewer.ScrollToHorizontalOffset(xOffset);
			}

			scrollViewer.EndInit();
		}

		#endregion
	}
}
