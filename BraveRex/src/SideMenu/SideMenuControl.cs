/*
 * Builds a side menu from SideMenuGroup panels stacked in mainControlStack and keeps one selected
 * SideMenuItem, whose page for the current project index is shown in a target Frame. Groups are
 * addressed only by their position in the stack. The first group can act as a project list, and
 * the second to seventh groups each mirror their chosen item as an enum value held in a dependency
 * property. A selection request runs from SelectedItem or InsertMenuGroup through
 * ChangeSelectedItem (which ItemChanging can veto), then ApplySelectedItem, an optional project
 * change and NavigateToPage. Outside changes to the dependency properties come back through the
 * static callbacks into SelectGroupItem or SelectProjectItem, and enum values map to item
 * positions by their index in Enum.GetValues.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using BraveRex.SideMenu.Data;

namespace BraveRex.SideMenu
{
    /// <summary>
    /// Interaction logic for SideMenuControl.xaml
    /// </summary>
    public partial class SideMenuControl : UserControl
    {
        /// <summary>
        /// The item currently marked as chosen. Each selection path in this class clears IsSelected
        /// on the old item before setting it on the new one.
        /// </summary>
        private SideMenuItem selectedItem = null;
        /// <summary>
        /// The last selected item that supplied its own page for the project index. NavigateToPage
        /// falls back to this item's page when the current selection has none, so the frame keeps
        /// showing content; only Clear resets it.
        /// </summary>
        private SideMenuItem pageItem = null;
        /// <summary>
        /// The frame that receives the pages. While it is null, NavigateToPage does nothing, so
        /// selection still changes but no page is shown and PageChanged is not raised.
        /// </summary>
        private Frame targetFrame = null;
        /// <summary>
        /// Starts as TypeMenu, so unless it is reassigned, a choice in the first group changes the
        /// project and raises ProjectChanging and ProjectChanged.
        /// </summary>
        private ProjectSelection projectSelector = ProjectSelection.TypeMenu;

        /// <summary>
        /// Position of the current project, both in the project enum and in the first group.
        /// Changes go through ProjectTypeChanged into SelectProjectItem.
        /// </summary>
        public static readonly DependencyProperty ProjectIndexProperty =
        DependencyProperty.Register("ProjectIndex", typeof(int),
        typeof(SideMenuControl), new PropertyMetadata(ProjectTypeChanged));

        /// <summary>
        /// Shares its callback with ProjectIndex. A new type is turned into its index in
        /// Enum.GetValues and written to ProjectIndex, which keeps the two values paired.
        /// </summary>
        public static readonly DependencyProperty ProjectTypeProperty =
        DependencyProperty.Register("ProjectType", typeof(Enum),
        typeof(SideMenuControl), new PropertyMetadata(ProjectTypeChanged));

        /// <summary>
        /// Holds the AssosiatedType of the group that owns the selection. GroupTypeChanged uses it
        /// to jump to that group's remembered item.
        /// </summary>
        public static readonly DependencyProperty GroupTypeProperty =
        DependencyProperty.Register("GroupType", typeof(Enum),
        typeof(SideMenuControl), new PropertyMetadata(GroupTypeChanged));

        /// <summary>
        /// This property and the five after it each hold the enum value of the chosen item in one
        /// positional group, from the second to the seventh. A change reselects only while the
        /// selection already lies inside that group.
        /// </summary>
        public static readonly DependencyProperty SecondGroupTypeProperty =
        DependencyProperty.Register("SecondGroupType", typeof(Enum),
        typeof(SideMenuControl), new PropertyMetadata(GroupTypeChanged));

        public static readonly DependencyProperty ThirdGroupTypeProperty =
        DependencyProperty.Register("ThirdGroupType", typeof(Enum),
        typeof(SideMenuControl), new PropertyMetadata(GroupTypeChanged));

        public static readonly DependencyProperty FourthGroupTypeProperty =
        DependencyProperty.Register("FourthGroupType", typeof(Enum),
        typeof(SideMenuControl), new PropertyMetadata(GroupTypeChanged));

        public static readonly DependencyProperty FifthGroupTypeProperty =
        DependencyProperty.Register("FifthGroupType", typeof(Enum),
        typeof(SideMenuControl), new PropertyMetadata(GroupTypeChanged));

        public static readonly DependencyProperty SixGroupTypeProperty =
        DependencyProperty.Register("SixGroupType", typeof(Enum),
        typeof(SideMenuControl), new PropertyMetadata(GroupTypeChanged));

        public static readonly DependencyProperty SevenGroupTypeProperty =
        DependencyProperty.Register("SevenGroupType", typeof(Enum),
        typeof(SideMenuControl), new PropertyMetadata(GroupTypeChanged));

        /// <summary>
        /// Backing field of HaveSimpleHeader. When it is true, UpdateProjectHeader leaves the first
        /// group's header label and image untouched.
        /// </summary>
        public bool haveSimpleHeader = false;

        /// <summary>
        /// Событие, возникающее при изменении некоторого раздела, позволяет отменить изменения
        /// </summary>
        public event EventHandler<SideMenuEventArgs> ItemChanging;

        /// <summary>
        /// Событие, возникающее при изменении некоторого раздела 
        /// </summary>
        public event EventHandler<EventArgs> ItemChanged;

        /// <summary>
        /// Событие, возникающее при изменении типа проекта, позволяет отменить изменения
        /// </summary>
        public event EventHandler<ProjectTypeEventArgs> ProjectChanging;

        /// <summary>
        /// Событие, возникающее при изменении типа проекта
        /// </summary>
        public event EventHandler<ProjectTypeEventArgs> ProjectChanged;

        /// <summary>
        /// Событие, возникающее при изменении страницы, отображаемой в текущем разделе
        /// </summary>
        public event EventHandler<AttachedPageEventArgs> PageChanged;
        #region Properties

        public bool HaveSimpleHeader
        {
            get
            {
                return this.haveSimpleHeader;
            }
            set
            {
                this.haveSimpleHeader = value;
            }
        }
        #endregion

        public SideMenuControl()
        {
            // Elements such as mainControlStack and title come from InitializeComponent. The menu
            // holds no groups until InsertMenuGroup is called.
            InitializeComponent();
        }
        #region Properties

        /// <summary>
        /// Селектор, определяющий поведение меню при выборе некоторого раздела
        /// </summary>
        public ProjectSelection ProjectSelector
        {
            get
            {
                return projectSelector;
            }
            // Any mode other than TypePage makes the first group's sub items visible again,
            // undoing the collapsing that TypePage applies. SelectProjectItem then reapplies the
            // current project under the new mode, which refreshes the page, the header and the
            // other groups' visibility.
            set
            {
                projectSelector = value;

                if (projectSelector != ProjectSelection.TypePage)
                {
                    SideMenuGroup firstGroup = FirstGroup;
                    if (firstGroup != null)
                        firstGroup.SetSubItemsVisibility(Visibility.Visible, null, -1);
                }

                SelectProjectItem(ProjectIndex);
            }
        }

        /// <summary>
        /// Номер текущего проекта в меню
        /// </summary>
        public int ProjectIndex
        {
            get
            {
                return (int)GetValue(ProjectIndexProperty);
            }
            set
            {
                SetValue(ProjectIndexProperty, value);
            }
        }

        /// <summary>
        /// Тип текущего проекта
        /// </summary>
        public Enum ProjectType
        {
            get
            {
                return (Enum)GetValue(ProjectTypeProperty);
            }
            set
            {
                SetValue(ProjectTypeProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// Обработчик изменения параметров ProjectTypeProperty и ProjectIndexProperty, синхронизирующий меню с
        /// ProjectType
        /// </summary>
        /// <param name="element"></param>
        /// <param name="e"></param>
        public static void ProjectTypeChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            // Serves both ProjectIndex and ProjectType. An index change goes straight to
            // SelectProjectItem. A type change is written to ProjectIndex, which re-enters this
            // callback for the index whenever the value differs.
            SideMenuControl control = element as SideMenuControl;
            if (control == null) return;
            if (e.Property != ProjectTypeProperty)
            {
                if (e.Property == ProjectIndexProperty)
                    control.SelectProjectItem((int)e.NewValue);
                return;
            }

            // A null or undefined type gives -1 and is ignored. Example: for an enum A=0, B=1,
            // C=2, setting ProjectType to C gives index 2, and ProjectIndex becomes 2.
            int projectIndex = GetEnumIndex((Enum)e.NewValue);
            if (projectIndex < 0)
                return;
            control.ProjectIndex = projectIndex;
            // Only page mode collapses the first group's sub items for the new project. Menu mode
            // and none mode stop here.
            if (control.projectSelector != ProjectSelection.TypePage)
                return;

            SideMenuGroup firstGroup = control.FirstGroup;
            if (firstGroup != null)
                firstGroup.SetSubItemsVisibility(Visibility.Collapsed, projectIndex, GetEnumCount((Enum)e.NewValue));

            // Only for the EC7FD application type do the second and third groups also collapse
            // their sub items for this project index, through their own group methods.
            if (Workspace.GetApplicationType() != AppType.EC7FD)
                return;

            control.SecondGroup.SetSubItemsVisibilityForSecondGroup(Visibility.Collapsed, projectIndex);
            control.ThirdGroup.SetSubItemsVisibilityForThirdGroup(Visibility.Collapsed, projectIndex);
        }

        #region Properties
        /// <summary>
        /// Тип текущего раздела в первой группе (напр.: Установка приборов)
        /// </summary>
        public Enum GroupType
        {
            get
            {
                return (Enum)GetValue(GroupTypeProperty);
            }
            set
            {
                SetValue(GroupTypeProperty, value);
            }
        }

        /// <summary>
        /// Тип текущего раздела во второй группе (напр.: Установка ТСд)
        /// </summary>
        public Enum SecondGroupType
        {
            get
            {
                return (Enum)GetValue(SecondGroupTypeProperty);
            }
            set
            {
                SetValue(SecondGroupTypeProperty, value);
            }
        }

        /// <summary>
        /// Тип текущего раздела в третьей группе (напр.: Предварительный расчёт)
        /// </summary>
        public Enum ThirdGroupType
        {
            get
            {
                return (Enum)GetValue(ThirdGroupTypeProperty);
            }
            set
            {
                SetValue(ThirdGroupTypeProperty, value);
            }
        }

        /// <summary>
        /// Тип текущего раздела в четвёртой группе (напр.Экскурсия)
        /// </summary>
        public Enum FourthGroupType
        {
            get
            {
                return (Enum)GetValue(FourthGroupTypeProperty);
            }
            set
            {
                SetValue(FourthGroupTypeProperty, value);
            }
        }

        /// <summary>
        /// Тип текущего раздела в пятой группе (напр.: Таблица регулирования уклонов)
        /// </summary>
        public Enum FifthGroupType
        {
            get
            {
                return (Enum)GetValue(FifthGroupTypeProperty);
            }
            set
            {
                SetValue(FifthGroupTypeProperty, value);
            }
        }

        /// <summary>
        /// Тип текущего раздела в шестой группе (напр.:Проектирование домовой уборной)
        /// </summary>
        public Enum SixGroupType
        {
            get
            {
                return (Enum)GetValue(SixGroupTypeProperty);
            }
            set
            {
                SetValue(SixGroupTypeProperty, value);
            }
        }

        /// <summary>
        /// Тип текущего раздела в седьмой группе (напр.:Проверочный расчёт)
        /// </summary>
        public Enum SevenGroupType
        {
            get
            {
                return (Enum)GetValue(SevenGroupTypeProperty);
            }
            set
            {
                SetValue(SevenGroupTypeProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// Обработчик изменения параметра GroupTypeProperty, синхронизирующий меню с
        /// GroupType
        /// </summary>
        /// <param name="element"></param>
        /// <param name="e"></param>
        public static void GroupTypeChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            // Nothing is reselected before some item is selected, because the group being acted on
            // is taken from the current selection.
            SideMenuControl control = element as SideMenuControl;
            if (control == null || control.selectedItem == null)
                return;
            SideMenuGroup group = control.selectedItem.ParentGroup;
            if (group == null)
                return;
            Enum newType = e.NewValue as Enum;
            if (newType == null)
                return;

            // For the per-group properties, the new value moves the selection only when the
            // current item already lies in that group. Otherwise the value is just stored, and it
            // is used later when GroupType switches to that group.
            if (e.Property == SecondGroupTypeProperty)
            {
                if (group == control.SecondGroup)
                    control.SelectGroupItem(group, newType);
                return;
            }
            if (e.Property == ThirdGroupTypeProperty)
            {
                if (group == control.ThirdGroup)
                    control.SelectGroupItem(group, newType);
                return;
            }
            if (e.Property == FourthGroupTypeProperty)
            {
                if (group == control.FourthGroup)
                    control.SelectGroupItem(group, newType);
                return;
            }
            if (e.Property == FifthGroupTypeProperty)
            {
                if (group == control.FifthGroup)
                    control.SelectGroupItem(group, newType);
                return;
            }
            if (e.Property == SixGroupTypeProperty)
            {
                if (group == control.SixGroup)
                    control.SelectGroupItem(group, newType);
                return;
            }
            if (e.Property == SevenGroupTypeProperty)
            {
                if (group == control.SevenGroup)
                    control.SelectGroupItem(group, newType);
                return;
            }
            // GroupType switches between groups. Its value is matched against each group's
            // AssosiatedType in position order, and the first match selects the item stored in
            // that group's own type property, with ProjectType serving the first group. Example:
            // if the third group's AssosiatedType equals the new value and ThirdGroupType holds
            // the enum's second value, the third group's item at index 1 becomes selected.
            if (e.Property != GroupTypeProperty)
                return;
            // The switch runs only when the group holding the old selection has an AssosiatedType.
            if (group.AssosiatedType == null)
                return;

            if (newType.Equals(control.FirstGroup.AssosiatedType))
                control.SelectGroupItem(control.FirstGroup, control.ProjectType);
            else if (newType.Equals(control.SecondGroup.AssosiatedType))
                control.SelectGroupItem(control.SecondGroup, control.SecondGroupType);
            else if (newType.Equals(control.ThirdGroup.AssosiatedType))
                control.SelectGroupItem(control.ThirdGroup, control.ThirdGroupType);
            else if (newType.Equals(control.FourthGroup.AssosiatedType))
                control.SelectGroupItem(control.FourthGroup, control.FourthGroupType);
            else if (newType.Equals(control.FifthGroup.AssosiatedType))
                control.SelectGroupItem(control.FifthGroup, control.FifthGroupType);
            else if (newType.Equals(control.SixGroup.AssosiatedType))
                control.SelectGroupItem(control.SixGroup, control.SixGroupType);
            else if (newType.Equals(control.SevenGroup.AssosiatedType))
                control.SelectGroupItem(control.SevenGroup, control.SevenGroupType);
        }

        /// <summary>
        /// Выбор раздела группы, соответствующего значению перечисления
        /// </summary>
        /// <param name="group">Группа разделов</param>
        /// <param name="type">Тип раздела</param>
        /// <returns>true, если выбранный раздел изменился</returns>
        private bool SelectGroupItem(SideMenuGroup group, Enum type)
        {
            // Unlike ChangeSelectedItem, this path raises no ItemChanging, so a selection driven
            // by a property cannot be vetoed; it still raises ItemChanged and navigates. It
            // returns false when the group is missing, the value is null or undefined, or the item
            // is already selected.
            if (group == null)
                return false;
            int index = GetEnumIndex(type);
            if (index < 0)
                return false;
            // The enum value's position in Enum.GetValues is the item's position in the group.
            SideMenuItem item = group[index];
            if (item == selectedItem)
                return false;
            if (selectedItem != null)
                selectedItem.IsSelected = false;
            selectedItem = item;
            selectedItem.IsSelected = true;
            if (ItemChanged != null)
                ItemChanged(this, new EventArgs());
            NavigateToPage();
            return true;
        }

        /// <summary>
        /// Элемент управления фреймом, отображающий страницы
        /// </summary>
        public Frame TargetFrame
        {
            get
            {
                return targetFrame;
            }
            set
            {
                // The old frame is emptied before switching, so the current page is released from
                // it. The new frame is then filled at once from the current selection.
                if (targetFrame != null)
                    targetFrame.Content = null;
                targetFrame = value;
                NavigateToPage();
            }
        }

        /// <summary>
        /// Страница, отображаемая во фрейме
        /// </summary>
        public Page AttachedPage
        {
            get
            {
                // Returns whatever the frame shows, which may be the fallback page of pageItem
                // rather than the selected item's own page.
                return targetFrame == null ? null : targetFrame.Content as Page;
            }
        }

        /// <summary>
        /// Выбранный в данный момент раздел
        /// </summary>
        public SideMenuItem SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                // Items belonging to another menu are ignored. The change goes through
                // ChangeSelectedItem, so ItemChanging can veto it.
                if (value.ParentMenu != this)
                    return;

                ChangeSelectedItem(value);
            }
        }

        /// <summary>
        /// Текст метки первой группы
        /// </summary>
        public object Title
        {
            get
            {
                // Forwards to the content of the title element, so any object, not only text, can
                // be shown.
                return title.Content;
            }
            set
            {
                title.Content = value;
            }
        }

        /// <summary>
        /// Вставка группы разделов в меню
        /// </summary>
        /// <param name="menuGroup">Вставляемая группа</param>
        /// <param name="menuGroupName">Имя группы</param>
        public void InsertMenuGroup(SideMenuGroup menuGroup, string menuGroupName = null)
        {
            if (menuGroup == null)
                return;

            // A group's position in the stack decides its role. Position 0 becomes FirstGroup,
            // which is the project list when a selector mode is active, and that group's separator
            // is hidden.
            bool isFirstGroup = mainControlStack.Children.Count == 0;

            if (isFirstGroup)
                menuGroup.SeparatorVisibility = Visibility.Collapsed;

            // The group name uses the given name or the position, but the header name always uses
            // the position. Example: inserting a third group without a name gives MenuGroup_2 and
            // MenuGroupHeader_2.
            menuGroup.Name = menuGroupName != null ? string.Concat(new object[] { "MenuGroup_", menuGroupName }) : "MenuGroup_" + mainControlStack.Children.Count;
            menuGroup.Header.Name = "MenuGroupHeader_" + mainControlStack.Children.Count;

            // Unnamed items are named after the group and their index, for example
            // MenuGroup_2_Item_0. The loop ends at the first index for which the group indexer
            // returns null.
            int itemIndex = 0;
            SideMenuItem item = menuGroup[itemIndex];
            while (item != null)
            {
                if (string.IsNullOrEmpty(item.Name))
                    item.Name = string.Concat(menuGroup.Name, "_Item_", itemIndex);
                item = menuGroup[++itemIndex];
            }

            mainControlStack.Children.Add(menuGroup);

            // The project-list group is left as it is. Every other group, and the first one when
            // no selector mode is active, shows only what applies to the current ProjectIndex.
            if (ProjectSelector == ProjectSelection.TypeNone || !isFirstGroup)
            {
                menuGroup.Visibility = menuGroup.GetVisibilityByProjectIndex(ProjectIndex);
                foreach (var control in menuGroup.panel.Children)
                {
                    SideMenuItem groupItem = control as SideMenuItem;
                    if (groupItem != null)
                        groupItem.Visibility = groupItem.GetVisibilityByProjectIndex(ProjectIndex);
                }
            }

            // A group that arrives with a preselected item takes over the selection through the
            // cancellable path, so ItemChanging may veto it.
            SideMenuItem groupSelectedItem = menuGroup.SelectedItem;
            if (groupSelectedItem != null)
                ChangeSelectedItem(groupSelectedItem);
        }

        /// <summary>
        /// Выбор раздела, страница которого (для текущего проекта) носит указанное имя (Page.Name)
        /// </summary>
        /// <param name="pageName">Имя страницы</param>
        public void SelectPage(string pageName)
        {
            // A page without a name is never asked for, so an empty name selects nothing.
            if (string.IsNullOrEmpty(pageName))
                return;
            // Groups are searched in stack order and items in index order, and the first item
            // whose page for the current project has the name wins. Selection still goes through
            // SelectedItem, so ItemChanging can cancel it.
            foreach (UIElement child in mainControlStack.Children)
            {
                SideMenuGroup group = child as SideMenuGroup;
                if (group == null)
                    continue;
                SideMenuItem item;
                for (int index = 0; (item = group[index]) != null; index++)
                {
                    Page page = item.Pages[ProjectIndex];
                    if (page != null && page.Name == pageName)
                    {
                        SelectedItem = item;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Удаление всех групп меню: разделы и их страницы больше не удерживаются, фрейм пуст
        /// </summary>
        public void Clear()
        {
            // The selection and the fallback item are dropped without raising ItemChanged or
            // PageChanged. Until new groups are inserted, FirstGroup and the other positional
            // groups return null.
            selectedItem = null;
            pageItem = null;
            mainControlStack.Children.Clear();
            if (targetFrame != null)
                targetFrame.Content = null;
        }

        /// <summary>
        /// Finds a group by the text that its AssosiatedType's ToString gives. Groups without an
        /// AssosiatedType are skipped, the first match wins, and the result is null while
        /// mainControlStack is null.
        /// </summary>
        private SideMenuGroup FindGroupByType(string groupType)
        {
            if (mainControlStack == null)
                return null;

            foreach (object child in mainControlStack.Children)
            {
                SideMenuGroup group = child as SideMenuGroup;
                if (group == null || group.AssosiatedType == null)
                    continue;
                if (group.AssosiatedType.ToString() == groupType)
                    return group;
            }
            return null;
        }

        private Visibility ToVisibility(bool isVisible)
        {
            return (isVisible ? Visibility.Visible : Visibility.Collapsed);
        }

        /// <summary>
        /// Изменение активности группы
        /// </summary>
        /// <param name="groupAsosiatedType">Тип группы</param>
        /// <param name="isVisibilite">Доступность</param>
        public void SideMenuGroupVisibilite(string groupAsosiatedType, bool isVisibilite)
        {
            // An unknown type name is ignored without any error.
            SideMenuGroup group = FindGroupByType(groupAsosiatedType);
            if (group == null)
                return;
            group.Visibility = ToVisibility(isVisibilite);
        }

        /// <summary>
        /// Изменение активности раздела
        /// </summary>
        /// <param name="groupAsosiatedType">Тип группы</param>
        /// <param name="sideMenuItemIndex">Массив индексов раздела в группе</param>
        /// <param name="isVisibilite">Доступность</param>
        public void SideMenuItemVisibilite(string groupAsosiatedType, int[] sideMenuItemIndex, bool isVisibilite)
        {
            SideMenuGroup group = FindGroupByType(groupAsosiatedType);
            if (group == null)
                return;

            // The indices address panel.Children directly, so they count every child, and children
            // that are not a SideMenuItem are skipped. Example: with 4 children, the indices {1,
            // 5, -1} change only child 1.
            int count = group.panel.Children.Count;
            if (sideMenuItemIndex == null || sideMenuItemIndex.Length <= 0)
                return;

            for (int i = 0; i < sideMenuItemIndex.Length; i++)
            {
                int index = sideMenuItemIndex[i];
                if (index < 0 || index >= count)
                    continue;
                SideMenuItem item = group.panel.Children[index] as SideMenuItem;
                if (item != null)
                    item.Visibility = ToVisibility(isVisibilite);
            }
        }

        private bool ChangeSelectedItem(SideMenuItem item)
        {
            // Raised before anything changes, with the old and the new item. Setting SkipChanges
            // leaves the selection, the project and the page untouched and makes the call return
            // false.
            if (ItemChanging != null)
            {
                SideMenuEventArgs args = new SideMenuEventArgs(selectedItem, item);
                ItemChanging(this, args);
                if (args.SkipChanges)
                    return false;
            }
            return ApplySelectedItem(item);
        }

        private bool ApplySelectedItem(SideMenuItem item)
        {
            // A null item counts as success and changes nothing.
            if (item == null)
                return true;

            SideMenuGroup group = item.ParentGroup;
            Enum groupType;

            // With a selector mode active, an item of the first group stands for a project, and
            // its position is the project index.
            if (projectSelector != ProjectSelection.TypeNone && group == FirstGroup)
            {
                int projectIndex = group[item];
                int projectCount = GetEnumCount(ProjectType);
                // A count of -1, which means ProjectType is null or undefined, lets any position
                // through; otherwise only positions inside the enum change the project. Example:
                // with a three-value project enum and four items, the item at index 3 is selected
                // without any project change.
                if (projectCount < 0 || projectIndex < projectCount)
                {
                    if (!ChangeProject(projectIndex))
                        return false;
                    if (item != selectedItem)
                        UpdateProjectHeader(projectIndex);
                }
            }

            // For groups two to seven, the item's position is turned into a value of the same enum
            // as the group's current type property; if that property is null or undefined, nothing
            // is stored. Storing the value, and then GroupType, can run GroupTypeChanged, which
            // may already select the item through SelectGroupItem and navigate.
            if (group == SecondGroup)
            {
                groupType = GetEnumByIndex(group[item], SecondGroupType);
                if (groupType != null)
                {
                    SecondGroupType = groupType;
                    if (group.AssosiatedType != null)
                        GroupType = group.AssosiatedType;
                }
            }
            else if (group == ThirdGroup)
            {
                groupType = GetEnumByIndex(group[item], ThirdGroupType);
                if (groupType != null)
                {
                    ThirdGroupType = groupType;
                    if (group.AssosiatedType != null)
                        GroupType = group.AssosiatedType;
                }
            }
            else if (group == FourthGroup)
            {
                groupType = GetEnumByIndex(group[item], FourthGroupType);
                if (groupType != null)
                {
                    FourthGroupType = groupType;
                    if (group.AssosiatedType != null)
                        GroupType = group.AssosiatedType;
                }
            }
            else if (group == FifthGroup)
            {
                groupType = GetEnumByIndex(group[item], FifthGroupType);
                if (groupType != null)
                {
                    FifthGroupType = groupType;
                    if (group.AssosiatedType != null)
                        GroupType = group.AssosiatedType;
                }
            }
            else if (group == SixGroup)
            {
                groupType = GetEnumByIndex(group[item], SixGroupType);
                if (groupType != null)
                {
                    SixGroupType = groupType;
                    if (group.AssosiatedType != null)
                        GroupType = group.AssosiatedType;
                }
            }
            else if (group == SevenGroup)
            {
                groupType = GetEnumByIndex(group[item], SevenGroupType);
                if (groupType != null)
                {
                    SevenGroupType = groupType;
                    if (group.AssosiatedType != null)
                        GroupType = group.AssosiatedType;
                }
            }

            // If the callbacks above already selected the item, or it was selected before, nothing
            // more is raised. Otherwise the selection, ItemChanged and the navigation happen here.
            if (item == selectedItem)
                return true;

            if (selectedItem != null)
                selectedItem.IsSelected = false;
            selectedItem = item;
            selectedItem.IsSelected = true;
            if (ItemChanged != null)
                ItemChanged(this, new EventArgs());
            NavigateToPage();
            return true;
        }

        private bool ChangeProject(int projectIndex)
        {
            // Only menu mode turns a first-group choice into a project change. Page mode returns
            // true and leaves ProjectIndex alone, so only the header and the sub-item visibility
            // follow the choice.
            if (projectSelector != ProjectSelection.TypeMenu)
                return true;

            if (ProjectChanging != null)
            {
                // Both types are derived from ProjectType's enum by position. Either one is null
                // if ProjectType is null or undefined, or if the index is out of range.
                Enum oldType = GetEnumByIndex(ProjectIndex, ProjectType);
                Enum newType = GetEnumByIndex(projectIndex, ProjectType);
                ProjectTypeEventArgs args = new ProjectTypeEventArgs(ProjectIndex, projectIndex, oldType, newType);
                ProjectChanging(this, args);
                if (args.SkipChanges)
                    return false;
            }
            return ApplyProject(projectIndex);
        }

        private bool ApplyProject(int projectIndex)
        {
            // ProjectIndex is assigned first, and its change handler runs synchronously through
            // SelectProjectItem, which already moves ProjectType to the new value. The old type is
            // therefore taken from the old index. ProjectChanged then reports both the old and the
            // new pair.
            int oldIndex = ProjectIndex;
            ProjectIndex = projectIndex;
            Enum newType = GetEnumByIndex(ProjectIndex, ProjectType);
            Enum oldType = GetEnumByIndex(oldIndex, ProjectType);
            if (newType != null)
                ProjectType = newType;
            // ProjectChanged is raised even when the index did not change.
            if (ProjectChanged != null)
                ProjectChanged(this, new ProjectTypeEventArgs(oldIndex, ProjectIndex, oldType, ProjectType));
            return true;
        }

        /// <summary>
        /// Returns false and changes nothing when no selector mode is active, the first group is
        /// absent, or that group has no item at the index. In page mode it also collapses the first
        /// group's sub items for that item. The header shows the item's TypeDescription, or its
        /// Label when that is empty, together with its image.
        /// </summary>
        private bool UpdateProjectHeader(int projectIndex)
        {
            if (projectSelector == ProjectSelection.TypeNone)
                return false;

            SideMenuGroup firstGroup = FirstGroup;
            if (firstGroup == null)
                return false;

            SideMenuItem projectItem = firstGroup[projectIndex];
            if (projectItem == null)
                return false;

            if (projectSelector == ProjectSelection.TypePage)
                firstGroup.SetSubItemsVisibility(Visibility.Collapsed, projectItem, GetEnumCount(ProjectType));

            if (!HaveSimpleHeader)
            {
                firstGroup.Header.SubLabel = string.IsNullOrEmpty(projectItem.TypeDescription) ? projectItem.Label : projectItem.TypeDescription;
                firstGroup.Header.ImagePath = projectItem.ImagePath;
            }
            return true;
        }

        private void SelectProjectItem(int projectIndex)
        {
            // Applies a project index to the whole menu. It moves the highlight within the first
            // group when the selection is there, without raising ItemChanging, then shows that
            // project's page, refreshes the header, writes the matching ProjectType and sets each
            // later group's and item's visibility for the index.
            SideMenuGroup group = selectedItem == null ? null : selectedItem.ParentGroup;

            if (projectSelector != ProjectSelection.TypeNone && group == FirstGroup)
            {
                SideMenuItem projectItem = group == null ? null : group[projectIndex];
                if (projectItem != selectedItem)
                {
                    if (selectedItem != null)
                        selectedItem.IsSelected = false;
                    selectedItem = projectItem;
                    selectedItem.IsSelected = true;
                    if (ItemChanged != null)
                        ItemChanged(this, new EventArgs());
                }
            }

            NavigateToPage();
            UpdateProjectHeader(projectIndex);

            // Writing ProjectType re-enters ProjectTypeChanged when the value differs. That
            // callback resolves to the same index, so ProjectIndex does not change again and the
            // loop ends.
            Enum projectType = GetEnumByIndex(ProjectIndex, ProjectType);
            if (projectType != null)
                ProjectType = projectType;

            // With no selector mode, the visibility set when the groups were inserted is kept.
            if (ProjectSelector == ProjectSelection.TypeNone)
                return;

            foreach (UIElement child in mainControlStack.Children)
            {
                SideMenuGroup childGroup = child as SideMenuGroup;
                if (childGroup != null && childGroup != FirstGroup)
                {
                    childGroup.Visibility = childGroup.GetVisibilityByProjectIndex(projectIndex);
                    foreach (UIElement element in childGroup.panel.Children)
                    {
                        SideMenuItem item = element as SideMenuItem;
                        if (item != null)
                            item.Visibility = item.GetVisibilityByProjectIndex(projectIndex);
                    }
                }
            }
        }

        private void NavigateToPage()
        {
            // Picks the selected item's page for the current project and falls back to pageItem's
            // page. PageChanged is raised first, even when no page is found or the page is the
            // same; when there is no page, the frame keeps its content.
            if (targetFrame == null)
                return;

            Page oldPage = targetFrame.Content as Page;
            Page itemPage = selectedItem == null ? null : selectedItem.Pages[ProjectIndex];
            Page newPage = itemPage;
            if (newPage == null && pageItem != null)
                newPage = pageItem.Pages[ProjectIndex];

            if (PageChanged != null)
                PageChanged(this, new AttachedPageEventArgs(oldPage, newPage));

            if (newPage == null)
                return;

            // pageItem advances only when the selected item had its own page, so the fallback
            // stays on the last item that supplied one.
            if (itemPage != null)
                pageItem = selectedItem;

            // Navigation data comes from the selected item even when the page came from the
            // fallback. The named method is looked up among the page type's public methods and
            // called with the data before the page is shown, and an unknown name is skipped.
            NavigationBaseData navData = selectedItem == null ? null : selectedItem.NavData[ProjectIndex];
            if (navData != null && !string.IsNullOrEmpty(navData.NavigationMethod))
            {
                MethodInfo method = newPage.GetType().GetMethod(navData.NavigationMethod);
                if (method != null)
                    method.Invoke(newPage, new object[] { navData });
            }

            targetFrame.Navigate(newPage);
            FocusedControl.FocusedElement = SelectedItem;
        }

        /// <summary>
        /// Получает элемент управления группой раздела по его индексу
        /// </summary>
        /// <param name="index">Индекс группы</param>
        /// <returns></returns>
        public SideMenuGroup GetGroupByIndex(int index)
        {
            // Groups are identified only by their position in mainControlStack. An index outside
            // the stack, or a child that is not a SideMenuGroup, gives null.
            if (index >= 0 && index < mainControlStack.Children.Count)
                return mainControlStack.Children[index] as SideMenuGroup;
            return null;
        }

        /// <summary>
        /// FirstGroup through SevenGroup map to positions 0 to 6, so the order of InsertMenuGroup
        /// calls fixes which group plays which role. Groups past the seventh have no typed
        /// property.
        /// </summary>
        public SideMenuGroup FirstGroup
        {
            get
            {
                return GetGroupByIndex(0);
            }
        }

        public SideMenuGroup SecondGroup
        {
            get
            {
                return GetGroupByIndex(1);
            }
        }

        public SideMenuGroup ThirdGroup
        {
            get
            {
                return GetGroupByIndex(2);
            }
        }

        public SideMenuGroup FourthGroup
        {
            get
            {
                return GetGroupByIndex(3);
            }
        }

        public SideMenuGroup FifthGroup
        {
            get
            {
                return GetGroupByIndex(4);
            }
        }

        public SideMenuGroup SixGroup
        {
            get
            {
                return GetGroupByIndex(5);
            }
        }

        public SideMenuGroup SevenGroup
        {
            get
            {
                return GetGroupByIndex(6);
            }
        }

        /// <summary>
        /// Получение значения перечисления по его индексу.
        /// </summary>
        /// <param name="index">Индекс значения</param>
        /// <param name="enumValue">Значение, задающее тип перечисления</param>
        /// <returns></returns>
        private static Enum GetEnumByIndex(int index, Enum enumValue)
        {
            // The index refers to the order of Enum.GetValues, which is sorted by numeric value
            // rather than declaration order. enumValue only supplies the type and must itself be
            // defined. Example: for A=0, B=1, C=2, index 1 gives B and index 3 gives null.
            if (index < 0 || enumValue == null)
                return null;

            Type enumType = enumValue.GetType();
            if (!Enum.IsDefined(enumType, enumValue))
                return null;

            Array values = Enum.GetValues(enumType);
            if (index < values.Length)
                return values.GetValue(index) as Enum;
            return null;
        }

        /// <summary>
        /// Получение индекса значения перечисления.
        /// </summary>
        /// <param name="enumValue">Значение перечисления</param>
        /// <returns></returns>
        private static int GetEnumIndex(Enum enumValue)
        {
            // Returns -1 for a null or undefined value, for example a combination of flags.
            // Callers treat -1 as a request to do nothing.
            if (enumValue == null)
                return -1;

            if (!Enum.IsDefined(enumValue.GetType(), enumValue))
                return -1;

            return Array.IndexOf(Enum.GetValues(enumValue.GetType()), enumValue);
        }

        /// <summary>
        /// Получение количества значений перечисления.
        /// </summary>
        /// <param name="enumValue">Значение, задающее тип перечисления</param>
        /// <returns></returns>
        private static int GetEnumCount(Enum enumValue)
        {
            // Returns -1 for a null or undefined value. ApplySelectedItem treats -1 as no limit on
            // the project index.
            if (enumValue == null)
                return -1;

            if (!Enum.IsDefined(enumValue.GetType(), enumValue))
                return -1;

            return Enum.GetValues(enumValue.GetType()).Length;
        }

        /// <summary>
        /// Селектор, определяющий поведение меню при выборе некоторого раздела
        /// </summary>
        public enum ProjectSelection
        {
            /// <summary>
            /// No project list: the first group behaves like any other group.
            /// </summary>
            TypeNone = 0,
            /// <summary>
            /// A first-group choice updates the header and collapses sub items but does not change
            /// ProjectIndex. Project changes come only from the properties.
            /// </summary>
            TypePage = 1,
            /// <summary>
            /// A first-group choice changes the project, and ProjectChanging can veto it. This is
            /// the default mode.
            /// </summary>
            TypeMenu = 2
        }

    }
}
