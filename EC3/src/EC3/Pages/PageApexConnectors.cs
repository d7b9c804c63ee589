/*
 * A WPF page for apex connectors: the constructor builds its XAML controls and sets the title,
 * loading sets the title again and scales the page, and the geometry button runs the app-wide
 * calculation on the page's data context. Callers draw through the canvas exposed from the
 * embedded draw control.
 */
namespace EC3.Pages
{
    /// <summary>
    /// PageApexConnectors
    /// </summary>
    public partial class PageApexConnectors : System.Windows.Controls.Page
    {
        public PageApexConnectors()
        {
            // The obfuscator's start-up call (it does nothing; see stubs/Obfuscator/Helpers.cs).
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            this.InitializeComponent();
            this.Title = EC3.Properties.Resources.Connectors;
        }

        public System.Windows.Controls.Canvas GetViewCanvas()
        {
            return this.PageDrawControl.GetCanvas();
        }

        private void cmbDiam_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
        }

        private void ApexConnectors_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Title = EC3.Properties.Resources.Connectors;
            // If the sender is not a Page, the as-cast gives null and ScalePage receives that
            // null.
            PageUtils.ScalePage(sender as System.Windows.Controls.Page);
        }

        private void btnCalculationGeometry_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // A DataContext that is not ProjectData becomes null here, and App.Calculate is called
            // with null.
            App.Calculate(this.DataContext as EC3.Data.ProjectData);
        }
    }
}
