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
    public class PageBCFConnectors : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector {
        
        
        #region Fields
        
        internal EC3.Pages.PageBCFConnectors BCFConnectors;

        
        internal System.Windows.Controls.Label lblGeometry;

        
        internal System.Windows.Controls.Border brdDraw;

        
        internal EC3.Controls.DrawControl PageDrawControl;

        
        internal System.Windows.Controls.Border rectBolts;

        
        internal System.Windows.Controls.Label lblBolts;

        
        internal System.Windows.Controls.Label lblmm2;

        
        internal System.Windows.Controls.Label lblmm3;

        
        internal System.Windows.Controls.Label lblmm4;

        
        internal System.Windows.Controls.Label lblmm5;

        
        internal System.Windows.Controls.Label lblmm6;

        
        internal System.Windows.Controls.Label lblDiam;

        
        internal System.Windows.Controls.Label lblClass;

        
        internal System.Windows.Controls.Label lblNumRows;

        
        internal System.Windows.Controls.ComboBox cmbDiam;

        
        internal System.Windows.Controls.ComboBox cmbClass;

        
        internal System.Windows.Controls.TextBox txtNumRows;

        
        internal System.Windows.Controls.Label lblDu;

        
        internal System.Windows.Controls.Label lblDl;

        
        internal System.Windows.Controls.Label lblW;

        
        internal System.Windows.Controls.TextBox txtDu;

        
        internal System.Windows.Controls.TextBox txtDl;

        
        internal System.Windows.Controls.TextBox txtW;

        
        internal System.Windows.Controls.Label lblDs;

        
        internal System.Windows.Controls.TextBox txtDs;

        
        internal System.Windows.Controls.Label lblSpace;

        
        internal System.Windows.Controls.TextBox txtSpace;

        
        internal System.Windows.Controls.Label lblmm1;

        
        internal System.Windows.Controls.Border rectWelds;

        
        internal System.Windows.Controls.Label lblWelds;

        
        internal System.Windows.Controls.Label lblmm7;

        
        internal System.Windows.Controls.Label lblmm8;

        
        internal System.Windows.Controls.Label lblmm9;

        
        internal System.Windows.Controls.Label lblmm10;

        
        internal System.Windows.Controls.Label lblAf;

        
        internal System.Windows.Controls.Label lblAw;

        
        internal System.Windows.Controls.Label lblAsu;

        
        internal System.Windows.Controls.Label lblAsl;

        
        internal System.Windows.Controls.TextBox txtAf;

        
        internal System.Windows.Controls.TextBox txtAw;

        
        internal System.Windows.Controls.TextBox txtAsu;

        
        internal System.Windows.Controls.TextBox txtAsl;

        
        internal System.Windows.Controls.Image afImage;

        
        internal System.Windows.Controls.Image awImage;

        
        internal System.Windows.Controls.Image asuImage;

        
        internal System.Windows.Controls.Image aslImage;

        
        internal System.Windows.Controls.Button btnCalculationGeometry;

        
        internal System.Windows.Controls.Separator sprtGeomerty;

        private bool _contentLoaded;
        #endregion

        /// <summary>
        /// PageBCFConnectors Constructor
        /// </summary>
        public PageBCFConnectors() {
            FunctionProfilerManager.LogFunctionStart1((Object)this, new object[] {});
            InitializeComponent();
            string pageTitle = EC3.Properties.Resources.Connectors;
            this.Title = pageTitle;
        }
        
        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }

        private void BCFConnectors_Loaded(object sender, RoutedEventArgs e) {
            string pageTitle = EC3.Properties.Resources.Connectors;
            this.Title = pageTitle;
            
            PageUtils.ScalePage(sender as Page);
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e) {
            var inputData = this.DataContext as ProjectData;
            App.Calculate(inputData);
        } 

        private void cmbDiam_SelectionChanged(object sender, SelectionChangedEventArgs e) {
        } 

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/EC3;component/pages/pagebcfconnectors.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\pages\PageBCFConnectors.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.BCFConnectors = ((EC3.Pages.PageBCFConnectors)(target));
            
            #line 12 "..\..\..\pages\PageBCFConnectors.xaml"
            this.BCFConnectors.Loaded += new System.Windows.RoutedEventHandler(this.BCFConnectors_Loaded);
            
            #line default
            #line hidden
            return;
            case 2:
            this.lblGeometry = ((System.Windows.Controls.Label)(target));
            return;
            case 3:
            this.brdDraw = ((System.Windows.Controls.Border)(target));
            return;
            case 4:
            this.PageDrawControl = ((EC3.Controls.DrawControl)(target));
            return;
            case 5:
            this.rectBolts = ((System.Windows.Controls.Border)(target));
            return;
            case 6:
            this.lblBolts = ((System.Windows.Controls.Label)(target));
            return;
            case 7:
            this.lblmm2 = ((System.Windows.Controls.Label)(target));
            return;
            case 8:
            this.lblmm3 = ((System.Windows.Controls.Label)(target));
            return;
            case 9:
            this.lblmm4 = ((System.Windows.Controls.Label)(target));
            return;
            case 10:
            this.lblmm5 = ((System.Windows.Controls.Label)(target));
            return;
            case 11:
            this.lblmm6 = ((System.Windows.Controls.Label)(target));
            return;
            case 12:
            this.lblDiam = ((System.Windows.Controls.Label)(target));
            return;
            case 13:
            this.lblClass = ((System.Windows.Controls.Label)(target));
            return;
            case 14:
            this.lblNumRows = ((System.Windows.Controls.Label)(target));
            return;
            case 15:
            this.cmbDiam = ((System.Windows.Controls.ComboBox)(target));
            
            #line 251 "..\..\..\pages\PageBCFConnectors.xaml"
            this.cmbDiam.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.cmbDiam_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 16:
            this.cmbClass = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 17:
            this.txtNumRows = ((System.Windows.Controls.TextBox)(target));
            return;
            case 18:
            this.lblDu = ((System.Windows.Controls.Label)(target));
            return;
            case 19:
            this.lblDl = ((System.Windows.Controls.Label)(target));
            return;
            case 20:
            this.lblW = ((System.Windows.Controls.Label)(target));
            return;
            case 21:
            this.txtDu = ((System.Windows.Controls.TextBox)(target));
            return;
            case 22:
            this.txtDl = ((System.Windows.Controls.TextBox)(target));
            return;
            case 23:
            this.txtW = ((System.Windows.Controls.TextBox)(target));
            return;
            case 24:
            this.lblDs = ((System.Windows.Controls.Label)(target));
            return;
            case 25:
            this.txtDs = ((System.Windows.Controls.TextBox)(target));
            return;
            case 26:
            this.lblSpace = ((System.Windows.Controls.Label)(target));
            return;
            case 27:
            this.txtSpace = ((System.Windows.Controls.TextBox)(target));
            return;
            case 28:
            this.lblmm1 = ((System.Windows.Controls.Label)(target));
            return;
            case 29:
            this.rectWelds = ((System.Windows.Controls.Border)(target));
            return;
            case 30:
            this.lblWelds = ((System.Windows.Controls.Label)(target));
            return;
            case 31:
            this.lblmm7 = ((System.Windows.Controls.Label)(target));
            return;
            case 32:
            this.lblmm8 = ((System.Windows.Controls.Label)(target));
            return;
            case 33:
            this.lblmm9 = ((System.Windows.Controls.Label)(target));
            return;
            case 34:
            this.lblmm10 = ((System.Windows.Controls.Label)(target));
            return;
            case 35:
            this.lblAf = ((System.Windows.Controls.Label)(target));
            return;
            case 36:
            this.lblAw = ((System.Windows.Controls.Label)(target));
            return;
            case 37:
            this.lblAsu = ((System.Windows.Controls.Label)(target));
            return;
            case 38:
            this.lblAsl = ((System.Windows.Controls.Label)(target));
            return;
            case 39:
            this.txtAf = ((System.Windows.Controls.TextBox)(target));
            return;
            case 40:
            this.txtAw = ((System.Windows.Controls.TextBox)(target));
            return;
            case 41:
            this.txtAsu = ((System.Windows.Controls.TextBox)(target));
            return;
            case 42:
            this.txtAsl = ((System.Windows.Controls.TextBox)(target));
            return;
            case 43:
            this.afImage = ((System.Windows.Controls.Image)(target));
            return;
            case 44:
            this.awImage = ((System.Windows.Controls.Image)(target));
            return;
            case 45:
            this.asuImage = ((System.Windows.Controls.Image)(target));
            return;
            case 46:
            this.aslImage = ((System.Windows.Controls.Image)(target));
            return;
            case 47:
            this.btnCalculationGeometry = ((System.Windows.Controls.Button)(target));
            
            #line 407 "..\..\..\pages\PageBCFConnectors.xaml"
            this.btnCalculationGeometry.Click += new System.Windows.RoutedEventHandler(this.btnCalculationGeometry_Click);
            
            #line default
            #line hidden
            return;
            case 48:
            this.sprtGeomerty = ((System.Windows.Controls.Separator)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
