namespace BraveRex.OldControls
{
    using System.Windows;

    public partial class Profile : IDraw
    {
    }
}
