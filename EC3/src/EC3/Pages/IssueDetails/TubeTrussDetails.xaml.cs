using System.Windows.Controls;

namespace EC3.Pages.IssueDetails
{
	/// <summary>
	/// Логика взаимодействия для TubeTrussDetails.xaml
	/// </summary>
	public partial class TubeTrussDetails : Page
	{
		/// <summary>
		/// Only wires up the XAML; the ten force fields and ratio stay empty until a caller sets
		/// them.
		/// </summary>
		public TubeTrussDetails()
		{
			InitializeComponent();
		}
	}
}
