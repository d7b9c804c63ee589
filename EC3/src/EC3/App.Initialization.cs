/*
 * Sets up the application's startup state: it seeds the shared main project's data with a fixed
 * plate thickness list, a default steel material and a default section, links the report factory
 * to its calculation note and preview pages, and binds the main window's menu commands to their
 * handlers. A page-attached handler builds a partial preview document each time the preview page
 * becomes the next page. Small helpers set a data context, wrap the main window handle for Windows
 * Forms dialogs, load the application icon and run the license menu command. All project data is
 * reached through the static App.mainProject.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using System.Windows.Threading;
using System.Reflection;
using System.Windows.Data;

using BraveRex;
using BraveRex.Data;
using BraveRex.Serialize;
using BraveRex.SideMenu;
using BraveRex.Dialogs;
using BraveRex.Reporting;

using EC3.Data;
using EC3.Pages;

namespace EC3
{
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Fills in default project data. The thickness list is rebuilt on every call, but the
        /// material and the section are added only when their lists are empty, so entries the user
        /// already has are kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeDefaultData() {

            EC3.Data.ProjectData pData = App.mainProject.Data;
            BraveRex.Data.Material materialNew;
            BraveRex.Data.Section sectionNew;

            // Clearing first means the list always ends up as exactly these 18 values, ascending
            // from 5 to 60, and any earlier thickness entries are dropped.
            pData.General.Thicknesses.Items.Clear();
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(5.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(6.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(7.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(8.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(10.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(12.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(14.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(15.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(16.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(18.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(20.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(25.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(30.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(35.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(40.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(45.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(50.0));
            pData.General.Thicknesses.Items.Add(Convert.ToDouble(60.0));

            // Only an empty list gets the default, so calling this again never adds a duplicate
            // material.
            if (pData.General.Materials.Items.Count == 0)
            {
                materialNew = new BraveRex.Data.Material();
                materialNew.Name = defaultMaterialName;
                materialNew.Type = BraveRex.Data.Material.MaterialType.Steel;
                materialNew.Database = defaultMaterialDatabase;
                // These read in the same SI units as the rest of the data: 245000000 Pa is 245 MPa
                // for Resistance, 430000000 Pa is 430 MPa for Maximum and 205000000000 Pa is 205
                // GPa for Young.
                materialNew.Resistance = 245000000;
                materialNew.Maximum = 430000000;
                materialNew.Young = 205000000000;
                materialNew.Poissons = 0.30;
                // These values satisfy G = E / (2(1 + nu)), since 205e9 / 2.6 is about 78.8e9,
                // rounded here to 80e9. A change to Young or Poissons leaves this value as it
                // stands.
                materialNew.Kirchoffs = 80000000000;
                materialNew.SelfWeight = 77010;

                pData.General.Materials.Items.Add(materialNew);
            }

            // As with materials, the default section is added only when no section exists yet.
            if (pData.General.Sections.Items.Count == 0)
            {
                // Default
                sectionNew = new BraveRex.Data.Section();
                sectionNew.Name = defaultSectionName;
                // Section dimensions are in metres, so H = 0.096 is 96 mm and EA (the web) = 0.005 is 5 mm.
                sectionNew.H = 0.096;
                sectionNew.B = 0.1;
                sectionNew.EA = 0.005;
                sectionNew.ES = 0.008;
                sectionNew.RA = 0.012;
                sectionNew.VY = 0.05;
                sectionNew.VPY = 0.05;
                sectionNew.VZ = 0.048;
                sectionNew.VPZ = 0.048;
                // The warping, static moment and related terms are left at zero for this default
                // section.
                sectionNew.IOMEGA = 0.0;
                sectionNew.SY = 0.0;
                sectionNew.SZ = 0.0;
                sectionNew.SURF = 0.5614;
                // With SX (the area) at 0.0021 m2 and SelfWeight at 77010 N/m3 the weight is about 161.7 N/m,
                // which is about 16.5 kgf/m. This is close to MASS, so a change to SX or
                // SelfWeight should be checked against MASS.
                sectionNew.SX = 0.0021;
                sectionNew.GAMMA = 0.0;
                sectionNew.TORS = 0.0;
                sectionNew.IY = 0.0016;
                sectionNew.IZ = 0.0005;
                sectionNew.IX = 0.0004;
                sectionNew.MASS = 16.6703;

                pData.General.Sections.Items.Add(sectionNew);
            }

            // Refresh runs after all edits so that anything reading the project data sees the new
            // lists at once.
            App.mainProject.Data.Refresh();
        }
        /// <summary>
        /// The pages must be set on the factory before it is handed to the project data, so the
        /// data receives a factory that can already produce notes and previews.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeReportPages() {

            ReportFactory.CalcNotePage = calcNotePage;
            ReportFactory.PreviewPage = previewPage;

            App.mainProject.Data.ReportFactory = ReportFactory;
        }
        /// <summary>
        /// Handles the side menu's page change and regenerates the preview only when the preview
        /// page is about to be shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPageAttached(object sender, BraveRex.SideMenu.AttachedPageEventArgs e) {

            // The test compares exact types, so a subclass of PreviewPage does not trigger it, and
            // a null next page is skipped.
            if (e.NextPage != null && e.NextPage.GetType() == typeof(PreviewPage))
            {
                // Partial mode is set before generation so that the document built here is a
                // partial preview.
                App.ReportFactory.PreviewModeIsPartial = true;
                App.ReportFactory.GeneratePreviewDocument();
            }
        }
        /// <summary>
        /// The project type binding and the File, Help and settings commands are connected here.
        /// Open, Save and Save As get no handler from this window in demo mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeCommandBindings() {

            // The binding has no explicit source, so it resolves projectTypeBindingPath against
            // the side menu's data context. TwoWay lets a change made in the menu flow back into
            // the data.
            Binding binding = new Binding(projectTypeBindingPath);
            binding.Mode = BindingMode.TwoWay;
            mainWindow.SideMenu.SetBinding(BraveRex.SideMenu.SideMenuControl.ProjectTypeProperty, binding);

            mainWindow.CommandBindings.Add(new CommandBinding(mainWindow.NewMenuCommand, new ExecutedRoutedEventHandler(NewMenuExecute)));

            if (!BraveRex.Workspace.IsEC3DemoMode)
            {
                mainWindow.CommandBindings.Add(new CommandBinding(mainWindow.OpenMenuCommand, new ExecutedRoutedEventHandler(OpenMenuExecute)));
                mainWindow.CommandBindings.Add(new CommandBinding(mainWindow.SaveMenuCommand, new ExecutedRoutedEventHandler(SaveMenuExecute)));
                mainWindow.CommandBindings.Add(new CommandBinding(mainWindow.SaveAsMenuCommand, new ExecutedRoutedEventHandler(SaveAsMenuExecute)));
            }

            mainWindow.CommandBindings.Add(new CommandBinding(mainWindow.AboutMenuCommand, new ExecutedRoutedEventHandler(AboutMenuExecute)));
            mainWindow.CommandBindings.Add(new CommandBinding(mainWindow.ExitMenuCommand, new ExecutedRoutedEventHandler(ExitMenuExecute)));
            mainWindow.CommandBindings.Add(new CommandBinding(mainWindow.CoefficientsMenuCommand, new ExecutedRoutedEventHandler(CoefficientsMenuExecute)));
            mainWindow.CommandBindings.Add(new CommandBinding(mainWindow.LicenseMenuCommand, new ExecutedRoutedEventHandler(LicenseMenuExecute)));
            mainWindow.CommandBindings.Add(new CommandBinding(mainWindow.UpdatesMenuCommand, new ExecutedRoutedEventHandler(UpdatesMenuExecute)));
        }

        /// <summary>
        /// Does nothing when either argument is null, which leaves any data context already set on
        /// the element unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void BoundElement(FrameworkElement boundedElement, BaseData data)
        {
            if (boundedElement != null && data != null)
                boundedElement.DataContext = data;
        }

        /// <summary>
        /// Wraps the main window's native handle so that Windows Forms dialogs can take it as their
        /// owner.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Windows.Forms.IWin32Window GetParentWindow()
        {
            // The window must already have a presentation source. Otherwise the cast gives null
            // and reading Handle throws.
            System.Windows.Interop.HwndSource hWind = PresentationSource.FromVisual(MainWindow) as System.Windows.Interop.HwndSource;

            return System.Windows.Forms.Control.FromHandle(hWind.Handle);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Drawing.Icon GetIcon()
        {
            // The relative URI is looked up among the application's resources, and the icon is
            // read from the resulting stream.
            Uri uri = new Uri("Images/ec3.ico", UriKind.Relative);

            System.Windows.Resources.StreamResourceInfo info = GetResourceStream(uri);
            return new System.Drawing.Icon(info.Stream);
        }

        /// <summary>
        /// Either saves a chosen license file or shows the information window, depending on the
        /// assembly name, and any exception inside falls back to that information window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LicenseMenuExecute(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // GetName().ToString() gives the full display name, so only its first four
                // characters are compared. A name shorter than four characters makes Substring
                // throw, which leads to the catch block.
                if (Assembly.GetExecutingAssembly().GetName().ToString().Substring(0, 4) == "ECXC")
                {
                    // Closing or cancelling the dialog skips both the save and the status update.
                    if (CommonControls.Dialogs.OpenFileDialog.BrowseForFile("", "ECs radio button files (*.dat)|*.dat|All files (*.*)|*.*", "Select a license file") == System.Windows.Forms.DialogResult.OK)
                    {
                        string licenseFile = CommonControls.Dialogs.OpenFileDialog.PathSelected;

                        // The protection status is updated only after the file has been saved, so
                        // the window shows the new license state.
                        LicenseSoftLock.LicenseLock.SaveClientLicenseRadioButtonFile(licenseFile);
                        mainWindow.UpdateProtectStatus();
                    }
                }
                else
                {
                    InfoWindow infoWindow = new InfoWindow();
                    infoWindow.Owner = MainWindow;
                    infoWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                    infoWindow.ShowDialog();
                }
            }
            catch
            {
                // Every failure in the try block, whether in the name check, the dialog or the
                // save, ends here and shows the same modal information window over the main
                // window.
                InfoWindow infoWindow = new InfoWindow();
                infoWindow.Owner = MainWindow;
                infoWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                infoWindow.ShowDialog();
            }
        }
    }
}
