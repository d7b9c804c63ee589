/*
 * WPF page for editing a geometry: it scales itself to the window, exposes its drawing canvas, and
 * passes button clicks on to project-wide dialogs and the calculation. Section dialogs read the
 * global main project, while the material dialog, the generic section dialog and the calculation
 * use the page's DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Ink;
using System.Windows.Media;
using EC3.Data;

namespace EC3.Pages
{
    /// <summary>
    /// Interaction logic for PageCTubeBaseGeometry.xaml
    /// </summary>
    public partial class PageCTubeBaseGeometry : Page
    {                

        public Image img;

        public PageCTubeBaseGeometry()
        {
            img = new Image();
            // Scaling runs again in the Loaded handler, since Loaded can fire each time the page
            // is shown.
            PageUtils.ScalePage(this);
            InitializeComponent();
            Title = Properties.Resources.Geometry;
        }

        /// <summary>
        /// Hands out the embedded drawing control's canvas so outside code can draw the geometry on
        /// it.
        /// </summary>
        public System.Windows.Controls.Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }

        #region Events

        /// <summary>
        /// When the DataContext is not a ProjectData, the cast gives null and the click does
        /// nothing.
        /// </summary>
        void btnMaterialDatabase_Click(object sender, RoutedEventArgs e)
        {
            ProjectData prh = this.DataContext as ProjectData;
            if (prh != null)
            {
                prh.CallMaterialDialog();
            }           
        }
        
        void btnSectionDatabase_Click(object sender, RoutedEventArgs e)
        {
            ProjectData prh = this.DataContext as ProjectData;
            if (prh != null)
            {
                prh.CallSectionDialog();
            }          
        }        

        /// <summary>
        /// Reads the column section from the global main project, not from this page's DataContext.
        /// </summary>
        private void btnBeam1_Click(object sender, RoutedEventArgs e)
        {
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.CTubeBaseData.ColumnSection);          
        }

        /// <summary>
        /// Opens the section manager on the main project's wedge section.
        /// </summary>
        private void OnDrawingClick(object sender, RoutedEventArgs e)
        {
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.CTubeBaseData.WedgeSection);
        }

        /// <summary>
        /// A DataContext that is not a ProjectData reaches App.Calculate as null.
        /// </summary>
        private void btnCalculation_Click(object sender, RoutedEventArgs e)
        {
            App.Calculate(this.DataContext as ProjectData);
        }

        /// <summary>
        /// The title is set again from resources on each load.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Title = Properties.Resources.Geometry;
            PageUtils.ScalePage(sender as Page);
        }

        #region EventsHandlers

        private void txtElementName_TextInput(object sender, TextCompositionEventArgs e)
        {
            if (e.Text == "\x000d") //When Enter was pressed
                App.OnElementNameChanged(sender as TextBox);
        }

        /// <summary>
        /// Committing on focus loss as well catches edits left without Enter, so Enter and then
        /// leaving the box calls the handler twice.
        /// </summary>
        private void txtElementName_LostFocus(object sender, RoutedEventArgs e)
        {
            App.OnElementNameChanged(sender as TextBox);
        }

        #endregion
          
       
        #endregion Events  
    }
}
