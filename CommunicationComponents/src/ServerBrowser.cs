using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using CommonControls.Configuration;

namespace CommunicationComponents
{
    public delegate void ServerBrowserLoggerDelegate(string message);

    public delegate void ServerBrowserContentProviderDelegate(ProviderContent content);

    /// <summary>
    /// Shows a page of the program's server (contact, updates, licence) in the extended browser.
    /// The page reaches the program through window.external: it asks for or hands over a named
    /// value (ContentProvider) and writes to the log (LoggerEvent).
    /// </summary>
    public class ServerBrowser : UserControl
    {
        public event WebBrowserNavigateErrorEventHandler NavigateErrorEvent;

        public event ServerBrowserLoggerDelegate LoggerEvent;

        public event ServerBrowserContentProviderDelegate ContentProvider;

        public ServerBrowser(ICommonAppSettings settings, string address)
        {
            WebBrowserEx browser = new WebBrowserEx();
            browser.ObjectForScripting = new External(this);
            // The sender handed on is the browser, so that a handler can navigate it elsewhere.
            browser.NavigateError += (sender, e) =>
            {
                if (NavigateErrorEvent != null)
                    NavigateErrorEvent(sender, e);
            };
            Content = new WindowsFormsHost { Child = browser };
            browser.Navigate(address);
        }

        /// <summary>
        /// What the page calls as window.external.
        /// </summary>
        [ComVisible(true)]
        public class External
        {
            private readonly ServerBrowser owner;

            public External(ServerBrowser owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Hands the named value to the program, or asks for it when value is null. Returns the
            /// value that the program answers, or null when no handler made it valid.
            /// </summary>
            public string Provide(string name, string value)
            {
                ProviderContent content = new ProviderContent(name, value);
                if (owner.ContentProvider != null)
                    owner.ContentProvider(content);
                return content.Valid ? content.Value : null;
            }

            public void Log(string message)
            {
                if (owner.LoggerEvent != null)
                    owner.LoggerEvent(message);
            }
        }
    }
}
