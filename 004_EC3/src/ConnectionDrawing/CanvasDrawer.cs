using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ConnectionDrawing
{
	internal partial class CanvasDrawer
    {
        /// <summary>
        /// Convenience overload that draws with no offset, forwarding zeros for both offset values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Draw(Canvas canvas, SolidColorBrush brush)
        {
            // Both offsets are zero, so drawing starts at the canvas origin.
            Draw(canvas, brush, 0d, 0d);
        }
    }
}
