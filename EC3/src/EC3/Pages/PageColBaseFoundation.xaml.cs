/*
 * A WPF page for column-base foundation input. It shows one of three preloaded bolt images
 * according to the radio button clicked, and sends the calculate button to App.Calculate with the
 * page's DataContext. It also passes material choices from its combo boxes into the project's
 * ColBaseData. The loadding flag is raised while the concrete dialog refreshes the combo items, so
 * the selection events fired by that refresh are ignored.
 */
using BraveRex;
using BraveRex.Data;
using EC3.Controls;
using EC3.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using EC3.Properties;

namespace EC3.Pages
{
    public partial class PageColBaseFoundation : Page
    {
        /// <summary>
        /// The bolt images are built once in the constructor, so a radio click only reassigns
        /// imgBolts.Source and never reloads a file.
        /// </summary>
        private BitmapImage imgBolts_straight;
        private BitmapImage imgBolts_plate;
        private BitmapImage imgBolts_hook;

        public PageColBaseFoundation()
        {
            InitializeComponent();

            // The title is set again in Page_Loaded, so the page still gets it if it is set before
            // loading.
            Title = EC3.Properties.Resources.Foundation;

            imgBolts_straight = new BitmapImage();
            imgBolts_straight.BeginInit();
            imgBolts_straight.UriSource = new Uri("Resources/BoltAC.PNG", UriKind.Relative);
            imgBolts_straight.EndInit();

            imgBolts_plate = new BitmapImage();
            imgBolts_plate.BeginInit();
            imgBolts_plate.UriSource = new Uri("Resources/BoltAD.PNG", UriKind.Relative);
            imgBolts_plate.EndInit();

            imgBolts_hook = new BitmapImage();
            imgBolts_hook.BeginInit();
            imgBolts_hook.UriSource = new Uri("Resources/BoltAB.PNG", UriKind.Relative);
            imgBolts_hook.EndInit();
        }

        public System.Windows.Controls.Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }

        /// <summary>
        /// Picks the image from the button's Name, and only when IsChecked is true. A name outside
        /// the three listed, or an unchecked button, leaves the shown image as it was.
        /// </summary>
        private void ConceteGrade(RadioButton box)
        {
            if (box.Name == "rbStraight" && box.IsChecked == true)
            {
                imgBolts.Source = imgBolts_straight;
            }
            else if (box.Name == "rbHook" && box.IsChecked == true)
            {
                imgBolts.Source = imgBolts_hook;
            }
            else if (box.Name == "rbPlate" && box.IsChecked == true)
            {
                imgBolts.Source = imgBolts_plate;
            }
        }

        private void rbStraight_Click(object sender, RoutedEventArgs e)
        {
            // The cast assumes the handler is attached only to RadioButtons, and any other sender
            // throws InvalidCastException.
            ConceteGrade((RadioButton)sender);
        }

        private void rbHook_Click(object sender, RoutedEventArgs e)
        {
            ConceteGrade((RadioButton)sender);
        }

        private void rbPlate_Click(object sender, RoutedEventArgs e)
        {
            ConceteGrade((RadioButton)sender);
        }

        private void rbPlate_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void rbStraight_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void rbHook_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            App.Calculate(DataContext as ProjectData);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = EC3.Properties.Resources.Foundation;
            PageUtils.ScalePage(sender as Page);
        }

        private void btnConcreteDatabase_Click(object sender, RoutedEventArgs e)
        {
            ProjectData data = DataContext as ProjectData;
            if (data == null)
                return;
            // The flag is held until both combos have reloaded their items, so the
            // SelectionChanged events raised by SetItems return early and do not mark a material
            // as manual.
            loadding = true;
            data.CallConcreteDialog();
            cmbFundation.SetItems();
            cmbGruot.SetItems();
            loadding = false;
        }

        bool loadding = false;
        private void cmbFundation_Loaded(object sender, RoutedEventArgs e)
        {
            // doBrush is true only for the combo named cmbFundation, and it tells
            // IsMaterialSourceItemsChanged which material the item belongs to. On load the current
            // selection is passed on without changing any manual flag.
            bool doBrush = ((ComboBox)sender).Name.CompareTo("cmbFundation") == 0;
            try
            {
                var data = DataContext as ProjectData;
                if (data == null)
                    return;
                Material mat = ((ComboBox)sender).SelectedItem as Material;
                if (mat != null)
                    data.Element.ColBaseData.IsMaterialSourceItemsChanged(mat, doBrush);
            }
            catch (IndexOutOfRangeException er)
            {
            }
        }

        private void cmbManual_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            bool doBrush = ((ComboBox)sender).Name.CompareTo("cmbFundation") == 0;
            try
            {
                // Events raised during a reload or by a cleared selection, where AddedItems is
                // empty, stop here before any data is touched.
                if (loadding)
                    return;
                if (e.AddedItems.Count == 0)
                    return;
                var data = DataContext as ProjectData;
                if (data == null)
                    return;
                // The manual flag is set before the item's type is checked, so it is written even
                // when the added item is not a Material.
                if (doBrush)
                    data.Element.ColBaseData.IsManualFoot = "Manuale";
                else
                    data.Element.ColBaseData.IsManualGruot = "Manuale";
                Material mat = e.AddedItems[0] as Material;
                if (mat != null)
                    data.Element.ColBaseData.IsMaterialSourceItemsChanged(mat, doBrush);
                return;
            }
            catch (IndexOutOfRangeException er)
            {
            }
        }

        private void cmbDiam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void txtCharResFoot_TextChanged(object sender, TextChangedEventArgs e)
        {
        }
    }
}
