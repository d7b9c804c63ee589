using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    /// A straight dimension segment between two connection points, each on an extension line: what
    /// the drawer sets up, lays out and moves apart.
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

        void InitializeDimensionSegment();

        bool RearrangeConnectionPoints(double distance, double protuberance);
    }
}
