// Stand-in for the About dialog of the shared utilities library (BIMCommonUtils) that the About
// menu of EC3 opens: a window that shows the program's title and version.
using System.Windows;
using System.Windows.Controls;

namespace BIMCommonUtils.About
{
    public class AboutDialog : Window
    {
        public AboutDialog(string title, string version, string cultureName)
        {
            Title = title;
            Content = new TextBlock { Text = title + " " + version, Margin = new Thickness(20) };
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }
    }
}
