namespace EC3.Pages {
    
    /// <summary>
    /// PageRTubeBaseForces
    /// </summary>
    public partial class PageRTubeBaseForces : System.Windows.Controls.Page {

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

    }
}
