using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BraveRex.Extensions;

namespace BraveRex.Controls.Primitives
{
    /// <summary>
    /// The point where a dimension segment meets its extension line. It ends the incoming segment
    /// (whose ConnectionPoint2 it is) and starts the outgoing one (whose ConnectionPoint1 it is),
    /// and draws the tick that marks it: a stroke through the point, as long as the size, turned
    /// 45 degrees from the segment.
    /// </summary>
    public class ConnectionPoint
    {
        private static readonly RotateTransform tickRotation = new RotateTransform(45);

        private readonly double size;
        private readonly LineGeometry geometry;

        public ConnectionPoint(Point point, double size)
        {
            Point = point;
            this.size = size;
            geometry = new LineGeometry(point, point);
        }

        public Point Point { get; set; }

        public IDimensionSegment Incoming { get; set; }

        public IDimensionSegment Outgoing { get; set; }

        public Geometry Geometry
        {
            get { return geometry; }
        }

        public Point GetPoint()
        {
            return Point;
        }

        public void SetPoint(Point point)
        {
            Point = point;
        }

        public void Initialize(double length)
        {
            var tick = GetTick();
            geometry.StartPoint = Point - tick;
            geometry.EndPoint = Point + tick;
        }

        public void Edit(double length, Duration duration, IEasingFunction easingFunction)
        {
            var tick = GetTick();
            geometry.Edit(Point - tick, Point + tick, duration, easingFunction);
        }

        private Vector GetTick()
        {
            var segment = Outgoing ?? Incoming;
            var orientation = segment != null ? segment.Orientation : new Vector(1, 0);
            return tickRotation.Transform(orientation).Normalise() * size / 2;
        }
    }
}
