using System.Windows;
using System.Windows.Media;

namespace BraveRex.Controls.OldPrimitives
{
    public class DimensionPin
    {

        #region members

        /// <summary>
        /// Gets the geometry of a Shape used for dimensioning
        /// </summary>
        public System.Windows.Media.Geometry Geometry { get; private set; }

        #endregion

        #region creator

        /// <summary>
        /// Creates a new instance of DimensionPin
        /// </summary>
        /// <param name="point"></param>
        /// <param name="protuberance"></param>
        /// <param name="rotateAngle"></param>
        public DimensionPin(Point point, double protuberance, double rotateAngle = 0)
        {
            //create a GeometryGroup
            GeometryGroup group = new GeometryGroup();

            // Fixed radius of 1, independent of protuberance; left untransformed because rotating
            // a circle about its own centre would not change it.
            EllipseGeometry ellipse = new EllipseGeometry();
            ellipse.Center = point;
            ellipse.RadiusX = 1;
            ellipse.RadiusY = 1;

            //create 2 LineGeometry and an EllipseGeometry
            LineGeometry line1 = new LineGeometry();
            // Each arm spans protuberance in total, half on each side: 10 at (5,5) runs from (0,5)
            // to (10,5).
            line1.StartPoint = new Point(point.X - protuberance / 2, point.Y);
            line1.EndPoint = new Point(point.X + protuberance / 2, point.Y);

            LineGeometry line2 = new LineGeometry();
            line2.StartPoint = new Point(point.X, point.Y - protuberance / 2);
            line2.EndPoint = new Point(point.X, point.Y + protuberance / 2);

            if (rotateAngle != 0)
            {
                // Both arms turn by degrees about the pin point, so the cross stays centred on it.
                line1.Transform = new RotateTransform(rotateAngle, point.X, point.Y);
                line2.Transform = new RotateTransform(rotateAngle, point.X, point.Y);
            }

            group.Children.Add(ellipse);
            group.Children.Add(line1);
            group.Children.Add(line2);

            //assign the group to the Geometry property
            this.Geometry = group;
        }

        #endregion

    }
}
