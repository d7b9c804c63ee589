using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using BraveRex.OldControls.Primitives;

namespace BraveRex.OldControls
{
    /// <summary>
    /// Represents a view that displays a BraveRex visualisation.
    /// </summary>
    [ContentProperty("Drawers")]
    [TemplatePart(Name = ElementLayerCompositionPanel, Type = typeof(Panel))]
    public abstract class DiagrammaticView : DiagrammaticViewBase
    {
        #region Template parts

        /// <summary>
        /// Template part: The layer composition panel -- the <see cref="System.Windows.Controls.Panel"/> that arranges the composed layers.
        /// </summary>
        protected const string ElementLayerCompositionPanel = "PART_LayerCompositionPanel";

        #endregion

        #region Dependency properties

        /// <summary>
        /// Identifies the <see cref="Drawers"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DrawersProperty = DependencyProperty.Register("Drawers", typeof(DrawerDictionary), typeof(DiagrammaticView), new UIPropertyMetadata());

        /// <summary>
        /// Identifies the <see cref="CurrentDrawer"/> dependency property.
        /// </summary>
        private static readonly DependencyPropertyKey CurrentDrawerPropertyKey = DependencyProperty.RegisterReadOnly("CurrentDrawer", typeof(Drawer), typeof(DiagrammaticView), new UIPropertyMetadata());
        /// <summary>
        /// Identifies the <see cref="CurrentDrawer"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty CurrentDrawerProperty = CurrentDrawerPropertyKey.DependencyProperty;

        #endregion

        /// <summary>
        /// Gets or sets the key and drawer dictionary that holds the drawers that are available for this instance.
        /// </summary>
        /// <value>
        /// The drawers available for this instance.
        /// </value>
        [System.ComponentModel.Category("Common Properties")]
        public DrawerDictionary Drawers
        {
            get { return (DrawerDictionary)GetValue(DrawersProperty); }
            set { SetValue(DrawersProperty, value); }
        }

        /// <summary>
        /// Gets the current drawer of this instance.
        /// </summary>
        /// <value>
        /// The current drawer of this instance.
        /// </value>
        public Drawer CurrentDrawer
        {
            get { return (Drawer)GetValue(CurrentDrawerProperty); }
            private set { SetValue(CurrentDrawerPropertyKey, value); }
        }


        /// <summary>
        /// Chooses the drawer to use from the <see cref="Drawers">drawer dictionary</see> with the specified key.
        /// </summary>
        /// <param name="key">The key of the chosen drawer.</param>
        /// <returns>
        /// <c>True</c> if drawer with the specified key was found; otherwiee <c>false</c>.
        /// </returns>
        protected virtual bool ChooseDrawer(object key)
        {
            Drawer drawer = null;
            // Throws if Drawers has not been set, since the property has no default value; for an
            // ordinary dictionary, a null key also throws.
            bool drawerFound = Drawers.TryGetValue(key, out drawer);

            // When no drawer matches the key, the current drawer and its event hookups stay as
            // they were.
            if (drawerFound)
            {
                // Unhooks the previous drawer first so only one drawer at a time drives the layer
                // handlers.
                if (_currentDrawer != null)
                {
                    // A NullReferenceException raised while unsubscribing is swallowed, so
                    // unhooking never stops the switch.
                    try
                    {
                        _currentDrawer.LayerInvalidated -= LayerInvalidated;
                        _currentDrawer.LayerUpdated -= LayerUpdated;
                    }
                    catch (System.NullReferenceException) { }
                }

                // Choosing the drawer that is already current unhooks it and then hooks it again,
                // leaving it subscribed once.
                drawer.LayerInvalidated += LayerInvalidated;
                drawer.LayerUpdated += LayerUpdated;
                // The field feeds the next switch's unhooking and is also readable by the base
                // class; the read-only property below is what bindings see.
                _currentDrawer = drawer;

                // Set after the handlers are attached, so anything reacting to the change sees a
                // drawer that is already wired.
                CurrentDrawer = drawer;
            }

            return drawerFound;
        }

        /// <summary>
        /// Responds to invalidation events of the current drawer.
        /// </summary>
        /// <param name="sender">The <see cref="Drawer"/> that sent the notification.</param>
        /// <param name="e">A <see cref="LayerChangedEventArgs"/> with context about the event.</param>
        protected virtual void LayerInvalidated(object sender, LayerChangedEventArgs e) { }

        /// <summary>
        /// Responds to update events of the current drawer.
        /// </summary>
        /// <param name="sender">The <see cref="Drawer"/> that sent the notification.</param>
        /// <param name="e">A <see cref="LayerChangedEventArgs"/> with context about the event.</param>
        protected virtual void LayerUpdated(object sender, LayerChangedEventArgs e) { }
    }
}
