namespace BraveRex.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using BraveRex.Common;
    using System.ComponentModel;


    /// <summary>
    /// Represents zommable scrolling area that can contain other visible elements.
    /// </summary>
    [DefaultProperty("Zoom")]
    [DefaultEvent("ZoomChanged")]
    public class ZoomScrollViewer : CustomKeyScrollViewer
    {
        /// <summary>
        /// The PART_ScrollContentPresenter part name.
        /// </summary>
        private const string PART_ScrollContentPresenter = "PART_ScrollContentPresenter";

        /// <summary>
        /// ZoomInCommand command name.
        /// </summary>
        private const string ZoomInCommandName = "ZoomInCommand";

        /// <summary>
        /// ZoomOutCommand command name.
        /// </summary>
        private const string ZoomOutCommandName = "ZoomOutCommand";

        /// <summary>
        /// ZoomToActualCommand command name.
        /// </summary>
        private const string ZoomToActualCommandName = "ZoomToActualCommand";

        /// <summary>
        /// ZoomToFillCommand command name.
        /// </summary>
        private const string ZoomToFillCommandName = "ZoomToFillCommand";

        /// <summary>
        /// MouseWheelUpCommand command name.
        /// </summary>
        private const string MouseWheelUpCommandName = "MouseWheelUpCommand";

        /// <summary>
        /// MouseWheelDownCommand command name.
        /// </summary>
        private const string MouseWheelDownCommandName = "MouseWheelDownCommand";

        /// <summary>
        /// Minumum value of the Zoom property.
        /// </summary>
        private const double MinZoom = 0.001;

        /// <summary>
        /// Maximum value of the Zoom property.
        /// </summary>
        private const double MaxZoom = 1.0;

        /// <summary>
        /// Default value of the Maximum property.
        /// </summary>
        private const double DefaultMaximum = 1000.0;

        /// <summary>
        /// Default value of the SmallChange property.
        /// </summary>
        private const double DefaultSmallChange = 0.01;

        /// <summary>
        /// Default value of the LargeChange property.
        /// </summary>
        private const double DefaultLargeChange = 0.1;

        /// <summary>
        /// Default value of the Zoom property.
        /// </summary>
        private const double DefaultZoom = 1.0;

        /// <summary>
        /// ScrollContentPresenter control.
        /// </summary>
        private ContentPresenter presenter;

        /// <summary>
        /// Indicates that the Zoom property value is changed by the mouse wheel.
        /// </summary>
        private bool zoomCoerced = false;

        /// <summary>
        /// Change document zoom.
        /// </summary>
        private DependencyPropertyChangedEventHandler zoomChanged;

        /// <summary>
        /// Indicates that the content is being scrolled by the mouse.
        /// </summary>
        private bool isScrolling;

        /// <summary>
        /// Mouse position at the start of the mouse scrolling step.
        /// </summary>
        private Point mouseStart;

        /// <summary>
        /// Current mouse position.
        /// </summary>
        private Point mousePos;

        /// <summary>
        /// The backing store for the Zoom property.
        /// </summary>
        public static readonly DependencyProperty ZoomProperty =
            DependencyProperty.Register(
                "Zoom",
                typeof(double),
                typeof(ZoomScrollViewer),
                new FrameworkPropertyMetadata(
                    DefaultZoom,
                    OnZoomChanged,
                    OnCoerceZoom
                ));

        /// <summary>
        /// Current zoom level.
        /// </summary>
        public double Zoom
        {
            get { return (double)GetValue(ZoomProperty); }
            set { SetValue(ZoomProperty, value); }
        }

        /// <summary>
        /// Change document zoom.
        /// </summary>
        public event DependencyPropertyChangedEventHandler ZoomChanged
        {
            // Handlers are kept in a private field and raised from OnZoomChanged, not through a
            // routed event.
            add { zoomChanged = (DependencyPropertyChangedEventHandler)Delegate.Combine(zoomChanged, value); }
            remove { zoomChanged = (DependencyPropertyChangedEventHandler)Delegate.Remove(zoomChanged, value); }
        }

        /// <summary>
        /// Handles changes to the Zoom property.
        /// </summary>
        private static void OnZoomChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // The 'as' cast means a sender of another type is skipped instead of throwing.
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;

            viewer?.OnZoomChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// Handles changes to the Zoom property.
        /// </summary>
        private static object OnCoerceZoom(DependencyObject sender, object value)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;
            // A sender of another type gets the value back uncoerced.
            if (viewer != null)
                return viewer.OnCoerceZoom((double)value);

            return value;
        }

        /// <summary>
        /// Verifies and corrects, if needed, zoom value.
        /// </summary>
        protected virtual double OnCoerceZoom(double value)
        {
            // Clamps to [Minimum, Maximum]; Minimum is applied last, so it wins if the two bounds
            // ever cross. With the defaults, 1500 becomes 1000 and 0.0005 becomes 0.001.
            return Math.Max(Math.Min(value, Maximum), Minimum); ;
        }

        /// <summary>
        /// Raises the ZoomChanged event.
        /// </summary>
        protected virtual void OnZoomChanged(double oldValue, double newValue)
        {
            // Clears the wheel flag on every change, whatever caused it.
            if (zoomCoerced)
            {
                zoomCoerced = false;
            }

            if (zoomChanged != null)
            {
                // The event reports ZoomProperty with the old and new values already coerced.
                DependencyPropertyChangedEventArgs e = new DependencyPropertyChangedEventArgs(ZoomProperty, oldValue, newValue);
                zoomChanged(this, e);
            }
        }

        /// <summary>
        /// The backing store for the ZoomMode property.
        /// </summary>
        public static readonly DependencyProperty ZoomModeProperty =
            DependencyProperty.Register(
            "ZoomMode",
            typeof(ZoomMode),
            typeof(ZoomScrollViewer),
            new FrameworkPropertyMetadata(ZoomMode.ActualSize, OnZoomModeChanged));

        /// <summary>
        /// Defines the display zoom mode.
        /// </summary>
        [Category("Behavior")]
        [Bindable(true)]
        public ZoomMode ZoomMode
        {
            get { return (ZoomMode)GetValue(ZoomModeProperty); }
            set { SetValue(ZoomModeProperty, value); }
        }

        /// <summary>
        /// Handles changes to the ZoomMode property.
        /// </summary>
        private static void OnZoomModeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;

            viewer?.OnZoomModeChanged((ZoomMode)e.OldValue, (ZoomMode)e.NewValue);
        }

        /// <summary>
        /// Checks zoom mode and resets zoom value.
        /// </summary>
        protected virtual void OnZoomModeChanged(ZoomMode oldValue, ZoomMode newValue)
        {
            // A change of mode applies the new mode's zoom at once.
            this.UpdateZoomByMode(newValue);
        }

        /// <summary>
        /// The backing store for the Minimum property.
        /// </summary>
        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register(
                "Minimum",
                typeof(double),
                typeof(ZoomScrollViewer),
                new FrameworkPropertyMetadata(
                    MinZoom,
                    OnMinimumChanged,
                    OnCoerceMinimum
                ));

        /// <summary>
        /// Minimum allowed zoom value.
        /// </summary>
        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        /// <summary>
        /// Handles changes to the Minimum property.
        /// </summary>
        private static void OnMinimumChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;

            viewer?.OnMinimumChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// Handles changes to the Minimum property.
        /// </summary>
        private static object OnCoerceMinimum(DependencyObject sender, object o)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;
            if (viewer != null)
                return viewer.OnCoerceMinimum((double)o);

            return o;
        }

        /// <summary>
        /// Verifies Minumum value when it is changed.
        /// </summary>
        protected virtual double OnCoerceMinimum(double value)
        {
            // The lower bound of double.Epsilon keeps Minimum, and so Zoom, above zero. Zoom out
            // divides by a positive factor and never reaches zero on its own, so a positive bound
            // keeps the value away from zero or negative sizes. The upper bound keeps Minimum from
            // rising past Maximum.
            return Math.Min(Math.Max(value, double.Epsilon), Maximum);
        }

        /// <summary>
        /// Changes value of the Zoom property if needed.
        /// </summary>
        protected virtual void OnMinimumChanged(double oldValue, double newValue)
        {
            // Zoom is coerced again right after its bounds move, so the current value falls inside
            // the new range without waiting for the next set.
            CoerceValue(ZoomProperty);
        }

        /// <summary>
        /// The backing store for the Maximum property.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register(
                "Maximum",
                typeof(double),
                typeof(ZoomScrollViewer),
                new FrameworkPropertyMetadata(
                    DefaultMaximum,
                    OnMaximumChanged,
                    OnCoerceMaximum
                ));

        /// <summary>
        /// Maximum allowed zoom value.
        /// </summary>
        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        /// <summary>
        /// Handles changes to the Maximum property.
        /// </summary>
        private static void OnMaximumChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;

            viewer?.OnMaximumChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// Handles changes to the Maximum property.
        /// </summary>
        private static object OnCoerceMaximum(DependencyObject sender, object o)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;
            if (viewer != null)
                return viewer.OnCoerceMaximum((double)o);

            return o;
        }

        /// <summary>
        /// Verifies Maximum value when it is changed.
        /// </summary>
        protected virtual double OnCoerceMaximum(double value)
        {
            // Keeps Maximum from falling below Minimum, so the range stays valid. The Math.Min
            // with double.MaxValue leaves every finite value unchanged.
            return Math.Max(Math.Min(value, double.MaxValue), Minimum);
        }

        /// <summary>
        /// Changes value of the Zoom property if needed.
        /// </summary>
        protected virtual void OnMaximumChanged(double oldValue, double newValue)
        {
            // Zoom is coerced again right after its bounds move, so the current value falls inside
            // the new range without waiting for the next set.
            CoerceValue(ZoomProperty);
        }

        /// <summary>
        /// The backing store for the SmallChange property.
        /// </summary>
        public static readonly DependencyProperty SmallChangeProperty =
            DependencyProperty.Register(
                "SmallChange",
                typeof(double),
                typeof(ZoomScrollViewer),
                new FrameworkPropertyMetadata(
                    DefaultSmallChange,
                    OnSmallChangeChanged,
                    OnCoerceSmallChange
                ));

        /// <summary>
        /// Zoom value to use by small zoom in/out.
        /// </summary>
        public double SmallChange
        {
            get { return (double)GetValue(SmallChangeProperty); }
            set { SetValue(SmallChangeProperty, value); }
        }

        /// <summary>
        /// Handles changes to the SmallChange property.
        /// </summary>
        private static void OnSmallChangeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;

            viewer?.OnSmallChangeChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// Handles changes to the SmallChange property.
        /// </summary>
        private static object OnCoerceSmallChange(DependencyObject sender, object o)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;
            if (viewer != null)
                return viewer.OnCoerceSmallChange((double)o);

            return o;
        }

        /// <summary>
        /// Verifies SmallChange value when it is changed.
        /// </summary>
        protected virtual double OnCoerceSmallChange(double value)
        {
            return value;
        }

        /// <summary>
        /// Called when the SmallChange value is changed.
        /// </summary>
        protected virtual void OnSmallChangeChanged(double oldValue, double newValue)
        {
        }

        /// <summary>
        /// The backing store for the LargeChange property.
        /// </summary>
        public static readonly DependencyProperty LargeChangeProperty =
            DependencyProperty.Register(
                "LargeChange",
                typeof(double),
                typeof(ZoomScrollViewer),
                new FrameworkPropertyMetadata(
                    DefaultLargeChange,
                    OnLargeChangeChanged,
                    OnCoerceLargeChange
                ));

        /// <summary>
        /// Zoom value to use by large zoom in/out.
        /// </summary>
        public double LargeChange
        {
            get { return (double)GetValue(LargeChangeProperty); }
            set { SetValue(LargeChangeProperty, value); }
        }

        /// <summary>
        /// Handles changes to the LargeChange property.
        /// </summary>
        private static void OnLargeChangeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;

            viewer?.OnLargeChangeChanged((double)e.OldValue, (double)e.NewValue);
        }

        /// <summary>
        /// Handles changes to the LargeChange property.
        /// </summary>
        private static object OnCoerceLargeChange(DependencyObject sender, object o)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;
            if (viewer != null)
                return viewer.OnCoerceLargeChange((double)o);

            return o;
        }

        /// <summary>
        /// Verifies LargeChange value when it is changed.
        /// </summary>
        protected virtual double OnCoerceLargeChange(double value)
        {
            return value;
        }

        /// <summary>
        /// Called when the LargeChange value is changed.
        /// </summary>
        protected virtual void OnLargeChangeChanged(double oldValue, double newValue)
        {
        }

        /// <summary>
        /// The backing store for the WheelZoomModifier property.
        /// </summary>
        public static readonly DependencyProperty WheelZoomModifierProperty =
            DependencyProperty.Register(
                "WheelZoomModifier",
                typeof(ModifierKeys),
                typeof(ZoomScrollViewer),
                new FrameworkPropertyMetadata(
                    ModifierKeys.Control,
                    OnWheelZoomModifierChanged
                ));

        /// <summary>
        /// Keyboard (upper) modifier key value that will enable mouse wheel zooming.
        /// </summary>
        [Bindable(true)]
        [Category("Behavior")]
        public ModifierKeys WheelZoomModifier
        {
            get { return (ModifierKeys)GetValue(WheelZoomModifierProperty); }
            set { SetValue(WheelZoomModifierProperty, value); }
        }

        /// <summary>
        /// Handles changes to the WheelZoomModifier property.
        /// </summary>
        private static void OnWheelZoomModifierChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;

            viewer?.OnWheelZoomModifierChanged((ModifierKeys)e.OldValue, (ModifierKeys)e.NewValue);
        }

        /// <summary>
        /// Called when the WheelZoomModifier value is changed.
        /// </summary>
        protected virtual void OnWheelZoomModifierChanged(ModifierKeys oldValue, ModifierKeys newValue)
        {
        }

        /// <summary>
        /// ZoomInCommand routed command.
        /// </summary>
        private static RoutedCommand zoomInCommand = new RoutedCommand(ZoomInCommandName, typeof(ZoomScrollViewer));

        /// <summary>
        /// Gets zoom in command.
        /// </summary>
        public static RoutedCommand ZoomInCommand => zoomInCommand;

        /// <summary>
        /// ZoomOutCommand routed command.
        /// </summary>
        private static RoutedCommand zoomOutCommand = new RoutedCommand(ZoomOutCommandName, typeof(ZoomScrollViewer));

        /// <summary>
        /// Gets zoom out command.
        /// </summary>
        public static RoutedCommand ZoomOutCommand => zoomOutCommand;

        /// <summary>
        /// ZoomToFillCommand routed command.
        /// </summary>
        private static RoutedCommand zoomToFillCommand = new RoutedCommand(ZoomToFillCommandName, typeof(ZoomScrollViewer));

        /// <summary>
        /// Gets zoom to fill command.
        /// </summary>
        public static RoutedCommand ZoomToFillCommand => zoomToFillCommand;

        /// <summary>
        /// ZoomToActualCommand routed command.
        /// </summary>
        private static RoutedCommand zoomToActualCommand = new RoutedCommand(ZoomToActualCommandName, typeof(ZoomScrollViewer));

        /// <summary>
        /// Gets zoom to actual command.
        /// </summary>
        public static RoutedCommand ZoomToActualCommand => zoomToActualCommand;

        /// <summary>
        /// ZoomIn command Executed routed event handler.
        /// </summary>
        protected virtual void OnZoomIn()
        {
            // The step is a factor, not an added amount, so each step changes the zoom by the same
            // ratio at any level. With LargeChange 0.1: 1.0, then 1.1, then 1.21. Coercion then
            // clamps the result to Maximum.
            this.Zoom *= 1.0 + LargeChange;
        }

        /// <summary>
        /// ZoomOut command Executed routed event handler.
        /// </summary>
        protected virtual void OnZoomOut()
        {
            // Divides by the same factor that zoom in multiplies by, so one step in followed by
            // one step out returns to the start (1.21 to 1.1), unless a clamp at Minimum or
            // Maximum cut the first step short.
            this.Zoom /= 1.0 + LargeChange;
        }

        /// <summary>
        /// ZoomToActual command Executed routed event handler.
        /// </summary>
        protected virtual void OnZoomToActual()
        {
            Zoom = DefaultZoom;
        }

        /// <summary>
        /// ZoomToFill command Executed routed event handler.
        /// </summary>
        protected virtual void OnZoomToFill()
        {
            Zoom = DefaultZoom;
        }

        // Zoom commands event handlers. ///////////////////////////////////////////////////

        /// <summary>
        /// Handles ZoomIn command Execute event.
        /// </summary>
        private static void ZoomInCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;
            if (viewer != null)
                viewer.ZoomIn();
        }

        /// <summary>
        /// Handles ZoomOut command Execute event.
        /// </summary>
        private static void ZoomOutCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;
            if (viewer != null)
                viewer.ZoomOut();
        }

        /// <summary>
        /// Handles ZoomToActual command Execute event.
        /// </summary>
        private static void ZoomToActualCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;
            if (viewer != null)
                viewer.ZoomToActual();
        }

        /// <summary>
        /// Handles ZoomToFill command Execute event.
        /// </summary>
        private static void ZoomToFillCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ZoomScrollViewer viewer = sender as ZoomScrollViewer;
            if (viewer != null)
                viewer.OnZoomToFill();
        }

        /// <summary>
        /// Registers command and input bindings of the zoom commands.
        /// </summary>
        private static void RegisterCommands()
        {
            // Class bindings apply to every instance, so each viewer handles these commands and
            // gestures without per-instance setup.
            CommandManager.RegisterClassCommandBinding(typeof(ZoomScrollViewer), new CommandBinding(zoomInCommand, ZoomInCommandExecuted));
            CommandManager.RegisterClassInputBinding(typeof(ZoomScrollViewer), new InputBinding(zoomInCommand, new KeyGesture(Key.Add)));

            CommandManager.RegisterClassCommandBinding(typeof(ZoomScrollViewer), new CommandBinding(zoomOutCommand, ZoomOutCommandExecuted));
            CommandManager.RegisterClassInputBinding(typeof(ZoomScrollViewer), new InputBinding(zoomOutCommand, new KeyGesture(Key.Subtract)));

            CommandManager.RegisterClassCommandBinding(typeof(ZoomScrollViewer), new CommandBinding(zoomToActualCommand, ZoomToActualCommandExecuted));
            // With Control, the Zoom key or a middle click goes to actual size. Without a
            // modifier, the same gestures go to fill size.
            CommandManager.RegisterClassInputBinding(typeof(ZoomScrollViewer), new InputBinding(zoomToActualCommand, new KeyGesture(Key.Zoom, ModifierKeys.Control)));
            CommandManager.RegisterClassInputBinding(typeof(ZoomScrollViewer), new InputBinding(zoomToActualCommand, new MouseGesture(MouseAction.MiddleClick, ModifierKeys.Control)));

            CommandManager.RegisterClassCommandBinding(typeof(ZoomScrollViewer), new CommandBinding(zoomToFillCommand, ZoomToFillCommandExecuted));
            CommandManager.RegisterClassInputBinding(typeof(ZoomScrollViewer), new InputBinding(zoomToFillCommand, new KeyGesture(Key.Zoom)));
            CommandManager.RegisterClassInputBinding(typeof(ZoomScrollViewer), new InputBinding(zoomToFillCommand, new MouseGesture(MouseAction.MiddleClick)));
        }

        /// <summary>
        /// Overrides the default style key and registers commands of the control.
        /// </summary>
        static ZoomScrollViewer()
        {
            // The static constructor ties the default style to this type and registers the class
            // bindings once per type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ZoomScrollViewer), new FrameworkPropertyMetadata(typeof(ZoomScrollViewer)));
            RegisterCommands();
        }


        /// <summary>
        /// Call ZoomInCommand.
        /// </summary>
        public void ZoomIn()
        {
            this.OnZoomIn();
        }

        /// <summary>
        /// Call ZoomOutCommand.
        /// </summary>
        public void ZoomOut()
        {
            this.OnZoomOut();
        }

        /// <summary>
        /// Call ZoomToActualCommand.
        /// </summary>
        public void ZoomToActual()
        {
            this.OnZoomToActual();
        }

        /// <summary>
        /// Call ZoomToFillCommand.
        /// </summary>
        public void ZoomToFill()
        {
            this.OnZoomToFill();
        }

        /// <summary>
        /// Call ResetZoomCommand.
        /// </summary>
        public void ResetZoom()
        {
            this.OnResetZoom();
        }


        /// <summary>
        /// Gets the parts from the template.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template part is looked up by name. Its IScrollInfo, if any, becomes the
            // viewer's scroll driver.
            this.presenter = this.GetTemplateChild(PART_ScrollContentPresenter) as ContentPresenter;
            ScrollInfo = presenter as IScrollInfo;

            // If the template supplies no presenter that implements IScrollInfo, the template one
            // is detached and a ZoomContentPresenter is added as a visual child in its place.
            if (ScrollInfo == null)
            {
                if (presenter != null)
                    RemoveVisualChild(presenter);

                this.presenter = new ZoomContentPresenter();
                AddVisualChild(presenter);
                ScrollInfo = presenter as IScrollInfo;
            }

            // Setting the owner lets the presenter report extent and offset changes back to this
            // viewer. The line relies on ScrollInfo having been assigned on one of the paths
            // above.
            ScrollInfo.ScrollOwner = this;
        }

        /// <summary>
        /// Handles double click of the mouse (it resets the zoom and the scroll position).
        /// </summary>
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            FrameworkElement originalElement = e.OriginalSource as FrameworkElement;
            // Walks up through templated parents while the DataContext is the same as this
            // viewer's. Reaching this viewer means the click came from one of its own template
            // parts, such as a scroll bar, and the click is left alone.
            while ((originalElement != null) && (originalElement.DataContext == this.DataContext))
            {
                originalElement = originalElement.TemplatedParent as FrameworkElement;
                if (originalElement == this)
                    return;
            }

            // A left double click resets the zoom by the current ZoomMode. A right double click
            // forces actual size. Both move the scroll position back to the origin and mark the
            // event handled.
            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                this.OnResetZoom();
                this.ScrollToVerticalOffset(0.0);
                this.ScrollToHorizontalOffset(0.0);
                e.Handled = true;
            }
            else if (Mouse.RightButton == MouseButtonState.Pressed)
            {
                this.ZoomToActual();
                this.ScrollToVerticalOffset(0.0);
                this.ScrollToHorizontalOffset(0.0);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps current value of the mouse position for calculation of scroll amount.
        /// </summary>
        protected void OnMouseDown(object sender, RoutedEventArgs e)
        {
            // Only the left button starts a drag.
            if (Mouse.LeftButton != MouseButtonState.Pressed)
                return;

            var source = e.OriginalSource as FrameworkElement;
            // Same walk as in double click: presses on this viewer's own template parts do not
            // start a drag.
            while ((source != null) && (source.DataContext == this.DataContext))
            {
                source = source.TemplatedParent as FrameworkElement;
                if (source == this)
                    return;
            }

            isScrolling = true;
            // The position is taken relative to the presenter, so the deltas computed later are in
            // the presenter's coordinates.
            mouseStart = Mouse.GetPosition(presenter);
        }

        /// <summary>
        /// Stops scrolling by the mouse and releases the mouse capture.
        /// </summary>
        protected void OnMouseUp(object sender, RoutedEventArgs e)
        {
            // The drag ends only once the left button is up. Releasing other buttons keeps it
            // going.
            if (Mouse.LeftButton != MouseButtonState.Released)
                return;

            if (!isScrolling)
                return;

            // The flag, the capture and the cursor are reset together. This undoes what the first
            // move of the drag set.
            isScrolling = false;
            Mouse.Capture(null);
            this.ClearValue(FrameworkElement.CursorProperty);
        }

        /// <summary>
        /// Scrolls the content by the distance between old and new mouse positions.
        /// </summary>
        protected void OnMouseMove(object sender, RoutedEventArgs e)
        {
            if (!isScrolling)
                return;

            // Only events whose Source is this viewer move the content.
            if (e.Source != this)
                return;

            mousePos = Mouse.GetPosition(presenter);

            // Capture and the scroll cursor are set only after the pointer has actually moved, so
            // a plain click neither captures the mouse nor changes the cursor. The null check
            // stops the capture from being taken again on every move.
            if (!mouseStart.Equals(mousePos) && (Mouse.Captured == null))
            {
                Cursor = Cursors.ScrollAll;
                Mouse.Capture(presenter);
            }

            // Start minus current moves the content along with the pointer. From (100,50) to
            // (110,50) the vector is (-10,0). A horizontal offset of 40 then becomes 30.
            var vector = mouseStart - mousePos;
            vector.X += ScrollInfo.HorizontalOffset;
            vector.Y += ScrollInfo.VerticalOffset;
            ScrollInfo.SetHorizontalOffset(vector.X);
            ScrollInfo.SetVerticalOffset(vector.Y);

            // Each move scrolls only by the distance since the previous move, because the start
            // point advances every time.
            mouseStart = mousePos;
        }

        /// <summary>
        /// Handles navigation keys when the viewer is not a part of a templated control.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Keys already handled elsewhere are skipped.
            if (e.Handled)
                return;

            Control parent = this.TemplatedParent as Control;

            // Inside a templated control the keys are not handled here. Standalone, this viewer
            // handles its own navigation keys.
            if (parent == null)
                HandleKeyDown(e);
        }

        /// <summary>
        /// Scrolls the content and resets the zoom by navigation keys.
        /// </summary>
        internal void HandleKeyDown(KeyEventArgs e)
        {
            // Any combination that includes Alt is left for other handlers, such as menu access
            // keys.
            if ((e.KeyboardDevice.Modifiers & ModifierKeys.Alt) != 0)
                return;

            // In right-to-left layout the arrow keys are swapped, so Left still moves toward the
            // visual left.
            bool isRightToLeft = this.FlowDirection == FlowDirection.RightToLeft;

            switch (e.Key)
            {
                case Key.Prior:
                    this.PageUp();
                    e.Handled = true;
                    break;
                case Key.Next:
                    this.PageDown();
                    e.Handled = true;
                    break;
                case Key.End:
                    break;
                // Home does the same as a left double click: reset the zoom by mode and scroll to
                // the origin.
                case Key.Home:
                    this.OnResetZoom();
                    this.ScrollToVerticalOffset(0.0);
                    this.ScrollToHorizontalOffset(0.0);
                    e.Handled = true;
                    break;
                case Key.Left:
                    if (isRightToLeft)
                        this.LineRight();
                    else
                        this.LineLeft();
                    break;
                case Key.Up:
                    this.LineUp();
                    e.Handled = true;
                    break;
                case Key.Right:
                    if (isRightToLeft)
                        this.LineLeft();
                    else
                        this.LineRight();
                    e.Handled = true;
                    break;
                case Key.Down:
                    this.LineDown();
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Handles mouse wheel to detect when a shortcut is used.
        /// </summary>
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            if (e.Handled)
                return;

            // Wheel events that bubble up from nested elements are ignored, and nothing is done
            // before a scroll driver exists.
            if ((e.Source != this) || (this.ScrollInfo == null))
                return;

            // Modifiers are compared for exact equality, so with the default Control,
            // Ctrl+Shift+wheel neither zooms nor matches a Control-only scroll modifier.
            var modifier = Keyboard.Modifiers;

            if (e.Delta < 0)
            {
                // A negative Delta is the wheel turned toward the user: zoom out, scroll down, or
                // scroll left. A modifier combination that matches none of these leaves the event
                // unhandled for other handlers.
                if (modifier == WheelZoomModifier)
                {
                    // The flag is set before the zoom changes and cleared in OnZoomChanged. If
                    // clamping leaves the value unchanged, no change callback runs and the flag
                    // stays set.
                    zoomCoerced = true;
                    this.OnZoomOut();
                }
                else if (modifier == VerticalScrollModifier)
                    this.ScrollInfo.MouseWheelDown();
                else if (modifier == HorisontalScrollModifier)
                    this.ScrollInfo.MouseWheelLeft();
                else
                    return;
            }
            else
            {
                // A positive Delta zooms in, scrolls up, or scrolls right. Unmatched modifiers
                // return without handling the event.
                if (modifier == WheelZoomModifier)
                {
                    zoomCoerced = true;
                    this.OnZoomIn();
                }
                else if (modifier == VerticalScrollModifier)
                    this.ScrollInfo.MouseWheelUp();
                else if (modifier == HorisontalScrollModifier)
                    this.ScrollInfo.MouseWheelRight();
                else
                    return;
            }

            // Reached only when one of the branches acted.
            e.Handled = true;
        }


        /// <summary>
        /// Updates zoom value by zoom mode.
        /// </summary>
        protected void UpdateZoomByMode(ZoomMode newValue)
        {
            // ZoomMode values not listed here leave the zoom unchanged.
            switch (newValue)
            {
                case ZoomMode.FillSize:
                    OnZoomToFill();
                    break;
                case ZoomMode.ActualSize:
                    OnZoomToActual();
                    break;
            }
        }

        /// <summary>
        /// Resets document zoom to default value.
        /// </summary>
        protected virtual void OnResetZoom()
        {
            // Reset follows ZoomMode, so the same action goes to fill or to actual size depending
            // on the mode.
            UpdateZoomByMode(this.ZoomMode);
        }
    }
}
