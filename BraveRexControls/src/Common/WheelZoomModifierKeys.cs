using System.Windows.Input;

namespace BraveRex.Common
{
    /// <summary>
    /// The modifier key to hold for the mouse wheel to zoom (None: the plain wheel zooms).
    /// </summary>
    public enum WheelZoomModifierKeys
    {
        None = ModifierKeys.None,
        Alt = ModifierKeys.Alt,
        Control = ModifierKeys.Control
    }
}
