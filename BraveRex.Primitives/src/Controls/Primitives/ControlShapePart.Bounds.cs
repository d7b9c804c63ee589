using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BraveRex.Controls.Primitives
{
    public partial class ControlShapePart<T>
    {
        /// <summary>
        /// Places the control at its position, aligned by its size, and keeps the rectangle it
        /// covers as the part's bounds.
        /// </summary>
        private void UpdateBounds(T control, Point position, Size size, AlignmentX alignmentX, AlignmentY alignmentY)
        {
            Bounds = GetCorrectedPoint(position, size, alignmentX, alignmentY);
            if (control == null)
                return;
            control.Width = size.Width;
            control.Height = size.Height;
            control.Measure(size);
            control.Arrange(Bounds);
        }
    }
}
