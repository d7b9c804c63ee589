using System.Windows;
using System.Windows.Media;
using BraveRex.Extensions;

namespace BraveRex.Controls.OldPrimitives
{
    /// <summary>
    /// The point where a dimension segment meets its extension line. It ends the preceding segment
    /// (whose ConnectionPoint2 it is) and starts the following one (whose ConnectionPoint1 it is),
    /// and draws the tick that marks it: a stroke through the point, half as long as the size on
    /// each side, turned 45 degrees from the segment.
    /// </summary>
    public class ConnectionPoint
    {
        private static readonly RotateTransform tickRotation = new RotateTransform(45);

        private readonly double size;

        public ConnectionPoint(Point point, double size)
        {
            Point = point;
            this.size = size;
            Geometry = new LineGeometry(point, point);
        }

        public Point Point { get; set; }

        public IDimensionSegment PrecedingElement { get; set; }

        public IDimensionSegment FollowingElement { get; set; }

        public LineGeometry Geometry { get; private set; }

        public void Initialize(double protuberance)
        {
            var tick = GetTick();
            Geometry.StartPoint = Point - tick;
            Geometry.EndPoint = Point + tick;
        }

        public void Edit(Duration duration, double protuberance)
        {
            var tick = GetTick();
            Geometry.Edit(Point - tick, Point + tick, duration);
        }

        private Vector GetTick()
        {
            var segment = FollowingElement ?? PrecedingElement;
            var orientation = segment != null ? segment.Orientation : new Vector(1, 0);
            return tickRotation.Transform(orientation).Normalise() * size / 2;
        }
    }
}
