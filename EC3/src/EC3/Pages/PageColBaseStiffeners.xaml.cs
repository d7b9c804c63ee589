/*
 * Code-behind for the column-base stiffeners page: it sets the localized title, exposes the
 * drawing canvas, scales the page once loaded and runs a project calculation from its button.
 */
using EC3.Data;
using System.Windows;
using System.Windows.Controls;

namespace EC3.Pages
{
	/// <summary>
	/// Logique d'interaction pour PageColBaseStiffeners.xaml
	/// </summary>
	public partial class PageColBaseStiffeners : Page
	{
		public PageColBaseStiffeners()
		{
			InitializeComponent();
			Title = EC3.Properties.Resources.Stiffeners;
		}

		public Canvas GetViewCanvas()
		{
			// Hands callers the canvas hosted by PageDrawControl so drawing code can render onto
			// this page.
			return PageDrawControl.GetCanvas();
		}

		private void chkStif_Checked(object sender, RoutedEventArgs e)
		{
		}

		private void chkStif_Click(object sender, RoutedEventArgs e)
		{
		}

		private void UpdateStiffenerCheckBox(CheckBox checkBox)
		{
		}

		private void EnableStiffenerInputs(bool enabled)
		{
		}

		private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
		{
			App.Calculate(DataContext as ProjectData);
		}

		private void Page_Loaded(object sender, RoutedEventArgs e)
		{
			Title = EC3.Properties.Resources.Stiffeners;
			PageUtils.ScalePage(sender as Page);
		}
	}
}
