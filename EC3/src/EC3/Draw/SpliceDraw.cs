/*
 * Lays out and draws a beam splice joint on three WPF canvases from a SpliceData. DrawSplice
 * stores the data and runs ComputeLayout, which sizes all three canvases from the beam and plate
 * dimensions and fixes the origins and the stroke scale; the drawing steps then run, and each
 * canvas is refreshed through DrawManager. Beams, splice plates and bolt groups are built as shape
 * objects and kept in fields. Their positions derive from mainOrigin, secondOrigin or a plate's
 * path points, so layout must run first and plates must exist before bolts.
 */
using EC3.Draw;
using EC3.Data;
using System.Windows;
using System;
using System.Windows.Controls;
using EC3;
using Profile = BraveRex.OldControls.Profile;

namespace EC3.Draw
{
    internal partial class SpliceDraw
    {
        /// <summary>
        /// Reference canvas size: dividing the computed canvas size by it gives zoomFactor and
        /// scaleFactor.
        /// </summary>
        private const double ReferenceWidth = 840;
        private const double ReferenceHeight = 300;
        private Canvas mainCanvas;
        private Canvas secondCanvas;
        private Canvas sideCanvas;
        private SpliceData spliceData;
        private Point mainOrigin;
        private Point secondOrigin;
        private Point thirdOrigin;
        /// <summary>
        /// Multiplies every SpliceData length before it becomes a canvas length; fixed at 1000 by
        /// the constructor.
        /// </summary>
        private double unitScale;
        private double zoomFactor;
        private double scaleFactor;
        private double profileOffset;
        /// <summary>
        /// Half the widest of beam, web plate and (with flange splices) flange plate, plus a 30
        /// margin, minus half the gap A.
        /// </summary>
        private double halfWidth;
        private double canvasWidth;
        private double canvasHeight;
        /// <summary>
        /// profile1 and profile2 hold the left and right beams drawn by DrawPlates.
        /// </summary>
        private Profile profile1;
        private Profile profile2;
        private Profile profile3;
        private Profile profile4;
        /// <summary>
        /// plate2 is the web splice plate; plate1 is the flange splice plate, or null without
        /// flange splices.
        /// </summary>
        private Plate plate1;
        private Plate plate2;
        private Plate plate3;
        private Plate plate4;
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
        /// <summary>
        /// boltmap1 and boltmap2 are the web bolt groups and boltmap3 and boltmap4 the flange
        /// groups, all set by DrawBolts.
        /// </summary>
        private Boltmap boltmap1;
        private Boltmap boltmap2;
        private Boltmap boltmap3;
        private Boltmap boltmap4;
        private Boltmap boltmap5;
        private Boltmap boltmap6;
        private Boltmap boltmap7;
        private Boltmap boltmap8;
        private Dimension dimension15;
        private Dimension dimension16;
        private Dimension dimension17;
        private Dimension dimension18;
        private Dimension dimension19;
        private Dimension dimension20;
        private Dimension dimension21;
        private Dimension dimension22;
        private Dimension dimension23;
        private Dimension dimension24;
        private Dimension dimension25;
        private Dimension dimension26;
        private BraveRex.OldControls.Marks drawHelper;
        private BraveRex.OldControls.Marks secondDrawHelper;

        public SpliceDraw(Canvas mainView, Canvas secondView, Canvas sideView)
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            unitScale = 1000;
            zoomFactor = 1;
            scaleFactor = 1;
            // unitScale, zoomFactor and scaleFactor are already set when this call receives the
            // instance, but the canvas fields are still null.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            mainCanvas = mainView;
            secondCanvas = secondView;
            sideCanvas = sideView;
        }

        private Point MainPosition
        {
            get
            {
                // Used as ScaleTransOrigin for every profile, plate and bolt map here, so all
                // shapes scale about the main origin.
                return new Point(mainOrigin.X, mainOrigin.Y);
            }
        }

        public void DrawSplice(SpliceData splice)
        {
            spliceData = splice;
            // A null splice is stored before this check, so spliceData is null afterwards and
            // nothing is redrawn.
            if (spliceData == null)
            {
                return;
            }
            // Must run first: the drawing steps read the origins, canvas sizes and scaleFactor
            // that it sets.
            ComputeLayout();
            CreateDimms();
            DrawConnectorsView();
            DrawEffortOnSplice();
            EC3.Draw.DrawManager.UpdateCanvas(mainCanvas);
            EC3.Draw.DrawManager.UpdateCanvas(secondCanvas);
            EC3.Draw.DrawManager.UpdateCanvas(sideCanvas);
        }

        private void ComputeLayout()
        {
            double height = 0;
            double width = 0;
            double sideStart = 0;
            // When this check returns false, the canvas sizes, origins and scale factors keep
            // their previous values.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1648))
            {
                return;
            }
            if (spliceData.IsFlangeSlices)
            {
                height += 2 * spliceData.SplicesFlange.Thickness * unitScale;
            }
            // Example with no flange splices: beam 0.3, web plate 0.2, weld 0.005, plate thickness
            // 0.01 and web 0.007 give 300 + 160 + 5 + 20 + 7 = 492.
            height += System.Math.Max(spliceData.Beams.Height, spliceData.SplicesWeb.Height) * unitScale;
            height += 160;
            height += spliceData.WeldThickWeb * unitScale + 2 * spliceData.SplicesWeb.Thickness * unitScale + spliceData.Beams.WebThickness * unitScale;
            canvasHeight = height;
            mainCanvas.Height = canvasHeight;
            secondCanvas.Height = canvasHeight;
            sideCanvas.Height = canvasHeight;

            if (spliceData.IsFlangeSlices)
            {
                halfWidth = System.Math.Max(System.Math.Max(spliceData.SplicesFlange.Width, spliceData.SplicesWeb.Width), spliceData.Beams.Width) * unitScale / 2 + 30;
            }
            else
            {
                halfWidth = System.Math.Max(spliceData.SplicesWeb.Width, spliceData.Beams.Width) * unitScale / 2 + 30;
            }
            // This subtraction cancels the A added at the next step, so width gets exactly twice
            // the unadjusted half width; halfWidth itself stays reduced for profileOffset.
            halfWidth -= spliceData.A * unitScale / 2;
            width += 2 * halfWidth;
            width += spliceData.A * unitScale;
            width += 200;
            // Example: web plate 0.4, beam 0.15, A 0.01 and flange plate 0.2 give halfWidth 225,
            // then 460, 660, 790 and 1090 here (sideStart), and 1190 and 1460 after the following
            // lines.
            width += System.Math.Max(30 + spliceData.A * unitScale / 2, spliceData.SplicesFlange.Width * unitScale / 2) + 30;
            width += System.Math.Max(spliceData.Beams.Height * unitScale, 200);
            sideStart = width;
            width += System.Math.Max(30 + spliceData.A * unitScale / 2, spliceData.SplicesFlange.Width * unitScale / 2);
            width += 270;
            canvasWidth = width;
            mainCanvas.Width = canvasWidth;
            secondCanvas.Width = canvasWidth;
            // The side canvas is two thirds as wide; in the example it is 973.33.
            sideCanvas.Width = canvasWidth * 2 / 3;

            profileOffset = halfWidth + 130;
            // Example: profileOffset 225 + 130 = 355 puts mainOrigin at (390, 246) and
            // secondOrigin at (1120, 246); the gap A is centred on mainOrigin.X.
            mainOrigin = new Point(profileOffset + 30 + spliceData.A * unitScale / 2, canvasHeight / 2);
            secondOrigin = new Point(sideStart + 30, canvasHeight / 2);
            // Each ratio is rounded to two decimals and the larger one wins: 1460 / 840 gives 1.74
            // and 492 / 300 gives 1.64, so 1.74.
            zoomFactor = System.Math.Max(System.Math.Round(canvasWidth / ReferenceWidth, 2), System.Math.Round(canvasHeight / ReferenceHeight, 2));
            scaleFactor = System.Math.Max(System.Math.Round(canvasWidth / ReferenceWidth, 2), System.Math.Round(canvasHeight / ReferenceHeight, 2));
        }
            /// <summary>
        /// The connectors view: the splice in plan with its plates and bolt groups.
        /// </summary>
        private void DrawConnectorsView()
        {
            // Clearing first keeps each redraw from stacking on earlier shapes.
            secondCanvas.Children.Clear();
            DrawSpliceEx(secondCanvas, System.Windows.Media.Brushes.Black);
        }

        /// <summary>
        /// Draws the two beams end to end across the gap a and the web splice plate over the joint
        /// (elevation), and with flange splices the flange splice plate in plan beside them.
        /// </summary>
        private void DrawPlates(Canvas canvas, System.Windows.Media.SolidColorBrush brush, bool sensitive)
        {
            // Without a selected section nothing is drawn and the profile and plate fields keep
            // their old objects, which DrawBolts would still use.
            if (spliceData.BeamSection.Selected == null)
            {
                return;
            }
            // Each beam reaches half the web plate and half the gap plus 60 past the joint; in the
            // example (0.4 + 0.01) × 1000 / 2 + 60 = 265.
            double length = (spliceData.SplicesWeb.Width + spliceData.A) * unitScale / 2 + 60;
            // The beam ends sit half the gap either side of mainOrigin, 385 and 395 in the
            // example, and run away from the joint in opposite directions.
            profile1 = DrawBeam(canvas, brush, new Point(mainOrigin.X - spliceData.A * unitScale / 2, mainOrigin.Y), Profile.Direction.Left, length);
            profile2 = DrawBeam(canvas, brush, new Point(mainOrigin.X + spliceData.A * unitScale / 2, mainOrigin.Y), Profile.Direction.Right, length);
            plate2 = DrawSplicePlate(canvas, brush, mainOrigin, spliceData.SplicesWeb, sensitive);
            // The flange plate is centred on secondOrigin, apart from the elevation around
            // mainOrigin.
            plate1 = spliceData.IsFlangeSlices ? DrawSplicePlate(canvas, brush, secondOrigin, spliceData.SplicesFlange, sensitive) : null;
        }

        private Profile DrawBeam(Canvas canvas, System.Windows.Media.SolidColorBrush brush, Point end, Profile.Direction direction, double length)
        {
            ProfileData beam = spliceData.Beams;
            // Beam section sizes are scaled by unitScale, while length is already in canvas units.
            Profile profile = new Profile(end, spliceData.BeamSection.Selected.Type, beam.Height * unitScale, beam.Width * unitScale, beam.WebThickness * unitScale, beam.FlangeThickness * unitScale);
            profile.View = Profile.ViewType.Side;
            profile.SideDirection = direction;
            profile.Length = length;
            profile.StrokeColor = brush;
            profile.ScaleTransOrigin = MainPosition;
            // Stroke thickness follows scaleFactor, so lines thicken as the layout grows beyond
            // the reference size.
            profile.StrockeThickness = scaleFactor;
            profile.Draw(canvas);
            return profile;
        }

        private Plate DrawSplicePlate(Canvas canvas, System.Windows.Media.SolidColorBrush brush, Point center, PlateData data, bool sensitive)
        {
            // Plate height, width and thickness are scaled from plate data; the plate is centred
            // on center.
            Plate plate = new Plate(center, data.Height * unitScale, data.Width * unitScale, data.Thickness * unitScale, Plate.PlateType.Rectangle);
            plate.View = Plate.ViewType.Front;
            plate.StrokeColor = brush;
            plate.IsSensitive = sensitive;
            plate.ScaleTransOrigin = MainPosition;
            plate.StrockeThickness = scaleFactor;
            plate.Draw(canvas);
            return plate;
        }

        /// <summary>
        /// Draws the bolt groups on both sides of the joint: on the web splice plate from its ends
        /// and upper edge (eswh, eswu), and on the flange splice plate from its ends and sides
        /// (esf2, esf1).
        /// </summary>
        private void DrawBolts(Canvas canvas, System.Windows.Media.SolidColorBrush brush)
        {
            // The web plate is required; without it no bolt maps are created and the bolt fields
            // keep their previous values.
            if (plate2 == null)
            {
                return;
            }
            boltmap1 = DrawBoltGroup(canvas, brush, plate2, spliceData.BoltWeb, spliceData.Eswh, spliceData.Eswu, -1);
            boltmap2 = DrawBoltGroup(canvas, brush, plate2, spliceData.BoltWeb, spliceData.Eswh, spliceData.Eswu, 1);
            if (plate1 == null)
            {
                // Clearing the flange maps keeps groups from an earlier flange-splice drawing from
                // surviving into this one.
                boltmap3 = boltmap4 = null;
                return;
            }
            boltmap3 = DrawBoltGroup(canvas, brush, plate1, spliceData.BoltFlange, spliceData.Esf2, spliceData.Esf1, -1);
            boltmap4 = DrawBoltGroup(canvas, brush, plate1, spliceData.BoltFlange, spliceData.Esf2, spliceData.Esf1, 1);
        }

        private Boltmap DrawBoltGroup(Canvas canvas, System.Windows.Media.SolidColorBrush brush, Plate plate, BoltData bolts, double endDistance, double edgeDistance, int side)
        {
            EC3Collection<double> rows = new EC3Collection<double>();
            EC3Collection<double> columns = new EC3Collection<double>();
            double height = 0, width = 0;
            // Row pitches from ListSpaces add up to the group height, and column pitches from
            // ListSpacesColumn to its width.
            foreach (double space in bolts.ListSpaces)
            {
                rows.Add(space * unitScale);
                height += space * unitScale;
            }
            foreach (double space in bolts.ListSpacesColumn)
            {
                columns.Add(space * unitScale);
                width += space * unitScale;
            }
            // side selects the reference corner: path point 1 for -1 and path point 2 for +1.
            Point end = side < 0 ? plate.PathPoints[1] : plate.PathPoints[2];
            // Example: end distance 0.04, one column pitch 0.07, edge 0.05 and rows 0.08, 0.08
            // give width 70 and height 160; side -1 puts the centre at end.X + 75 and end.Y + 130.
            Point center = new Point(end.X - side * (endDistance * unitScale + width / 2), end.Y + edgeDistance * unitScale + height / 2);
            Boltmap boltmap = new Boltmap(center, Boltmap.BoltmapType.IrregularMap, rows, columns, bolts.Diameter * unitScale);
            boltmap.StrokeColor = brush;
            boltmap.ScaleTransOrigin = MainPosition;
            boltmap.StrockeThickness = scaleFactor;
            boltmap.Draw(canvas);
            return boltmap;
        }
    }
}
