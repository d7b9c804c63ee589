using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BraveRex.OldControls
{
    public partial class Profile
    {
        /// <summary>
        /// A profile of the given shape and section (height, width, web and flange thickness), as
        /// the drawings of the connections create their members.
        /// </summary>
        public Profile(Point insertPoint, ProfileType type, double height, double width, double tw, double tf)
            : this(insertPoint, type)
        {
            this.height = height;
            this.width = width;
            this.webThickness = tw;
            this.flangeThickness = tf;
        }

        // The obfuscator's small helpers that the pieces call: the start-up call, the default
        // brushes, the path's mouse handlers and the figure and segment additions.

        private static void Initialize() { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }

        private static void Initialize(object profile) { PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17(); }

        private static void AddMouseEnterHandler(Path path, MouseEventHandler handler) { path.MouseEnter += handler; }

        private static void SetStartPoint(PathFigure figure, Point startPoint) { figure.StartPoint = startPoint; }

        private static void AddMouseLeaveHandler(Path path, MouseEventHandler handler) { path.MouseLeave += handler; }

        private static void AddMouseDownHandler(Path path, MouseButtonEventHandler handler) { path.MouseDown += handler; }

        private static Brush BlackBrush() { return Brushes.Black; }

        private static Brush LightGrayBrush() { return Brushes.LightGray; }

        private static Brush RedBrush() { return Brushes.Red; }

        private static object GetFigures(object geometry) { return ((PathGeometry)geometry).Figures; }

        private static void AddFigure(object figures, object figure) { ((PathFigureCollection)figures).Add((PathFigure)figure); }

        private static void AddSegment(object segments, object segment) { ((PathSegmentCollection)segments).Add((PathSegment)segment); }

        private static void SetClosed(object figure, bool isClosed) { ((PathFigure)figure).IsClosed = isClosed; }

        // The obfuscator's opaque predicates: the branches they guard are those the shape
        // builders take for every view.
        private static bool AlwaysTrue() { return true; }

        private static bool AlwaysFalse() { return false; }

        /// <summary>
        /// Top view of an angle: the leg seen from above as a strip of the given width, and the
        /// line where the other leg stands, a web thickness in from the strip's edge.
        /// </summary>
        private void DrawSingleTopView(PathFigure strip, PathFigure legLine, Point origin, double width)
        {
            BuildSizedFlatOutline(strip, origin, width);
            var start = new Point(origin.X + Length, origin.Y - width / 2 + tw);
            legLine.StartPoint = start;
            legLine.Segments.Add(new LineSegment(new Point(origin.X, start.Y), true));
            legLine.IsClosed = false;
        }

        /// <summary>
        /// Top view of two members side by side, each of the given width, with the middle
        /// distance between them (as the two channels' top view).
        /// </summary>
        private void DrawDoubleTopView(PathFigure upper, PathFigure lower, Point origin, double width)
        {
            var upperPoint = new Point(origin.X, origin.Y - width / 2 - MiddleDistance / 2);
            var lowerPoint = new Point(origin.X, origin.Y + width / 2 + MiddleDistance / 2);
            BuildSizedFlatOutline(upper, upperPoint, width);
            BuildSizedFlatOutline(lower, lowerPoint, width);
        }

        /// <summary>
        /// Section of two angles with the middle distance between them, each drawn as the single
        /// angle is, from its top left corner.
        /// </summary>
        private void DrawDoubleAngleSection(PathFigure left, PathFigure right, Point origin, double flangeDepth, double width, double innerWidth, double innerHeight, double webDepth)
        {
            var leftStart = new Point(origin.X - MiddleDistance / 2 - width, origin.Y - Height / 2);
            var rightStart = new Point(origin.X + MiddleDistance / 2, origin.Y - Height / 2);
            var outerArc = new Size(ra, ra);
            var innerArc = new Size(rs, rs);
            left.StartPoint = leftStart;
            RenderPath(left, leftStart, outerArc, innerArc, flangeDepth, width, innerWidth, innerHeight, webDepth);
            right.StartPoint = rightStart;
            RenderPath(right, rightStart, outerArc, innerArc, flangeDepth, width, innerWidth, innerHeight, webDepth);
        }
    }
}
