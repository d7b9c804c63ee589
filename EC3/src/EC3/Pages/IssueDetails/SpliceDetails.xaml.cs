using System.Windows.Controls;

namespace EC3.Pages.IssueDetails
{
	/// <summary>
	/// Interaction logic for SpliceDetails.xaml
	/// </summary>
	public partial class SpliceDetails : Page
	{
		/// <summary>
		/// Only wires up the XAML; nothing here fills the force fields or the ratio image.
		/// </summary>
		public SpliceDetails()
		{
			InitializeComponent();
		}
	}
}
