using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.OldPrimitives
{
    /// <summary>
    /// A straight dimension segment between two connection points, each held by an extension
    /// line: what the drawer lays out, moves apart and draws.
    /// </summary>
    public interface IDimensionSegment
    {
        string Name { get; }

        Vector Orientation { get; }

        LineGeometry Geometry { get; }

        ConnectionPoint ConnectionPoint1 { get; set; }

        ConnectionPoint ConnectionPoint2 { get; set; }

        ExtensionLine ExtensionLine1 { get; set; }

        ExtensionLine ExtensionLine2 { get; set; }

        Vector Vector { get; }

        ShiftOffset ShiftAlignment { get; }

        Point LineStartPoint { get; }

        Point LineEndPoint { get; }

        bool RearrangeConnectionPoints(double distance);
    }
}
