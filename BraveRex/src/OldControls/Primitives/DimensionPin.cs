using System.Windows;
using System.Windows.Media;

namespace BraveRex.OldControls.Primitives
{
    /// <summary>
    /// A cross-shaped marker centred on a point, with a small dot at the centre, for use as a
    /// dimension pin.
    /// </summary>
    public class DimensionPin
    {
        /// <summary>
        /// The body of this pin.
        /// </summary>
        public Geometry Geometry
        {
            get; private set;
        }

        /// <summary>
        /// Construct a new DimensionPin object.
        /// </summary>
        public DimensionPin(Point point, double protuberance, double rotateAngle = 0)
        {
            // Setup armature geometries.
            var l1 = new LineGeometry();
            // Each arm spans protuberance in total, half on each side of the point; protuberance
            // 10 at (50,20) gives x from 45 to 55.
            l1.StartPoint = new Point(point.X - protuberance / 2, point.Y);
            l1.EndPoint = new Point(point.X + protuberance / 2, point.Y);

            var l2 = new LineGeometry();
            l2.StartPoint = new Point(point.X, point.Y - protuberance / 2);
            l2.EndPoint = new Point(point.X, point.Y + protuberance / 2);

            // The body is a geometry group.
            var body = new GeometryGroup();

            // Setup the central ellipse.
            var e = new EllipseGeometry();
            // The dot has a fixed radius of 1 and is never rotated, since rotating a circle about
            // its own centre changes nothing.
            e.Center = point;
            e.RadiusX = 1;
            e.RadiusY = 1;

            // Allow rotation.
            if (0 != rotateAngle)
            {
                // Rotating about the pin point keeps the cross centred on it; the angle is in
                // degrees, as RotateTransform expects.
                l1.Transform = new RotateTransform(rotateAngle, point.X, point.Y);
                l2.Transform = new RotateTransform(rotateAngle, point.X, point.Y);
            }

            // The dot is added first, so the arms come later in the group's draw order.
            body.Children.Add(e);
            body.Children.Add(l1);
            body.Children.Add(l2);

            // Expose the body.
            Geometry = body;
        }
    }
}
