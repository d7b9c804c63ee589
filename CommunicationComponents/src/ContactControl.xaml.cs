/*
 * Shows a contact page inside this control through a ServerBrowser, and only does so when the
 * settings passed in implement ICommonCommunicationSettings. When the control loads, the page
 * address comes from the settings unless a GetAddress handler returns a non-null one, and the
 * final URL is built from that address, the culture and the version. If navigation fails, the
 * browser switches to an offline contact file next to the assembly. If that file is missing, or is
 * itself the page that failed, a localized message box is shown instead.
 */
using CommonControls.Configuration;
using CommunicationComponents.Configuration.CommonCommunicationSettings;
using CommunicationComponents.Properties;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.IO;
using System.Threading;

namespace CommunicationComponents
{
    /// <summary>
    /// Interaction logic for ContactControl.xaml
    /// </summary>
    public partial class ContactControl : UserControl
    {
        public delegate String GetAddressDelegate();

        /// <summary>
        /// Kept as given; may be null or not implement ICommonCommunicationSettings, in which case
        /// the control stays empty.
        /// </summary>
        private ICommonAppSettings _settings;
        public event GetAddressDelegate GetAddress;

        public ContactControl(ICommonAppSettings _settings)
        {
            this._settings = _settings;
            // Setting this first makes InitializeComponent skip its own load, so the XAML is
            // loaded once, through the version-qualified URI below.
            this._contentLoaded = true;

            System.Reflection.AssemblyName assemblyName = this.GetType().Assembly.GetName();
            String resourceLocater = "/" + this.GetType().Name;

            // For assembly A at version V this gives "/A;vV;component/ContactControl.xaml".
            Uri resourceLocator = new Uri(String.Format("/{0};v{1};component{2}.xaml", assemblyName.Name, assemblyName.Version, resourceLocater), System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocator);
            InitializeComponent();
        }

        protected void Container_Loaded(object sender, RoutedEventArgs e)
        {
            ContainerLoadedHandler();
        }

        protected void ContainerLoadedHandler()
        {
            // Without communication settings no browser is created or added.
            if (GetCommonSettings() == null)
            {
                return;
            }

            String queryStringRandom = CommunicationComponentsHelper.QueryStringRandomizer();
            String contactLocation = GetCommonSettings().ContactAddress;

            // A handler's non-null result overrides the configured address; a null result keeps
            // the configured one.
            if (this.GetAddress != null)
            {
                String address = GetAddress();
                if (address != null)
                {
                    contactLocation = address;
                }
            }

            ServerBrowser browser = null;

            // The inline error page gets its culture, a random value and the Base64 version as
            // query parameters. Any other address is used as a format string, with {0} as the
            // parsed version and {1} as the UI culture.
            if (contactLocation.Contains("errorInlinePage.html"))
            {
                browser = new ServerBrowser(_settings,
                                            contactLocation + "?" +
                                            CommunicationComponentsHelper.GetCultureInfoQueryString() +
                                            "&clientQueryString=" + queryStringRandom +
                                            "&version=" + EncodeTo64(CommonAppSettings.ParsedVersionString(_settings.VersionInfo))
                                            );
            }
            else
            {
                browser = new ServerBrowser(_settings, String.Format(contactLocation, CommonAppSettings.ParsedVersionString(_settings.VersionInfo), CommunicationComponentsHelper.GetCurrentCultureUI().ToString()));
            }

            // Subscribed before the browser is added, so errors from its first navigation reach
            // the handler.
            browser.NavigateErrorEvent += browser_NavigateErrorEvent;
            Container.Children.Add(browser);
        }

        /// <summary>
        /// Encodes as ASCII, so any non-ASCII character becomes '?'. For example, "1.0" gives bytes
        /// 49, 46, 48 and returns "MS4w".
        /// </summary>
        public static String EncodeTo64(String toEncode)
        {
            byte[] toEncodeAsBytes
                  = System.Text.Encoding.ASCII.GetBytes(toEncode);
            string returnValue
                  = System.Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }

        private ICommonCommunicationSettings GetCommonSettings()
        {
            if ((_settings != null) && (_settings is ICommonCommunicationSettings))
            {
                return (ICommonCommunicationSettings)_settings;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// When navigation fails, the offline contact page next to the assembly is shown if it exists.
        /// Otherwise an error message is displayed.
        /// </summary>
        protected void browser_NavigateErrorEvent(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            try
            {
                if ((sender is System.Windows.Forms.WebBrowser) && (GetCommonSettings() != null))
                {
                    System.Windows.Forms.WebBrowser tempBrowser = (System.Windows.Forms.WebBrowser)sender;

                    System.Reflection.Module module = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0];
                    String queryStringRandom = CommunicationComponentsHelper.QueryStringRandomizer();
                    // Resolves the configured offline file against the folder of the executing
                    // assembly.
                    String offlineErrorPage = Path.Combine(Path.GetDirectoryName(module.Assembly.Location), GetCommonSettings().OfflineContactFile);

                    // The case-insensitive comparison with the failed URL stops the handler from
                    // navigating again to an offline page that has just failed.
                    if (!offlineErrorPage.ToLower().Equals(e.Url.ToLower()) && File.Exists(offlineErrorPage))
                    {
                        tempBrowser.Navigate(offlineErrorPage + "?" + queryStringRandom);
                        return;
                    }
                }

                // Reached when the sender is not a WinForms WebBrowser, there are no settings, or
                // the offline page is missing or already failed.
                ShowErrorMessage();
            }
            catch
            {
                ShowErrorMessage();
            }
        }

        private void ShowErrorMessage()
        {
            // A separate thread keeps the modal box from blocking the caller. It copies the UI
            // culture so the resource strings are localized the same way.
            Thread messageThread = new Thread(DisplayThreadMessage);
            messageThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            messageThread.Start();
        }

        private static void DisplayThreadMessage()
        {
            try
            {
                // Any exception while showing the box is swallowed, so a failure here cannot end
                // the process.
                MessageBox.Show(
                        Properties.Resources.ContactFormNavigateErrorMessage,
                        Properties.Resources.ContactFormNavigateErrorMessageTitle,
                        MessageBoxButton.OK,
                        MessageBoxImage.Asterisk);
            }
            catch { }
        }
    }
}
