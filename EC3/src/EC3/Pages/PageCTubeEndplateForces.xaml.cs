/*
 * Lets the user keep a list of load cases, each a name plus axial force, shear force and moment,
 * and run the calculation on the project held in the DataContext. The page works through two parts
 * of Data.Issue: CTubeEndplateForces, a single editing record, and CTubeEndPlateCases, the list of
 * stored cases. Adding or changing a case copies the editing record's values into a new object
 * before storing it. Selecting or removing a case copies the current selection back into the
 * editing record, or clears it to an empty name and zero forces when nothing is selected.
 */
using System.Windows;
using System.Windows.Controls;
using EC3.Controls;
using EC3.Data;
using System.Collections.Generic;

namespace EC3.Pages
{
    /// <summary>
    /// Логика взаимодействия для PageCTubeEndplateForces.xaml
    /// </summary>
    public partial class PageCTubeEndplateForces : Page
    {
        public PageCTubeEndplateForces()
        {
            PageUtils.ScalePage(this);
            InitializeComponent();
            Title = EC3.Properties.Resources.Forces;
        }

        /// <summary>
        /// Returns the drawing canvas from PageDrawControl so callers can use the drawn view
        /// outside this page.
        /// </summary>
        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }

        /// <summary>
        /// Hands the whole ProjectData to App.Calculate; if the DataContext is not a ProjectData, a
        /// null is passed.
        /// </summary>
        private void btnCalculation_Click(object sender, RoutedEventArgs e)
        {
            App.Calculate(DataContext as ProjectData);
        }

        private void ColBaseForces_Loaded(object sender, RoutedEventArgs e)
        {
            Title = EC3.Properties.Resources.Forces;
            PageUtils.ScalePage(sender as Page);
        }

        private void AddLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            ProjectData Data = DataContext as ProjectData;
            CTubeEndplateForces Case;

            if (Data != null)
            {
                // A new object is built so the stored case does not share the editing record, and
                // later edits to that record leave the list unchanged.
                Case = new CTubeEndplateForces();
                Case.Name = Data.Issue.CTubeEndplateForces.Name;

                Case.Forces.NBarForce = Data.Issue.CTubeEndplateForces.Forces.NBarForce;
                Case.Forces.VBarForce = Data.Issue.CTubeEndplateForces.Forces.VBarForce;
                Case.Forces.Moment = Data.Issue.CTubeEndplateForces.Forces.Moment;

                Data.Issue.CTubeEndPlateCases.Add(Case);
            }
        }

        private void RemoveLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            ProjectData Data = DataContext as ProjectData;
            CTubeEndplateForces Case;

            if (Data != null)
            {
                // The selection is read again after Remove because removing the selected case can
                // move the selection to another case or to none.
                Case = Data.Issue.CTubeEndPlateCases.Selector.Selected;
                Data.Issue.CTubeEndPlateCases.Remove(Case);
                Case = Data.Issue.CTubeEndPlateCases.Selector.Selected;

                // With no case left selected, the editing record is reset to an empty name and
                // zero forces so it shows no removed values.
                if (Case == null)
                {
                    Data.Issue.CTubeEndplateForces.Name = string.Empty;
                    Data.Issue.CTubeEndplateForces.Forces.NBarForce = 0;
                    Data.Issue.CTubeEndplateForces.Forces.VBarForce = 0;
                    Data.Issue.CTubeEndplateForces.Forces.Moment = 0;
                }
                else
                {
                    Data.Issue.CTubeEndplateForces.Name = Case.Name;
                    Data.Issue.CTubeEndplateForces.Forces.NBarForce = Case.Forces.NBarForce;
                    Data.Issue.CTubeEndplateForces.Forces.VBarForce = Case.Forces.VBarForce;
                    Data.Issue.CTubeEndplateForces.Forces.Moment = Case.Forces.Moment;
                }
            }
        }

        private void ChangeLoadCaseButton_Click(object sender, RoutedEventArgs e)
        {
            ProjectData Data = DataContext as ProjectData;
            CTubeEndplateForces Case;
            int index;

            if (Data != null)
            {
                // The edited values go into a fresh object, as in adding, so the replaced list
                // entry is independent of the editing record.
                Case = new CTubeEndplateForces();
                Case.Name = Data.Issue.CTubeEndplateForces.Name;
                Case.Forces.NBarForce = Data.Issue.CTubeEndplateForces.Forces.NBarForce;
                Case.Forces.VBarForce = Data.Issue.CTubeEndplateForces.Forces.VBarForce;
                Case.Forces.Moment = Data.Issue.CTubeEndplateForces.Forces.Moment;

                // The position comes from the grid rather than the list's selector; a WPF grid
                // reports -1 when no row is selected, and that value is passed to Update
                // unchanged.
                index = LoadCasesGrid.SelectedIndex;
                Data.Issue.CTubeEndPlateCases.Update(index, Case);
            }
        }

        private void LoadCasesGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ProjectData Data = DataContext as ProjectData;
            CTubeEndplateForces Case;

            // Reads the list's own selector, so this handler depends on that selector already
            // reflecting the grid's new row.
            Case = Data.Issue.CTubeEndPlateCases.Selector.Selected;

            if (Case != null)
            {
                Data.Issue.CTubeEndplateForces.Name = Case.Name;
                Data.Issue.CTubeEndplateForces.Forces.NBarForce = Case.Forces.NBarForce;
                Data.Issue.CTubeEndplateForces.Forces.VBarForce = Case.Forces.VBarForce;
                Data.Issue.CTubeEndplateForces.Forces.Moment = Case.Forces.Moment;
            }
            else
            {
                Data.Issue.CTubeEndplateForces.Name = string.Empty;
                Data.Issue.CTubeEndplateForces.Forces.NBarForce = 0;
                Data.Issue.CTubeEndplateForces.Forces.VBarForce = 0;
                Data.Issue.CTubeEndplateForces.Forces.Moment = 0;
            }
        }
    }
}
