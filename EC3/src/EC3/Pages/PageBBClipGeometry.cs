/*
 * Geometry page for a beam-to-beam clip connection, exposing its drawing canvas and routing button
 * clicks to project dialogs and calculation. The material and section database buttons work on the
 * page's DataContext as ProjectData. The main beam, secondary beam and clip buttons instead open
 * the section manager on sections of App.mainProject, whatever the DataContext is. Element name
 * edits go to App on a typed newline or when focus leaves.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Drawing;
using EC3.Data;
using EC3.Dialogs;
namespace EC3.Pages
{
    public partial class PageBBClipGeometry : Page
    {
        public PageBBClipGeometry()
        {
            InitializeComponent();
            // The title is set again in the Loaded handler, so it is refreshed each time the page
            // loads.
            Title = Properties.Resources.Geometry;
        }


        public Canvas GetViewCanvas()
        {
            return PageDrawControl.GetCanvas();

        }


        #region

        private void btnMaterialDatabase_Click(object sender, RoutedEventArgs e)
        {
            ProjectData mainData = DataContext as ProjectData;

            // If DataContext is not a ProjectData, the as-cast yields null and the click does
            // nothing.
            if (mainData == null)
                return;
            mainData.CallMaterialDialog();

        }

        private void btnSectionDatabase_Click(object sender, RoutedEventArgs e)
        {
            ProjectData mainData = DataContext as ProjectData;

            if (mainData == null)
                return;
            mainData.CallSectionDialog();

        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            App.Calculate(DataContext as ProjectData);
        }

        private void btnMainBeam_Click(object sender, RoutedEventArgs e)
        {

            // The section comes from the global main project, not from this page's DataContext.
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.BBClipData.Beam1Section);
  

        }

        private void btnSecondaryBeam_Click(object sender, RoutedEventArgs e)
        {
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.BBClipData.Beam2Section);

        }

        private void btnClipAngel_Click(object sender, RoutedEventArgs e)
        {
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.BBClipData.ClipSection);

        }



        private void BBClipGeometry_Loaded(object sender, RoutedEventArgs e)
        {
            Title = Properties.Resources.Geometry;
            PageUtils.ScalePage(sender as Page);
        }

        #endregion

        private void txtElementName_TextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // The name is only passed on when the typed text equals Environment.NewLine; other
            // keystrokes stay with the TextBox.
            if (e.Text == System.Environment.NewLine)
                App.OnElementNameChanged(sender as TextBox);

        }

        private void textBox2_LostFocus(object sender, RoutedEventArgs e)
        {
            // Commits the name when the user leaves the box without pressing Enter.
            App.OnElementNameChanged(sender as TextBox);

        }



        public System.Windows.Controls.Image img = new System.Windows.Controls.Image();

    }
}
