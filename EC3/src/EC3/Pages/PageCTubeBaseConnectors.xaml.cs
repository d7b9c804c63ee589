/*
 * WPF code-behind for a page titled from the Connectors resource, which hands out its drawing
 * control's canvas, scales itself when loaded and starts the project calculation from a button.
 */
using System.Windows;
using System.Windows.Controls;

namespace EC3.Pages
{
    /// <summary>
    /// PageCTubeBaseConnectors
    /// </summary>
    public partial class PageCTubeBaseConnectors : Page
    {
        public PageCTubeBaseConnectors()
        {
            InitializeComponent();
            Title = EC3.Properties.Resources.Connectors;
        }

        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }

        private void BtnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // The as cast gives null when DataContext is not ProjectData, and that null is what
            // App.Calculate receives.
            App.Calculate(DataContext as EC3.Data.ProjectData);
        }

        private void cmbDiam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The title is re-read on every load, so it takes whatever the Connectors resource
            // string is at that moment.
            Title = EC3.Properties.Resources.Connectors;
            PageUtils.ScalePage(sender as Page);
        }
    }
}
