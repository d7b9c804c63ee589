namespace BraveRex.OldControls.Input
{
	/// <summary>
	/// The wheel turn a MouseWheelGesture matches (None: either way).
	/// </summary>
	public enum MouseWheelDirection
	{
		None,
		WheelUp,
		WheelDown
	}
}
