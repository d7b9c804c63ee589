using System.Windows;
using CommunicationComponents;

namespace EC3
{
    /// <summary>
    /// The licence information window that the License menu opens: it shows the licence status and
    /// the activation pages of LicenseMode (CommunicationComponents) for the program's settings.
    /// </summary>
    public class InfoWindow : Window
    {
        public InfoWindow()
        {
            LicenseMode licenseMode = new LicenseMode(CommonComponentsEC3.Configuration.Settings.Instance(), ((App)Application.Current).GetIcon());
            licenseMode.SetParentWindow(this);
            Content = licenseMode;
            Title = EC3.Properties.Resources.ApplicationTitle;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            Closed += (sender, e) => licenseMode.Dispose();
        }
    }
}
