/*
 * Draws a column tube splice with end plates as four WPF sketches: the geometry elevation, the
 * connectors (elevation plus plan), the forces and a scaled stiffener detail. Draw stores the
 * data, sizes every canvas and computes the view origins and scale factors in CalculateLayout,
 * redraws each canvas, then refreshes all four. The drawing methods share the most recently
 * created plate, profile and stiffener objects through fields, so order matters. DrawElevation
 * must run before DrawSideStiffeners and DrawStiffeners read upperEndPlate, and DrawSection must
 * run before DrawPlanStiffeners reads largeColumnSection. DrawSideStiffeners must run before the
 * connector weld lines read the four stiffener plates.
 */
namespace EC3.Sketches
{
    internal class CTubeEndplateSketch
    {
        /// <summary>
        /// Canvas width that gives a text and stroke scale of 1; CalculateLayout divides the total
        /// width by it, so a 1680-wide canvas gets a factor of 2.
        /// </summary>
        private const double ReferenceWidth = 840.0;

        /// <summary>
        /// Height counterpart of ReferenceWidth; the height divisor in CalculateLayout is the
        /// literal 300.0, which has the same value.
        /// </summary>
        private const double ReferenceHeight = 300.0;

        /// <summary>
        /// Factor applied to data dimensions before drawing, so a data value of 0.2 becomes 200
        /// canvas units.
        /// </summary>
        private const double MillimetersPerMeter = 1000.0;

        private const double DimensionOffset = 20.0;

        private const double DimensionGap = 20.0;

        private const double HorizontalMargin = 100.0;

        private const double VerticalMargin = 100.0;

        private const double ViewSpacing = 300.0;

        /// <summary>
        /// Spacing for the edge dimensions, the force arrows and the stiffener detail origin.
        /// </summary>
        private const double LargeOffset = 50.0;

        private System.Windows.Controls.Canvas geometryCanvas;

        private System.Windows.Controls.Canvas connectorsCanvas;

        private System.Windows.Controls.Canvas forcesCanvas;

        private System.Windows.Controls.Canvas stiffenersCanvas;

        private EC3.Data.CTubeEndplateData data;

        /// <summary>
        /// Centre of the elevation on the connectors canvas, set by CalculateLayout; the stiffener
        /// detail shapes also use it as their scale-transform origin.
        /// </summary>
        private System.Windows.Point sideViewOrigin;

        /// <summary>
        /// Centre of the plan section, shared by the connectors and stiffeners canvases.
        /// </summary>
        private System.Windows.Point planViewOrigin;

        /// <summary>
        /// Outline of one stiffener drawn at three times scale; DrawStiffeners reads its PathPoints
        /// to place the l1, es, h1 and h dimensions.
        /// </summary>
        private EC3.Draw.Plate stiffenerDetail;

        private double planOriginX;

        /// <summary>
        /// Scale factors from CalculateLayout for the geometry, connectors and forces canvases;
        /// each is at least the rounded ratio of the canvas size to the reference size.
        /// </summary>
        private double textScale = 1.0;

        private double strokeThickness = 1.0;

        /// <summary>
        /// Same kind of factors, computed from the stiffeners canvas size; DrawPlanStiffeners
        /// applies the stroke factor on the connectors canvas too.
        /// </summary>
        protected double stiffenersTextScale = 1.0;

        protected double stiffenersStrokeThickness = 1.0;

        /// <summary>
        /// Overwritten on each DrawElevation or DrawSection call, so they always describe the most
        /// recent drawing.
        /// </summary>
        private BraveRex.OldControls.Profile upperColumn;

        private BraveRex.OldControls.Profile lowerColumn;

        private BraveRex.OldControls.Profile largeColumnSection;

        private BraveRex.OldControls.Profile smallColumnSection;

        private BraveRex.OldControls.Profile stiffenerDetailProfile;

        /// <summary>
        /// Set by DrawElevation; DrawSideStiffeners and DrawStiffeners read its PathPoints, Width
        /// and Thick.
        /// </summary>
        private EC3.Draw.Plate upperEndPlate;

        private EC3.Draw.Plate lowerEndPlate;

        private EC3.Draw.Plate endPlateCircle;

        /// <summary>
        /// Set by DrawSideStiffeners, or all four set to null when no web stiffeners are present; a
        /// null here makes DrawConnectors skip the matching weld lines.
        /// </summary>
        private EC3.Draw.Plate upperLeftStiffener;

        private EC3.Draw.Plate upperRightStiffener;

        private EC3.Draw.Plate lowerLeftStiffener;

        private EC3.Draw.Plate lowerRightStiffener;

        /// <summary>
        /// Weld lines created once and reused on every Draw; clearing connectorsCanvas first
        /// detaches them, so WPF allows them to be added again.
        /// </summary>
        private System.Windows.Shapes.Line upperLeftVerticalWeld = new System.Windows.Shapes.Line();

        private System.Windows.Shapes.Line upperRightVerticalWeld = new System.Windows.Shapes.Line();

        private System.Windows.Shapes.Line upperLeftHorizontalWeld = new System.Windows.Shapes.Line();

        private System.Windows.Shapes.Line upperRightHorizontalWeld = new System.Windows.Shapes.Line();

        private System.Windows.Shapes.Line lowerLeftVerticalWeld = new System.Windows.Shapes.Line();

        private System.Windows.Shapes.Line lowerRightVerticalWeld = new System.Windows.Shapes.Line();

        private System.Windows.Shapes.Line lowerLeftHorizontalWeld = new System.Windows.Shapes.Line();

        private System.Windows.Shapes.Line lowerRightHorizontalWeld = new System.Windows.Shapes.Line();

        private EC3.Draw.Dimension upperEndPlateThicknessDimension;

        private EC3.Draw.Dimension lowerEndPlateThicknessDimension;

        private EC3.Draw.Dimension firstEdgeDimension;

        private EC3.Draw.Dimension secondEdgeDimension;

        private EC3.Draw.Dimension endPlateWidthDimension;

        private BraveRex.OldControls.Marks weldAnnotation;

        private BraveRex.OldControls.Marks stiffenerVerticalWeldAnnotation;

        private BraveRex.OldControls.Marks stiffenerHorizontalWeldAnnotation;

        private EC3.Draw.Dimension stiffenerL1Dimension;

        private EC3.Draw.Dimension stiffenerEsDimension;

        private EC3.Draw.Dimension stiffenerHeightDimension;

        private EC3.Draw.Dimension stiffenerH1Dimension;

        /// <summary>
        /// Keeps the four canvases for the object's lifetime; nothing is drawn until Draw is
        /// called.
        /// </summary>
        public CTubeEndplateSketch(System.Windows.Controls.Canvas geometry, System.Windows.Controls.Canvas connectors, System.Windows.Controls.Canvas stiffeners, System.Windows.Controls.Canvas forces)
        {
            geometryCanvas = geometry;
            connectorsCanvas = connectors;
            stiffenersCanvas = stiffeners;
            forcesCanvas = forces;
        }

        /// <summary>
        /// Shortcut to the stiffener cut data; it needs data to be set, which happens at the start
        /// of Draw.
        /// </summary>
        private EC3.Data.StiffenerCutData WebStiffeners
        {
            get { return data.WebStiffeners; }
        }

        /// <summary>
        /// CalculateLayout must run first because every draw method reads the canvas sizes, origins
        /// and scales it sets. UpdateCanvas runs only after all four canvases are populated.
        /// </summary>
        public void Draw(EC3.Data.CTubeEndplateData data)
        {
            this.data = data;
            CalculateLayout();
            DrawGeometry();
            DrawConnectors();
            DrawForces();
            DrawStiffeners();
            EC3.Draw.DrawManager.UpdateCanvas(geometryCanvas);
            EC3.Draw.DrawManager.UpdateCanvas(connectorsCanvas);
            EC3.Draw.DrawManager.UpdateCanvas(forcesCanvas);
            EC3.Draw.DrawManager.UpdateCanvas(stiffenersCanvas);
        }

        /// <summary>
        /// Converts the data sizes to canvas units and sizes all four canvases. The elevation goes
        /// in the left half and the plan in the right. Example: large column 0.3, upper column 0.2,
        /// plate width 0.4 gives maxSize 400 and totalWidth 400+300+400+200 = 1300. The side view
        /// sits at x = 100+200 = 300 and the plan at 1300-300 = 1000.
        /// </summary>
        private void CalculateLayout()
        {
            // The widest of the large column, upper column and end plate sets the width of both
            // view areas.
            double maxSize = System.Math.Max(System.Math.Max(data.ColumnLarge.Height * MillimetersPerMeter, data.ColumnUp.Height * MillimetersPerMeter), data.EndPlate.Width * MillimetersPerMeter);
            // Room for two column stubs, each of stiffener height plus 20, plus a 200 margin and
            // both plate thicknesses.
            double geometryHeight = 200.0 + WebStiffeners.Height * MillimetersPerMeter + 20.0 + WebStiffeners.Height * MillimetersPerMeter + 20.0 + data.EndPlate.Thickness * 2.0;
            double sectionHeight = System.Math.Max(data.ColumnUp.Height * MillimetersPerMeter, data.EndPlate.Width * MillimetersPerMeter);
            double connectorsHeight = System.Math.Max(geometryHeight, sectionHeight);
            // The first term allows for the stiffener detail drawn at three times scale; the
            // second allows for the plan circle of plate width.
            double stiffenersHeight = System.Math.Max(WebStiffeners.Height * MillimetersPerMeter * 3.0 + data.EndPlate.Thickness * MillimetersPerMeter + 100.0 + 100.0, data.EndPlate.Width * MillimetersPerMeter + 100.0);

            geometryCanvas.Height = geometryHeight;
            connectorsCanvas.Height = connectorsHeight + 200.0;
            forcesCanvas.Height = geometryHeight + 200.0;
            stiffenersCanvas.Height = stiffenersHeight;

            double leftWidth = maxSize;
            double rightWidth = maxSize;
            double totalWidth = leftWidth + 300.0 + rightWidth + 200.0;
            geometryCanvas.Width = totalWidth;
            connectorsCanvas.Width = totalWidth;
            forcesCanvas.Width = leftWidth + 200.0;
            stiffenersCanvas.Width = totalWidth;

            // Both origins sit at the vertical middle of the connectors canvas; the plan origin is
            // measured back from the right edge by the same 100 margin plus half the width.
            double sideViewX = 100.0 + leftWidth / 2.0;
            planOriginX = totalWidth - (100.0 + rightWidth / 2.0);
            sideViewOrigin = new System.Windows.Point(sideViewX, (connectorsHeight + 200.0) / 2.0);
            planViewOrigin = new System.Windows.Point(planOriginX, (connectorsHeight + 200.0) / 2.0);

            // With totalWidth 1300 and sectionHeight 400, this gives max(round(1.5476,2),
            // round(1.3333,2)) = 1.55.
            textScale = System.Math.Max(System.Math.Round(totalWidth / ReferenceWidth, 2), System.Math.Round(sectionHeight / 300.0, 2));
            strokeThickness = System.Math.Max(System.Math.Round(totalWidth / ReferenceWidth, 2), System.Math.Round(sectionHeight / 300.0, 2));
            // Uses the stiffeners canvas size, so these can differ from textScale when that canvas
            // is set taller than the others.
            stiffenersTextScale = System.Math.Max(System.Math.Round(stiffenersCanvas.Width / ReferenceWidth, 2), System.Math.Round(stiffenersCanvas.Height / 300.0, 2));
            stiffenersStrokeThickness = System.Math.Max(System.Math.Round(stiffenersCanvas.Width / ReferenceWidth, 2), System.Math.Round(stiffenersCanvas.Height / 300.0, 2));
        }

        /// <summary>
        /// Draws the upper and lower end plates back to back around origin, with a column stub on
        /// the outer face of each and a label per column. Each stub is the stiffener height plus 20
        /// long, so it reaches past the side stiffeners that DrawSideStiffeners places on the
        /// plates.
        /// </summary>
        private void DrawElevation(System.Windows.Point origin, System.Windows.Controls.Canvas canvas)
        {
            EC3.Data.PlateData plate = data.EndPlate;
            // The upper plate centre is half a thickness above origin, so the two plates meet
            // exactly at origin.
            System.Windows.Point point = new System.Windows.Point(origin.X, origin.Y - plate.Thickness / 2.0 * MillimetersPerMeter);
            upperEndPlate = new EC3.Draw.Plate(point, plate.Height * MillimetersPerMeter, plate.Width * MillimetersPerMeter, plate.Thickness * MillimetersPerMeter, EC3.Draw.Plate.PlateType.Rectangle);
            upperEndPlate.View = EC3.Draw.Plate.ViewType.Top;
            upperEndPlate.StrockeThickness = strokeThickness;
            upperEndPlate.RotationAngle = 90.0;
            upperEndPlate.Draw(canvas);

            // Moves to the upper plate's outer face so the column starts where the plate ends.
            point.Y -= plate.Thickness / 2.0 * MillimetersPerMeter;
            upperColumn = new BraveRex.OldControls.Profile(point, BraveRex.OldControls.Profile.ProfileType.O_Shape, data.ColumnUp.Height * MillimetersPerMeter, data.ColumnUp.Width * MillimetersPerMeter, data.ColumnUp.WebThickness * MillimetersPerMeter, data.ColumnUp.FlangeThickness * MillimetersPerMeter);
            upperColumn.View = BraveRex.OldControls.Profile.ViewType.Side;
            upperColumn.SideDirection = BraveRex.OldControls.Profile.Direction.Right;
            upperColumn.Length = WebStiffeners.Height * MillimetersPerMeter + 20.0;
            // The opposite rotations of the two stubs (-90 here, +90 below) send them in opposite
            // directions from the plate pair.
            upperColumn.RotationAngle = -90.0;
            upperColumn.StrockeThickness = strokeThickness;
            upperColumn.Draw(canvas);

            point = new System.Windows.Point(origin.X, origin.Y + plate.Thickness / 2.0 * MillimetersPerMeter);
            lowerEndPlate = new EC3.Draw.Plate(point, plate.Height * MillimetersPerMeter, plate.Width * MillimetersPerMeter, plate.Thickness * MillimetersPerMeter, EC3.Draw.Plate.PlateType.Rectangle);
            lowerEndPlate.View = EC3.Draw.Plate.ViewType.Top;
            lowerEndPlate.StrockeThickness = strokeThickness;
            lowerEndPlate.RotationAngle = 90.0;
            lowerEndPlate.Draw(canvas);

            point.Y += plate.Thickness / 2.0 * MillimetersPerMeter;
            lowerColumn = new BraveRex.OldControls.Profile(point, BraveRex.OldControls.Profile.ProfileType.O_Shape, data.ColumnLow.Height * MillimetersPerMeter, data.ColumnLow.Width * MillimetersPerMeter, data.ColumnLow.WebThickness * MillimetersPerMeter, data.ColumnLow.FlangeThickness * MillimetersPerMeter);
            lowerColumn.View = BraveRex.OldControls.Profile.ViewType.Side;
            lowerColumn.SideDirection = BraveRex.OldControls.Profile.Direction.Right;
            lowerColumn.Length = WebStiffeners.Height * MillimetersPerMeter + 20.0;
            lowerColumn.RotationAngle = 90.0;
            lowerColumn.StrockeThickness = strokeThickness;
            lowerColumn.Draw(canvas);

            // Label anchor is at 0.833/2 of the column width left of origin, and the leader end at
            // 0.833 of the width and 1.1 times the stub length. A 200-wide column gives x offsets
            // of about 83 and 167.
            double labelFactor = 0.8333333333333333;
            BraveRex.OldControls.Marks upperLabel = new BraveRex.OldControls.Marks(new System.Windows.Point(origin.X - data.ColumnUp.Width * MillimetersPerMeter / 2.0 * labelFactor, origin.Y - upperColumn.Length), new System.Windows.Point(origin.X - data.ColumnUp.Width * MillimetersPerMeter * labelFactor, origin.Y - upperColumn.Length * 1.1), EC3.Properties.Resources.TubeSplice_ProfUp);
            upperLabel.TextBoxControl = EC3.App.CTubeEndplateGeometryPage.cmbSectionBeamUp;
            upperLabel.Draw(canvas);

            // Uses upperColumn.Length, which equals lowerColumn.Length because both are set from
            // the stiffener height plus 20.
            BraveRex.OldControls.Marks lowerLabel = new BraveRex.OldControls.Marks(new System.Windows.Point(origin.X - data.ColumnLow.Width * MillimetersPerMeter / 2.0 * labelFactor, origin.Y + upperColumn.Length), new System.Windows.Point(origin.X - data.ColumnLow.Width * MillimetersPerMeter * labelFactor, origin.Y + upperColumn.Length * 1.1), EC3.Properties.Resources.TubeSplice_ProfLow);
            lowerLabel.TextBoxControl = EC3.App.CTubeEndplateGeometryPage.cmbSectionBeamLow;
            lowerLabel.Draw(canvas);
        }

        /// <summary>
        /// Plan view: the end plate as a circle of diameter plate width, an optional hidden-tagged
        /// small column, then the gray-filled large column drawn last on top. DrawStiffeners passes
        /// false so only the plate and large column appear there.
        /// </summary>
        private void DrawSection(System.Windows.Point origin, System.Windows.Controls.Canvas canvas, bool showSmallColumn = true)
        {
            EC3.Data.PlateData plate = data.EndPlate;
            System.Windows.Point center = new System.Windows.Point(origin.X, origin.Y);
            endPlateCircle = new EC3.Draw.Plate(center, plate.Width * MillimetersPerMeter, plate.Width * MillimetersPerMeter, plate.Thickness * MillimetersPerMeter, EC3.Draw.Plate.PlateType.Circle);
            endPlateCircle.View = EC3.Draw.Plate.ViewType.Front;
            endPlateCircle.StrockeThickness = strokeThickness;
            endPlateCircle.Draw(canvas);

            if (showSmallColumn)
            {
                smallColumnSection = new BraveRex.OldControls.Profile(center, BraveRex.OldControls.Profile.ProfileType.O_Shape, data.ColumnSmall.Height * MillimetersPerMeter, data.ColumnSmall.Width * MillimetersPerMeter, data.ColumnSmall.WebThickness * MillimetersPerMeter, data.ColumnSmall.FlangeThickness * MillimetersPerMeter);
                smallColumnSection.View = BraveRex.OldControls.Profile.ViewType.Section;
                smallColumnSection.SideDirection = BraveRex.OldControls.Profile.Direction.Right;
                smallColumnSection.Length = 20.0;
                smallColumnSection.StrockeThickness = strokeThickness;
                smallColumnSection.Tag = BraveRex.OldControls.ShapeNames.HiddenShape;
                smallColumnSection.Draw(canvas);
            }

            // Kept in a field because DrawPlanStiffeners uses its InsertionPoint and Height to
            // position the plan stiffeners.
            largeColumnSection = new BraveRex.OldControls.Profile(center, BraveRex.OldControls.Profile.ProfileType.O_Shape, data.ColumnLarge.Height * MillimetersPerMeter, data.ColumnLarge.Width * MillimetersPerMeter, data.ColumnLarge.WebThickness * MillimetersPerMeter, data.ColumnLarge.FlangeThickness * MillimetersPerMeter);
            largeColumnSection.View = BraveRex.OldControls.Profile.ViewType.Section;
            largeColumnSection.SideDirection = BraveRex.OldControls.Profile.Direction.Right;
            largeColumnSection.Length = 20.0;
            largeColumnSection.StrockeThickness = strokeThickness;
            largeColumnSection.FillColor = System.Windows.Media.Brushes.LightGray;
            largeColumnSection.Draw(canvas);
        }

        /// <summary>
        /// Places the bolt circle at half the angular pitch given by GetStiffenersCount, added to
        /// -90. With 4 stiffeners, ConvertAngle receives 2π/4, and half the converted value is
        /// added.
        /// </summary>
        private void DrawBoltmap(System.Windows.Point origin, System.Windows.Controls.Canvas canvas)
        {
            double angle = -90.0 + EC3.Data.Utils.ConvertAngle(2.0 * System.Math.PI / GetStiffenersCount(), true) / 2.0;
            System.Windows.Point center = new System.Windows.Point(origin.X, origin.Y);
            EC3.Draw.Boltmap boltmap = new EC3.Draw.Boltmap(center, data.BoltMapDiam * MillimetersPerMeter, angle, data.BoltCount);
            boltmap.HoleDiam = data.Bolts.Diameter;
            boltmap.BoltDiam = data.Bolts.Diameter;
            boltmap.StrockeThickness = strokeThickness;
            boltmap.Draw(canvas);
        }

        /// <summary>
        /// Draws the fillet weld around the large column in plan as a stroked ellipse. Example:
        /// column 0.2 and weld 0.005 give a 210 diameter, a 5-wide stroke, and a top-left margin of
        /// centre minus 105.
        /// </summary>
        private void DrawWeldCircle(System.Windows.Point origin, System.Windows.Controls.Canvas canvas)
        {
            System.Windows.Point center = new System.Windows.Point(origin.X, origin.Y);
            double height = data.ColumnLarge.Height * MillimetersPerMeter;
            // Both diameters come from the column height, so the ellipse is always a circle.
            double width = data.ColumnLarge.Height * MillimetersPerMeter;
            height += data.WeldThick * 2.0 * MillimetersPerMeter;
            width += data.WeldThick * 2.0 * MillimetersPerMeter;

            System.Windows.Shapes.Ellipse weld = new System.Windows.Shapes.Ellipse();
            weld.Height = height;
            weld.Width = width;
            // Positions the ellipse through Margin from its top-left corner, so the offset is half
            // the size back from the centre.
            weld.Margin = new System.Windows.Thickness(center.X - width / 2.0, center.Y - height / 2.0, 0.0, 0.0);
            weld.StrokeThickness = data.WeldThick * MillimetersPerMeter;
            weld.Stroke = System.Windows.Media.Brushes.Black;
            weld.Tag = BraveRex.OldControls.ShapeNames.Weld;
            canvas.Children.Add(weld);
        }

        /// <summary>
        /// Draws the elevation at the canvas centre with its side stiffeners, then dimensions the
        /// two plate thicknesses and the plate width, each bound to its input control.
        /// </summary>
        private void DrawGeometry()
        {
            EC3.Data.PlateData plate = data.EndPlate;
            geometryCanvas.Children.Clear();
            DrawElevation(new System.Windows.Point(geometryCanvas.Width / 2.0, geometryCanvas.Height / 2.0), geometryCanvas);
            DrawSideStiffeners(geometryCanvas);

            // Both thickness dimensions sit on the plate's right edge: the upper runs from one
            // thickness above centre down to centre, and the lower from centre down one thickness.
            System.Windows.Point start = new System.Windows.Point(geometryCanvas.Width / 2.0 + plate.Width / 2.0 * MillimetersPerMeter, geometryCanvas.Height / 2.0 - plate.Thickness * MillimetersPerMeter);
            System.Windows.Point end = new System.Windows.Point(geometryCanvas.Width / 2.0 + plate.Width / 2.0 * MillimetersPerMeter, geometryCanvas.Height / 2.0);
            upperEndPlateThicknessDimension = new EC3.Draw.Dimension(start, end, 20.0, EC3.Properties.Resources.All_t, EC3.Draw.Dimension.DimmLocation.VerticalRight);
            upperEndPlateThicknessDimension.TextScale = textScale;
            upperEndPlateThicknessDimension.StrockeThickness = strokeThickness;
            upperEndPlateThicknessDimension.TextBoxControl = EC3.App.CTubeEndplateGeometryPage.cmbt;
            upperEndPlateThicknessDimension.Draw(geometryCanvas);

            end = new System.Windows.Point(geometryCanvas.Width / 2.0 + plate.Width / 2.0 * MillimetersPerMeter, geometryCanvas.Height / 2.0 + plate.Thickness * MillimetersPerMeter);
            start = new System.Windows.Point(geometryCanvas.Width / 2.0 + plate.Width / 2.0 * MillimetersPerMeter, geometryCanvas.Height / 2.0);
            lowerEndPlateThicknessDimension = new EC3.Draw.Dimension(start, end, 20.0, EC3.Properties.Resources.All_t, EC3.Draw.Dimension.DimmLocation.VerticalRight);
            lowerEndPlateThicknessDimension.TextScale = textScale;
            lowerEndPlateThicknessDimension.StrockeThickness = strokeThickness;
            lowerEndPlateThicknessDimension.TextBoxControl = EC3.App.CTubeEndplateGeometryPage.cmbt;
            lowerEndPlateThicknessDimension.Draw(geometryCanvas);

            // Moves start one plate width left and one thickness down, so with end at the lower
            // plate's bottom-right corner the dimension spans the full plate width, 70 below.
            start.X -= plate.Width * MillimetersPerMeter;
            start.Y += plate.Thickness * MillimetersPerMeter;
            endPlateWidthDimension = new EC3.Draw.Dimension(start, end, 70.0, EC3.Properties.Resources.All_dp, EC3.Draw.Dimension.DimmLocation.HorizontDown);
            endPlateWidthDimension.TextScale = textScale;
            endPlateWidthDimension.StrockeThickness = strokeThickness;
            endPlateWidthDimension.TextBoxControl = EC3.App.CTubeEndplateGeometryPage.txtwp;
            endPlateWidthDimension.Draw(geometryCanvas);
        }

        /// <summary>
        /// Builds the connectors view: elevation, plan with bolts and weld, stiffeners in both
        /// views, then welds, bolts, labels and dimensions. DrawSideStiffeners runs after
        /// DrawElevation because it reads upperEndPlate, and it refreshes the four stiffener plates
        /// that the weld lines below read.
        /// </summary>
        private void DrawConnectors()
        {
            EC3.Data.PlateData plate = data.EndPlate;
            connectorsCanvas.Children.Clear();
            DrawElevation(sideViewOrigin, connectorsCanvas);
            DrawSection(planViewOrigin, connectorsCanvas, true);
            DrawBoltmap(planViewOrigin, connectorsCanvas);
            DrawWeldCircle(planViewOrigin, connectorsCanvas);
            DrawPlanStiffeners(connectorsCanvas);
            DrawSideStiffeners(connectorsCanvas);

            // Each stiffener gets two weld lines: PathPoints 3 to 4 with the vertical weld
            // thickness, and 0 to 4 with the horizontal weld thickness.
            if (upperLeftStiffener != null)
            {
                upperLeftVerticalWeld.X1 = upperLeftStiffener.PathPoints[3].X;
                upperLeftVerticalWeld.Y1 = upperLeftStiffener.PathPoints[3].Y;
                upperLeftVerticalWeld.X2 = upperLeftStiffener.PathPoints[4].X;
                upperLeftVerticalWeld.Y2 = upperLeftStiffener.PathPoints[4].Y;
                upperLeftVerticalWeld.Stroke = System.Windows.Media.Brushes.Black;
                upperLeftVerticalWeld.StrokeThickness = data.WeldThickStiffVer * MillimetersPerMeter;
                upperLeftVerticalWeld.Tag = BraveRex.OldControls.ShapeNames.Weld;
                connectorsCanvas.Children.Add(upperLeftVerticalWeld);

                upperLeftHorizontalWeld.X1 = upperLeftStiffener.PathPoints[0].X;
                upperLeftHorizontalWeld.Y1 = upperLeftStiffener.PathPoints[0].Y;
                upperLeftHorizontalWeld.X2 = upperLeftStiffener.PathPoints[4].X;
                upperLeftHorizontalWeld.Y2 = upperLeftStiffener.PathPoints[4].Y;
                upperLeftHorizontalWeld.Stroke = System.Windows.Media.Brushes.Black;
                upperLeftHorizontalWeld.StrokeThickness = data.WeldThickStiffHor * MillimetersPerMeter;
                upperLeftHorizontalWeld.Tag = BraveRex.OldControls.ShapeNames.Weld;
                connectorsCanvas.Children.Add(upperLeftHorizontalWeld);
            }

            if (upperRightStiffener != null)
            {
                upperRightVerticalWeld.X1 = upperRightStiffener.PathPoints[3].X;
                upperRightVerticalWeld.Y1 = upperRightStiffener.PathPoints[3].Y;
                upperRightVerticalWeld.X2 = upperRightStiffener.PathPoints[4].X;
                upperRightVerticalWeld.Y2 = upperRightStiffener.PathPoints[4].Y;
                upperRightVerticalWeld.Stroke = System.Windows.Media.Brushes.Black;
                upperRightVerticalWeld.StrokeThickness = data.WeldThickStiffVer * MillimetersPerMeter;
                upperRightVerticalWeld.Tag = BraveRex.OldControls.ShapeNames.Weld;
                connectorsCanvas.Children.Add(upperRightVerticalWeld);

                upperRightHorizontalWeld.X1 = upperRightStiffener.PathPoints[0].X;
                upperRightHorizontalWeld.Y1 = upperRightStiffener.PathPoints[0].Y;
                upperRightHorizontalWeld.X2 = upperRightStiffener.PathPoints[4].X;
                upperRightHorizontalWeld.Y2 = upperRightStiffener.PathPoints[4].Y;
                upperRightHorizontalWeld.Stroke = System.Windows.Media.Brushes.Black;
                upperRightHorizontalWeld.StrokeThickness = data.WeldThickStiffHor * MillimetersPerMeter;
                upperRightHorizontalWeld.Tag = BraveRex.OldControls.ShapeNames.Weld;
                connectorsCanvas.Children.Add(upperRightHorizontalWeld);
            }

            if (lowerLeftStiffener != null)
            {
                lowerLeftVerticalWeld.X1 = lowerLeftStiffener.PathPoints[3].X;
                lowerLeftVerticalWeld.Y1 = lowerLeftStiffener.PathPoints[3].Y;
                lowerLeftVerticalWeld.X2 = lowerLeftStiffener.PathPoints[4].X;
                lowerLeftVerticalWeld.Y2 = lowerLeftStiffener.PathPoints[4].Y;
                lowerLeftVerticalWeld.Stroke = System.Windows.Media.Brushes.Black;
                lowerLeftVerticalWeld.StrokeThickness = data.WeldThickStiffVer * MillimetersPerMeter;
                lowerLeftVerticalWeld.Tag = BraveRex.OldControls.ShapeNames.Weld;
                connectorsCanvas.Children.Add(lowerLeftVerticalWeld);

                lowerLeftHorizontalWeld.X1 = lowerLeftStiffener.PathPoints[0].X;
                lowerLeftHorizontalWeld.Y1 = lowerLeftStiffener.PathPoints[0].Y;
                lowerLeftHorizontalWeld.X2 = lowerLeftStiffener.PathPoints[4].X;
                lowerLeftHorizontalWeld.Y2 = lowerLeftStiffener.PathPoints[4].Y;
                lowerLeftHorizontalWeld.Stroke = System.Windows.Media.Brushes.Black;
                lowerLeftHorizontalWeld.StrokeThickness = data.WeldThickStiffHor * MillimetersPerMeter;
                lowerLeftHorizontalWeld.Tag = BraveRex.OldControls.ShapeNames.Weld;
                connectorsCanvas.Children.Add(lowerLeftHorizontalWeld);
            }

            if (upperRightStiffener != null)
            {
                lowerRightVerticalWeld.X1 = lowerRightStiffener.PathPoints[3].X;
                lowerRightVerticalWeld.Y1 = lowerRightStiffener.PathPoints[3].Y;
                lowerRightVerticalWeld.X2 = lowerRightStiffener.PathPoints[4].X;
                lowerRightVerticalWeld.Y2 = lowerRightStiffener.PathPoints[4].Y;
                lowerRightVerticalWeld.Stroke = System.Windows.Media.Brushes.Black;
                lowerRightVerticalWeld.StrokeThickness = data.WeldThickStiffVer * MillimetersPerMeter;
                lowerRightVerticalWeld.Tag = BraveRex.OldControls.ShapeNames.Weld;
                connectorsCanvas.Children.Add(lowerRightVerticalWeld);

                lowerRightHorizontalWeld.X1 = lowerRightStiffener.PathPoints[0].X;
                lowerRightHorizontalWeld.Y1 = lowerRightStiffener.PathPoints[0].Y;
                lowerRightHorizontalWeld.X2 = lowerRightStiffener.PathPoints[4].X;
                lowerRightHorizontalWeld.Y2 = lowerRightStiffener.PathPoints[4].Y;
                lowerRightHorizontalWeld.Stroke = System.Windows.Media.Brushes.Black;
                lowerRightHorizontalWeld.StrokeThickness = data.WeldThickStiffHor * MillimetersPerMeter;
                lowerRightHorizontalWeld.Tag = BraveRex.OldControls.ShapeNames.Weld;
                connectorsCanvas.Children.Add(lowerRightHorizontalWeld);
            }

            // The side-view bolt starts half a bolt circle diameter right of centre on the upper
            // plate's outer face. Its length of two plate thicknesses spans both plates.
            System.Windows.Point boltsOrigin = new System.Windows.Point(sideViewOrigin.X, sideViewOrigin.Y);
            boltsOrigin.X += data.BoltMapDiam * MillimetersPerMeter / 2.0;
            boltsOrigin.Y -= plate.Thickness * MillimetersPerMeter;
            // Each distance list holds a single entry equal to the bolt circle diameter.
            EC3.Draw.EC3Collection<double> horizontalDistances = new EC3.Draw.EC3Collection<double>();
            EC3.Draw.EC3Collection<double> verticalDistances = new EC3.Draw.EC3Collection<double>();
            horizontalDistances.Add(data.BoltMapDiam * MillimetersPerMeter);
            verticalDistances.Add(data.BoltMapDiam * MillimetersPerMeter);
            EC3.Draw.Boltmap bolts = new EC3.Draw.Boltmap(boltsOrigin, EC3.Draw.Boltmap.BoltmapType.IrregularMap, horizontalDistances, verticalDistances, data.Bolts.Diameter);
            bolts.HeadDiam = data.Bolts.HeadDiameter;
            bolts.HeadHeight = data.Bolts.HeadHeight;
            bolts.Length = plate.Thickness * MillimetersPerMeter * 2.0;
            bolts.View = EC3.Draw.Boltmap.ViewType.Top;
            bolts.StrockeThickness = strokeThickness;
            bolts.Angle = 90.0;
            bolts.Draw(connectorsCanvas);

            double plateLabelFactor = 0.6000000000000001;
            double planLabelFactor = 0.5454545454545454;
            // IsLowColumnLarge decides which side the plate label's text goes on and, further
            // down, whether the edge dimensions sit below or above.
            BraveRex.OldControls.Marks.Position side = data.IsLowColumnLarge ? BraveRex.OldControls.Marks.Position.Right : BraveRex.OldControls.Marks.Position.Left;
            // The label spans 0.6 plate width either side of the elevation centre on the upper
            // plate's outer face. Its text comes from the numbered lookup call.
            BraveRex.OldControls.Marks plateLabel = new BraveRex.OldControls.Marks(new System.Windows.Point(sideViewOrigin.X - plate.Width * MillimetersPerMeter * plateLabelFactor, sideViewOrigin.Y - plate.Thickness * MillimetersPerMeter), new System.Windows.Point(sideViewOrigin.X + plate.Width * MillimetersPerMeter * plateLabelFactor, sideViewOrigin.Y - plate.Thickness * MillimetersPerMeter), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14736), side);
            plateLabel.Draw(connectorsCanvas);

            BraveRex.OldControls.Marks planLabel = new BraveRex.OldControls.Marks(new System.Windows.Point(planViewOrigin.X, sideViewOrigin.Y - plate.Width * MillimetersPerMeter * planLabelFactor), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14742));
            planLabel.Draw(connectorsCanvas);

            EC3.Draw.Dimension.DimmLocation location = data.IsLowColumnLarge ? EC3.Draw.Dimension.DimmLocation.HorizontDown : EC3.Draw.Dimension.DimmLocation.HorizontUp;
            System.Windows.Point start = new System.Windows.Point(sideViewOrigin.X, sideViewOrigin.Y);
            System.Windows.Point end = new System.Windows.Point(sideViewOrigin.X, sideViewOrigin.Y);
            start.Y -= plate.Thickness * MillimetersPerMeter;
            // ep1 runs from the large column face to the bolt circle, and ep2 from the bolt circle
            // to the plate edge. Example: column 200, circle 300 and plate 400 give spans from
            // +100 to +150 and from +150 to +200, each 50.
            start.X += data.ColumnLarge.Height / 2.0 * MillimetersPerMeter;
            end.Y -= plate.Thickness * MillimetersPerMeter;
            end.X += data.BoltMapDiam * MillimetersPerMeter / 2.0;
            firstEdgeDimension = new EC3.Draw.Dimension(start, end, LargeOffset, EC3.Properties.Resources.All_ep1, location);
            firstEdgeDimension.TextScale = textScale;
            firstEdgeDimension.StrockeThickness = strokeThickness;
            firstEdgeDimension.TextBoxControl = EC3.App.CTubeEndplateConnectorsPage.txtep1;
            firstEdgeDimension.Draw(connectorsCanvas);

            start = new System.Windows.Point(end.X, end.Y);
            end = new System.Windows.Point(sideViewOrigin.X, sideViewOrigin.Y);
            end.Y -= plate.Thickness * MillimetersPerMeter;
            end.X += plate.Width * MillimetersPerMeter / 2.0;
            secondEdgeDimension = new EC3.Draw.Dimension(start, end, LargeOffset, EC3.Properties.Resources.All_ep2, location);
            secondEdgeDimension.TextScale = textScale;
            secondEdgeDimension.StrockeThickness = strokeThickness;
            secondEdgeDimension.TextBoxControl = EC3.App.CTubeEndplateConnectorsPage.txtep2;
            secondEdgeDimension.Draw(connectorsCanvas);

            start = new System.Windows.Point(planViewOrigin.X, planViewOrigin.Y);
            end = new System.Windows.Point(planViewOrigin.X, planViewOrigin.Y);
            // In plan, the weld mark points at the top of the large column, with its text half a
            // plate width up and to the right.
            start.Y -= data.ColumnLarge.Height * MillimetersPerMeter / 2.0;
            end.Y -= plate.Width * MillimetersPerMeter / 2.0;
            end.X += plate.Width * MillimetersPerMeter / 2.0;
            weldAnnotation = new BraveRex.OldControls.Marks(start, start, end, EC3.Properties.Resources.TubeSplice_a, true);
            weldAnnotation.TextBoxControl = EC3.App.CTubeEndplateConnectorsPage.txta;
            weldAnnotation.TextScale = textScale;
            weldAnnotation.StrockeThickness = strokeThickness;
            weldAnnotation.Draw(connectorsCanvas);

            // Shifts the end plate label 0.3 plate width left of the weld point, with its text one
            // plate width further left than the weld text.
            start.X = start.X - plate.Width * MillimetersPerMeter / 2.0 * plateLabelFactor;
            end.X = end.X - plate.Width * MillimetersPerMeter;
            BraveRex.OldControls.Marks endPlatesLabel = new BraveRex.OldControls.Marks(new System.Windows.Point(start.X, start.Y), new System.Windows.Point(end.X, end.Y), EC3.Properties.Resources.ApexGeom_Endplates);
            endPlatesLabel.Draw(connectorsCanvas);

            // The stiffener weld annotations need both upper stiffeners, so the method stops here
            // when either is absent.
            if (upperRightStiffener == null || upperLeftStiffener == null)
            {
                return;
            }

            // The vertical weld mark points at mid-height of each upper stiffener's PathPoints[3]
            // edge. Its text sits above the plate by the stiffener height plus half a plate
            // thickness.
            System.Windows.Point rightPoint = new System.Windows.Point(upperRightStiffener.PathPoints[3].X, upperRightStiffener.PathPoints[3].Y + upperRightStiffener.Height / 2.0);
            System.Windows.Point leftPoint = new System.Windows.Point(upperLeftStiffener.PathPoints[3].X, upperLeftStiffener.PathPoints[3].Y + upperLeftStiffener.Height / 2.0);
            System.Windows.Point textPoint = new System.Windows.Point(upperEndPlate.PathPoints[0].X, upperEndPlate.PathPoints[0].Y - upperRightStiffener.Height - upperEndPlate.Thick / 2.0);
            stiffenerVerticalWeldAnnotation = new BraveRex.OldControls.Marks(rightPoint, leftPoint, textPoint, EC3.Properties.Resources.ColBase_asv, false);
            stiffenerVerticalWeldAnnotation.TextBoxControl = EC3.App.CTubeEndplateConnectorsPage.txtasv;
            stiffenerVerticalWeldAnnotation.TextScale = textScale;

            // The horizontal weld mark uses the x of PathPoints[2] with the y of PathPoints[4];
            // its text is half a stiffener height lower than the vertical mark's.
            rightPoint = new System.Windows.Point(upperRightStiffener.PathPoints[2].X, upperRightStiffener.PathPoints[4].Y);
            leftPoint = new System.Windows.Point(upperLeftStiffener.PathPoints[2].X, upperLeftStiffener.PathPoints[4].Y);
            textPoint = new System.Windows.Point(upperEndPlate.PathPoints[0].X, upperEndPlate.PathPoints[0].Y - upperRightStiffener.Height / 2.0 - upperEndPlate.Thick / 2.0);
            stiffenerHorizontalWeldAnnotation = new BraveRex.OldControls.Marks(rightPoint, leftPoint, textPoint, EC3.Properties.Resources.ColBase_ash, false);
            stiffenerHorizontalWeldAnnotation.TextBoxControl = EC3.App.CTubeEndplateConnectorsPage.txtash;
            stiffenerHorizontalWeldAnnotation.TextScale = textScale;

            stiffenerVerticalWeldAnnotation.StrockeThickness = strokeThickness;
            stiffenerVerticalWeldAnnotation.Draw(connectorsCanvas);
            stiffenerHorizontalWeldAnnotation.StrockeThickness = strokeThickness;
            stiffenerHorizontalWeldAnnotation.Draw(connectorsCanvas);
        }

        /// <summary>
        /// Draws the plan and a three-times-scale stiffener profile with its dimensions. It reads
        /// upperEndPlate.Thick, so an elevation must already have been drawn; the preceding
        /// DrawForces call does this within Draw.
        /// </summary>
        private void DrawStiffeners()
        {
            stiffenersCanvas.Children.Clear();
            DrawSection(planViewOrigin, stiffenersCanvas, false);
            // Places the detail 100 from the left and three scaled plate thicknesses plus
            // LargeOffset above the canvas bottom.
            System.Windows.Point origin = new System.Windows.Point(100.0, stiffenersCanvas.Height - upperEndPlate.Thick * 3.0 - LargeOffset);
            // Scale 3 with directions (1,1) draws the stiffener growing right and upward; the
            // outline stays in stiffenerDetail for the dimensions below.
            CreateStiffener(origin, 3.0, 1, 1, data.ColumnLarge, ref stiffenerDetail, stiffenersCanvas, System.Windows.Media.Brushes.Black);

            stiffenerDetailProfile = new BraveRex.OldControls.Profile(new System.Windows.Point(origin.X, origin.Y + upperEndPlate.Thick * 3.0 / 2.0), BraveRex.OldControls.Profile.ProfileType.H_Shape, 40.0, upperEndPlate.Thick * 3.0, 5.0, 5.0);
            stiffenerDetailProfile.View = BraveRex.OldControls.Profile.ViewType.Top;
            // The gray profile's length covers three times E1+E2, plus 30.
            stiffenerDetailProfile.Length = (data.E1 + data.E2) * MillimetersPerMeter * 3.0 + 30.0;
            stiffenerDetailProfile.StrokeColor = System.Windows.Media.Brushes.Gray;
            stiffenerDetailProfile.ScaleTransOrigin = sideViewOrigin;
            stiffenerDetailProfile.StrockeThickness = stiffenersStrokeThickness;
            stiffenerDetailProfile.Draw(stiffenersCanvas);

            DrawPlanStiffeners(stiffenersCanvas);

            System.Windows.Point start = new System.Windows.Point(stiffenerDetail.PathPoints[2].X, stiffenerDetail.PathPoints[2].Y);
            System.Windows.Point end = new System.Windows.Point(stiffenerDetail.PathPoints[3].X, stiffenerDetail.PathPoints[3].Y);
            // Each cut dimension appears only for a nonzero value; the total height h is always
            // drawn.
            if (WebStiffeners.L1 != 0.0)
            {
                stiffenerL1Dimension = new EC3.Draw.Dimension(start, end, 20.0, EC3.Properties.Resources.ColBase_l1, EC3.Draw.Dimension.DimmLocation.HorizontUp);
                stiffenerL1Dimension.OffsetFromOrigin = 10.0;
                stiffenerL1Dimension.TextBoxControl = EC3.App.CTubeEndplateStiffenersPage.txtl1;
                stiffenerL1Dimension.ScaleTransOrigin = sideViewOrigin;
                stiffenerL1Dimension.TextScale = stiffenersTextScale;
                stiffenerL1Dimension.StrockeThickness = stiffenersStrokeThickness;
                stiffenerL1Dimension.Draw(stiffenersCanvas);
            }

            if (WebStiffeners.Es != 0.0)
            {
                start = new System.Windows.Point(origin.X, stiffenerDetail.PathPoints[0].Y);
                end = new System.Windows.Point(stiffenerDetail.PathPoints[1].X, stiffenerDetail.PathPoints[1].Y);
                stiffenerEsDimension = new EC3.Draw.Dimension(start, end, stiffenerDetail.Height + 20.0, EC3.Properties.Resources.ColBase_es, EC3.Draw.Dimension.DimmLocation.HorizontUp);
                // For a negative es the dimension endpoints are swapped, so it is drawn in the
                // reverse direction.
                if (WebStiffeners.Es < 0.0)
                {
                    stiffenerEsDimension = new EC3.Draw.Dimension(end, start, stiffenerDetail.Height + 20.0, EC3.Properties.Resources.ColBase_es, EC3.Draw.Dimension.DimmLocation.HorizontUp);
                }
                stiffenerEsDimension.OffsetFromOrigin = 20.0;
                stiffenerEsDimension.TextBoxControl = EC3.App.CTubeEndplateStiffenersPage.txtes;
                stiffenerEsDimension.ScaleTransOrigin = sideViewOrigin;
                stiffenerEsDimension.TextScale = stiffenersTextScale;
                stiffenerEsDimension.StrockeThickness = stiffenersStrokeThickness;
                stiffenerEsDimension.Draw(stiffenersCanvas);
            }

            if (WebStiffeners.H1 != 0.0)
            {
                start = new System.Windows.Point(origin.X, stiffenerDetail.PathPoints[0].Y);
                end = new System.Windows.Point(start.X, stiffenerDetail.PathPoints[1].Y);
                stiffenerH1Dimension = new EC3.Draw.Dimension(start, end, 30.0, EC3.Properties.Resources.ColBase_h1, EC3.Draw.Dimension.DimmLocation.VerticalLeft);
                stiffenerH1Dimension.OffsetFromOrigin = 10.0;
                stiffenerH1Dimension.TextBoxControl = EC3.App.CTubeEndplateStiffenersPage.txth1;
                stiffenerH1Dimension.ScaleTransOrigin = sideViewOrigin;
                stiffenerH1Dimension.TextScale = stiffenersTextScale;
                stiffenerH1Dimension.StrockeThickness = stiffenersStrokeThickness;
                stiffenerH1Dimension.Draw(stiffenersCanvas);
            }

            start = new System.Windows.Point(origin.X, stiffenerDetail.PathPoints[0].Y);
            end = new System.Windows.Point(stiffenerDetail.PathPoints[2].X, stiffenerDetail.PathPoints[2].Y);
            stiffenerHeightDimension = new EC3.Draw.Dimension(start, end, 60.0, EC3.Properties.Resources.ColBase_h, EC3.Draw.Dimension.DimmLocation.VerticalLeft);
            stiffenerHeightDimension.OffsetFromOrigin = 10.0;
            stiffenerHeightDimension.TextBoxControl = EC3.App.CTubeEndplateStiffenersPage.txth;
            stiffenerHeightDimension.ScaleTransOrigin = sideViewOrigin;
            stiffenerHeightDimension.TextScale = stiffenersTextScale;
            stiffenerHeightDimension.StrockeThickness = stiffenersStrokeThickness;
            stiffenerHeightDimension.Draw(stiffenersCanvas);
        }

        /// <summary>
        /// Draws the elevation 100 below the canvas centre, then the shear, axial and moment
        /// symbols above the upper plate, each bound to its force input box.
        /// </summary>
        private void DrawForces()
        {
            forcesCanvas.Children.Clear();
            System.Windows.Point origin = new System.Windows.Point(forcesCanvas.Width / 2.0, forcesCanvas.Height / 2.0 + 100.0);
            DrawElevation(new System.Windows.Point(origin.X, origin.Y), forcesCanvas);
            // The axial arrow starts above the upper plate's centre face by LargeOffset plus 40.
            // Shear sits 30 left and 30 below it, and the moment 30 left and LargeOffset above.
            System.Windows.Point forcesPoint = new System.Windows.Point(origin.X, origin.Y - data.EndPlate.Thickness / 2.0 * MillimetersPerMeter - LargeOffset - 20.0 - 20.0);

            BraveRex.OldControls.Forces shear = new BraveRex.OldControls.Forces(new System.Windows.Point(forcesPoint.X - 30.0, forcesPoint.Y + 30.0), BraveRex.OldControls.Forces.Direction.Right, BraveRex.OldControls.Forces.FType.LineForce, EC3.Properties.Resources.All_V);
            shear.TextBoxControl = EC3.App.CTubeEndplateForcesPage.txtBarV;
            shear.Draw(forcesCanvas);

            BraveRex.OldControls.Forces axial = new BraveRex.OldControls.Forces(new System.Windows.Point(forcesPoint.X, forcesPoint.Y), BraveRex.OldControls.Forces.Direction.Down, BraveRex.OldControls.Forces.FType.LineForce, EC3.Properties.Resources.All_N);
            axial.TextBoxControl = EC3.App.CTubeEndplateForcesPage.txtBarN;
            axial.Draw(forcesCanvas);

            BraveRex.OldControls.Forces moment = new BraveRex.OldControls.Forces(new System.Windows.Point(forcesPoint.X - 30.0, forcesPoint.Y - LargeOffset), BraveRex.OldControls.Forces.Direction.Right, BraveRex.OldControls.Forces.FType.Moment, EC3.Properties.Resources.All_M);
            moment.TextBoxControl = EC3.App.CTubeEndplateForcesPage.txtBarM;
            moment.Draw(forcesCanvas);
        }

        /// <summary>
        /// Builds a five-point stiffener outline from origin. directionX mirrors it horizontally,
        /// directionY flips it vertically, and scale enlarges it. Point 0 is the near bottom
        /// corner, point 1 sits h1 up on the near edge, point 2 is l1 short of the far top corner,
        /// point 3 is the far top corner, and point 4 is the far bottom corner.
        /// </summary>
        private void CreateStiffener(System.Windows.Point origin, double scale, int directionX, int directionY, EC3.Data.ProfileData column, ref EC3.Draw.Plate stiffener, System.Windows.Controls.Canvas canvas, System.Windows.Media.SolidColorBrush stroke)
        {
            EC3.Data.StiffenerCutData stiffeners = WebStiffeners;
            double height = stiffeners.Height * MillimetersPerMeter * scale * directionY;
            double cutHeight = stiffeners.H1 * MillimetersPerMeter * scale * directionY;
            double cutLength = stiffeners.L1 * MillimetersPerMeter * scale;
            double offset = stiffeners.Es * MillimetersPerMeter * scale;
            // Es both shifts the near edge inward and shortens the width, so the far edge stays at
            // half of (plate width minus column height) from origin. Example: plate 400, column
            // 200 and es 10 give a near edge at +10 and a far edge at +100, with width 90; l1 of
            // 20 leaves topWidth 70.
            double width = (data.EndPlate.Width * MillimetersPerMeter - column.Height * MillimetersPerMeter) / 2.0 * scale - offset;
            double topWidth = width - cutLength;
            // Direction signs are applied only after topWidth is derived, so the subtraction
            // always works on positive lengths.
            cutLength *= directionX;
            offset *= directionX;
            width *= directionX;
            topWidth *= directionX;

            System.Windows.Point start = new System.Windows.Point(origin.X + offset, origin.Y);
            stiffener = new EC3.Draw.Plate(start, height, width, stiffeners.Thickness, EC3.Draw.Plate.PlateType.FreeShape);
            stiffener.FreeShapePoints.Add(start);
            System.Windows.Point point = new System.Windows.Point(start.X, start.Y - cutHeight);
            stiffener.FreeShapePoints.Add(point);
            point = new System.Windows.Point(start.X, start.Y);
            point.X += topWidth;
            point.Y -= height;
            stiffener.FreeShapePoints.Add(point);
            point = new System.Windows.Point(stiffener.FreeShapePoints[2].X + cutLength, stiffener.FreeShapePoints[2].Y);
            stiffener.FreeShapePoints.Add(point);
            point = new System.Windows.Point(stiffener.FreeShapePoints[3].X, stiffener.FreeShapePoints[3].Y + height);
            stiffener.FreeShapePoints.Add(point);

            stiffener.StrokeColor = stroke;
            stiffener.ScaleTransOrigin = sideViewOrigin;
            stiffener.StrockeThickness = strokeThickness;
            stiffener.Draw(canvas);
        }

        /// <summary>
        /// Draws the plan stiffeners radially around the large column, starting at -90 plus one
        /// pitch. They reach outward by the same es-reduced projection CreateStiffener uses. It
        /// relies on largeColumnSection from an earlier DrawSection call, whose Height is already
        /// in canvas units.
        /// </summary>
        private void DrawPlanStiffeners(System.Windows.Controls.Canvas canvas)
        {
            double thickness = WebStiffeners.Thickness * MillimetersPerMeter;
            if (!WebStiffeners.IsPresent)
            {
                return;
            }

            double offset = (data.EndPlate.Width * MillimetersPerMeter - largeColumnSection.Height) / 2.0 - WebStiffeners.Es * MillimetersPerMeter;
            double angle = -90.0 + EC3.Data.Utils.ConvertAngle(2.0 * System.Math.PI / data.StiffenersNumber, true);
            EC3.Draw.Stiffener stiffener = new EC3.Draw.Stiffener(largeColumnSection.InsertionPoint, thickness, offset, WebStiffeners.Height * MillimetersPerMeter, angle, largeColumnSection.Height / 2.0, (int)data.StiffenersNumber);
            SetStiffenerStyle(stiffener, stiffenersStrokeThickness);
            stiffener.Draw(canvas);
        }

        private void SetStiffenerStyle(EC3.Draw.Stiffener stiffener, double thickness)
        {
            stiffener.FillColor = System.Windows.Media.Brushes.Black;
            stiffener.StrockeThickness = thickness;
        }

        /// <summary>
        /// Falls back to 1 when stiffeners are absent, so the bolt circle angle uses a full-turn
        /// pitch.
        /// </summary>
        private int GetStiffenersCount()
        {
            if (data.IsStiffenersPresent)
            {
                return (int)data.StiffenersNumber;
            }
            return 1;
        }

        /// <summary>
        /// Derives the four outer corners of the plate pair from upperEndPlate. It moves half a
        /// width left and half a thickness up, then adds a width to the right and two thicknesses
        /// down, and places a stiffener at each corner facing inward.
        /// </summary>
        private void DrawSideStiffeners(System.Windows.Controls.Canvas canvas)
        {
            System.Windows.Point upperLeft = new System.Windows.Point(upperEndPlate.PathPoints[0].X, upperEndPlate.PathPoints[0].Y);
            upperLeft.X -= upperEndPlate.Width / 2.0;
            upperLeft.Y -= upperEndPlate.Thick / 2.0;
            System.Windows.Point upperRight = new System.Windows.Point(upperLeft.X + upperEndPlate.Width, upperLeft.Y);
            System.Windows.Point lowerLeft = new System.Windows.Point(upperLeft.X, upperLeft.Y + upperEndPlate.Thick * 2.0);
            System.Windows.Point lowerRight = new System.Windows.Point(upperRight.X, upperRight.Y + upperEndPlate.Thick * 2.0);

            if (WebStiffeners.IsPresent)
            {
                CreateStiffener(upperLeft, 1.0, 1, 1, data.ColumnUp, ref upperLeftStiffener, canvas, System.Windows.Media.Brushes.Gray);
                CreateStiffener(upperRight, 1.0, -1, 1, data.ColumnUp, ref upperRightStiffener, canvas, System.Windows.Media.Brushes.Gray);
                // directionY of -1 makes the lower stiffeners extend downward, away from the lower
                // plate, and the right-hand ones use directionX -1 to extend leftward.
                CreateStiffener(lowerLeft, 1.0, 1, -1, data.ColumnLow, ref lowerLeftStiffener, canvas, System.Windows.Media.Brushes.Gray);
                CreateStiffener(lowerRight, 1.0, -1, -1, data.ColumnLow, ref lowerRightStiffener, canvas, System.Windows.Media.Brushes.Gray);
            }
            else
            {
                // Clearing the fields keeps outlines from an earlier Draw from being used for
                // welds and annotations when stiffeners are now absent.
                upperLeftStiffener = null;
                upperRightStiffener = null;
                lowerLeftStiffener = null;
                lowerRightStiffener = null;
            }
        }
    }
}
