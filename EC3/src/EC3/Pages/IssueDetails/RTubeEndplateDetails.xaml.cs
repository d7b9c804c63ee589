using System.Windows.Controls;

namespace EC3.Pages.IssueDetails
{
	/// <summary>
	/// Логика взаимодействия для RTubeEndplateDetails.xaml
	/// </summary>
	public partial class RTubeEndplateDetails : Page
	{
		/// <summary>
		/// Only wires up the XAML; bar force, ratio text and status image are set by whoever shows
		/// this page.
		/// </summary>
		public RTubeEndplateDetails()
		{
			InitializeComponent();
		}
	}
}
