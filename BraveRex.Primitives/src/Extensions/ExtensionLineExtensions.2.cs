/*
 * Moves an extension line sideways by offsetting both connection points and both geometry
 * endpoints by the same vector, so the line and its connection points stay together.
 */
using System.Windows;
using System.Windows.Media;
using BraveRex.Controls.Primitives;

namespace BraveRex.Extensions
{
    internal static class ExtensionLineExtensions
    {
        internal static void Shift(this ExtensionLine line, double distance)
        {
            // The orientation's direction vector is scaled by distance, so a negative distance
            // moves the line the opposite way.
            Vector shift = BraveRex.Controls.OldPrimitives.DimensionBase.GetExtensionLineVector(line.Orientation) * distance;

            line.ConnectionPoint1.Position += shift;
            line.ConnectionPoint2.Position += shift;

            LineGeometry geometry = line.Geometry;
            geometry.StartPoint += shift;
            geometry.EndPoint += shift;
        }
    }
}
