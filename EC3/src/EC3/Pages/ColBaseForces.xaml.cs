/*
 * Code-behind for a WPF page that edits the load cases at a column base. A single editing record,
 * data.Issue.ColBaseForces, holds the name and the five force components the user enters. The add
 * and change buttons copy that record into a new ColBaseForces inside the ColBaseCases list.
 * Selecting a case or removing one copies the selected case back into the record, or resets it to
 * an empty name and zero forces when nothing is selected. Each list handler reads ProjectData from
 * DataContext and does nothing when DataContext is not a ProjectData, and the calculate button
 * passes that same DataContext to App.Calculate.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EC3.Data;
using EC3.Controls;
using EC3.Properties;

namespace EC3.Pages
{
  public partial class PageColBaseForces : Page
  {
    public PageColBaseForces()
    {
      this.InitializeComponent();
      // The title is set again in the Loaded handler, so it is refreshed each time the page is
      // shown.
      this.Title = EC3.Properties.Resources.Forces;
    }

    public Canvas GetViewCanvas()
    {
      // Gives callers outside the page access to the drawing control's canvas.
      return PageDrawControl.GetCanvas();
    }

    private void AddLoadCaseButton_Click(object sender, RoutedEventArgs e)
    {
      ProjectData data = this.DataContext as ProjectData;
      if (data != null)
      {
        //***************************************************************
        // Création d'un nouvel effort
        //***************************************************************
        ColBaseForces forces = new ColBaseForces();

        // The list gets a new object filled field by field rather than the editing record itself,
        // so the new entry and the record are never the same instance.
        forces.Name = data.Issue.ColBaseForces.Name;
        forces.Forces.NBarForce = data.Issue.ColBaseForces.Forces.NBarForce;
        forces.Forces.Moment = data.Issue.ColBaseForces.Forces.Moment;
        forces.Forces.VBarForce = data.Issue.ColBaseForces.Forces.VBarForce;
        forces.Forces.VBarForceY = data.Issue.ColBaseForces.Forces.VBarForceY;
        forces.Forces.MomentY = data.Issue.ColBaseForces.Forces.MomentY;
        data.Issue.ColBaseCases.Add(forces);
      }
    }

    private void RemoveLoadCaseButton_Click(object sender, RoutedEventArgs e)
    {
      ProjectData data = this.DataContext as ProjectData;
      if (data != null)
      {
        // The selection is read once before Remove and again after it, so the editing record shows
        // whichever case the selector picks next.
        ColBaseForces forces = data.Issue.ColBaseCases.Selector.Selected;
        data.Issue.ColBaseCases.Remove(forces);
        forces = data.Issue.ColBaseCases.Selector.Selected;
        if (forces != null)
        {
          data.Issue.ColBaseForces.Name = forces.Name;
          data.Issue.ColBaseForces.Forces.NBarForce = forces.Forces.NBarForce;
          data.Issue.ColBaseForces.Forces.VBarForce = forces.Forces.VBarForce;
          data.Issue.ColBaseForces.Forces.Moment = forces.Forces.Moment;
          data.Issue.ColBaseForces.Forces.VBarForceY = forces.Forces.VBarForceY;
          data.Issue.ColBaseForces.Forces.MomentY = forces.Forces.MomentY;
        }
        else
        {
          // When no case is left selected, the name is emptied and all five components are set to
          // 0, so the removed case's values are not shown.
          data.Issue.ColBaseForces.Name = string.Empty;
          data.Issue.ColBaseForces.Forces.NBarForce = 0;
          data.Issue.ColBaseForces.Forces.VBarForce = 0;
          data.Issue.ColBaseForces.Forces.Moment = 0;
          data.Issue.ColBaseForces.Forces.VBarForceY = 0;
          data.Issue.ColBaseForces.Forces.MomentY = 0;
        }
      }
    }

    private void ChangeLoadCaseButton_Click(object sender, RoutedEventArgs e)
    {
      ProjectData data = this.DataContext as ProjectData;
      if (data != null)
      {
        // The position comes from the grid's SelectedIndex, and Update stores a newly built object
        // at that position in the list.
        int index = this.LoadCasesGrid.SelectedIndex;
        //***************************************************************
        // Création d'un nouvelle effort
        //***************************************************************
        ColBaseForces forces = new ColBaseForces();
        forces.Name = data.Issue.ColBaseForces.Name;
        forces.Forces.NBarForce = data.Issue.ColBaseForces.Forces.NBarForce;
        forces.Forces.Moment = data.Issue.ColBaseForces.Forces.Moment;
        forces.Forces.VBarForce = data.Issue.ColBaseForces.Forces.VBarForce;
        forces.Forces.VBarForceY = data.Issue.ColBaseForces.Forces.VBarForceY;
        forces.Forces.MomentY = data.Issue.ColBaseForces.Forces.MomentY;
        data.Issue.ColBaseCases.Update(index, forces);
      }
    }

    private void LoadCasesGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      ProjectData data = this.DataContext as ProjectData;
      if (data != null)
      {
        // The selected case is copied into the editing record field by field, so the input fields
        // show that case's values.
        ColBaseForces forces = data.Issue.ColBaseCases.Selector.Selected;
        if (forces != null)
        {
          data.Issue.ColBaseForces.Name = forces.Name;

          data.Issue.ColBaseForces.Forces.NBarForce = forces.Forces.NBarForce;
          data.Issue.ColBaseForces.Forces.VBarForce = forces.Forces.VBarForce;
          data.Issue.ColBaseForces.Forces.Moment = forces.Forces.Moment;
          data.Issue.ColBaseForces.Forces.VBarForceY = forces.Forces.VBarForceY;
          data.Issue.ColBaseForces.Forces.MomentY = forces.Forces.MomentY;
        }
        else
        {
          data.Issue.ColBaseForces.Name = string.Empty;
          data.Issue.ColBaseForces.Forces.NBarForce = 0;
          data.Issue.ColBaseForces.Forces.VBarForce = 0;
          data.Issue.ColBaseForces.Forces.Moment = 0;
          data.Issue.ColBaseForces.Forces.VBarForceY = 0;
          data.Issue.ColBaseForces.Forces.MomentY = 0;
        }
      }
    }

    private void PageColBaseForces_Loaded(object sender, RoutedEventArgs e)
    {
      this.Title = EC3.Properties.Resources.Forces;
      // Scaling runs once the page has loaded, applied to the page passed as sender.
      PageUtils.ScalePage(sender as Page);
    }

    private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
    {
      // The project in DataContext is passed to the application-wide calculation.
      App.Calculate(this.DataContext as ProjectData);
    }
  }
}
