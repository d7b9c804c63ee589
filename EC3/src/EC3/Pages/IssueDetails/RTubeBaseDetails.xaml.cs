using System.Windows.Controls;

namespace EC3.Pages.IssueDetails
{
	/// <summary>
	/// Логика взаимодействия для RTubeBaseDetails.xaml
	/// </summary>
	public partial class RTubeBaseDetails : Page
	{
		/// <summary>
		/// Only wires up the XAML; the named text blocks and ratio image stay empty until a caller
		/// fills them.
		/// </summary>
		public RTubeBaseDetails()
		{
			InitializeComponent();
		}
	}
}
