/*
 * Code-behind for the Connectors WPF page. It takes its title from the localized resources and
 * scales itself when loaded. It exposes its drawing canvas to callers and passes its data context
 * to the application's calculation when the geometry button is clicked.
 */
#pragma warning disable 1591

namespace EC3.Pages {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using EC3.Controls;
    using EC3.Data;

    /// <summary>
    /// PageBCFConnectors
    /// </summary>
    public partial class PageBCFConnectors : System.Windows.Controls.Page {


        /// <summary>
        /// PageBCFConnectors Constructor
        /// </summary>
        public PageBCFConnectors() {
            // The obfuscator's start-up call (it does nothing; see stubs/Obfuscator/Helpers.cs).
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            // This must run before the drawing control is used, because it builds the XAML
            // elements that GetViewCanvas reaches.
            InitializeComponent();
            string pageTitle = EC3.Properties.Resources.Connectors;
            this.Title = pageTitle;
        }
        
        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }

        private void BCFConnectors_Loaded(object sender, RoutedEventArgs e) {
            this.Title = EC3.Properties.Resources.Connectors;
            
            // The `as` cast passes null when the sender is not a Page.
            PageUtils.ScalePage(sender as Page);
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e) {
            // The `as` cast gives null when the DataContext is not ProjectData, so App.Calculate
            // may receive null.
            App.Calculate(this.DataContext as ProjectData);
        } 

        private void cmbDiam_SelectionChanged(object sender, SelectionChangedEventArgs e) {
        } 

    }
}

#pragma warning restore 1591
