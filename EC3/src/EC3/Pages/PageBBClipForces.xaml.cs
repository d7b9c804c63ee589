/*
 * Code-behind for a forces page that keeps one editable set of forces, data.Issue.BBClipForces,
 * alongside a list of stored load cases, data.Issue.BBClipCases, both reached through the page's
 * ProjectData DataContext. The add and change buttons copy the editable set into the list, as a
 * new entry or over the entry selected in the grid. Removing a case and changing the selection
 * both copy the selected case back into the editable set, or clear it when nothing is selected.
 * Each handler does nothing when the DataContext is not a ProjectData.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EC3.Controls;
using EC3.Data;

namespace EC3.Pages
{
    public partial class PageBBClipForces
    {
        /// <summary>
        /// Exposes the drawing canvas of the page's PageDrawControl to code outside the page.
        /// </summary>
        public Canvas GetViewCanvas()
        {
            return this.PageDrawControl.GetCanvas();
        }


        public PageBBClipForces()
        {
            this.InitializeComponent();
            this.Title = Properties.Resources.Forces;
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // Runs the calculation on the whole project bound to the page.
            App.Calculate(this.DataContext as ProjectData);
        }

        private void BBCilpForces_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = Properties.Resources.Forces;
            // Scaling happens on Loaded, after the page exists in the visual tree, and the title
            // is set again on every load.
            PageUtils.ScalePage(sender as Page);
        }

        private void AddLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            ProjectData data = this.DataContext as ProjectData;
            if (data == null)
            {
                return;
            }

            BBClipForces current = data.Issue.BBClipForces;
            // A fresh object gets every field copied one by one, so the stored case does not share
            // its Forces or ForcesMain objects with the editable set, and later edits leave it
            // unchanged.
            BBClipForces forc = new BBClipForces();
            forc.Name = current.Name;
            forc.Forces.NBarForce = current.Forces.NBarForce;
            forc.Forces.VBarForce = current.Forces.VBarForce;
            forc.Forces.Moment = current.Forces.Moment;
            forc.ForcesMain.NBarForce = current.ForcesMain.NBarForce;
            forc.ForcesMain.VBarForce = current.ForcesMain.VBarForce;
            forc.ForcesMain.Moment = current.ForcesMain.Moment;
            data.Issue.BBClipCases.Add(forc);
        }

        private void RemoveLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            ProjectData data = this.DataContext as ProjectData;
            if (data == null)
            {
                return;
            }

            BBClipForces forc = data.Issue.BBClipCases.Selector.Selected;
            data.Issue.BBClipCases.Remove(forc);
            // The selection is read again after removal so the editor shows whichever case is
            // selected now.
            forc = data.Issue.BBClipCases.Selector.Selected;

            BBClipForces current = data.Issue.BBClipForces;
            if (forc != null)
            {
                current.Name = forc.Name;
                current.Forces.NBarForce = forc.Forces.NBarForce;
                current.Forces.VBarForce = forc.Forces.VBarForce;
                current.Forces.Moment = forc.Forces.Moment;
                current.ForcesMain.NBarForce = forc.ForcesMain.NBarForce;
                current.ForcesMain.VBarForce = forc.ForcesMain.VBarForce;
                current.ForcesMain.Moment = forc.ForcesMain.Moment;
            }
            else
            {
                // With no case left selected, the editor is cleared to an empty name and all six
                // values at 0.0.
                current.Name = string.Empty;
                current.Forces.NBarForce = 0.0;
                current.Forces.VBarForce = 0.0;
                current.Forces.Moment = 0.0;
                current.ForcesMain.NBarForce = 0.0;
                current.ForcesMain.VBarForce = 0.0;
                current.ForcesMain.Moment = 0.0;
            }
        }

        private void ChangeLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            ProjectData data = this.DataContext as ProjectData;
            if (data == null)
            {
                return;
            }

            BBClipForces current = data.Issue.BBClipForces;
            BBClipForces forc = new BBClipForces();
            forc.Name = current.Name;
            forc.Forces.NBarForce = current.Forces.NBarForce;
            forc.Forces.VBarForce = current.Forces.VBarForce;
            forc.Forces.Moment = current.Forces.Moment;
            forc.ForcesMain.NBarForce = current.ForcesMain.NBarForce;
            forc.ForcesMain.VBarForce = current.ForcesMain.VBarForce;
            forc.ForcesMain.Moment = current.ForcesMain.Moment;

            // The position comes from the grid's SelectedIndex, while removal goes by
            // Selector.Selected, so the two must point at the same row.
            int ind = this.LoadCasesGrid.SelectedIndex;
            // The stored case at that position gets a detached copy of the editable set, as in the
            // add handler.
            data.Issue.BBClipCases.Update(ind, forc);
        }

        private void PageBBClipForces_SelChanged(object sender, SelectionChangedEventArgs e)
        {
            ProjectData data = this.DataContext as ProjectData;
            if (data == null)
            {
                return;
            }

            // Each selection change loads the chosen case into the editable set, with the same
            // copy or clear steps as after a removal.
            BBClipForces forc = data.Issue.BBClipCases.Selector.Selected;
            BBClipForces current = data.Issue.BBClipForces;
            if (forc != null)
            {
                current.Name = forc.Name;
                current.Forces.NBarForce = forc.Forces.NBarForce;
                current.Forces.VBarForce = forc.Forces.VBarForce;
                current.Forces.Moment = forc.Forces.Moment;
                current.ForcesMain.NBarForce = forc.ForcesMain.NBarForce;
                current.ForcesMain.VBarForce = forc.ForcesMain.VBarForce;
                current.ForcesMain.Moment = forc.ForcesMain.Moment;
            }
            else
            {
                current.Name = string.Empty;
                current.Forces.NBarForce = 0.0;
                current.Forces.VBarForce = 0.0;
                current.Forces.Moment = 0.0;
                current.ForcesMain.NBarForce = 0.0;
                current.ForcesMain.VBarForce = 0.0;
                current.ForcesMain.Moment = 0.0;
            }
        }
    }
}
