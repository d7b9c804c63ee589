/*
 * Code-behind for the connector calculation page: it titles the page from resources, hands out the
 * canvas held by PageDrawControl, runs the calculation on the page's project data on button click,
 * and rescales the page when it loads.
 */
using System.Windows.Controls;

namespace EC3.Pages
{
    /// <summary>
    /// Calculation page for tube endplate connectors.
    /// </summary>
    public partial class PageCTubeEndplateConnectors : Page
    {
		/// <summary>
		/// Constructor.
		/// </summary>
        public PageCTubeEndplateConnectors()
        {
            InitializeComponent();

		    this.Title = Properties.Resources.Connectors;
        }

        /// <summary>
        /// Returns the canvas for the drawing.
        /// </summary>
        /// <returns>Drawing Canvas</returns>
        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }

		#region Event Handler
 	    private void BtnCalculationGeometryClick(object sender, System.Windows.RoutedEventArgs e)
 	    {
            // A DataContext that is not ProjectData reaches App.Calculate as null, because of the
            // as cast.
            App.Calculate(DataContext as EC3.Data.ProjectData);
 	    }

		private void ComboBoxDiamSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void ColBaseConnectorsLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Title = Properties.Resources.Connectors;
            // The as cast passes null to ScalePage when the raising element is not a Page.
            PageUtils.ScalePage(sender as Page);
        }
        #endregion
    }
}
