/*
 * Code-behind for a WPF page that reports list box selection changes and double clicks to static
 * App methods.
 */
using EC3.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace EC3.Pages
{
    public partial class PageStart : Page
    {
        public PageStart()
        {
            InitializeComponent();
        }

        private void listBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var projectData = this.DataContext as ProjectData;
            if (projectData != null)
            {
                // Only a switch from one item to another is reported; a first selection, with
                // nothing removed, is ignored, and so is any change while the data context is not
                // ProjectData.
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count > 0)
                {
                    // Passes true only when the new item's index differs from the old one's.
                    App.ProjectChanged(listBox.Items.IndexOf(e.AddedItems[0]) != listBox.Items.IndexOf(e.RemovedItems[0]));
                }
            }
        }

        void listBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            App.SelectGeometryItem();
        }
    }
}
