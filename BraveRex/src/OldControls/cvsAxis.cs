/*
 * Declares an empty value type that holds no fields or members.
 */
using System.Windows.Controls;

namespace BraveRex.OldControls
{
    public struct cvsAxis
    {
    }
}
