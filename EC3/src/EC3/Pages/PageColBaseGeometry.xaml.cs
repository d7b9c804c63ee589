/*
 * Code-behind for a WPF page showing column base geometry. Its buttons open the material and
 * section dialogs, start a calculation, or open the section manager on the column or wedge
 * section. Typing "." in a text box, or leaving it, raises the element-name change handler.
 */
#region Imports

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

using EC3.Data;
using EC3.Controls;
using BraveRex.Data;
using EC3.Dialogs;





#endregion

namespace EC3.Pages
{
	/// <summary>
	/// Interaction logic for PageColBaseGeometry.xaml
	/// </summary>
	public partial class PageColBaseGeometry : Page
	{
		public Image img;

		public PageColBaseGeometry()
		{
            img=new Image();
			// The title is assigned only after InitializeComponent has built the page.
			InitializeComponent();

			Title = Properties.Resources.Geometry;
		}

		/// <summary>
		/// Gives callers the drawing canvas of the page's draw control.
		/// </summary>
		public Canvas GetViewCanvas()
		{
			return PageDrawControl.GetCanvas();
		}
         
		#region EventHendlers


		#region Page Events

		private void ColBaseGeometry_Loaded(object sender, RoutedEventArgs e)
		{
            Title = Properties.Resources.Geometry;
            // The page is rescaled on every Loaded event.
            PageUtils.ScalePage(sender as Page);
		}



		#endregion


        private void btnMaterialDatabase_Click(object sender, RoutedEventArgs e)
        {
            ProjectData projectData = DataContext as ProjectData;

			// The as-cast yields null when the DataContext is unset or of another type, so the
			// click then does nothing.
			if (projectData==null)
				return;

            projectData.CallMaterialDialog();
        }

        private void btnSectionDatabase_Click(object sender, RoutedEventArgs e)
        {
            ProjectData projectData = DataContext as ProjectData;

			if (projectData==null)
				return;

            projectData.CallSectionDialog();
        }

        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            App.Calculate(this.DataContext as ProjectData);
        }

        private void btnBeam1_Click(object sender, RoutedEventArgs e)
        {
            // Reads the global main project rather than this page's DataContext.
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.ColBaseData.ColumnSection);
        }

        private void btnWedge_Click(object sender, RoutedEventArgs e)
        {
            App.SectionManager.ShowDialog( App.mainProject.Data.Element.ColBaseData.WedgeSection);
        }

        private void TextBox_TextInput(object sender, TextCompositionEventArgs e)
        {
            // Only a typed "." raises the handler at once; other characters wait for LostFocus.
            if (e.Text=="." )
            {
                App.OnElementNameChanged(sender as TextBox);
            }
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            App.OnElementNameChanged(sender as TextBox);
        }

        #endregion
    }




}
