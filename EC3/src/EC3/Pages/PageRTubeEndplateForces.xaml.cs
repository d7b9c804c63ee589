/*
 * WPF code-behind for the page where the forces on a rectangular-tube endplate joint are entered,
 * working on the ProjectData held in DataContext. The input fields edit a single record,
 * Issue.RTubeEndplateForces, with a name, a normal force, a shear force and a moment. The buttons
 * copy that record into a new load case in RTubeEndPlateCases, overwrite the case at the grid's
 * selected row, or remove the selected case. Selecting a case in the grid copies it back into the
 * editing record. Each list handler does nothing when DataContext is not a ProjectData.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EC3.Data;

namespace EC3.Pages
{
    /// <summary>
    /// Saisie des efforts de l'assemblage tube rectangulaire sur platine
    /// </summary>
    public partial class PageRTubeEndplateForces : Page
    {
        /// <summary>
        /// Saisie des efforts de l'assemblage tube rectangulaire sur platine
        /// </summary>
        public PageRTubeEndplateForces()
        {

            InitializeComponent();
            // The title is set here and set again when the page loads.
            Title = EC3.Properties.Resources.Forces;
        }


        /// <summary>
        /// Renvoi la canvas de ma page
        /// </summary>
        /// <returns></returns>
        public Canvas GetViewCanvas()
        {
            // Delegates to the drawing control so that callers can get the drawn joint without
            // reaching into the page's controls.
            return this.PageDrawControl.GetCanvas();
        }


        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // Runs the calculation on the whole project, not only on the forces shown on this
            // page.
            App.Calculate(DataContext as ProjectData);
        }


        private void ColBaseForces_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = EC3.Properties.Resources.Forces;
            var iPage = sender as Page;

            // Scales the page that raised Loaded.
            PageUtils.ScalePage(iPage);
        }


        private void AddLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            var projectData = DataContext as ProjectData;

            if (projectData != null)
            {
                // Builds a new object and copies each value, so the stored case does not take
                // later edits made to the editing record.
                var selectedForces = new RTubeEndplateForces();
                selectedForces.Name = projectData.Issue.RTubeEndplateForces.Name;
                selectedForces.Forces.NBarForce = projectData.Issue.RTubeEndplateForces.Forces.NBarForce;
                selectedForces.Forces.VBarForce = projectData.Issue.RTubeEndplateForces.Forces.VBarForce;
                selectedForces.Forces.Moment = projectData.Issue.RTubeEndplateForces.Forces.Moment;

                projectData.Issue.RTubeEndPlateCases.Add(selectedForces);
            }
        }


        private void RemoveLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            var projectData = DataContext as ProjectData;

            if (projectData != null)
            {
                // The case to remove comes from the collection's Selector, not from the grid.
                RTubeEndplateForces selectedForces = projectData.Issue.RTubeEndPlateCases.Selector.Selected;

                projectData.Issue.RTubeEndPlateCases.Remove(selectedForces);

                // After removal, the Selector is read again and the editing record is loaded from
                // the case it now points to.
                selectedForces = projectData.Issue.RTubeEndPlateCases.Selector.Selected;

                if (selectedForces != null)
                {
                    projectData.Issue.RTubeEndplateForces.Name = selectedForces.Name;
                    projectData.Issue.RTubeEndplateForces.Forces.NBarForce = selectedForces.Forces.NBarForce;
                    projectData.Issue.RTubeEndplateForces.Forces.VBarForce = selectedForces.Forces.VBarForce;
                    projectData.Issue.RTubeEndplateForces.Forces.Moment = selectedForces.Forces.Moment;
                }
                else
                {
                    // When nothing is left selected, the editing record is reset to an empty name
                    // and zero forces.
                    projectData.Issue.RTubeEndplateForces.Name = string.Empty;
                    projectData.Issue.RTubeEndplateForces.Forces.NBarForce = 0;
                    projectData.Issue.RTubeEndplateForces.Forces.VBarForce = 0;
                    projectData.Issue.RTubeEndplateForces.Forces.Moment = 0;
                }
            }
        }

        private void ChangeLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            var projectData = DataContext as ProjectData;

            if (projectData != null)
            {
                // The grid's row index is passed to Update as the position in RTubeEndPlateCases,
                // so it assumes the rows are in the same order as the collection. WPF returns -1
                // when no row is selected.
                int selectedIndex = this.LoadCasesGrid.SelectedIndex;

                // Update is given a fresh copy, so the stored case does not share the editing
                // record.
                var selectedForces = new RTubeEndplateForces();
                selectedForces.Name = projectData.Issue.RTubeEndplateForces.Name;
                selectedForces.Forces.NBarForce = projectData.Issue.RTubeEndplateForces.Forces.NBarForce;
                selectedForces.Forces.VBarForce = projectData.Issue.RTubeEndplateForces.Forces.VBarForce;
                selectedForces.Forces.Moment = projectData.Issue.RTubeEndplateForces.Forces.Moment;
                projectData.Issue.RTubeEndPlateCases.Update(selectedIndex, selectedForces);
            }
        }

        private void LoadCasesGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var projectData = DataContext as ProjectData;
            if (projectData != null)
            {
                // The case is read from the collection's Selector rather than from the event
                // arguments.
                RTubeEndplateForces selectedForces = projectData.Issue.RTubeEndPlateCases.Selector.Selected;
                if (selectedForces != null)
                {
                    projectData.Issue.RTubeEndplateForces.Name = selectedForces.Name;
                    projectData.Issue.RTubeEndplateForces.Forces.NBarForce = selectedForces.Forces.NBarForce;
                    projectData.Issue.RTubeEndplateForces.Forces.VBarForce = selectedForces.Forces.VBarForce;
                    projectData.Issue.RTubeEndplateForces.Forces.Moment = selectedForces.Forces.Moment;

                }
                else
                {
                    // With no selected case, for example after the last case is removed, the input
                    // fields are cleared to an empty name and zero forces.
                    projectData.Issue.RTubeEndplateForces.Name = string.Empty;
                    projectData.Issue.RTubeEndplateForces.Forces.NBarForce = 0;
                    projectData.Issue.RTubeEndplateForces.Forces.VBarForce = 0;
                    projectData.Issue.RTubeEndplateForces.Forces.Moment = 0;
                }
            }
        }

    }


}
