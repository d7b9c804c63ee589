#pragma warning disable 1591

namespace EC3.Pages {
    
    
    /// <summary>
    /// PageTubeTrussGeometry
    /// </summary>
    public partial class PageTubeTrussGeometry : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector {
        
        
        internal PageTubeTrussGeometry TubeTrussGeometry;
        
        internal System.Windows.Controls.Label lblGeometry;
        
        internal System.Windows.Controls.Border brdDraw;
        
        internal System.Windows.Controls.Label lblElementName;
        
        internal System.Windows.Controls.TextBox txtElementName;
        
        internal EC3.Controls.DrawControl PageDrawControl;
        
        internal System.Windows.Controls.ComboBox cboSitffenersType;
        
        internal System.Windows.Controls.Border rectColumn;
        
        internal System.Windows.Controls.Label lblChord;
        
        internal System.Windows.Controls.Label lblSectionChord;
        
        internal System.Windows.Controls.Label lblMaterialChord;
        
        internal System.Windows.Controls.Label lblPosChord;
        
        internal System.Windows.Controls.ComboBox cmbSectionChord;
        
        internal System.Windows.Controls.ComboBox cmbMaterialChord;
        
        internal System.Windows.Controls.ComboBox cboPosChord;
        
        internal System.Windows.Controls.Button btnChord;
        
        internal System.Windows.Controls.Border rectHorPlate;
        
        internal System.Windows.Controls.Label lblHorizontalPlate;
        
        internal System.Windows.Controls.CheckBox IsEndPlate;
        
        internal System.Windows.Controls.Label lblMaterialHorizontalPlate;
        
        internal System.Windows.Controls.ComboBox cmbMaterialHorizontalPlate;
        
        internal System.Windows.Controls.Label lbltphUnit;
        
        internal System.Windows.Controls.Label lblbphUnit;
        
        internal System.Windows.Controls.Label lbllphUnit;
        
        internal System.Windows.Controls.Label lbltph;
        
        internal System.Windows.Controls.Label lblbph;
        
        internal System.Windows.Controls.Label lbllph;
        
        internal System.Windows.Controls.ComboBox cmbtph;
        
        internal System.Windows.Controls.TextBox txtbph;
        
        internal System.Windows.Controls.TextBox txtlph;
        
        internal System.Windows.Controls.Border rectVerPlate;
        
        internal System.Windows.Controls.Label lblVerticalPlate;
        
        internal System.Windows.Controls.CheckBox IsEndPlate1;
        
        internal System.Windows.Controls.Label lblMaterialVerticalPlate;
        
        internal System.Windows.Controls.ComboBox cmbMaterialVerticalPlate;
        
        internal System.Windows.Controls.Label lbltpvUnit;
        
        internal System.Windows.Controls.Label lblbpvUnit;
        
        internal System.Windows.Controls.Label lbllpvUnit;
        
        internal System.Windows.Controls.Label lbltpv;
        
        internal System.Windows.Controls.Label lblbpv;
        
        internal System.Windows.Controls.Label lbllpv;
        
        internal System.Windows.Controls.ComboBox cmbtpv;
        
        internal System.Windows.Controls.TextBox txtbpv;
        
        internal System.Windows.Controls.TextBox txtlpv;
        
        internal System.Windows.Controls.TextBox txte0;
        
        internal System.Windows.Controls.Button btnCalculationGeometry;
        
        internal System.Windows.Controls.Button btnSectionDatabase;
        
        internal System.Windows.Controls.Button btnMaterialDatabase;
        
        internal System.Windows.Controls.Separator sprtGeomerty;
        
        private bool _contentLoaded;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Generated Code")]
        public PageTubeTrussGeometry() {
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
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

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/EC3SC;component/pages/pagetubetrussgeometry.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\Pages\PageTubeTrussGeometry.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Unable to change without breaking binary compatibility with older versions of the CC" +
            "E.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Generated Code")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.TubeTrussGeometry = ((EC3.Pages.PageTubeTrussGeometry)(target));
            this.TubeTrussGeometry.Loaded += new System.Windows.RoutedEventHandler(this.Page_Loaded);
            return;
            case 2:
            this.lblGeometry = ((System.Windows.Controls.Label)(target));
            return;
            case 3:
            this.brdDraw = ((System.Windows.Controls.Border)(target));
            return;
            case 4:
            this.lblElementName = ((System.Windows.Controls.Label)(target));
            return;
            case 5:
            this.txtElementName = ((System.Windows.Controls.TextBox)(target));
            
            #line 34 "..\..\..\..\Pages\PageTubeTrussGeometry.xaml"
            this.txtElementName.TextInput += new System.Windows.Input.TextCompositionEventHandler(this.TbElementName_TextChanged);
            
            #line default
            #line hidden
            
            #line 35 "..\..\..\..\Pages\PageTubeTrussGeometry.xaml"
            this.txtElementName.LostFocus += new System.Windows.RoutedEventHandler(this.TbElementName_LostFocus);
            
            #line default
            #line hidden
            return;
            case 6:
            this.PageDrawControl = ((EC3.Controls.DrawControl)(target));
            return;
            case 7:
            this.cboSitffenersType = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 8:
            this.rectColumn = ((System.Windows.Controls.Border)(target));
            return;
            case 9:
            this.lblChord = ((System.Windows.Controls.Label)(target));
            return;
            case 10:
            this.lblSectionChord = ((System.Windows.Controls.Label)(target));
            return;
            case 11:
            this.lblMaterialChord = ((System.Windows.Controls.Label)(target));
            return;
            case 12:
            this.lblPosChord = ((System.Windows.Controls.Label)(target));
            return;
            case 13:
            this.cmbSectionChord = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 14:
            this.cmbMaterialChord = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 15:
            this.cboPosChord = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 16:
            this.btnChord = ((System.Windows.Controls.Button)(target));
            
            #line 65 "..\..\..\..\Pages\PageTubeTrussGeometry.xaml"
            this.btnChord.Click += new System.Windows.RoutedEventHandler(this.btnChord_Click);
            
            #line default
            #line hidden
            return;
            case 17:
            this.rectHorPlate = ((System.Windows.Controls.Border)(target));
            return;
            case 18:
            this.lblHorizontalPlate = ((System.Windows.Controls.Label)(target));
            return;
            case 19:
            this.IsEndPlate = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 20:
            this.lblMaterialHorizontalPlate = ((System.Windows.Controls.Label)(target));
            return;
            case 21:
            this.cmbMaterialHorizontalPlate = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 22:
            this.lbltphUnit = ((System.Windows.Controls.Label)(target));
            return;
            case 23:
            this.lblbphUnit = ((System.Windows.Controls.Label)(target));
            return;
            case 24:
            this.lbllphUnit = ((System.Windows.Controls.Label)(target));
            return;
            case 25:
            this.lbltph = ((System.Windows.Controls.Label)(target));
            return;
            case 26:
            this.lblbph = ((System.Windows.Controls.Label)(target));
            return;
            case 27:
            this.lbllph = ((System.Windows.Controls.Label)(target));
            return;
            case 28:
            this.cmbtph = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 29:
            this.txtbph = ((System.Windows.Controls.TextBox)(target));
            return;
            case 30:
            this.txtlph = ((System.Windows.Controls.TextBox)(target));
            return;
            case 31:
            this.rectVerPlate = ((System.Windows.Controls.Border)(target));
            return;
            case 32:
            this.lblVerticalPlate = ((System.Windows.Controls.Label)(target));
            return;
            case 33:
            this.IsEndPlate1 = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 34:
            this.lblMaterialVerticalPlate = ((System.Windows.Controls.Label)(target));
            return;
            case 35:
            this.cmbMaterialVerticalPlate = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 36:
            this.lbltpvUnit = ((System.Windows.Controls.Label)(target));
            return;
            case 37:
            this.lblbpvUnit = ((System.Windows.Controls.Label)(target));
            return;
            case 38:
            this.lbllpvUnit = ((System.Windows.Controls.Label)(target));
            return;
            case 39:
            this.lbltpv = ((System.Windows.Controls.Label)(target));
            return;
            case 40:
            this.lblbpv = ((System.Windows.Controls.Label)(target));
            return;
            case 41:
            this.lbllpv = ((System.Windows.Controls.Label)(target));
            return;
            case 42:
            this.cmbtpv = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 43:
            this.txtbpv = ((System.Windows.Controls.TextBox)(target));
            return;
            case 44:
            this.txtlpv = ((System.Windows.Controls.TextBox)(target));
            return;
            case 45:
            this.txte0 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 46:
            this.btnCalculationGeometry = ((System.Windows.Controls.Button)(target));
            
            #line 143 "..\..\..\..\Pages\PageTubeTrussGeometry.xaml"
            this.btnCalculationGeometry.Click += new System.Windows.RoutedEventHandler(this.btnCalculationGeometry_Click);
            
            #line default
            #line hidden
            return;
            case 47:
            this.btnSectionDatabase = ((System.Windows.Controls.Button)(target));
            
            #line 154 "..\..\..\..\Pages\PageTubeTrussGeometry.xaml"
            this.btnSectionDatabase.Click += new System.Windows.RoutedEventHandler(this.btnSectionDatabase_Click);
            
            #line default
            #line hidden
            return;
            case 48:
            this.btnMaterialDatabase = ((System.Windows.Controls.Button)(target));
            
            #line 157 "..\..\..\..\Pages\PageTubeTrussGeometry.xaml"
            this.btnMaterialDatabase.Click += new System.Windows.RoutedEventHandler(this.btnMaterialDatabase_Click);
            
            #line default
            #line hidden
            return;
            case 49:
            this.sprtGeomerty = ((System.Windows.Controls.Separator)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
