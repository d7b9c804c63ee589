using System.Windows;
using System.Runtime.CompilerServices;
using BraveRex.OldControls;
namespace EC3.Draw
{
    public partial class Profile : IDraw
    {
    }
}
