/*
 * Manages one collapsible group of side-menu entries. It tracks the entries in an inner panel,
 * finds the enclosing SideMenuControl, and shows or hides the whole group and its individual
 * entries. Entries are located by counting only the SideMenuItem children of the panel, so any
 * other elements in the panel never affect an index. Whole-group visibility comes from matching
 * the parent menu's current project index against this group's ProjectIndices list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BraveRex.SideMenu
{
    public partial class SideMenuGroup : UserControl
    {
        private Enum _type;
        /// <summary>
        /// Starts empty rather than null, so GetVisibilityByProjectIndex leaves the group's
        /// visibility unchanged until a list is assigned.
        /// </summary>
        private int[] _projectIndices = { };

        public SideMenuGroup()
        {
            InitializeComponent();
        }

        public SideMenuControl ParentMenu
        {
            get
            {
                // Walks up the logical Parent chain until it finds a SideMenuControl. It returns
                // null if the group is not yet placed under one or the chain breaks at a
                // non-FrameworkElement.
                FrameworkElement element = this.Parent as FrameworkElement;
                SideMenuControl menu = null;
                while (element != null)
                {
                    menu = element as SideMenuControl;
                    if (menu != null)
                        break;
                    element = element.Parent as FrameworkElement;
                }

                return menu;
            }
        }

        public Enum AssosiatedType
        {
            get { return this._type; }
            set { this._type = value; }
        }

        public SideMenuItem Header
        {
            get { return this.header; }
            set { this.header = value; }
        }

        public Expander Expander
        {
            get { return this.expander; }
            set { this.expander = value; }
        }

        public bool IsExpanded
        {
            get
            {
                return this.Expander.IsExpanded;
            }

            set
            {
                this.Expander.IsExpanded = value;
            }
        }

        public SideMenuItem SelectedItem
        {
            get
            {
                // Returns the first selected entry in panel order, or null when none is selected.
                foreach (UIElement element in this.panel.Children)
                {
                    SideMenuItem item = element as SideMenuItem;
                    if (item == null || !item.IsSelected) continue;

                    return item;
                }

                return null;
            }
        }

        public int this[SideMenuItem item]
        {
            // Gives the zero-based position among SideMenuItem children only, or -1 for a null or
            // absent item. For example, with children [item A, some other element, item B], item B
            // maps to 1.
            get
            {
                if (item == null)
                    return -1;

                int num = 0;

                foreach (UIElement element in this.panel.Children)
                {
                    SideMenuItem item2 = element as SideMenuItem;
                    if (item2 != null)
                    {
                        if (item == item2)
                            return num;
                        num++;
                    }
                }

                return -1;
            }
        }

        public SideMenuItem this[int index]
        {
            get
            {
                // Each SideMenuItem consumes one step of index, so index 2 returns the third
                // entry. Negative or too-large indices fall through to null.
                if (index >= 0)
                {
                    foreach (UIElement element in this.panel.Children)
                    {
                        SideMenuItem item = element as SideMenuItem;
                        if (item != null)
                        {
                            if (index-- == 0)
                                return item;
                        }
                    }
                }
                return null;
            }
        }

        public int[] ProjectIndices
        {
            get
            {
                return this._projectIndices;
            }

            set
            {
                // A null assignment is ignored and the previous list is kept.
                if (null == value)
                {
                    return;
                }

                this._projectIndices = value;

                SideMenuControl parentMenu = this.ParentMenu;
                if (parentMenu != null)
                {
                    // Visibility is recomputed only when a parent menu exists, its selector is not
                    // TypeNone, and this group is not the menu's FirstGroup. The first group
                    // therefore keeps whatever visibility it already has.
                    if (parentMenu.ProjectSelector != SideMenuControl.ProjectSelection.TypeNone)
                    {
                        if (ReferenceEquals(this, parentMenu.FirstGroup))
                        {
                            return;
                        }
                        this.Visibility = this.GetVisibilityByProjectIndex(parentMenu.ProjectIndex);
                    }
                }
            }
        }

        public Visibility GetVisibilityByProjectIndex(int projectIndex)
        {
            Visibility visible;

            // An empty list means the group is not filtered by project, so its current visibility
            // is returned.
            if (this._projectIndices.Length == 0)
            {
                return this.Visibility;
            }

            // The group is Collapsed unless projectIndex appears in the list. For example, with
            // {1, 3}, index 3 gives Visible and index 2 gives Collapsed.
            visible = Visibility.Collapsed;
            for (int i = this._projectIndices.Length - 1; i >= 0; i--)
            {
                if (this._projectIndices[i] == projectIndex)
                {
                    visible = Visibility.Visible;
                    break;
                }
            }

            return visible;
        }

        public Visibility SeparatorVisibility
        {
            get { return this.separator.Visibility; }
            set { this.separator.Visibility = value; }
        }

        public void InsertMenuItem(SideMenuItem menuItem)
        {
            if (!(null == menuItem))
            {
                SideMenuItem selectedItem;

                menuItem.IsSubItem = false;

                // The child count is read before the add, so the name suffix is the count halved.
                // For example, 4 existing children give suffix 2.
                int baseIndex = panel.Children.Count;

                if (!string.IsNullOrEmpty(this.Name))
                {
                    menuItem.Name = this.Name + StringTable.Get(21298) + (baseIndex / 2);
                }
                panel.Children.Add(menuItem);

                // An unselected entry needs no further work.
                if (!menuItem.IsSelected)
                {
                    return;
                }

                // SelectedItem finds the first selected entry in panel order. If an earlier entry
                // was already selected, it is cleared so the new one wins. Only that first earlier
                // match is cleared.
                selectedItem = this.SelectedItem;
                if (selectedItem != menuItem)
                {
                    selectedItem.IsSelected = false;
                }
            }
        }

        public void SetSubItemsVisibility(Visibility visibility, SideMenuItem exceptionItem, int maxItems = -1)
        {
            // The exception entry gets the opposite of the requested visibility; Hidden is treated
            // like Collapsed here and yields Visible.
            Visibility hiddenVisibility = (visibility == Visibility.Visible) ?
                Visibility.Collapsed : Visibility.Visible;

            int lCount = 0;

            foreach (UIElement element in this.panel.Children)
            {
                SideMenuItem item = element as SideMenuItem;
                if (item != null)
                {
                    // A non-negative maxItems caps how many leading entries are affected; entries
                    // at or beyond the cap are forced Visible. For example, with maxItems 2 and
                    // Collapsed, entries 0 and 1 collapse (unless one is the exception) and the
                    // rest show. A value of -1 means no cap.
                    if (maxItems >= 0 && lCount >= maxItems)
                        item.Visibility = Visibility.Visible;
                    else if (item == exceptionItem)
                        item.Visibility = hiddenVisibility;
                    else
                        item.Visibility = visibility;

                    lCount++;
                }
            }
        }

        public void SetSubItemsVisibility(Visibility visibility, int index, int maxItems = -1)
        {
            Visibility hiddenVisibility = (visibility == Visibility.Visible) ?
                Visibility.Collapsed : Visibility.Visible;

            int lCount = 0;

            foreach (UIElement element in this.panel.Children)
            {
                SideMenuItem item = element as SideMenuItem;
                if (item != null)
                {
                    // Same rule as the overload above, but the exception is chosen by its position
                    // among SideMenuItem children instead of by reference.
                    if (maxItems >= 0 && lCount >= maxItems)
                        item.Visibility = Visibility.Visible;
                    else
                        item.Visibility = (lCount == index) ?
                            hiddenVisibility : visibility;

                    lCount++;
                }
            }
        }

        public void SetSubItemsVisibilityForSecondGroup(Visibility visibility, int index)
        {
            Visibility hiddenVisibility = ((visibility == Visibility.Visible) ?
                Visibility.Collapsed : Visibility.Visible);

            int lCount = 0;

            foreach (UIElement element in panel.Children)
            {
                SideMenuItem item = element as SideMenuItem;
                if (null == item)
                {
                    continue;
                }

                // The outcome depends on index alone. At 10 or above, entries at positions 2 and 4
                // are collapsed; otherwise only position 1 is collapsed. Every other entry is made
                // Visible.
                if (index >= 10)
                {
                    if (lCount != 2 && lCount != 4)
                    {
                        item.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        item.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    if (lCount != 1)
                    {
                        item.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        item.Visibility = Visibility.Collapsed;
                    }
                }
                lCount++;
            }
        }

        public void SetSubItemsVisibilityForThirdGroup(Visibility visibility, int index)
        {
            var lCount = 0;
            Visibility hiddenVisibility = ((visibility == Visibility.Visible) ?
                Visibility.Collapsed : Visibility.Visible);

            foreach (UIElement element in panel.Children)
            {
                SideMenuItem item = element as SideMenuItem;

                if (null == item)
                {
                    continue;
                }

                // For index 9 or below every entry is shown. Above that, the first two entries
                // (positions 0 and 1) are collapsed and the rest are shown.
                if (index <= 9)
                {
                    item.Visibility = Visibility.Visible;
                }
                else if (lCount != 0 && lCount != 1)
                {
                    item.Visibility = Visibility.Visible;
                }
                else
                {
                    item.Visibility = Visibility.Collapsed;
                }

                lCount++;
            }
        }

        private void ContentPresenter_Loaded(object sender, RoutedEventArgs e)
        {
            ContentPresenter presenter = sender as ContentPresenter;

            if (null != presenter)
            {
                // Stretches the presenter that templates this one, so the loaded content can fill
                // the available width instead of sizing to its content.
                ContentPresenter parentPresenter = presenter.TemplatedParent as ContentPresenter;

                if (null != parentPresenter)
                {
                    parentPresenter.HorizontalAlignment = HorizontalAlignment.Stretch;
                }
            }
        }
    }
}
