/*
 * Menu command handlers for the WPF application, each working on the shared static project and
 * main window that the App class holds. Save, platform and help commands pass straight through to
 * the project or the file system, and the coefficients command copies edited partial safety
 * factors back into the element's code parameters and sets the national annex culture. Culture
 * changes reach Button_Culture_Changed. It sets IsReCalc false on every connection type, then
 * either rebuilds the windows and merged resource dictionaries for a UI culture or maps an annex
 * culture name to a NadionalAnex value, and finally sets IsReCalc true and clears validation
 * results. The coefficients handler detaches that handler while it sets the annex, so the two do
 * not feed into each other.
 */
using EC3.Data;
using EC3.Dialogs;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using BraveRex;
using BraveRex.Dialogs;
using BraveRex.Platform;
using BraveRex.Reporting;
using BraveRex.Serialize;
using BraveRex.SideMenu;

namespace EC3
{ 
    /// <summary>
    /// Represents the WPF Application.
    /// </summary>
    public partial class App : Application
    {
        #region Menu handler events
        /// <summary>
        /// Handles the Save menu event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SaveMenuExecute(object sender, ExecutedRoutedEventArgs e)
        {
            mainProject.Save();
        }


        /// <summary>
        /// Handles the SaveAs menu event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SaveAsMenuExecute(object sender, ExecutedRoutedEventArgs e)
        {
            mainProject.SaveAs();
        }

        public static void OpenPlatformMenuExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // A direct cast throws if Element holds some other type, while a null Element becomes
            // a null PlatfromItem that the check below catches.
            PlatformElement PlatfromItem = (PlatformElement)OpenPlatformDialog.SelectedPlatfoorm.Element;

            // A platform with no items is ignored without any message, and nothing is opened.
            if (PlatfromItem != null && PlatfromItem.Items.Count > 0)
                mainProject.OpenPlatform(PlatfromItem);
        }

        public static void SavePlatformMenuExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // Uses the CalculationUnitId of whichever platform the open dialog last held as
            // selected.
            mainProject.SaveAsPlatform(OpenPlatformDialog.SelectedPlatfoorm.CalculationUnitId);
        }

        public static void BrowseePlatformMenuExecute(object sender, ExecutedRoutedEventArgs e)
        {
            mainProject.BrowsePlatform();
        }

        /// <summary>
        /// Handles the exit menu event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExitMenuExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // Before any main window exists there is nothing to close, and the command does
            // nothing.
            if (Current.MainWindow != null)
            {
                Current.MainWindow.Close();

            }
        }



        /// <summary>
        /// Handles the Help menu event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void HelpMenuExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // The path is relative to the working directory, and the file name follows the current
            // culture: "pl-PL" gives Resources/ConnectionFormat_pl-PL.pdf.
            var ptr = $"Resources/ConnectionFormat_{CultureInfo.CurrentCulture.Name}.pdf";

            // A culture with no matching PDF makes Help do nothing, with no fallback to another
            // language.
            if (File.Exists(ptr))
                Process.Start(ptr);
        }

        /// <summary>
        /// Handles the About menu event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AboutMenuExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // Four-part version text, for example "12.3.45.6789".
            var version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // Takes the first AssemblyTitleAttribute, so the assembly must declare one for the
            // index to succeed.
            var title = ((AssemblyTitleAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(
                typeof(AssemblyTitleAttribute), false)[0]).Title;

            // Appends the last four characters of the title to the resource text and keeps the
            // first six characters of the version, so "12.3.45.6789" is shown as "12.3.4".
            var aboutDialog = new BIMCommonUtils.About.AboutDialog(EC3.Properties.Resources.APlus2108 + title.Substring(title.Length - 4), version.Substring(0, 6), CultureInfo.CurrentCulture.Name);

            // Owning the dialog keeps it above the main window while ShowDialog blocks.
            aboutDialog.Owner = mainWindow;
            aboutDialog.ShowDialog();

        }

        public void CoefficientsMenuExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // The single-pass loop lets the break below leave at once on cancel, skipping every
            // write to the code parameters and the annex change.
            do
            {
                CoefficientsDialog cd = new CoefficientsDialog();
                cd.Owner = mainWindow;
                cd.Init(mainProject.Data.Element.CodeParameters);
                bool? showDialogResult = cd.ShowDialog();
                // Only an explicit true applies the edits, and both false and null count as
                // cancel.
                if (!(showDialogResult == true))
                {
                    break;
                }
                // The dialog edits the coefficients that Init gave it and the national annex.
                mainProject.Data.Element.CodeParameters.PartialSafetyCoeffM0 = (cd.DataContext as CoefficientsDialogViewModel).GammaM0;
                mainProject.Data.Element.CodeParameters.PartialSafetyCoeffM1 = (cd.DataContext as CoefficientsDialogViewModel).GammaM1;
                mainProject.Data.Element.CodeParameters.PartialSafetyCoeffM2 = (cd.DataContext as CoefficientsDialogViewModel).GammaM2;
                mainProject.Data.Element.CodeParameters.PartialSafetyCoeffM3 = (cd.DataContext as CoefficientsDialogViewModel).GammaM3;
                mainProject.Data.Element.CodeParameters.PartialSafetyCoeffM3ser = (cd.DataContext as CoefficientsDialogViewModel).GammaM3ser;
                mainProject.Data.Element.CodeParameters.PartialSafetyCoeffM5 = (cd.DataContext as CoefficientsDialogViewModel).GammaM5;
                mainProject.Data.Element.CodeParameters.PartialSafetyCoeffC = (cd.DataContext as CoefficientsDialogViewModel).GammaC;
                mainProject.Data.Element.CodeParameters.NadAnex = (cd.DataContext as CoefficientsDialogViewModel).NadAnex;

                // Unsubscribing stops the national annex assignments below from re-entering
                // Button_Culture_Changed, which would overwrite the NadAnex the user just chose
                // with the value mapped from the culture name.
                Culture.CultureChanging -= Button_Culture_Changed;

                // USER_Anex and MAIN_Anex both map to the Main_Anex culture, and any value not
                // listed leaves CurrentNationalAnnex unchanged.
                if (mainProject.Data.Element.CodeParameters.NadAnex == NadionalAnex.USER_Anex
                    || mainProject.Data.Element.CodeParameters.NadAnex == NadionalAnex.MAIN_Anex)
                {
                    Culture.CurrentNationalAnnex = CultureInfo.GetCultureInfo(EC3.Properties.Resources.Main_Anex);
                }
                else if (mainProject.Data.Element.CodeParameters.NadAnex == NadionalAnex.BS_Anex)
                {
                    Culture.CurrentNationalAnnex = CultureInfo.GetCultureInfo(EC3.Properties.Resources.BS_Anex);

                }
                else if (mainProject.Data.Element.CodeParameters.NadAnex == NadionalAnex.NF_Anex)
                {
                    Culture.CurrentNationalAnnex = CultureInfo.GetCultureInfo(EC3.Properties.Resources.NF_Anex);

                }
                else if (mainProject.Data.Element.CodeParameters.NadAnex == NadionalAnex.PN_Anex)
                {
                    Culture.CurrentNationalAnnex = CultureInfo.GetCultureInfo(EC3.Properties.Resources.PN_Anex);

                }

                // Reattaches the handler so that culture changes made elsewhere reach it again.
                Culture.CultureChanging += Button_Culture_Changed;
            }
            while (false);
        }

        private void Button_Culture_Changed(object sender, CultureChangingEventArgs e)
        {
            // A null culture gives nothing to rebuild with, so recalculation flags and validation
            // results stay as they were.
            if (e.NextCulture == null)
                return;

            // The preview is rebuilt first, before the recalculation flags are turned off.
            ReportFactory.GeneratePreviewDocument();

            // Passing false sets IsReCalc false on every connection type but keeps their
            // validation results.
            UnlockProgramm(false);

            if (e.CultureType == CultureType.UICulture)
            {
                // Windows are built for the new culture. The returned window, when not null, is
                // closed only after the drawing has been updated.
                var window = InitializeWindows(e.NextCulture);

                // Reloads the merged dictionaries after the windows are rebuilt and before the
                // main window is shown.
                InitializeAllResorces();

                mainWindow.Show();

                if (window != null)
                {
                    mainProject.Data.UpdateDraw();

                    window.Close();
                }
            }
            else if (e.CultureType == CultureType.NationalAnnex)
            {
                var culture = e.NextCulture;

                // The names "bg-BG", "cs-CZ" and "pl-PL" select BS, NF and PN. "ru-RU" and every
                // other name, for example "de-DE", fall back to MAIN_Anex.
                switch (culture.Name)
                {
                    case "ru-RU":

                        mainProject.Data.Element.CodeParameters.NadAnex = NadionalAnex.MAIN_Anex;

                        break;
                    case "bg-BG":

                        mainProject.Data.Element.CodeParameters.NadAnex = NadionalAnex.BS_Anex;

                        break;
                    case "cs-CZ":

                        mainProject.Data.Element.CodeParameters.NadAnex = NadionalAnex.NF_Anex;

                        break;
                    case "pl-PL":

                        mainProject.Data.Element.CodeParameters.NadAnex = NadionalAnex.PN_Anex;

                        break;
                    default:

                        mainProject.Data.Element.CodeParameters.NadAnex = NadionalAnex.MAIN_Anex;

                        break;
                }
            }

            // Passing true turns recalculation back on and empties every validation dictionary, so
            // results are rebuilt under the new culture.
            UnlockProgramm(true);
        }

        private void UnlockProgramm(bool b)
        {

            // The data of every connection type the element holds, not only the current one.
            foreach (ConnectionType type in Enum.GetValues(typeof(ConnectionType)))
            {
                // The element is indexed by connection type, so each type keeps its own flag and
                // validation results.
                mainProject.Data.Element[type].IsReCalc = b;

                if (b)
                {
                    // Results are cleared only when unlocking, so a lock followed by an unlock
                    // always discards them.
                    mainProject.Data.Element[type].ValidateDictionary.Clear();
                }
            }
        }

        private void InitializeAllResorces()
        {
            // Removes every merged dictionary, including any declared in markup, before the six
            // below are added in this order.
            this.Resources.MergedDictionaries.Clear();

            this.AddResourseDictionary("/EC3;component/Whole/Controls/BoltLine/BoltLineDictionary.xaml");
            this.AddResourseDictionary("/EC3;component/Whole/Controls/BoltRectangle/BoltRectangleDictionary.xaml");
            this.AddResourseDictionary("/EC3;component/Whole/Controls/Stif_Oval/StiffenerOvalTypeView.xaml");
            this.AddResourseDictionary("/EC3;component/Whole/Controls/Stif_Ring/StiffenerRingTypeView.xaml");
            this.AddResourseDictionary("/EC3;component/Whole/Controls/Stif_L/StiffenerColumnLTypeView.xaml");
            this.AddResourseDictionary("/EC3;component/Whole/Controls/Stif_I/StiffenerColumnITypeView.xaml");
        }

        private void AddResourseDictionary(string path)
        {
            // The path is a relative component URI, and the loaded object is cast with as, so a
            // non-dictionary root yields null.
            this.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri(path, UriKind.Relative)) as ResourceDictionary);
        }

        public static void SelectGeometryItem()
        { 
            // TubeTruss selects sideMenuItem7, and every other connection type selects
            // sideMenuItem3.
            switch (mainProject.Data.Element.Type)           
            {
                case ConnectionType.TubeTruss:

                    mainWindow.SideMenu.SelectedItem = sideMenuItem7;

                    break;

                default:
                    mainWindow.SideMenu.SelectedItem = sideMenuItem3;

                    break;

            }
         
        }

        private void LoadProject_TypeChanged(object sender, ElementData.ProjectTypeEventArgs e)
        {
            // A debug-only check that the event fires only on a real change of type. Release
            // builds skip it.
            Debug.Assert(e.PreviousType != e.NextType);

            // Any change of project type regenerates the report preview.
            ReportFactory.GeneratePreviewDocument();
        }
       
        
        #endregion
    }
}
