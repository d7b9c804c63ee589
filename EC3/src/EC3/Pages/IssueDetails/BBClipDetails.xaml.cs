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
    /// BBClipDetails
    /// </summary>
    public partial class BBClipDetails : System.Windows.Controls.Page
    {
        /// <summary>
        /// BBClipDetails Constructor
        /// </summary>
        public BBClipDetails()
        {
            // Builds the page's visual tree from its XAML; named elements stay unset until this
            // call returns.
            InitializeComponent();
        }
    }
}
