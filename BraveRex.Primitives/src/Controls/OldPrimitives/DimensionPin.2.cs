/*
 * Builds a drawable pin marker: a small circle of radius 1 centred on the given point, plus a
 * cross of two lines through that point. The cross can be turned by an angle, and everything is
 * gathered into one geometry group, which is exposed read-only through Geometry.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BraveRex.Controls.OldPrimitives
{
    public class DimensionPin
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DimensionPin(Point point, double protuberance, double rotateAngle = 0)
        {
            GeometryGroup geometryGroup = new GeometryGroup();

            // The circle keeps a fixed radius of 1 whatever the protuberance, so only the cross
            // arms grow with it.
            EllipseGeometry ellipseGeometry = new EllipseGeometry();
            ellipseGeometry.Center = point;
            ellipseGeometry.RadiusX = 1.0;
            ellipseGeometry.RadiusY = 1.0;

            LineGeometry horizontalLine = new LineGeometry();
            // Each arm runs protuberance/2 either side of the point; e.g. point (10,10) with
            // protuberance 4 gives a horizontal line from (8,10) to (12,10).
            horizontalLine.StartPoint = new Point(point.X - protuberance / 2.0, point.Y);
            horizontalLine.EndPoint = new Point(point.X + protuberance / 2.0, point.Y);

            LineGeometry verticalLine = new LineGeometry();
            verticalLine.StartPoint = new Point(point.X, point.Y - protuberance / 2.0);
            verticalLine.EndPoint = new Point(point.X, point.Y + protuberance / 2.0);

            // Only the two lines get a RotateTransform, pivoting about the point itself; the
            // circle is centred on that pivot, so rotating it would change nothing. An angle of
            // exactly 0 skips creating the transforms.
            if (rotateAngle != 0.0)
            {
                horizontalLine.Transform = new RotateTransform(rotateAngle, point.X, point.Y);
                verticalLine.Transform = new RotateTransform(rotateAngle, point.X, point.Y);
            }

            geometryGroup.Children.Add(ellipseGeometry);
            geometryGroup.Children.Add(horizontalLine);
            geometryGroup.Children.Add(verticalLine);

            // Geometry is assigned only here, so it reflects the arguments given at construction.
            Geometry = geometryGroup;
        }

        public Geometry Geometry { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set; }
    }
}
