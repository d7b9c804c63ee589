using System.Windows.Input;

namespace BraveRex.OldControls.Input
{
	/// <summary>
	/// The modifier key to hold for the mouse wheel to zoom (None: the plain wheel zooms); the
	/// values are those of ModifierKeys.
	/// </summary>
	public enum WheelZoomModifierKeys
	{
		None = ModifierKeys.None,
		Alt = ModifierKeys.Alt,
		Control = ModifierKeys.Control
	}
}
