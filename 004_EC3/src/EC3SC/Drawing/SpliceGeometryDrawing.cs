using System.Windows;
using System.Windows.Media;
using EC3.Draw;

namespace EC3SC.Drawing
{
    internal partial class SpliceGeometryDrawing
    {
        private void CreateDimms()
        {
            // When the check answers false the method returns before clearing Stream, so whatever
            // was drawn before stays on screen and no dimension field is reassigned.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1652))
                return;

            // Clearing first keeps repeated redraws from stacking copies of plates, bolts and
            // dimensions; plates and bolts are drawn before the dimensions so the dimension lines
            // and text sit on top.
            Stream.Children.Clear();
            DrawPlates(Stream, Brushes.Black, false);
            DrawBolts(Stream, Brushes.Black);

            Point startP;
            Point endP;
            double length;

            //---------------------------------------------------------------------
            //------------------------- Web plate width ---------------------------
            //---------------------------------------------------------------------
            startP = WebPlateContour.PathPoints[4];
            endP = WebPlateContour.PathPoints[3];
            // The offset is in drawing units: a fixed 60 clear of the plate plus the lower edge
            // distance scaled from model units. For example, with an edge distance of 40 and a
            // scale of 0.5 the offset is 60 + 20 = 80. The fixed 60 keeps this line below the two
            // 20-offset edge distance dimensions that share the same baseline.
            length = 60 + SpliceData.WebEdgeDistanceLower * DimmScaleOfDrawing;
            // With inner flange plates the web dimensions are pushed out by the scaled inner plate
            // thickness so they clear those plates.
            if (SpliceData.HasInnerFlangePlates)
                length += SpliceData.InnerFlangePlate.Thickness * DimmScaleOfDrawing;
            DimWebPlateWidth = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_wpws, Dimension.DimmLocation.HorizontDown);
            DimWebPlateWidth.Location1 = Dimension.DimmLocation.HorizontDown;
            DimWebPlateWidth.TextLocation = Dimension.Location.Down;
            DimWebPlateWidth.TextScale = TextScaleOfDrawing;
            DimWebPlateWidth.TextBoxControl = EC3.App.SpliceGeometryPage.txtWPWS;
            DimWebPlateWidth.StrockeThickness = BordersStrickness;
            DimWebPlateWidth.Draw(Stream);

            //---------------------------------------------------------------------
            //----------------------------- a -------------------------------------
            //---------------------------------------------------------------------
            startP = new Point(WebPlateContour.PathPoints[1].X + SpliceData.WebEdgeDistanceH * DimmScaleOfDrawing, WebPlateContour.PathPoints[1].Y);
            endP = new Point(WebPlateContour.PathPoints[2].X - SpliceData.WebEdgeDistanceH * DimmScaleOfDrawing, WebPlateContour.PathPoints[2].Y);
            // This uses the upper edge distance because the dimension lies above the plate, while
            // the width and edge dimensions below use the lower one.
            length = 20 + SpliceData.WebEdgeDistanceUpper * DimmScaleOfDrawing;
            if (SpliceData.HasInnerFlangePlates)
                length += SpliceData.InnerFlangePlate.Thickness * DimmScaleOfDrawing;
            DimWebA = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_a, Dimension.DimmLocation.HorizontUp);
            DimWebA.Location1 = Dimension.DimmLocation.HorizontUp;
            DimWebA.TextScale = TextScaleOfDrawing;
            DimWebA.StrockeThickness = BordersStrickness;
            DimWebA.TextBoxControl = EC3.App.SpliceGeometryPage.txtA;
            DimWebA.Draw(Stream);

            //---------------------------------------------------------------------
            //-------------------------- Esw horizontal ---------------------------
            //---------------------------------------------------------------------
            startP = WebPlateContour.PathPoints[4];
            // The left edge distance is measured from corner 4 inward by the scaled horizontal
            // edge distance, on the same baseline as the plate width but at the smaller 20 offset.
            endP = new Point(WebPlateContour.PathPoints[4].X + SpliceData.WebEdgeDistanceH * DimmScaleOfDrawing, WebPlateContour.PathPoints[4].Y);
            length = 20 + SpliceData.WebEdgeDistanceLower * DimmScaleOfDrawing;
            if (SpliceData.HasInnerFlangePlates)
                length += SpliceData.InnerFlangePlate.Thickness * DimmScaleOfDrawing;
            DimWebEdgeLeft = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_eswh, Dimension.DimmLocation.HorizontDown);
            DimWebEdgeLeft.Location1 = Dimension.DimmLocation.HorizontDown;
            DimWebEdgeLeft.TextLocation = Dimension.Location.Down;
            DimWebEdgeLeft.TextScale = TextScaleOfDrawing;
            DimWebEdgeLeft.TextBoxControl = EC3.App.SpliceGeometryPage.txtESWH;
            DimWebEdgeLeft.StrockeThickness = BordersStrickness;
            DimWebEdgeLeft.Draw(Stream);

            // The right edge distance mirrors the left one from corner 3. Both are bound to the
            // same txtESWH box because one horizontal edge distance applies to both sides.
            startP = new Point(WebPlateContour.PathPoints[3].X - SpliceData.WebEdgeDistanceH * DimmScaleOfDrawing, WebPlateContour.PathPoints[3].Y);
            endP = WebPlateContour.PathPoints[3];
            length = 20 + SpliceData.WebEdgeDistanceLower * DimmScaleOfDrawing;
            if (SpliceData.HasInnerFlangePlates)
                length += SpliceData.InnerFlangePlate.Thickness * DimmScaleOfDrawing;
            DimWebEdgeRight = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_eswh, Dimension.DimmLocation.HorizontDown);
            DimWebEdgeRight.Location1 = Dimension.DimmLocation.HorizontDown;
            DimWebEdgeRight.TextLocation = Dimension.Location.Down;
            DimWebEdgeRight.TextScale = TextScaleOfDrawing;
            DimWebEdgeRight.TextBoxControl = EC3.App.SpliceGeometryPage.txtESWH;
            DimWebEdgeRight.StrockeThickness = BordersStrickness;
            DimWebEdgeRight.Draw(Stream);

            //---------------------------------------------------------------------
            //------------------------- Web plate height --------------------------
            //---------------------------------------------------------------------
            startP = WebPlateContour.PathPoints[2];
            endP = WebPlateContour.PathPoints[3];
            // The offset is measured from the plate edge out to a line 40 beyond half the drawing
            // width. The plate's right edge lies about (plate width + a) * scale / 2 from the
            // centre, so the line lands at a fixed place whatever the plate size. For example,
            // half width 300, plate width 200, a 20 and scale 1 give 300 - 110 + 40 = 230.
            length = DrawingHalfWidth - (SpliceData.WebPlate.Width + SpliceData.A) * DimmScaleOfDrawing / 2 + 40;
            DimWebPlateHeight = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_hpws, Dimension.DimmLocation.VerticalRight);
            DimWebPlateHeight.Location1 = Dimension.DimmLocation.VerticalRight;
            DimWebPlateHeight.TextScale = TextScaleOfDrawing;
            DimWebPlateHeight.TextBoxControl = EC3.App.SpliceGeometryPage.txtHPWS;
            DimWebPlateHeight.StrockeThickness = BordersStrickness;
            DimWebPlateHeight.Draw(Stream);

            //---------------------------------------------------------------------
            //--------------------------- Esw upper -------------------------------
            //---------------------------------------------------------------------
            startP = new Point(WebPlateContour.PathPoints[2].X + 30, WebPlateContour.PathPoints[2].Y - SpliceData.WebEdgeDistanceUpper * DimmScaleOfDrawing);
            endP = WebPlateContour.PathPoints[2];
            // The +10 offset puts the upper edge distance line between the plate edge and the
            // plate height line at +40.
            length = DrawingHalfWidth - (SpliceData.WebPlate.Width + SpliceData.A) * DimmScaleOfDrawing / 2 + 10;
            DimWebEdgeUpper = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_eswu, Dimension.DimmLocation.VerticalRight);
            DimWebEdgeUpper.Location1 = Dimension.DimmLocation.VerticalRight;
            DimWebEdgeUpper.TextScale = TextScaleOfDrawing;
            DimWebEdgeUpper.TextBoxControl = EC3.App.SpliceGeometryPage.txtESWU;
            DimWebEdgeUpper.StrockeThickness = BordersStrickness;
            DimWebEdgeUpper.Draw(Stream);

            //---------------------------------------------------------------------
            //--------------------------- Esw lower -------------------------------
            //---------------------------------------------------------------------
            startP = WebPlateContour.PathPoints[3];
            // The lower edge distance runs downward from corner 3. It shares the +40 offset with
            // the plate height because the two do not overlap vertically.
            endP = new Point(WebPlateContour.PathPoints[3].X + 30, WebPlateContour.PathPoints[3].Y + SpliceData.WebEdgeDistanceLower * DimmScaleOfDrawing);
            length = DrawingHalfWidth - (SpliceData.WebPlate.Width + SpliceData.A) * DimmScaleOfDrawing / 2 + 40;
            DimWebEdgeLower = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_b_l, Dimension.DimmLocation.VerticalRight);
            DimWebEdgeLower.Location1 = Dimension.DimmLocation.VerticalRight;
            DimWebEdgeLower.TextScale = TextScaleOfDrawing;
            DimWebEdgeLower.TextBoxControl = EC3.App.SpliceGeometryPage.txtESWL;
            DimWebEdgeLower.StrockeThickness = BordersStrickness;
            DimWebEdgeLower.Draw(Stream);

            // Without flange splice plates the flange dimension fields are set to null so that no
            // dimension from an earlier redraw stays linked to a geometry text box; callers must
            // expect these seven fields to be null in that case.
            if (!SpliceData.IsFlangeSlices)
            {
                DimFlangeA = null;
                DimFlangePlateWidth = null;
                DimFlangeEdgeLeft = null;
                DimFlangeEdgeRight = null;
                DimFlangePlateHeight = null;
                DimFlangeEdgeUpper = null;
                DimFlangeEdgeLower = null;
                return;
            }

            //---------------------------------------------------------------------
            //----------------------- Flange plate width --------------------------
            //---------------------------------------------------------------------
            startP = FlangePlateContour.PathPoints[4];
            endP = FlangePlateContour.PathPoints[3];
            // The flange plate offsets use the flange edge distances and, unlike the web, always
            // add the scaled inner flange plate thickness.
            length = 60 + SpliceData.FlangeEdgeDistanceV * DimmScaleOfDrawing;
            // InnerFlangePlate is read here without the HasInnerFlangePlates check used for the
            // web, so it must not be null whenever IsFlangeSlices is true.
            length += SpliceData.InnerFlangePlate.Thickness * DimmScaleOfDrawing;
            DimFlangePlateWidth = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_wpfs, Dimension.DimmLocation.HorizontDown);
            DimFlangePlateWidth.Location1 = Dimension.DimmLocation.HorizontDown;
            DimFlangePlateWidth.TextLocation = Dimension.Location.Down;
            DimFlangePlateWidth.TextScale = TextScaleOfDrawing;
            DimFlangePlateWidth.TextBoxControl = EC3.App.SpliceGeometryPage.txtWPFS;
            DimFlangePlateWidth.StrockeThickness = BordersStrickness;
            DimFlangePlateWidth.Draw(Stream);

            //---------------------------------------------------------------------
            //--------------------------- a (flange) ------------------------------
            //---------------------------------------------------------------------
            startP = new Point(FlangePlateContour.PathPoints[1].X + SpliceData.FlangeEdgeDistanceH * DimmScaleOfDrawing, FlangePlateContour.PathPoints[1].Y);
            endP = new Point(FlangePlateContour.PathPoints[2].X - SpliceData.FlangeEdgeDistanceH * DimmScaleOfDrawing, FlangePlateContour.PathPoints[2].Y);
            length = 20 + SpliceData.FlangeEdgeDistanceV * DimmScaleOfDrawing;
            DimFlangeA = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_a, Dimension.DimmLocation.HorizontUp);
            DimFlangeA.Location1 = Dimension.DimmLocation.HorizontUp;
            DimFlangeA.TextScale = TextScaleOfDrawing;
            DimFlangeA.TextBoxControl = EC3.App.SpliceGeometryPage.txtA;
            DimFlangeA.StrockeThickness = BordersStrickness;
            DimFlangeA.Draw(Stream);

            //---------------------------------------------------------------------
            //----------------------------- Esf 2 ---------------------------------
            //---------------------------------------------------------------------
            startP = FlangePlateContour.PathPoints[4];
            // The flange edge distance dimensions sit at 20, inside the flange plate width line at
            // 60 plus the same edge term.
            endP = new Point(FlangePlateContour.PathPoints[4].X + SpliceData.FlangeEdgeDistanceH * DimmScaleOfDrawing, FlangePlateContour.PathPoints[4].Y);
            length = 20 + SpliceData.FlangeEdgeDistanceV * DimmScaleOfDrawing;
            DimFlangeEdgeLeft = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_esf2, Dimension.DimmLocation.HorizontDown);
            DimFlangeEdgeLeft.Location1 = Dimension.DimmLocation.HorizontDown;
            DimFlangeEdgeLeft.TextLocation = Dimension.Location.Down;
            DimFlangeEdgeLeft.TextScale = TextScaleOfDrawing;
            DimFlangeEdgeLeft.TextBoxControl = EC3.App.SpliceGeometryPage.txtESF2;
            DimFlangeEdgeLeft.StrockeThickness = BordersStrickness;
            DimFlangeEdgeLeft.Draw(Stream);

            // The right flange edge distance mirrors the left one and is bound to the same txtESF2
            // box.
            startP = new Point(FlangePlateContour.PathPoints[3].X - SpliceData.FlangeEdgeDistanceH * DimmScaleOfDrawing, FlangePlateContour.PathPoints[3].Y);
            endP = FlangePlateContour.PathPoints[3];
            length = 20 + SpliceData.FlangeEdgeDistanceV * DimmScaleOfDrawing;
            DimFlangeEdgeRight = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_esf2, Dimension.DimmLocation.HorizontDown);
            DimFlangeEdgeRight.Location1 = Dimension.DimmLocation.HorizontDown;
            DimFlangeEdgeRight.TextLocation = Dimension.Location.Down;
            DimFlangeEdgeRight.TextScale = TextScaleOfDrawing;
            DimFlangeEdgeRight.TextBoxControl = EC3.App.SpliceGeometryPage.txtESF2;
            DimFlangeEdgeRight.StrockeThickness = BordersStrickness;
            DimFlangeEdgeRight.Draw(Stream);

            //---------------------------------------------------------------------
            //----------------------- Flange plate height -------------------------
            //---------------------------------------------------------------------
            startP = FlangePlateContour.PathPoints[2];
            endP = FlangePlateContour.PathPoints[3];
            // The flange plate height and lower edge distance use a fixed offset of 60, not one
            // derived from the drawing half width, so they keep a constant distance from the
            // flange plate.
            length = 60;
            DimFlangePlateHeight = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_hpfs, Dimension.DimmLocation.VerticalRight);
            DimFlangePlateHeight.Location1 = Dimension.DimmLocation.VerticalRight;
            DimFlangePlateHeight.TextLocation = Dimension.Location.Up;
            DimFlangePlateHeight.TextScale = TextScaleOfDrawing;
            DimFlangePlateHeight.TextBoxControl = EC3.App.SpliceGeometryPage.txtHPFS;
            DimFlangePlateHeight.StrockeThickness = BordersStrickness;
            DimFlangePlateHeight.Draw(Stream);

            //---------------------------------------------------------------------
            //----------------------------- Esf 1 ---------------------------------
            //---------------------------------------------------------------------
            startP = new Point(FlangePlateContour.PathPoints[2].X + 30, FlangePlateContour.PathPoints[2].Y - SpliceData.FlangeEdgeDistanceV * DimmScaleOfDrawing);
            endP = FlangePlateContour.PathPoints[2];
            // The upper flange edge distance sits at 30, inside the plate height line at 60, so
            // the two dimensions do not overlap.
            length = 30;
            DimFlangeEdgeUpper = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_esf1, Dimension.DimmLocation.VerticalRight);
            DimFlangeEdgeUpper.Location1 = Dimension.DimmLocation.VerticalRight;
            DimFlangeEdgeUpper.TextLocation = Dimension.Location.Up;
            DimFlangeEdgeUpper.TextScale = TextScaleOfDrawing;
            DimFlangeEdgeUpper.TextBoxControl = EC3.App.SpliceGeometryPage.txtESF1;
            DimFlangeEdgeUpper.StrockeThickness = BordersStrickness;
            DimFlangeEdgeUpper.Draw(Stream);

            // The lower flange edge distance shares the 60 offset with the plate height because it
            // lies below the plate, and it is bound to the same txtESF1 box as the upper one.
            startP = FlangePlateContour.PathPoints[3];
            endP = new Point(FlangePlateContour.PathPoints[3].X + 30, FlangePlateContour.PathPoints[3].Y + SpliceData.FlangeEdgeDistanceV * DimmScaleOfDrawing);
            length = 60;
            DimFlangeEdgeLower = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_esf1, Dimension.DimmLocation.VerticalRight);
            DimFlangeEdgeLower.Location1 = Dimension.DimmLocation.VerticalRight;
            DimFlangeEdgeLower.TextLocation = Dimension.Location.Up;
            DimFlangeEdgeLower.TextScale = TextScaleOfDrawing;
            DimFlangeEdgeLower.TextBoxControl = EC3.App.SpliceGeometryPage.txtESF1;
            DimFlangeEdgeLower.StrockeThickness = BordersStrickness;
            DimFlangeEdgeLower.Draw(Stream);
        }
    }
}
