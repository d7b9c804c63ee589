/*
 * Draws a rectangular tube endplate splice onto a WPF Canvas and returns it as image bytes.
 * GetImageByData first calls DrawView, which sizes the canvas and sets the shared centre points
 * and scale fields, then GeometryView1, which draws the front view, section view, bolts,
 * stiffeners, labels and dimensions. Drawing methods store their Plate and Profile objects in
 * fields that later steps read. So DrawSectionView must run before DrawBolts and DrawStiffeners,
 * and DrawFrontView before DrawFrontStiffeners. DrawStiffeners also writes the web stiffener
 * outlines back into the data object, and each dimension and some labels are linked to a control
 * on App.RTubeEndplateGeometryPage.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BraveRex.Data;
using EC3.Data;
using BraveRex.OldControls;

namespace EC3.Draw
{
    using TextLabel = BraveRex.OldControls.Marks;
    using TextLabelDirection = BraveRex.OldControls.Marks.Position;
    using LabelTexts = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG;

    /// <summary>
    /// Builds on ImageGeneratorBase, whose GetViewboxFromCanvas and SaveCanvasToByteArray turn the
    /// finished canvas into bytes; every drawing field below is overwritten on each GetImageByData
    /// call.
    /// </summary>
    public class RTubeEndplateImageGenerator : ImageGeneratorBase
    {
        /// <summary>
        /// zclip divides the canvas width and xclip the canvas height when DrawView derives text
        /// scale and stroke thickness.
        /// </summary>
        private const double zclip = 840;
        private const double xclip = 300;
        /// <summary>
        /// lgop multiplies every dimension read from the data to get canvas units, e.g. a plate
        /// width of 0.3 becomes 300.
        /// </summary>
        private const double lgop = 1000;
        /// <summary>
        /// tre is the left margin before the front view, WRP the right margin after the section
        /// view, and zops the gap between the two views.
        /// </summary>
        private const double tre = 100;
        private const double WRP = 100;
        private const double zops = 300;
        /// <summary>
        /// hBLT is the offset used for the wp and ep2 dimension lines; the other dimensions use 20
        /// or a computed offset.
        /// </summary>
        private const double hBLT = 50;

        /// <summary>
        /// Centre of the front view; set by DrawView and used as the origin for the front plates,
        /// the cut label, the ep2 and t dimensions and the front stiffener scale origin.
        /// </summary>
        private Point point1OffsetLocation;
        /// <summary>
        /// Centre of the section view, at the same height as point1OffsetLocation.
        /// </summary>
        private Point pointFlacheCenter;
        /// <summary>
        /// X of the section view centre; DrawView computes it before building pointFlacheCenter
        /// from it.
        /// </summary>
        private double flacheCenterColumnLocationX;
        /// <summary>
        /// textScale, strokeThickness, canvasScale and stiffenerStrokeThickness all get the same
        /// value from the formula in DrawView.
        /// </summary>
        private double textScale;
        private double strokeThickness;
        private double canvasScale;
        private double stiffenerStrokeThickness;

        #region Profile

        /// <summary>
        /// Set by DrawFrontView (up, low) and DrawSectionView (large, small); DrawStiffeners reads
        /// the large section profile's path point, Width and Height.
        /// </summary>
        private Profile profileColumnUp;
        private Profile profileColumnLow;
        private Profile profileColumnLargeSection;
        private Profile profileColumnSmallSection;

        #endregion

        #region Plate

        /// <summary>
        /// Set by the drawing methods; plateEndSection path points anchor the bolts and the hp, wp
        /// and ep1 dimensions, and plateEndUp anchors the front stiffeners.
        /// </summary>
        private Plate plateEndUp;
        private Plate plateEndLow;
        private Plate plateEndSection;
        private Plate plateTrapezTop;
        private Plate plateTrapezBottom;
        private Plate plateTrapezLeft;
        private Plate plateTrapezRight;
        private Plate plateStiffenerUpLeft;
        private Plate plateStiffenerUpRight;
        private Plate plateStiffenerLowLeft;
        private Plate plateStiffenerLowRight;

        #endregion

        #region Dimension

        /// <summary>
        /// Built in GeometryView1, each tied to the geometry page control for its value.
        /// </summary>
        private Dimension dimensionEp1Upper;
        private Dimension dimensionEp1Lower;
        private Dimension dimensionEp2Left;
        private Dimension dimensionEp2Right;
        private Dimension dimensionWp;
        private Dimension dimensionHp;
        private Dimension dimensionThicknessUp;
        private Dimension dimensionThicknessLow;

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawView(Canvas canvas, RTubeEndplateData rTubeEndplateData)
        {
          // Reserves two column lengths and two plate thicknesses plus 200; e.g. length 0.5 and
          // thickness 0.02 give 200 + 500 + 500 + 40 = 1240.
          double height = 200 + rTubeEndplateData.ColumnLarge.Length * lgop + rTubeEndplateData.ColumnLarge.Length * lgop + rTubeEndplateData.EndPlate.Thickness * lgop * 2;
          // The section view needs the full plate height, so the canvas takes whichever is larger;
          // a 0.4 plate height gives 600, so 1240 stays.
          double canvasHeight = Math.Max(height, rTubeEndplateData.EndPlate.Height * lgop + 200);
          canvas.Height = canvasHeight;

          double frontViewWidth = rTubeEndplateData.EndPlate.Width * lgop;
          double sectionViewWidth = rTubeEndplateData.EndPlate.Width * lgop;
          // Front view, gap and section view side by side plus margins; a plate width of 0.3 gives
          // 300 + 300 + 300 + 200 = 1100.
          double canvasWidth = frontViewWidth + zops + sectionViewWidth + 200;
          canvas.Width = canvasWidth;

          // With the numbers above the front view centre is 100 + 150 = 250, so the front view
          // spans 100 to 400.
          double frontViewCenterX = tre + frontViewWidth / 2;
          // Measured from the right edge: 1100 - (100 + 150) = 850, so the section view spans 700
          // to 1000, leaving the 300 gap after the front view.
          flacheCenterColumnLocationX = canvasWidth - (WRP + sectionViewWidth / 2);
          // Both views are centred vertically; a 1240 high canvas puts them at Y = 620.
          point1OffsetLocation = new Point(frontViewCenterX, canvasHeight / 2);
          pointFlacheCenter = new Point(flacheCenterColumnLocationX, canvasHeight / 2);

          // The larger of the two rounded ratios wins, e.g. max(round(1100 / 840, 2), round(1240 /
          // 300, 2)) = max(1.31, 4.13) = 4.13.
          textScale = Math.Max(Math.Round(canvasWidth / zclip, 2), Math.Round(canvasHeight / xclip, 2));
          strokeThickness = Math.Max(Math.Round(canvasWidth / zclip, 2), Math.Round(canvasHeight / xclip, 2));
          // canvas.Width and canvas.Height were just set to canvasWidth and canvasHeight, so this
          // matches the two lines above.
          canvasScale = Math.Max(Math.Round(canvas.Width / zclip, 2), Math.Round(canvas.Height / xclip, 2));
          stiffenerStrokeThickness = Math.Max(Math.Round(canvas.Width / zclip, 2), Math.Round(canvas.Height / xclip, 2));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override byte[] GetImageByData(BaseData data)
        {
          // Any other data type, or null, gives a null result instead of an image.
          RTubeEndplateData rTubeEndplateData = data as RTubeEndplateData;
          if (rTubeEndplateData == null)
            return null;

          Canvas canvas = new Canvas();
          // These starting sizes are replaced by DrawView.
          canvas.Width = 100;
          canvas.Height = 100;

          // DrawView must come first because it sets the canvas size, centre points and scales
          // that GeometryView1 and every draw helper read.
          DrawView(canvas, rTubeEndplateData);
          GeometryView1(canvas, rTubeEndplateData);

          // Measure and Arrange at the viewbox's own size give it a laid-out size before
          // SaveCanvasToByteArray captures it, since it is not hosted in a window.
          Viewbox viewbox = GetViewboxFromCanvas(canvas);
          Size size = new Size(viewbox.Width, viewbox.Height);
          viewbox.Measure(size);
          viewbox.Arrange(new Rect(size));
          return SaveCanvasToByteArray(viewbox);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GeometryView1(Canvas canvas, RTubeEndplateData rTubeEndplateData)
        {
          // Removes earlier children so repeated drawing on the same canvas does not stack shapes.
          canvas.Children.Clear();

          // The order matters: the section plate and large section profile must exist before
          // DrawBolts and DrawStiffeners read them, and plateEndUp before DrawFrontStiffeners.
          DrawFrontView(point1OffsetLocation, canvas, rTubeEndplateData);
          DrawSectionView(pointFlacheCenter, canvas, rTubeEndplateData, true);
          // Bolts are placed relative to the section plate's second path point, the same point
          // used for the upper ep1 dimension.
          DrawBolts(plateEndSection.PathPoints[1], canvas, rTubeEndplateData);
          DrawStiffeners(canvas, rTubeEndplateData);
          DrawFrontStiffeners(rTubeEndplateData, canvas, false);

          double labelScale = 0.8333333333333333;
          double titleScale = 0.5454545454545454;

          // The cut label direction follows IsLowColumnLarge, just as the ep2 dimensions below do.
          TextLabelDirection direction = rTubeEndplateData.IsLowColumnLarge ? TextLabelDirection.CenterDown : TextLabelDirection.CenterUp;
          // The cut line runs across the top face of the upper plate and sticks out past it; for
          // width 300 it spans 250 to each side of the centre while the plate half width is 150.
          TextLabel sectionCut = new TextLabel(
            new Point(point1OffsetLocation.X - rTubeEndplateData.EndPlate.Width * lgop * labelScale, point1OffsetLocation.Y - rTubeEndplateData.EndPlate.Thickness * lgop),
            new Point(point1OffsetLocation.X + rTubeEndplateData.EndPlate.Width * lgop * labelScale, point1OffsetLocation.Y - rTubeEndplateData.EndPlate.Thickness * lgop),
            LabelTexts.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14880), direction);
          sectionCut.Draw(canvas);

          // The title sits over the section view's X, raised by the plate height times titleScale,
          // e.g. 400 * 0.5454 ≈ 218 above the centre, just beyond the plate's half height of 200.
          TextLabel sectionTitle = new TextLabel(
            new Point(pointFlacheCenter.X, point1OffsetLocation.Y - rTubeEndplateData.EndPlate.Height * lgop * titleScale),
            LabelTexts.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14886));
          sectionTitle.Draw(canvas);

          dimensionHp = new Dimension(plateEndSection.PathPoints[2], plateEndSection.PathPoints[3], 20, EC3.Properties.Resources.All_hp, Dimension.DimmLocation.VerticalRight);
          dimensionHp.TextScale = textScale;
          dimensionHp.StrockeThickness = strokeThickness;
          dimensionHp.TextBoxControl = App.RTubeEndplateGeometryPage.txthp;
          dimensionHp.Draw(canvas);

          // wp spans path points 4 and 3 with the larger hBLT offset below the plate.
          dimensionWp = new Dimension(plateEndSection.PathPoints[4], plateEndSection.PathPoints[3], hBLT, EC3.Properties.Resources.All_wp, Dimension.DimmLocation.HorizontDown);
          dimensionWp.TextScale = textScale;
          dimensionWp.StrockeThickness = strokeThickness;
          dimensionWp.TextBoxControl = App.RTubeEndplateGeometryPage.txtwp;
          dimensionWp.Draw(canvas);

          // Upper ep1 runs from path point 1 to a point E2 across and E1 down from it; the offset
          // E2 * lgop + 20 pushes its line past that horizontal distance, e.g. E2 0.05 gives 70.
          Point start = new Point(plateEndSection.PathPoints[1].X + rTubeEndplateData.E2 * lgop, plateEndSection.PathPoints[1].Y + rTubeEndplateData.E1 * lgop);
          Point end = new Point(plateEndSection.PathPoints[1].X, plateEndSection.PathPoints[1].Y);
          double offset = rTubeEndplateData.E2 * lgop + 20;
          dimensionEp1Upper = new Dimension(start, end, offset, EC3.Properties.Resources.All_ep1, Dimension.DimmLocation.VerticalLeft);
          dimensionEp1Upper.TextScale = textScale;
          dimensionEp1Upper.StrockeThickness = strokeThickness;
          dimensionEp1Upper.TextBoxControl = App.RTubeEndplateGeometryPage.txtep1;
          dimensionEp1Upper.Draw(canvas);

          // Lower ep1 mirrors the upper one from path point 4, going E2 across and E1 up, with a
          // plain 20 offset.
          start = new Point(plateEndSection.PathPoints[4].X, plateEndSection.PathPoints[4].Y);
          end = new Point(plateEndSection.PathPoints[4].X + rTubeEndplateData.E2 * lgop, plateEndSection.PathPoints[4].Y - rTubeEndplateData.E1 * lgop);
          dimensionEp1Lower = new Dimension(start, end, 20, EC3.Properties.Resources.All_ep1, Dimension.DimmLocation.VerticalLeft);
          dimensionEp1Lower.TextScale = textScale;
          dimensionEp1Lower.StrockeThickness = strokeThickness;
          dimensionEp1Lower.TextBoxControl = App.RTubeEndplateGeometryPage.txtep1;
          dimensionEp1Lower.Draw(canvas);

          // ep2 lines go below the front view when IsLowColumnLarge is set, otherwise above,
          // matching the cut label direction.
          Dimension.DimmLocation ep2Location = rTubeEndplateData.IsLowColumnLarge ? Dimension.DimmLocation.HorizontDown : Dimension.DimmLocation.HorizontUp;

          // Left ep2 covers the first E2 of the plate width at the upper plate's top face; width
          // 300 and E2 0.05 give X - 150 to X - 100.
          start = new Point(point1OffsetLocation.X - rTubeEndplateData.EndPlate.Width / 2 * lgop, point1OffsetLocation.Y - rTubeEndplateData.EndPlate.Thickness * lgop);
          end = new Point(point1OffsetLocation.X - (rTubeEndplateData.EndPlate.Width / 2 * lgop - rTubeEndplateData.E2 * lgop), point1OffsetLocation.Y - rTubeEndplateData.EndPlate.Thickness * lgop);
          dimensionEp2Left = new Dimension(start, end, hBLT, EC3.Properties.Resources.All_ep2, ep2Location);
          dimensionEp2Left.TextScale = textScale;
          dimensionEp2Left.StrockeThickness = strokeThickness;
          dimensionEp2Left.TextBoxControl = App.RTubeEndplateGeometryPage.txtep2;
          dimensionEp2Left.Draw(canvas);

          // Right ep2 is the mirror image, from X + 100 to X + 150 with the same numbers.
          start = new Point(point1OffsetLocation.X + (rTubeEndplateData.EndPlate.Width / 2 * lgop - rTubeEndplateData.E2 * lgop), point1OffsetLocation.Y - rTubeEndplateData.EndPlate.Thickness * lgop);
          end = new Point(point1OffsetLocation.X + rTubeEndplateData.EndPlate.Width / 2 * lgop, point1OffsetLocation.Y - rTubeEndplateData.EndPlate.Thickness * lgop);
          dimensionEp2Right = new Dimension(start, end, hBLT, EC3.Properties.Resources.All_ep2, ep2Location);
          dimensionEp2Right.TextScale = textScale;
          dimensionEp2Right.StrockeThickness = strokeThickness;
          dimensionEp2Right.TextBoxControl = App.RTubeEndplateGeometryPage.txtep2;
          dimensionEp2Right.Draw(canvas);

          // The upper plate spans Y - t to Y and the lower plate Y to Y + t at the right edge;
          // both t dimensions feed the same cmbt control.
          start = new Point(point1OffsetLocation.X + rTubeEndplateData.EndPlate.Width / 2 * lgop, point1OffsetLocation.Y - rTubeEndplateData.EndPlate.Thickness * lgop);
          end = new Point(point1OffsetLocation.X + rTubeEndplateData.EndPlate.Width / 2 * lgop, point1OffsetLocation.Y);
          dimensionThicknessUp = new Dimension(start, end, 20, EC3.Properties.Resources.All_t, Dimension.DimmLocation.VerticalRight);
          dimensionThicknessUp.TextScale = textScale;
          dimensionThicknessUp.StrockeThickness = strokeThickness;
          dimensionThicknessUp.TextBoxControl = App.RTubeEndplateGeometryPage.cmbt;
          dimensionThicknessUp.Draw(canvas);

          start = new Point(point1OffsetLocation.X + rTubeEndplateData.EndPlate.Width / 2 * lgop, point1OffsetLocation.Y);
          end = new Point(point1OffsetLocation.X + rTubeEndplateData.EndPlate.Width / 2 * lgop, point1OffsetLocation.Y + rTubeEndplateData.EndPlate.Thickness * lgop);
          dimensionThicknessLow = new Dimension(start, end, 20, EC3.Properties.Resources.All_t, Dimension.DimmLocation.VerticalRight);
          dimensionThicknessLow.TextScale = textScale;
          dimensionThicknessLow.StrockeThickness = strokeThickness;
          dimensionThicknessLow.TextBoxControl = App.RTubeEndplateGeometryPage.cmbt;
          dimensionThicknessLow.Draw(canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawFrontView(Point origin, Canvas canvas, RTubeEndplateData rTubeEndplateData)
        {
          // The upper endplate's centre sits half a thickness above the front view centre, so its
          // bottom face lies on the centre line.
          Point location = new Point(origin.X, origin.Y - rTubeEndplateData.EndPlate.Thickness / 2 * lgop);
          plateEndUp = new Plate(location, rTubeEndplateData.EndPlate.Height * lgop, rTubeEndplateData.EndPlate.Width * lgop, rTubeEndplateData.EndPlate.Thickness * lgop, Plate.PlateType.Rectangle);
          plateEndUp.View = Plate.ViewType.Top;
          plateEndUp.StrockeThickness = strokeThickness;
          plateEndUp.RotationAngle = 90;
          plateEndUp.Draw(canvas);

          // Moves to the upper plate's top face (origin.Y - t), where the upper column starts.
          location.Y -= rTubeEndplateData.EndPlate.Thickness / 2 * lgop;
          // Web and flange thicknesses are scaled like the outer sizes; ColumnRotated switches
          // between top and side view of the tube.
          profileColumnUp = new Profile(location, Profile.ProfileType.D_Shape, rTubeEndplateData.ColumnUp.Height * lgop, rTubeEndplateData.ColumnUp.Width * lgop, rTubeEndplateData.ColumnUp.WebThickness * lgop, rTubeEndplateData.ColumnUp.FlangeThickness * lgop);
          profileColumnUp.View = rTubeEndplateData.ColumnRotated ? Profile.ViewType.Top : Profile.ViewType.Side;
          profileColumnUp.SideDirection = Profile.Direction.Right;
          // Uses ColumnLarge.Length, the same length DrawView reserved for each column in the
          // canvas height.
          profileColumnUp.Length = rTubeEndplateData.ColumnLarge.Length * lgop;
          // The upper column uses -90 and the lower one 90, so the two columns point away from
          // each other on either side of the plates.
          profileColumnUp.RotationAngle = -90;
          profileColumnUp.StrockeThickness = strokeThickness;
          profileColumnUp.Draw(canvas);

          // The lower plate's centre is half a thickness below the centre line, so the two plates
          // touch at origin.Y.
          location = new Point(origin.X, origin.Y + rTubeEndplateData.EndPlate.Thickness / 2 * lgop);
          plateEndLow = new Plate(location, rTubeEndplateData.EndPlate.Height * lgop, rTubeEndplateData.EndPlate.Width * lgop, rTubeEndplateData.EndPlate.Thickness * lgop, Plate.PlateType.Rectangle);
          plateEndLow.View = Plate.ViewType.Top;
          plateEndLow.StrockeThickness = strokeThickness;
          plateEndLow.RotationAngle = 90;
          plateEndLow.Draw(canvas);

          // Moves to the lower plate's bottom face, where the lower column starts.
          location.Y += rTubeEndplateData.EndPlate.Thickness / 2 * lgop;
          profileColumnLow = new Profile(location, Profile.ProfileType.D_Shape, rTubeEndplateData.ColumnLow.Height * lgop, rTubeEndplateData.ColumnLow.Width * lgop, rTubeEndplateData.ColumnLow.WebThickness * lgop, rTubeEndplateData.ColumnLow.FlangeThickness * lgop);
          profileColumnLow.View = rTubeEndplateData.ColumnRotated ? Profile.ViewType.Top : Profile.ViewType.Side;
          profileColumnLow.SideDirection = Profile.Direction.Right;
          profileColumnLow.Length = rTubeEndplateData.ColumnLarge.Length * lgop;
          profileColumnLow.RotationAngle = 90;
          profileColumnLow.StrockeThickness = strokeThickness;
          profileColumnLow.Draw(canvas);

          double labelScale = 0.8333333333333333;

          // Leader runs from near the column end at one column length out to a point 1.1 lengths
          // out; width 0.2 and length 0.5 give (X - 83.3, Y - 500) to (X - 166.7, Y - 550).
          TextLabel labelColumnUp = new TextLabel(
            new Point(origin.X - rTubeEndplateData.ColumnUp.Width * lgop / 2 * labelScale, origin.Y - rTubeEndplateData.ColumnLarge.Length * lgop),
            new Point(origin.X - rTubeEndplateData.ColumnUp.Width * lgop * labelScale, origin.Y - rTubeEndplateData.ColumnLarge.Length * lgop * 1.1),
            EC3.Properties.Resources.TubeSplice_ProfUp);
          // Ties the label to the upper section combo box; the lower label below uses the mirrored
          // Y and the lower combo box.
          labelColumnUp.TextBoxControl = App.RTubeEndplateGeometryPage.cmbSectionBeamUp;
          labelColumnUp.Draw(canvas);

          TextLabel labelColumnLow = new TextLabel(
            new Point(origin.X - rTubeEndplateData.ColumnLow.Width * lgop / 2 * labelScale, origin.Y + rTubeEndplateData.ColumnLarge.Length * lgop),
            new Point(origin.X - rTubeEndplateData.ColumnLow.Width * lgop * labelScale, origin.Y + rTubeEndplateData.ColumnLarge.Length * lgop * 1.1),
            EC3.Properties.Resources.TubeSplice_ProfLow);
          labelColumnLow.TextBoxControl = App.RTubeEndplateGeometryPage.cmbSectionBeamLow;
          labelColumnLow.Draw(canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawSectionView(Point origin, Canvas canvas, RTubeEndplateData rTubeEndplateData, bool drawSmallColumn = true)
        {
          // The section plate is drawn in front view centred on origin, and both tube sections
          // share this centre.
          Point location = new Point(origin.X, origin.Y);
          plateEndSection = new Plate(location, rTubeEndplateData.EndPlate.Height * lgop, rTubeEndplateData.EndPlate.Width * lgop, rTubeEndplateData.EndPlate.Thickness * lgop, Plate.PlateType.Rectangle);
          plateEndSection.View = Plate.ViewType.Front;
          plateEndSection.StrockeThickness = strokeThickness;
          plateEndSection.Draw(canvas);

          // The only caller passes true, so the hidden small column outline is always drawn here.
          if (drawSmallColumn)
          {
            profileColumnSmallSection = new Profile(location, Profile.ProfileType.D_Shape, rTubeEndplateData.ColumnSmall.Height * lgop, rTubeEndplateData.ColumnSmall.Width * lgop, rTubeEndplateData.ColumnSmall.WebThickness * lgop, rTubeEndplateData.ColumnSmall.FlangeThickness * lgop);
            profileColumnSmallSection.View = Profile.ViewType.Section;
            profileColumnSmallSection.SideDirection = Profile.Direction.Right;
            profileColumnSmallSection.Length = rTubeEndplateData.ColumnSmall.Length;
            profileColumnSmallSection.RotationAngle = rTubeEndplateData.ColumnRotated ? 90 : 0;
            profileColumnSmallSection.StrockeThickness = strokeThickness;
            // Tagging the small section as ShapeNames.HiddenShape marks it apart from the filled
            // large section.
            profileColumnSmallSection.Tag = ShapeNames.HiddenShape;
            profileColumnSmallSection.Draw(canvas);
          }

          // The large section is drawn after the small one and filled light gray, so it paints
          // over the small outline where they overlap.
          profileColumnLargeSection = new Profile(location, Profile.ProfileType.D_Shape, rTubeEndplateData.ColumnLarge.Height * lgop, rTubeEndplateData.ColumnLarge.Width * lgop, rTubeEndplateData.ColumnLarge.WebThickness * lgop, rTubeEndplateData.ColumnLarge.FlangeThickness * lgop);
          profileColumnLargeSection.View = Profile.ViewType.Section;
          profileColumnLargeSection.SideDirection = Profile.Direction.Right;
          profileColumnLargeSection.Length = rTubeEndplateData.ColumnLarge.Length;
          profileColumnLargeSection.RotationAngle = rTubeEndplateData.ColumnRotated ? 90 : 0;
          profileColumnLargeSection.StrockeThickness = strokeThickness;
          profileColumnLargeSection.FillColor = Brushes.LightGray;
          profileColumnLargeSection.Draw(canvas);

          double labelScale = 0.8333333333333333;
          // Horizontal leader from inside the plate's upper right quarter out past its right edge;
          // width 300 and height 400 give X + 125 to X + 250 at Y - 166.7.
          TextLabel labelEndplate = new TextLabel(
            new Point(origin.X + rTubeEndplateData.EndPlate.Width * lgop / 2 * labelScale, origin.Y - rTubeEndplateData.EndPlate.Height * lgop / 2 * labelScale),
            new Point(origin.X + rTubeEndplateData.EndPlate.Width * lgop * labelScale, origin.Y - rTubeEndplateData.EndPlate.Height * lgop / 2 * labelScale),
            EC3.Properties.Resources.ApexGeom_Endplates);
          labelEndplate.Draw(canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawBolts(Point origin, Canvas canvas, RTubeEndplateData rTubeEndplateData)
        {
          // Bolt positions are built from the section plate corner passed in, not from the plate
          // centre.
          BoltData bolts = rTubeEndplateData.Bolts;
          Point location = new Point(origin.X, origin.Y);
          EC3Collection<double> verticalSpaces = new EC3Collection<double>();
          EC3Collection<double> horizontalSpaces = new EC3Collection<double>();
          double boltWidth = bolts.Width * lgop;
          double totalSpace = 0;

          // Each vertical spacing is scaled and summed; an empty ListSpaces leaves totalSpace at 0
          // and no vertical spacings.
          for (int index = 0; index < bolts.ListSpaces.Count; index++)
          {
            verticalSpaces.Add(bolts.ListSpaces[index] * lgop);
            totalSpace += bolts.ListSpaces[index] * lgop;
          }

          // Only one horizontal spacing, the bolt width, is passed to the bolt map.
          horizontalSpaces.Add(bolts.Width * lgop);
          // Shifts to the centre of the bolt group; ListSpaces 0.06 and 0.08 with DistanceUpper
          // 0.05 give 60 + 80 = 140, so Y moves by 50 + 70 = 120.
          location.X += bolts.DistanceSide * lgop + boltWidth / 2;
          location.Y += bolts.DistanceUpper * lgop + totalSpace / 2;

          Boltmap boltmap = new Boltmap(location, Boltmap.BoltmapType.IrregularMap, verticalSpaces, horizontalSpaces, bolts.Diameter);
          boltmap.StrockeThickness = strokeThickness;
          boltmap.Draw(canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawStiffeners(Canvas canvas, RTubeEndplateData rTubeEndplateData)
        {
          // Replaces the data object's outline list on every call, so outlines never pile up
          // across images and the list stays empty without web stiffeners.
          rTubeEndplateData.stiffenersWeb = new EC3Collection<EC3Collection<Point>>();
          double stiffenerThickness = rTubeEndplateData.WebStiffeners.Thickness * lgop;
          // Needs profileColumnLargeSection from DrawSectionView; its first path point is the
          // centre for every stiffener here.
          Point center = profileColumnLargeSection.PathPoints[0];
          Point location;

          if (rTubeEndplateData.TrapezStiffeners.IsPresent)
          {
            double trapezThickness = stiffenerThickness;
            // Fills the band between the tube face and plate edge less Es; plate height 400, tube
            // 200, Es 0.01 give (400 - 200) / 2 - 10 = 90.
            double trapezHeight = (rTubeEndplateData.EndPlate.Height * lgop - rTubeEndplateData.ColumnLarge.Height * lgop) / 2 - rTubeEndplateData.WebStiffeners.Es * lgop;
            // Centre distance (200 + 90) / 2 = 145 places the plate from 100 to 190 from the
            // centre, touching the tube face and stopping 10 short of the plate edge.
            double trapezOffsetY = (rTubeEndplateData.ColumnLarge.Height * lgop + trapezHeight) / 2;

            location = new Point(center.X, center.Y - trapezOffsetY);
            plateTrapezTop = new Plate(location, rTubeEndplateData.WebStiffeners.Height * lgop, trapezHeight, trapezThickness, Plate.PlateType.Rectangle);
            plateTrapezTop.FillColor = Brushes.Black;
            plateTrapezTop.View = Plate.ViewType.Top;
            plateTrapezTop.ScaleTransOrigin = location;
            plateTrapezTop.StrockeThickness = stiffenerStrokeThickness;
            plateTrapezTop.Draw(canvas);

            location = new Point(center.X, center.Y + trapezOffsetY);
            plateTrapezBottom = new Plate(location, rTubeEndplateData.WebStiffeners.Height * lgop, trapezHeight, trapezThickness, Plate.PlateType.Rectangle);
            plateTrapezBottom.FillColor = Brushes.Black;
            plateTrapezBottom.View = Plate.ViewType.Top;
            plateTrapezBottom.ScaleTransOrigin = location;
            plateTrapezBottom.StrockeThickness = stiffenerStrokeThickness;
            plateTrapezBottom.Draw(canvas);

            // Same band rule along the width for the left and right stiffeners.
            double trapezWidth = (rTubeEndplateData.EndPlate.Width * lgop - rTubeEndplateData.ColumnLarge.Width * lgop) / 2 - rTubeEndplateData.WebStiffeners.Es * lgop;
            double trapezOffsetX = (rTubeEndplateData.ColumnLarge.Width * lgop + trapezWidth) / 2;

            location = new Point(center.X - trapezOffsetX, center.Y);
            // Thickness and width are swapped compared with the top and bottom plates, so the side
            // plates lie across the other axis.
            plateTrapezLeft = new Plate(location, rTubeEndplateData.WebStiffeners.Height * lgop, trapezThickness, trapezWidth, Plate.PlateType.Rectangle);
            plateTrapezLeft.FillColor = Brushes.Black;
            plateTrapezLeft.View = Plate.ViewType.Top;
            plateTrapezLeft.ScaleTransOrigin = location;
            plateTrapezLeft.StrockeThickness = stiffenerStrokeThickness;
            plateTrapezLeft.Draw(canvas);

            location = new Point(center.X + trapezOffsetX, center.Y);
            plateTrapezRight = new Plate(location, rTubeEndplateData.WebStiffeners.Height * lgop, trapezThickness, trapezWidth, Plate.PlateType.Rectangle);
            plateTrapezRight.FillColor = Brushes.Black;
            plateTrapezRight.View = Plate.ViewType.Top;
            plateTrapezRight.ScaleTransOrigin = location;
            plateTrapezRight.StrockeThickness = stiffenerStrokeThickness;
            plateTrapezRight.Draw(canvas);
          }
          else
          {
            plateTrapezLeft = null;
            plateTrapezRight = null;
          }

          // Without web stiffeners only the trapezoid plates are drawn and stiffenersWeb stays
          // empty.
          if (!rTubeEndplateData.WebStiffeners.IsPresent)
            return;

          // Diagonal direction from the bolt edge distances; E1 equal to E2 gives 45 degrees, and
          // E1 of zero with positive E2 gives positive infinity, hence 90 degrees.
          double angle = Math.Atan(rTubeEndplateData.E2 / rTubeEndplateData.E1);
          // Half the thickness split into X and Y parts along a direction at right angles to the
          // stiffener axis, used to widen the centre line into a strip.
          double halfThicknessX = stiffenerThickness / 2 * Math.Cos(angle);
          double halfThicknessY = stiffenerThickness / 2 * Math.Sin(angle);
          // Diagonal from E2 and E1 less the Es gap; E1 = E2 = 0.05 and Es 0.01 give sqrt(2500 +
          // 2500) - 10 ≈ 60.7.
          double stiffenerLength = Math.Sqrt(Math.Pow(rTubeEndplateData.E2 * lgop, 2) + Math.Pow(rTubeEndplateData.E1 * lgop, 2)) - rTubeEndplateData.WebStiffeners.Es * lgop;
          // Half of the large section profile's Width and Height locate the tube corners where the
          // stiffeners start.
          double halfWidth = profileColumnLargeSection.Width / 2;
          double halfHeight = profileColumnLargeSection.Height / 2;
          double stiffenerHeight = rTubeEndplateData.WebStiffeners.Height * lgop;

          // Upper right corner, since canvas Y grows downward; the end moves by (sin, -cos) times
          // the length, up and to the right.
          Point corner = new Point(center.X + halfWidth, center.Y - halfHeight);
          Point end = new Point(center.X + halfWidth + stiffenerLength * Math.Sin(angle), center.Y - halfHeight - stiffenerLength * Math.Cos(angle));
          EC3Collection<Point> points = new EC3Collection<Point>();
          // Offsets of ±(cos, sin) are at right angles to the (sin, -cos) axis, giving corner, end
          // and the two opposite points of a strip one stiffener thick.
          points.Add(new Point(corner.X - halfThicknessX, corner.Y - halfThicknessY));
          points.Add(new Point(end.X - halfThicknessX, end.Y - halfThicknessY));
          points.Add(new Point(end.X + halfThicknessX, end.Y + halfThicknessY));
          points.Add(new Point(corner.X + halfThicknessX, corner.Y + halfThicknessY));
          // The outline is stored on the data object before drawing; the four outlines end up in
          // the order upper right, lower right, lower left, upper left.
          rTubeEndplateData.stiffenersWeb.Add(points);
          Plate stiffener = PathCreation(points, stiffenerHeight, stiffenerLength, stiffenerThickness, stiffenerStrokeThickness);
          stiffener.Draw(canvas);

          // Lower right corner with axis (sin, cos); the offset is switched to ±(cos, -sin) so it
          // stays at right angles to this axis.
          corner = new Point(center.X + halfWidth, center.Y + halfHeight);
          end = new Point(center.X + halfWidth + stiffenerLength * Math.Sin(angle), center.Y + halfHeight + stiffenerLength * Math.Cos(angle));
          points = new EC3Collection<Point>();
          points.Add(new Point(corner.X + halfThicknessX, corner.Y - halfThicknessY));
          points.Add(new Point(end.X + halfThicknessX, end.Y - halfThicknessY));
          points.Add(new Point(end.X - halfThicknessX, end.Y + halfThicknessY));
          points.Add(new Point(corner.X - halfThicknessX, corner.Y + halfThicknessY));
          rTubeEndplateData.stiffenersWeb.Add(points);
          stiffener = PathCreation(points, stiffenerHeight, stiffenerLength, stiffenerThickness, stiffenerStrokeThickness);
          stiffener.Draw(canvas);

          // Lower left corner with axis (-sin, cos), using ±(cos, sin) offsets again.
          corner = new Point(center.X - halfWidth, center.Y + halfHeight);
          end = new Point(center.X - halfWidth - stiffenerLength * Math.Sin(angle), center.Y + halfHeight + stiffenerLength * Math.Cos(angle));
          points = new EC3Collection<Point>();
          points.Add(new Point(corner.X - halfThicknessX, corner.Y - halfThicknessY));
          points.Add(new Point(end.X - halfThicknessX, end.Y - halfThicknessY));
          points.Add(new Point(end.X + halfThicknessX, end.Y + halfThicknessY));
          points.Add(new Point(corner.X + halfThicknessX, corner.Y + halfThicknessY));
          rTubeEndplateData.stiffenersWeb.Add(points);
          stiffener = PathCreation(points, stiffenerHeight, stiffenerLength, stiffenerThickness, stiffenerStrokeThickness);
          stiffener.Draw(canvas);

          // Upper left corner with axis (-sin, -cos) and ±(cos, -sin) offsets.
          corner = new Point(center.X - halfWidth, center.Y - halfHeight);
          end = new Point(center.X - halfWidth - stiffenerLength * Math.Sin(angle), center.Y - halfHeight - stiffenerLength * Math.Cos(angle));
          points = new EC3Collection<Point>();
          points.Add(new Point(corner.X + halfThicknessX, corner.Y - halfThicknessY));
          points.Add(new Point(end.X + halfThicknessX, end.Y - halfThicknessY));
          points.Add(new Point(end.X - halfThicknessX, end.Y + halfThicknessY));
          points.Add(new Point(corner.X - halfThicknessX, corner.Y + halfThicknessY));
          rTubeEndplateData.stiffenersWeb.Add(points);
          stiffener = PathCreation(points, stiffenerHeight, stiffenerLength, stiffenerThickness, stiffenerStrokeThickness);
          stiffener.Draw(canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Plate PathCreation(EC3Collection<Point> freeShapePoint, double width, double height,
          double thickness, double strockeThickness)
        {
          // Wraps a precomputed outline as a black free-shape plate anchored at its first point;
          // the caller draws it.
          Plate plate1 = new Plate(freeShapePoint[0], width, height, thickness,
            Plate.PlateType.FreeShape)
          {
            FillColor = Brushes.Black
          };
          plate1.View = Plate.ViewType.Front;
          plate1.StrockeThickness = strockeThickness;
          // The plate keeps the caller's collection, the same one DrawStiffeners has added to
          // stiffenersWeb.
          plate1.FreeShapePoints = freeShapePoint;
          return plate1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawFrontStiffener(RTubeEndplateData rTubeEndplateData, Point location, double scale,
          int directionX, int directionY, ProfileData profileData, ref Plate plate, Canvas canvas,
          SolidColorBrush strokeColor, bool isSectionalView)
        {
          // directionY sets the sign of both heights, so +1 builds the outline upward on screen
          // and -1 downward; every caller passes scale 1.
          double plateHeight = rTubeEndplateData.WebStiffeners.Height * lgop * scale * directionY;
          double cutHeight = rTubeEndplateData.WebStiffeners.H1 * lgop * scale * directionY;
          double cutLength = rTubeEndplateData.WebStiffeners.L1 * lgop * scale;
          double gap = rTubeEndplateData.WebStiffeners.Es * lgop * scale;
          // isSectionalView chooses height or width; the only caller passes false, so widths are
          // used.
          double profileSize = isSectionalView ? profileData.Height : profileData.Width;
          double plateSize = isSectionalView ? rTubeEndplateData.EndPlate.Height : rTubeEndplateData.EndPlate.Width;
          // Band between the column face and plate edge less the gap; plate 300, column 200, Es
          // 0.01 give 50 - 10 = 40, and L1 0.02 leaves innerLength 20.
          double length = (plateSize * lgop - profileSize * lgop) / 2 * scale - gap;
          double innerLength = length - cutLength;

          // Only horizontal distances take directionX, so -1 mirrors the outline to grow leftward
          // from a right hand corner.
          cutLength *= directionX;
          gap *= directionX;
          length *= directionX;
          innerLength *= directionX;

          // Starting at location.X + gap, the points are start, start raised by H1, then a point
          // innerLength across at full height, cutLength further, and back down to the start's Y.
          Point start = new Point(location.X + gap, location.Y);
          plate = new Plate(start, plateHeight, length, rTubeEndplateData.WebStiffeners.Thickness, Plate.PlateType.FreeShape);
          plate.FreeShapePoints.Add(start);

          Point point = new Point(start.X, start.Y - cutHeight);
          plate.FreeShapePoints.Add(point);

          point = new Point(start.X, start.Y);
          point.X += innerLength;
          point.Y -= plateHeight;
          plate.FreeShapePoints.Add(point);

          // With the numbers above and corner x0 the X values run x0 + 10, x0 + 10, x0 + 30, x0 +
          // 50, x0 + 50, ending at gap + length from the corner.
          point = new Point(plate.FreeShapePoints[2].X + cutLength, plate.FreeShapePoints[2].Y);
          plate.FreeShapePoints.Add(point);

          point = new Point(plate.FreeShapePoints[3].X, plate.FreeShapePoints[3].Y + plateHeight);
          plate.FreeShapePoints.Add(point);

          plate.StrokeColor = strokeColor;
          // Scaling centres on the front view centre rather than on the plate itself.
          plate.ScaleTransOrigin = point1OffsetLocation;
          plate.StrockeThickness = strokeThickness;
          plate.Draw(canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawFrontStiffeners(RTubeEndplateData rTubeEndplateData, Canvas canvas, bool isSectionalView)
        {
          // Starts from plateEndUp's first path point shifted left by half its Width and up by
          // half its Thick to get the upper corners.
          Point upLeft = new Point(plateEndUp.PathPoints[0].X, plateEndUp.PathPoints[0].Y);
          upLeft.X -= plateEndUp.Width / 2;
          upLeft.Y -= plateEndUp.Thick / 2;
          Point upRight = new Point(upLeft.X + plateEndUp.Width, upLeft.Y);
          // The lower corners sit two plate thicknesses below the upper ones, across both stacked
          // endplates.
          Point lowLeft = new Point(upLeft.X, upLeft.Y + plateEndUp.Thick * 2);
          Point lowRight = new Point(upRight.X, upRight.Y + plateEndUp.Thick * 2);

          // Either stiffener type triggers all four front outlines; otherwise the fields are
          // nulled so plates from an earlier image are not kept.
          if (rTubeEndplateData.TrapezStiffeners.IsPresent || rTubeEndplateData.WebStiffeners.IsPresent)
          {
            // Left corners use directionX 1 and right corners -1, upper ones directionY 1 with
            // ColumnUp and lower ones -1 with ColumnLow, and each result goes into its field
            // through ref.
            DrawFrontStiffener(rTubeEndplateData, upLeft, 1, 1, 1, rTubeEndplateData.ColumnUp, ref plateStiffenerUpLeft, canvas, Brushes.Gray, isSectionalView);
            DrawFrontStiffener(rTubeEndplateData, upRight, 1, -1, 1, rTubeEndplateData.ColumnUp, ref plateStiffenerUpRight, canvas, Brushes.Gray, isSectionalView);
            DrawFrontStiffener(rTubeEndplateData, lowLeft, 1, 1, -1, rTubeEndplateData.ColumnLow, ref plateStiffenerLowLeft, canvas, Brushes.Gray, isSectionalView);
            DrawFrontStiffener(rTubeEndplateData, lowRight, 1, -1, -1, rTubeEndplateData.ColumnLow, ref plateStiffenerLowRight, canvas, Brushes.Gray, isSectionalView);
          }
          else
          {
            plateStiffenerUpLeft = null;
            plateStiffenerUpRight = null;
            plateStiffenerLowLeft = null;
            plateStiffenerLowRight = null;
          }
        }
    }
}
