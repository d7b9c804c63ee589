/*
 * Lets the user edit a working set of forces in data.Issue.BCFForces and keep named load cases in
 * data.Issue.BCFCases. That working set holds a name plus axial force, shear force and moment for
 * the beam, the upper part and the lower part. Add and Change copy the working set into a new
 * BCFForces object: Add appends it to the list, and Change replaces the entry at the grid's
 * selected row. Selecting a row, or removing one, copies the selected case back into the working
 * set, or clears the working set when nothing is selected. The working set and the stored cases
 * are separate objects, so editing the fields alters no stored case until Add or Change copies it
 * in.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Runtime.CompilerServices;
using EC3.Data;
namespace EC3.Pages
{
    /// <summary>
    /// Логика взаимодействия для PageBCFForces.xaml
    /// </summary>
    public partial class PageBCFForces : Page
    {
        public PageBCFForces()
        {
            this.InitializeComponent();

            // The Loaded handler sets the title again each time the page loads, so the title
            // follows the resource value at that moment as well as at construction.
            this.Title = EC3.Properties.Resources.Forces;
        }

        private void BCFForces_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = EC3.Properties.Resources.Forces;
            // Scaling is done on each load by PageUtils, with the sender cast to Page.
            PageUtils.ScalePage(sender as Page);
        }


        /// <summary>
        /// Returns the canvas owned by PageDrawControl, so code outside this page can reach the
        /// drawing.
        /// </summary>
        public System.Windows.Controls.Canvas GetViewCanvas()
        {
            return this.PageDrawControl.GetCanvas();
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other handlers, this one does not test for null, so a DataContext that is
            // not ProjectData reaches App.Calculate as null.
            ProjectData data = this.DataContext as ProjectData;
            App.Calculate(data);

        }

        private void AddLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            ProjectData data = this.DataContext as ProjectData;
            if (data == null)
                return;

            // A fresh instance is filled field by field, so the stored case shares no object with
            // the working set and later edits leave it unchanged. Any new force component must be
            // added to all four copy blocks in this page.
            BCFForces forces = new BCFForces();
            forces.Name = data.Issue.BCFForces.Name;

            forces.BeamForces.NBarForce = data.Issue.BCFForces.BeamForces.NBarForce;
            forces.BeamForces.VBarForce = data.Issue.BCFForces.BeamForces.VBarForce;
            forces.BeamForces.Moment = data.Issue.BCFForces.BeamForces.Moment;

            forces.UpForces.NBarForce = data.Issue.BCFForces.UpForces.NBarForce;
            forces.UpForces.VBarForce = data.Issue.BCFForces.UpForces.VBarForce;
            forces.UpForces.Moment = data.Issue.BCFForces.UpForces.Moment;

            forces.LowForces.NBarForce = data.Issue.BCFForces.LowForces.NBarForce;
            forces.LowForces.VBarForce = data.Issue.BCFForces.LowForces.VBarForce;
            forces.LowForces.Moment = data.Issue.BCFForces.LowForces.Moment;

            data.Issue.BCFCases.Add(forces);
        }

        private void RemoveLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            ProjectData data = this.DataContext as ProjectData;
            if (data == null)
                return;

            // The case is taken from the selector rather than the grid, and removed by reference.
            BCFForces forces = data.Issue.BCFCases.Selector.Selected;
            data.Issue.BCFCases.Remove(forces);

            // Selected is read again after Remove, so the working set is loaded from whatever the
            // selector holds after removal, never from the case just removed.
            forces = data.Issue.BCFCases.Selector.Selected;
            if (forces != null)
            {
                data.Issue.BCFForces.Name = forces.Name;

                data.Issue.BCFForces.BeamForces.NBarForce = forces.BeamForces.NBarForce;
                data.Issue.BCFForces.BeamForces.VBarForce = forces.BeamForces.VBarForce;
                data.Issue.BCFForces.BeamForces.Moment = forces.BeamForces.Moment;

                data.Issue.BCFForces.UpForces.NBarForce = forces.UpForces.NBarForce;
                data.Issue.BCFForces.UpForces.VBarForce = forces.UpForces.VBarForce;
                data.Issue.BCFForces.UpForces.Moment = forces.UpForces.Moment;

                data.Issue.BCFForces.LowForces.NBarForce = forces.LowForces.NBarForce;
                data.Issue.BCFForces.LowForces.VBarForce = forces.LowForces.VBarForce;
                data.Issue.BCFForces.LowForces.Moment = forces.LowForces.Moment;
                return;
            }

            // With no selection left, the working set is cleared: the name becomes empty and all
            // nine force values become 0.
            data.Issue.BCFForces.Name = string.Empty;

            data.Issue.BCFForces.BeamForces.NBarForce = 0;
            data.Issue.BCFForces.BeamForces.VBarForce = 0;
            data.Issue.BCFForces.BeamForces.Moment = 0;

            data.Issue.BCFForces.UpForces.NBarForce = 0;
            data.Issue.BCFForces.UpForces.VBarForce = 0;
            data.Issue.BCFForces.UpForces.Moment = 0;

            data.Issue.BCFForces.LowForces.NBarForce = 0;
            data.Issue.BCFForces.LowForces.VBarForce = 0;
            data.Issue.BCFForces.LowForces.Moment = 0;
        }

        private void LoadCasesGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ProjectData data = this.DataContext as ProjectData;
            if (data == null)
                return;

            // Each selection change overwrites the working set, so unsaved edits to the fields are
            // lost when another row is picked.
            BCFForces forces = data.Issue.BCFCases.Selector.Selected;
            if (forces != null)
            {
                data.Issue.BCFForces.Name = forces.Name;

                data.Issue.BCFForces.BeamForces.NBarForce = forces.BeamForces.NBarForce;
                data.Issue.BCFForces.BeamForces.VBarForce = forces.BeamForces.VBarForce;
                data.Issue.BCFForces.BeamForces.Moment = forces.BeamForces.Moment;

                data.Issue.BCFForces.UpForces.NBarForce = forces.UpForces.NBarForce;
                data.Issue.BCFForces.UpForces.VBarForce = forces.UpForces.VBarForce;
                data.Issue.BCFForces.UpForces.Moment = forces.UpForces.Moment;

                data.Issue.BCFForces.LowForces.NBarForce = forces.LowForces.NBarForce;
                data.Issue.BCFForces.LowForces.VBarForce = forces.LowForces.VBarForce;
                data.Issue.BCFForces.LowForces.Moment = forces.LowForces.Moment;

                return;
            }

            // Same reset as after removal: no selected case means an empty name and zero forces.
            data.Issue.BCFForces.Name = string.Empty;

            data.Issue.BCFForces.BeamForces.NBarForce = 0;
            data.Issue.BCFForces.BeamForces.VBarForce = 0;
            data.Issue.BCFForces.BeamForces.Moment = 0;

            data.Issue.BCFForces.UpForces.NBarForce = 0;
            data.Issue.BCFForces.UpForces.VBarForce = 0;
            data.Issue.BCFForces.UpForces.Moment = 0;

            data.Issue.BCFForces.LowForces.NBarForce = 0;
            data.Issue.BCFForces.LowForces.VBarForce = 0;
            data.Issue.BCFForces.LowForces.Moment = 0;
        }

        private void ChangeLoadCaseButton_Click_1(object sender, RoutedEventArgs e)
        {
            ProjectData data = this.DataContext as ProjectData;
            if (data == null)
                return;

            // As in Add, a new object is built so the updated list entry is not tied to the
            // working set.
            BCFForces forces = new BCFForces();

            forces.Name = data.Issue.BCFForces.Name;

            forces.BeamForces.NBarForce = data.Issue.BCFForces.BeamForces.NBarForce;
            forces.BeamForces.VBarForce = data.Issue.BCFForces.BeamForces.VBarForce;
            forces.BeamForces.Moment = data.Issue.BCFForces.BeamForces.Moment;

            forces.UpForces.NBarForce = data.Issue.BCFForces.UpForces.NBarForce;
            forces.UpForces.VBarForce = data.Issue.BCFForces.UpForces.VBarForce;
            forces.UpForces.Moment = data.Issue.BCFForces.UpForces.Moment;

            forces.LowForces.NBarForce = data.Issue.BCFForces.LowForces.NBarForce;
            forces.LowForces.VBarForce = data.Issue.BCFForces.LowForces.VBarForce;
            forces.LowForces.Moment = data.Issue.BCFForces.LowForces.Moment;

            // The target position comes from the grid, not from the selector. The replacement only
            // hits the intended case while the grid rows follow the order of BCFCases.
            int index = this.LoadCasesGrid.SelectedIndex;
            data.Issue.BCFCases.Update(index, forces);
        }

    }
}
