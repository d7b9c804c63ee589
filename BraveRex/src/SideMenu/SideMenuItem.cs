/*
 * A WPF side-menu entry that shows a label, an optional sub-label, an icon, a completion check
 * mark and a separator, and can hold nested sub-items. Selection is driven by the owning
 * SideMenuControl: a left click on the panel sets menu.SelectedItem. The owning group is found by
 * walking up the logical tree. Hiding the selected item moves the selection to the nearest visible
 * sibling in the same group. ProjectIndices and GetVisibilityByProjectIndex decide visibility per
 * project, and the stored click handler is attached or detached as IsEnabled changes.
 */
using BraveRex;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BraveRex.SideMenu.Data;

namespace BraveRex.SideMenu
{
    /// <summary>
    /// This class represents items in the SideMenuControl. Each item has a text, an icon and a separator line that can be turned on or off.
    /// </summary>
    public partial class SideMenuItem : UserControl
    {
        /// <summary>
        /// Can only become true while _isSelectable is true; setting IsSelectable to false forces
        /// it back to false.
        /// </summary>
        private bool _isSelected;
        private bool _isSelectable;
        private bool _isSubItem;
        private bool _isCompleted;
        private PageCollection _pages;
        private NavDataCollection _navdata;
        /// <summary>
        /// Kept so OnEnabledChanged can attach or detach the same delegate when the enabled state
        /// flips.
        /// </summary>
        private MouseButtonEventHandler _menuElementClick;
        /// <summary>
        /// An empty array means the item is not restricted to any project;
        /// GetVisibilityByProjectIndex then keeps the current visibility.
        /// </summary>
        private int[] _projectIndices;

        /// <summary>Die Seiten, die beim Aktivieren des Menüpunkts angezeigt werden sollen</summary>
        public PageCollection Pages { get { return _pages; } }

        /// <summary>Übergabe von Strukturdaten, die beim Aktivieren des Menüpunkts dem Navigationspunkt zugeordnet werden sollen.</summary>
        public NavDataCollection NavData { get { return _navdata; } }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public SideMenuItem()
        {
            _pages = new PageCollection();
            _navdata = new NavDataCollection();
            // InitializeComponent creates the named parts (panel, icon, text, completedIcon and
            // others) that the property setters write to, so those setters cannot run before it.
            InitializeComponent();
            _isSelectable = true;
            _isSelected = false;
            _isSubItem = false;
            _isCompleted = false;
            _projectIndices = new int[] { };
        }

        public SideMenuGroup ParentGroup
        {
            get
            {
                // Parents are taken from FrameworkElement.Parent, so the walk follows the logical
                // tree; a sub-item inside another item's panelSubItems reaches the group through
                // that item.
                DependencyObject parent = Parent as FrameworkElement;
                while ((parent != null) && (!(parent is SideMenuGroup)))
                    parent = (parent as FrameworkElement).Parent as FrameworkElement;
                return parent as SideMenuGroup;
            }
        }

        public SideMenuControl ParentMenu
        {
            get
            {
                SideMenuGroup group = ParentGroup;
                if (group == null)
                    return null;
                return group.ParentMenu;
            }
        }

        public bool IsSubItem
        {
            get { return _isSubItem; }
            set
            {
                _isSubItem = value;
                // The style comes from the panel's resources; if the key is missing, the as-cast
                // yields null and the icon loses its style.
                completedIcon.Style =
                    panel.Resources[_isSubItem ? "IconCheckedSubItemStyle" : "IconCheckedStyle"] as Style;
            }
        }

        public bool IsCompleted
        {
            get { return _isCompleted; }
            set
            {
                _isCompleted = value;
                completedIcon.Visibility = (_isCompleted) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public bool IsSelectable
        {
            get { return _isSelectable; }
            set
            {
                _isSelectable = value;
                if (_isSelectable)
                    return;
                // Only clearing is forced; making an item selectable again leaves it unselected
                // until IsSelected is set.
                _isSelected = false;
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Unselectable items ignore every assignment, including false.
                if (!_isSelectable)
                    return;
                _isSelected = value;
                // Top-level items mark selection with a light grey panel background, while
                // sub-items switch their text to white instead.
                if (!IsSubItem)
                    panel.Background = new SolidColorBrush((_isSelected) ? Color.FromArgb(0xFF, 0xF2, 0xF2, 0xF2) : Colors.Transparent);
                else
                    text.Foreground = new SolidColorBrush((_isSelected) ? Colors.White : SystemColors.WindowTextColor);
            }
        }

        /// <summary>
        /// This property hides the inherited one rather than overriding it, so code that sets
        /// Visibility through a UIElement or FrameworkElement reference bypasses the reselection
        /// below.
        /// </summary>
        public Visibility Visibility
        {
            get { return base.Visibility; }
            set
            {
                base.Visibility = value;
                // Selection only has to move when the currently selected item is hidden or
                // collapsed.
                if (value == Visibility.Visible || !_isSelected)
                    return;
                SideMenuGroup group = ParentGroup;
                if (group == null)
                    return;
                int index = group[this];
                // Earlier siblings are searched first, nearest first: with index 3, items 2 and 1
                // collapsed and item 0 visible, item 0 becomes selected.
                for (int n = index - 1; n >= 0; n--)
                {
                    SideMenuItem item = group[n];
                    if (item != null && item.Visibility == Visibility.Visible)
                    {
                        group.ParentMenu.SelectedItem = item;
                        return;
                    }
                }
                // The forward search has no upper bound and ends only when the group indexer
                // yields null; if no sibling is visible, the selection stays on this hidden item.
                for (int n = index + 1; ; n++)
                {
                    SideMenuItem item = group[n];
                    if (item == null)
                        return;
                    if (item.Visibility == Visibility.Visible)
                    {
                        group.ParentMenu.SelectedItem = item;
                        return;
                    }
                }
            }
        }

        public Visibility SeparatorVisibility
        {
            get { return separator.Visibility; }
            set { separator.Visibility = value; }
        }
        public int[] ProjectIndices
        {
            get { return _projectIndices; }
            set
            {
                // A null assignment is ignored and the previous indices are kept.
                if (value != null)
                {
                    _projectIndices = value;
                    SideMenuGroup grp = ParentGroup;
                    if (grp == null)
                        return;
                    SideMenuControl ctl = grp.ParentMenu;
                    if (ctl == null)
                        return;
                    // Visibility is recalculated at once only when the item already sits in a menu
                    // that uses project selection and outside its first group; otherwise the
                    // indices are just stored.
                    if (ctl.ProjectSelector != SideMenuControl.ProjectSelection.TypeNone && !ReferenceEquals(grp, ctl.FirstGroup))
                        Visibility = GetVisibilityByProjectIndex(ctl.ProjectIndex);
                }
            }
        }
        /// <summary>
        /// Liefert die Sichtbarkeit des Menüpunkts für den angegebenen Projektindex
        /// </summary>
        /// <param name="projectIndex"></param>
        /// <returns></returns>
        public Visibility GetVisibilityByProjectIndex(int projectIndex)
        {
            Visibility visibility = Visibility.Collapsed;
            if (_projectIndices != null)
            {
                if (_projectIndices.Length != 0)
                {
                    // Example: indices {2, 5} with projectIndex 5 gives Visible, with projectIndex
                    // 3 gives Collapsed.
                    for (int n = _projectIndices.Length - 1; n >= 0; n--)
                    {
                        if (_projectIndices[n] == projectIndex)
                        {
                            visibility = Visibility.Visible;
                            break;
                        }
                    }
                }
                else
                    visibility = Visibility;
            }
            return visibility;
        }
        /// <summary>
        /// Setzt den gewünschten EventHandler für den Klick auf den Menüpunkt
        /// </summary>
        public MouseButtonEventHandler MenuElementClick
        {
            get { return _menuElementClick; }
            set
            {
                // While the item is disabled, the handler is only stored; OnEnabledChanged
                // attaches it when the item becomes enabled.
                _menuElementClick = value;
                if (IsEnabled)
                    this.MouseLeftButtonDown += _menuElementClick;
            }
        }

        public string ImagePath
        {
            get
            {
                // Returns an empty path if the icon exists but no source was ever set.
                if (icon != null && icon.Source != null)
                    return icon.Source.ToString();
                return "";
            }
            set
            {
                // An empty value only collapses the icon and keeps the old Source, so ImagePath
                // still returns the previous path.
                if (string.IsNullOrEmpty(value))
                    icon.Visibility = Visibility.Collapsed;
                else
                {
                    // RelativeOrAbsolute accepts both relative and absolute paths; a string that
                    // is not a valid URI makes the Uri constructor throw.
                    icon.Source = new BitmapImage(new Uri(value, UriKind.RelativeOrAbsolute));
                    icon.Visibility = Visibility.Visible;
                }
            }
        }

        public Style ImageStyle
        {
            get { return icon.Style; }
            set { icon.Style = value; }
        }

        public string Label
        {
            get { return text.Text; }
            set { text.Text = value; }
        }

        public string SubLabel
        {
            get { return subText.Text; }
            set
            {
                subText.Text = value;
                // The sub-label container collapses when the text is empty so it takes no layout
                // space.
                subLabel.Visibility = (string.IsNullOrEmpty(value)) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        private string _typeDescription;
        public string TypeDescription
        {
            get => _typeDescription;
            set => _typeDescription = value;
        }

        public Brush TextForeground
        {
            get { return text.Foreground; }
            set
            {
                text.Foreground = value;
                // Both texts get the brush, but IsSelected on a sub-item later overwrites only the
                // main text's foreground.
                subText.Foreground = value;
            }
        }

        public void AddSubItem(SideMenuItem subItem)
        {
            // The flag is set before adding so the check icon and selection colours use the
            // sub-item variants.
            subItem.IsSubItem = true;
            panelSubItems.Children.Add(subItem);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        private void OnEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            bool enabled = (bool)e.NewValue;
            // Disabled items dim the panel's children to half opacity instead of hiding them.
            foreach (UIElement element in panel.Children)
                element.Opacity = (enabled) ? 1.0 : 0.5;
            if (MenuElementClick == null)
                return;
            // Subscribing only while enabled keeps the stored click handler silent on disabled
            // items.
            if (enabled)
                this.MouseLeftButtonDown += MenuElementClick;
            else
                this.MouseLeftButtonDown -= MenuElementClick;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        private void PanelMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (IsEnabled)
            {
                SideMenuControl menu = ParentMenu;
                // Selection is routed through the menu rather than by setting IsSelected directly;
                // items outside a menu or not selectable stay unselected.
                if (IsSelectable && menu != null)
                    menu.SelectedItem = this;
            }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property.Name != "ActualWidth")
                return;
            // On each ActualWidth change the item's Name is appended to the part names, e.g.
            // "label" in an item named "Foo" becomes "labelFoo".
            label.Name = label.Name + Name;
            subLabel.Name = subLabel.Name + Name;
            text.Name = text.Name + Name;
            subText.Name = subText.Name + Name;
        }

        public class PageCollection
        {
            private ObservableCollection<Page> _collection = null;

            public int Count
            {
                // The count is -1 until the first Add, because the list is only created then.
                get { return (_collection != null) ? _collection.Count : -1; }
            }

            public void Add(Page page)
            {
                if (_collection == null)
                    _collection = new ObservableCollection<Page>();
                _collection.Add(page);
            }

            public Page this[int index]
            {
                get
                {
                    // Indexes are clamped: with 3 pages, -2 returns page 0 and 7 returns page 2;
                    // an empty or never-filled collection returns null.
                    if (Count <= 0)
                        return null;
                    if (index < 0)
                        return _collection[0];
                    if (index >= Count)
                        return _collection[Count - 1];
                    return _collection[index];
                }
            }
        }

        public class NavDataCollection
        {
            private ObservableCollection<NavigationBaseData> _collection = null;

            public int Count
            {
                // As with PageCollection, -1 means nothing has been added yet.
                get { return (_collection != null) ? _collection.Count : -1; }
            }

            public void Add(NavigationBaseData data)
            {
                if (_collection == null)
                    _collection = new ObservableCollection<NavigationBaseData>();
                _collection.Add(data);
            }

            public NavigationBaseData this[int index]
            {
                get
                {
                    // Out-of-range indexes clamp to the first or last entry; with no entries the
                    // result is null.
                    if (Count <= 0)
                        return null;
                    if (index < 0)
                        return _collection[0];
                    if (index >= Count)
                        return _collection[Count - 1];
                    return _collection[index];
                }
            }
        }
    }
}
