/*
 * Code-behind for the RTube endplate geometry page. Button clicks are forwarded either to the
 * ProjectData found in the page's DataContext or to static App members. Element-name edits are
 * routed to App.OnElementNameChanged.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using EC3.Controls;
using EC3.Data;
using EC3.Dialogs;
using BraveRex.Data;



namespace EC3.Pages
{
    public partial class PageRTubeEndplateGeometry : Page
    {
        public System.Windows.Controls.Image img;

        public PageRTubeEndplateGeometry()
        {
            img = new System.Windows.Controls.Image();
            PageUtils.ScalePage(this);
            InitializeComponent();
            Title = Properties.Resources.Geometry;
        }

        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }

        private void btnMaterialDatabase_Click(object sender, RoutedEventArgs e)
        {
            // If DataContext is not a ProjectData, the click does nothing.
            var projectData = this.DataContext as ProjectData;
            if (projectData != null)
            {
                projectData.CallMaterialDialog();
                return;
            }
        }

        private void btnSectionDatabase_Click(object sender, RoutedEventArgs e)
        {
            var projectData = this.DataContext as ProjectData;
            if (projectData == null)
                return;
            projectData.CallSectionDialog();
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // Passes null when DataContext is not a ProjectData.
            App.Calculate(DataContext as ProjectData);
        }

        private void btnBeamUp_Click(object sender, RoutedEventArgs e)
        {
            // Reads the section from the global App.mainProject rather than from the page's
            // DataContext, so it always targets the main project's upper column section.
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.RTubeEndplateData.ColumnUpSection);
        }

        private void btnBeamLow_Click(object sender, RoutedEventArgs e)
        {
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.RTubeEndplateData.ColumnLowSection);
        }

        private void ColBaseGeometry_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, for example after navigating back, so the title and
            // scaling are reapplied each time.
            Title = Properties.Resources.Geometry;
            PageUtils.ScalePage(sender as Page);
        }

        private void txtElementName_TextInput(object sender, TextCompositionEventArgs e)
        {
            // Only an input of exactly "$" triggers the update here. Other typing is handled when
            // focus is lost.
            if (e.Text == "$")
            {
                App.OnElementNameChanged(sender as TextBox);
            }
        }

        private void txtElementName_LostFocus(object sender, RoutedEventArgs e)
        {
            App.OnElementNameChanged(sender as TextBox);
        }


    }
}
