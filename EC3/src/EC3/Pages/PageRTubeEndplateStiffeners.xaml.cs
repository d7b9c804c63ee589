/*
 * Code-behind for a WPF page that takes its title from the localized Stiffeners resource, scales
 * itself once loaded, hands out the canvas of its drawing control and runs a calculation on the
 * ProjectData bound as its DataContext.
 */
using System.Windows.Controls;
using System.Windows;
using EC3.Controls;
using EC3.Data;


namespace EC3.Pages
{
    /// <summary>
    /// Interaction logic for PageRTubeEndplateStiffeners.xaml
    /// </summary>
    public partial class PageRTubeEndplateStiffeners : Page
    {

        #region Constructor

        public PageRTubeEndplateStiffeners()
        {
            InitializeComponent();
            this.Title = EC3.Properties.Resources.Stiffeners;
        }
        #endregion
        #region Methode

        public Canvas GetViewCanvas()
        {
            // Returns the canvas held by the page's drawing control.
            return PageDrawControl.GetCanvas();
        }
        #endregion

        #region Events

        private void LanguageSelection(object sender, RoutedEventArgs e)
        {


        }

        private void OpenSectionClassSelection(object sender, RoutedEventArgs e)
        {

        }

        private void fnLeftOrientationChangeEventHandler(CheckBox cb)
        {

        }

        private void SaveData(bool bForceCalc = false)
        {

        }

        private void RTubeEndplateStiffeners_Loaded(object sender, RoutedEventArgs e)
        {
            // The title is set again here, so the resource string is read once more when the page
            // loads.
            this.Title = EC3.Properties.Resources.Stiffeners;
            // The as-cast gives null if the sender is not a Page.
            PageUtils.ScalePage(sender as Page);
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // If the DataContext is not a ProjectData, the as-cast passes null to App.Calculate.
            App.Calculate(DataContext as ProjectData);
        }
        #endregion
    }
}
