/*
 * Hosts content inside a scroll viewer and a viewbox, sizing the viewbox to the content's natural
 * size times Zoom so the user can zoom with commands, keys and the wheel, and pan by dragging.
 * OnApplyTemplate resolves the template parts, building a scroll viewer, viewbox and presenter in
 * code when the template lacks them. It also hooks the presenter's SizeChanged so that UpdateScale
 * can recompute Scale, the factor that fits the content into the viewport. Each Zoom value is
 * clamped to Minimum and Maximum, then passes through OnZoomChanged, which resizes the viewbox and
 * shifts the scroll offsets so the point under the mouse stays put. Zoom and Scale changes are
 * ignored until the presenter exists, so the template must be applied before zooming has any
 * visible effect.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using BraveRex.Common;

namespace BraveRex.OldControls
{
    /// <summary>
    /// Represents a ContentControl that provides zooming as well as panning functionality.
    /// </summary>
    [DefaultProperty("Zoom")]
    [DefaultEvent("ZoomChanged")]
    [TemplatePart(Name = "PART_ContentPresenter", Type = typeof(ContentPresenter))]
    [TemplatePart(Name = "PART_CustomKeyScrollViewer", Type = typeof(CustomKeyScrollViewer))]
    [TemplatePart(Name = "PART_ViewBox", Type = typeof(Viewbox))]
    [TemplatePart(Name = "PART_Button", Type = typeof(Button))]
    [TemplatePart(Name = "PART_Slider", Type = typeof(Slider))]
    public partial class ZoomViewer : ContentControl
    {
        // Methods
        static ZoomViewer()
        {
            // Static field initializers run before this body, so all dependency properties below
            // are registered before the commands are created. The style key override makes the
            // control look up a default style keyed by its own type.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ZoomViewer), new FrameworkPropertyMetadata(typeof(ZoomViewer)));
            // Bindings registered here are class-wide, so every ZoomViewer answers these commands
            // and gestures without any per-instance setup.
            RegisterCommands();
        }

        public ZoomViewer()
        {
            this.mouseDownForDragging = false;
            ZoomViewer.InitializeViewer(this);
            // Handlers are added with handledEventsToo set to true, so dragging still works when a
            // child such as the scroll viewer has already marked the mouse event handled.
            this.AddHandler(Mouse.MouseDownEvent, new RoutedEventHandler(this.OnMouseDown), true);
            this.AddHandler(Mouse.MouseUpEvent, new RoutedEventHandler(this.OnMouseUp), true);
            this.AddHandler(Mouse.MouseMoveEvent, new RoutedEventHandler(this.OnMouseMove), true);
        }

        /// <summary>
        /// Creates the four routed commands and binds them at class level. The Add and Subtract
        /// keys step the zoom, the Zoom key or a middle click fits the content, and the same two
        /// gestures with Control restore actual size.
        /// </summary>
        private static void RegisterCommands()
        {
            zoomInCommand = new RoutedCommand("ZoomInCommand", typeof(ZoomViewer));
            CommandManager.RegisterClassCommandBinding(typeof(ZoomViewer), new CommandBinding(ZoomViewer.ZoomInCommand, OnZoomInEventHandler));
            CommandManager.RegisterClassInputBinding(typeof(ZoomViewer), new InputBinding(ZoomViewer.ZoomInCommand, new KeyGesture(Key.Add)));

            zoomOutCommand = new RoutedCommand("ZoomOutCommand", typeof(ZoomViewer));
            CommandManager.RegisterClassCommandBinding(typeof(ZoomViewer), new CommandBinding(ZoomViewer.ZoomOutCommand, OnZoomOutEventHandler));
            CommandManager.RegisterClassInputBinding(typeof(ZoomViewer), new InputBinding(ZoomViewer.ZoomOutCommand, new KeyGesture(Key.Subtract)));

            zoomToActualCommand = new RoutedCommand("ZoomToActualCommand", typeof(ZoomViewer));
            CommandManager.RegisterClassCommandBinding(typeof(ZoomViewer), new CommandBinding(ZoomViewer.ZoomToActualCommand, OnZoomToActualEventHandler));
            // The Control variants go to actual size while the bare Zoom key and middle click
            // below go to fill; WPF gestures match on their modifiers too, so the pairs do not
            // collide.
            CommandManager.RegisterClassInputBinding(typeof(ZoomViewer), new InputBinding(ZoomViewer.ZoomToActualCommand, new KeyGesture(Key.Zoom, ModifierKeys.Control)));
            CommandManager.RegisterClassInputBinding(typeof(ZoomViewer), new InputBinding(ZoomViewer.ZoomToActualCommand, new MouseGesture(MouseAction.MiddleClick, ModifierKeys.Control)));

            zoomToFillCommand = new RoutedCommand("ZoomToFillCommand", typeof(ZoomViewer));
            CommandManager.RegisterClassCommandBinding(typeof(ZoomViewer), new CommandBinding(ZoomViewer.ZoomToFillCommand, OnZoomToFillEventHandler));
            CommandManager.RegisterClassInputBinding(typeof(ZoomViewer), new InputBinding(ZoomViewer.ZoomToFillCommand, new KeyGesture(Key.Zoom)));
            CommandManager.RegisterClassInputBinding(typeof(ZoomViewer), new InputBinding(ZoomViewer.ZoomToFillCommand, new MouseGesture(MouseAction.MiddleClick)));
        }

        /// <summary>
        /// Each of these four handlers ignores senders that are not a ZoomViewer and forwards to
        /// the virtual On* method, so subclasses change command behaviour by overriding those
        /// methods.
        /// </summary>
        private static void OnZoomInEventHandler(object sender, ExecutedRoutedEventArgs e)
        {
            ZoomViewer viewer = sender as ZoomViewer;
            if (viewer == null)
            {
                return;
            }
            viewer.OnZoomIn();
        }

        private static void OnZoomOutEventHandler(object sender, ExecutedRoutedEventArgs e)
        {
            ZoomViewer viewer = sender as ZoomViewer;
            if (viewer == null)
            {
                return;
            }
            viewer.OnZoomOut();
        }

        private static void OnZoomToActualEventHandler(object sender, ExecutedRoutedEventArgs e)
        {
            ZoomViewer viewer = sender as ZoomViewer;
            if (viewer == null)
            {
                return;
            }
            viewer.OnZoomToActual();
        }

        private static void OnZoomToFillEventHandler(object sender, ExecutedRoutedEventArgs e)
        {
            ZoomViewer viewer = sender as ZoomViewer;
            if (viewer == null)
            {
                return;
            }
            viewer.OnZoomToFill();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Each part is looked up by name and, when absent, built in code and wired into the
            // chain scroll viewer, viewbox, presenter. The scroll viewer must be resolved first
            // because the following steps dereference it.
            this.customkeyScrollViewer = base.GetTemplateChild("PART_CustomKeyScrollViewer") as CustomKeyScrollViewer;
            if (this.customkeyScrollViewer == null)
            {
                this.customkeyScrollViewer = new CustomKeyScrollViewer();
                // The panning properties are bound to this control only on the fallback scroll
                // viewer; a templated PART_CustomKeyScrollViewer has to get them some other way.
                this.customkeyScrollViewer.SetBinding(ScrollViewer.PanningModeProperty, new Binding("PanningMode") { Source = this });
                this.customkeyScrollViewer.SetBinding(ScrollViewer.PanningDecelerationProperty, new Binding("PanningDeceleration") { Source = this });
                this.customkeyScrollViewer.SetBinding(ScrollViewer.PanningRatioProperty, new Binding("PanningRatio") { Source = this });
                this.AddVisualChild(this.customkeyScrollViewer);
            }
            // Applies the current WheelZoomKey now, because the property-changed callback skips
            // its work while the scroll viewer field is still null.
            this.OnMouseWheelZoomKeyChanged(this.WheelZoomKey);
            this.viewbox = base.GetTemplateChild("PART_ViewBox") as Viewbox;
            if (this.viewbox == null)
            {
                this.viewbox = new Viewbox();
                // The fallback viewbox becomes the scroll viewer's Content, replacing whatever
                // that content was.
                this.customkeyScrollViewer.Content = this.viewbox;
            }
            // Zoom and Scale change callbacks do nothing until this field is set, so it must be
            // assigned before ResetZoom runs below.
            this.ContentPresenter = base.GetTemplateChild("PART_ContentPresenter") as ContentPresenter;
            if (this.ContentPresenter == null)
            {
                this.ContentPresenter = new ContentPresenter();
                this.viewbox.Child = this.ContentPresenter;
            }
            // Every change in the presenter's size recomputes the fit factor through UpdateScale.
            this.ContentPresenter.SizeChanged += new SizeChangedEventHandler(OnContentPresenterSizeChanged);
            this.Slider = base.GetTemplateChild("PART_Slider") as Slider;
            this.Button = base.GetTemplateChild("PART_Button") as Button;
            if (this.Button != null)
            {
                // A templated PART_Button is wired to fit the content; PART_Slider is only looked
                // up here.
                this.Button.Command = ZoomViewer.ZoomToFillCommand;
            }
            // Applies ZoomMode now that all parts exist and zoom changes are no longer ignored.
            this.ResetZoom();
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            if (e.Handled)
            {
                return;
            }
            // A zero delta counts as zooming in; each wheel event that passes the modifier check
            // moves the zoom by one LargeChange step.
            if (e.Delta >= 0)
            {
                // The check is an exact match of numeric enum values, so the values of
                // WheelZoomModifierKeys must line up with ModifierKeys for the configured key to
                // work.
                if ((int)Keyboard.Modifiers != (int)this.WheelZoomKey)
                {
                    return;
                }
                this.OnZoomIn();
            }
            else
            {
                if ((int)Keyboard.Modifiers != (int)this.WheelZoomKey)
                {
                    return;
                }
                this.OnZoomOut();
            }
            // The event is marked handled only after a zoom, so it keeps routing when no zoom
            // happened.
            e.Handled = true;
        }

        protected void OnMouseDown(object sender, RoutedEventArgs e)
        {
            // Only the left button starts a drag; capture is deferred to the first move, so a
            // plain click does not take the mouse.
            if (Mouse.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }
            this.mouseDownForDragging = true;
            // Positions are taken relative to the scroll viewer so that their differences can be
            // added to its scroll offsets.
            this.previousMousePoint = Mouse.GetPosition(this.customkeyScrollViewer);
        }

        protected void OnMouseUp(object sender, RoutedEventArgs e)
        {
            // Runs for any button release while the left button is up, clearing the drag state,
            // releasing whatever holds mouse capture and restoring the cursor saved when the drag
            // began.
            if (Mouse.LeftButton != MouseButtonState.Released)
            {
                return;
            }
            this.mouseDownForDragging = false;
            Mouse.Capture(null);
            base.Cursor = this.oldCursor;
        }

        protected void OnMouseMove(object sender, RoutedEventArgs e)
        {
            if (!this.mouseDownForDragging)
            {
                return;
            }
            this.currentMousePoint = Mouse.GetPosition(this.customkeyScrollViewer);
            // A drag begins on the first move that changes position while nothing else holds the
            // mouse. The current cursor is saved for OnMouseUp and the scroll viewer takes
            // capture, so later moves keep arriving even outside the control.
            if (!this.previousMousePoint.Equals(this.currentMousePoint) && (Mouse.Captured == null))
            {
                this.oldCursor = this.Cursor;
                base.Cursor = Cursors.ScrollAll;
                Mouse.Capture(this.customkeyScrollViewer);
            }
            // Pans only while the scroll viewer holds the mouse.
            if (Mouse.Captured != this.customkeyScrollViewer)
            {
                return;
            }
            // Offsets move opposite to the pointer so the content follows it: previous X 200,
            // current X 210 and offset 100 give 200 - 210 + 100 = 90.
            double offsetX = this.previousMousePoint.X - this.currentMousePoint.X + this.customkeyScrollViewer.HorizontalOffset;
            double offsetY = this.previousMousePoint.Y - this.currentMousePoint.Y + this.customkeyScrollViewer.VerticalOffset;
            this.customkeyScrollViewer.ScrollToHorizontalOffset(offsetX);
            this.customkeyScrollViewer.ScrollToVerticalOffset(offsetY);
            // Storing the current point makes each move apply only its own delta, not the distance
            // from the press.
            this.previousMousePoint = this.currentMousePoint;
        }

        /// <summary>
        /// Home fits the content and End is consumed with no action; marking the preview handled
        /// keeps the matching KeyDown from reaching the scroll viewer. Other keys go on to the base
        /// class.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Home)
            {
                this.OnZoomToFill();
                e.Handled = true;
            }
            else if (e.Key == Key.End)
            {
                e.Handled = true;
            }
            else
            {
                base.OnPreviewKeyDown(e);
            }
        }

        private void OnContentPresenterSizeChanged(object sender, SizeChangedEventArgs args)
        {
            this.UpdateScale();
        }

        private void UpdateScale()
        {
            // Scale is the largest factor at which the content's desired size fits the viewport on
            // both axes: a viewport of 400 by 300 with content of 800 by 400 gives min(0.5, 0.75)
            // = 0.5.
            Size size = this.ContentPresenter.DesiredSize;
            double scale = Math.Min(this.customkeyScrollViewer.ActualWidth / size.Width, this.customkeyScrollViewer.ActualHeight / size.Height);
            // Scale must be stored before the zoom is reset, because OnZoomToFill reads it, but
            // after the zoom is rescaled, because OnUpdateZoom divides by the old Scale.
            if (this.AutoResetZoom)
            {
                this.SetValue(ScalePropertyKey, scale);
                this.OnResetZoom();
            }
            else
            {
                this.OnUpdateZoom(scale);
                this.SetValue(ScalePropertyKey, scale);
            }
            // After storing, this check fails only for a NaN scale, as when a viewport side and
            // the matching content side are both zero; the viewbox is then left unsized.
            if (scale != this.Scale)
            {
                return;
            }
            // Resizes the viewbox to the new content size times Zoom even when Zoom itself did not
            // change, since a new content size alone needs a new viewbox size.
            this.SizeOfViewbox(size, this.Zoom);
        }

        private void KeepMousePositionOnZoom(double oldZoom, double newZoom)
        {
            // Measuring with infinite space yields the content's natural size, which is the base
            // that zoom multiplies.
            this.ContentPresenter.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            Size size = this.ContentPresenter.DesiredSize;
            this.customkeyScrollViewer.BeginInit();
            // The viewbox is resized and laid out first, so its ActualWidth and ActualHeight read
            // below reflect the new zoom.
            this.SizeOfViewbox(size, newZoom);
            Point point = Mouse.GetPosition(this.customkeyScrollViewer);
            // Only axes where the zoomed content overflows the viewport are scrolled; otherwise
            // there is no offset to adjust.
            if (this.customkeyScrollViewer.ActualHeight < this.viewbox.ActualHeight)
            {
                // Scales the content coordinate under the pointer, then subtracts the pointer
                // position: offset 100, pointer Y 50 and zoom 1 to 2 give (150 * 2) / 1 - 50 =
                // 250, so content point 150, now at 300, stays at 50 in the viewport.
                double offsetY = ((this.customkeyScrollViewer.VerticalOffset + point.Y) * newZoom) / oldZoom;
                offsetY -= point.Y;
                this.customkeyScrollViewer.ScrollToVerticalOffset(offsetY);
            }
            if (this.customkeyScrollViewer.ActualWidth < this.viewbox.ActualWidth)
            {
                double offsetX = ((this.customkeyScrollViewer.HorizontalOffset + point.X) * newZoom) / oldZoom;
                offsetX -= point.X;
                this.customkeyScrollViewer.ScrollToHorizontalOffset(offsetX);
            }
            this.customkeyScrollViewer.EndInit();
        }

        private void SizeOfViewbox(Size originalSize, double scale)
        {
            this.viewbox.BeginInit();
            this.viewbox.Width = originalSize.Width * scale;
            this.viewbox.Height = originalSize.Height * scale;
            this.viewbox.EndInit();
            // UpdateLayout forces a synchronous layout pass so callers can read the new actual
            // sizes right away.
            this.viewbox.UpdateLayout();
        }

        protected virtual void OnZoomIn()
        {
            // Steps are additive, not multiplicative: with the default LargeChange of 0.1, zoom
            // 1.0 becomes 1.1, and coercion then clamps the result to Maximum.
            this.Zoom += this.LargeChange;
        }

        protected virtual void OnZoomOut()
        {
            // Zooming out from the default Minimum of 0.001 gives -0.099, which coercion raises
            // back to 0.001.
            this.Zoom -= this.LargeChange;
        }

        protected virtual void OnZoomToActual()
        {
            // A zoom of 1 sizes the viewbox to the content's natural size.
            this.Zoom = 1.0;
        }

        protected virtual void OnZoomToFill()
        {
            // Because the viewbox is the natural size times Zoom, setting Zoom to the fit factor
            // makes the content fill the viewport on its tighter axis.
            this.Zoom = this.Scale;
        }

        protected virtual void OnResetZoom()
        {
            this.UpdateZoomByMode(this.ZoomMode);
        }

        protected virtual void OnUpdateZoom(double newScale)
        {
            // Rescales the zoom by the change in fit factor so the content keeps its size relative
            // to the view. Example: zoom 2 with Scale going from 0.5 to 0.25 gives 2 * 0.25 / 0.5
            // = 1. This runs before the new Scale is stored, so this.Scale still holds the old
            // fit factor here.
            this.Zoom = (this.Zoom * newScale) / this.Scale;
        }

        protected virtual double OnCoerceZoom(double value)
        {
            // Clamps to the range Minimum to Maximum, so 1500 becomes 1000 with the default
            // bounds. Minimum is applied last, so it wins if it exceeds Maximum.
            return Math.Max(Math.Min(value, this.Maximum), this.Minimum);
        }

        protected virtual void OnZoomChanged(double oldValue, double newValue)
        {
            // Repositioning runs before listeners are told, so ZoomChanged handlers see the
            // viewbox already resized.
            this.KeepMousePositionOnZoom(oldValue, newValue);
            if (this.ZoomChanged != null)
            {
                this.ZoomChanged(this, new DependencyPropertyChangedEventArgs(ZoomViewer.ZoomProperty, oldValue, newValue));
            }
        }

        protected void UpdateZoomByMode(ZoomMode newValue)
        {
            ZoomMode zoomMode = newValue;
            // Only FillSize and ActualSize change Zoom; any other mode leaves it untouched.
            if (zoomMode != ZoomMode.FillSize)
            {
                if (zoomMode == ZoomMode.ActualSize)
                {
                    this.OnZoomToActual();
                }
            }
            else
            {
                this.OnZoomToFill();
            }
        }

        /// <summary>
        /// With no zoom modifier, the scroll viewer is given Control as its vertical scroll
        /// modifier; with Alt or Control it gets None; any other value leaves the previous setting
        /// in place.
        /// </summary>
        private void OnMouseWheelZoomKeyChanged(BraveRex.OldControls.Input.WheelZoomModifierKeys newKey)
        {
            BraveRex.OldControls.Input.WheelZoomModifierKeys wheelZoomModifierKeys = newKey;
            if (wheelZoomModifierKeys == BraveRex.OldControls.Input.WheelZoomModifierKeys.None)
            {
                this.customkeyScrollViewer.VerticalScrollModifier = ModifierKeys.Control;
            }

            switch (wheelZoomModifierKeys)
            {
                case BraveRex.OldControls.Input.WheelZoomModifierKeys.Alt:
                case BraveRex.OldControls.Input.WheelZoomModifierKeys.Control:
                    this.customkeyScrollViewer.VerticalScrollModifier = ModifierKeys.None;
                    break;

                default:
                    {
                        return;
                    }
            }
        }

        protected virtual void OnWheelZoomKeyChanged(BraveRex.OldControls.Input.WheelZoomModifierKeys oldValue, BraveRex.OldControls.Input.WheelZoomModifierKeys newValue)
        {
            this.OnMouseWheelZoomKeyChanged(newValue);
        }

        /// <summary>
        /// Changing ZoomMode applies it at once, so switching to FillSize immediately fits the
        /// content.
        /// </summary>
        protected virtual void OnZoomModeChanged(ZoomMode oldValue, ZoomMode newValue)
        {
            this.UpdateZoomByMode(newValue);
        }

        /// <summary>
        /// These coerce hooks pass their value through unchanged and the changed hooks are empty,
        /// as virtual extension points. Nothing here re-coerces Zoom when Minimum or Maximum
        /// change, so an existing Zoom outside a new range stays until Zoom is next set.
        /// </summary>
        protected virtual double OnCoerceMinimum(double value)
        {
            return value;
        }

        protected virtual void OnMinimumChanged(double oldValue, double newValue)
        {
        }

        protected virtual double OnCoerceMaximum(double value)
        {
            return value;
        }

        protected virtual void OnMaximumChanged(double oldValue, double newValue)
        {
        }

        protected virtual double OnCoerceSmallChange(double value)
        {
            return value;
        }

        protected virtual void OnSmallChangeChanged(double oldValue, double newValue)
        {
        }

        protected virtual double OnCoerceLargeChange(double value)
        {
            return value;
        }

        protected virtual void OnLargeChangeChanged(double oldValue, double newValue)
        {
        }

        /// <summary>
        /// Raised only once the presenter exists, since the static callback filters out earlier
        /// changes.
        /// </summary>
        protected virtual void OnScaleChanged(double oldValue, double newValue)
        {
            if (this.ScaleChanged != null)
            {
                this.ScaleChanged(this, new DependencyPropertyChangedEventArgs(ZoomViewer.ScaleProperty, oldValue, newValue));
            }
        }

        private static void OnZoomPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomViewer viewer = d as ZoomViewer;
            // Changes made before OnApplyTemplate assigns the presenter are stored but neither
            // reposition the view nor raise ZoomChanged.
            if ((viewer == null) || (viewer.ContentPresenter == null))
            {
                return;
            }
            viewer.OnZoomChanged((double)e.OldValue, (double)e.NewValue);
        }

        private static object CoerceZoomProperty(DependencyObject d, object value)
        {
            // Coercion is not gated on the presenter, so stored Zoom values are clamped by
            // OnCoerceZoom even before the template is applied.
            ZoomViewer viewer = d as ZoomViewer;
            if (viewer == null)
            {
                return value;
            }
            return viewer.OnCoerceZoom((double)value);
        }

        private static void OnZoomModePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomViewer viewer = d as ZoomViewer;
            if (viewer == null)
            {
                return;
            }
            viewer.OnZoomModeChanged((ZoomMode)e.OldValue, (ZoomMode)e.NewValue);
        }

        private static void OnMinimumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomViewer viewer = d as ZoomViewer;
            if (viewer == null)
            {
                return;
            }
            viewer.OnMinimumChanged((double)e.OldValue, (double)e.NewValue);
        }

        private static object CoerceMinimumProperty(DependencyObject d, object value)
        {
            ZoomViewer viewer = d as ZoomViewer;
            if (viewer == null)
            {
                return value;
            }
            return viewer.OnCoerceMinimum((double)value);
        }

        private static void OnMaximumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomViewer viewer = d as ZoomViewer;
            if (viewer == null)
            {
                return;
            }
            viewer.OnMaximumChanged((double)e.OldValue, (double)e.NewValue);
        }

        private static object CoerceMaximumProperty(DependencyObject d, object value)
        {
            ZoomViewer viewer = d as ZoomViewer;
            if (viewer == null)
            {
                return value;
            }
            return viewer.OnCoerceMaximum((double)value);
        }

        private static void OnSmallChangePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomViewer viewer = d as ZoomViewer;
            if (viewer == null)
            {
                return;
            }
            viewer.OnSmallChangeChanged((double)e.OldValue, (double)e.NewValue);
        }

        private static object CoerceSmallChangeProperty(DependencyObject d, object value)
        {
            ZoomViewer viewer = d as ZoomViewer;
            if (viewer == null)
            {
                return value;
            }
            return viewer.OnCoerceSmallChange((double)value);
        }

        private static void OnLargeChangePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomViewer viewer = d as ZoomViewer;
            if (viewer == null)
            {
                return;
            }
            viewer.OnLargeChangeChanged((double)e.OldValue, (double)e.NewValue);
        }

        private static object CoerceLargeChangeProperty(DependencyObject d, object value)
        {
            ZoomViewer viewer = d as ZoomViewer;
            if (viewer == null)
            {
                return value;
            }
            return viewer.OnCoerceLargeChange((double)value);
        }

        private static void OnScalePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomViewer viewer = d as ZoomViewer;
            if ((viewer == null) || (viewer.ContentPresenter == null))
            {
                return;
            }
            viewer.OnScaleChanged((double)e.OldValue, (double)e.NewValue);
        }

        private static void OnWheelZoomKeyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZoomViewer viewer = d as ZoomViewer;
            // Skipped until the scroll viewer is resolved; OnApplyTemplate applies the current key
            // itself at that point.
            if ((viewer == null) || (viewer.customkeyScrollViewer == null))
            {
                return;
            }
            viewer.OnWheelZoomKeyChanged((BraveRex.OldControls.Input.WheelZoomModifierKeys)e.OldValue, (BraveRex.OldControls.Input.WheelZoomModifierKeys)e.NewValue);
        }

        /// <summary>
        /// Decreases the current zoom value by the LargeChange value.
        /// </summary>
        public void ZoomOut()
        {
            this.OnZoomOut();
        }

        /// <summary>
        /// Increases the current zoom value by the LargeChange value.
        /// </summary>
        public void ZoomIn()
        {
            this.OnZoomIn();
        }

        /// <summary>
        /// Sets the Zoom property to 1.
        /// </summary>
        public void ZoomToActual()
        {
            this.OnZoomToActual();
        }

        /// <summary>
        /// Sets the Zoom property so that the entire ZoomViewer area
        /// fits inside the control. 
        /// </summary>
        public void ZoomToFill()
        {
            // Running pending layout first can raise the presenter's SizeChanged and refresh Scale
            // through UpdateScale, so the fit uses current sizes; the Home key and the fill
            // command go straight to OnZoomToFill without this step.
            this.UpdateLayout();
            this.OnZoomToFill();
        }

        /// <summary>
        /// Zooms the content in or out to fit the <see cref="ZoomMode"/> specified.
        /// </summary>
        public void ResetZoom()
        {
            // OnApplyTemplate calls this once all parts exist, so ZoomMode takes effect on first
            // display.
            this.OnResetZoom();
        }

        // Properties
        /// <summary>
        /// Specifies how often the zooming in or out is updated with respect to mouse and keyboard gestures.
        /// </summary>
        public double LargeChange
        {
            // Amount added or subtracted by each zoom step; its default is 0.1, and each value
            // passes through OnCoerceLargeChange.
            get { return (double)GetValue(LargeChangeProperty); }
            set { SetValue(LargeChangeProperty, value); }
        }

        /// <summary>Specifies the maximum zoom value to which the user can zoom in or out to.</summary>
        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        /// <summary>Represents the minimum zoom value.</summary>
        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        /// <summary>Specifies the scaling factor that is applied to the content.</summary>
        public double Scale
        {
            get
            {
                // Callers can only read Scale; only code holding ScalePropertyKey, as UpdateScale
                // does, can set it.
                return (double)GetValue(ScaleProperty);
            }
        }

        /// <summary>Determines whether the ZoomViewer's contents are automatically re-sized to scale.</summary>
        public bool AutoResetZoom
        {
            // When true, which is the default, a change in the presenter's size reapplies
            // ZoomMode; when false, Zoom is rescaled by the change in fit factor instead.
            get { return (bool)GetValue(AutoResetZoomProperty); }
            set { SetValue(AutoResetZoomProperty, value); }
        }

        /// <summary>Corresponds to the PanningMode of the scroll viewer used within the
        /// zoom viewer.</summary>
        public PanningMode PanningMode
        {
            // Forwarded to the inner scroll viewer only when OnApplyTemplate built that scroll
            // viewer in code.
            get { return (PanningMode)GetValue(PanningModeProperty); }
            set { SetValue(PanningModeProperty, value); }
        }

        /// <summary>Corresponds to the PanningRatio property of the scrollviewer
        /// template within the zoomviewer.</summary>
        public double PanningRatio
        {
            get { return (double)GetValue(PanningRatioProperty); }
            set { SetValue(PanningRatioProperty, value); }
        }

        /// <summary>Corresponds to the PanningDeceleration of the scrollviewer
        /// template within the zoom viewer.</summary>
        public double PanningDeceleration
        {
            get { return (double)GetValue(PanningDecelerationProperty); }
            set { SetValue(PanningDecelerationProperty, value); }
        }

        /// <summary>Specifies how often the viewer shoud be updated with respect to mouse and keyboard gestures
        /// along with SmallChange property.</summary>
        public double SmallChange
        {
            get { return (double)GetValue(SmallChangeProperty); }
            set { SetValue(SmallChangeProperty, value); }
        }

        public ZoomMode ZoomMode
        {
            get { return (ZoomMode)GetValue(ZoomModeProperty); }
            set { SetValue(ZoomModeProperty, value); }
        }

        public double Zoom
        {
            // Multiplier on the content's natural size: 1 is actual size, and a value equal to
            // Scale fits the viewport.
            get { return (double)GetValue(ZoomProperty); }
            set { SetValue(ZoomProperty, value); }
        }

        public BraveRex.OldControls.Input.WheelZoomModifierKeys WheelZoomKey
        {
            // Modifier that must be held for the mouse wheel to zoom; it defaults to Control.
            get { return (BraveRex.OldControls.Input.WheelZoomModifierKeys)GetValue(WheelZoomKeyProperty); }
            set { SetValue(WheelZoomKeyProperty, value); }
        }

        public static RoutedCommand ZoomInCommand
        {
            get { return zoomInCommand; }
        }

        public static RoutedCommand ZoomOutCommand
        {
            get { return zoomOutCommand; }
        }

        public static RoutedCommand ZoomToFillCommand
        {
            get { return zoomToFillCommand; }
        }

        public static RoutedCommand ZoomToActualCommand
        {
            get { return zoomToActualCommand; }
        }

        // Dependency Properties
        public static readonly DependencyProperty LargeChangeProperty = DependencyProperty.Register("LargeChange", typeof(double), typeof(ZoomViewer), new UIPropertyMetadata(0.1, new PropertyChangedCallback(ZoomViewer.OnLargeChangePropertyChanged),
                                                                                                  new CoerceValueCallback(ZoomViewer.CoerceLargeChangeProperty)));

        /// <summary>
        /// The default bounds allow zoom from 0.001 to 1000 times the natural size.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(ZoomViewer), new UIPropertyMetadata(1000.0, new PropertyChangedCallback(ZoomViewer.OnMaximumPropertyChanged), new CoerceValueCallback(ZoomViewer.CoerceMaximumProperty)));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(double), typeof(ZoomViewer), new UIPropertyMetadata(0.001, new PropertyChangedCallback(ZoomViewer.OnMinimumPropertyChanged), new CoerceValueCallback(ZoomViewer.CoerceMinimumProperty)));

        /// <summary>
        /// The key is protected so subclasses can set Scale; the public ScaleProperty below exposes
        /// it only for reading.
        /// </summary>
        protected static readonly DependencyPropertyKey ScalePropertyKey = DependencyProperty.RegisterReadOnly("Scale", typeof(double), typeof(ZoomViewer), new UIPropertyMetadata(1.0, new PropertyChangedCallback(ZoomViewer.OnScalePropertyChanged)));
        public static readonly DependencyProperty ScaleProperty = ScalePropertyKey.DependencyProperty;

        public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register("SmallChange", typeof(double), typeof(ZoomViewer), new UIPropertyMetadata(0.01, new PropertyChangedCallback(ZoomViewer.OnSmallChangePropertyChanged), new CoerceValueCallback(ZoomViewer.CoerceSmallChangeProperty)));

        public static readonly DependencyProperty AutoResetZoomProperty = DependencyProperty.Register("AutoResetZoom", typeof(bool), typeof(ZoomViewer), new UIPropertyMetadata(true));

        /// <summary>
        /// AddOwner shares the scroll viewer's property definitions and defaults, so values set
        /// here bind straight onto the inner scroll viewer.
        /// </summary>
        public static readonly DependencyProperty PanningModeProperty = ScrollViewer.PanningModeProperty.AddOwner(typeof(ZoomViewer));

        public static readonly DependencyProperty PanningRatioProperty = ScrollViewer.PanningRatioProperty.AddOwner(typeof(ZoomViewer));

        public static readonly DependencyProperty PanningDecelerationProperty = ScrollViewer.PanningDecelerationProperty.AddOwner(typeof(ZoomViewer));

        /// <summary>
        /// The default of 1 matches actual size; each set passes through CoerceZoomProperty before
        /// OnZoomPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty ZoomProperty = DependencyProperty.Register("Zoom", typeof(double), typeof(ZoomViewer), new UIPropertyMetadata(1d, new PropertyChangedCallback(ZoomViewer.OnZoomPropertyChanged), new CoerceValueCallback(ZoomViewer.CoerceZoomProperty)));

        /// <summary>
        /// ActualSize is the default mode, so ResetZoom sets Zoom to 1 unless the mode is changed.
        /// </summary>
        public static readonly DependencyProperty ZoomModeProperty = DependencyProperty.Register("ZoomMode", typeof(ZoomMode), typeof(ZoomViewer), new UIPropertyMetadata(ZoomMode.ActualSize, new PropertyChangedCallback(ZoomViewer.OnZoomModePropertyChanged)));

        public static readonly DependencyProperty WheelZoomKeyProperty = DependencyProperty.Register("WheelZoomKey", typeof(BraveRex.OldControls.Input.WheelZoomModifierKeys), typeof(ZoomViewer), new UIPropertyMetadata(BraveRex.OldControls.Input.WheelZoomModifierKeys.Control, new PropertyChangedCallback(OnWheelZoomKeyPropertyChanged)));

        /// <summary>
        /// Both events reuse DependencyPropertyChangedEventArgs carrying the old and new values.
        /// </summary>
        public event DependencyPropertyChangedEventHandler ZoomChanged;

        public event DependencyPropertyChangedEventHandler ScaleChanged;

        // Fields
        private const string PartContentPresenter = "PART_ContentPresenter";
        private const string PartCustomKeyScrollViewer = "PART_CustomKeyScrollViewer";
        private const string PartSlider = "PART_Slider";
        private const string PartViewBox = "PART_ViewBox";
        private const string PartButton = "PART_Button";
        /// <summary>
        /// Holds either the templated part or the fallback built in OnApplyTemplate; dragging, the
        /// wheel-key setup and the fit calculations all read it.
        /// </summary>
        private CustomKeyScrollViewer customkeyScrollViewer;
        private Viewbox viewbox;
        private Slider Slider;
        private Button Button;
        private ContentPresenter ContentPresenter;
        private const string ZoomInCommandName = "ZoomInCommand";
        private const string ZoomOutCommandName = "ZoomOutCommand";
        private const string ZoomToActualCommandName = "ZoomToActualCommand";
        private const string ZoomToFillCommandName = "ZoomToFillCommand";
        private const string MouseWheelUpCommandName = "MouseWheelUpCommand";
        private const string MouseWheelDownCommandName = "MouseWheelDownCommand";
        private static RoutedCommand zoomInCommand;
        private static RoutedCommand zoomOutCommand;
        private static RoutedCommand zoomToFillCommand;
        private static RoutedCommand zoomToActualCommand;
        private const double DefaultSmallChange = 0.01;
        private const double DefaultLargeChange = 0.1;
        private const double DefaultMaximum = 1000.0;
        private const double DefaultMinimum = 0.001;
        private const double DefaultZoom = 1.0;
        private const double DefaultScale = 1.0;
        /// <summary>
        /// Set by a left press and cleared on release; OnMouseMove pans only while it is true and
        /// the scroll viewer holds capture.
        /// </summary>
        private bool mouseDownForDragging;
        /// <summary>
        /// Last pointer position in scroll viewer coordinates, updated after each pan step.
        /// </summary>
        private Point previousMousePoint;
        private Point currentMousePoint;
        /// <summary>
        /// Cursor saved when a drag takes capture, put back by OnMouseUp.
        /// </summary>
        private Cursor oldCursor;
    }
}
