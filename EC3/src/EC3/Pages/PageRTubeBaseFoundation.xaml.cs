/*
 * Code-behind for a WPF foundation page that shows a bolt picture for the chosen bolt type,
 * refreshes the concrete lists after the concrete dialog and passes material choices to the
 * project's RTubeBaseData. The three bitmaps are built once in the constructor, and each checked
 * radio button routes through Calculation to swap imgBolts. The flag IsChangedDataSourceManually
 * is shared by the concrete button and the selection handler, so list refreshes made in code are
 * not reported as user choices.
 */
using EC3.Controls;
using EC3.Data;
using EC3.Properties;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using BraveRex.Data;

namespace EC3.Pages
{
    /// <summary>
    /// Логика взаимодействия для PageRTubeBaseFoundation.xaml
    /// </summary>
    public partial class PageRTubeBaseFoundation : Page
    {
        #region Private fields
        /// <summary>
        /// Built once in the constructor and reused, so a radio-button switch only reassigns
        /// imgBolts.Source.
        /// </summary>
        private BitmapImage biStraight = new BitmapImage();
        private BitmapImage biHook = new BitmapImage();
        private BitmapImage biPlate = new BitmapImage();
        #endregion

        #region Private properties
        /// <summary>
        /// True only while btnConcreteDatabase_Click reloads the combo boxes;
        /// cmbManual_SelectionChanged ignores selections while it is set.
        /// </summary>
        private bool IsChangedDataSourceManually { get; set; }
        #endregion

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public PageRTubeBaseFoundation()
        {
            InitializeComponent();
            Title = Properties.Resources.Foundation;
            // UriSource must be set between BeginInit and EndInit, and EndInit starts the load.
            biStraight.BeginInit();
            biStraight.UriSource = new Uri("/Resources/straight.png", UriKind.Relative);
            biStraight.EndInit();

            biHook.BeginInit();
            biHook.UriSource = new Uri("/Resources/curve.png", UriKind.Relative);
            biHook.EndInit();

            biPlate.BeginInit();
            biPlate.UriSource = new Uri("/Resources/Plate.png", UriKind.Relative);
            biPlate.EndInit();
        }

        #region Public method
        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }
        #endregion

        #region Private method
        /// <summary>
        /// Only chooses the bolt picture; the names come from nameof, so they follow the XAML field
        /// names.
        /// </summary>
        private void Calculation(RadioButton radioButton)
        {
            if (radioButton == null) return;
            switch (radioButton.Name)
            {
                case nameof(rbStraight):
                    // IsChecked is bool?, so comparing with true also rejects the indeterminate
                    // null state.
                    if (radioButton.IsChecked == true)
                    {
                        imgBolts.Source = biStraight;
                    }
                    break;
                case nameof(rbHook):
                    if (radioButton.IsChecked == true)
                    {
                        imgBolts.Source = biHook;
                    }
                    break;
                case nameof(rbPlate):
                    if (radioButton.IsChecked == true)
                    {
                        imgBolts.Source = biPlate;
                    }
                    break;
            }
        }
        #endregion

        #region Handlers

        private void rbHook_Checked(object sender, RoutedEventArgs e)
        {
            Calculation(sender as RadioButton);
        }

        private void btnConcreteDatabase_Click(object sender, RoutedEventArgs e)
        {
            ProjectData data = DataContext as ProjectData;
            if (data == null)
            {
                return;
            }
            // Raised before SetItems so that the selection events those calls trigger are skipped
            // by the handler.
            IsChangedDataSourceManually = true;
            data.CallConcreteDialog();
            cmbFundation.SetItems();
            cmbGruot.SetItems();
            // The flag was set to true above, so negating it clears it back to false.
            IsChangedDataSourceManually = !IsChangedDataSourceManually;
        }

        private void cmbManual_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Distinguishes a change of the source list (cmbDataSource) from a change of a
                // material within it.
                bool IsChangedDataSource = (((ComboBox)sender).Name.CompareTo("cmbDataSource") == 0);
                ProjectData data = DataContext as ProjectData;

                // A cleared selection has no added items, which gives null and ends the handler at
                // the check below.
                Material m = e.AddedItems.Count == 0 ? null : e.AddedItems[0] as Material;

                // Selections made while the concrete lists are being reloaded are not passed on.
                if (!IsChangedDataSourceManually)
                {
                    if (data == null || m == null) return;
                    data.Element.RTubeBaseData.IsMaterialSourceItemsChanged(m, IsChangedDataSource);
                }

            }
            catch (IndexOutOfRangeException)
            { }
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            App.Calculate(DataContext as ProjectData);
        }

        private void rbPlate_Checked(object sender, RoutedEventArgs e)
        {
            Calculation(sender as RadioButton);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Title = Properties.Resources.Foundation;
            PageUtils.ScalePage(sender as Page);
        }

        private void rbStraight_Checked(object sender, RoutedEventArgs e)
        {
            Calculation(sender as RadioButton);
        }
        #endregion
    }
}
