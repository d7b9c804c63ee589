/*
 * Hosts a main window whose frame shows one page at a time, with a menu, a side menu, borders and
 * an update notice. When the window's DataContext changes or a page finishes loading, the page in
 * the frame gets a DataContext, either the window's own value or whatever the dataContextChooser
 * handler sets. Callers reach the menu items' commands, visibility and styles through wrapper
 * members, and bracket long work with StartBusyIndicator and StopBusyIndicator. Window_Loaded
 * links the side menu to the frame, so the side menu's navigation works only after the window has
 * loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Shell;
using BraveRex.Common;
using BraveRex.SideMenu;

namespace BraveRex.Dialogs
{
    /// <summary>
    /// Interaction logic for RootWindow.xaml
    /// </summary>
    public partial class RootWindow : Window
    {
        /// <summary>
        /// Receives the page and the window's DataContext; the returned object is not used by this
        /// class, so a handler has to assign the page's DataContext itself.
        /// </summary>
        public delegate object DataContextChooser(Page page, object mainWindowDataContext);
        /// <summary>
        /// When true, pageFrame_LoadCompleted leaves newly loaded pages alone; set through
        /// NewDataContexLogic.
        /// </summary>
        bool logic = false;        
        public event DataContextChooser dataContextChooser;

        public RootWindow()
        {
            InitializeComponent();

            // If the window's design size is larger than the primary screen, centred placement
            // could push its corner off screen, so the window is placed manually instead.
            if (System.Windows.SystemParameters.PrimaryScreenWidth < this.Width || System.Windows.SystemParameters.PrimaryScreenHeight < this.Height)
            {
                mainWindow.WindowStartupLocation = WindowStartupLocation.Manual;

                // Left and Top are NaN when no position was set; both are clamped to 0 so the
                // top-left corner stays visible.
                if (Double.IsNaN(Left) || this.Left < 0) this.Left = 0;
                if (Double.IsNaN(Top) || this.Top < 0) this.Top = 0;
            }

            RefreshLanguageMenu();
            // Combination factors are hidden at startup; callers show them again through
            // CombinationFactorsVisibility.
            CombinationFactorsVisibility = Visibility.Collapsed;
        }

        public Menu Menu
        {
            get { return MainMenu; }
        }

        public void RefreshLanguageMenu()
        {
        }

        public SideMenuControl SideMenu
        {
            get { return sideMenu; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
            {
                 // The frame is handed to the side menu here, after loading, rather than in the
                 // constructor.
                 sideMenu.TargetFrame = pageFrame;
            }

        /// <summary>
        /// Re-applies a changed window DataContext to the page currently shown. Unlike
        /// pageFrame_LoadCompleted, this runs whatever NewDataContexLogic is set to. If the frame
        /// holds no Page, nothing happens.
        /// </summary>
        private void mainWindow_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Page page = this.pageFrame.Content as Page;

            if (page != null)
            {
                if (dataContextChooser == null)
                    page.DataContext = e.NewValue;
                else
                    dataContextChooser(page, e.NewValue);
            }
        }

        /// <summary>
        /// Gives each page the window's DataContext when it finishes loading, unless
        /// NewDataContexLogic is true, in which case the page keeps its own.
        /// </summary>
        private void pageFrame_LoadCompleted(object sender, NavigationEventArgs e)
        {
            Page page = this.pageFrame.Content as Page;

            if (page != null && !logic)
            {
                if (dataContextChooser == null)
                    page.DataContext = this.DataContext;
                else
                    dataContextChooser(page, this.DataContext);
            }
        }

        public bool NewDataContexLogic
        {
            get { return logic; }
            set { logic = value; }
        }

        public Frame PageFrame
        {
            get { return pageFrame; }
        }
        /// <summary>
        /// Each of these getters returns the command bound to a menu item and may be null if that
        /// item has none.
        /// </summary>
        public ICommand NewMenuCommand
        {
            get { return NewMenu.Command; }
        }
        public ICommand OpenMenuCommand
        {
            get { return OpenMenu.Command; }
        }
        public ICommand SaveMenuCommand
        {
            get { return SaveMenu.Command; }
        }
        public ICommand SaveAsMenuCommand
        {
            get { return SaveAsMenu.Command; }
        }
        public ICommand ExitMenuCommand
        {
           get { return ExitMenu.Command; }
        }
        public ICommand AboutMenuCommand
        {
            get { return AboutMenu.Command; }
        }
        public ICommand LicenseMenuCommand
        {
            get { return LicenseMenu.Command; }
        }
        public ICommand UpdatesMenuCommand
        {
            get { return UpdatesMenu.Command; }
        }
        public ICommand CoefficientsMenuCommand
        {
            get { return CoefficientsSettingsMenu.Command; }
        }
        public ICommand UnitsSettingsMenuCommand
        {
            get { return UnitsSettingsMenu.Command; }
        }

        public Visibility UnitsSettingsMenuVisibility
        {
            get { return UnitsSettingsMenu.Visibility; }
            set { UnitsSettingsMenu.Visibility = value; }
        }

        public Visibility CombinationFactorsVisibility
        {
            get { return CombinationFactors.Visibility; }
            set { CombinationFactors.Visibility = value; }
        }
        public ICommand CombinationFactorsCommand
        {
            get { return CombinationFactors.Command; }
        }

        /// <summary>
        /// Uses BeginInvoke, so it can be called from a background thread such as an update check;
        /// the notice changes later, on the UI thread, not before this method returns.
        /// </summary>
        public void SetUpdateNotificationVisibility(bool value)
        {
            if (value)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                  this.tbUpdateNotification.Visibility = System.Windows.Visibility.Visible;
                }));
            }
            else
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                   this.tbUpdateNotification.Visibility = System.Windows.Visibility.Collapsed;
                }));
            }
        }

        /// <summary>
        /// Called after a licence file has been saved: the menu commands ask again whether they
        /// can run, so items that the licence enables or disables follow the new status.
        /// </summary>
        public void UpdateProtectStatus()
        {
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Shows the culture selection dialog modally, centred on the application's main window,
        /// and passes this window to it.
        /// </summary>
        private void ExecutedNewCommandBinding(object sender, ExecutedRoutedEventArgs e)
        {
            CultureSelectorDialog cultureSelectorDialog = new CultureSelectorDialog(this);
            cultureSelectorDialog.Owner = Application.Current.MainWindow;
            cultureSelectorDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            cultureSelectorDialog.ShowDialog();
        }

        private void mainWindow_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Runs the updates command with a null parameter, only if one is set.
        /// </summary>
        private void HelpMainMenu_Click(object sender, RoutedEventArgs e)
        {
            if (UpdatesMenuCommand != null) UpdatesMenuCommand.Execute(null);
        }

        private void pageFrame_Navigated(object sender, NavigationEventArgs e)
        {
            // Drops the previous journal entry after every navigation, so the frame keeps no back
            // history.
            pageFrame.NavigationService.RemoveBackEntry();
        }

        public void SetStyleForMainWindow(Style style)
        {
            mainWindow.Style = style;
        }
        public void SetStyleForMainMenu(Style style)
        {
            MainMenu.Style = style;
        }
        public void SetStyleForMainLeftBorder(Style style)
        {
            leftBorder.Style = style;
        }
        public void SetStyleForMainRightBorder(Style style)
        {
            rightBorder.Style = style;
        }

        private void Canvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Opens the site address through the shell, which normally starts the default browser.
            System.Diagnostics.Process.Start("http://braverex.ru/");
        }

        /// <summary>
        /// Shows an indeterminate progress state on the taskbar button and a wait cursor over the
        /// whole application until StopBusyIndicator is called. The TaskbarItemInfo is created the
        /// first time it is needed.
        /// </summary>
        public void StartBusyIndicator()
        {
            try
            {
                if (this.TaskbarItemInfo == null)
                {
                    this.TaskbarItemInfo = new TaskbarItemInfo();
                }
                // Any exception from the taskbar is swallowed, so the cursor is still set.
                this.TaskbarItemInfo.ProgressState = TaskbarItemProgressState.Indeterminate;
            }
            catch
            {
                // ошибки бара
            }

            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
            }
            catch     // данная ошибка возникает в случае если основное окно используется как параметр перехвата курсора. Решение - не используем. 
            {
            } 
        }

        public void StopBusyIndicator()
        {
            try
            {
                // Clearing OverrideCursor restores each element's normal cursor.
                Mouse.OverrideCursor = null;
            }
            catch  // данная ошибка возникает в случае если основное окно используется как параметр перехвата курсора. Решение - не используем. 
            {
            } 
 
            try
            {
                // If StartBusyIndicator never ran, TaskbarItemInfo is null here, and the resulting
                // exception is caught below.
                this.TaskbarItemInfo.ProgressState = TaskbarItemProgressState.None;
            }
            catch
            {
                // ошибки бара
            }
        }
    }
}
