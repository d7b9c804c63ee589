/*
 * Runs a WPF window for choosing materials, backed by a MaterialDatabase built from the project's
 * material list and a type filter. The constructor sets that database as DataContext, and
 * DataSource reads it back. Button handlers pass list selections and the window to it, and closing
 * the window calls Finish on it.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

using BraveRex.Data;
using BraveRex.Common;
using Token = System.UInt64;
using BraveRex.Controls;
using BraveRex.Content;

namespace BraveRex.Database
{
    public partial class MaterialsDialog : Window
    {
        public MaterialsDialog(MaterialList projectMaterials, Material.MaterialType[] filter)
        {
            InitializeComponent();
            InitializeComponent();
            // The grid and border are restyled from application resources only when the
            // application name matches DORVANEX.
            if (Workspace.GetApplicationName() == ConstStrings.DORVANEX)
            {
                MainGrid.Style = (Style)Application.Current.Resources["MaterialsGridStyle"];
                MainBorder.Style = (Style)Application.Current.Resources["MaterialsBorderStyle"];
            }
            DataContext = new MaterialDatabase(projectMaterials, filter);
        }
        void OnDatabaseDialog_Loaded(object sender, RoutedEventArgs e)
        {
            DataComboBox.Focus();
        }
        public MaterialDatabase DataSource
        {
            get
            {
                return DataContext as MaterialDatabase;
            }
        }

        /// <summary>
        /// Zeroing each item's Height collapses that item. Items that are not FrameworkElements
        /// keep their height.
        /// </summary>
        private void MaterialHiddenTabs_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is TabControl tabControl)
            {
                foreach (var item in tabControl.Items)
                {
                    if (item is FrameworkElement element)
                        element.Height = 0;
                }
            }
        }

        /// <summary>
        /// Deselecting and then reselecting an already selected item raises the selection events
        /// again, so clicking the current item is handled like a fresh selection.
        /// </summary>
        private void OnOptionsPanel_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is ListBoxItem sendingItem && sendingItem.IsSelected)
            {
                sendingItem.IsSelected = false;
                sendingItem.IsSelected = true;
            }
        }

        private void AddSelectedButton_Click(object sender, RoutedEventArgs e)
        {
            // The pattern match skips the call when DataContext is null or is not a
            // MaterialDatabase.
            if (DataSource is MaterialDatabase databaseDialog)
                databaseDialog.AddSelected(this);
        }

        private void ChecklistSelectAllButton_Click(object sender, RoutedEventArgs e)
        {
            if (DataSource is MaterialDatabase databaseDialog)
                databaseDialog.AddItems(ChecklistOptionPanel.SelectedItems, this);
        }

        private void ChecklistRemoveButton_Click(object sender, RoutedEventArgs e)
        {
            if (DataSource is MaterialDatabase databaseDialog)
                databaseDialog.RemoveItems(SelectedOptionPanel.SelectedItems, this);
        }

        /// <summary>
        /// Finish runs once the window has closed, however it was closed.
        /// </summary>
        private void MaterialsDatabaseDialog_Closed(object sender, EventArgs e)
        {
            if (DataSource is MaterialDatabase databaseDialog)
                databaseDialog.Finish();
        }
    }
}
