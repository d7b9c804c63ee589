using System.Windows;

namespace EC3
{
    /// <summary>
    /// The program's messages to the user about a change it has taken over (App.OnElementNameChanged
    /// calls it once the element's stored name has changed).
    /// </summary>
    internal static class ApplicationPreferences
    {
        /// <summary>
        /// Shows that the element's name was taken over, under the main window's title; as a warning
        /// when isWarning is set, else as information.
        /// </summary>
        public static void ShowInformationMessage(bool isWarning)
        {
            MessageBox.Show(EC3.Properties.Resources.All_ElementName, App.mainWindow.Title, MessageBoxButton.OK,
                isWarning ? MessageBoxImage.Warning : MessageBoxImage.Information);
        }
    }
}
