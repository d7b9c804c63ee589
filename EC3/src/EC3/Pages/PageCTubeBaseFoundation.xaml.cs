/*
 * Code-behind for a tube-base foundation page. It loads three anchor-bolt drawings and shows the
 * one matching the clicked anchor-type radio button. It runs the project calculation on request
 * and passes material picks from the combo boxes to the project's tube base data. Handlers that
 * need the project read it from DataContext, and those that check the cast do nothing when it is
 * not a ProjectData. IsSourceChange is true only while the concrete dialog runs and the combos are
 * refilled, and the selection handler ignores changes made during that time.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;


namespace EC3.Pages
{
    /// <summary>
    /// Interaction logic for PageCTubeBaseFoundation.xaml
    /// </summary>
    public partial class PageCTubeBaseFoundation : Page
    {
        /// <summary>
        /// These drawings are built once in the constructor and then reassigned to imgBolts, so
        /// switching the anchor type never reloads a file.
        /// </summary>
        ImageSource StraightAnchorBolt = null;
        ImageSource HookAnchorBolt  = null;
        ImageSource PlateAnchorBolt = null;

        /// <summary>
        /// This flag is set and cleared only in btnConcreteDatabase_Click, around the dialog call
        /// and both SetItems calls.
        /// </summary>
        bool IsSourceChange = false;

        #region Constructor
        /// <summary>
        /// Loads the three anchor images from resources packed in the EC3 assembly; BitmapImage
        /// takes its UriSource only inside a BeginInit/EndInit pair.
        /// </summary>
        public PageCTubeBaseFoundation()
        {
            InitializeComponent();

            // The title is set here and set again in Page_Loaded.
            Title = Properties.Resources.Foundation;

            // Dessin du boulon d'ancrage droit
            StraightAnchorBolt = new BitmapImage();
            ((BitmapImage)StraightAnchorBolt).BeginInit();
            ((BitmapImage)StraightAnchorBolt).UriSource = new Uri("/EC3;component/images/baseplate/AnchorBolt_straight.jpg", UriKind.Relative);
            ((BitmapImage)StraightAnchorBolt).EndInit();

            // Dessin du boulon d'ancrage crochet
            HookAnchorBolt = new BitmapImage();
            ((BitmapImage)HookAnchorBolt).BeginInit();
            ((BitmapImage)HookAnchorBolt).UriSource = new Uri("/EC3;component/images/baseplate/AnchorBolt_Hooked.jpg", UriKind.Relative);
            ((BitmapImage)HookAnchorBolt).EndInit();

            // Dessin du boulon d'ancrage plaque
            PlateAnchorBolt = new BitmapImage();
            ((BitmapImage)PlateAnchorBolt).BeginInit();
            ((BitmapImage)PlateAnchorBolt).UriSource = new Uri("/EC3;component/images/baseplate/AnchorBolt_Plate.jpg", UriKind.Relative);
            ((BitmapImage)PlateAnchorBolt).EndInit();
        }
        #endregion
        /// <summary>
        /// Gives callers outside the page the canvas of the drawing control.
        /// </summary>
        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();
        }
        #region Events Private

        /// <summary>
        /// All three click handlers share this method. The image changes only when the sender is
        /// checked and is named rbStraight, rbHook or rbPlate, so an unchecked or unknown button
        /// leaves the current drawing in place. For example, a click that checks rbHook shows
        /// HookAnchorBolt.
        /// </summary>
        private void rbAnchorBolt_Checked(RadioButton rbSender)
        {
            string strName = rbSender.Name;
            if (strName == null)
                return;

            if (strName == "rbStraight")//Ancre droite
            {
                if (rbSender.IsChecked == true)
                {
                    imgBolts.Source = StraightAnchorBolt;
                }
            }

            else if (strName == "rbHook")//Ancre crochet
            {
                if (rbSender.IsChecked == true)
                {
                    imgBolts.Source = HookAnchorBolt;
                }
            }

            else if (strName == "rbPlate")//Ancre plaque
            {
                if (rbSender.IsChecked == true)
                {
                    imgBolts.Source = PlateAnchorBolt;
                }
            }
            else
                return;

        }

        /// <summary>
        /// Each click handler casts its sender, so it must be attached to a RadioButton.
        /// </summary>
        private void rbStraight_Click(object sender, RoutedEventArgs e)
        {
            rbAnchorBolt_Checked((RadioButton)sender);
        }

        private void rbHook_Click(object sender, RoutedEventArgs e)
        {
            rbAnchorBolt_Checked((RadioButton)sender);
        }

        private void rbPlate_Click(object sender, RoutedEventArgs e)
        {
            rbAnchorBolt_Checked((RadioButton)sender);
        }


        #endregion

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Title = Properties.Resources.Foundation;
            PageUtils.ScalePage(sender as Page);
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // If DataContext is not a ProjectData, the cast gives null and that null is passed on
            // as it is.
            App.Calculate(this.DataContext as EC3.Data.ProjectData);
        }

        private void btnConcreteDatabase_Click(object sender, RoutedEventArgs e)
        {
            EC3.Data.ProjectData ProjData = DataContext as EC3.Data.ProjectData;
            if (ProjData != null)
            {
                // Any selection change raised between here and the reset below is ignored by
                // cmbManual_SelectionChanged instead of being stored as a user choice.
                IsSourceChange = true;
                ProjData.CallConcreteDialog();

                cmbFundation.SetItems();
                cmbGruot.SetItems();
                IsSourceChange = false;
            }

        }

        /// <summary>
        /// The sender named cmbFundation passes true as the second argument, and any other sender
        /// passes false. Apart from that, the two branches do the same thing: the first added item,
        /// if it is a Material, goes to IsMaterialSourceItemsChanged.
        /// </summary>
        private void cmbManual_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (String.Compare(((ComboBox)sender).Name, "cmbFundation") == 0)
            {
                bool IsFoundationSourceChange = true;
                try
                {
                    // This returns early while the concrete dialog is open or the combos are being
                    // refilled.
                    if (IsSourceChange == true)
                        return;
                    if (e.AddedItems.Count > 0)
                    {
                        BraveRex.Data.Material _mtrl = e.AddedItems[0] as BraveRex.Data.Material;
                        if (_mtrl != null)
                        {
                            EC3.Data.ProjectData ProjData = DataContext as EC3.Data.ProjectData;
                            if (ProjData != null)
                            {
                                ProjData.Element.CTubeBaseData.IsMaterialSourceItemsChanged(_mtrl, IsFoundationSourceChange);
                            }
                        }
                    }
                }
                catch (IndexOutOfRangeException) { }
            }
            else
            {
                bool IsFoundationSourceChange = false;
                try
                {
                    if (IsSourceChange == true)
                        return;
                    // A cleared selection has no added items, so nothing is forwarded.
                    if (e.AddedItems.Count > 0)
                    {
                        BraveRex.Data.Material _mtrl = e.AddedItems[0] as BraveRex.Data.Material;
                        if (_mtrl != null)
                        {
                            EC3.Data.ProjectData ProjData = DataContext as EC3.Data.ProjectData;
                            if (ProjData != null)
                            {
                                ProjData.Element.CTubeBaseData.IsMaterialSourceItemsChanged(_mtrl, IsFoundationSourceChange);
                            }
                        }
                    }
                }
                catch (IndexOutOfRangeException) { }
            }
        }
    }
}
