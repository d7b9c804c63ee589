/*
 * Event delegate types of the extended browser; ServerBrowser's NavigateErrorEvent uses the first.
 */
namespace CommunicationComponents
{
    public delegate void WebBrowserNavigateErrorEventHandler(object sender, WebBrowserNavigateErrorEventArgs e);

    public delegate void WebBrowserDownloadCompleteEventHandler();

    public delegate void WebBrowserRefreshEventHandler();

    /// <summary>
    /// level is passed by ref, so a handler can replace it.
    /// </summary>
    public delegate void WebBrowserRefresh2EventHandler(ref object level);
}
