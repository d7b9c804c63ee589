#pragma warning disable 1591

namespace EC3.Pages {

    /// <summary>
    /// PageTubeTrussGeometry
    /// </summary>
    public partial class PageTubeTrussGeometry : System.Windows.Controls.Page {

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Generated Code")]
        public PageTubeTrussGeometry() {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            this.InitializeComponent();
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Generated Code")]
        public System.Windows.Controls.Canvas GetViewCanvas() {
            return PageDrawControl.GetCanvas();
        }

        /// <summary>
        /// Page_Loaded
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Generated Code")]
        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            this.Title = global::EC3.Properties.Resources.Geometry;
            PageUtils.ScalePage((sender as System.Windows.Controls.Page));
        }
        
        /// <summary>
        /// btnCalculationGeometry_Click
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Generated Code")]
        private void btnCalculationGeometry_Click(object sender, System.Windows.RoutedEventArgs e) {
            EC3.Data.ProjectData Data = (((System.Windows.FrameworkElement)(this)).DataContext as EC3.Data.ProjectData);
            App.Calculate(Data);
        }
        
        /// <summary>
        /// btnMaterialDatabase_Click
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Generated Code")]
        private void btnMaterialDatabase_Click(object sender, System.Windows.RoutedEventArgs e) {
            EC3.Data.ProjectData Data = (((System.Windows.FrameworkElement)(this)).DataContext as EC3.Data.ProjectData);
            if ((Data != null)) {
                Data.CallMaterialDialog();
            }
        }

        /// <summary>
        /// btnSectionDatabase_Click
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Generated Code")]
        private void btnSectionDatabase_Click(object sender, System.Windows.RoutedEventArgs e) {
            EC3.Data.ProjectData Data = (((System.Windows.FrameworkElement)(this)).DataContext as EC3.Data.ProjectData);
            if ((Data != null)) {
                Data.CallSectionDialog();
            }
        }

        /// <summary>
        /// TbElementName_TextChanged
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Generated Code")]
        private void TbElementName_TextChanged(object sender, System.Windows.Input.TextCompositionEventArgs e) {
            if ((e.Text == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(19638))) {
                App.OnElementNameChanged((sender as System.Windows.Controls.TextBox));
            }
        }
        
        /// <summary>
        /// TbElementName_LostFocus
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Generated Code")]
        private void TbElementName_LostFocus(object sender, System.Windows.RoutedEventArgs e) {
            App.OnElementNameChanged((sender as System.Windows.Controls.TextBox));
        }

        /// <summary>
        /// btnChord_Click
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Generated Code")]
        private void btnChord_Click(object sender, System.Windows.RoutedEventArgs e) {
            App.SectionManager.ShowDialog(((EC3.Data.TubeTrussData)(App.mainProject.Data.Element.TubeTrussData)).ChordSection);
        }

    }
}

#pragma warning restore 1591
