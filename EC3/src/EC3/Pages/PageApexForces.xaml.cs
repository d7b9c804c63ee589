/*
 * Edits a list of force combinations at the frame apex through one edit buffer,
 * projectData.Issue.ApexForces, which holds a name and two sets of normal force, shear force and
 * moment (Forces and ForcesLeft). Adding copies the buffer into a new entry of Issue.ApexCases.
 * Changing replaces the entry at the grid's selected index with a copy of the buffer. Removing an
 * entry, or changing the grid selection, copies the selected entry back into the buffer, or zeroes
 * the buffer when nothing is selected. The list handlers return at once when DataContext is not a
 * ProjectData.
 */
using EC3.Controls;
using EC3.Data;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace EC3.Pages
{
    /// <summary>
    /// Класс, отображающий страницу расчетных сочетаний усилий в торце рамы.
    /// </summary>
    public partial class PageApexForces
    {
        /// <summary>
        /// Создание страницы.
        /// </summary>
        public PageApexForces()
        {
            InitializeComponent();
            Title = Properties.Resources.Forces;
        }

        /// <summary>
        /// Получение полотна формирования изображения.
        /// </summary>
        /// <returns>Полотно формирования изображения.</returns>
        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }

        private void CalculateButton_Click(object sender, RoutedEventArgs e)
        {
            var projectData = this.DataContext as ProjectData;
            App.Calculate(projectData);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The title is assigned again here on every load, not only in the constructor.
            Title = Properties.Resources.Forces;
            PageUtils.ScalePage(sender as Page);
        }

        private void AddLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            var projectData = DataContext as ProjectData;
            if (projectData == null)
            {
                return;
            }

            // A new instance is filled field by field, so the stored case holds its own values and
            // later edits to the buffer leave it unchanged. This assumes the ApexForces
            // constructor creates Forces and ForcesLeft.
            var apexCase = new EC3.Data.ApexForces();
            apexCase.Name = projectData.Issue.ApexForces.Name;
            apexCase.Forces.NBarForce = projectData.Issue.ApexForces.Forces.NBarForce;
            apexCase.Forces.VBarForce = projectData.Issue.ApexForces.Forces.VBarForce;
            apexCase.Forces.Moment = projectData.Issue.ApexForces.Forces.Moment;
            apexCase.ForcesLeft.NBarForce = projectData.Issue.ApexForces.ForcesLeft.NBarForce;
            apexCase.ForcesLeft.VBarForce = projectData.Issue.ApexForces.ForcesLeft.VBarForce;
            apexCase.ForcesLeft.Moment = projectData.Issue.ApexForces.ForcesLeft.Moment;
            // Nothing checks for duplicates, so pressing Add twice stores two equal cases.
            projectData.Issue.ApexCases.Add(apexCase);
        }

        private void RemoveLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            var projectData = DataContext as ProjectData;
            if (projectData == null)
            {
                return;
            }

            // Removal takes the selector's current item, not the grid's row index.
            EC3.Data.ApexForces selected = projectData.Issue.ApexCases.Selector.Selected;
            projectData.Issue.ApexCases.Remove(selected);

            // The selection is read again after removal, so the buffer gets the entry the selector
            // holds next instead of the removed one.
            selected = projectData.Issue.ApexCases.Selector.Selected;
            EC3.Data.ApexForces current = projectData.Issue.ApexForces;
            if (selected == null)
            {
                // With no selection left, the buffer is reset to an empty name and all six force
                // values set to 0.0.
                current.Name = string.Empty;
                current.Forces.NBarForce = 0.0;
                current.Forces.VBarForce = 0.0;
                current.Forces.Moment = 0.0;
                current.ForcesLeft.NBarForce = 0.0;
                current.ForcesLeft.VBarForce = 0.0;
                current.ForcesLeft.Moment = 0.0;
                return;
            }

            // Values are copied, not the reference, so editing the buffer does not change the
            // stored case until Change is pressed.
            current.Name = selected.Name;
            current.Forces.NBarForce = selected.Forces.NBarForce;
            current.Forces.VBarForce = selected.Forces.VBarForce;
            current.Forces.Moment = selected.Forces.Moment;
            current.ForcesLeft.NBarForce = selected.ForcesLeft.NBarForce;
            current.ForcesLeft.VBarForce = selected.ForcesLeft.VBarForce;
            current.ForcesLeft.Moment = selected.ForcesLeft.Moment;
        }

        private void ChangeLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            var projectData = DataContext as ProjectData;
            if (projectData == null)
            {
                return;
            }

            // The same field-by-field copy as in Add, so the list entry stays separate from the
            // buffer.
            var changed = new EC3.Data.ApexForces();
            changed.Name = projectData.Issue.ApexForces.Name;
            changed.Forces.NBarForce = projectData.Issue.ApexForces.Forces.NBarForce;
            changed.Forces.VBarForce = projectData.Issue.ApexForces.Forces.VBarForce;
            changed.Forces.Moment = projectData.Issue.ApexForces.Forces.Moment;
            changed.ForcesLeft.NBarForce = projectData.Issue.ApexForces.ForcesLeft.NBarForce;
            changed.ForcesLeft.VBarForce = projectData.Issue.ApexForces.ForcesLeft.VBarForce;
            changed.ForcesLeft.Moment = projectData.Issue.ApexForces.ForcesLeft.Moment;

            // The position comes from the grid, not from the selector. With no row selected,
            // SelectedIndex is -1 and that value is passed to Update.
            int selectedIndex = LoadCasesGrid.SelectedIndex;
            projectData.Issue.ApexCases.Update(selectedIndex, changed);
        }

        private void LoadCasesGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var projectData = DataContext as ProjectData;
            if (projectData == null)
            {
                return;
            }

            // The event arguments are not used. The buffer is always filled from
            // ApexCases.Selector.Selected.
            EC3.Data.ApexForces selected = projectData.Issue.ApexCases.Selector.Selected;
            EC3.Data.ApexForces current = projectData.Issue.ApexForces;
            if (selected == null)
            {
                // Clearing the selection blanks the buffer the same way as removing the last case.
                current.Name = string.Empty;
                current.Forces.NBarForce = 0.0;
                current.Forces.VBarForce = 0.0;
                current.Forces.Moment = 0.0;
                current.ForcesLeft.NBarForce = 0.0;
                current.ForcesLeft.VBarForce = 0.0;
                current.ForcesLeft.Moment = 0.0;
                return;
            }

            current.Name = selected.Name;
            current.Forces.NBarForce = selected.Forces.NBarForce;
            current.Forces.VBarForce = selected.Forces.VBarForce;
            current.Forces.Moment = selected.Forces.Moment;
            current.ForcesLeft.NBarForce = selected.ForcesLeft.NBarForce;
            current.ForcesLeft.VBarForce = selected.ForcesLeft.VBarForce;
            current.ForcesLeft.Moment = selected.ForcesLeft.Moment;
        }
    }
}
