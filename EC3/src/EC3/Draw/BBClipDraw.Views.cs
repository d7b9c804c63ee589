/*
 * Builds the side, geometry and connectors views of the beam-to-beam clip connection on WPF
 * canvases, turning every length from the data into drawing units with UnitScale. DrawSideView
 * draws the main beam in section, the coped secondary beam and the clip angle, plate or stiffener.
 * It also sets profile2, points4, plate4 and plate5, which the other two views read along with
 * points1. DrawGeometryView then places dimensions on the front canvas against those points.
 * DrawConnectorsView places the two bolt groups on the side canvas against the clip outline or the
 * plate corners, so each view calls DrawSideView first.
 */
using static EC3SC.Accessors.BBClipDrawingAccessors;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EC3.Data;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;

namespace EC3.Draw
{
    // The views of the clip angle drawing that its Draw calls and no piece holds, after the
    // connection's picture in the calculation note (BBClipImageGenerator): the side view with the
    // coped secondary beam, the geometry view with its dimensions and the connectors view with
    // the bolt groups.
    internal partial class BBClipDraw
    {
        /// <summary>
        /// The side view: the main beam in section, the secondary beam from the gap c with its
        /// copes cut out, and the clip angle, plate or stiffener that joins them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawSideView(Canvas canvas, bool enabled, SolidColorBrush brush, double offsetX, double offsetY, bool labels)
        {
            // The data set by Draw, which returns before any view is drawn when the data is null.
            BBClipData data = clipData;
            // Turns data lengths into drawing units, so a height of 0.3 becomes 300.
            double k = UnitScale;
            double mainHeight = data.BeamMain.Height * k, mainWidth = data.BeamMain.Width * k, mainWeb = data.BeamMain.WebThickness * k, mainFlange = data.BeamMain.FlangeThickness * k;
            double secondHeight = data.BeamSecond.Height * k;
            double clipHeight = data.ClipAngle.Height * k, clipWidth = data.ClipAngle.Width * k;
            Point mainPoint = new Point(origin.X + offsetX, origin.Y + offsetY);
            // The secondary beam's centre sits the gap c past the main web's face, with its top
            // level with the main beam's top. With main height 300, secondary height 200 and
            // mainPoint.Y 250, both tops are at 100 and the secondary centre is at 200.
            Point secondPoint = new Point(mainPoint.X + mainWeb / 2 + data.C * k, mainPoint.Y - mainHeight / 2 + secondHeight / 2);
            // The clip starts at the main web's face, Du below the main beam's top.
            Point clipPoint = new Point(mainPoint.X + mainWeb / 2, mainPoint.Y - mainHeight / 2 + data.Du * k);
            // By default the clip is turned 90 degrees and the outline is as wide as its longer
            // leg.
            double rotation = 90, clipShift = 0, clipOffset = Math.Max(clipWidth, clipHeight) / 2;
            // With the long leg on the main beam, the outline is as wide as the short leg, the
            // point moves down by the clip length L and the turn is -90. A 100 by 80 clip with L
            // of 0.2 gives clipOffset 40 and clipShift 200.
            if (data.LongLegTo == LongLeg.ToMain)
            {
                clipOffset = Math.Min(clipWidth, clipHeight) / 2;
                clipShift = data.L * k;
                rotation = -90;
            }
            // clipPoint ends half the outline width right of the web face, and L lower in the
            // long-leg-to-main case; the outline below subtracts both shifts again to find its top
            // web-side corner.
            clipPoint.Y += clipShift;
            clipPoint.X += clipOffset;

            // The main beam is drawn only when a section is selected; otherwise profile2 stays
            // null and DrawGeometryView later skips all its dimensions.
            profile2 = data.Beam1Section.Selected == null ? null : new Profile(mainPoint, data.Beam1Section.Selected.Type, mainHeight, mainWidth, mainWeb, mainFlange);
            if (profile2 != null)
            {
                profile2.StrokeColor = brush;
                profile2.IsSensitive = enabled;
                profile2.StrockeThickness = frontScale;
                profile2.Draw(canvas);
            }
            if (data.ToClipAngelPlate == ClipAngelPlateType.ToStiffener)
            {
                // The stiffener's top sits one main flange thickness below the main beam's top,
                // and its centre half its width past the web face.
                Point stiffenerPoint = new Point(mainPoint.X + mainWeb / 2 + data.Stiffener.Width * k / 2, mainPoint.Y - (mainHeight - data.Stiffener.Height * k) / 2 + mainFlange);
                plate4 = DrawSidePlate(canvas, brush, stiffenerPoint, data.Stiffener);
            }
            profile1 = data.Beam2Section.Selected == null ? null : new Profile(secondPoint, data.Beam2Section.Selected.Type, secondHeight, data.BeamSecond.Width * k, data.BeamSecond.WebThickness * k, data.BeamSecond.FlangeThickness * k);
            if (profile1 != null)
            {
                // The secondary beam is drawn from the side, running right for half the main width
                // plus 150 units; a main beam 150 wide gives 225.
                profile1.Length = mainWidth / 2 + 150;
                profile1.View = Profile.ViewType.Side;
                profile1.SideDirection = Profile.Direction.Right;
                profile1.StrokeColor = brush;
                profile1.IsSensitive = enabled;
                profile1.StrockeThickness = frontScale;
                profile1.Draw(canvas);
                if (labels)
                {
                    // The label's x is measured from origin plus half the main width plus 100, and
                    // its arrow runs from the inner face of the top flange to 40 units above the
                    // beam.
                    double labelX = origin.X + mainWidth / 2 + 100;
                    label2 = new BraveRex.OldControls.Marks(new Point(labelX, secondPoint.Y - (secondHeight - 2 * data.BeamSecond.FlangeThickness * k) / 2), new Point(labelX, secondPoint.Y - secondHeight / 2 - 40), (string)GetSecondaryBeamResource());
                    SetMarkTextBoxControl(label2, EC3.App.BBClipGeometryPage.cmbSectionSecondaryBeam);
                    DrawMark(label2, canvas);
                }
                // A null figure means there is no cope outline, and then neither the cut nor the
                // lines below are added.
                PathFigure notch = CreateNotchFigure(mainPoint, canvas);
                if (notch != null)
                {
                    PathGeometry cut = new PathGeometry();
                    cut.Figures.Add(notch);
                    SetProfileCutObject(profile1, cut);
                    // Joins consecutive points of points1 with lines; the segment from points1[2]
                    // to points1[3] is left out unless the gap c is zero.
                    for (int i = 0; i + 1 < points1.Count; i++)
                    {
                        if (i != 2 || data.C == 0)
                            canvas.Children.Add(Utils.AddLine(points1[i], points1[i + 1], frontScale, brush));
                    }
                }
            }
            // Emptied on every call, so no outline from an earlier Draw remains. In the plate and
            // stiffener cases it stays empty, and DrawConnectorsView checks the plate there
            // instead.
            points4.Clear();
            if (data.ToClipAngelPlate == ClipAngelPlateType.ToClipAngel)
            {
                // Without a selected clip section the profile is not drawn, but the outline below
                // is still recorded, so the bolts can still be placed.
                if (data.ClipSection.Selected != null)
                {
                    profile7 = new Profile(clipPoint, data.ClipSection.Selected.Type, clipHeight, clipWidth, data.ClipAngle.WebThickness * k, data.ClipAngle.FlangeThickness * k);
                    profile7.StrokeColor = brush;
                    profile7.Length = data.L * k;
                    // With the long leg on the main beam the clip is shown from the top, otherwise
                    // from the side.
                    profile7.View = data.LongLegTo == LongLeg.ToMain ? Profile.ViewType.Top : Profile.ViewType.Side;
                    profile7.SideDirection = Profile.Direction.Right;
                    profile7.RotationAngle = rotation;
                    profile7.StrockeThickness = frontScale;
                    profile7.IsEndGaped = false;
                    profile7.Draw(canvas);
                }
                // The clip's outline, clockwise from its upper web-side corner.
                Point corner = new Point(clipPoint.X - clipOffset, clipPoint.Y - clipShift);
                points4.Add(corner);
                corner.X += clipOffset * 2;
                points4.Add(corner);
                // The outline is L tall and twice clipOffset wide, so clipOffset 40 and L 0.2 give
                // corners 80 by 200 units apart.
                corner.Y += data.L * k;
                points4.Add(corner);
                corner.X -= clipOffset * 2;
                points4.Add(corner);
            }
            else if (data.ToClipAngelPlate == ClipAngelPlateType.ToPlate)
            {
                // The plate's top sits Du below the main beam's top, the same height as the clip,
                // and its centre is half the plate width past the web face.
                Point platePoint = new Point(mainPoint.X + mainWeb / 2 + data.Plate1.Width * k / 2, mainPoint.Y - (mainHeight - data.Plate1.Height * k) / 2 + data.Du * k);
                plate5 = DrawSidePlate(canvas, brush, platePoint, data.Plate1);
            }
        }

        /// <summary>
        /// Draws a rectangular plate in front view centred on center, with height, width and
        /// thickness scaled by UnitScale. The plate is marked not sensitive and is returned so the
        /// views can read its PathPoints.
        /// </summary>
        private Plate DrawSidePlate(Canvas canvas, SolidColorBrush brush, Point center, PlateData data)
        {
            Plate plate = new Plate(center, data.Height * UnitScale, data.Width * UnitScale, data.Thickness * UnitScale, Plate.PlateType.Rectangle);
            SetPlateView(plate, Plate.ViewType.Front);
            SetPlateStrokeColor(plate, brush);
            SetPlateSensitive(plate, false);
            SetPlateStrokeThickness(plate, frontScale);
            DrawPlate(plate, canvas);
            return plate;
        }

        /// <summary>
        /// The geometry view: the side view and the section, with the gap c, the copes (au, bu,
        /// al, bl) and the plate width ap tied to the fields of the geometry page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawGeometryView()
        {
            // Clearing first keeps repeated Draw calls from stacking shapes on the front canvas.
            ClearChildren(GetChildren(frontCanvas));
            // This view is drawn enabled and labelled, unlike the connectors view.
            DrawSideView(frontCanvas, true, Brushes.Black, 0, frontOffsetY, true);
            DrawSection(frontCanvas, Brushes.Black, 0, frontOffsetY);
            // The dimensions read points1[0] to points1[5] and profile2's first path point. With
            // no main section, or fewer than six cope points, the view keeps only the drawing.
            if (profile2 == null || points1.Count < 6)
            {
                return;
            }
            // plate4 holds the stiffener and plate5 the plate; in the clip case the plate is read
            // only for the ap dimension, which is then skipped.
            Plate plate = clipData.ToClipAngelPlate == ClipAngelPlateType.ToPlate ? plate5 : plate4;
            // The c dimension starts at the clip's top web-side corner, or at the plate's second
            // path point.
            Point anchor = clipData.ToClipAngelPlate == ClipAngelPlateType.ToClipAngel ? points4[0] : plate.PathPoints[1];
            // The upper dimensions sit 20 units above the main section's first path point.
            double top = profile2.PathPoints[0].Y - 20;
            // end lies the gap c to the right, so a c of 0.015 puts it 15 units from the anchor.
            Point end = new Point(anchor.X + clipData.C * UnitScale, anchor.Y);
            dimension1 = DrawGeometryDimension(anchor, end, new Point(anchor.X, top), (string)GetBBClipCText(), Dimension.DimmLocation.HorizontUp, null);
            dimension2 = DrawGeometryDimension(end, points1[0], new Point(end.X, top), (string)GetBBClipAuText(), Dimension.DimmLocation.HorizontUp, EC3.App.BBClipGeometryPage.txtau);
            // The al dimension runs from end, at the height of points1[3], to points1[5], and sits
            // 20 units below the main section.
            dimension3 = DrawGeometryDimension(new Point(end.X, points1[3].Y), points1[5], new Point(end.X, profile2.PathPoints[0].Y + profile2.Height + 20), (string)GetBBClipAlText(), Dimension.DimmLocation.HorizontDown, EC3.App.BBClipGeometryPage.txtal);
            // The bu and bl dimensions stand 30 units to the right of their points and use the
            // distance overload.
            dimension4 = DrawGeometryDimension(points1[0], points1[1], 30, (string)GetBBClipBuText(), Dimension.DimmLocation.VerticalRight, EC3.App.BBClipGeometryPage.txtbu);
            dimension5 = DrawGeometryDimension(points1[4], points1[5], 30, EC3.Properties.Resources.BBClip_bl, Dimension.DimmLocation.VerticalRight, EC3.App.BBClipGeometryPage.txtbl);
            if (clipData.ToClipAngelPlate != ClipAngelPlateType.ToClipAngel)
            {
                // The ap dimension spans the whole plate width, centred on the first path point's
                // x; a plate 100 wide spans 50 to either side.
                double half = plate.Width / 2;
                dimension6 = DrawGeometryDimension(new Point(plate.PathPoints[0].X - half, plate.PathPoints[0].Y), new Point(plate.PathPoints[0].X + half, plate.PathPoints[0].Y), new Point(plate.PathPoints[0].X - half, plate.PathPoints[0].Y), (string)GetAllApText(), Dimension.DimmLocation.HorizontUp, EC3.App.BBClipGeometryPage.txtap);
            }
        }

        /// <summary>
        /// Places a dimension at an explicit location point and sets its side after construction.
        /// </summary>
        private Dimension DrawGeometryDimension(Point start, Point end, Point location, string text, Dimension.DimmLocation side, Control control)
        {
            Dimension dimension = new Dimension(start, end, location, text);
            SetDimensionLocation1(dimension, side);
            return DrawDimension(dimension, control);
        }

        /// <summary>
        /// Places a dimension at a fixed distance from its points and passes the side to the
        /// constructor.
        /// </summary>
        private Dimension DrawGeometryDimension(Point start, Point end, double distance, string text, Dimension.DimmLocation side, Control control)
        {
            return DrawDimension(new Dimension(start, end, distance, text, side), control);
        }

        /// <summary>
        /// Sets the text scale and stroke thickness from frontScale and, when a control is given,
        /// links the dimension to that page field. It always draws on the front canvas and returns
        /// the dimension for the caller to keep.
        /// </summary>
        private Dimension DrawDimension(Dimension dimension, Control control)
        {
            SetDimensionTextScale(dimension, frontScale);
            SetDimensionStrokeThickness(dimension, frontScale);
            if (control != null)
            {
                SetDimensionTextBoxControl(dimension, control);
            }
            DrawDimensionOnCanvas(dimension, frontCanvas);
            return dimension;
        }

        /// <summary>
        /// The connectors view: the side view and the section with the bolt groups, those of the
        /// secondary beam on its web and those of the main beam on the clip's other leg.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawConnectorsView()
        {
            // Cleared first so repeated Draw calls do not stack shapes on the side canvas.
            ClearChildren(GetChildren(sideCanvas));
            // The side view is drawn disabled and without labels here.
            DrawSideView(sideCanvas, false, Brushes.Black, 0, sideOffsetY, false);
            DrawSection(sideCanvas, Brushes.Black, 0, sideOffsetY);
            Plate plate = clipData.ToClipAngelPlate == ClipAngelPlateType.ToPlate ? plate5 : plate4;
            // The clip case needs all four outline corners; the other cases need the stiffener or
            // plate.
            if (clipData.ToClipAngelPlate == ClipAngelPlateType.ToClipAngel ? points4.Count < 4 : plate == null)
            {
                return;
            }
            // upper is the top web-side corner and lower the opposite bottom corner, of either the
            // clip outline or the plate.
            Point upper = clipData.ToClipAngelPlate == ClipAngelPlateType.ToClipAngel ? points4[0] : plate.PathPoints[1];
            Point lower = clipData.ToClipAngelPlate == ClipAngelPlateType.ToClipAngel ? points4[2] : plate.PathPoints[3];
            // The first bolt of the secondary group sits the side distance left of the far edge
            // and the upper distance below the top, and the group grows leftwards (side -1).
            DrawBoltGroup(sideCanvas, clipData.BoltSecond, new Point(lower.X - GetBoltDistanceSide(clipData.BoltSecond) * UnitScale, upper.Y + GetBoltDistanceUpper(clipData.BoltSecond) * UnitScale), -1);
            // The main beam's bolts are measured from boltOrigin, set by CalculateLayout, and the
            // group grows rightwards (side 1).
            DrawBoltGroup(sideCanvas, clipData.BoltMain, new Point(boltOrigin.X - GetBoltDistanceSideRight(clipData.BoltMain) * UnitScale, upper.Y + GetBoltDistanceUpper(clipData.BoltMain) * UnitScale), 1);
        }

        /// <summary>
        /// Sums the scaled row and column spacings to get the group's extent, then centres an
        /// irregular bolt map on the first bolt shifted by half of it. Rows 0.07 and 0.07 give
        /// height 140, and one column of 0.05 gives width 50. With side -1 and the first bolt at
        /// (500, 120), the centre is (475, 190).
        /// </summary>
        private void DrawBoltGroup(Canvas canvas, BoltData bolts, Point firstBolt, int side)
        {
            EC3Collection<double> rows = new EC3Collection<double>();
            EC3Collection<double> columns = new EC3Collection<double>();
            double height = 0, width = 0;
            foreach (double space in bolts.ListSpaces)
            {
                rows.Add(space * UnitScale);
                height += space * UnitScale;
            }
            foreach (double space in bolts.ListSpacesColumn)
            {
                columns.Add(space * UnitScale);
                width += space * UnitScale;
            }
            // side flips only the horizontal shift; the vertical shift is always downward, and
            // empty spacing lists centre the map on the first bolt.
            Boltmap boltmap = new Boltmap(new Point(firstBolt.X + side * width / 2, firstBolt.Y + height / 2), Boltmap.BoltmapType.IrregularMap, rows, columns, GetBoltDiameter(bolts) * UnitScale);
            SetBoltmapStrokeThickness(boltmap, frontScale);
            DrawBoltmap(boltmap, canvas);
        }
    }
}
