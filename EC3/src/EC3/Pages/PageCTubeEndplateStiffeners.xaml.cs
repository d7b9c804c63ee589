/*
 * A WPF page titled from the localized stiffeners resource that hosts a drawing control and hands
 * the page's DataContext to the app-wide calculation. The title is set in the constructor and
 * again on each load.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EC3.Data;
using System.Resources;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace EC3.Pages
{
    /// <summary>
    /// This class provides Visual representation of the stiffeners of the tube end plate.
    /// It also interacts with User and gets all input data and commands.
    /// </summary>
    public partial class PageCTubeEndplateStiffeners : Page
    {
        #region Constructors 
        public PageCTubeEndplateStiffeners()
        {
            InitializeComponent();
            this.Title = EC3.Properties.Resources.Stiffeners;
        }

        #endregion
        #region Public methods

        /// <summary>
        /// Gives callers the drawing control's canvas.
        /// </summary>
        public Canvas GetViewCanvas() { return PageDrawControl.GetCanvas(); }

        #endregion
        #region Event handlers

        private void BtnCalculate_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ChkWedge_Click(object sender, RoutedEventArgs e)
        {
        }

        private void UpdateWedgeState(CheckBox chk)
        {
        }

        private void SetEnableStateWedge(bool isEnable)
        {
        }


        private void BtnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // The "as" cast passes null when the DataContext is not a ProjectData.
            App.Calculate(DataContext as ProjectData);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Title = EC3.Properties.Resources.Stiffeners;
            // Scaling runs on every load, after the title is set.
            PageUtils.ScalePage(sender as Page);

        }
        #endregion

    }
}
