/*
 * Lets BBClipDraw draw a section with just a canvas and brush, by forwarding to the four-argument
 * overload with both doubles zero.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace EC3.Draw
{
	internal partial class BBClipDraw
    {
        /// <summary>
        /// The JIT never inlines this forwarder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawSection(Canvas canvas, SolidColorBrush brush)
        {
            DrawSection(canvas, brush, 0d, 0d);
        }
    }
}
