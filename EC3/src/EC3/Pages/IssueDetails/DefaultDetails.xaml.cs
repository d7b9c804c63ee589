/*
 * WPF page code-behind that only loads its XAML-defined layout via InitializeComponent.
 */
using System.Windows.Controls;

namespace EC3.Pages.IssueDetails
{
    public partial class DefaultDetails : Page
    {
        public DefaultDetails()
        {
            this.InitializeComponent();
        }
    }
}
