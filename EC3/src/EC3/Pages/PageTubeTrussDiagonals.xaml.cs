/*
 * Code-behind for a WPF page that edits the diagonals of a tube truss. On load it sets the page
 * title from the localized resources and scales the page. The calculation, material and section
 * buttons work on the ProjectData found in the page's DataContext. The three diagonal buttons
 * instead open the section manager on a section taken from App.mainProject.
 */
using System.Windows.Controls;
using BraveRex.Data;
using EC3.Data;
using BraveRex;

namespace EC3.Pages
{
    /// <summary>
    /// Logique d'interaction pour PageTubeTrussDiagonals.xaml
    /// </summary>
    public partial class PageTubeTrussDiagonals : Page
    {
        public PageTubeTrussDiagonals()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the canvas held by PageDrawControl so code outside the page can reach the drawn
        /// view.
        /// </summary>
        public System.Windows.Controls.Canvas GetViewCanvas()
        {
            return this.PageDrawControl.GetCanvas();
        }

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The title is read from the resources, so it follows the current UI culture.
            Title = EC3.Properties.Resources.Diagonals;
            PageUtils.ScalePage(sender as Page);


        }


        private void btnCalculationGeometry_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ProjectData projectData = this.DataContext as ProjectData;
            App.Calculate(projectData);
        }
        private void btnMaterialDatabase_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ProjectData projectData = this.DataContext as ProjectData;
            // The cast gives null when the DataContext is not a ProjectData, and in that case no
            // dialog opens.
            if (projectData != null)
                projectData.CallMaterialDialog();
        }

        /// <summary>
        /// Each diagonal handler reads its section from App.mainProject, not from the DataContext,
        /// so it edits the main project's truss data whatever the page is bound to.
        /// </summary>
        private void btnDiag1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.TubeTrussData.Diag1Section);
        }
        private void btnDiag2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.TubeTrussData.Diag2Section);
        }
        private void btnDiag3_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.TubeTrussData.Diag3Section);
        }
        private void btnSectionDatabase_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ProjectData projectData = this.DataContext as ProjectData;
            if (projectData != null)
                projectData.CallSectionDialog();
        }
    }
}
