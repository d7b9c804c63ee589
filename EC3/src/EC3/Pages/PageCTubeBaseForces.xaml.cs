/*
 * Code-behind for a WPF page that edits a list of load cases, each holding a name, axial force,
 * shear force and moment. Issue.CTubeBaseForces acts as a single edit buffer, while
 * Issue.CTubeBaseCases holds the saved cases. Adding copies the buffer into a new case, changing
 * copies it over the case at the grid's selected row, and removing or selecting a case loads that
 * case back into the buffer. The list-editing handlers do nothing unless the DataContext is a
 * ProjectData.
 */
namespace EC3.Pages {
    using EC3.Data;
    using EC3.Properties;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    public partial class PageCTubeBaseForces : Page {
        public PageCTubeBaseForces() {
            InitializeComponent();
        }

        /// <summary>
        /// Gives other code access to the canvas of the page's drawing control.
        /// </summary>
        public Canvas GetViewCanvas() {
            return this.PageDrawControl.GetCanvas();
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e) {
            ProjectData projectData = this.DataContext as ProjectData;
            // Hands the whole project to App.Calculate, and nothing is read back here.
            App.Calculate(projectData);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e) {
            // The title comes from the resource strings each time the page loads.
            this.Title = EC3.Properties.Resources.Forces;
            PageUtils.ScalePage(sender as Page);
        }

        private void AddLoadCaseButton_Click(object sender, RoutedEventArgs e) {
            ProjectData projectData = this.DataContext as ProjectData;
            if (projectData == null)
                return;
            // A new object is built so the stored case is not the buffer itself. Later edits to
            // the buffer therefore leave the saved case unchanged.
            CTubeBaseForces cTubeBaseForces = new CTubeBaseForces();
            cTubeBaseForces.Name = projectData.Issue.CTubeBaseForces.Name;
            cTubeBaseForces.Forces.NBarForce = projectData.Issue.CTubeBaseForces.Forces.NBarForce;
            cTubeBaseForces.Forces.VBarForce = projectData.Issue.CTubeBaseForces.Forces.VBarForce;
            cTubeBaseForces.Forces.Moment = projectData.Issue.CTubeBaseForces.Forces.Moment;
            projectData.Issue.CTubeBaseCases.Add(cTubeBaseForces);
        }

        private void RemoveLoadCaseButton_Click(object sender, RoutedEventArgs e) {
            ProjectData projectData = this.DataContext as ProjectData;
            if (projectData == null)
                return;
            CTubeBaseForces force = projectData.Issue.CTubeBaseCases.Selector.Selected;
            // Selected is read again after Remove, and the buffer is loaded from whatever it then
            // holds.
            projectData.Issue.CTubeBaseCases.Remove(force);
            force = projectData.Issue.CTubeBaseCases.Selector.Selected;
            if (force != null) {
                projectData.Issue.CTubeBaseForces.Name = force.Name;
                projectData.Issue.CTubeBaseForces.Forces.NBarForce = force.Forces.NBarForce;
                projectData.Issue.CTubeBaseForces.Forces.VBarForce = force.Forces.VBarForce;
                projectData.Issue.CTubeBaseForces.Forces.Moment = force.Forces.Moment;
            }
            else {
                // With nothing selected, for example once the last case is removed, the buffer is
                // reset to an empty name and zero forces.
                projectData.Issue.CTubeBaseForces.Name = string.Empty;
                projectData.Issue.CTubeBaseForces.Forces.NBarForce = 0.0;
                projectData.Issue.CTubeBaseForces.Forces.VBarForce = 0.0;
                projectData.Issue.CTubeBaseForces.Forces.Moment = 0.0;
            }
        }

        private void ChangeLoadCaseButton_Click(object sender, RoutedEventArgs e) {
            ProjectData projectData = this.DataContext as ProjectData;
            if (projectData == null)
                return;
            CTubeBaseForces cTubeBaseForces = new CTubeBaseForces();
            cTubeBaseForces.Name = projectData.Issue.CTubeBaseForces.Name;
            cTubeBaseForces.Forces.NBarForce = projectData.Issue.CTubeBaseForces.Forces.NBarForce;
            cTubeBaseForces.Forces.VBarForce = projectData.Issue.CTubeBaseForces.Forces.VBarForce;
            cTubeBaseForces.Forces.Moment = projectData.Issue.CTubeBaseForces.Forces.Moment;
            // The row comes from the grid's SelectedIndex rather than the selector. WPF gives -1
            // when no row is selected, and the value goes to Update unchanged.
            int index = this.LoadCasesGrid.SelectedIndex;
            projectData.Issue.CTubeBaseCases.Update(index, cTubeBaseForces);
        }

        private void LoadCasesGrid_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            ProjectData projectData = this.DataContext as ProjectData;
            if (projectData == null)
                return;
            // The selected case is read from the collection's selector, not from the event
            // arguments, and copied field by field into the buffer.
            CTubeBaseForces cTubeBaseForces = projectData.Issue.CTubeBaseCases.Selector.Selected;
            if (cTubeBaseForces != null) {
                projectData.Issue.CTubeBaseForces.Name = cTubeBaseForces.Name;
                projectData.Issue.CTubeBaseForces.Forces.NBarForce = cTubeBaseForces.Forces.NBarForce;
                projectData.Issue.CTubeBaseForces.Forces.VBarForce = cTubeBaseForces.Forces.VBarForce;
                projectData.Issue.CTubeBaseForces.Forces.Moment = cTubeBaseForces.Forces.Moment;
            }
            else {
                projectData.Issue.CTubeBaseForces.Name = string.Empty;
                projectData.Issue.CTubeBaseForces.Forces.NBarForce = 0.0;
                projectData.Issue.CTubeBaseForces.Forces.VBarForce = 0.0;
                projectData.Issue.CTubeBaseForces.Forces.Moment = 0.0;
            }
        }
    }
}
