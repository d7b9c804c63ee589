using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using EC3.Data;
using EC3.Pages;
using System.Windows.Media.Effects;
using System.Windows.Input;
using System.Linq;

namespace EC3
{
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// The question put when the connection type of a project already worked on changes (hidden
        /// in the first commit, so empty here).
        /// </summary>
        private static readonly string ProjectChangedQuestion = string.Empty;

        /// <summary>
        /// Whether ProjectChanged(bool) asks before the connection type of an element already
        /// worked on changes.
        /// </summary>
        private static bool AskOnProjectChange = true;

        // The texts of CheckData's message and the names of the pages it steers away from: hidden
        // in the first commit (the obfuscator's string method), so empty here.
        private static readonly string PageNotAvailableText = string.Empty;
        private static readonly string PageNotAvailableDetailText = string.Empty;
        private static readonly string LocalBBCLIP73 = string.Empty;
        private static readonly string IElementBasePage = string.Empty;
        private static readonly string IElementSupportBasePage = string.Empty;
        private static readonly string RestrictedPageName3 = string.Empty;
        private static readonly string RestrictedPageName4 = string.Empty;
        private static readonly string RestrictedPageName5 = string.Empty;
        private static readonly string RestrictedPageName6 = string.Empty;
        private static readonly string RestrictedPageName7 = string.Empty;
        private static readonly string RestrictedPageName8 = string.Empty;

        /// <summary>
        /// The code of the section whose number CheckData's message names.
        /// </summary>
        private enum SectionCode
        {
        }

        /// <summary>
        /// The resource text under the given key, in the program's culture.
        /// </summary>
        private static string GetString(string key)
        {
            return EC3.Properties.Resources.ResourceManager.GetString(key, EC3.Properties.Resources.Culture);
        }

        /// <summary>
        /// The value of the property at the given path (names joined by dots) of an object, or null
        /// when a step of the path is missing.
        /// </summary>
        private static object GetPropertyValue(object source, string path)
        {
            foreach (string name in path.Split('.'))
            {
                System.Reflection.PropertyInfo property = source == null ? null : source.GetType().GetProperty(name);
                source = property == null ? null : property.GetValue(source, null);
            }
            return source;
        }

        /// <summary>
        /// The value of a field of an object (a control that a page's XAML names is one), or null
        /// when the object or the field is missing.
        /// </summary>
        private static object GetFieldValue(object source, string name)
        {
            System.Reflection.FieldInfo field = source == null ? null : source.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            return field == null ? null : field.GetValue(source);
        }

        public void UpdatesMenuExecute(object sender, ExecutedRoutedEventArgs e)
        {
            CommunicationComponents.UpdatesHelper.ShowUpdatesControl(GetParentWindow(), CommonComponentsEC3.Configuration.Settings.Instance(), GetIcon());
        }

        /// <summary>
        /// Method for managing the change of the active project
        /// </summary>
        public static void ProjectChanged()
        {
            ProjectData data = mainProject.Data;
            if (data == null)
                return;

            // An element already marked as new needs no confirmation, so the question is asked
            // only once until the flag is cleared elsewhere.
            if (data.IsNewElement)
                return;

            var result = MessageBox.Show(ProjectChangedQuestion, mainWindow.Title, MessageBoxButton.YesNo);
            // Only a Yes answer marks the element as new; No leaves the data unchanged.
            if (result == MessageBoxResult.Yes)
                data.IsNewElement = true;
        }

        /// <summary>
        /// Process of changing the project
        /// </summary>
        public static void ProjectChanged(bool isTypeChanged)
        {
            ProjectData data = mainProject.Data;
            if (data == null)
                return;

            MessageBoxResult result;

            // When the element is not new and confirmation is enabled, the method returns after
            // the question whatever the answer, so SetSteelSections is skipped even when
            // isTypeChanged is true.
            if (!data.IsNewElement && AskOnProjectChange)
            {
                result = MessageBox.Show(ProjectChangedQuestion, mainWindow.Title, MessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                    data.IsNewElement = true;
                return;
            }

            // Steel sections are reset only when the type changed and no confirmation was asked,
            // either because the element is already new or because AskOnProjectChange is off.
            if (isTypeChanged)
                data.Element.SetSteelSections();
        }

        /// <summary>
        /// Checking of the enable/disable status of pages in the data element
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool CheckData(ProjectData data)
        {
            // Checking page enabled or disabled status: the first page of the connection that
            // holds an input its validation rules rejected (ConnData.ValidateDictionary)
            Page page;
            string[] errorMessage;

            // Null data returns false, the same as an unavailable page, so callers cannot tell the
            // two cases apart by the result.
            if (data == null)
                return false;
            else if ((page = data.Element.ConnData.CheckValidation()) != null)
            {
                // The five parts are joined with no separator, so any spacing between them has to
                // come from the strings themselves.
                errorMessage = new string[5];

                errorMessage[0] = PageNotAvailableText;
                errorMessage[1] = GetString(LocalBBCLIP73);
                errorMessage[2] = PageNotAvailableDetailText;
                errorMessage[3] = ((SectionCode)System.Convert.ToInt16(19)).ToString();
                errorMessage[4] = page.Title;

                MessageBox.Show(string.Concat(errorMessage), mainWindow.Title, MessageBoxButton.OK);

                // A page found for the element type counts as unavailable, so the message is shown
                // and the side menu is moved to the matching generator item; the checks are
                // independent, so a name matching several conditions ends on the last one.
                if (page.Name == IElementBasePage)
                    mainWindow.SideMenu.SelectedItem = sideMenuItem1;
                if (page.Name == IElementSupportBasePage)
                    mainWindow.SideMenu.SelectedItem = sideMenuItem2;
                if (page.Name == RestrictedPageName3)
                    mainWindow.SideMenu.SelectedItem = sideMenuItem3;
                if (page.Name == RestrictedPageName4)
                    mainWindow.SideMenu.SelectedItem = sideMenuItem4;
                if (page.Name == RestrictedPageName5)
                    mainWindow.SideMenu.SelectedItem = sideMenuItem5;
                if (page.Name == RestrictedPageName6)
                    mainWindow.SideMenu.SelectedItem = sideMenuItem6;
                // This match uses Contains rather than equality, so any page name that includes
                // RestrictedPageName7 selects RestrictedMenuItem7.
                if (page.Name.Contains(RestrictedPageName7))
                    mainWindow.SideMenu.SelectedItem = sideMenuItem7;
                if (page.Name == RestrictedPageName8)
                    mainWindow.SideMenu.SelectedItem = sideMenuItem8;

                return false;
            }
            else
                return true;
        }

        public static void Calculate(EC3.Data.ProjectData data)
        {
            if (data == null)
                return;

            data.Calculate(out int  result);
        }

        public static void ImportFromRSA(EC3.Data.ProjectData data)
        {
            if (data == null)
                return;
            data.ImportFromRSA();
        }

        public static void ChangeBarsFromRSA(EC3.Data.ProjectData data)
        {
            if (data == null)
                return;
            data.ChangeBarsFromRSA();
        }

        public static void OnElementNameChanged(TextBox sender)
        {
            if (sender == null)
                return;
            System.Windows.Data.BindingExpression textBinding = sender.GetBindingExpression(TextBox.TextProperty);
            if (textBinding == null)
                return;
            // The old value is read straight from the source property before pushing, so it
            // reflects the stored name and not the edited text; a non-string or null property
            // stops here without updating the source.
            string oldName = GetPropertyValue(textBinding.DataItem, textBinding.ParentBinding.Path.Path) as string;
            if (oldName == null)
                return;
            // Pushing the text may be changed or rejected by the source setter, so the value is
            // read back afterwards instead of assuming it equals the typed text.
            textBinding.UpdateSource();
            string newName = GetPropertyValue(textBinding.DataItem, textBinding.ParentBinding.Path.Path) as string;
            // When the source kept a different value, the box is refreshed from the source and its
            // text selected so the user sees and can retype the accepted name.
            if (newName != sender.Text)
            {
                textBinding.UpdateTarget();
                sender.SelectAll();
            }
            // The information message is shown only when the stored name actually changed, not on
            // every commit.
            if (oldName != newName)
            {
                ApplicationPreferences.ShowInformationMessage(false);
            }
        }

        /// <summary>
        /// Getting the page from Page.Name (from DataStrings)
        /// </summary>
        /// <param name="name" cat="EC3.Data.DataStrings"></param>
        /// <returns></returns>
        public static Page GetPageByName(string name)
        {
            // Returns null for any name not listed, including null.
            Page result;

            if (name == Data.DataStrings.ApexGeometry)
                result = ApexGeometryPage;
            else if (name == Data.DataStrings.ApexConnectors)
                result = ApexConnectorsPage;
            else if (name == Data.DataStrings.ApexForces)
                result = ApexForcesPage;
            // BBClip Models
            else if (name == Data.DataStrings.BBClipGeometry)
                result = BBClipGeometryPage;
            else if (name == Data.DataStrings.BBClipConnectors)
                result = BBClipConnectorsPage;
            else if (name == Data.DataStrings.BBClipForces)
                result = BBClipForcesPage;
            // BCF Models
            else if (name == Data.DataStrings.BCFGeometry)
                result = BCFGeometryPage;
            else if (name == Data.DataStrings.BCFConnectors)
                result = BCFConnectorsPage;
            else if (name == Data.DataStrings.BCFForces)
                result = BCFForcesPage;
            else if (name == Data.DataStrings.ColBaseGeometry)
                result = ColBaseGeometryPage;
            else if (name == Data.DataStrings.ColBaseConnectors)
                result = ColBaseConnectorsPage;
            else if (name == Data.DataStrings.ColBaseForces)
                result = ColBaseForcesPage;
            else if (name == Data.DataStrings.ColBaseFoundation)
                result = ColBaseFoundationPage;
            else if (name == Data.DataStrings.ColBaseStiffeners)
                result = ColBaseStiffenersPage;
            else if (name == Data.DataStrings.SpliceGeometry)
                result = SpliceGeometryPage;
            else if (name == Data.DataStrings.SpliceConnectors)
                result = SpliceConnectorsPage;
            else if (name == Data.DataStrings.SpliceForces)
                result = SpliceForcesPage;
            else if (name == Data.DataStrings.CodeParameters)
                result = CodeParametersPage;
            // RTube Models
            else if (name == Data.DataStrings.RTubeBaseGeometry)
                result = RTubeBaseGeometryPage;
            else if (name == Data.DataStrings.RTubeBaseConnectors)
                result = RTubeBaseConnectorsPage;
            else if (name == Data.DataStrings.RTubeBaseForces)
                result = RTubeBaseForcesPage;
            else if (name == Data.DataStrings.RTubeBaseFoundation)
                result = RTubeBaseFoundationPage;
            else if (name == Data.DataStrings.RTubeBaseStiffeners)
                result = RTubeBaseStiffenersPage;
            // CTube Models
            else if (name == Data.DataStrings.CTubeBaseGeometry)
                result = CTubeBaseGeometryPage;
            else if (name == Data.DataStrings.CTubeBaseConnectors)
                result = CTubeBaseConnectorsPage;
            else if (name == Data.DataStrings.CTubeBaseForces)
                result = CTubeBaseForcesPage;
            else if (name == Data.DataStrings.CTubeBaseFoundation)
                result = CTubeBaseFoundationPage;
            else if (name == Data.DataStrings.CTubeBaseStiffeners)
                result = CTubeBaseStiffenersPage;
            // RTube Models
            else if (name == Data.DataStrings.PageRTubeEndplateGeometry)
                result = RTubeEndplateGeometryPage;
            else if (name == Data.DataStrings.PageRTubeEndplateConnectors)
                result = RTubeEndplateConnectorsPage;
            else if (name == Data.DataStrings.PageRTubeEndplateForces)
                result = RTubeEndplateForcesPage;
            else if (name == Data.DataStrings.PageRTubeEndplateStiffeners)
                result = RTubeEndplateStiffenersPage;
            // CTube Models
            else if (name == Data.DataStrings.PageCTubeEndplateGeometry)
                result = CTubeEndplateGeometryPage;
            else if (name == Data.DataStrings.PageCTubeEndplateConnectors)
                result = CTubeEndplateConnectorsPage;
            else if (name == Data.DataStrings.PageCTubeEndplateForces)
                result = CTubeEndplateForcesPage;
            else if (name == Data.DataStrings.PageCTubeEndplateStiffeners)
                result = CTubeEndplateStiffenersPage;
            // TUBETRUSS Models
            else if (name == Data.DataStrings.PageTubeTrussGeometry)
                result = TubeTrussGeometryPage;
            else if (name == Data.DataStrings.PageTubeTrussDiagonals)
                result = TubeTrussDiagonalsPage;
            else if (name == Data.DataStrings.PageTubeTrussForces)
                result = TubeTrussForcesPage;
            else
                result = null;

            return result;
        
        }

        /// <summary>
        /// Updating the bounded field after change of connectable fields
        /// </summary>
        /// <param name="controlName">Name of the changed control</param>
        /// <param name="pageName">Name of the page of changed control</param>
        public static void UpdateControl(string controlName, string pageName)
        {
            // Resolves the control by field name on the page from navigation; a missing page or
            // field, or a value that is not a Control, ends the method quietly.
            Control control = GetFieldValue(GetPageByName(pageName), controlName) as Control;
            if (control == null)
                return;
            System.Windows.Data.BindingExpression expression = null;
            // Only TextBox and ComboBox are handled; any other control type leaves the expression
            // null and nothing is refreshed.
            if (control is TextBox)
                expression = control.GetBindingExpression(TextBox.TextProperty);
            if (control is ComboBox)
                expression = control.GetBindingExpression(ComboBox.TextProperty);

            // UpdateTarget pulls the current source value into the control, which is how a field
            // bound to a related input shows the new value after that input changes.
            if (expression != null)
                expression.UpdateTarget();
        }
    }
}
