using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BraveRex.OldControls.Input;
using BraveRex.OldControls.Primitives;
namespace BraveRex.OldControls
{
    /// <summary>
    /// Represents a view that displays a BraveRex visualisation.
    /// </summary>
    [TemplatePart(Name = ElementZoomViewer, Type = typeof(ZoomViewer))]
    [TemplatePart(Name = ElementPanel, Type = typeof(Panel))]
    public abstract class DiagrammaticViewBase : Control, IVisualisable
    {
        #region Template parts

        /// <summary>
        /// Template part: The <see cref="ZoomViewer"/>.
        /// </summary>
        protected const string ElementZoomViewer = "PART_ZoomViewer";
        /// <summary>
        /// Template part: The visualisation panel.
        /// </summary>
        protected const string ElementPanel = "PART_Panel";

        /// <summary>
        /// The drawer currently in use.
        /// </summary>
        protected Drawer _currentDrawer;

        /// <summary>
        /// Template part
        /// </summary>
        protected ZoomViewer _zoomViewer;
        /// <summary>
        /// Template part
        /// </summary>
        protected Panel _panel;

        #endregion

        #region Dependency properties
        /// <summary>
        /// Identifies the <see cref="AnimationDuration"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AnimationDurationProperty = DependencyProperty.Register("AnimationDuration", typeof(Duration), typeof(DiagrammaticViewBase), new UIPropertyMetadata(new Duration(TimeSpan.FromSeconds(0.5))));
        /// <summary>
        /// Identifies the <see cref="WheelZoomKey"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty WheelZoomKeyProperty;
        #endregion

        static DiagrammaticViewBase()
        {
            // Shares the wheel-zoom key with ZoomViewer so one value can feed both; here the
            // default is None, which applies only on this type.
            WheelZoomKeyProperty = ZoomViewer.WheelZoomKeyProperty.AddOwner(typeof(DiagrammaticViewBase), new FrameworkPropertyMetadata(WheelZoomModifierKeys.None));
            // Makes the default template come from the style keyed to this base type, so derived
            // views share it unless they override the key.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DiagrammaticViewBase), new FrameworkPropertyMetadata(typeof(DiagrammaticViewBase)));
        }

        /// <summary>
        /// Transforms this visualisation extent to an image.
        /// </summary>
        /// <returns>An image containing the visualisation.</returns>
        public abstract ImageSource ToImage();

        /// <summary>
        /// Gets or sets the animation duration for zooming transitions.
        /// </summary>
        /// <value>
        /// The animation duration for zooming transitions.
        /// </value>
        [System.ComponentModel.Category("Appearance")]
        public Duration AnimationDuration
        {
            get { return (Duration)GetValue(AnimationDurationProperty); }
            set { SetValue(AnimationDurationProperty, value); }
        }

        /// <summary>
        /// Gets or sets the wheel zoom activation key combination.
        /// </summary>
        /// <value>
        /// The wheel zoom activation key combination.
        /// </value>
        public WheelZoomModifierKeys WheelZoomKey
        {
            get { return (WheelZoomModifierKeys)GetValue(WheelZoomKeyProperty); }
            set { SetValue(WheelZoomKeyProperty, value); }
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="System.Windows.Controls.Control.ApplyTemplate"/>.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template part is optional; a missing or wrongly typed element yields null here
            // rather than an exception.
            _zoomViewer = this.GetTemplateChild(ElementZoomViewer) as ZoomViewer;

            // Without a templated zoom viewer, one is built in code so later steps can always
            // assume _zoomViewer is set.
            if (_zoomViewer == null)
            {
                _zoomViewer = new ZoomViewer();
                // The binding path has no source set, so it resolves against the viewer's
                // DataContext rather than against this view.
                _zoomViewer.SetBinding(ZoomViewer.WheelZoomKeyProperty, new System.Windows.Data.Binding("WheelZoomKey"));
                // Only adds the viewer as a visual child; it is not measured or arranged by this
                // method.
                this.AddVisualChild(_zoomViewer);
            }

            _panel = this.GetTemplateChild(ElementPanel) as Panel;

            // A templated panel is kept as the template placed it and is not moved into the zoom
            // viewer.
            if (_panel != null)
            {
                return;
            }

            // The fallback Grid becomes the zoom viewer's content, replacing anything already
            // there, whether the viewer came from the template or from code.
            _panel = new Grid();
            _zoomViewer.Content = _panel;
        }
    }
}
