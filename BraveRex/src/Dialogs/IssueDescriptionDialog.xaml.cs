/*
 * Dialog for naming an issue: it checks the typed description against the project's existing
 * issues before accepting it. Setting Project suggests a free default name, shows the element
 * name, and enables OK only once the project is calculated. Calculate runs the project
 * calculation, updates the warning panel and OK button, and closes the dialog if it fails. If
 * Result is assigned before Project, that text is kept and OK checks for duplicates while skipping
 * the current issue.
 */
using BraveRex.Data;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace BraveRex.Dialogs {
    public partial class IssueDescriptionDialog : Window {
	    /// <summary>
	    /// Only set by assigning Result, not by typing in the box; it blocks the default-name
	    /// suggestion and picks the duplicate check in OnOK.
	    /// </summary>
	    private bool _Changed = false;
	    private CommonData _Project;
        public IssueDescriptionDialog() {
            InitializeComponent();
            if (Workspace.GetApplicationName() == "APPLICATION_NAME_PLACEHOLDER") {
                Calculate_button.Style = Application.Current.Resources["Calculate.Default"] as Style;
                OK_button.Style = Application.Current.Resources["DialogButtons.Default"] as Style;
                Cancel_button.Style = Application.Current.Resources["DialogButtons.Cancel"] as Style;
            }
        }

        public IssueDescriptionDialog(Window owner) {
            InitializeComponent();
            if (Workspace.GetApplicationName() == "APPLICATION_NAME_PLACEHOLDER") {
                Calculate_button.Style = Application.Current.Resources["Calculate.Default"] as Style;
                OK_button.Style = Application.Current.Resources["DialogButtons.Default"] as Style;
                Cancel_button.Style = Application.Current.Resources["DialogButtons.Cancel"] as Style;
            }
            Owner = owner;
            // owner must be non-null, since its Background is read here.
            Background = owner.Background;
        }

        public string Result {
            get {
                return textBox.Text;
            }
            set {
                textBox.Text = value;
                _Changed = true;
            }
        }

        #region Manage
        private void OnOK(object sender, RoutedEventArgs e) {
            // With no project, OK does nothing and the dialog stays open.
            if (_Project == null)
                return;
            string DuplicationDetected  = Properties.Resources.Duplication;
            var info = new StringBuilder();
            bool exists;
            if (_Changed) {
                info.Append(Properties.Resources.AnotherIssueAlreadyExists);
                info.Append(Environment.NewLine);
                info.Append(Properties.Resources.EnterDifferentName);
                // An edited issue may keep its own name, so only other issues count as duplicates.
                exists = _Project.IsIssueExistExceptCurrent(textBox.Text);
            } else {
                info.Append(Properties.Resources.IssueAlreadyExists);
                info.Append(Environment.NewLine);
                info.Append(Properties.Resources.EnterDifferentName);
                exists = _Project.IsIssueExist(textBox.Text);
            }
            if (exists) {
                // Returning here leaves the dialog open so the user can change the text.
                MessageBox.Show(info.ToString(), DuplicationDetected ,MessageBoxButton.OK , MessageBoxImage.Exclamation , MessageBoxResult.OK);
                return;
            }
            DialogResult = true;
            Close();
        }
        #endregion

        public CommonData Project {
            get {
                return _Project;
            }
            set {
                // Disabled first, so a null project leaves OK disabled.
                OK_button.IsEnabled = false;
                if (value == null)
                    return;

                if (!_Changed) {
                    // The counter starts at 1, so the bare default is never offered; with default
                    // "Issue" and "Issue1" and "Issue2" taken, the loop stops at 3 and yields
                    // "Issue3".
                    int prefix = 1;
                    string suggestedText = value.GetDefaultIssueDescription();
                    while (value.IsIssueExist(suggestedText + prefix.ToString()))
                        prefix++;
                    textBox.Text = suggestedText + prefix.ToString();
                }
                _Project = value;
                ElementName.Content = _Project.ElementName;
                bool calculated = _Project.IsCalculated;
                // OK stays disabled and the warning shows until the project reports it is
                // calculated.
                OK_button.IsEnabled = calculated;
                Warning_Panel.Visibility = calculated ? Visibility.Collapsed : Visibility.Visible;
            }
        }
        private void OnWindowLoaded(object sender, EventArgs e) {
            textBox.Focus();
            textBox.SelectAll();
        }

        private void CalculateAction(object sender, RoutedEventArgs e) {
            if (_Project == null)
                return;
            // The busy indicator is only driven when the owner is a RootWindow.
            if (this.Owner is RootWindow) {
                (this.Owner as RootWindow).StartBusyIndicator();
            }
            int i = 0;
            var calculated = _Project.Calculate(out i);
            // The refresh only runs when Calculate reports a count above 1 through i.
            if (i > 1) {
                FocusedControl.Refresh(this, RefreshDirection.Vertical, 0.5);
            }
            Warning_Panel.Visibility = calculated ? Visibility.Collapsed : Visibility.Visible;
            OK_button.IsEnabled = calculated;
            if (this.Owner is RootWindow) {
                (this.Owner as RootWindow).StopBusyIndicator();
            }
            // A failed calculation closes the dialog without setting DialogResult to true.
            if (!calculated) {
                Close();
            }
        }
    }
}
