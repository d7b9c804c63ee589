/*
 * Moves a dimension segment sideways by a distance along the direction DimensionBase derives from
 * its orientation, shifting both connection points and both ends of its line geometry by one
 * shared offset so they stay together. The other members split that same work into single steps
 * over object-typed arguments: read the orientation, turn it into the extension-line vector, scale
 * it, then read and write each point in turn. Each of those helpers casts its argument and throws
 * InvalidCastException when it is not the expected type.
 */
using BraveRex.Controls.OldPrimitives;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.Extensions
{
    internal static class ExtensionLineLocationExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveBy(
            this IDimensionSegment segment, double distance)
        {
            // The offset is the extension-line vector times distance. For example, if that vector
            // is (0,1) and distance is 5, every point below moves by (0,5). A negative distance
            // moves them the opposite way.
            Vector offset = DimensionBase.GetExtensionLineVector(segment.Orientation) * distance;
            var connectionPoint1 = segment.ConnectionPoint1;
            connectionPoint1.Point = connectionPoint1.Point + offset;
            var connectionPoint2 = segment.ConnectionPoint2;
            connectionPoint2.Point = connectionPoint2.Point + offset;
            // The geometry's ends get the same offset as the connection points, so the drawn line
            // stays where the connection points are.
            segment.Geometry.StartPoint += offset;
            segment.Geometry.EndPoint += offset;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Vector GetOrientation(object e) => ((IDimensionSegment)e).Orientation;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Vector ToExtensionLineVector(Vector vector)
            => DimensionBase.GetExtensionLineVector(vector);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Vector Scale(Vector e, double o) => e * o;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConnectionPoint1(object e) => ((IDimensionSegment)e).ConnectionPoint1;

        /// <summary>
        /// Reads the location that SetPointLocation writes; with Translate in between, these repeat
        /// one connection-point step of MoveBy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetPointLocation(object e)
            => ((ConnectionPoint)e).Point;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point Translate(Point e, Vector o) => e + o;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPointLocation(object e, Point o) => ((ConnectionPoint)e).Point = o;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGeometry(object e) => ((IDimensionSegment)e).Geometry;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetStartPoint(object e) => ((LineGeometry)e).StartPoint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPoint(object e, Point o) => ((LineGeometry)e).StartPoint = o;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetEndPoint(object e) => ((LineGeometry)e).EndPoint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEndPoint(object e, Point o) => ((LineGeometry)e).EndPoint = o;

        internal static bool AlwaysTrue() => true;

        internal static bool AlwaysFalse() => false;
    }
}
