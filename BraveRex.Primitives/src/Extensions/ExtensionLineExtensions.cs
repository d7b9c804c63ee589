namespace BraveRex.Extensions
{
    using System.Windows;
    using System.Windows.Media;

    using BraveRex.Controls.Primitives;

    internal static class ExtensionLineExtensions
    {
        /// <summary>
        /// Moves the extension line, its connection points and its geometry
        /// along the extension line direction by the given distance.
        /// </summary>
        internal static void Move( this IDimensionSegment extensionLine, double distance )
        {
            Vector direction = DimensionBase.GetExtensionLineVector( extensionLine.Orientation );
            // A negative distance moves against the direction vector, and zero leaves everything
            // in place.
            Vector offset = direction * distance;

            ConnectionPoint connectionPoint1 = extensionLine.ConnectionPoint1;
            connectionPoint1.Point = connectionPoint1.Point + offset;

            ConnectionPoint connectionPoint2 = extensionLine.ConnectionPoint2;
            connectionPoint2.Point = connectionPoint2.Point + offset;

            // Both ends take the same offset, so the line keeps its length and stays aligned with
            // the moved connection points.
            LineGeometry geometry = extensionLine.Geometry;
            geometry.StartPoint = geometry.StartPoint + offset;
            geometry.EndPoint = geometry.EndPoint + offset;
        }
    }
}
