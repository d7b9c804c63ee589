using System.Windows;
using System.Runtime.CompilerServices;
namespace EC3.Draw
{
    public partial class Profile : IDraw
    {
    }
}
