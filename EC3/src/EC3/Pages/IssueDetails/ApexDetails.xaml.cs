#pragma warning disable
namespace EC3.Pages.IssueDetails
{
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;


    /// <summary>
    /// ApexDetails
    /// </summary>
    public partial class ApexDetails : System.Windows.Controls.Page
    {
        /// <summary>
        /// ApexDetails Constructor
        /// </summary>
        public ApexDetails()
        {
            // Loads the page's XAML markup and builds its elements, so any code using named
            // elements must run after this call.
            InitializeComponent();
        }
    }
}
