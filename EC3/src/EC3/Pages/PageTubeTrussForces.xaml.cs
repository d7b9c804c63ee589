/*
 * Keeps a list of tube truss load cases for the ProjectData bound as DataContext, using the
 * project's single Issue.TubeTrussForces object as an edit buffer. The add and update handlers
 * copy the buffer field by field into a fresh TubeTrussForces. They then append it to
 * Issue.TubeTrussCases or replace the entry at the grid's selected row. Selecting or removing a
 * case copies the case held by the collection's Selector back into the buffer, or resets the
 * buffer to an empty name and zero forces when nothing is selected. The load-case handlers do
 * nothing when DataContext is not a ProjectData.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using EC3.Data;
using System.Windows;

namespace EC3.Pages
{
    /// <summary>
    /// Interaction logic for PageTubeTrussForces.xaml
    /// </summary>
    public partial class PageTubeTrussForces : Page
    {
        #region Constructors

        public PageTubeTrussForces()
        {
            InitializeComponent();
        }

        #endregion

        #region public functions

        /// <summary>
        /// Gives callers the drawing surface owned by PageDrawControl, so they can render into or
        /// read from the same canvas this page shows.
        /// </summary>
        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }

        #endregion

        #region General events

        /// <summary>
        /// The title is read from the localized resources each time the page loads, and scaling is
        /// applied to the page that raised the event.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Title = Properties.Resources.Forces;
            PageUtils.ScalePage(sender as Page);
        }

        /// <summary>
        /// The cast result is passed on as is, so App.Calculate receives null when DataContext is
        /// not a ProjectData.
        /// </summary>
        private void ButtonCalculate_Click(object sender, RoutedEventArgs e)
        {
            App.Calculate(DataContext as ProjectData);
        }

        #endregion

        #region Tube Truss load cases

        /// <summary>
        /// Appends the values currently in the edit buffer as a new load case.
        /// </summary>
        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            ProjectData project = DataContext as ProjectData;
            // A new object is filled instead of adding the buffer itself. If the buffer were
            // stored, later edits would also change the stored case, and every added case would be
            // the same object.
            TubeTrussForces currentForces = new TubeTrussForces();

            if (project != null)
            {
                // Chords carry normal force, shear force and moment, while the diagonals carry
                // normal force and moment in every copy made by this page.
                currentForces.Name = project.Issue.TubeTrussForces.Name;
                currentForces.Chord1Forces.NBarForce = project.Issue.TubeTrussForces.Chord1Forces.NBarForce;
                currentForces.Chord1Forces.VBarForce = project.Issue.TubeTrussForces.Chord1Forces.VBarForce;
                currentForces.Chord1Forces.Moment = project.Issue.TubeTrussForces.Chord1Forces.Moment;
                currentForces.Chord2Forces.NBarForce = project.Issue.TubeTrussForces.Chord2Forces.NBarForce;
                currentForces.Chord2Forces.VBarForce = project.Issue.TubeTrussForces.Chord2Forces.VBarForce;
                currentForces.Chord2Forces.Moment = project.Issue.TubeTrussForces.Chord2Forces.Moment;
                currentForces.Diag1Forces.NBarForce = project.Issue.TubeTrussForces.Diag1Forces.NBarForce;
                currentForces.Diag1Forces.Moment = project.Issue.TubeTrussForces.Diag1Forces.Moment;
                currentForces.Diag2Forces.NBarForce = project.Issue.TubeTrussForces.Diag2Forces.NBarForce;
                currentForces.Diag2Forces.Moment = project.Issue.TubeTrussForces.Diag2Forces.Moment;
                currentForces.Diag3Forces.NBarForce = project.Issue.TubeTrussForces.Diag3Forces.NBarForce;
                currentForces.Diag3Forces.Moment = project.Issue.TubeTrussForces.Diag3Forces.Moment;

                // Whether Add also moves the Selector to the new case is decided by the
                // collection.
                project.Issue.TubeTrussCases.Add(currentForces);
            }
        }

        /// <summary>
        /// Overwrites the case at the grid's selected row with a fresh copy of the edit buffer.
        /// </summary>
        private void btnCalculationGeometry_Click_2(object sender, RoutedEventArgs e)
        {
            ProjectData project = DataContext as ProjectData;
            int index;

            if (project != null)
            {
                // As in the add handler, a separate object is built so the stored case does not
                // share the buffer.
                TubeTrussForces value = new TubeTrussForces();

                value.Name = project.Issue.TubeTrussForces.Name;
                value.Chord1Forces.NBarForce = project.Issue.TubeTrussForces.Chord1Forces.NBarForce;
                value.Chord1Forces.VBarForce = project.Issue.TubeTrussForces.Chord1Forces.VBarForce;
                value.Chord1Forces.Moment = project.Issue.TubeTrussForces.Chord1Forces.Moment;
                value.Chord2Forces.NBarForce = project.Issue.TubeTrussForces.Chord2Forces.NBarForce;
                value.Chord2Forces.VBarForce = project.Issue.TubeTrussForces.Chord2Forces.VBarForce;
                value.Chord2Forces.Moment = project.Issue.TubeTrussForces.Chord2Forces.Moment;
                value.Diag1Forces.NBarForce = project.Issue.TubeTrussForces.Diag1Forces.NBarForce;
                value.Diag1Forces.Moment = project.Issue.TubeTrussForces.Diag1Forces.Moment;
                value.Diag2Forces.NBarForce = project.Issue.TubeTrussForces.Diag2Forces.NBarForce;
                value.Diag2Forces.Moment = project.Issue.TubeTrussForces.Diag2Forces.Moment;
                value.Diag3Forces.NBarForce = project.Issue.TubeTrussForces.Diag3Forces.NBarForce;
                value.Diag3Forces.Moment = project.Issue.TubeTrussForces.Diag3Forces.Moment;
             
                // The grid's row position is used as the position in TubeTrussCases, so the grid
                // must list the cases in the collection's order. With no row selected, WPF reports
                // -1, and that value is passed to Update as it is.
                index = LoadCasesGrid.SelectedIndex;
              
                project.Issue.TubeTrussCases.Update(index, value);
                
            }
        }

        /// <summary>
        /// Runs when the grid selection changes and loads the selected case into the edit buffer so
        /// its values can be edited.
        /// </summary>
        private void btnCalculationGeometry_Click_4(object sender, SelectionChangedEventArgs e)
        {
            ProjectData project = DataContext as ProjectData;
            TubeTrussForces selected;

            if (project != null)
            {
                // The selection is read from the collection's Selector rather than from the event
                // arguments, so the buffer follows whatever the Selector holds.
                selected = project.Issue.TubeTrussCases.Selector.Selected;
                if (selected != null)
                {
                    // Values are copied into the existing buffer rather than replacing it, so
                    // bindings to the buffer object stay attached and the stored case is not
                    // edited directly.
                    project.Issue.TubeTrussForces.Name = selected.Name;
                    project.Issue.TubeTrussForces.Chord1Forces.NBarForce = selected.Chord1Forces.NBarForce;
                    project.Issue.TubeTrussForces.Chord1Forces.VBarForce = selected.Chord1Forces.VBarForce;
                    project.Issue.TubeTrussForces.Chord1Forces.Moment = selected.Chord1Forces.Moment;
                    project.Issue.TubeTrussForces.Chord2Forces.NBarForce = selected.Chord2Forces.NBarForce;
                    project.Issue.TubeTrussForces.Chord2Forces.VBarForce = selected.Chord2Forces.VBarForce;
                    project.Issue.TubeTrussForces.Chord2Forces.Moment = selected.Chord2Forces.Moment;
                    project.Issue.TubeTrussForces.Diag1Forces.NBarForce = selected.Diag1Forces.NBarForce;
                    project.Issue.TubeTrussForces.Diag1Forces.Moment = selected.Diag1Forces.Moment;
                    project.Issue.TubeTrussForces.Diag2Forces.NBarForce = selected.Diag2Forces.NBarForce;
                    project.Issue.TubeTrussForces.Diag2Forces.Moment = selected.Diag2Forces.Moment;
                    project.Issue.TubeTrussForces.Diag3Forces.NBarForce = selected.Diag3Forces.NBarForce;
                    project.Issue.TubeTrussForces.Diag3Forces.Moment = selected.Diag3Forces.Moment;
                }
                else
                {

                    // With no selection, the buffer is cleared to an empty name and zeros, so
                    // stale values from a previous case are not left in the editor.
                    project.Issue.TubeTrussForces.Name = string.Empty;

                    project.Issue.TubeTrussForces.Chord1Forces.NBarForce = 0;
                    project.Issue.TubeTrussForces.Chord1Forces.VBarForce = 0;
                    project.Issue.TubeTrussForces.Chord1Forces.Moment = 0;
                    project.Issue.TubeTrussForces.Chord2Forces.NBarForce = 0;
                    project.Issue.TubeTrussForces.Chord2Forces.VBarForce = 0;
                    project.Issue.TubeTrussForces.Chord2Forces.Moment = 0;
                    project.Issue.TubeTrussForces.Diag1Forces.NBarForce = 0;
                    project.Issue.TubeTrussForces.Diag1Forces.Moment = 0;
                    project.Issue.TubeTrussForces.Diag2Forces.NBarForce = 0;
                    project.Issue.TubeTrussForces.Diag2Forces.Moment = 0;
                    project.Issue.TubeTrussForces.Diag3Forces.NBarForce = 0;
                    project.Issue.TubeTrussForces.Diag3Forces.Moment = 0;
                }
            }
        }

        /// <summary>
        /// Removes the selected case and then reloads the edit buffer from whatever the Selector
        /// points to afterwards.
        /// </summary>
        private void RemoveLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            ProjectData project = DataContext as ProjectData;
            TubeTrussForces selected;


            if (project != null)
            {
                // This may be null when nothing is selected; it is passed to Remove without a
                // check.
                selected = project.Issue.TubeTrussCases.Selector.Selected;
                project.Issue.TubeTrussCases.Remove(selected);

                // The Selector is read again after Remove, because the removed case can no longer
                // be the one shown. The buffer is loaded from the new selection, or cleared below
                // if none remains.
                selected = project.Issue.TubeTrussCases.Selector.Selected;
                if (selected != null)
                {
                    // The same field-by-field copy is used as in the selection handler, keeping
                    // the buffer a separate object from the stored case.
                    project.Issue.TubeTrussForces.Name = selected.Name;
                    project.Issue.TubeTrussForces.Chord1Forces.NBarForce = selected.Chord1Forces.NBarForce;
                    project.Issue.TubeTrussForces.Chord1Forces.VBarForce = selected.Chord1Forces.VBarForce;
                    project.Issue.TubeTrussForces.Chord1Forces.Moment = selected.Chord1Forces.Moment;
                    project.Issue.TubeTrussForces.Chord2Forces.NBarForce = selected.Chord2Forces.NBarForce;
                    project.Issue.TubeTrussForces.Chord2Forces.VBarForce = selected.Chord2Forces.VBarForce;
                    project.Issue.TubeTrussForces.Chord2Forces.Moment = selected.Chord2Forces.Moment;
                    project.Issue.TubeTrussForces.Diag1Forces.NBarForce = selected.Diag1Forces.NBarForce;
                    project.Issue.TubeTrussForces.Diag1Forces.Moment = selected.Diag1Forces.Moment;
                    project.Issue.TubeTrussForces.Diag2Forces.NBarForce = selected.Diag2Forces.NBarForce;
                    project.Issue.TubeTrussForces.Diag2Forces.Moment = selected.Diag2Forces.Moment;
                    project.Issue.TubeTrussForces.Diag3Forces.NBarForce = selected.Diag3Forces.NBarForce;
                    project.Issue.TubeTrussForces.Diag3Forces.Moment = selected.Diag3Forces.Moment;
                }
                else
                {
                    // Once the last case is removed or nothing is selected, the buffer is reset so
                    // the editor shows an empty name and zero forces.
                    project.Issue.TubeTrussForces.Name = string.Empty;

                    project.Issue.TubeTrussForces.Chord1Forces.NBarForce = 0;
                    project.Issue.TubeTrussForces.Chord1Forces.VBarForce = 0;
                    project.Issue.TubeTrussForces.Chord1Forces.Moment = 0;
                    project.Issue.TubeTrussForces.Chord2Forces.NBarForce = 0;
                    project.Issue.TubeTrussForces.Chord2Forces.VBarForce = 0;
                    project.Issue.TubeTrussForces.Chord2Forces.Moment = 0;
                    project.Issue.TubeTrussForces.Diag1Forces.NBarForce = 0;
                    project.Issue.TubeTrussForces.Diag1Forces.Moment = 0;
                    project.Issue.TubeTrussForces.Diag2Forces.NBarForce = 0;
                    project.Issue.TubeTrussForces.Diag2Forces.Moment = 0;
                    project.Issue.TubeTrussForces.Diag3Forces.NBarForce = 0;
                    project.Issue.TubeTrussForces.Diag3Forces.Moment = 0;
                }
            }
        }


        #endregion

      
   }
}
