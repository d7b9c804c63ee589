/*
 * Draws a splice between two H-shaped beam profiles onto an off-screen WPF canvas and returns it
 * as an image byte array. GetImageByData creates the canvas and calls InitCanvas, which sizes it
 * and sets the shared layout fields (SRF, P, PH, plateExtent, textScale, strokeThickness). It then
 * calls DrawSplice, which runs DrawFrontView, DrawTopView and DrawBolts in that order and adds the
 * dimension lines last. Plates are kept in fields because the later steps place bolts and
 * dimensions from their PathPoints. The flange plates, their bolts and their dimensions are drawn
 * only when IsFlangeSlices is true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BraveRex.OldControls;

namespace EC3.Draw {
    /// <summary>
    /// Class SpliceImageGenerator.
    /// </summary>
    public class SpliceImageGenerator : ImageGeneratorBase {

        /// <summary>
        /// Reference canvas size. InitCanvas divides the real canvas width and height by _width and
        /// _height to get the text and stroke scale.
        /// </summary>
        readonly double _width = 840;
        readonly double _height = 360;

        /// <summary>
        /// Centre of the first view. InitCanvas sets it, Center returns a copy of it, and
        /// DrawFrontView places both beams and the web plate relative to it.
        /// </summary>
        System.Windows.Point P;
        /// <summary>
        /// Centre of the second view, set by InitCanvas to the right of the first view's region.
        /// DrawTopView places everything it draws relative to this point.
        /// </summary>
        System.Windows.Point PH;
        /// <summary>
        /// Scratch point that each drawing step resets from P, PH or Center and then shifts. It
        /// carries nothing from one step to the next.
        /// </summary>
        System.Windows.Point P0_L;
        /// <summary>
        /// Factor applied to every input length before it is drawn: 1000 drawing units to the
        /// metre, which InitCanvas lowers to 10 when the canvas would be too large.
        /// </summary>
        double SRF = 1000;
        /// <summary>
        /// Font scale passed to every Dimension. It is recomputed on each InitCanvas run from the
        /// canvas size, so it tracks the current SRF.
        /// </summary>
        double textScale;
        double strokeThickness;
        /// <summary>
        /// Set by InitCanvas to plateExtent + 130. It only feeds P.X, which sits a further 30 +
        /// A*SRF/2 to the right.
        /// </summary>
        double QH;
        /// <summary>
        /// Half-width set aside on each side for the first view, less A*SRF/2. Beam lengths, cut
        /// rectangles and the vertical dimension offsets are all derived from it.
        /// </summary>
        double plateExtent;
        double canvasWidth;
        double canvasHeight;

        /**梁*/
        Profile rightBeam;
        /// <summary>
        /// Beam and plate objects from the current drawing. DrawBolts and DrawSplice read the
        /// plates' PathPoints, so these fields must be filled before those methods run.
        /// </summary>
        Profile leftBeam;
        Profile rightBeamTop;
        Profile leftBeamTop;
        /**板*/
        Plate webSplicePlate;
        Plate topFlangePlate;
        Plate upperFlangePlate;
        Plate lowerFlangePlate;
        /**尺寸*/
        Dimension dimA;
        Dimension lsw;
        Dimension eswhLeft;
        Dimension eswhRight;
        Dimension hsw;
        Dimension eswu;
        Dimension eswl;
        Dimension dimAFlange;
        Dimension lsf;
        Dimension esf2Left;
        Dimension esf2Right;
        Dimension hsf;
        Dimension esf1Upper;
        Dimension esf1Lower;
        /**螺孔**/
        Boltmap webBoltsLeft;
        Boltmap webBoltsRight;
        Boltmap upperFlangeBoltsLeft;
        Boltmap lowerFlangeBoltsLeft;
        Boltmap upperFlangeBoltsRight;
        Boltmap lowerFlangeBoltsRight;
        Boltmap topFlangeBoltsLeft;
        Boltmap topFlangeBoltsRight;

        /// <summary>
        /// Returns P as a fresh value, so callers can shift the result freely while P stays
        /// unchanged.
        /// </summary>
        private System.Windows.Point Center {
            get { return new System.Windows.Point(P.X, P.Y); }
        }

        /// <summary>
        /// Sizes the canvas to fit both views and sets P, PH, plateExtent, QH, textScale and
        /// strokeThickness. It must run before any drawing step because they all read these fields.
        /// Sizes are input lengths times SRF plus fixed margins in drawing units.
        /// </summary>
        private void InitCanvas(Canvas cv, EC3.Data.SpliceData currSpiData) {
            EC3.Data.ProfileData beam = currSpiData.Beams;
            EC3.Data.PlateData flange = currSpiData.SplicesFlange;
            EC3.Data.PlateData web = currSpiData.SplicesWeb;

            // Height worked example with SRF 1000: flange thickness 0.01, beam height 0.3, web
            // plate height 0.2, Eswl 0.04, web plate thickness 0.01 and web thickness 0.007 give
            // 20 + 300 + 160 + 40 + 20 + 7 = 547.
            double height = 0d;
            if (currSpiData.IsFlangeSlices) {
                height += 2d * flange.Thickness * SRF;
            }
            // The taller of the beam and the web plate decides the height, so a web plate deeper
            // than the beam still fits.
            height += Math.Max(beam.Height, web.Height) * SRF;
            height += 160d;
            // Space below the drawing for the dimension rows that DrawSplice offsets by Eswl and
            // plate thicknesses.
            height += currSpiData.Eswl * SRF + 2d * web.Thickness * SRF + beam.WebThickness * SRF;
            canvasHeight = height;
            cv.Height = canvasHeight;

            double width = 0d;
            if (currSpiData.IsFlangeSlices) {
                // The widest of flange plate width, web plate width and beam height is used. For
                // example, max(0.5, 0.3, 0.3) * 1000 / 2 + 30 gives 280.
                plateExtent = Math.Max(Math.Max(flange.Width, web.Width), beam.Height) * SRF / 2d + 30d;
            }
            else {
                plateExtent = Math.Max(web.Width, beam.Height) * SRF / 2d + 30d;
            }
            // Takes away half of A*SRF, which the next two lines add back as the full A*SRF. For
            // example, 280 - 5 gives a plateExtent of 275 when A is 0.01.
            plateExtent -= currSpiData.A * SRF / 2d;
            width += 2d * plateExtent;
            width += currSpiData.A * SRF;
            width += 200d;
            // Room for the second view's left half, which is the larger of its left beam stub and
            // half the flange plate, plus a 30 gap.
            width += Math.Max(30d + currSpiData.A * SRF / 2d, flange.Width * SRF / 2d) + 30d;
            width += Math.Max(beam.Height * SRF, 200d);
            // topViewX marks the left edge of the second view's centre region. PH is placed 30 to
            // the right of it.
            double topViewX = width;
            width += Math.Max(30d + currSpiData.A * SRF / 2d, flange.Width * SRF / 2d);
            // Width worked example, continuing with A = 0.01, flange width 0.5 and beam height
            // 0.3: 550 + 10 + 200 + 280 + 300 gives topViewX 1340. Adding 250 and 270 gives a
            // canvas width of 1860.
            width += 270d;
            canvasWidth = width;
            cv.Width = canvasWidth;

            // With plateExtent 275 and A 0.01, QH is 405 and P is (440, canvasHeight / 2). Both
            // views share the same vertical centre line.
            QH = plateExtent + 130d;
            P = new System.Windows.Point(QH + 30d + currSpiData.A * SRF / 2d, canvasHeight / 2d);
            PH = new System.Windows.Point(topViewX + 30d, canvasHeight / 2d);
            // Takes the larger of the two size ratios, each rounded to two places. For example, a
            // 1860 × 547 canvas gives max(2.21, 1.52) = 2.21. strokeThickness on the next line
            // uses the same formula, so lines and text grow together.
            textScale = Math.Max(Math.Round(canvasWidth / _width, 2), Math.Round(canvasHeight / _height, 2));
            strokeThickness = Math.Max(Math.Round(canvasWidth / _width, 2), Math.Round(canvasHeight / _height, 2));

            // Above 30000 units on either side, the canvas is rebuilt with every input length
            // multiplied by 10, once. All sizes and centres are computed again from the start.
            if (Math.Max(cv.Width, cv.Height) > 30000d && SRF != 10d) {
                SRF = 10d;
                InitCanvas(cv, currSpiData);
            }
        }

        /// <summary>
        /// Draws the first view: a dashed line at beam-top level, two side-view beams on either
        /// side of P set A*SRF apart, the optional upper and lower flange plates, the web plate and
        /// three labels. It reads P, plateExtent, SRF and strokeThickness, so InitCanvas must have
        /// run first.
        /// </summary>
        private void DrawFrontView(Canvas cv, EC3.Data.SpliceData currSpiData, SolidColorBrush brush) {
            EC3.Data.ProfileData beam = currSpiData.Beams;
            EC3.Data.PlateData flange = currSpiData.SplicesFlange;
            EC3.Data.PlateData web = currSpiData.SplicesWeb;

            P0_L = new System.Windows.Point(P.X, P.Y);
            // The dashed line runs at Y = P.Y - beam.Height*SRF/2 and reaches 5 units beyond each
            // beam's far end on both sides.
            DashedLine axis = new DashedLine(
                new System.Windows.Point(P0_L.X - (plateExtent + 100d + currSpiData.A * SRF / 2d) - 5d, P0_L.Y - beam.Height * SRF / 2d),
                new System.Windows.Point(P0_L.X + (plateExtent + 100d + currSpiData.A * SRF / 2d) + 5d, P0_L.Y - beam.Height * SRF / 2d));
            cv.Children.Add(axis);

            // P0_L is reset from Center before each part, so the shifts made for one part never
            // carry into the next.
            P0_L = Center;
            P0_L.X -= currSpiData.A * SRF / 2d;
            leftBeam = new Profile(P0_L, Profile.ProfileType.H_Shape, beam.Height * SRF, beam.Width * SRF, beam.WebThickness * SRF, beam.FlangeThickness * SRF);
            leftBeam.View = Profile.ViewType.Side;
            leftBeam.SideDirection = Profile.Direction.Left;
            leftBeam.StrokeColor = brush;
            leftBeam.IsSensitive = false;
            // Each beam is drawn plateExtent + 100 long, leaving room in the margin reserved by
            // InitCanvas.
            leftBeam.Length = plateExtent + 100d;
            leftBeam.StrockeThickness = strokeThickness;
            leftBeam.Draw(cv);
            // With plateExtent 275 and P.X 440, the left beam spans about x 60 to 435. This
            // rectangle covers x 0 to 455, which is the beam plus 20 past its inner end.
            RectangleGeometry cut = new RectangleGeometry(new Rect(0d, -1000d, plateExtent + 180d, 3000d), 0d, 0d);
            leftBeam.CutObject = cut;

            P0_L = Center;
            P0_L.X += currSpiData.A * SRF / 2d;
            rightBeam = new Profile(P0_L, Profile.ProfileType.H_Shape, beam.Height * SRF, beam.Width * SRF, beam.WebThickness * SRF, beam.FlangeThickness * SRF);
            rightBeam.View = Profile.ViewType.Side;
            rightBeam.SideDirection = Profile.Direction.Right;
            rightBeam.StrokeColor = brush;
            rightBeam.IsSensitive = false;
            rightBeam.Length = plateExtent + 100d;
            rightBeam.StrockeThickness = strokeThickness;
            rightBeam.Draw(cv);
            System.Windows.Point center = Center;
            // The rectangle starts at the right beam's inner end, P.X + A*SRF/2, and runs
            // plateExtent + 120 wide. That is 20 past the beam's far end.
            cut = new RectangleGeometry(new Rect(center.X + currSpiData.A * SRF / 2d, -1000d, plateExtent + 120d, 3000d), 0d, 0d);
            rightBeam.CutObject = cut;

            if (currSpiData.IsFlangeSlices) {
                P0_L = Center;
                // The upper plate centre sits half a plate thickness above the beam's top face.
                // The lower plate mirrors this below the bottom face.
                P0_L.Y -= beam.Height * SRF / 2d + flange.Thickness * SRF / 2d;
                upperFlangePlate = new Plate(P0_L, flange.Height * SRF, flange.Thickness * SRF, flange.Width * SRF, Plate.PlateType.Rectangle);
                upperFlangePlate.View = Plate.ViewType.Top;
                upperFlangePlate.StrokeColor = brush;
                upperFlangePlate.IsSensitive = false;
                upperFlangePlate.StrockeThickness = strokeThickness;
                upperFlangePlate.Draw(cv);

                P0_L = Center;
                P0_L.Y += beam.Height * SRF / 2d + flange.Thickness * SRF / 2d;
                lowerFlangePlate = new Plate(P0_L, flange.Height * SRF, flange.Thickness * SRF, flange.Width * SRF, Plate.PlateType.Rectangle);
                lowerFlangePlate.View = Plate.ViewType.Top;
                lowerFlangePlate.StrokeColor = brush;
                lowerFlangePlate.IsSensitive = false;
                lowerFlangePlate.StrockeThickness = strokeThickness;
                lowerFlangePlate.Draw(cv);
            }
            else {
                // Null when there are no flange slices. DrawBolts returns before touching these
                // plates in that case.
                upperFlangePlate = null;
                lowerFlangePlate = null;
            }

            P0_L = Center;
            // Moves the web plate centre down by (Eswu - Eswl)*SRF, since WPF Y grows downward.
            // For example, Eswu 0.06 and Eswl 0.04 move it 20 units down, and equal values keep it
            // centred on P.
            P0_L.Y += (currSpiData.Eswu - currSpiData.Eswl) * SRF;
            // Width and thickness are passed in the opposite order from the flange plates, and the
            // plate uses the Front view.
            webSplicePlate = new Plate(P0_L, web.Height * SRF, web.Width * SRF, web.Thickness * SRF, Plate.PlateType.Rectangle);
            webSplicePlate.View = Plate.ViewType.Front;
            webSplicePlate.StrokeColor = brush;
            webSplicePlate.IsSensitive = false;
            webSplicePlate.StrockeThickness = strokeThickness;
            webSplicePlate.Draw(cv);

            // Each label runs from just under the top flange, at beam.Height/2 - FlangeThickness
            // above P, up to 40 units above the beam top. The two beam labels sit plateExtent +
            // 100 left and right of P.
            Marks label = new Marks(
                new System.Windows.Point(P.X - (plateExtent + 100d), P.Y - (beam.Height - 2d * beam.FlangeThickness) * SRF / 2d),
                new System.Windows.Point(P.X - (plateExtent + 100d), P.Y - beam.Height * SRF / 2d - 40d),
                EC3.Properties.Resources.ApexGeom_Beam1);
            label.TextBoxControl = App.SpliceGeometryPage.cmbSectionBeam;
            label.Draw(cv);

            label = new Marks(
                new System.Windows.Point(P.X + (plateExtent + 100d), P.Y - (beam.Height - 2d * beam.FlangeThickness) * SRF / 2d),
                new System.Windows.Point(P.X + (plateExtent + 100d), P.Y - beam.Height * SRF / 2d - 40d),
                EC3.Properties.Resources.ApexGeom_Beam2);
            label.TextBoxControl = App.SpliceGeometryPage.cmbSectionBeam;
            label.Draw(cv);

            // The web plate label is placed at x = P.X + (web.Width - A)*SRF/2. With web width 0.3
            // and A 0.01, that is 145 right of P.
            label = new Marks(
                new System.Windows.Point(P.X + (web.Width - currSpiData.A) / 2d * SRF, P.Y - (web.Height - 2d * web.Thickness) * SRF / 2d),
                new System.Windows.Point(P.X + (web.Width - currSpiData.A) / 2d * SRF, P.Y - beam.Height * SRF / 2d - 40d),
                EC3.Properties.Resources.Splice_WebSplices);
            label.TextBoxControl = App.SpliceGeometryPage.cmbMaterialsWS;
            label.Draw(cv);
        }

        /// <summary>
        /// Draws the second view around PH: a marker, two top-view beams on either side of PH set
        /// A*SRF apart, and the flange plate with its label when IsFlangeSlices is set. Only
        /// topFlangePlate from here is read later, by DrawBolts and DrawSplice.
        /// </summary>
        private void DrawTopView(Canvas cv, EC3.Data.SpliceData currSpiData, SolidColorBrush brush) {
            EC3.Data.ProfileData beam = currSpiData.Beams;
            EC3.Data.PlateData flange = currSpiData.SplicesFlange;

            P0_L = new System.Windows.Point(PH.X, PH.Y);
            Marks axis = new Marks(new System.Windows.Point(P0_L.X, P0_L.Y - beam.Height * SRF / 2d), "");
            axis.Draw(cv);

            // Stub length from half the flange plate width beyond the joint. For example, (0.5 -
            // 0.01) * 1000 / 2 + 30 is 275, so each beam is drawn 305 long.
            double length = (flange.Width - currSpiData.A) * SRF / 2d + 30d;

            P0_L = new System.Windows.Point(PH.X, PH.Y);
            P0_L.X -= currSpiData.A * SRF / 2d;
            leftBeamTop = new Profile(P0_L, Profile.ProfileType.H_Shape, beam.Height * SRF, beam.Width * SRF, beam.WebThickness * SRF, beam.FlangeThickness * SRF);
            leftBeamTop.View = Profile.ViewType.Top;
            leftBeamTop.SideDirection = Profile.Direction.Left;
            leftBeamTop.StrokeColor = brush;
            leftBeamTop.IsSensitive = false;
            leftBeamTop.Length = length + 30d;
            leftBeamTop.StrockeThickness = strokeThickness;
            leftBeamTop.Draw(cv);

            P0_L = new System.Windows.Point(PH.X, PH.Y);
            P0_L.X += currSpiData.A * SRF / 2d;
            rightBeamTop = new Profile(P0_L, Profile.ProfileType.H_Shape, beam.Height * SRF, beam.Width * SRF, beam.WebThickness * SRF, beam.FlangeThickness * SRF);
            rightBeamTop.View = Profile.ViewType.Top;
            rightBeamTop.SideDirection = Profile.Direction.Right;
            rightBeamTop.StrokeColor = brush;
            rightBeamTop.IsSensitive = false;
            rightBeamTop.Length = length + 30d;
            rightBeamTop.StrockeThickness = strokeThickness;
            rightBeamTop.Draw(cv);

            // With no flange slices the view shows only the beams. topFlangePlate is set to null
            // so that no plate from an earlier call stays in the field.
            if (!currSpiData.IsFlangeSlices) {
                topFlangePlate = null;
                return;
            }

            P0_L = new System.Windows.Point(PH.X, PH.Y);
            // The plate is centred on PH. Its sizes are passed in the order height, width,
            // thickness with the Front view, unlike the flange plates in the first view.
            topFlangePlate = new Plate(P0_L, flange.Height * SRF, flange.Width * SRF, flange.Thickness * SRF, Plate.PlateType.Rectangle);
            topFlangePlate.View = Plate.ViewType.Front;
            topFlangePlate.StrokeColor = brush;
            topFlangePlate.IsSensitive = false;
            topFlangePlate.StrockeThickness = strokeThickness;
            topFlangePlate.Draw(cv);

            // Label X is half of (flange.Width - A)*SRF right of PH. Its Y runs from just inside
            // the plate to 40 above beam-top level.
            Marks label = new Marks(
                new System.Windows.Point(P0_L.X + (flange.Width - currSpiData.A) / 2d * SRF, P0_L.Y - (flange.Height - 2d * flange.Thickness) * SRF / 2d),
                new System.Windows.Point(P0_L.X + (flange.Width - currSpiData.A) / 2d * SRF, P0_L.Y - beam.Height * SRF / 2d - 40d),
                EC3.Properties.Resources.Splice_FlangeSplices);
            label.TextBoxControl = App.SpliceGeometryPage.cmbMaterialsFS;
            label.Draw(cv);
        }

        /// <summary>
        /// Adds bolt groups on top of the plates already drawn. It uses the corners from
        /// webSplicePlate, upperFlangePlate, lowerFlangePlate and topFlangePlate, so it must follow
        /// DrawFrontView and DrawTopView. Each group is drawn only when its side's connection type
        /// is Bolted.
        /// </summary>
        private void DrawBolts(Canvas cv, EC3.Data.SpliceData currSpiData, SolidColorBrush brush) {
            EC3.Data.ProfileData beam = currSpiData.Beams;
            EC3.Data.PlateData flange = currSpiData.SplicesFlange;
            EC3.Data.PlateData web = currSpiData.SplicesWeb;
            EC3.Data.BoltData webBolt = currSpiData.BoltWeb;
            EC3.Data.BoltData flangeBolt = currSpiData.BoltFlange;
            EC3Collection<double> spaces;
            EC3Collection<double> columns;
            double sumSpaces;
            double sumColumns;
            System.Windows.Point origin;

            // Left web bolt group. Row and column spacings are scaled by SRF and summed to place
            // the group's origin.
            if (currSpiData.SplToWeb1 == EC3.Data.SpliceData.ConnectType.Bolted) {
                spaces = new EC3Collection<double>();
                columns = new EC3Collection<double>();
                sumSpaces = 0d;
                sumColumns = 0d;
                for (int i = 0; i < webBolt.ListSpaces.Count; i++) {
                    spaces.Add(webBolt.ListSpaces[i] * SRF);
                    sumSpaces += webBolt.ListSpaces[i] * SRF;
                }
                for (int i = 0; i < webBolt.ListSpacesColumn.Count; i++) {
                    columns.Add(webBolt.ListSpacesColumn[i] * SRF);
                    sumColumns += webBolt.ListSpacesColumn[i] * SRF;
                }
                // Origin worked example: ListSpaces [0.07, 0.07] gives a sumSpaces of 140. The
                // origin Y is then PathPoints[1].Y + DistanceUpper*SRF + 70, and X is offset the
                // same way by half of sumColumns.
                origin = new System.Windows.Point(
                    webSplicePlate.PathPoints[1].X + webBolt.DistanceSideRight * SRF + sumColumns / 2d,
                    webSplicePlate.PathPoints[1].Y + webBolt.DistanceUpper * SRF + sumSpaces / 2d);
                webBoltsLeft = new Boltmap(origin, Boltmap.BoltmapType.IrregularMap, spaces, columns, webBolt.Diameter);
                webBoltsLeft.HoleDiam = webBolt.Diameter;
                // The bolt length is two web plate thicknesses plus the beam web thickness.
                webBoltsLeft.Length = 2d * web.Thickness * SRF + beam.WebThickness * SRF;
                webBoltsLeft.View = Boltmap.ViewType.Front;
                webBoltsLeft.StrockeThickness = strokeThickness;
                webBoltsLeft.Draw(cv);
            }

            // Right web bolt group, mirrored from the plate's PathPoints[2] corner.
            if (currSpiData.SplToWeb2 == EC3.Data.SpliceData.ConnectType.Bolted) {
                spaces = new EC3Collection<double>();
                columns = new EC3Collection<double>();
                sumSpaces = 0d;
                sumColumns = 0d;
                for (int i = 0; i < webBolt.ListSpaces.Count; i++) {
                    spaces.Add(webBolt.ListSpaces[i] * SRF);
                    sumSpaces += webBolt.ListSpaces[i] * SRF;
                }
                for (int i = 0; i < webBolt.ListSpacesColumn.Count; i++) {
                    // Column spacings are negated so the group extends leftward from the
                    // right-hand corner. sumColumns stays positive and is subtracted from the
                    // origin X instead.
                    columns.Add(-webBolt.ListSpacesColumn[i] * SRF);
                    sumColumns += webBolt.ListSpacesColumn[i] * SRF;
                }
                origin = new System.Windows.Point(
                    webSplicePlate.PathPoints[2].X - webBolt.DistanceSideRight * SRF - sumColumns / 2d,
                    webSplicePlate.PathPoints[2].Y + webBolt.DistanceUpper * SRF + sumSpaces / 2d);
                webBoltsRight = new Boltmap(origin, Boltmap.BoltmapType.IrregularMap, spaces, columns, webBolt.Diameter);
                webBoltsRight.HoleDiam = webBolt.Diameter;
                webBoltsRight.Length = 2d * web.Thickness * SRF + beam.WebThickness * SRF;
                webBoltsRight.View = Boltmap.ViewType.Front;
                webBoltsRight.StrockeThickness = strokeThickness;
                webBoltsRight.Draw(cv);
            }

            // Flange bolts need the flange plates, which are null without flange slices.
            if (!currSpiData.IsFlangeSlices) {
                return;
            }

            // The left flange connection draws three groups: one under the upper plate, one over
            // the lower plate and one on the second-view plate.
            if (currSpiData.SplToFlange1 == EC3.Data.SpliceData.ConnectType.Bolted) {
                spaces = new EC3Collection<double>();
                columns = new EC3Collection<double>();
                sumColumns = 0d;
                for (int i = 0; i < flangeBolt.ListSpaces.Count; i++) {
                    spaces.Add(flangeBolt.ListSpaces[i] * SRF);
                }
                // Columns are added in reverse order here. The origin X then adds the full
                // sumColumns rather than half of it.
                for (int i = flangeBolt.ListSpacesColumn.Count - 1; i > -1; i--) {
                    columns.Add(flangeBolt.ListSpacesColumn[i] * SRF);
                    sumColumns += flangeBolt.ListSpacesColumn[i] * SRF;
                }
                // The upper group origin takes its Y straight from the plate corner, and the group
                // is turned 90 degrees as a Top view.
                origin = new System.Windows.Point(
                    upperFlangePlate.PathPoints[1].X + flangeBolt.DistanceSideRight * SRF + sumColumns,
                    upperFlangePlate.PathPoints[1].Y);
                upperFlangeBoltsLeft = new Boltmap(origin, Boltmap.BoltmapType.IrregularMap, spaces, columns, flangeBolt.Diameter);
                upperFlangeBoltsLeft.HoleDiam = flangeBolt.Diameter;
                upperFlangeBoltsLeft.HeadHeight = flangeBolt.HeadHeight;
                upperFlangeBoltsLeft.HeadDiam = flangeBolt.HeadDiameter;
                upperFlangeBoltsLeft.Length = flange.Thickness * SRF + beam.FlangeThickness * SRF;
                upperFlangeBoltsLeft.View = Boltmap.ViewType.Top;
                upperFlangeBoltsLeft.Angle = 90d;
                upperFlangeBoltsLeft.StrockeThickness = strokeThickness;
                upperFlangeBoltsLeft.Draw(cv);

                spaces = new EC3Collection<double>();
                columns = new EC3Collection<double>();
                sumColumns = 0d;
                for (int i = 0; i < flangeBolt.ListSpaces.Count; i++) {
                    spaces.Add(flangeBolt.ListSpaces[i] * SRF);
                }
                for (int i = flangeBolt.ListSpacesColumn.Count - 1; i > -1; i--) {
                    columns.Add(flangeBolt.ListSpacesColumn[i] * SRF);
                    sumColumns += flangeBolt.ListSpacesColumn[i] * SRF;
                }
                // The lower group origin is one beam flange thickness above the lower plate's
                // corner.
                origin = new System.Windows.Point(
                    lowerFlangePlate.PathPoints[1].X + flangeBolt.DistanceSideRight * SRF + sumColumns,
                    lowerFlangePlate.PathPoints[1].Y - beam.FlangeThickness * SRF);
                lowerFlangeBoltsLeft = new Boltmap(origin, Boltmap.BoltmapType.IrregularMap, spaces, columns, flangeBolt.Diameter);
                lowerFlangeBoltsLeft.HoleDiam = flangeBolt.Diameter;
                lowerFlangeBoltsLeft.HeadHeight = flangeBolt.HeadHeight;
                lowerFlangeBoltsLeft.HeadDiam = flangeBolt.HeadDiameter;
                lowerFlangeBoltsLeft.Length = flange.Thickness * SRF + beam.FlangeThickness * SRF;
                lowerFlangeBoltsLeft.View = Boltmap.ViewType.Top;
                lowerFlangeBoltsLeft.Angle = 90d;
                lowerFlangeBoltsLeft.StrockeThickness = strokeThickness;
                lowerFlangeBoltsLeft.Draw(cv);

                // The second-view group uses the same half-sum centring as the web groups, with
                // negated column spacings.
                spaces = new EC3Collection<double>();
                columns = new EC3Collection<double>();
                sumSpaces = 0d;
                sumColumns = 0d;
                for (int i = 0; i < flangeBolt.ListSpaces.Count; i++) {
                    spaces.Add(flangeBolt.ListSpaces[i] * SRF);
                    sumSpaces += flangeBolt.ListSpaces[i] * SRF;
                }
                for (int i = 0; i < flangeBolt.ListSpacesColumn.Count; i++) {
                    columns.Add(-flangeBolt.ListSpacesColumn[i] * SRF);
                    sumColumns += flangeBolt.ListSpacesColumn[i] * SRF;
                }
                // The origin is PathPoints[1] of topFlangePlate plus the edge distances and half
                // of each summed spacing.
                origin = new System.Windows.Point(
                    topFlangePlate.PathPoints[1].X + flangeBolt.DistanceSideRight * SRF + sumColumns / 2d,
                    topFlangePlate.PathPoints[1].Y + flangeBolt.DistanceUpper * SRF + sumSpaces / 2d);
                topFlangeBoltsLeft = new Boltmap(origin, Boltmap.BoltmapType.IrregularMap, spaces, columns, flangeBolt.Diameter);
                topFlangeBoltsLeft.HoleDiam = flangeBolt.Diameter;
                topFlangeBoltsLeft.Length = flange.Thickness * SRF + beam.FlangeThickness * SRF;
                topFlangeBoltsLeft.View = Boltmap.ViewType.Front;
                topFlangeBoltsLeft.StrockeThickness = strokeThickness;
                topFlangeBoltsLeft.Draw(cv);
            }

            // Right flange connection. Its first two groups are anchored at PathPoints[2], inset
            // only by DistanceSideRight, and their spacings are not summed.
            if (currSpiData.SplToFlange2 == EC3.Data.SpliceData.ConnectType.Bolted) {
                spaces = new EC3Collection<double>();
                columns = new EC3Collection<double>();
                for (int i = 0; i < flangeBolt.ListSpaces.Count; i++) {
                    spaces.Add(flangeBolt.ListSpaces[i] * SRF);
                }
                for (int i = 0; i < flangeBolt.ListSpacesColumn.Count; i++) {
                    columns.Add(flangeBolt.ListSpacesColumn[i] * SRF);
                }
                // Because no column sum is added, the origin sits right at the edge distance from
                // the right corner.
                origin = new System.Windows.Point(
                    upperFlangePlate.PathPoints[2].X - flangeBolt.DistanceSideRight * SRF,
                    upperFlangePlate.PathPoints[2].Y);
                upperFlangeBoltsRight = new Boltmap(origin, Boltmap.BoltmapType.IrregularMap, spaces, columns, flangeBolt.Diameter);
                upperFlangeBoltsRight.HoleDiam = flangeBolt.Diameter;
                upperFlangeBoltsRight.HeadHeight = flangeBolt.HeadHeight;
                upperFlangeBoltsRight.HeadDiam = flangeBolt.HeadDiameter;
                upperFlangeBoltsRight.Length = flange.Thickness * SRF + beam.FlangeThickness * SRF;
                upperFlangeBoltsRight.View = Boltmap.ViewType.Top;
                upperFlangeBoltsRight.Angle = 90d;
                upperFlangeBoltsRight.StrockeThickness = strokeThickness;
                upperFlangeBoltsRight.Draw(cv);

                spaces = new EC3Collection<double>();
                columns = new EC3Collection<double>();
                for (int i = 0; i < flangeBolt.ListSpaces.Count; i++) {
                    spaces.Add(flangeBolt.ListSpaces[i] * SRF);
                }
                for (int i = 0; i < flangeBolt.ListSpacesColumn.Count; i++) {
                    columns.Add(flangeBolt.ListSpacesColumn[i] * SRF);
                }
                origin = new System.Windows.Point(
                    lowerFlangePlate.PathPoints[2].X - flangeBolt.DistanceSideRight * SRF,
                    lowerFlangePlate.PathPoints[2].Y - beam.FlangeThickness * SRF);
                lowerFlangeBoltsRight = new Boltmap(origin, Boltmap.BoltmapType.IrregularMap, spaces, columns, flangeBolt.Diameter);
                lowerFlangeBoltsRight.HoleDiam = flangeBolt.Diameter;
                lowerFlangeBoltsRight.HeadHeight = flangeBolt.HeadHeight;
                lowerFlangeBoltsRight.HeadDiam = flangeBolt.HeadDiameter;
                lowerFlangeBoltsRight.Length = flange.Thickness * SRF + beam.FlangeThickness * SRF;
                lowerFlangeBoltsRight.View = Boltmap.ViewType.Top;
                lowerFlangeBoltsRight.Angle = 90d;
                lowerFlangeBoltsRight.StrockeThickness = strokeThickness;
                lowerFlangeBoltsRight.Draw(cv);

                // The second-view right group keeps positive columns and subtracts half of
                // sumColumns from the right corner's X.
                spaces = new EC3Collection<double>();
                columns = new EC3Collection<double>();
                sumSpaces = 0d;
                sumColumns = 0d;
                for (int i = 0; i < flangeBolt.ListSpaces.Count; i++) {
                    spaces.Add(flangeBolt.ListSpaces[i] * SRF);
                    sumSpaces += flangeBolt.ListSpaces[i] * SRF;
                }
                for (int i = 0; i < flangeBolt.ListSpacesColumn.Count; i++) {
                    columns.Add(flangeBolt.ListSpacesColumn[i] * SRF);
                    sumColumns += flangeBolt.ListSpacesColumn[i] * SRF;
                }
                origin = new System.Windows.Point(
                    topFlangePlate.PathPoints[2].X - flangeBolt.DistanceSideRight * SRF - sumColumns / 2d,
                    topFlangePlate.PathPoints[2].Y + flangeBolt.DistanceUpper * SRF + sumSpaces / 2d);
                topFlangeBoltsRight = new Boltmap(origin, Boltmap.BoltmapType.IrregularMap, spaces, columns, flangeBolt.Diameter);
                topFlangeBoltsRight.HoleDiam = flangeBolt.Diameter;
                topFlangeBoltsRight.Length = flange.Thickness * SRF + beam.FlangeThickness * SRF;
                topFlangeBoltsRight.View = Boltmap.ViewType.Front;
                topFlangeBoltsRight.StrockeThickness = strokeThickness;
                topFlangeBoltsRight.Draw(cv);
            }
        }

        /// <summary>
        /// Draws the whole splice, then adds dimension lines measured from the plates' PathPoints.
        /// As used here, points 1 and 2 are the upper edge corners, 4 and 3 are the lower edge
        /// corners, and 2 and 3 are on the right side.
        /// </summary>
        private void DrawSplice(Canvas cv, EC3.Data.SpliceData currSpiData) {
            EC3.Data.PlateData flange = currSpiData.SplicesFlange;
            EC3.Data.PlateData web = currSpiData.SplicesWeb;
            System.Windows.Point start;
            System.Windows.Point end;
            double offset;

            // The order is fixed: the views create webSplicePlate and topFlangePlate, which
            // DrawBolts and the dimensions below then read.
            DrawFrontView(cv, currSpiData, Brushes.Black);
            DrawTopView(cv, currSpiData, Brushes.Black);
            DrawBolts(cv, currSpiData, Brushes.Black);

            // The lower edge of the web plate, from point 4 to point 3, is dimensioned below the
            // plate.
            start = webSplicePlate.PathPoints[4];
            end = webSplicePlate.PathPoints[3];
            // Offset worked example: Eswl 0.04 and flange thickness 0.01 give 60 + 40 + 10 = 110.
            // The eswh dimensions use 20 in place of 60, putting them in a row 40 closer to the
            // plate.
            offset = 60d + currSpiData.Eswl * SRF;
            if (currSpiData.IsFlangeSlices) {
                offset += flange.Thickness * SRF;
            }
            lsw = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_lsw, Dimension.DimmLocation.HorizontDown);
            lsw.Location1 = Dimension.DimmLocation.HorizontDown;
            lsw.TextLocation = Dimension.Location.Down;
            lsw.TextScale = textScale;
            lsw.TextBoxControl = App.SpliceGeometryPage.txtWPWS;
            lsw.StrockeThickness = strokeThickness;
            lsw.Draw(cv);

            // Spans the upper edge inset by Eswh*SRF at each end. It is drawn above the plate and
            // offset by Eswu plus the flange thickness.
            start = new System.Windows.Point(webSplicePlate.PathPoints[1].X + currSpiData.Eswh * SRF, webSplicePlate.PathPoints[1].Y);
            end = new System.Windows.Point(webSplicePlate.PathPoints[2].X - currSpiData.Eswh * SRF, webSplicePlate.PathPoints[2].Y);
            offset = 20d + currSpiData.Eswu * SRF;
            if (currSpiData.IsFlangeSlices) {
                offset += flange.Thickness * SRF;
            }
            dimA = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_a, Dimension.DimmLocation.HorizontUp);
            dimA.Location1 = Dimension.DimmLocation.HorizontUp;
            dimA.TextScale = textScale;
            dimA.StrockeThickness = strokeThickness;
            dimA.TextBoxControl = App.SpliceGeometryPage.txtA;
            dimA.Draw(cv);

            start = webSplicePlate.PathPoints[4];
            end = new System.Windows.Point(webSplicePlate.PathPoints[4].X + currSpiData.Eswh * SRF, webSplicePlate.PathPoints[4].Y);
            offset = 20d + currSpiData.Eswl * SRF;
            if (currSpiData.IsFlangeSlices) {
                offset += flange.Thickness * SRF;
            }
            eswhLeft = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_eswh, Dimension.DimmLocation.HorizontDown);
            eswhLeft.Location1 = Dimension.DimmLocation.HorizontDown;
            eswhLeft.TextLocation = Dimension.Location.Down;
            eswhLeft.TextScale = textScale;
            eswhLeft.TextBoxControl = App.SpliceGeometryPage.txtESWH;
            eswhLeft.StrockeThickness = strokeThickness;
            eswhLeft.Draw(cv);

            start = new System.Windows.Point(webSplicePlate.PathPoints[3].X - currSpiData.Eswh * SRF, webSplicePlate.PathPoints[3].Y);
            end = webSplicePlate.PathPoints[3];
            offset = 20d + currSpiData.Eswl * SRF;
            if (currSpiData.IsFlangeSlices) {
                offset += flange.Thickness * SRF;
            }
            eswhRight = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_eswh, Dimension.DimmLocation.HorizontDown);
            eswhRight.Location1 = Dimension.DimmLocation.HorizontDown;
            eswhRight.TextLocation = Dimension.Location.Down;
            eswhRight.TextScale = textScale;
            eswhRight.TextBoxControl = App.SpliceGeometryPage.txtESWH;
            eswhRight.StrockeThickness = strokeThickness;
            eswhRight.Draw(cv);

            // Vertical dimensions on the web plate's right side. Their offset is plateExtent less
            // half of (web.Width + A)*SRF.
            start = webSplicePlate.PathPoints[2];
            end = webSplicePlate.PathPoints[3];
            // Offset worked example: plateExtent 275, web width 0.3 and A 0.01 give 275 - 155 + 40
            // = 160. eswu below uses +10 and so gets 130.
            offset = plateExtent - (web.Width + currSpiData.A) * SRF / 2d + 40d;
            hsw = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_hsw, Dimension.DimmLocation.VerticalRight);
            hsw.Location1 = Dimension.DimmLocation.VerticalRight;
            hsw.TextScale = textScale;
            hsw.TextBoxControl = App.SpliceGeometryPage.txtHPWS;
            hsw.StrockeThickness = strokeThickness;
            hsw.Draw(cv);

            // Start point shifted 30 right and Eswu*SRF above the upper right corner. eswl below
            // mirrors this from the lower right corner using Eswl.
            start = new System.Windows.Point(webSplicePlate.PathPoints[2].X + 30d, webSplicePlate.PathPoints[2].Y - currSpiData.Eswu * SRF);
            end = webSplicePlate.PathPoints[2];
            offset = plateExtent - (web.Width + currSpiData.A) * SRF / 2d + 10d;
            eswu = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_eswu, Dimension.DimmLocation.VerticalRight);
            eswu.Location1 = Dimension.DimmLocation.VerticalRight;
            eswu.TextScale = textScale;
            eswu.TextBoxControl = App.SpliceGeometryPage.txtESWU;
            eswu.StrockeThickness = strokeThickness;
            eswu.Draw(cv);

            start = webSplicePlate.PathPoints[3];
            end = new System.Windows.Point(webSplicePlate.PathPoints[3].X + 30d, webSplicePlate.PathPoints[3].Y + currSpiData.Eswl * SRF);
            offset = plateExtent - (web.Width + currSpiData.A) * SRF / 2d + 40d;
            eswl = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_eswl, Dimension.DimmLocation.VerticalRight);
            eswl.Location1 = Dimension.DimmLocation.VerticalRight;
            eswl.TextScale = textScale;
            eswl.TextBoxControl = App.SpliceGeometryPage.txtESWL;
            eswl.StrockeThickness = strokeThickness;
            eswl.Draw(cv);

            // Without flange slices, the flange dimension fields are set to null so that none from
            // an earlier call remain.
            if (!currSpiData.IsFlangeSlices) {
                dimAFlange = null;
                lsf = null;
                esf2Left = null;
                esf2Right = null;
                hsf = null;
                esf1Upper = null;
                esf1Lower = null;
                return;
            }

            // The flange plate dimensions repeat the web pattern on topFlangePlate. They use Esf1
            // for the vertical edge distance and Esf2 for the horizontal one, and the flange
            // thickness is always added to their offsets.
            start = topFlangePlate.PathPoints[4];
            end = topFlangePlate.PathPoints[3];
            offset = 60d + currSpiData.Esf1 * SRF;
            offset += flange.Thickness * SRF;
            lsf = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_lsf, Dimension.DimmLocation.HorizontDown);
            lsf.Location1 = Dimension.DimmLocation.HorizontDown;
            lsf.TextLocation = Dimension.Location.Down;
            lsf.TextScale = textScale;
            lsf.TextBoxControl = App.SpliceGeometryPage.txtWPFS;
            lsf.StrockeThickness = strokeThickness;
            lsf.Draw(cv);

            start = new System.Windows.Point(topFlangePlate.PathPoints[1].X + currSpiData.Esf2 * SRF, topFlangePlate.PathPoints[1].Y);
            end = new System.Windows.Point(topFlangePlate.PathPoints[2].X - currSpiData.Esf2 * SRF, topFlangePlate.PathPoints[2].Y);
            offset = 20d + currSpiData.Esf1 * SRF;
            dimAFlange = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_a, Dimension.DimmLocation.HorizontUp);
            dimAFlange.Location1 = Dimension.DimmLocation.HorizontUp;
            dimAFlange.TextScale = textScale;
            dimAFlange.TextBoxControl = App.SpliceGeometryPage.txtA;
            dimAFlange.StrockeThickness = strokeThickness;
            dimAFlange.Draw(cv);

            start = topFlangePlate.PathPoints[4];
            end = new System.Windows.Point(topFlangePlate.PathPoints[4].X + currSpiData.Esf2 * SRF, topFlangePlate.PathPoints[4].Y);
            offset = 20d + currSpiData.Esf1 * SRF;
            esf2Left = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_esf2, Dimension.DimmLocation.HorizontDown);
            esf2Left.Location1 = Dimension.DimmLocation.HorizontDown;
            esf2Left.TextLocation = Dimension.Location.Down;
            esf2Left.TextScale = textScale;
            esf2Left.TextBoxControl = App.SpliceGeometryPage.txtESF2;
            esf2Left.StrockeThickness = strokeThickness;
            esf2Left.Draw(cv);

            start = new System.Windows.Point(topFlangePlate.PathPoints[3].X - currSpiData.Esf2 * SRF, topFlangePlate.PathPoints[3].Y);
            end = topFlangePlate.PathPoints[3];
            offset = 20d + currSpiData.Esf1 * SRF;
            esf2Right = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_esf2, Dimension.DimmLocation.HorizontDown);
            esf2Right.Location1 = Dimension.DimmLocation.HorizontDown;
            esf2Right.TextLocation = Dimension.Location.Down;
            esf2Right.TextScale = textScale;
            esf2Right.TextBoxControl = App.SpliceGeometryPage.txtESF2;
            esf2Right.StrockeThickness = strokeThickness;
            esf2Right.Draw(cv);

            // The right-side flange dimensions use fixed offsets of 60, 30 and 60 rather than
            // offsets tied to plateExtent.
            start = topFlangePlate.PathPoints[2];
            end = topFlangePlate.PathPoints[3];
            offset = 60d;
            hsf = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_hsf, Dimension.DimmLocation.VerticalRight);
            hsf.Location1 = Dimension.DimmLocation.VerticalRight;
            hsf.TextLocation = Dimension.Location.Up;
            hsf.TextScale = textScale;
            hsf.TextBoxControl = App.SpliceGeometryPage.txtHPFS;
            hsf.StrockeThickness = strokeThickness;
            hsf.Draw(cv);

            start = new System.Windows.Point(topFlangePlate.PathPoints[2].X + 30d, topFlangePlate.PathPoints[2].Y - currSpiData.Esf1 * SRF);
            end = topFlangePlate.PathPoints[2];
            offset = 30d;
            esf1Upper = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_esf1, Dimension.DimmLocation.VerticalRight);
            esf1Upper.Location1 = Dimension.DimmLocation.VerticalRight;
            esf1Upper.TextLocation = Dimension.Location.Up;
            esf1Upper.TextScale = textScale;
            esf1Upper.TextBoxControl = App.SpliceGeometryPage.txtESF1;
            esf1Upper.StrockeThickness = strokeThickness;
            esf1Upper.Draw(cv);

            start = topFlangePlate.PathPoints[3];
            end = new System.Windows.Point(topFlangePlate.PathPoints[3].X + 30d, topFlangePlate.PathPoints[3].Y + currSpiData.Esf1 * SRF);
            offset = 60d;
            esf1Lower = new Dimension(start, end, offset, EC3.Properties.Resources.Splice_esf1, Dimension.DimmLocation.VerticalRight);
            esf1Lower.Location1 = Dimension.DimmLocation.VerticalRight;
            esf1Lower.TextLocation = Dimension.Location.Up;
            esf1Lower.TextScale = textScale;
            esf1Lower.TextBoxControl = App.SpliceGeometryPage.txtESF1;
            esf1Lower.StrockeThickness = strokeThickness;
            esf1Lower.Draw(cv);
        }

        /// <summary>
        /// Returns null for data that is null or not SpliceData, since the as cast yields null in
        /// both cases. Otherwise it builds a new canvas on each call and returns the rendered
        /// bytes.
        /// </summary>
        public override byte[] GetImageByData(BraveRex.Data.BaseData data) {
            EC3.Data.SpliceData currSpiData = data as EC3.Data.SpliceData;
            if (currSpiData == null) {
                return null;
            }

            Canvas cv = new Canvas();
            InitCanvas(cv, currSpiData);
            DrawSplice(cv, currSpiData);

            // The Viewbox is measured and arranged at its own size so it has a layout before it is
            // saved. It is never placed in a window.
            Viewbox viewbox = GetViewboxFromCanvas(cv);
            Size size = new Size(viewbox.Width, viewbox.Height);
            viewbox.Measure(size);
            viewbox.Arrange(new Rect(size));
            return ImageGeneratorBase.SaveCanvasToByteArray(viewbox);
        }
    }
}
