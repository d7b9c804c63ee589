using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using EC3.Data;
using EC3.Properties;

namespace EC3.Pages
{
    /// <summary>
    /// Interaction logic for PageBBClipConnectors.xaml
    /// </summary>
    public partial class PageBBClipConnectors : Page
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PageBBClipConnectors()
        {
            InitializeComponent();

            Title = EC3.Properties.Resources.Connectors;
        }

        /// <summary>
        /// Gets the canvas on which we will draw the joint
        /// </summary>
        /// <returns></returns>
        public Canvas GetViewCanvas()
        {
            // The joint drawing goes onto the canvas of the DrawControl declared in the XAML.
            return PageDrawControl.GetCanvas();
        }

        /// <summary>
        /// Click event on the calculation button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // The "as" cast gives null when DataContext is not a ProjectData, so App.Calculate may
            // receive null here.
            App.Calculate(DataContext as ProjectData);
        }

        /// <summary>
        /// Both diameter combo boxes, main and secondary, are wired to this handler in the XAML, so
        /// removing it breaks loading of the page.
        /// </summary>
        private void cmbDiamMa_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Sets the title and scales the page when it is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The title is set again on load, not only in the constructor, so the page shows the
            // resource text each time it is displayed.
            Title = EC3.Properties.Resources.Connectors;
            PageUtils.ScalePage(sender as Page);
        }
    }
}
