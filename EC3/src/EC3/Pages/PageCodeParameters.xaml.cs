/*
 * Code-behind for the code-parameters page: on load it sets the localized title, scales the page
 * and syncs the txtMu and txtKs boxes with the radio buttons, and its button passes the page's
 * project data to App.Calculate.
 */
using System.Windows;
using System.Windows.Controls;
using EC3.Data;

namespace EC3.Pages
{
    public partial class PageCodeParameters
    {
        public PageCodeParameters()
        {
            InitializeComponent();
            Title = Properties.Resources.CodeParameters;
        }

        private void OnRbMu(object sender, RoutedEventArgs e)
        {
            ChangeMu(sender as RadioButton);
        }

        private void ChangeMu(RadioButton radioButton)
        {
            bool? eurocode = radioButton.IsChecked;
            // An indeterminate (null) IsChecked counts as unchecked, and rbAISC inverts the
            // result, so checking rbAISC disables both boxes.
            bool enabled = eurocode == true;
            if (radioButton.Name == "rbAISC")
                enabled = !enabled;

            txtMu.IsEnabled = enabled;
            txtKs.IsEnabled = enabled;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Title = Properties.Resources.CodeParameters;
            PageUtils.ScalePage(sender as Page);
            // Applies the initial radio selection before any click.
            ChangeMu(rbA);
        }

        private void btnCalculation_Click(object sender, RoutedEventArgs e)
        {
            // A DataContext that isn't ProjectData arrives as null.
            App.Calculate(DataContext as ProjectData);
        }
    }
}
