/*
 * Code-behind for a WPF connectors page: it titles the page from resources, exposes the drawing
 * control's canvas, runs the app calculation on the bound project data, and scales the page once
 * loaded.
 */
using EC3;
using EC3.Data;
using System.Windows;
using System.Windows.Controls;


namespace EC3.Pages {
    
    
    /// <summary>
    /// PageRTubeBaseConnectors
    /// </summary>
    public partial class PageRTubeBaseConnectors : System.Windows.Controls.Page {
        
        public PageRTubeBaseConnectors() {
            InitializeComponent();
            this.Title = EC3.Properties.Resources.Connectors;
        }
        
        public System.Windows.Controls.Canvas GetViewCanvas() {
            return PageDrawControl.GetCanvas();
        }
        
        private void btnCalculation_Click(object sender, RoutedEventArgs e) {
            // The as cast passes null, rather than throwing, when the DataContext is not a
            // ProjectData.
            App.Calculate(this.DataContext as ProjectData);
        }
        
        private void cmbDiam_SelectionChanged(object sender, SelectionChangedEventArgs e) {
        }
        
        private void PageRTubeBaseConnectors_Loaded(object sender, RoutedEventArgs e) {
            this.Title = EC3.Properties.Resources.Connectors;
            PageUtils.ScalePage(sender as Page);
        }
    }
}
