/*
 * Code-behind for a WPF page that edits a list of splice force load cases through one edit buffer,
 * data.Issue.SpliceForces, which holds a name plus two force sets (Forces and ForcesLeft), each
 * with NBarForce, VBarForce and Moment. Add appends a copy of the buffer to SpliceCases, Change
 * overwrites the case at the grid's selected index with a copy, and Remove deletes the selected
 * case and reloads the buffer. Selection changes load the selected case into the buffer, or clear
 * it when nothing is selected. Every handler does nothing when DataContext is not a ProjectData.
 */
using System.Windows;
using System.Windows.Controls;
using EC3.Controls;
using EC3.Data;

namespace EC3.Pages
{
 /// <summary>
 /// Logique d'interaction pour PageSpliceForces.xaml
 /// </summary>
 public partial class PageSpliceForces : Page
 {
  public PageSpliceForces()
  {
   InitializeComponent();
  }

  /// <summary>
  /// Hands out the drawing control's canvas so code outside this page can reach what the page
  /// draws.
  /// </summary>
  public Canvas GetViewCanvas()
  {
   return PageDrawControl.GetCanvas();
  }

  #region Events

  private void CalculateClick( object sender, RoutedEventArgs e )
  {
   // The cast yields null when DataContext is not a ProjectData, and that null is passed on
   // unchanged.
   App.Calculate( DataContext as ProjectData );
  }

  private void OnLoaded( object sender, RoutedEventArgs e )
  {
   Title = Properties.Resources.Forces;
   PageUtils.ScalePage( sender as Page );
  }

  private void AddSplice( object sender, RoutedEventArgs e )
  {
   var data = DataContext as ProjectData;
   if ( data == null )
    return;

   // The nested initializers set properties on the Forces and ForcesLeft objects that the
   // SpliceForces constructor must already create, so the new case gets its own copies of the
   // buffer's values rather than sharing the buffer object.
   var item = new SpliceForces
              {
               Name = data.Issue.SpliceForces.Name,
               Forces =
               {
                NBarForce = data.Issue.SpliceForces.Forces.NBarForce,
                VBarForce = data.Issue.SpliceForces.Forces.VBarForce,
                Moment = data.Issue.SpliceForces.Forces.Moment,
               },
               ForcesLeft =
               {
                NBarForce = data.Issue.SpliceForces.ForcesLeft.NBarForce,
                VBarForce = data.Issue.SpliceForces.ForcesLeft.VBarForce,
                Moment = data.Issue.SpliceForces.ForcesLeft.Moment,
               },
              };

   data.Issue.SpliceCases.Add( item );
  }

  private void RemoveSplice( object sender, RoutedEventArgs e )
  {
   var data = DataContext as ProjectData;
   if ( data == null )
    return;

   var spliceCase = data.Issue.SpliceCases.Selector.Selected;

   // The selected case is read first so the removal targets the entry the selector reported before
   // the list changed.
   data.Issue.SpliceCases.Remove( spliceCase );

   // Selection is read again because removing an item can change which case the selector reports.
   spliceCase = data.Issue.SpliceCases.Selector.Selected;

   // With no case left selected, the buffer is reset to an empty name and zero forces so the
   // deleted case's values are not left on screen.
   if ( spliceCase == null )
   {
    data.Issue.SpliceForces.Name = string.Empty;
    data.Issue.SpliceForces.Forces.NBarForce = 0;
    data.Issue.SpliceForces.Forces.VBarForce = 0;
    data.Issue.SpliceForces.Forces.Moment = 0;
    data.Issue.SpliceForces.ForcesLeft.NBarForce = 0;
    data.Issue.SpliceForces.ForcesLeft.VBarForce = 0;
    data.Issue.SpliceForces.ForcesLeft.Moment = 0;
   }
   else
   {
    data.Issue.SpliceForces.Name = spliceCase.Name;
    data.Issue.SpliceForces.Forces.NBarForce = spliceCase.Forces.NBarForce;
    data.Issue.SpliceForces.Forces.VBarForce = spliceCase.Forces.VBarForce;
    data.Issue.SpliceForces.Forces.Moment = spliceCase.Forces.Moment;
    data.Issue.SpliceForces.ForcesLeft.NBarForce = spliceCase.ForcesLeft.NBarForce;
    data.Issue.SpliceForces.ForcesLeft.VBarForce = spliceCase.ForcesLeft.VBarForce;
    data.Issue.SpliceForces.ForcesLeft.Moment = spliceCase.ForcesLeft.Moment;
   }
  }

  private void ChangeSplice( object sender, RoutedEventArgs e )
  {
   var data = DataContext as ProjectData;
   if ( data == null )
    return;

   var newCase = new SpliceForces
                 {
                  Name = data.Issue.SpliceForces.Name,
                  Forces =
                  {
                   NBarForce = data.Issue.SpliceForces.Forces.NBarForce,
                   VBarForce = data.Issue.SpliceForces.Forces.VBarForce,
                   Moment = data.Issue.SpliceForces.Forces.Moment,
                  },
                 };
   // ForcesLeft is filled after construction here, giving the same field-by-field copy as in
   // AddSplice.
   newCase.ForcesLeft.NBarForce = data.Issue.SpliceForces.ForcesLeft.NBarForce;
   newCase.ForcesLeft.VBarForce = data.Issue.SpliceForces.ForcesLeft.VBarForce;
   newCase.ForcesLeft.Moment = data.Issue.SpliceForces.ForcesLeft.Moment;
   
   // The target position comes from the grid's SelectedIndex, while RemoveSplice uses the
   // selector's Selected item.
   data.Issue.SpliceCases.Update( LoadCasesGrid.SelectedIndex, newCase );
  }

  #endregion Events

  private void HandleSelectionChanged( object sender, SelectionChangedEventArgs e )
  {
   var data = DataContext as ProjectData;
   if ( data == null )
    return;

   // The buffer is always refreshed from the selector, not from the event arguments.
   var selectedItem = data.Issue.SpliceCases.Selector.Selected;

   if ( selectedItem != null )
    data.Issue.SpliceForces.Name = selectedItem.Name;
   else data.Issue.SpliceForces.Name = string.Empty;

   if ( selectedItem != null )
   {
    data.Issue.SpliceForces.Forces.NBarForce = selectedItem.Forces.NBarForce;
    data.Issue.SpliceForces.Forces.VBarForce = selectedItem.Forces.VBarForce;
    data.Issue.SpliceForces.Forces.Moment = selectedItem.Forces.Moment;

    data.Issue.SpliceForces.ForcesLeft.NBarForce = selectedItem.ForcesLeft.NBarForce;
    data.Issue.SpliceForces.ForcesLeft.VBarForce = selectedItem.ForcesLeft.VBarForce;
    data.Issue.SpliceForces.ForcesLeft.Moment = selectedItem.ForcesLeft.Moment;
   }
   else
   {
    data.Issue.SpliceForces.Forces.NBarForce = 0;
    data.Issue.SpliceForces.Forces.VBarForce = 0;
    data.Issue.SpliceForces.Forces.Moment = 0;

    data.Issue.SpliceForces.ForcesLeft.NBarForce = 0;
    data.Issue.SpliceForces.ForcesLeft.VBarForce = 0;
    data.Issue.SpliceForces.ForcesLeft.Moment = 0;
   }
  }
 }
}
