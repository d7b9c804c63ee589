/*
 * Code-behind for a WPF page that edits a rectangular-tube base's geometry. Its buttons open the
 * material and section dialogs, start the calculation, and open the wedge and column sections in
 * the section manager. Name text boxes commit through App.OnElementNameChanged when Enter is typed
 * or focus is lost. The material dialog, section dialog and calculation use the page's
 * DataContext, while the wedge and column buttons read App.mainProject.Data directly.
 */
using System.Windows.Controls;
using System.Windows.Input;
using EC3.Data;
using System.Windows;

namespace EC3.Pages
{
    /// <summary>
    /// Logique d'interaction pour PageRTubeBaseGeometry.xaml
    /// </summary>
    public partial class PageRTubeBaseGeometry : Page
    {
        public PageRTubeBaseGeometry()
        {
            InitializeComponent();
        }

        public Image img;

        /// <summary>
        /// Exposes the drawing control's canvas so callers outside the page can reach its drawing
        /// surface.
        /// </summary>
        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }

        private void btnMaterialDatabase_Click(object sender, RoutedEventArgs e)
        {
            // The as-cast yields null when DataContext is not a ProjectData, and the dialog is
            // then skipped.
            ProjectData mainData = DataContext as ProjectData;
            if (mainData != null)
                mainData.CallMaterialDialog();
        }

        private void btnSectionDatabase_Click(object sender, RoutedEventArgs e)
        {
            ProjectData mainData = DataContext as ProjectData;
            if (mainData != null)
                mainData.CallSectionDialog();
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            App.Calculate(DataContext as ProjectData);
        }

        private void btnWedge_Click(object sender, RoutedEventArgs e)
        {
            // Reads the global project instead of DataContext, so this acts on App.mainProject
            // whatever the page is bound to.
            ProjectData projectData = App.mainProject.Data;

            ColBaseParentData pageData = projectData.Element.RTubeBaseData;
            App.SectionManager.ShowDialog(pageData.WedgeSection);
        }

        private void btnBeam1_Click(object sender, RoutedEventArgs e)
        {
            ProjectData projectData = App.mainProject.Data;

            RTubeBaseData pageData = projectData.Element.RTubeBaseData;
            App.SectionManager.ShowDialog(pageData.ColumnSection);
        }

        private void RTubeBaseGeometry_Loaded(object sender, RoutedEventArgs e)
        {
            Title = Properties.Resources.Geometry;
            PageUtils.ScalePage(sender as Page);
        }

        private void TextBox_TextInput(object sender, TextCompositionEventArgs e)
        {
            // TextInput reports the Enter key as a carriage return, so only Enter commits the name
            // here and other typed characters pass through untouched.
            if (e.Text == "\r")
            {
                App.OnElementNameChanged(sender as TextBox);
            }
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            App.OnElementNameChanged(sender as TextBox);
        }
    }
}
