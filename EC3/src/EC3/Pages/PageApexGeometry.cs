/*
 * Keeps the apex geometry inputs consistent with two stiffener checkboxes and their flange
 * sub-checkboxes, and passes button clicks on to project dialogs, the section manager and the
 * calculation. All stiffener enabling runs through one method. Page_Loaded calls it for the lower
 * and upper boxes, and the click and checked handlers call it again. That method also writes to
 * the connectors page held on App, so that page must exist before this one loads or is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using EC3.Data;
using EC3.Controls;

namespace EC3.Pages
{
    /// <summary>
    /// Interaction logik pour PageApexGeometry.xaml
    /// </summary>
    public partial class PageApexGeometry : Page
    {
        public Image img = new Image();

        public PageApexGeometry()
        {
            this.InitializeComponent();
            this.Title = Properties.Resources.Geometry;
        }
        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }
        #region Event/BasePage

        /// <summary>
        /// Runs on every load, so enablement is worked out again from whatever checkbox values the
        /// bound data restored. Only the two outer boxes are passed because each one also settles
        /// its own flange box.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = Properties.Resources.Geometry;
            PageUtils.ScalePage(sender as Page);
            this.ChangeStiffenerCheckboxState(this.chkStifLower);
            this.ChangeStiffenerCheckboxState(this.chkStifUpper);
        }

        private void ShowMaterialDatabaseDialog(object sender, RoutedEventArgs e)
        {
            ProjectData p = this.DataContext as ProjectData;
            if (p != null)
                p.CallMaterialDialog();
        }
        /// <summary>
        /// The Click and Checked handlers both lead to the same method. The cast yields null when
        /// the sender is not a CheckBox, and the method cannot take null.
        /// </summary>
        private void ShowStiffnerClick(object sender, RoutedEventArgs e)
        {
            this.ChangeStiffenerCheckboxState(sender as CheckBox);
        }

        private void ShowStiffnerChecked(object sender, RoutedEventArgs e)
        {
            this.ChangeStiffenerCheckboxState(sender as CheckBox);
        }

        /// <summary>
        /// Matches the box by reference against four known checkboxes, and any other box changes
        /// nothing. The argument must not be null, since IsChecked is read first. An indeterminate
        /// box (IsChecked null) is handled as unchecked.
        /// </summary>
        private void ChangeStiffenerCheckboxState(CheckBox Checkbox)
        {
            if (Checkbox.IsChecked == true)
            {
                if (Checkbox == this.chkStifLower)
                {
                    this.cmbTwsl.IsEnabled = true;
                    this.txtHsl.IsEnabled = true;
                    this.txtLsl.IsEnabled = true;

                    this.chkStifLowFlange.IsEnabled = true;
                    // Flange inputs follow the flange box only while the stiffener is on. The
                    // connector field on the other page stays enabled in both cases because it
                    // depends on the stiffener alone.
                    if (this.chkStifLowFlange.IsChecked == true)
                    {
                        this.cmbTfsl.IsEnabled = true;
                        this.txtBfsl.IsEnabled = true;
                        App.ApexConnectorsPage.txtAsl.IsEnabled = true;
                    }
                    else
                    {
                        this.cmbTfsl.IsEnabled = false;
                        this.txtBfsl.IsEnabled = false;
                        App.ApexConnectorsPage.txtAsl.IsEnabled = true;
                    }
                }
                else if (Checkbox == this.chkStifUpper)
                {
                    this.cmbTwsu.IsEnabled = true;
                    this.txtHsu.IsEnabled = true;
                    this.txtLsu.IsEnabled = true;

                    this.chkStifUpFlange.IsEnabled = true;
                    if (this.chkStifUpFlange.IsChecked == true)
                    {
                        this.cmbTfsu.IsEnabled = true;
                        this.txtBfsu.IsEnabled = true;
                        App.ApexConnectorsPage.txtAsu.IsEnabled = true;
                    }
                    else
                    {
                        this.cmbTfsu.IsEnabled = false;
                        this.txtBfsu.IsEnabled = false;
                        App.ApexConnectorsPage.txtAsu.IsEnabled = true;
                    }
                }
                else if (Checkbox == this.chkStifLowFlange)
                {
                    this.cmbTfsl.IsEnabled = true;
                    this.txtBfsl.IsEnabled = true;
                }
                else if (Checkbox == this.chkStifUpFlange)
                {
                    this.cmbTfsu.IsEnabled = true;
                    this.txtBfsu.IsEnabled = true;
                }
            }
            else
            {
                if (Checkbox == this.chkStifLower)
                {
                    this.cmbTwsl.IsEnabled = false;
                    this.txtHsl.IsEnabled = false;
                    this.txtLsl.IsEnabled = false;

                    // Clearing the flange box here means that when the stiffener is checked again,
                    // the flange branch finds it unchecked and leaves cmbTfsl and txtBfsl
                    // disabled.
                    this.chkStifLowFlange.IsChecked = false;
                    this.chkStifLowFlange.IsEnabled = false;

                    this.cmbTfsl.IsEnabled = false;
                    this.txtBfsl.IsEnabled = false;
                    App.ApexConnectorsPage.txtAsl.IsEnabled = false;
                }
                else if (Checkbox == this.chkStifUpper)
                {
                    this.cmbTwsu.IsEnabled = false;
                    this.txtHsu.IsEnabled = false;
                    this.txtLsu.IsEnabled = false;

                    this.chkStifUpFlange.IsChecked = false;
                    this.chkStifUpFlange.IsEnabled = false;

                    this.cmbTfsu.IsEnabled = false;
                    this.txtBfsu.IsEnabled = false;

                    App.ApexConnectorsPage.txtAsu.IsEnabled = false;
                }
                else if (Checkbox == this.chkStifLowFlange)
                {
                    this.cmbTfsl.IsEnabled = false;
                    this.txtBfsl.IsEnabled = false;
                }
                else if (Checkbox == this.chkStifUpFlange)
                {
                    this.cmbTfsu.IsEnabled = false;
                    this.txtBfsu.IsEnabled = false;
                }
            }
        }

        private void ShowSectionDatabaseDialog(object sender, RoutedEventArgs e)
        {
            ProjectData p = this.DataContext as ProjectData;
            if (p != null)
                p.CallSectionDialog();
        }
        /// <summary>
        /// Reads the section from App.mainProject rather than from this page's DataContext, so it
        /// acts on the main project even if the page is bound to other data.
        /// </summary>
        private void ShowBeam1Dialog(object sender, RoutedEventArgs e)
        {
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.ApexData.Beam1Section);
        }
        private void ShowBeam2Dialog(object sender, RoutedEventArgs e)
        {
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.ApexData.Beam2Section);
        }
        private void GeometryCalculateClicked(object sender, RoutedEventArgs e)
        {
            // A DataContext that is not a ProjectData reaches App.Calculate as null.
            App.Calculate(this.DataContext as ProjectData);
        }
        /// <summary>
        /// Only a typed period triggers the name-change handler. e.Handled is not set, so every
        /// character, the period included, still reaches the text box.
        /// </summary>
        private void AcceptNumbersOnly(object sender, TextCompositionEventArgs e)
        {
            if (e.Text == ".")
                App.OnElementNameChanged(sender as TextBox);
        }
        /// <summary>
        /// Leaving the box also reports the name change, which covers edits that end without a
        /// period.
        /// </summary>
        private void OnNameFocusLost(object sender, RoutedEventArgs e)
        {
            App.OnElementNameChanged(sender as TextBox);
        }

        private void Page_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }
        #endregion
    }
}
