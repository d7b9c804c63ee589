using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace BraveRex.OldControls
{
    /// <summary>
    /// A view that can render itself to an image.
    /// </summary>
    public interface IVisualisable
    {
        ImageSource ToImage();
    }

    /// <summary>
    /// What a diagrammatic view draws for one key: it tells the view when its layers must be drawn
    /// anew or were updated.
    /// </summary>
    public abstract class Drawer
    {
        public event EventHandler<LayerChangedEventArgs> LayerInvalidated;

        public event EventHandler<LayerChangedEventArgs> LayerUpdated;

        protected void OnLayerInvalidated(LayerChangedEventArgs e)
        {
            LayerInvalidated?.Invoke(this, e);
        }

        protected void OnLayerUpdated(LayerChangedEventArgs e)
        {
            LayerUpdated?.Invoke(this, e);
        }
    }

    /// <summary>
    /// The drawers of a diagrammatic view, by the key that chooses them.
    /// </summary>
    public class DrawerDictionary : Dictionary<object, Drawer>
    {
    }

    public class LayerChangedEventArgs : EventArgs
    {
    }
}
