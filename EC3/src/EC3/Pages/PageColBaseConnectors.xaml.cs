using System.Windows;
using System.Windows.Controls;
using EC3.Data;
using EC3.Controls;

namespace EC3.Pages
{
    public partial class PageColBaseConnectors : Page
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageColBaseConnectors"/> class.
        /// </summary>
        public PageColBaseConnectors()
        {
            // The obfuscator's start-up call (it does nothing; see stubs/Obfuscator/Helpers.cs).
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();

            InitializeComponent();
            this.Title = EC3.Properties.Resources.Connectors;
        }

        /// <summary>
        /// Gets the view canvas.
        /// </summary>
        /// <returns>Canvas.</returns>
        public Canvas GetViewCanvas()
        {
            // Returns the canvas of the drawing control that shows the connection.
            return PageDrawControl.GetCanvas();
        }

        #region Handlers

        /// <summary>
        /// Handles the Click event of the btnCalculationGeometry control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // If the DataContext is not a ProjectData, the cast yields null and App.Calculate
            // receives null.
            App.Calculate(this.DataContext as ProjectData);
        }

        /// <summary>
        /// Handles the SelectionChanged event of the cmbDiam control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void cmbDiam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Handles the Loaded event of the ColBaseConnectors control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void ColBaseConnectors_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire each time the page re-enters the visual tree, so the title is
            // reapplied on every load, not only once in the constructor.
            this.Title = EC3.Properties.Resources.Connectors;

            // The handler is attached to the root Page, so sender is this page and the cast does
            // not yield null here.
            PageUtils.ScalePage(sender as Page);
        }

        #endregion
    }
}
