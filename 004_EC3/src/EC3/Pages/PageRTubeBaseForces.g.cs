namespace EC3.Pages {
    
    /// <summary>
    /// PageRTubeBaseForces
    /// </summary>
    public class PageRTubeBaseForces : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector {
        
        internal EC3.Pages.PageRTubeBaseForces RTubeBaseForces;
        
        internal System.Windows.Controls.Label lblGeometry;
        
        internal System.Windows.Controls.Border brdDraw;
        
        internal EC3.Controls.DrawControl PageDrawControl;
        
        internal System.Windows.Controls.Border rectForces;
        
        internal System.Windows.Controls.Label lblName;
        
        internal System.Windows.Controls.TextBox txtName;
        
        internal System.Windows.Controls.Label lblAlongWeb;
        
        internal System.Windows.Controls.Label lblAlongFlange;
        
        internal System.Windows.Controls.Label lblNb;
        
        internal System.Windows.Controls.TextBox txtNb;
        
        internal System.Windows.Controls.Label lblNkN;
        
        internal System.Windows.Controls.Label lblMb;
        
        internal System.Windows.Controls.TextBox txtMb;
        
        internal System.Windows.Controls.Label lblMkNm;
        
        internal System.Windows.Controls.Label lblVb;
        
        internal System.Windows.Controls.TextBox txtVb;
        
        internal System.Windows.Controls.Label lblVkN;
        
        internal System.Windows.Controls.Label lblMby;
        
        internal System.Windows.Controls.TextBox txtMby;
        
        internal System.Windows.Controls.Label lblMkNmy;
        
        internal System.Windows.Controls.Label lblVby;
        
        internal System.Windows.Controls.TextBox txtVby;
        
        internal System.Windows.Controls.Label lblVkNy;
        
        internal System.Windows.Controls.Button AddLoadCaseButton;
        
        internal System.Windows.Controls.Button RemoveLoadCaseButton;
        
        internal System.Windows.Controls.Button ChangeLoadCaseButton;
        
        internal System.Windows.Controls.DataGrid LoadCasesGrid;
        
        internal System.Windows.Controls.Button btnCalculationGeometry;
        
        internal System.Windows.Controls.Separator sprtGeomerty;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// PageRTubeBaseForces
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public PageRTubeBaseForces() {
            this.InitializeComponent();
            this.Title = global::EC3.Properties.Resources.Forces;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public System.Windows.Controls.Canvas GetViewCanvas() {
            return this.PageDrawControl.GetCanvas();
        }
        
        private void btnCalculationGeometry_Click(object sender, System.Windows.RoutedEventArgs e) {
            EC3.Data.ProjectData data = (this.DataContext as EC3.Data.ProjectData);
            App.Calculate(data);
        }
        
        private void PageRTubeBaseForces_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            this.Title = global::EC3.Properties.Resources.Forces;
            PageUtils.ScalePage(sender as System.Windows.Controls.Page);
        }
        
        private void AddLoadCaseButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            EC3.Data.ProjectData data = (this.DataContext as EC3.Data.ProjectData);
            if ((data != null)) {
                EC3.Data.RTubeBaseForces forcesData = new EC3.Data.RTubeBaseForces();
                forcesData.Name = data.Issue.RTubeBaseForces.Name;
                forcesData.Forces.NBarForce = data.Issue.RTubeBaseForces.Forces.NBarForce;
                forcesData.Forces.VBarForce = data.Issue.RTubeBaseForces.Forces.VBarForce;
                forcesData.Forces.Moment = data.Issue.RTubeBaseForces.Forces.Moment;
                forcesData.Forces.VBarForceY = data.Issue.RTubeBaseForces.Forces.VBarForceY;
                forcesData.Forces.MomentY = data.Issue.RTubeBaseForces.Forces.MomentY;
                data.Issue.RTubeBaseCases.Add(forcesData);
            }
        }
        
        private void ChangeLoadCaseButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            EC3.Data.ProjectData data = (this.DataContext as EC3.Data.ProjectData);
            if ((data != null)) {
                EC3.Data.RTubeBaseForces forcesData = new EC3.Data.RTubeBaseForces();
                forcesData.Name = data.Issue.RTubeBaseForces.Name;
                forcesData.Forces.NBarForce = data.Issue.RTubeBaseForces.Forces.NBarForce;
                forcesData.Forces.VBarForce = data.Issue.RTubeBaseForces.Forces.VBarForce;
                forcesData.Forces.Moment = data.Issue.RTubeBaseForces.Forces.Moment;
                forcesData.Forces.VBarForceY = data.Issue.RTubeBaseForces.Forces.VBarForceY;
                forcesData.Forces.MomentY = data.Issue.RTubeBaseForces.Forces.MomentY;
                data.Issue.RTubeBaseCases.Update(this.LoadCasesGrid.SelectedIndex, forcesData);
            }
        }
        
        private void LoadCasesGrid_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            EC3.Data.ProjectData data = (this.DataContext as EC3.Data.ProjectData);
            if ((data == null)) {
                return;
            }
            EC3.Data.RTubeBaseForces forcesData = data.Issue.RTubeBaseCases.Selector.Selected;
            if ((forcesData != null)) {
                data.Issue.RTubeBaseForces.Name = forcesData.Name;
                data.Issue.RTubeBaseForces.Forces.NBarForce = forcesData.Forces.NBarForce;
                data.Issue.RTubeBaseForces.Forces.VBarForce = forcesData.Forces.VBarForce;
                data.Issue.RTubeBaseForces.Forces.Moment = forcesData.Forces.Moment;
                data.Issue.RTubeBaseForces.Forces.VBarForceY = forcesData.Forces.VBarForceY;
                data.Issue.RTubeBaseForces.Forces.MomentY = forcesData.Forces.MomentY;
            }
            else {
                data.Issue.RTubeBaseForces.Name = string.Empty;
                data.Issue.RTubeBaseForces.Forces.NBarForce = 0;
                data.Issue.RTubeBaseForces.Forces.VBarForce = 0;
                data.Issue.RTubeBaseForces.Forces.Moment = 0;
                data.Issue.RTubeBaseForces.Forces.VBarForceY = 0;
                data.Issue.RTubeBaseForces.Forces.MomentY = 0;
            }
        }
        
        private void RemoveLoadCaseButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            EC3.Data.ProjectData data = (this.DataContext as EC3.Data.ProjectData);
            EC3.Data.RTubeBaseForces forcesData = null;
            if ((data != null)) {
                forcesData = data.Issue.RTubeBaseCases.Selector.Selected;
                data.Issue.RTubeBaseCases.Remove(forcesData);
                forcesData = data.Issue.RTubeBaseCases.Selector.Selected;
                if ((forcesData == null)) {
                    data.Issue.RTubeBaseForces.Name = string.Empty;
                    data.Issue.RTubeBaseForces.Forces.NBarForce = 0;
                    data.Issue.RTubeBaseForces.Forces.VBarForce = 0;
                    data.Issue.RTubeBaseForces.Forces.Moment = 0;
                    data.Issue.RTubeBaseForces.Forces.VBarForceY = 0;
                    data.Issue.RTubeBaseForces.Forces.MomentY = 0;
                }
                else {
                    data.Issue.RTubeBaseForces.Name = forcesData.Name;
                    data.Issue.RTubeBaseForces.Forces.NBarForce = forcesData.Forces.NBarForce;
                    data.Issue.RTubeBaseForces.Forces.VBarForce = forcesData.Forces.VBarForce;
                    data.Issue.RTubeBaseForces.Forces.Moment = forcesData.Forces.Moment;
                    data.Issue.RTubeBaseForces.Forces.VBarForceY = forcesData.Forces.VBarForceY;
                    data.Issue.RTubeBaseForces.Forces.MomentY = forcesData.Forces.MomentY;
                }
            }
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
            System.Uri resourceLocater = new System.Uri("/EC3;component/pagerTubebaseForces.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\PageRTubeBaseForces.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.RTubeBaseForces = ((EC3.Pages.PageRTubeBaseForces)(target));
            
            #line 12 "..\..\PageRTubeBaseForces.xaml"
            this.RTubeBaseForces.Loaded += new System.Windows.RoutedEventHandler(this.PageRTubeBaseForces_Loaded);
            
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
            this.rectForces = ((System.Windows.Controls.Border)(target));
            return;
            case 6:
            this.lblName = ((System.Windows.Controls.Label)(target));
            return;
            case 7:
            this.txtName = ((System.Windows.Controls.TextBox)(target));
            return;
            case 8:
            this.lblAlongWeb = ((System.Windows.Controls.Label)(target));
            return;
            case 9:
            this.lblAlongFlange = ((System.Windows.Controls.Label)(target));
            return;
            case 10:
            this.lblNb = ((System.Windows.Controls.Label)(target));
            return;
            case 11:
            this.txtNb = ((System.Windows.Controls.TextBox)(target));
            return;
            case 12:
            this.lblNkN = ((System.Windows.Controls.Label)(target));
            return;
            case 13:
            this.lblMb = ((System.Windows.Controls.Label)(target));
            return;
            case 14:
            this.txtMb = ((System.Windows.Controls.TextBox)(target));
            return;
            case 15:
            this.lblMkNm = ((System.Windows.Controls.Label)(target));
            return;
            case 16:
            this.lblVb = ((System.Windows.Controls.Label)(target));
            return;
            case 17:
            this.txtVb = ((System.Windows.Controls.TextBox)(target));
            return;
            case 18:
            this.lblVkN = ((System.Windows.Controls.Label)(target));
            return;
            case 19:
            this.lblMby = ((System.Windows.Controls.Label)(target));
            return;
            case 20:
            this.txtMby = ((System.Windows.Controls.TextBox)(target));
            return;
            case 21:
            this.lblMkNmy = ((System.Windows.Controls.Label)(target));
            return;
            case 22:
            this.lblVby = ((System.Windows.Controls.Label)(target));
            return;
            case 23:
            this.txtVby = ((System.Windows.Controls.TextBox)(target));
            return;
            case 24:
            this.lblVkNy = ((System.Windows.Controls.Label)(target));
            return;
            case 25:
            this.AddLoadCaseButton = ((System.Windows.Controls.Button)(target));
            
            #line 202 "..\..\PageRTubeBaseForces.xaml"
            this.AddLoadCaseButton.Click += new System.Windows.RoutedEventHandler(this.AddLoadCaseButton_Click);
            
            #line default
            #line hidden
            return;
            case 26:
            this.RemoveLoadCaseButton = ((System.Windows.Controls.Button)(target));
            
            #line 204 "..\..\PageRTubeBaseForces.xaml"
            this.RemoveLoadCaseButton.Click += new System.Windows.RoutedEventHandler(this.RemoveLoadCaseButton_Click);
            
            #line default
            #line hidden
            return;
            case 27:
            this.ChangeLoadCaseButton = ((System.Windows.Controls.Button)(target));
            
            #line 205 "..\..\PageRTubeBaseForces.xaml"
            this.ChangeLoadCaseButton.Click += new System.Windows.RoutedEventHandler(this.ChangeLoadCaseButton_Click);
            
            #line default
            #line hidden
            return;
            case 28:
            this.LoadCasesGrid = ((System.Windows.Controls.DataGrid)(target));
            
            #line 207 "..\..\PageRTubeBaseForces.xaml"
            this.LoadCasesGrid.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.LoadCasesGrid_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 29:
            this.btnCalculationGeometry = ((System.Windows.Controls.Button)(target));
            
            #line 217 "..\..\PageRTubeBaseForces.xaml"
            this.btnCalculationGeometry.Click += new System.Windows.RoutedEventHandler(this.btnCalculationGeometry_Click);
            
            #line default
            #line hidden
            return;
            case 30:
            this.sprtGeomerty = ((System.Windows.Controls.Separator)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
