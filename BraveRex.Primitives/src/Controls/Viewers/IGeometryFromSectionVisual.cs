using System.Windows.Media;
using BraveRex.Controls.Primitives;

namespace BraveRex.Controls.Viewers
{
    /// <summary>
    /// A visual drawn from a section: its line and its two labels.
    /// </summary>
    public interface IGeometryFromSectionVisual
    {
        DrawingVisual LineVisual { get; }

        LabelShapePart Label1 { get; }

        LabelShapePart Label2 { get; }
    }
}
