/*
 * Code-behind for a WPF page that lists issues, each with a header that can delete the issue and
 * an expander that shows its details in a frame. The delete and expand handlers find the issue
 * through the parent panel's DataContext and fall back to the current issue of the page's
 * CommonData. On expand, the handler asks DetailsSelector for a Page type, puts an instance of it
 * in the frame and binds it to the issue. Expanding does nothing until DetailsSelector is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BraveRex.Data;

namespace BraveRex.Dialogs
{
    /// <summary>
    /// Interaction logic for IssueSelector.xaml
    /// </summary>
    public partial class IssueSelector : Page
    {
        /// <summary>
        /// Backing field for DetailsSelector; while null, expanding an issue leaves its details
        /// unchanged.
        /// </summary>
        public IIssueDetailsSelector m_DetailsSelector;

        public IssueSelector()
        {
            InitializeComponent();
            m_DetailsSelector = null;
        }

        public IIssueDetailsSelector DetailsSelector
        {
            get { return m_DetailsSelector; }
            set { m_DetailsSelector = value; }
        }

        private void ListView_ListManager_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ListBoxItem item = sender as ListBoxItem;

            if (item == null) return;

            // If item was not selected, do nothing
            if (!item.IsSelected) return;

            // Turning selection off and back on makes a click on the already selected item raise
            // selection changes again.
            item.IsSelected = false;
            item.IsSelected = true;
        }

        private void DeleteHeader_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;

            if (button == null)
                return;

            Panel parent = button.Parent as Panel;

            if (parent == null)
                return;

            CommonData data = DataContext as CommonData;

            if (data == null)
                return;

            UnitBase unit = parent.DataContext as UnitBase;

            // A header whose panel is not bound to an issue acts on the current issue.
            if (unit == null)
                unit = data.CurrentIssue;

            if (unit == null)
                return;

            var result =
            MessageBox.Show(
            string.Format(Properties.Resources.SureToRemoveIssue, unit),
            Properties.Resources.RemoveIssue, MessageBoxButton.YesNo, MessageBoxImage.Question,
            MessageBoxResult.No);

            // No is the default button, so only an explicit Yes removes the issue.
            if (result != MessageBoxResult.Yes) return;

            data.RemoveIssue(unit);
        }

        private void HeaderStyleBorder_Loaded(object sender, RoutedEventArgs e)
        {
            Border border = sender as Border;

            if (border == null)
                return;

            ContentPresenter presenter = border.TemplatedParent as ContentPresenter;

            if (presenter == null) return;

            // Stretches the presenter that hosts the header so the header border fills the full
            // width.
            presenter.HorizontalAlignment = HorizontalAlignment.Stretch;
        }

        private void Content_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshDataContext();
        }

        private void RefreshDataContext()
        {
            object context = DataContext;
            // Assigning the same object would not count as a change, so clearing it first makes
            // every binding on the page re-evaluate.
            DataContext = null;
            DataContext = context;
        }

        private void IssueExpander_ExpandedChanged(object sender, RoutedEventArgs e)
        {
            Expander expander = sender as Expander;

            if (expander == null)
                return;

            Panel parent = expander.Parent as Panel;

            if (parent == null)
                return;

            CommonData data = DataContext as CommonData;

            if (data == null)
                return;

            UnitBase issue = parent.DataContext as UnitBase;

            if (issue == null)
                issue = data.CurrentIssue;

            if (issue == null)
                return;

            Panel detailsPanel = null;

            foreach (UIElement child in parent.Children)
            {
                Panel panel = child as Panel;

                // The details panel is the first sibling panel named "DetailsPanel"; without one,
                // the expander has no effect.
                if (panel == null || panel.Name != "DetailsPanel") continue;

                detailsPanel = panel;
                break;
            }

            if (detailsPanel == null)
                return;

            Frame f = null;

            foreach (UIElement child in detailsPanel.Children)
            {
                Frame frame = child as Frame;

                if (frame == null) continue;

                f = frame;
                break;
            }

            if (f == null)
                return;

            if (!expander.IsExpanded)
            {
                FrameworkElement content = f.Content as FrameworkElement;

                if (content != null)
                {
                    // Collapsing detaches the hidden details page from the issue before the panel
                    // is hidden.
                    content.DataContext = null;
                }

                detailsPanel.Visibility = Visibility.Collapsed;
                return;
            }

            if (m_DetailsSelector == null)
                return;

            Type pageType = m_DetailsSelector.SelectPage(issue);

            // A null type or one that does not derive from Page leaves the panel as it is.
            if (pageType == null || !pageType.IsSubclassOf(typeof(Page)))
                return;

            Page p = f.Content as Page;

            // The frame keeps its page when it already has the selected type and only rebinds it;
            // any other type gets a new instance.
            if (p == null || p.GetType() != pageType)
            {
                p = Activator.CreateInstance(pageType) as Page;
                f.Navigate(p);
            }

            if (p != null)
            {
                p.DataContext = issue;
            }

            detailsPanel.Visibility = Visibility.Visible;
        }
    }
}
