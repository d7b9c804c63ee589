/*
 * Handles the profile dialog's UI events and routes them to the ProfileDatabase held in
 * DataContext. The add and remove buttons pass the selected items of the source list or the chosen
 * list to that data source, and the close/deactivate handler tells it to finish. Whenever the
 * selection changes in either list, the chosen Section is drawn as a gray preview on the canvas of
 * drawControlProfile.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BraveRex.Converters;
using BraveRex.Data;
using BraveRex.OldControls;

namespace BraveRex.Database
{
    public partial class ProfilesDialog : Window
    {
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            cbShape.Focus();
        }

        public ProfileDatabase DataSource
        {
            get
            {
                // Yields null when DataContext is not a ProfileDatabase, which is why every
                // handler checks it before use.
                return DataContext as ProfileDatabase;
            }
        }

        private void gridProfiles_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is TabControl tabControl)
            {
                foreach (var item in tabControl.Items)
                {
                    if (item is FrameworkElement element)
                    {
                        // Only items that are elements are collapsed to zero height; plain data
                        // items in the TabControl are skipped.
                        element.Height = 0;
                    }
                }
            }
        }

        private void gridOverview_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (sender is ListBoxItem item)
            {
                // Toggling and then marking the event handled keeps the ListBox's own click
                // selection from running, so each click flips that one item in or out of the
                // selection.
                item.IsSelected = !item.IsSelected;
                e.Handled = true;
            }
        }

        private void addProfile_Click(object sender, RoutedEventArgs e)
        {
            if (DataSource != null)
            {
                DataSource.AddItems(lstProfile.SelectedItems, this);
            }
        }

        private void removeProfile_Click(object sender, RoutedEventArgs e)
        {
            if (DataSource != null)
            {
                DataSource.RemoveItems(lstProfileSelected.SelectedItems, this);
            }
        }

        private void finishProfiles_DeactivatedClosed(object sender, EventArgs e)
        {
            if (DataSource != null)
            {
                // The null check covers a DataContext that is not a ProfileDatabase, so closing
                // never throws here.
                DataSource.Finish();
            }
        }

        private void lstProfile_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection gives null, which RefreshDrawControl turns into a blank canvas;
            // an item that is not a Section would make this cast throw.
            RefreshDrawControl((Section)lstProfile.SelectedItem);
        }

        private void lstProfileSelected_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RefreshDrawControl((Section)lstProfileSelected.SelectedItem);
        }

        public Canvas GetViewCanvas()
        {
            return drawControlProfile.GetCanvas();
        }

        private void RefreshDrawControl(Section section)
        {
            Canvas drawCanvas = GetViewCanvas();
            // The canvas is cleared and reset to 100 by 100 before the null check, so a missing
            // section leaves an empty default preview.
            drawCanvas.Children.Clear();
            drawCanvas.Width = 100;
            drawCanvas.Height = 100;
            if (section == null)
            {
                return;
            }
            // The canvas is made square with a side equal to the larger dimension; for converted H
            // 200 and B 100 it becomes 200 by 200, and the profile is centred at (100, 100).
            drawCanvas.Width = Math.Max(Units.ValueToMilli((double)section.H), Units.ValueToMilli((double)section.B));
            drawCanvas.Height = Math.Max(Units.ValueToMilli((double)section.H), Units.ValueToMilli((double)section.B));
            Profile profile = new Profile(new System.Windows.Point(drawCanvas.Width / 2.0, drawCanvas.Height / 2.0), section.Type, Units.ValueToMilli((double)section.H), Units.ValueToMilli((double)section.B), Units.ValueToMilli((double)section.EA), Units.ValueToMilli((double)section.ES));
            profile.FillColor = Brushes.Gray;
            profile.StrockeThickness = 1.0;
            profile.Draw(drawCanvas);
            // Only a DrawCanvas gets DrawDataUpdate; any other canvas keeps the drawn children
            // without that step.
            DrawCanvas drawControl = drawCanvas as DrawCanvas;
            if (drawControl == null)
            {
                return;
            }
            drawControl.DrawDataUpdate();
        }

        public BraveRex.OldControls.DrawControl DrawControlProfileControl
        {
            get
            {
                return drawControlProfile;
            }
        }
    }
}
