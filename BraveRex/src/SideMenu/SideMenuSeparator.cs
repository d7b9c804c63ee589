using System.Windows.Controls;

namespace BraveRex.SideMenu
{
    /// <summary>
    /// The line between the groups of the side menu and below its items.
    /// </summary>
    public class SideMenuSeparator : Separator
    {
    }
}
