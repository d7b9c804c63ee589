/*
 * Five parameterless void delegate types nested in CommunicationObject; a handler receives no
 * data, only the call.
 */
namespace CommonControls.Communication
{
	public partial class CommunicationObject
	{
		public delegate void NotifyLSaveHandler();

		public delegate void NotifyLLoadHandler();

		public delegate void NotifyLCloseHandler();

		public delegate void NotifyLSavedHandler();

		public delegate void NotifyLLoadedHandler();
	}
}
