/*
 * Code-behind for a WPF page that does nothing beyond loading its markup; compiler warnings are
 * switched off for the whole file.
 */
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
    /// BCFDetails
    /// </summary>
    public partial class BCFDetails : System.Windows.Controls.Page
    {
        /// <summary>
        /// BCFDetails Constructor
        /// </summary>
        public BCFDetails()
        {
            // Builds the elements declared in the page's markup; those named elements are unset
            // until this returns, so any code added here must come after it.
            InitializeComponent();
        }
    }
}
