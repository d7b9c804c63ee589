/*
 * Code-behind for a WPF page that edits connection geometry. Its data bindings resolve against the
 * shared App.mainProject. It switches stiffener and rib input controls on and off to follow their
 * check boxes, and it routes button clicks to calculation, section and material dialogs. The
 * Loaded, Click and Checked handlers all funnel into SetCheckBoxUpper, which picks its branch from
 * the sending control's Name. Some branches also toggle text boxes on App.BCFConnectorsPage, so
 * that page must already exist (non-null) when they run.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;
using EC3.Controls;
using BraveRex;
using EC3.Dialogs;
using EC3;

namespace EC3.Pages
{
    /// <summary>
    /// Interaction logic for BCF Geometry Page
    /// </summary>
    public partial class PageBCFGeometry : Page
    {
        public PageBCFGeometry()
        {
            InitializeComponent();
            // Set after InitializeComponent so the XAML bindings attach to the shared project
            // object. The handlers below cast this back to ProjectData.
            DataContext = App.mainProject;
        }
        #region attributs

        public System.Windows.Controls.Image img;
        #endregion

        public System.Windows.Controls.Canvas GetViewCanvas()
        {
            // Exposes the drawing surface held by PageDrawControl to code outside the page.
            return PageDrawControl.GetCanvas();
        }

        #region Private Methodes
        private void PageBCFGeometry_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = EC3.Properties.Resources.Geometry;
            // Scaling runs before the stiffener sync; the order between the two does not matter,
            // since neither reads what the other sets.
            PageUtils.ScalePage(sender as Page);
            // Syncs the enable state of both main stiffener groups with values already loaded,
            // including their flange sub-controls. The rib check boxes are not synced here.
            SetCheckBoxUpper(chkStifLower);
            SetCheckBoxUpper(chkStifUpper);
        }

        private void chkStif_Click(object sender, RoutedEventArgs e)
        {
            CheckBox b = (CheckBox)sender;
            // Click and Checked both call SetCheckBoxUpper, so one user click may evaluate the
            // same case twice. That is harmless, because the method only reads IsChecked and sets
            // IsEnabled.
            SetCheckBoxUpper(b);
        }

        private void chkStif_Checked(object sender, RoutedEventArgs e)
        {
            SetCheckBoxUpper((CheckBox)sender);
        }

        /// <summary>
        /// Reads the named check box plus any check box it depends on, and sets IsEnabled on the
        /// related inputs. It never changes any IsChecked value.
        /// </summary>
        private void SetCheckBoxUpper(CheckBox checkBox)
        {

            // The case strings must match the XAML control names exactly. An unmatched name falls
            // through to default and changes nothing.
            switch (checkBox.Name)
            {
                #region lowerStiffFlange
                case "chkStifLowFlange":
                    {
                        bool? stiff_bool = chkStifLowFlange.IsChecked;
                        // HasValue together with GetValueOrDefault treats an indeterminate (null)
                        // box the same as unchecked.
                        if (stiff_bool.HasValue && stiff_bool.GetValueOrDefault())
                        {
                            cmbTfsl.IsEnabled = true;
                            txtBfsl.IsEnabled = true;
                        }
                        else
                        {
                            cmbTfsl.IsEnabled = false;
                            txtBfsl.IsEnabled = false;
                        }
                        break;
                    }
                #endregion
                #region upperStiffFlange
                case "chkStifUpFlange":
                    {
                        bool? stiff_bool = chkStifUpFlange.IsChecked;
                        if (stiff_bool.HasValue && stiff_bool.GetValueOrDefault())
                        {
                            cmbTfsu.IsEnabled = true;
                            txtHfsu.IsEnabled = true;
                        }
                        else
                        {
                            cmbTfsu.IsEnabled = false;
                            txtHfsu.IsEnabled = false;
                        }
                        break;
                    }
                #endregion
                #region lowerStiff
                // Checking the lower stiffener enables its web inputs and its flange check box.
                // Whether the flange inputs are enabled then follows chkStifLowFlange.
                case "chkStifLower":
                    {
                        bool? value_bool = chkStifLower.IsChecked;
                        if (value_bool.HasValue && value_bool.GetValueOrDefault())
                        {
                            cmbTwsl.IsEnabled = true;
                            txtHsl.IsEnabled = true;
                            txtLsl.IsEnabled = true;

                            bool? stiff = chkStifLowFlange.IsChecked;
                            if (stiff.HasValue && stiff.GetValueOrDefault())
                            {
                                cmbTfsl.IsEnabled = true;
                                txtBfsl.IsEnabled = true;
                            }
                            else
                            {
                                cmbTfsl.IsEnabled = false;
                                txtBfsl.IsEnabled = false;
                            }

                            chkStifLowFlange.IsEnabled = true;
                            // This changes a control on another page, so the connector inputs
                            // follow this check box too.
                            App.BCFConnectorsPage.txtAsl.IsEnabled = true;
                        }
                        else
                        {
                            cmbTwsl.IsEnabled = false;
                            txtHsl.IsEnabled = false;
                            txtLsl.IsEnabled = false;
                            // Unchecking the stiffener disables the flange inputs and the flange
                            // check box whatever that box's checked state is. That state is left
                            // as it was, and it takes effect again once the stiffener is
                            // re-checked.
                            cmbTfsl.IsEnabled = false;
                            txtBfsl.IsEnabled = false;
                            chkStifLowFlange.IsEnabled = false;
                            App.BCFConnectorsPage.txtAsl.IsEnabled = false;
                        }
                        break;
                    }
                #endregion
                #region upperStiff
                // Mirrors the lower stiffener case, using the upper controls and txtAsu on the
                // connectors page.
                case "chkStifUpper":
                    {
                        bool? value_bool = chkStifUpper.IsChecked;
                        if (value_bool.HasValue && value_bool.GetValueOrDefault())
                        {
                            cmbTwsu.IsEnabled = true;
                            txtHsu.IsEnabled = true;
                            txtLsu.IsEnabled = true;

                            bool? stif = chkStifUpFlange.IsChecked;
                            if (stif.HasValue && stif.GetValueOrDefault())
                            {
                                cmbTfsu.IsEnabled = true;
                                txtHfsu.IsEnabled = true;
                            }
                            else
                            {
                                cmbTfsu.IsEnabled = false;
                                txtHfsu.IsEnabled = false;
                            }

                            chkStifUpFlange.IsEnabled = true;
                            App.BCFConnectorsPage.txtAsu.IsEnabled = true;
                        }
                        else
                        {
                            cmbTwsu.IsEnabled = false;
                            txtHsu.IsEnabled = false;
                            txtLsu.IsEnabled = false;
                            cmbTfsu.IsEnabled = false;
                            txtHfsu.IsEnabled = false;
                            chkStifUpFlange.IsEnabled = false;
                            App.BCFConnectorsPage.txtAsu.IsEnabled = false;
                        }
                        break;
                    }
                #endregion
                #region upperRib
                case "chkUpperRib":
                    {
                        // cbotr is shared by the three rib check boxes, so unchecking one box
                        // disables it only when another box is explicitly false.
                        bool? val = chkUpperRib.IsChecked;
                        if (val.HasValue && val.GetValueOrDefault())
                        {
                            cbotr.IsEnabled = true;
                        }
                        else
                        {
                            bool? lowerRib = chkLowerRib.IsChecked;
                            // Only an explicit false on the lower rib disables cbotr. For example,
                            // with upper unchecked and lower null, HasValue is false and cbotr
                            // keeps whatever state it had.
                            if (lowerRib.HasValue && !lowerRib.GetValueOrDefault())
                            {
                                cbotr.IsEnabled = false;
                            }
                        }
                        break;
                    }
                #endregion
                #region lowerRib
                case "chkLowerRib":
                    {
                        bool? val = chkLowerRib.IsChecked;
                        if (val.HasValue && val.GetValueOrDefault())
                        {
                            cbotr.IsEnabled = true;
                        }
                        else
                        {
                            bool? upperRib = chkUpperRib.IsChecked;
                            if (upperRib.HasValue && !upperRib.GetValueOrDefault())
                            {
                                cbotr.IsEnabled = false;
                            }
                        }
                        break;
                    }
                #endregion
                #region dialgonalRib
                // Enabling works as in the other rib cases. Disabling needs both upper and lower
                // to be explicitly false.
                case "chkDiagonalRib":
                    {
                        bool? value_bool = chkDiagonalRib.IsChecked;
                        if (value_bool.HasValue && value_bool.GetValueOrDefault())
                        {
                            cbotr.IsEnabled = true;
                        }
                        else
                        {
                            bool? upperRib = chkUpperRib.IsChecked;
                            bool? lowerRib = chkLowerRib.IsChecked;
                            // Example: diagonal off, upper false, lower true. The condition fails,
                            // so cbotr stays enabled.
                            if (upperRib.HasValue && !upperRib.GetValueOrDefault()
                                && lowerRib.HasValue && !lowerRib.GetValueOrDefault())
                            {
                                cbotr.IsEnabled = false;
                            }
                        }
                        break;
                    }
                #endregion
                default:
                    break;
            }

        }

        private void btnConnectionDesign_Click(object sender, RoutedEventArgs e)
        {
            // Runs the calculation on the project bound to this page.
            App.Calculate(this.DataContext as ProjectData);
        }

        private void btnSectionDatabase_Click(object sender, RoutedEventArgs e)
        {
            ProjectData d = this.DataContext as ProjectData;
            // The null check covers a DataContext that is not a ProjectData. In that case the
            // click does nothing.
            if (d != null)
                d.CallSectionDialog();
        }

        private void btnMaterialDatabase_Click(object sender, RoutedEventArgs e)
        {
            ProjectData d = this.DataContext as ProjectData;
            if (d != null)
                d.CallMaterialDialog();
        }

        private void btnBeam1_Click(object sender, RoutedEventArgs e)
        {
            // Opens the section manager on the column section of the BCF element data.
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.BCFData.ColumnSection);
        }

        private void btnBeam2_Click(object sender, RoutedEventArgs e)
        {
            // Opens the section manager on the beam section of the same element data.
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.BCFData.BeamSection);
        }

        private void txtElementName_LostFocus(object sender, RoutedEventArgs e)
        {
            ProjectData d = this.DataContext as ProjectData;
            if (null != d)
            {
                // update the BindingSource without losing focus
                FocusedControl.UpdateBindingSource();
                // This runs after the binding source has been pushed, so the issue update sees the
                // new name.
                d.UpdateIssue("BCF");
            }
        }

        private void OnElementNameChanged(object sender, TextCompositionEventArgs e)
        {
            // Compares the text composed by this input event with the literal "BCF".
            // App.OnElementNameChanged is called only when the two are equal.
            if (e.Text == "BCF")
            {
                App.OnElementNameChanged(sender as TextBox);
            }
        }

        private void OnTextBoxFocus(object sender, RoutedEventArgs e)
        {
            // Whenever the text box gains focus, the same App handler runs with no text check.
            App.OnElementNameChanged(sender as TextBox);
        }

        #endregion
    }
}
