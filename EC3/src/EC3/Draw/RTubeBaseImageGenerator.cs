/*
 * Turns an RTubeBaseData column base into image bytes. GetImageByData keeps the data, and
 * FindImageCanvas_data sizes a fresh canvas and fixes the scale, insertion points and text and
 * stroke scales. DrawImage from the base class then draws the parts, and the canvas is wrapped in
 * a Viewbox and saved. The draw methods pass parts through fields: DrawColumn sets endPlateSide,
 * and DrawSection sets endPlateFront and columnSectionProfile. DrawImageDimmension, DrawAnhorBolt
 * and DrawSectionStiffeners read those fields, so DrawColumn and DrawSection must run first. Data
 * lengths are multiplied by scale, which is 1000 unless the canvas grows past 30000 units.
 */
namespace EC3.Draw
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Runtime.CompilerServices;
    using EC3.Draw;
    using Profile = BraveRex.OldControls.Profile;

    internal class RTubeBaseImageGenerator : ColBaseParentImageGenerator
    {
        /// <summary>
        /// Text and stroke scales are the canvas size over these, so a canvas 1680 wide gives 2 by
        /// width.
        /// </summary>
        private const double ReferenceWidth = 840d;
        private const double ReferenceHeight = 360d;
        /// <summary>
        /// Set by GetImageByData before any layout, and read by every method here.
        /// </summary>
        private EC3.Data.RTubeBaseData data;
        /// <summary>
        /// The column view is placed around insertPoint, and the section and bolt plan around
        /// sectionPoint; both sit at half the canvas height.
        /// </summary>
        private Point insertPoint;
        private Point sectionPoint;
        private double canvasWidth;
        private double canvasHeight;
        /// <summary>
        /// Drawing units per data unit; FindImageCanvas_data also tests it to decide whether to lay
        /// out again.
        /// </summary>
        private double scale;

        public RTubeBaseImageGenerator()
        {
            // 1000 drawing units to the metre, until the canvas turns out too large.
            scale = 1000;
        }

        private double textScale;
        private double strokeThickness;
        /// <summary>
        /// Held in data units: the wedge section's H for types 1 to 4, otherwise the wedge length.
        /// </summary>
        private double wedgeHeight;
        /// <summary>
        /// endPlateSide comes from DrawColumn and endPlateFront from DrawSection; dimensions and
        /// anchor bolts are placed from their PathPoints.
        /// </summary>
        private Plate endPlateSide;
        private Plate endPlateFront;
        private Profile wedgeProfile;
        private Profile columnProfile;
        private Profile columnSectionProfile;
        private Dimension dimEp2First;
        private Dimension dimEp2Second;
        private Dimension dimEp1First;
        private Dimension dimEp1Second;
        private Dimension dimPlateWidth;
        private Dimension dimPlateHeight;
        private Dimension dimPlateThickness;
        private double columnX;
        /// <summary>
        /// The larger of column height, wedge height and end plate height, in drawing units.
        /// </summary>
        private double columnAreaWidth;
        private double foundationX;
        private double foundationOffset;
        /// <summary>
        /// Holds the last map drawn, since DrawAnhorBolt replaces the plan map with the side-view
        /// map.
        /// </summary>
        private Boltmap boltmap;
        protected Plate diagonalStiffener1;
        protected Plate diagonalStiffener2;
        protected Plate flangeStiffenerTopLeft;
        protected Plate flangeStiffenerBottomLeft;
        protected Plate flangeStiffenerTopRight;
        protected Plate flangeStiffenerBottomRight;
        protected Plate trapezStiffenerLeft;
        protected Plate trapezStiffenerRight;
        private Plate webStiffenerLeft;
        private Plate webStiffenerRight;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawImageDimmension(Canvas canvas)
        {
            // Nothing is dimensioned unless this check holds.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1532))
                return;

            // ep2 and ep1 run from front-plate path points to a point EndPlate2 across and
            // EndPlate1 along from them. At scale 1000, an ep2 of 0.1 spans 100 units.
            Point start = new Point(endPlateFront.PathPoints[1].X, endPlateFront.PathPoints[1].Y);
            Point end = new Point(endPlateFront.PathPoints[1].X + data.EndPlate2 * scale, endPlateFront.PathPoints[1].Y + data.EndPlate1 * scale);
            dimEp2First = new Dimension(start, end, 15d, EC3.Properties.Resources.ColBase_ep2, Dimension.DimmLocation.HorizontUp);
            dimEp2First.OffsetFromOrigin = 5d;
            dimEp2First.TextScale = textScale;

            start = new Point(endPlateFront.PathPoints[2].X - data.EndPlate2 * scale, endPlateFront.PathPoints[2].Y + data.EndPlate1 * scale);
            end = new Point(endPlateFront.PathPoints[2].X, endPlateFront.PathPoints[2].Y);
            // The distance from the line grows by the ep1 length: an ep1 of 0.05 at scale 1000
            // puts it 65 off, where the first ep2 sits at 15.
            dimEp2Second = new Dimension(start, end, data.EndPlate1 * scale + 15d, EC3.Properties.Resources.ColBase_ep2, Dimension.DimmLocation.HorizontUp);
            dimEp2Second.OffsetFromOrigin = 5d;
            dimEp2Second.TextScale = textScale;

            // Drawn from the far point back to path point 1, with its distance grown by the ep2
            // length in the same way.
            start = new Point(endPlateFront.PathPoints[1].X + data.EndPlate2 * scale, endPlateFront.PathPoints[1].Y + data.EndPlate1 * scale);
            end = new Point(endPlateFront.PathPoints[1].X, endPlateFront.PathPoints[1].Y);
            dimEp1First = new Dimension(start, end, data.EndPlate2 * scale + 20d, EC3.Properties.Resources.ColBase_ep1, Dimension.DimmLocation.VerticalLeft);
            dimEp1First.OffsetFromOrigin = 10d;
            dimEp1First.TextScale = textScale;

            start = new Point(endPlateFront.PathPoints[4].X, endPlateFront.PathPoints[4].Y);
            // Here the far point lies EndPlate1 above path point 4, since Y decreases upward on a
            // WPF canvas.
            end = new Point(endPlateFront.PathPoints[4].X + data.EndPlate2 * scale, endPlateFront.PathPoints[4].Y - data.EndPlate1 * scale);
            dimEp1Second = new Dimension(start, end, 20d, EC3.Properties.Resources.ColBase_ep1, Dimension.DimmLocation.VerticalLeft);
            dimEp1Second.OffsetFromOrigin = 10d;
            dimEp1Second.TextScale = textScale;

            // Plate width runs from path point 4 to 3 and plate height from 2 to 3, with distances
            // 40 and 30.
            start = new Point(endPlateFront.PathPoints[4].X, endPlateFront.PathPoints[4].Y);
            end = new Point(endPlateFront.PathPoints[3].X, endPlateFront.PathPoints[3].Y);
            dimPlateWidth = new Dimension(start, end, 40d, EC3.Properties.Resources.All_wp, Dimension.DimmLocation.HorizontDown);
            dimPlateWidth.OffsetFromOrigin = 10d;
            dimPlateWidth.TextScale = textScale;

            start = new Point(endPlateFront.PathPoints[2].X, endPlateFront.PathPoints[2].Y);
            end = new Point(endPlateFront.PathPoints[3].X, endPlateFront.PathPoints[3].Y);
            dimPlateHeight = new Dimension(start, end, 30d, EC3.Properties.Resources.All_hp, Dimension.DimmLocation.VerticalRight);
            dimPlateHeight.OffsetFromOrigin = 10d;
            dimPlateHeight.TextScale = textScale;

            // Thickness is measured on the side view, half the plate's Height to the right of
            // PathPoints[0], from half a thickness above it to half below.
            start = new Point(endPlateSide.PathPoints[0].X + endPlateSide.Height / 2d, endPlateSide.PathPoints[0].Y - endPlateSide.Thick / 2d);
            end = new Point(endPlateSide.PathPoints[0].X + endPlateSide.Height / 2d, endPlateSide.PathPoints[0].Y + endPlateSide.Thick / 2d);
            dimPlateThickness = new Dimension(start, end, 30d, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14858), Dimension.DimmLocation.VerticalRight);
            dimPlateThickness.OffsetFromOrigin = 10d;
            dimPlateThickness.TextScale = textScale;

            // All dimensions share the insert point as scale origin and the same stroke thickness,
            // and are drawn only after all have been built.
            dimEp2First.ScaleTransOrigin = InsertPoint;
            dimEp2First.StrockeThickness = strokeThickness;
            dimEp2First.Draw(canvas);

            dimEp2Second.ScaleTransOrigin = InsertPoint;
            dimEp2Second.StrockeThickness = strokeThickness;
            dimEp2Second.Draw(canvas);

            dimEp1First.ScaleTransOrigin = InsertPoint;
            dimEp1First.StrockeThickness = strokeThickness;
            dimEp1First.Draw(canvas);

            dimEp1Second.ScaleTransOrigin = InsertPoint;
            dimEp1Second.StrockeThickness = strokeThickness;
            dimEp1Second.Draw(canvas);

            dimPlateWidth.ScaleTransOrigin = InsertPoint;
            dimPlateWidth.StrockeThickness = strokeThickness;
            dimPlateWidth.Draw(canvas);

            dimPlateHeight.ScaleTransOrigin = InsertPoint;
            dimPlateHeight.StrockeThickness = strokeThickness;
            dimPlateHeight.Draw(canvas);

            dimPlateThickness.ScaleTransOrigin = InsertPoint;
            dimPlateThickness.StrockeThickness = strokeThickness;
            dimPlateThickness.Draw(canvas);

            DrawSectionMarks(endPlateSide, canvas, 0.6666666666666666);
            DrawSectionLabel(endPlateFront, canvas, 0.5454545454545454);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawColumn(Canvas canvas, bool isStifPr, SolidColorBrush strockColor, double modSpacX, double modSpacY, double mod)
        {
            // DrawColumn and DrawStif return when their check holds, while the other draw methods
            // return when theirs fails.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1536))
                return;

            // The column view is lifted by half of how far the anchor bolts (or the wedge if
            // longer) reach past 200 units, and never by less than 0. Bolts 0.5 long at scale 1000
            // give (500 - 200) / 2 = 150, while 0.15 gives 0.
            double offset;
            if (data.IsWedgePresent)
                offset = Math.Max(wedgeHeight * scale - 200d, data.AnchorBolts.Height * scale - 200d) / 2d;
            else
                offset = (data.AnchorBolts.Height * scale - 200d) / 2d;
            if (offset < 0d)
                offset = 0d;

            // The side view starts half the column height left of insertPoint; modSpacX and
            // modSpacY shift the whole view, and mod scales the sizes.
            Point columnPoint = new Point(insertPoint.X - data.Column.Height * scale / 2d, insertPoint.Y - offset);
            columnPoint.X += modSpacX;
            columnPoint.Y += modSpacY;
            // The end plate is centred half its thickness below the column point, and the wedge
            // starts a full thickness below it.
            Point endPlatePoint = new Point(columnPoint.X, columnPoint.Y + data.EndPlate.Thickness * scale * mod / 2d);
            Point wedgePoint = new Point(columnPoint.X, columnPoint.Y + data.EndPlate.Thickness * scale * mod);

            columnProfile = new Profile(columnPoint, data.ColumnSection.Selected.Type, data.Column.Height * scale * mod, data.Column.Width * scale * mod, data.Column.WebThickness * scale * mod, data.Column.FlangeThickness * scale * mod);
            // Columns longer than 0.2 are drawn 0.2 long with a gapped end, so a 3.0 column at
            // scale 1000 and mod 1 is drawn 200 units long.
            columnProfile.Length = (data.ColumnLength <= 0.2 ? data.ColumnLength : 0.2) * scale * mod;
            columnProfile.SideDirection = Profile.Direction.Left;
            columnProfile.View = Profile.ViewType.Side;
            columnProfile.StrokeColor = strockColor;
            columnProfile.ScaleTransOrigin = InsertPoint;
            columnProfile.StrockeThickness = strokeThickness;
            columnProfile.IsEndGaped = data.ColumnLength > 0.2;
            columnProfile.Draw(canvas);
            columnProfile.RotationAngle = 90d;

            // The column label stands half the clear height between the flanges left of the end
            // plate point, and spans from 30 below to 40 above the column length.
            double labelOffset = (data.Column.Height - 2d * data.Column.FlangeThickness) / 2d * scale * mod;
            BraveRex.OldControls.Marks label = new BraveRex.OldControls.Marks(new Point(endPlatePoint.X - labelOffset, endPlatePoint.Y - data.Column.Length * scale * mod + 30d), new Point(endPlatePoint.X - labelOffset, endPlatePoint.Y - data.Column.Length * scale * mod - 40d), EC3.Properties.Resources.All_Column);
            label.TextBoxControl = EC3.App.CTubeBaseGeometryPage.cmbSectionBeam1;
            label.Draw(canvas);

            endPlateSide = new Plate(endPlatePoint, data.EndPlate.Height * scale * mod, data.EndPlate.Width * scale * mod, data.EndPlate.Thickness * scale * mod, Plate.PlateType.Rectangle);
            endPlateSide.View = Plate.ViewType.Left;
            endPlateSide.StrokeColor = strockColor;
            endPlateSide.ScaleTransOrigin = InsertPoint;
            endPlateSide.StrockeThickness = strokeThickness;
            endPlateSide.Draw(canvas);
            endPlateSide.RotationAngle = 90d;

            // Without a wedge, wedgeProfile is cleared. With isStifPr set, it keeps its earlier
            // value and no wedge is drawn.
            if (!data.IsWedgePresent)
            {
                wedgeProfile = null;
            }
            else if (!isStifPr)
            {
                int wedgeType = data.WedgeSection.Selected.Type;
                // Types 1 to 4 are drawn as a section turned 90 degrees, with width and height
                // swapped in the constructor. The section is then moved across by half the width
                // less half a flange thickness, and down by half the height. Other types are drawn
                // from the side.
                if (wedgeType >= 1 & wedgeType <= 4)
                {
                    wedgeProfile = new Profile(wedgePoint, wedgeType, data.Wedge.Width * scale * mod, data.Wedge.Height * scale * mod, data.Wedge.WebThickness * scale * mod, data.Wedge.FlangeThickness * scale * mod);
                    wedgeProfile.View = Profile.ViewType.Section;
                    wedgeProfile.RotationAngle = 90d;
                    double x = wedgeProfile.InsertionPoint.X + data.Wedge.Width * scale / 2d - data.Wedge.FlangeThickness * scale / 2d;
                    wedgeProfile.InsertionPoint = new Point(x, wedgeProfile.InsertionPoint.Y + data.Wedge.Height * scale / 2d);
                }
                else
                {
                    wedgeProfile = new Profile(wedgePoint, wedgeType, data.Wedge.Height * scale * mod, data.Wedge.Width * scale * mod, data.Wedge.WebThickness * scale * mod, data.Wedge.FlangeThickness * scale * mod);
                    wedgeProfile.View = Profile.ViewType.Side;
                    wedgeProfile.RotationAngle = 90d;
                }
                wedgeProfile.SideDirection = Profile.Direction.Right;
                wedgeProfile.Length = data.WedgeLength * scale;
                wedgeProfile.StrokeColor = strockColor;
                wedgeProfile.ScaleTransOrigin = InsertPoint;
                wedgeProfile.StrockeThickness = strokeThickness;
                wedgeProfile.IsEndGaped = false;
                wedgeProfile.Draw(canvas);

                labelOffset = (data.Wedge.Height - 2d * data.Wedge.FlangeThickness) / 2d * scale * mod;
                label = new BraveRex.OldControls.Marks(new Point(endPlatePoint.X - labelOffset, endPlatePoint.Y + data.Wedge.Width * scale * mod - 30d), new Point(endPlatePoint.X - labelOffset - 40d, endPlatePoint.Y + data.Wedge.Length * scale * mod - 30d), EC3.Properties.Resources.ColBase_Wedge);
                label.TextBoxControl = EC3.App.ColBaseGeometryPage.cmbSectionWedge;
                label.Draw(canvas);
            }

            // Both points are half a thickness above PathPoints[0] and half the plate height to
            // either side, so they lie Height units apart; DrawStif grows each stiffener towards
            // the other.
            Point leftStiffenerPoint = new Point(endPlateSide.PathPoints[0].X, endPlateSide.PathPoints[0].Y);
            leftStiffenerPoint.X -= endPlateSide.Height / 2d;
            leftStiffenerPoint.Y -= endPlateSide.Thick / 2d;
            Point rightStiffenerPoint = new Point(leftStiffenerPoint.X + endPlateSide.Height, leftStiffenerPoint.Y);

            // Either kind of stiffener puts both side-view stiffeners in; they are drawn gray at
            // mod 1, whatever mod was passed.
            if (data.TrapezStiffeners.IsPresent || data.WebStiffeners.IsPresent)
            {
                DrawStif(leftStiffenerPoint, 1d, 1, ref webStiffenerLeft, canvas, Brushes.Gray);
                DrawStif(rightStiffenerPoint, 1d, -1, ref webStiffenerRight, canvas, Brushes.Gray);
            }
            else
            {
                webStiffenerLeft = null;
                webStiffenerRight = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawSection(Canvas canvas, SolidColorBrush fillColor, double modSpacX, double modSpacY, double mod)
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1540))
                return;

            // The front plate, its label and the column section are all inserted at this point,
            // 100 left of sectionPoint.
            Point start = new Point(sectionPoint.X - 100d, sectionPoint.Y);
            start.X += modSpacX;
            start.Y += modSpacY;

            endPlateFront = new Plate(start, data.EndPlate.Height * scale * mod, data.EndPlate.Width * scale * mod, data.EndPlate.Thickness * scale * mod, Plate.PlateType.Rectangle);
            endPlateFront.View = Plate.ViewType.Front;
            endPlateFront.StrokeColor = fillColor;
            endPlateFront.ScaleTransOrigin = InsertPoint;
            endPlateFront.StrockeThickness = strokeThickness;
            endPlateFront.Draw(canvas);

            // The label stands over the plate's right half at its top edge, from 30 below to 40
            // above.
            BraveRex.OldControls.Marks label = new BraveRex.OldControls.Marks(new Point(start.X + data.EndPlate.Width / 2d * scale * mod - 10d, start.Y - data.EndPlate.Height * scale * mod / 2d + 30d), new Point(start.X + data.EndPlate.Width / 2d * scale * mod - 10d, start.Y - data.EndPlate.Height * scale * mod / 2d - 40d), EC3.Properties.Resources.ColBase_Endplate);
            label.TextBoxControl = EC3.App.ColBaseGeometryPage.cmbEndplateMAterial;
            label.Draw(canvas);

            // DrawSectionStiffeners builds from this profile's PathPoints[0], so the profile must
            // be drawn before the stiffeners.
            columnSectionProfile = new Profile(start, data.ColumnSection.Selected.Type, data.Column.Height * scale * mod, data.Column.Width * scale * mod, data.Column.WebThickness * scale * mod, data.Column.FlangeThickness * scale * mod);
            columnSectionProfile.FillColor = fillColor;
            columnSectionProfile.StrokeColor = fillColor;
            columnSectionProfile.ScaleTransOrigin = InsertPoint;
            columnSectionProfile.StrockeThickness = strokeThickness;
            columnSectionProfile.Draw(canvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawAnhorBolt(Canvas canvas, SolidColorBrush fillColor)
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1544))
                return;

            // The plan map uses the same point as the front plate, with its spacings scaled to
            // drawing units.
            EC3Collection<double> columnSpaces = new EC3Collection<double>();
            EC3Collection<double> rowSpaces = new EC3Collection<double>();
            for (int i = 0; i < data.AnchorBolts.ListSpacesColumn.Count; i++)
                columnSpaces.Add(data.AnchorBolts.ListSpacesColumn[i] * scale);
            for (int i = 0; i < data.AnchorBolts.ListSpaces.Count; i++)
                rowSpaces.Add(data.AnchorBolts.ListSpaces[i] * scale);

            boltmap = new Boltmap(new Point(sectionPoint.X - 100d, sectionPoint.Y), Boltmap.BoltmapType.SquareMap, rowSpaces, columnSpaces, data.AnchorBolts.Diameter);
            boltmap.ScaleTransOrigin = InsertPoint;
            boltmap.StrockeThickness = strokeThickness;
            boltmap.Draw(canvas);

            // The side view takes the row and column spacings again, as collections of its own.
            EC3Collection<double> rowDist = new EC3Collection<double>();
            EC3Collection<double> columnDist = new EC3Collection<double>();
            for (int i = 0; i < data.AnchorBolts.ListSpaces.Count; i++)
                rowDist.Add(data.AnchorBolts.ListSpaces[i] * scale);
            for (int i = 0; i < data.AnchorBolts.ListSpacesColumn.Count; i++)
                columnDist.Add(data.AnchorBolts.ListSpacesColumn[i] * scale);

            // Starts half the plate height left of PathPoints[0] and half a thickness below it,
            // moves along by the plate height less DistanceUpper, then up one thickness. A 0.4
            // plate with DistanceUpper 0.05 puts the bolts 350 units along.
            Point boltPoint = new Point(endPlateSide.PathPoints[0].X - endPlateSide.Height / 2d, endPlateSide.PathPoints[0].Y + endPlateSide.Thick / 2d);
            boltPoint.X += data.EndPlate.Height * scale - data.AnchorBolts.DistanceUpper * scale;
            boltPoint.Y -= endPlateSide.Thick;

            boltmap = new Boltmap(data.AnchorBolts, boltPoint);
            boltmap.Type = Boltmap.BoltmapType.IrregularMap;
            boltmap.RowDist = rowDist;
            boltmap.ColumnDist = columnDist;
            boltmap.BoltDiam = data.AnchorBolts.Diameter;
            boltmap.Length = data.AnchorBolts.Height * scale;
            boltmap.EffectiveLength = data.AnchorBolts.HeightEffective * scale;
            boltmap.View = Boltmap.ViewType.Left;
            boltmap.Angle = 90d;
            boltmap.StrockeThickness = strokeThickness;
            boltmap.BoltType1 = Boltmap.BoltType.AnchorBolt;
            boltmap.Draw(canvas);

            // The section stiffeners are drawn over the bolt plan, as the last step here.
            DrawSectionStiffeners(canvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawStif(Point p, double mod, int direction, ref Plate stiffener, Canvas canvas, SolidColorBrush fillColor)
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1548))
                return;

            // Builds a five-point outline from p, mirrored by direction (1 to the right, -1 to the
            // left): Es in from p, up H1, sloping up to full height at topLength, flat for L1,
            // then down to the plate. With EndPlate1 0.1, Es 0.015, L1 0.03, H1 0.05, height 0.2,
            // scale 1000, mod 1 and direction 1, the points are (15, 0), (15, -50), (70, -200),
            // (100, -200), (100, 0) from p.
            EC3.Data.StiffenerCutData cut = data.WebStiffeners;
            double height = data.WebStiffeners.Height * scale * mod;
            double cutHeight = cut.H1 * scale * mod;
            double cutLength = cut.L1 * scale * mod;
            double offset = cut.Es * scale * mod;
            double width = data.EndPlate1 * scale * mod - offset;
            double topLength = width - cutLength;
            // The signs are applied only after topLength is found, so it stays width less L1 in
            // both directions.
            cutLength *= direction;
            offset *= direction;
            width *= direction;
            topLength *= direction;

            Point start = new Point(p.X + offset, p.Y);
            stiffener = new Plate(start, height, width, data.WebStiffeners.Thickness * scale * mod, Plate.PlateType.FreeShape);
            stiffener.FreeShapePoints.Add(start);
            Point next = new Point(start.X, start.Y - cutHeight);
            stiffener.FreeShapePoints.Add(next);
            next = new Point(start.X, start.Y);
            next.X += topLength;
            next.Y -= height;
            stiffener.FreeShapePoints.Add(next);
            // Later points are built from ones already in the list, so the order of the Adds
            // matters.
            next = new Point(stiffener.FreeShapePoints[2].X + cutLength, stiffener.FreeShapePoints[2].Y);
            stiffener.FreeShapePoints.Add(next);
            next = new Point(stiffener.FreeShapePoints[3].X, stiffener.FreeShapePoints[3].Y + height);
            stiffener.FreeShapePoints.Add(next);

            stiffener.StrokeColor = fillColor;
            stiffener.ScaleTransOrigin = InsertPoint;
            stiffener.StrockeThickness = strokeThickness;
            stiffener.Draw(canvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawSectionStiffeners(Canvas canvas)
        {
            // Nothing is drawn unless this check holds.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1552))
                return;

            double thickness = data.WebStiffeners.Thickness * scale;
            Point origin;

            // Trapezoid stiffeners draw two side plates along the tube and a flange plate at each
            // corner; without them, all six fields are cleared.
            if (data.TrapezStiffeners.IsPresent)
            {
                double stiffenerThickness = thickness;
                // Side plates run the plate height less Es at both ends, so a 0.4 plate with Es
                // 0.015 gives 370 units.
                double trapezHeight = data.EndPlate.Height * scale - 2d * data.WebStiffeners.Es * scale;

                origin = columnSectionProfile.PathPoints[0];
                Point point = new Point(origin.X - (columnSectionProfile.Width + stiffenerThickness) / 2d, origin.Y);
                trapezStiffenerLeft = new Plate(point, data.WebStiffeners.Height * scale, trapezHeight, stiffenerThickness, Plate.PlateType.Rectangle);
                trapezStiffenerLeft.FillColor = Brushes.Black;
                trapezStiffenerLeft.View = Plate.ViewType.Top;
                trapezStiffenerLeft.ScaleTransOrigin = InsertPoint;
                trapezStiffenerLeft.StrockeThickness = strokeThickness;
                trapezStiffenerLeft.Draw(canvas);

                point = new Point(origin.X + (columnSectionProfile.Width + stiffenerThickness) / 2d, origin.Y);
                trapezStiffenerRight = new Plate(point, data.WebStiffeners.Height * scale, trapezHeight, stiffenerThickness, Plate.PlateType.Rectangle);
                trapezStiffenerRight.FillColor = Brushes.Black;
                trapezStiffenerRight.View = Plate.ViewType.Top;
                trapezStiffenerRight.ScaleTransOrigin = InsertPoint;
                trapezStiffenerRight.StrockeThickness = strokeThickness;
                trapezStiffenerRight.Draw(canvas);

                // Flange plates run from beside a side plate to Es short of the plate edge. The
                // first point is mirrored across the tube by moving right by width + flangeLength
                // + 2 thicknesses. With width 200, thickness 10, EndPlate2 0.1 and Es 0.015,
                // flangeLength is 75, the left X is origin - 147.5 and the right X is origin +
                // 147.5.
                double flangeLength = data.EndPlate2 * scale - data.WebStiffeners.Es * scale - stiffenerThickness;
                point = new Point(origin.X - stiffenerThickness - (columnSectionProfile.Width + flangeLength) / 2d, origin.Y - (columnSectionProfile.Height - columnSectionProfile.tf) / 2d);
                flangeStiffenerTopLeft = new Plate(point, data.WebStiffeners.Height * scale, flangeLength, thickness, Plate.PlateType.Rectangle);
                flangeStiffenerTopLeft.FillColor = Brushes.Black;
                flangeStiffenerTopLeft.View = Plate.ViewType.Top;
                flangeStiffenerTopLeft.RotationAngle = 90d;
                flangeStiffenerTopLeft.ScaleTransOrigin = InsertPoint;
                flangeStiffenerTopLeft.StrockeThickness = strokeThickness;
                flangeStiffenerTopLeft.Draw(canvas);

                // Moves down by the section height less a thickness to the bottom flange, then
                // right and back up, visiting the corners top left, bottom left, bottom right, top
                // right.
                point.Y += columnSectionProfile.Height - thickness;
                flangeStiffenerBottomLeft = new Plate(point, data.WebStiffeners.Height * scale, flangeLength, thickness, Plate.PlateType.Rectangle);
                flangeStiffenerBottomLeft.FillColor = Brushes.Black;
                flangeStiffenerBottomLeft.View = Plate.ViewType.Top;
                flangeStiffenerBottomLeft.RotationAngle = 90d;
                flangeStiffenerBottomLeft.ScaleTransOrigin = InsertPoint;
                flangeStiffenerBottomLeft.StrockeThickness = strokeThickness;
                flangeStiffenerBottomLeft.Draw(canvas);

                point.X += columnSectionProfile.Width + flangeLength + stiffenerThickness * 2d;
                flangeStiffenerBottomRight = new Plate(point, data.WebStiffeners.Height * scale, flangeLength, thickness, Plate.PlateType.Rectangle);
                flangeStiffenerBottomRight.FillColor = Brushes.Black;
                flangeStiffenerBottomRight.View = Plate.ViewType.Top;
                flangeStiffenerBottomRight.RotationAngle = 90d;
                flangeStiffenerBottomRight.ScaleTransOrigin = InsertPoint;
                flangeStiffenerBottomRight.StrockeThickness = strokeThickness;
                flangeStiffenerBottomRight.Draw(canvas);

                point.Y -= columnSectionProfile.Height - thickness;
                flangeStiffenerTopRight = new Plate(point, data.WebStiffeners.Height * scale, flangeLength, thickness, Plate.PlateType.Rectangle);
                flangeStiffenerTopRight.FillColor = Brushes.Black;
                flangeStiffenerTopRight.View = Plate.ViewType.Top;
                flangeStiffenerTopRight.RotationAngle = 90d;
                flangeStiffenerTopRight.ScaleTransOrigin = InsertPoint;
                flangeStiffenerTopRight.StrockeThickness = strokeThickness;
                flangeStiffenerTopRight.Draw(canvas);
            }
            else
            {
                trapezStiffenerLeft = null;
                trapezStiffenerRight = null;
                flangeStiffenerTopLeft = null;
                flangeStiffenerBottomLeft = null;
                flangeStiffenerBottomRight = null;
                flangeStiffenerTopRight = null;
            }

            if (data.WebStiffeners.IsPresent)
            {
                // The angle is measured from the vertical, ep2 across over ep1 along, and the
                // length is the plate-corner diagonal less Es. EndPlate2 = EndPlate1 = 0.1 gives
                // 45 degrees and 141.4 - 15 = 126.4 units.
                double angle = Math.Atan(data.EndPlate2 / data.EndPlate1);
                double halfX = thickness / 2d * Math.Cos(angle);
                double halfY = thickness / 2d * Math.Sin(angle);
                double length = Math.Sqrt(Math.Pow(data.EndPlate2 * scale, 2d) + Math.Pow(data.EndPlate1 * scale, 2d)) - data.WebStiffeners.Es * scale;

                origin = columnSectionProfile.PathPoints[0];
                // Each diagonal starts at a tube corner and runs outward. halfX and halfY set its
                // two long edges half a thickness either side of that line, with the signs
                // switched per corner so the offset stays square to it.
                Point corner = new Point(origin.X + columnSectionProfile.Width / 2d, origin.Y - columnSectionProfile.Height / 2d);
                Point end = new Point(origin.X + columnSectionProfile.Width / 2d + length * Math.Sin(angle), origin.Y - columnSectionProfile.Height / 2d - length * Math.Cos(angle));
                EC3Collection<Point> points = new EC3Collection<Point>();
                points.Add(new Point(corner.X - halfX, corner.Y - halfY));
                points.Add(new Point(end.X - halfX, end.Y - halfY));
                points.Add(new Point(end.X + halfX, end.Y + halfY));
                points.Add(new Point(corner.X + halfX, corner.Y + halfY));
                // The diagonal plates are drawn here and are not kept in fields.
                Plate diagonal = CreateFreeShapePlate(points, data.WebStiffeners.Height * scale, length, thickness, strokeThickness);
                diagonal.Draw(canvas);

                origin = columnSectionProfile.PathPoints[0];
                corner = new Point(origin.X + columnSectionProfile.Width / 2d, origin.Y + columnSectionProfile.Height / 2d);
                end = new Point(origin.X + columnSectionProfile.Width / 2d + length * Math.Sin(angle), origin.Y + columnSectionProfile.Height / 2d + length * Math.Cos(angle));
                points = new EC3Collection<Point>();
                points.Add(new Point(corner.X + halfX, corner.Y - halfY));
                points.Add(new Point(end.X + halfX, end.Y - halfY));
                points.Add(new Point(end.X - halfX, end.Y + halfY));
                points.Add(new Point(corner.X - halfX, corner.Y + halfY));
                diagonal = CreateFreeShapePlate(points, data.WebStiffeners.Height * scale, length, thickness, strokeThickness);
                diagonal.Draw(canvas);

                origin = columnSectionProfile.PathPoints[0];
                corner = new Point(origin.X - columnSectionProfile.Width / 2d, origin.Y + columnSectionProfile.Height / 2d);
                end = new Point(origin.X - columnSectionProfile.Width / 2d - length * Math.Sin(angle), origin.Y + columnSectionProfile.Height / 2d + length * Math.Cos(angle));
                points = new EC3Collection<Point>();
                points.Add(new Point(corner.X - halfX, corner.Y - halfY));
                points.Add(new Point(end.X - halfX, end.Y - halfY));
                points.Add(new Point(end.X + halfX, end.Y + halfY));
                points.Add(new Point(corner.X + halfX, corner.Y + halfY));
                diagonal = CreateFreeShapePlate(points, data.WebStiffeners.Height * scale, length, thickness, strokeThickness);
                diagonal.Draw(canvas);

                origin = columnSectionProfile.PathPoints[0];
                corner = new Point(origin.X - columnSectionProfile.Width / 2d, origin.Y - columnSectionProfile.Height / 2d);
                end = new Point(origin.X - columnSectionProfile.Width / 2d - length * Math.Sin(angle), origin.Y - columnSectionProfile.Height / 2d - length * Math.Cos(angle));
                points = new EC3Collection<Point>();
                points.Add(new Point(corner.X + halfX, corner.Y - halfY));
                points.Add(new Point(end.X + halfX, end.Y - halfY));
                points.Add(new Point(end.X - halfX, end.Y + halfY));
                points.Add(new Point(corner.X - halfX, corner.Y + halfY));
                diagonal = CreateFreeShapePlate(points, data.WebStiffeners.Height * scale, length, thickness, strokeThickness);
                diagonal.Draw(canvas);
            }
            else
            {
                diagonalStiffener1 = null;
                diagonalStiffener2 = null;
            }
        }

        /// <summary>
        /// Builds a black front-view plate from a closed outline, inserted at its first point; the
        /// caller draws it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Plate CreateFreeShapePlate(EC3Collection<Point> freeShapePoints, double height, double width, double thick, double strockeThickness)
        {
            Plate plate = new Plate(freeShapePoints[0], height, width, thick, Plate.PlateType.FreeShape);
            plate.FillColor = Brushes.Black;
            plate.View = Plate.ViewType.Front;
            plate.StrockeThickness = strockeThickness;
            plate.FreeShapePoints = freeShapePoints;
            return plate;
        }

        /// <summary>
        /// A copy of insertPoint, which every part uses as its scale origin.
        /// </summary>
        protected override Point InsertPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new Point(insertPoint.X, insertPoint.Y); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void FindImageCanvas_data(Canvas canvas)
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1556))
                return;

            // wedgeHeight is set even when there is no wedge, since IsWedgePresent is only tested
            // below.
            BraveRex.Data.Section wedgeSection = data.WedgeSection.Selected;
            if (wedgeSection.Type >= 1 & wedgeSection.Type <= 4)
                wedgeHeight = (double)wedgeSection.H;
            else
                wedgeHeight = data.WedgeLength;

            // Height from the top down: a 50 margin, at least 200 for the stiffeners, the plate
            // thickness, and the effective anchor length or the wedge if longer. With stiffeners
            // of 0.15, a 0.02 plate, effective bolts of 0.4 and no wedge at scale 1000, this is 50
            // + 200 + 20 + 400 = 670, and max(670, 400 + 100) = 670.
            double height = 0d;
            height += 50d;
            height += Math.Max(200d, data.WebStiffeners.Height * scale);
            height += data.EndPlate.Thickness * scale;
            if (data.IsWedgePresent)
                height += Math.Max(wedgeHeight * scale, data.AnchorBolts.HeightEffective * scale);
            else
                height += data.AnchorBolts.HeightEffective * scale;
            canvasHeight = Math.Max(height, data.EndPlate.Height * scale + 100d);
            canvas.Height = canvasHeight;

            double width = 0d;
            double sectionX = 0d;
            // Width: a 100 margin, the column area, then a 100 gap and the larger plate side,
            // where the section view starts; then its width and a last 100. A 0.2 column, a 0.1
            // wedge and a 0.4 × 0.3 plate give 100 + 400 + 100 + 400 = 1000, then 1000 + 300 + 100
            // = 1400.
            columnAreaWidth = Math.Max(Math.Max(data.Column.Height, data.Wedge.Height), data.EndPlate.Height) * scale;
            width += 100d;
            width += columnAreaWidth;
            width += 100d + Math.Max(data.EndPlate.Height, data.EndPlate.Width) * scale;
            sectionX = width;
            width += Math.Max(data.Column.Height, data.EndPlate.Width) * scale;
            width += 100d;
            canvasWidth = width;
            canvas.Width = canvasWidth;

            // Foundation layout: the column area or foundation width plus a gap and the plate
            // size, then moved by half the larger of foundation and plate width.
            double foundation = Math.Max(columnAreaWidth, data.FoundPlate.Width * scale);
            foundation += 100d + Math.Max(data.EndPlate.Height, data.EndPlate.Width) * scale;
            foundationX = foundation;

            columnX = columnAreaWidth + 150d;
            // sectionX moves to the centre of the section view: 1000 + 150 = 1150 in the example,
            // with columnX at 550.
            sectionX += Math.Max(data.Column.Height, data.EndPlate.Width) * scale / 2d;
            foundationX += Math.Max(data.FoundPlate.Width, data.EndPlate.Width) * scale / 2d;
            foundationOffset = Math.Max(columnAreaWidth + 50d, data.FoundPlate.Width * scale / 2d + 150d);
            insertPoint = new Point(columnX, canvasHeight / 2d);
            sectionPoint = new Point(sectionX, canvasHeight / 2d);

            // Both scales use 840 × 360 as the reference: 1400 / 840 rounds to 1.67 and 670 / 360
            // to 1.86, so both become 1.86.
            textScale = Math.Max(Math.Round(canvasWidth / ReferenceWidth, 2), Math.Round(canvasHeight / ReferenceHeight, 2));
            strokeThickness = Math.Max(Math.Round(canvasWidth / ReferenceWidth, 2), Math.Round(canvasHeight / ReferenceHeight, 2));

            // A canvas wider or taller than 30000 units is laid out again at a scale of 10, and
            // every size, offset and point above is recomputed from that scale, once.
            double size = Math.Max(canvas.Width, canvas.Height);
            // Only the constructor sets 1000, so once scale is 10 it stays 10 for later images
            // from the same instance.
            if (size > 30000d && scale != 10d)
            {
                scale = 10d;
                FindImageCanvas_data(canvas);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override byte[] GetImageByData(BraveRex.Data.BaseData baseData)
        {
            // Returns null for any data that is not RTubeBaseData, before any field changes.
            EC3.Data.RTubeBaseData rTubeData = baseData as EC3.Data.RTubeBaseData;
            if (rTubeData == null)
                return null;

            data = rTubeData;
            // Layout must come before DrawImage, since the draw methods read the scale, points and
            // sizes it sets.
            Canvas canvas = new Canvas();
            FindImageCanvas_data(canvas);
            DrawImage(canvas);
            // The Viewbox is never hosted in a window, so it is measured and arranged at its own
            // size by hand before it is saved.
            Viewbox viewbox = GetViewboxFromCanvas(canvas);
            Size size = new Size(viewbox.Width, viewbox.Height);
            viewbox.Measure(size);
            viewbox.Arrange(new Rect(size));
            return ImageGeneratorBase.SaveCanvasToByteArray(viewbox);
        }
    }
}
