namespace BraveRex.SideMenu.Data
{
    /// <summary>
    /// Data handed to a side menu item's page when the item is chosen: the name of the page's
    /// public method that receives it before the page is shown.
    /// </summary>
    public class NavigationBaseData
    {
        public string NavigationMethod { get; set; }
    }
}
