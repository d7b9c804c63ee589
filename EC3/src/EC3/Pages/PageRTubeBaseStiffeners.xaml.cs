/*
 * WPF page for stiffener input that takes its title from resources, scales itself once loaded,
 * hands out its drawing canvas and starts the project calculation when the geometry button is
 * clicked.
 */
using System.Windows;
using System.Windows.Controls;
using EC3.Data;
using EC3.Controls;

namespace EC3.Pages
{
    /// <summary>
    /// Interaction logic for PageRTubeBaseStiffeners.xaml
    /// </summary>
	public partial class PageRTubeBaseStiffeners : Page
	{
        #region public methods

        public PageRTubeBaseStiffeners()
        {
            InitializeComponent();
            Title = Properties.Resources.Stiffeners;
        }

        public System.Windows.Controls.Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }
        #endregion

        #region event handlers

        private void PageRTubeBaseStiffeners_Loaded(object sender, RoutedEventArgs e)
        {
            Title = Properties.Resources.Stiffeners;
            // The cast uses as, so a sender that is not a Page reaches ScalePage as null.
            PageUtils.ScalePage(sender as Page);
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // A DataContext that is not ProjectData is passed on as null.
            App.Calculate(DataContext as ProjectData);
        }
        #endregion
	}
}
