/*
 * A WPF page that titles itself from the Connectors resource, hands its drawing canvas to callers,
 * runs App.Calculate on the page's ProjectData when the button is clicked, and scales itself once
 * loaded.
 */
using System.Windows;
using System.Windows.Controls;
using EC3.Data;
using EC3.Controls;

namespace EC3.Pages
{
    /// <summary>
    /// Логика взаимодействия для PageRTubeEndplateConnectors.xaml
    /// </summary>
    public partial class PageRTubeEndplateConnectors : Page
    {
        public PageRTubeEndplateConnectors()
        {
            InitializeComponent();

            this.Title = EC3.Properties.Resources.Connectors;
        }
        /// <summary>
        /// Returns the canvas owned by PageDrawControl, giving other code access to this page's
        /// drawing surface.
        /// </summary>
        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }
        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // The as cast passes null when DataContext is not a ProjectData.
            App.Calculate(DataContext as ProjectData);
        }

        private void cmbDiam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = EC3.Properties.Resources.Connectors;
            PageUtils.ScalePage(sender as Page);
        }
    }
    
}
