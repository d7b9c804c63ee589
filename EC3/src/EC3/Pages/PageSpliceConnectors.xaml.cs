/*
 * Builds the connectors page: sets its title from resources, exposes the canvas of its drawing
 * control, runs the project calculation on button click and scales the page once it loads.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using EC3.Data;
using EC3.Properties;

namespace EC3.Pages
{
	public partial class PageSpliceConnectors : Page
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageSpliceConnectors()
		{
            // The obfuscator's start-up call (it does nothing; see stubs/Obfuscator/Helpers.cs).
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            InitializeComponent();
            Title = EC3.Properties.Resources.Connectors;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Windows.Controls.Canvas GetViewCanvas()
        {
            // Returns the canvas held by the page's drawing control, not a new one.
            return this.PageDrawControl.GetCanvas();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // The `as` cast passes null to `Calculate` when the DataContext is not `ProjectData`.
            App.Calculate(this.DataContext as ProjectData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = EC3.Properties.Resources.Connectors;
            // Receives null if the event sender is not a `Page`.
            PageUtils.ScalePage(sender as Page);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}
	}
}
