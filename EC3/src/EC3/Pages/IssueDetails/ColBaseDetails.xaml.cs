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
    /// ColBaseDetails
    /// </summary>
    public partial class ColBaseDetails : System.Windows.Controls.Page
    {
        /// <summary>
        /// ColBaseDetails Constructor
        /// </summary>
        public ColBaseDetails()
        {
            // Creates the elements declared in the page's XAML; anything added to this constructor
            // that uses them belongs after this line.
            InitializeComponent();
        }
    }
}
