/*
 * Shifts a dimension segment's two connection points and both ends of its line geometry by one
 * shared offset along the extension-line direction taken from the segment's Orientation. Offset
 * computes that offset once and then does a read, add and write for each of the four points. Most
 * steps go through small helpers that take object and cast it to IDimensionSegment,
 * ConnectionPoint or LineGeometry, so a value of another type throws InvalidCastException at the
 * cast.
 */
using System.Runtime.CompilerServices;

namespace BraveRex.Controls.Helper
{
    internal static class DimensionLineExtensions
    {
        #region Extension methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Offset(this Primitives.IDimensionSegment segment, double distance)
        {
            // The shift runs along the extension line vector derived from Orientation, scaled by
            // distance. A negative distance moves the line the other way, and zero leaves it in place. If that
            // vector is (0,1) and distance is 5, every point below moves by (0,5).
            var direction = GetExtensionLineVector(segment.Orientation);
            // The offset is computed once so that all four points move by the same vector and the
            // line keeps its shape relative to its connection points.
            var offset = Multiply(direction, distance);
            // ConnectionPoint1 is reached through the object-typed helpers, so its value must be a
            // ConnectionPoint for GetPosition and SetPosition to succeed.
            var connectionPoint1 = GetConnectionPoint1(segment);
            SetPosition(connectionPoint1, Add(GetPosition(connectionPoint1), offset));
            // ConnectionPoint2 is read and written directly through its Point property, without
            // the casting helpers.
            var connectionPoint2 = segment.ConnectionPoint2;
            SetPosition(connectionPoint2, Add(connectionPoint2.Point, offset));
            // Geometry must be a LineGeometry, and the start and end points are each updated in
            // their own read and write.
            var start = GetGeometry(segment);
            SetStartPoint(start, Add(GetStartPoint(start), offset));
            var end = GetGeometry(segment);
            SetEndPoint(end, Add(GetEndPoint(end), offset));
        }

        #endregion

        #region Helper methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Vector GetExtensionLineVector(System.Windows.Vector vector) => BraveRex.Controls.OldPrimitives.DimensionBase.GetExtensionLineVector(vector);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Vector Multiply(System.Windows.Vector e, double o) => e * o;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConnectionPoint1(object e) => ((Primitives.IDimensionSegment)e).ConnectionPoint1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Point GetPosition(object e) => ((Primitives.ConnectionPoint)e).Point;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Point Add(System.Windows.Point e, System.Windows.Vector o) => e + o;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPosition(object e, System.Windows.Point o) => ((Primitives.ConnectionPoint)e).Point = o;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGeometry(object e) => ((Primitives.IDimensionSegment)e).Geometry;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Point GetStartPoint(object e) => ((System.Windows.Media.LineGeometry)e).StartPoint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPoint(object e, System.Windows.Point o) => ((System.Windows.Media.LineGeometry)e).StartPoint = o;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Point GetEndPoint(object e) => ((System.Windows.Media.LineGeometry)e).EndPoint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEndPoint(object e, System.Windows.Point o) => ((System.Windows.Media.LineGeometry)e).EndPoint = o;
        #endregion
    }
}
