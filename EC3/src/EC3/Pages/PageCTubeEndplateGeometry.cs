/*
 * Code-behind for a WPF geometry page of a column tube endplate connection. The material and
 * section buttons open dialogs through the ProjectData found in the page's DataContext. The upper
 * and lower column buttons open the section manager on sections read from the global
 * App.mainProject instead. The calculate button hands the bound data to App.Calculate. Edits to
 * the element name reach App.OnElementNameChanged on focus loss or on certain typed characters.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EC3.Data;
using BraveRex.Data;
using BraveRex.Utils;

namespace EC3.Pages
{
    /// <summary>
    /// Logique d'interaction pour PageCTubeEndplateGeometry.xaml
    /// </summary>
    public partial class PageCTubeEndplateGeometry : Page
    {
        public Image img;

        /// <summary>
        /// Constructeur
        /// </summary>,
        public PageCTubeEndplateGeometry()
        {
            img = new Image();
            // Builds the XAML elements, including PageDrawControl, which GetViewCanvas needs.
            InitializeComponent();
            Title = EC3.Properties.Resources.Geometry;
        }

        /// <summary>
        /// Display the drawing
        /// </summary>
        public Canvas GetViewCanvas()
        {
            return this.PageDrawControl.GetCanvas();
        }

        /// <summary>
        /// Gestion des matériaux
        /// </summary>
        private void btnMaterialDatabase_Click(object sender, RoutedEventArgs e)
        {
            // The as cast gives null when DataContext is not a ProjectData, so the click then does
            // nothing.
            ProjectData proj_data = this.DataContext as ProjectData;
            if (proj_data != null)
                proj_data.CallMaterialDialog();
        }

        /// <summary>
        /// Gestion des sections de poteau
        /// </summary>
        private void btnSectionDatabase_Click(object sender, RoutedEventArgs e)
        {
            ProjectData proj_data = this.DataContext as ProjectData;
            if (proj_data != null)
                proj_data.CallSectionDialog();
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the dialog handlers, the cast result is passed on unchecked.
            App.Calculate(this.DataContext as ProjectData);
        }

        private void btnBeamUp_Click(object sender, RoutedEventArgs e)
        {
            // Uses the global main project, not DataContext, so it acts on that project's upper
            // column section whatever the page is bound to.
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.CTubeEndplateData.ColumnUpSection);
        }

        private void btnBeamLow_Click(object sender, RoutedEventArgs e)
        {
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.CTubeEndplateData.ColumnLowSection);
        }
        

        /// <summary>
        /// Title changed
        /// </summary>
        private void PageCOColumnCGeometry_Loaded(object sender, RoutedEventArgs e)
        {
            // Reapplied on every load, along with page scaling.
            Title = EC3.Properties.Resources.Geometry;
            PageUtils.ScalePage(sender as Page);
        }

        private void txtEditName_TextInput(object sender, TextCompositionEventArgs e)
        {
            // Only the first typed character is examined; '<', '>' or '|' forces an immediate name
            // update.
            char c = e.Text[0];
            if ((c == '<') || (c == '>') || (c == '|'))
                App.OnElementNameChanged(sender as TextBox);
        }

        private void TextBoxName_LostFocus(object sender, RoutedEventArgs e)
        {
            App.OnElementNameChanged(sender as TextBox);
        }
    }
}
