/*
 * WPF page whose two buttons pass the page's DataContext, as ProjectData, to App's RSA import or
 * bar-change routines; on load it scales itself through PageUtils.
 */
using EC3.Data;
using System.Windows;
using System.Windows.Controls;
namespace EC3
{
	namespace Pages
	{
		/// <summary>
		/// Interaction logic for PageRSAImport.xaml
		/// </summary>
		public partial class PageRSAImport : Page
		{
			public PageRSAImport()
			{
				InitializeComponent();
			}
			private void btnImportRSA_Click(object sender, RoutedEventArgs e)
			{
				// The "as" cast passes null when DataContext is not a ProjectData.
				App.ImportFromRSA(this.DataContext as ProjectData);
			}
			private void PageRSAImport_Loaded(object sender, RoutedEventArgs e)
			{
				PageUtils.ScalePage(sender as Page);
			}
			private void btnChangeBars_Click(object sender, RoutedEventArgs e)
			{
				App.ChangeBarsFromRSA(this.DataContext as ProjectData);
			}
		}
	}
}
