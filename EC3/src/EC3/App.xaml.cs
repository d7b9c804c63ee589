/*
 * Starts the application and builds its main window. ApplicationStartup sets the culture, shows a
 * splash image and checks out a license. It then has InitializeWindows build every page, the side
 * menu and the project serializer, and opens a project from the first command-line argument or
 * creates a new one. InitializeWindows can run again over an existing window: it detaches that
 * window's handlers, builds fresh pages and returns the old window for its caller to close, while
 * keeping the one mainProject. Menu commands create or open projects through the serializer, and
 * two helpers rewrite a directory's files so that every line feed follows a carriage return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;

using EC3.Data;
using EC3.Pages;
using EC3.Pages.IssueDetails;
using BraveRex.Dialogs;
using BraveRex.Reporting;
using BraveRex.Serialize;
using BraveRex.SideMenu;
using System.Runtime.CompilerServices;

namespace EC3
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Copies each listed file into a temporary file, writing a carriage return before every
        /// line feed that lacks one. For "a\nb" it writes 'a', sees '\n' after 'a' and adds '\r',
        /// then writes '\n' and finally 'b', giving "a\r\nb". Any exception for one file is
        /// swallowed and the loop moves on to the next file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConvertToWindowsLineEndings(List<string> files)
        {
            foreach (string file in files)
            {
                FileStream output = null;
                FileStream input = null;
                BinaryReader reader = null;
                BinaryWriter writer = null;
                bool completed = false;
                try
                {
                    // The temporary file's name is the source name plus a suffix; FileMode.Create
                    // overwrites a leftover temporary file of that name.
                    string tempFile = file + EncryptedStrings.Get(1718);
                    output = new FileStream(tempFile, FileMode.Create, FileAccess.Write);
                    input = new FileStream(file, FileMode.Open, FileAccess.Read);
                    reader = new BinaryReader(input);
                    writer = new BinaryWriter(output);
                    // BinaryReader and BinaryWriter default to UTF-8, so Position and Length count
                    // bytes while ReadChar and Write(char) work on decoded characters.
                    char previous = '0'; // old char
                    char current = '0'; // new char
                    // One character is read ahead, so each loop pass can see the pair (previous,
                    // current) before it writes previous.
                    if (input.Length > 0)
                        current = reader.ReadChar();
                    while (input.Position < input.Length)
                    {
                        previous = current;
                        current = reader.ReadChar();
                        writer.Write(previous);
                        // insert the missing carriage return before a bare line feed
                        if (current == '\n' && previous != '\r')
                            writer.Write('\r');
                    }
                    // The loop writes only the character before the current one, so the last
                    // character read is written here; an empty file gets nothing.
                    if (input.Length > 0)
                        writer.Write(current);
                    // Set only when the whole file was copied, so a failed copy never replaces the
                    // source.
                    completed = true;
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (output != null && input != null && reader != null && writer != null)
                    {
                        // This is computed before the streams close, while their lengths can still
                        // be read. The source is replaced only when the output grew, meaning at
                        // least one carriage return was added.
                        bool grown = completed && output.Length > input.Length;
                        reader.Close();
                        // The writer is flushed and closed before the copy below, so every written
                        // byte is in the file that gets copied over the source.
                        writer.Flush();
                        writer.Close();
                        output.Close();
                        input.Close();
                        if (grown)
                        {
                            File.Copy(file + EncryptedStrings.Get(1726), file, true);
                            File.Delete(file + EncryptedStrings.Get(1734));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lists the directory's top-level files matching a search pattern and passes on only those
        /// holding a line feed without a carriage return before it. A file that cannot be opened or
        /// read is skipped by the inner catch, and a failure to list the directory is swallowed by
        /// the outer one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NormalizeLineEndings(string directory)
        {
            try
            {
                string[] files = Directory.GetFiles(directory, EncryptedStrings.Get(1742), SearchOption.TopDirectoryOnly);
                List<string> filesToConvert = new List<string>();
                foreach (string file in files)
                {
                    FileStream stream = null;
                    BinaryReader reader = null;
                    try
                    {
                        // previous starts as '0', so a line feed as the very first character also
                        // counts as lacking a carriage return.
                        char previous = '0';
                        char current = '0';

                        // The file is opened for reading and writing, so a file without write
                        // access throws here and is left out of the conversion.
                        stream = new FileStream(file, FileMode.Open, FileAccess.ReadWrite);
                        reader = new BinaryReader(stream);
                        while (stream.Position < stream.Length)
                        {
                            previous = current;
                            current = reader.ReadChar();
                            // a line feed without carriage return marks the file for conversion
                            if (current == '\n' && previous != '\r')
                            {
                                filesToConvert.Add(file);
                                // One bare line feed is enough to mark the file; the rest of it is
                                // not read.
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        if (reader != null)
                            reader.Close();
                        if (stream != null)
                            stream.Close();
                    }
                }
                ConvertToWindowsLineEndings(filesToConvert);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The steps run in a fixed order. The culture is set before any window exists, the license
        /// is checked before anything is built, and the window is built before a project is loaded
        /// into it. The splash closes only once the main window is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplicationStartup(object sender, StartupEventArgs e)
        {
            BoltsAnchors.Initialize();
            CultureInfo culture = BraveRex.Culture.CurrentCulture;
            SplashScreen splash = null;
            BraveRex.Workspace.IsEC3DemoMode = false;
            Thread.CurrentThread.CurrentUICulture = culture;
            BraveRex.Culture.CurrentCulture = culture;
            // A culture change goes to Button_Culture_Changed, which is how the windows can be
            // rebuilt in a new language after startup.
            BraveRex.Culture.CultureChanging += new EventHandler<BraveRex.CultureChangingEventArgs>(Button_Culture_Changed);

            string splashImage = EncryptedStrings.Get(1756);
            if (!string.IsNullOrEmpty(splashImage))
            {
                splash = new SplashScreen(splashImage);
                splash.Show(false, false);
            }

            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 4);
            if (!Licensing.LicenseChecker.CheckOut(version, EncryptedStrings.Get(1814), false, culture.Name))
            {
                // When no license is checked out, the application shuts down before any window or
                // project is made.
                Application.Current.Shutdown();
                return;
            }

            RootWindow oldWindow = InitializeWindows(culture);
            // Building the windows can set the modified flag, so it is cleared before a project is
            // loaded.
            mainProject.IsModified = false;

            // A file is opened only when one is named on the command line outside demo mode.
            // Otherwise, or when opening fails or is cancelled, a new project is made, and if that
            // also fails HandleNoProjectLoaded fills in the defaults.
            bool? loaded = e.Args.Length > 0 && !BraveRex.Workspace.IsEC3DemoMode;
            if (loaded.Value)
                loaded = mainProject.Open(e.Args[0]);
            if (loaded != true)
                loaded = mainProject.CreateNew(InitializeDefaultData);
            if (loaded != true)
                HandleNoProjectLoaded();

            mainWindow.Show();
            // A window that existed before this build is closed only after the new one is shown
            // and the data has been refreshed into it.
            if (oldWindow != null)
            {
                mainProject.Data.Refresh();
                oldWindow.Close();
            }
            if (splash != null)
                splash.Close(TimeSpan.FromTicks(0));
            RegisterFileAssociation();
        }
        /// <summary>
        /// Builds a fresh window with all its pages for the given culture and returns the previous
        /// window (null on the first call) without closing it. The project serializer is created
        /// only on the first call, so a rebuild keeps the loaded project and binds it to the new
        /// window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RootWindow InitializeWindows(CultureInfo culture)
        {
            EC3.Validations.LostFocusHandler.ClearHandleControl();
            RootWindow oldWindow = mainWindow;
            // The old window's menu is cleared and its handlers removed, so its closing and page
            // changes no longer reach this class.
            if (oldWindow != null)
            {
                oldWindow.SideMenu.Clear();
                oldWindow.SideMenu.PageChanged -= new EventHandler<AttachedPageEventArgs>(OnPageAttached);
                oldWindow.Closing -= new CancelEventHandler(OnApplicationClosing);
                drawManager = null;
                mainProject.BoundedElement = null;
            }
            // Resource cultures are set before any page is built, so every page is created in the
            // new language.
            EC3.Properties.Resources.Culture = culture;
            CommonComponentsEC3.Localization.Localize.CurrentCulture = culture;

            mainWindow = new RootWindow();
            mainWindow.Style = Resources[EncryptedStrings.Get(1838)] as Style;
            mainWindow.ResizeMode = ResizeMode.CanResize;
            mainWindow.Height = 764;
            mainWindow.Width = 1168;
            StartPage = new PageStart();
            RSAImportPage = new PageRSAImport();
            mainWindow.Visibility = Visibility.Collapsed;

            ApexGeometryPage = new PageApexGeometry();
            ApexConnectorsPage = new PageApexConnectors();
            ApexForcesPage = new PageApexForces();
            BCFGeometryPage = new PageBCFGeometry();
            BCFConnectorsPage = new PageBCFConnectors();
            BCFForcesPage = new PageBCFForces();
            ColBaseGeometryPage = new PageColBaseGeometry();
            ColBaseConnectorsPage = new PageColBaseConnectors();
            ColBaseForcesPage = new PageColBaseForces();
            ColBaseStiffenersPage = new PageColBaseStiffeners();
            ColBaseFoundationPage = new PageColBaseFoundation();
            SpliceGeometryPage = new PageSpliceGeometry();
            SpliceConnectorsPage = new PageSpliceConnectors();
            SpliceForcesPage = new PageSpliceForces();
            BBClipGeometryPage = new PageBBClipGeometry();
            BBClipConnectorsPage = new PageBBClipConnectors();
            BBClipForcesPage = new PageBBClipForces();
            RTubeEndplateGeometryPage = new PageRTubeEndplateGeometry();
            RTubeEndplateConnectorsPage = new PageRTubeEndplateConnectors();
            RTubeEndplateForcesPage = new PageRTubeEndplateForces();
            RTubeEndplateStiffenersPage = new PageRTubeEndplateStiffeners();
            CTubeEndplateGeometryPage = new PageCTubeEndplateGeometry();
            CTubeEndplateConnectorsPage = new PageCTubeEndplateConnectors();
            CTubeEndplateForcesPage = new PageCTubeEndplateForces();
            CTubeEndplateStiffenersPage = new PageCTubeEndplateStiffeners();
            RTubeBaseGeometryPage = new PageRTubeBaseGeometry();
            RTubeBaseConnectorsPage = new PageRTubeBaseConnectors();
            RTubeBaseForcesPage = new PageRTubeBaseForces();
            RTubeBaseStiffenersPage = new PageRTubeBaseStiffeners();
            RTubeBaseFoundationPage = new PageRTubeBaseFoundation();
            CTubeBaseGeometryPage = new PageCTubeBaseGeometry();
            CTubeBaseConnectorsPage = new PageCTubeBaseConnectors();
            CTubeBaseForcesPage = new PageCTubeBaseForces();
            CTubeBaseStiffenersPage = new PageCTubeBaseStiffeners();
            CTubeBaseFoundationPage = new PageCTubeBaseFoundation();
            TubeTrussGeometryPage = new PageTubeTrussGeometry();
            TubeTrussDiagonalsPage = new PageTubeTrussDiagonals();
            TubeTrussForcesPage = new PageTubeTrussForces();

            personalizationPage = new PersonalizationWindow();
            // The page's previous instance, null on the first build, is passed on to the new one.
            calcNotePage = new CalculationNotePage(calcNotePage);
            previewPage = new PreviewPage(mainWindow);
            IssueSelectorPage = new IssueSelector();
            IssueSelectorPage.DetailsSelector = new IssueDetailsSelector();
            CodeParametersPage = new PageCodeParameters();
            SectionManager = new EC3.Dialogs.SectionManager();
            drawManager = new EC3.Draw.DrawManager();
            MainWindow = mainWindow;
            previewPage = new PreviewPage(mainWindow);
            mainWindow.Closing += new CancelEventHandler(OnApplicationClosing);
            ProgDesc = EC3.Properties.Resources.ApplicationExtension;

            if (mainProject == null)
            {
                // note that important that project is created before unit calculation is created
                mainProject = new ProjectSerializer < ProjectData, GeneralData, ElementData, IssueData >
                                    (ProgExt, ProgDesc, deserializationReactor);
                mainProject.Data.User = BraveRex.Workspace.User;
                mainProject.FileNameChanged += new EventHandler<EventArgs>(OnFileNameChanged);
            }
            // The title is set directly here, since the new window would otherwise keep its
            // default title until the file name next changes.
            OnFileNameChanged(null, new EventArgs());
            mainProject.BoundedElement = mainWindow;
            EC3.Validations.LostFocusHandler.HandleControlsOn();
            // Project data is reattached on every build, so it points at the current user, report
            // factory and settings.
            AttachProjectData();
            InitializeSideMenu();
            InitializeCommandBindings();
            InitializeReportPages();
            CommunicationComponents.UpdatesHelper.CheckIfNewVersionIsAvailable(
                CommonComponentsEC3.Configuration.Settings.Instance(),
                new Action<bool>(mainWindow.SetUpdateNotificationVisibility));
            // The side menu is built just before this, so the page named here can be selected.
            mainWindow.SideMenu.SelectPage(EncryptedStrings.Get(1862));
            return oldWindow;
        }

        /// <summary>
        /// Put between the application title and the file name in the window title.
        /// </summary>
        private const string TitleSeparator = " - ";

        /// <summary>
        /// Off only while OpenMenuExecute's open dialog runs.
        /// </summary>
        private bool UnlockFileNameFastaccess = true;

        /// <summary>
        /// Neither the file named on the command line nor a new project could be loaded: the empty
        /// project that the serializer holds gets the defaults of a new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleNoProjectLoaded()
        {
            InitializeDefaultData();
            mainProject.IsModified = false;
        }

        /// <summary>
        /// Builds the side menu. Its first group holds the connection types: choosing one makes it
        /// the project's type (the menu's ProjectType is bound to the project) and shows the start
        /// page. The input group shows, for each item, the page of the project's type, and only
        /// for the types that have one; the report group holds the calculation note and preview.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeSideMenu()
        {
            // Each menu item built here is a field, so other members can reach the items after the
            // menu is built.
            SideMenuControl menu = mainWindow.SideMenu;

            SideMenuGroup types = new SideMenuGroup();
            foreach (ConnectionType type in Enum.GetValues(typeof(ConnectionType)))
                types.InsertMenuItem(CreateSideMenuItem(type.ToString(), StartPage));
            menu.InsertMenuGroup(types);

            // The pages are listed in the order of ConnectionType: BCF, ColBase, Apex, BBClip,
            // CTubeBase, CTubeEndplate, Splice, RTubeBase, TubeTruss, RTubeEndplate.
            sideMenuItem1 = CreateSideMenuItem(null, RSAImportPage);
            sideMenuItem2 = CreateSideMenuItem(null, CodeParametersPage);
            sideMenuItem3 = CreateSideMenuItem(null, BCFGeometryPage, ColBaseGeometryPage, ApexGeometryPage, BBClipGeometryPage, CTubeBaseGeometryPage, CTubeEndplateGeometryPage, SpliceGeometryPage, RTubeBaseGeometryPage, null, RTubeEndplateGeometryPage);
            sideMenuItem4 = CreateSideMenuItem(null, BCFConnectorsPage, ColBaseConnectorsPage, ApexConnectorsPage, BBClipConnectorsPage, CTubeBaseConnectorsPage, CTubeEndplateConnectorsPage, SpliceConnectorsPage, RTubeBaseConnectorsPage, null, RTubeEndplateConnectorsPage);
            sideMenuItem5 = CreateSideMenuItem(null, null, ColBaseStiffenersPage, null, null, CTubeBaseStiffenersPage, CTubeEndplateStiffenersPage, null, RTubeBaseStiffenersPage, null, RTubeEndplateStiffenersPage);
            sideMenuItem6 = CreateSideMenuItem(null, null, ColBaseFoundationPage, null, null, CTubeBaseFoundationPage, null, null, RTubeBaseFoundationPage, null, null);
            sideMenuItem7 = CreateSideMenuItem(null, null, null, null, null, null, null, null, null, TubeTrussGeometryPage, null);
            sideMenuItem8 = CreateSideMenuItem(null, null, null, null, null, null, null, null, null, TubeTrussDiagonalsPage, null);
            sideMenuItem9 = CreateSideMenuItem(null, BCFForcesPage, ColBaseForcesPage, ApexForcesPage, BBClipForcesPage, CTubeBaseForcesPage, CTubeEndplateForcesPage, SpliceForcesPage, RTubeBaseForcesPage, TubeTrussForcesPage, RTubeEndplateForcesPage);
            sideMenuItem10 = CreateSideMenuItem(null, IssueSelectorPage);
            SideMenuGroup input = new SideMenuGroup();
            // The display order differs from the creation order: code parameters follows the
            // forces item and comes just before the issue selector.
            foreach (SideMenuItem item in new[] { sideMenuItem1, sideMenuItem3, sideMenuItem4, sideMenuItem5, sideMenuItem6, sideMenuItem7, sideMenuItem8, sideMenuItem9, sideMenuItem2, sideMenuItem10 })
                input.InsertMenuItem(item);
            menu.InsertMenuGroup(input);

            CalcNoteItem = CreateSideMenuItem(null, calcNotePage);
            PreviewItem = CreateSideMenuItem(null, previewPage);
            SideMenuGroup report = new SideMenuGroup();
            report.InsertMenuItem(CalcNoteItem);
            report.InsertMenuItem(PreviewItem);
            menu.InsertMenuGroup(report);

            // Page changes are handled only after all three groups are in place.
            menu.PageChanged += new EventHandler<AttachedPageEventArgs>(OnPageAttached);
        }

        /// <summary>
        /// A side menu item showing the given page, or one page for each connection type (null
        /// where the type has none: the item is shown only for the types that have a page). Its
        /// label is the given one, else the title of its first page.
        /// </summary>
        private static SideMenuItem CreateSideMenuItem(string label, params System.Windows.Controls.Page[] pages)
        {
            SideMenuItem item = new SideMenuItem();
            List<int> projectIndices = new List<int>();
            // Null pages are added too, so a page's position in item.Pages stays its
            // connection-type index.
            for (int index = 0; index < pages.Length; index++)
            {
                if (pages[index] != null)
                {
                    projectIndices.Add(index);
                    if (label == null)
                        label = pages[index].Title;
                }
                item.Pages.Add(pages[index]);
            }
            // Only items with more than one page get ProjectIndices. For sideMenuItem5 these are
            // 1, 4, 5, 7 and 9, the slots whose stiffener pages are not null, and its label is
            // ColBaseStiffenersPage's title.
            if (pages.Length > 1)
                item.ProjectIndices = projectIndices.ToArray();
            item.Label = label;
            return item;
        }

        /// <summary>
        /// Registers the project extension with the entry assembly's location as the executable.
        /// This runs last in startup, after the window is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterFileAssociation()
        {
            string executablePath = Assembly.GetEntryAssembly().Location;
            CommunicationComponents.FileAssociation.Register(ProgExt, ProgId,
                ProgDesc, executablePath, executablePath, 0);
        }
        /// <summary>
        /// The window title is the application title alone when the project has no file name, else
        /// the title, " - " and the file name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFileNameChanged(object sender, EventArgs e)
        {
            StringBuilder title = new StringBuilder(EC3.Properties.Resources.ApplicationTitle);
            string fileName = mainProject.FileName;

            if (!string.IsNullOrEmpty(fileName))
            {
                title.Append(TitleSeparator);
                title.Append(fileName);
            }
            mainWindow.Title = title.ToString();
        }
        /// <summary>
        /// Returns the result of the serializer's Open unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool? OpenProject(string fileName)
        {
            bool? result = mainProject.Open(fileName);
            // User, report factory and settings are reattached after every open, since the loaded
            // data replaces what was set before.
            AttachProjectData();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachProjectData()
        {
            mainProject.Data.User = BraveRex.Workspace.User;
            mainProject.Data.ReportFactory = ReportFactory;
            // The program's settings keep the note's personalization (LoadSettings/SaveSettings).
            mainProject.Data.ApplicationSettings = EC3.Properties.Settings.Default;
        }
        /// <summary>
        /// Outside demo mode, the project decides through AbortClosing whether the close is
        /// cancelled; in demo mode the window always closes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnApplicationClosing(object sender, CancelEventArgs e)
        {
            if (!BraveRex.Workspace.IsEC3DemoMode)
            {
                e.Cancel = mainProject.AbortClosing();
            }
        }
        /// <summary>
        /// The result of CreateNew is not checked; the data is refreshed and marked unmodified
        /// either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewMenuExecute(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            mainProject.CreateNew(InitializeDefaultData);
            mainProject.Data.Refresh();
            mainProject.IsModified = false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenMenuExecute(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            UnlockFileNameFastaccess = false;
            bool? opened = mainProject.Open();
            UnlockFileNameFastaccess = true;
            // Only a successful open refreshes the data and clears the modified flag; a cancelled
            // or failed open leaves the current project as it was.
            if (opened == true)
            {
                mainProject.Data.Refresh();
                mainProject.IsModified = false;
            }
        }
    }
}
