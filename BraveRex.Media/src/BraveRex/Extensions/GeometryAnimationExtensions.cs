/*
 * Extension methods that move a rectangle, line, ellipse or polyline figure to new geometry,
 * either smoothly or at once. Each method branches on the duration. When it has a time span, the
 * method starts an animation toward the target values on the geometry's dependency properties, so
 * the change runs from whatever value is showing now. Otherwise, as with Automatic or Forever, it
 * removes any running animation and writes the values directly. Calling again mid-animation
 * replaces the earlier animation, so repeated calls can retarget a shape while it moves.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BraveRex.Media.Animation;

namespace BraveRex.Extensions
{
    public static class GeometryAnimationExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Edit(this RectangleGeometry rectangle, double x, double y, double width, double height, Duration duration, IEasingFunction easingFunction = null)
        {
            // Only a duration with a real time span animates; Duration.Automatic and
            // Duration.Forever take the immediate branch. The animation is given only a target, so
            // it starts from the current value, for example from (0,0,50,50) to (10,20,100,50)
            // over 300 ms.
            if (duration.HasTimeSpan)
                rectangle.BeginAnimation(RectangleGeometry.RectProperty, new RectAnimation(new Rect(x, y, width, height), duration) { EasingFunction = easingFunction });
            else
            {
                // The animation is cleared before assigning because a finished animation keeps
                // holding its end value by default, and a plain assignment would stay hidden
                // beneath it.
                rectangle.BeginAnimation(RectangleGeometry.RectProperty, null);
                rectangle.Rect = new Rect(x, y, width, height);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Edit(this RectangleGeometry rectangle, Size size, Duration duration, IEasingFunction easingFunction = null)
        {
            // The rectangle is pinned to the origin, so only its size changes; a 200×100 size
            // gives Rect (0,0,200,100) in both branches.
            if (duration.HasTimeSpan)
                rectangle.BeginAnimation(RectangleGeometry.RectProperty, new RectAnimation(new Rect(new Point(0, 0), size), duration) { EasingFunction = easingFunction });
            else
            {
                rectangle.BeginAnimation(RectangleGeometry.RectProperty, null);
                rectangle.Rect = new Rect(size);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EditCorners(this RectangleGeometry rectangle, double r, Duration duration, IEasingFunction easingFunction = null)
        {
            // Both radii get the same value, so every corner becomes a circular arc of radius r.
            // Each axis gets its own animation object with the same duration and easing, so the
            // two stay in step.
            if (duration.HasTimeSpan)
            {
                rectangle.BeginAnimation(RectangleGeometry.RadiusXProperty, new DoubleAnimation(r, duration) { EasingFunction = easingFunction });
                rectangle.BeginAnimation(RectangleGeometry.RadiusYProperty, new DoubleAnimation(r, duration) { EasingFunction = easingFunction });
            }
            else
            {
                rectangle.BeginAnimation(RectangleGeometry.RadiusXProperty, null);
                rectangle.BeginAnimation(RectangleGeometry.RadiusYProperty, null);
                rectangle.RadiusX = r;
                rectangle.RadiusY = r;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Edit(this LineGeometry line, double x1, double y1, double x2, double y2, Duration duration, IEasingFunction easingFunction = null)
        {
            // The start and end points animate separately but share duration and easing, so both
            // ends arrive together.
            if (duration.HasTimeSpan)
            {
                line.BeginAnimation(LineGeometry.StartPointProperty, new PointAnimation(new Point(x1, y1), duration) { EasingFunction = easingFunction });
                line.BeginAnimation(LineGeometry.EndPointProperty, new PointAnimation(new Point(x2, y2), duration) { EasingFunction = easingFunction });
            }
            else
            {
                line.BeginAnimation(LineGeometry.StartPointProperty, null);
                line.BeginAnimation(LineGeometry.EndPointProperty, null);
                line.StartPoint = new Point(x1, y1);
                line.EndPoint = new Point(x2, y2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Edit(this LineGeometry line, Point startPoint, Point endPoint, Duration duration, IEasingFunction easingFunction = null)
        {
            if (duration.HasTimeSpan)
            {
                line.BeginAnimation(LineGeometry.StartPointProperty, new PointAnimation(startPoint, duration) { EasingFunction = easingFunction });
                line.BeginAnimation(LineGeometry.EndPointProperty, new PointAnimation(endPoint, duration) { EasingFunction = easingFunction });
            }
            else
            {
                line.BeginAnimation(LineGeometry.StartPointProperty, null);
                line.BeginAnimation(LineGeometry.EndPointProperty, null);
                line.StartPoint = startPoint;
                line.EndPoint = endPoint;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Edit(this EllipseGeometry ellipse, double radiusX, double radiusY, Point center, Duration duration, IEasingFunction easingFunction = null)
        {
            // The two radii and the center each get their own animation with the same duration and
            // easing, so the ellipse resizes and moves in one motion.
            if (duration.HasTimeSpan)
            {
                ellipse.BeginAnimation(EllipseGeometry.RadiusXProperty, new DoubleAnimation(radiusX, duration) { EasingFunction = easingFunction });
                ellipse.BeginAnimation(EllipseGeometry.RadiusYProperty, new DoubleAnimation(radiusY, duration) { EasingFunction = easingFunction });
                ellipse.BeginAnimation(EllipseGeometry.CenterProperty, new PointAnimation(center, duration) { EasingFunction = easingFunction });
            }
            else
            {
                ellipse.BeginAnimation(EllipseGeometry.CenterProperty, null);
                ellipse.BeginAnimation(EllipseGeometry.RadiusXProperty, null);
                ellipse.BeginAnimation(EllipseGeometry.RadiusYProperty, null);
                ellipse.RadiusX = radiusX;
                ellipse.Center = center;
                ellipse.RadiusY = radiusY;
            }
        }

        /// <summary>
        /// The figure's first segment must be a PolyLineSegment; any other segment type, or an
        /// empty Segments collection, makes the cast or indexer fail here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Edit(this PathFigure figure, Point startPoint, PointCollection points, Duration duration, IEasingFunction easingFunction = null)
        {
            if (duration.HasTimeSpan)
            {
                figure.BeginAnimation(PathFigure.StartPointProperty, new PointAnimation(startPoint, duration));
                (figure.Segments[0] as PolyLineSegment).BeginAnimation(PolyLineSegment.PointsProperty, new PointCollectionAnimation(points, duration));
            }
            else
            {
                // Running animations are cleared first, so the assigned values are not hidden
                // behind the animated values.
                figure.BeginAnimation(PathFigure.StartPointProperty, null);
                (figure.Segments[0] as PolyLineSegment).BeginAnimation(PolyLineSegment.PointsProperty, null);
                figure.StartPoint = startPoint;

                (figure.Segments[0] as PolyLineSegment).Points = points;
            }
        }
    }
}
