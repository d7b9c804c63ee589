/*
 * Draws the views of a rectangular tube end plate joint onto four WPF canvases from one
 * RTubeEndplateData. Draw stores the data, then CalculateLayout sizes every canvas and fixes the
 * two view centres and the scale factors. The view methods then clear their canvas and draw shapes
 * and dimensions using that shared state. Layout must therefore run before any drawing.
 */
using System.Windows;
using System.Windows.Controls;
using EC3.Draw;
using EC3.Data;
using System.Windows.Shapes;
using BraveRex;
using Profile = BraveRex.OldControls.Profile;

namespace EC3.Draw
{
    partial class RTubeEndplateDraw
    {
        /// <summary>
        /// Divisor for canvas width in the scale factors; 1100 / 840 rounds to 1.31.
        /// </summary>
        private const double ReferenceWidth = 840;
        private const double ReferenceHeight = 300;
        /// <summary>
        /// Multiplies every model length from the data before it becomes a canvas length.
        /// </summary>
        private const double UnitScale = 1000;
        private const double HorizontalOffset = 20;
        private const double VerticalOffset = 20;
        private const double HorizontalGap = 100;
        private const double VerticalGap = 100;
        private const double MinimumLength = 300;
        private const double MarkerSize = 50;



        private Canvas firstCanvas;

        private Canvas secondCanvas;

        private Canvas thirdCanvas;

        private Canvas fourthCanvas;

        /// <summary>
        /// Set by Draw; every layout and view method reads the joint from here.
        /// </summary>
        private RTubeEndplateData endplateData;

        /// <summary>
        /// Centre of the left half of the wide views; CalculateLayout places it 100 in from the
        /// left edge plus half the plate width.
        /// </summary>
        private Point leftCenter;

        /// <summary>
        /// Mirror of leftCenter, the same distance in from the right edge.
        /// </summary>
        private Point rightCenter;

        private double rightCenterX;

        /// <summary>
        /// Text and stroke scale for the geometry view dimensions; 1 until CalculateLayout runs.
        /// </summary>
        private double mainScale;

        private double secondaryScale;

        private double sideScale;

        private double sideHeightScale;

        private Profile profile1;

        private Profile profile2;

        private Profile profile3;

        private Profile profile4;

        private Profile profile5;

        private Plate plate1;

        private Plate plate2;

        private Plate plate3;

        private Plate plate4;

        private Plate plate5;

        private Plate plate6;

        private Plate plate7;

        private Plate plate8;

        private Plate plate9;

        private Plate plate10;

        private Plate plate11;

        private Plate plate12;

        private Line line1;

        private Line line2;

        private Line line3;

        private Line line4;

        private Line line5;

        private Line line6;

        private Line line7;

        private Line line8;

        private Dimension dimension1;

        private Dimension dimension2;

        private Dimension dimension3;

        private Dimension dimension4;

        private Dimension dimension5;

        private Dimension dimension6;

        private Dimension dimension7;

        private Dimension dimension8;

        private Dimension dimension9;

        private Dimension dimension10;

        private Dimension dimension11;

        private Dimension dimension12;

        private Dimension dimension13;

        private Dimension dimension14;

        private BraveRex.OldControls.Marks annotation1;

        private Dimension dimension15;

        private Dimension dimension16;

        private Dimension dimension17;

        private Dimension dimension18;

        private BraveRex.OldControls.Marks annotation2;

        private BraveRex.OldControls.Marks annotation3;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RTubeEndplateDraw(Canvas canvas1, Canvas canvas2, Canvas canvas3, Canvas canvas4)
        {
            // When this check returns false, construction stops early and every field keeps its
            // default, including null canvases.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1700))
            {
                return;
            }

            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
            mainScale = 1;
            secondaryScale = 1;
            sideScale = 1;
            sideHeightScale = 1;
            line1 = new Line();
            line2 = new Line();
            line3 = new Line();
            line4 = new Line();
            line5 = new Line();
            line6 = new Line();
            line7 = new Line();
            line8 = new Line();
            // The last two parameters are stored crosswise: canvas4 becomes thirdCanvas and
            // canvas3 becomes fourthCanvas. Only fourthCanvas gets the side-view height in
            // CalculateLayout.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            firstCanvas = canvas1;
            secondCanvas = canvas2;
            thirdCanvas = canvas4;
            fourthCanvas = canvas3;
            // These side scales end at 0, not 1, until CalculateLayout sets them.
            sideScale = 0;
            sideHeightScale = 0;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Draw(RTubeEndplateData data)
        {
            // Stored first, because every later step reads the joint from this field.
            endplateData = data;

            // Must precede the view methods: DrawGeometryView takes its origin from
            // firstCanvas.Width and Height, and dimensions take mainScale, both set here.
            CalculateLayout();
            DrawGeometryView();
            DrawConnectorsView();
            BitacoraDrawsMonitorForces();
            DrawRTubeEndplateStiffeners();

            RefreshCanvas(firstCanvas);
            RefreshCanvas(secondCanvas);
            RefreshCanvas(fourthCanvas);
            RefreshCanvas(thirdCanvas);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CalculateLayout()
        {
            // This check has the opposite sense to the constructor's: when it returns true, layout
            // is skipped and canvas sizes and scales keep their earlier values.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1704))
            {
                return;
            }

            // Two section lengths plus two plate thicknesses plus a 200 margin. A length of 0.2
            // and a thickness of 0.02 give 200 + 200 + 200 + 40 = 640.
            double plateExtent = 200
                + GetSectionLength(GetColumnLarge(endplateData)) * UnitScale
                + GetSectionLength(GetColumnLarge(endplateData)) * UnitScale
                + ((PlateData)GetEndPlate(endplateData)).Thickness * UnitScale * 2;
            // Passed to Maximum with the plate height plus 200; a height of 0.5 gives 700 against
            // 640.
            double viewHeight = Maximum(plateExtent, ((PlateData)GetEndPlate(endplateData)).Height * UnitScale + 200);
            double sideViewHeight = Maximum(
                GetStiffenerHeight(GetWebStiffeners(endplateData)) * UnitScale * 3 + ((PlateData)GetEndPlate(endplateData)).Thickness * UnitScale + 200,
                GetPlateHeight(GetEndPlate(endplateData)) * UnitScale + 200);

            SetHeight(firstCanvas, viewHeight);
            SetHeight(secondCanvas, viewHeight);
            SetHeight(thirdCanvas, viewHeight);
            SetHeight(fourthCanvas, sideViewHeight);

            double leftLength = GetPlateWidth(GetEndPlate(endplateData)) * UnitScale;
            double rightLength = GetPlateWidth(GetEndPlate(endplateData)) * UnitScale;
            // The plate width on each side, a 300 gap and a 200 margin. A width of 0.3 gives 300 +
            // 300 + 300 + 200 = 1100.
            double viewWidth = leftLength + 300 + rightLength + 200;

            SetWidth(firstCanvas, viewWidth);
            SetWidth(secondCanvas, viewWidth);
            // The third canvas holds a single plate, so it gets one plate width plus 300.
            SetWidth(thirdCanvas, GetPlateWidth(GetEndPlate(endplateData)) * UnitScale + 200 + 100);
            SetWidth(fourthCanvas, viewWidth);

            double leftCenterX = 100 + leftLength / 2;
            // Mirrors leftCenterX. With viewWidth 1100 and width 300, left is 100 + 150 = 250 and
            // right is 1100 - 250 = 850, leaving 100 at each outer edge.
            rightCenterX = viewWidth - (100 + rightLength / 2);
            leftCenter = new Point(leftCenterX, viewHeight / 2);
            rightCenter = new Point(rightCenterX, viewHeight / 2);

            // Each ratio is rounded to two places: 1100 / 840 gives 1.31 and 700 / 300 gives 2.33,
            // and both go to Maximum.
            mainScale = Maximum(RoundTo(viewWidth / ReferenceWidth, 2), RoundTo(viewHeight / 300, 2));
            secondaryScale = Maximum(RoundTo(viewWidth / ReferenceWidth, 2), RoundTo(viewHeight / 300, 2));
            sideScale = Maximum(RoundTo(GetWidth(fourthCanvas) / ReferenceWidth, 2), RoundTo(GetHeight(fourthCanvas) / 300, 2));
            // Same as sideScale except the height is read from fourthCanvas.Height directly rather
            // than through GetHeight.
            sideHeightScale = Maximum(RoundTo(GetWidth(fourthCanvas) / ReferenceWidth, 2), RoundTo(fourthCanvas.Height / 300, 2));
        }
            /// <summary>
        /// The geometry view: the joint in elevation with the end plates' thickness and width
        /// dimensions, as the circular tube end plate drawing has it.
        /// </summary>
        private void DrawGeometryView()
        {
            PlateData plate = endplateData.EndPlate;
            // The origin is the canvas centre, the line between the two plates; one plate
            // thickness is drawn above it and one below.
            Point origin = new Point(firstCanvas.Width / 2, firstCanvas.Height / 2);
            // Cleared so a repeated Draw call does not stack a second set of shapes on the old
            // ones.
            firstCanvas.Children.Clear();
            CreateColumnSupDraw(origin, firstCanvas, false);

            // Starts at the right plate edge, one thickness above the origin. With origin (550,
            // 350), width 0.3 and thickness 0.02, this is (700, 330) and end is (700, 350).
            Point start = new Point(origin.X + plate.Width / 2 * UnitScale, origin.Y - plate.Thickness * UnitScale);
            Point end = new Point(start.X, origin.Y);
            dimension1 = DrawGeometryDimension(start, end, 20, EC3.Properties.Resources.All_t, Dimension.DimmLocation.VerticalRight, EC3.App.RTubeEndplateGeometryPage.cmbt);
            // end is reused as the upper point of the lower plate's thickness, ending at (700,
            // 370).
            start = new Point(end.X, origin.Y + plate.Thickness * UnitScale);
            dimension2 = DrawGeometryDimension(end, start, 20, EC3.Properties.Resources.All_t, Dimension.DimmLocation.VerticalRight, EC3.App.RTubeEndplateGeometryPage.cmbt);
            // Runs the full plate width left along the lower plate's bottom edge, from (700, 370)
            // to (400, 370). The dimension is drawn 70 away, below it.
            end = new Point(start.X - plate.Width * UnitScale, start.Y);
            dimension3 = DrawGeometryDimension(end, start, 70, EC3.Properties.Resources.All_wp, Dimension.DimmLocation.HorizontDown, EC3.App.RTubeEndplateGeometryPage.txtwp);
        }

        /// <summary>
        /// Builds, scales and draws one dimension, always on firstCanvas whatever view calls it,
        /// and returns it so it can be kept in a dimension field.
        /// </summary>
        private Dimension DrawGeometryDimension(Point start, Point end, double distance, string text, Dimension.DimmLocation location, Control control)
        {
            Dimension dimension = new Dimension(start, end, distance, text, location);
            dimension.TextScale = mainScale;
            dimension.StrockeThickness = mainScale;
            // Ties the dimension to the geometry page control passed in, cmbt for thickness and
            // txtwp for width.
            dimension.TextBoxControl = control;
            dimension.Draw(firstCanvas);
            return dimension;
        }

        /// <summary>
        /// The connectors view: the joint in elevation and in plan with the bolt map, the weld
        /// around the tube and the stiffeners, as the circular tube end plate drawing has it.
        /// </summary>
        private void DrawConnectorsView()
        {
            // Cleared for the same reason as the geometry view, so repeated Draw calls start from
            // an empty canvas.
            secondCanvas.Children.Clear();
            CreateColumnSupDraw(leftCenter, secondCanvas, false);
            // The bolt map and weld below use rightCenter too, so they sit on this back view, not
            // the front one at leftCenter.
            CreateBackColumnSupDraw(rightCenter, secondCanvas, true);
            DrawBoltmap(rightCenter, secondCanvas);
            DrawWeld(rightCenter, secondCanvas);
            DrawColumnCorners(secondCanvas, true);
        }
    }
}
