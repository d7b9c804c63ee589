/*
 * Redraws the splice sketch on mainCanvas with labelled dimension lines. Plates and bolts are
 * drawn first, then one Dimension per measurement is built from corner points of plate2 and
 * plate1, moved by spliceData edge distances scaled by unitScale. Every Dimension gets zoomFactor
 * as text scale, scaleFactor as stroke thickness and a text box on SpliceGeometryPage, then draws
 * itself onto mainCanvas. Once past the opening check, dimension1 to dimension7 are always
 * rebuilt. dimension8 to dimension14 are rebuilt only when IsFlangeSlices is true and are set to
 * null otherwise, so anything reading those fields has to allow for null.
 */
using System.Windows;
using System.Windows.Media;
using EC3.Draw;

namespace EC3.Draw
{
    internal partial class SpliceDraw
    {
        private void CreateDimms()
        {
            // When the check answers false the method returns before clearing mainCanvas, so whatever
            // was drawn before stays on screen and no dimension field is reassigned.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1652))
                return;

            // Each run adds fresh shapes, so the canvas is emptied first; without this, repeated
            // calls would stack duplicate plates and dimensions.
            mainCanvas.Children.Clear();
            // Plates and bolts are added before any dimension, so the dimension shapes are later
            // children and render over them when z-indexes are equal.
            DrawPlates(mainCanvas, Brushes.Black, false);
            DrawBolts(mainCanvas, Brushes.Black);

            // These three locals are shared scratch values, and each block below assigns all three
            // before building its Dimension.
            Point startP;
            Point endP;
            double length;

            //---------------------------------------------------------------------
            //------------------------- Web plate width ---------------------------
            //---------------------------------------------------------------------
            startP = plate2.PathPoints[4];
            endP = plate2.PathPoints[3];
            // Example: Eswl 40 and unitScale 0.5 give 60 + 20 = 80, and a flange thickness of 10
            // adds 5 more for 85.
            length = 60 + spliceData.Eswl * unitScale;
            // The flange splice thickness only counts when flange splices are present, and the
            // same condition repeats in the next three web blocks.
            if (spliceData.IsFlangeSlices)
                length += spliceData.SplicesFlange.Thickness * unitScale;
            dimension1 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_lsw, Dimension.DimmLocation.HorizontDown);
            dimension1.Location1 = Dimension.DimmLocation.HorizontDown;
            dimension1.TextLocation = Dimension.Location.Down;
            dimension1.TextScale = zoomFactor;
            // Linking the text box to the Dimension ties this drawn measurement to the matching
            // input on the geometry page.
            dimension1.TextBoxControl = EC3.App.SpliceGeometryPage.txtWPWS;
            dimension1.StrockeThickness = scaleFactor;
            dimension1.Draw(mainCanvas);

            //---------------------------------------------------------------------
            //----------------------------- a -------------------------------------
            //---------------------------------------------------------------------
            startP = new Point(plate2.PathPoints[1].X + spliceData.Eswh * unitScale, plate2.PathPoints[1].Y);
            endP = new Point(plate2.PathPoints[2].X - spliceData.Eswh * unitScale, plate2.PathPoints[2].Y);
            // Unlike the width dimension, the base is 20 rather than 60 and the scaled value is
            // Eswu rather than Eswl.
            length = 20 + spliceData.Eswu * unitScale;
            if (spliceData.IsFlangeSlices)
                length += spliceData.SplicesFlange.Thickness * unitScale;
            dimension2 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_a, Dimension.DimmLocation.HorizontUp);
            dimension2.Location1 = Dimension.DimmLocation.HorizontUp;
            dimension2.TextScale = zoomFactor;
            dimension2.StrockeThickness = scaleFactor;
            dimension2.TextBoxControl = EC3.App.SpliceGeometryPage.txtA;
            dimension2.Draw(mainCanvas);

            //---------------------------------------------------------------------
            //-------------------------- Esw horizontal ---------------------------
            //---------------------------------------------------------------------
            startP = plate2.PathPoints[4];
            // The end point is moved right from point 4 by Eswh, so this span covers the edge
            // distance at that end.
            endP = new Point(plate2.PathPoints[4].X + spliceData.Eswh * unitScale, plate2.PathPoints[4].Y);
            length = 20 + spliceData.Eswl * unitScale;
            if (spliceData.IsFlangeSlices)
                length += spliceData.SplicesFlange.Thickness * unitScale;
            dimension3 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_eswh, Dimension.DimmLocation.HorizontDown);
            dimension3.Location1 = Dimension.DimmLocation.HorizontDown;
            dimension3.TextLocation = Dimension.Location.Down;
            dimension3.TextScale = zoomFactor;
            // dimension3 and dimension4 share txtESWH, so both edge distances map to one input.
            dimension3.TextBoxControl = EC3.App.SpliceGeometryPage.txtESWH;
            dimension3.StrockeThickness = scaleFactor;
            dimension3.Draw(mainCanvas);

            // This mirrors the previous block from the other corner: it starts Eswh to the left of
            // point 3 and ends on it.
            startP = new Point(plate2.PathPoints[3].X - spliceData.Eswh * unitScale, plate2.PathPoints[3].Y);
            endP = plate2.PathPoints[3];
            length = 20 + spliceData.Eswl * unitScale;
            if (spliceData.IsFlangeSlices)
                length += spliceData.SplicesFlange.Thickness * unitScale;
            dimension4 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_eswh, Dimension.DimmLocation.HorizontDown);
            dimension4.Location1 = Dimension.DimmLocation.HorizontDown;
            dimension4.TextLocation = Dimension.Location.Down;
            dimension4.TextScale = zoomFactor;
            dimension4.TextBoxControl = EC3.App.SpliceGeometryPage.txtESWH;
            dimension4.StrockeThickness = scaleFactor;
            dimension4.Draw(mainCanvas);

            //---------------------------------------------------------------------
            //------------------------- Web plate height --------------------------
            //---------------------------------------------------------------------
            startP = plate2.PathPoints[2];
            endP = plate2.PathPoints[3];
            // Example: halfWidth 200, SplicesWeb.Width 100, A 20 and unitScale 1 give 200 - 60 +
            // 40 = 180.
            length = halfWidth - (spliceData.SplicesWeb.Width + spliceData.A) * unitScale / 2 + 40;
            dimension5 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_hsw, Dimension.DimmLocation.VerticalRight);
            dimension5.Location1 = Dimension.DimmLocation.VerticalRight;
            dimension5.TextScale = zoomFactor;
            dimension5.TextBoxControl = EC3.App.SpliceGeometryPage.txtHPWS;
            dimension5.StrockeThickness = scaleFactor;
            dimension5.Draw(mainCanvas);

            //---------------------------------------------------------------------
            //--------------------------- Esw upper -------------------------------
            //---------------------------------------------------------------------
            startP = new Point(plate2.PathPoints[2].X + 30, plate2.PathPoints[2].Y - spliceData.Eswu * unitScale);
            endP = plate2.PathPoints[2];
            // This formula matches the height dimension but adds 10 instead of 40. With the
            // earlier example numbers it gives 150 instead of 180.
            length = halfWidth - (spliceData.SplicesWeb.Width + spliceData.A) * unitScale / 2 + 10;
            dimension6 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_eswu, Dimension.DimmLocation.VerticalRight);
            dimension6.Location1 = Dimension.DimmLocation.VerticalRight;
            dimension6.TextScale = zoomFactor;
            dimension6.TextBoxControl = EC3.App.SpliceGeometryPage.txtESWU;
            dimension6.StrockeThickness = scaleFactor;
            dimension6.Draw(mainCanvas);

            //---------------------------------------------------------------------
            //--------------------------- Esw lower -------------------------------
            //---------------------------------------------------------------------
            startP = plate2.PathPoints[3];
            // This mirrors the upper edge distance below point 3, using Eswl instead of Eswu.
            endP = new Point(plate2.PathPoints[3].X + 30, plate2.PathPoints[3].Y + spliceData.Eswl * unitScale);
            // This uses the same value as the height dimension, so in the earlier example it is
            // also 180.
            length = halfWidth - (spliceData.SplicesWeb.Width + spliceData.A) * unitScale / 2 + 40;
            dimension7 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_eswl, Dimension.DimmLocation.VerticalRight);
            dimension7.Location1 = Dimension.DimmLocation.VerticalRight;
            dimension7.TextScale = zoomFactor;
            dimension7.TextBoxControl = EC3.App.SpliceGeometryPage.txtESWL;
            dimension7.StrockeThickness = scaleFactor;
            dimension7.Draw(mainCanvas);

            // The canvas was already cleared, so the flange fields are nulled rather than left
            // pointing at dimensions from an earlier run that are no longer drawn.
            if (!spliceData.IsFlangeSlices)
            {
                // All seven flange fields are reset here, and the method returns before any plate1
                // point is read.
                dimension8 = null;
                dimension9 = null;
                dimension10 = null;
                dimension11 = null;
                dimension12 = null;
                dimension13 = null;
                dimension14 = null;
                return;
            }

            //---------------------------------------------------------------------
            //----------------------- Flange plate width --------------------------
            //---------------------------------------------------------------------
            startP = plate1.PathPoints[4];
            endP = plate1.PathPoints[3];
            // Inside this branch flange splices are present, so the flange thickness is added
            // unconditionally.
            length = 60 + spliceData.Esf1 * unitScale;
            // Example: Esf1 30, thickness 10 and unitScale 1 give 60 + 30 + 10 = 100.
            length += spliceData.SplicesFlange.Thickness * unitScale;
            dimension9 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_lsf, Dimension.DimmLocation.HorizontDown);
            dimension9.Location1 = Dimension.DimmLocation.HorizontDown;
            dimension9.TextLocation = Dimension.Location.Down;
            dimension9.TextScale = zoomFactor;
            dimension9.TextBoxControl = EC3.App.SpliceGeometryPage.txtWPFS;
            dimension9.StrockeThickness = scaleFactor;
            dimension9.Draw(mainCanvas);

            //---------------------------------------------------------------------
            //--------------------------- a (flange) ------------------------------
            //---------------------------------------------------------------------
            startP = new Point(plate1.PathPoints[1].X + spliceData.Esf2 * unitScale, plate1.PathPoints[1].Y);
            endP = new Point(plate1.PathPoints[2].X - spliceData.Esf2 * unitScale, plate1.PathPoints[2].Y);
            length = 20 + spliceData.Esf1 * unitScale;
            // dimension8 is assigned after dimension9, but only the Draw order affects the canvas,
            // so the field order has no effect.
            dimension8 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_a, Dimension.DimmLocation.HorizontUp);
            dimension8.Location1 = Dimension.DimmLocation.HorizontUp;
            dimension8.TextScale = zoomFactor;
            // This shares txtA with dimension2, so one input feeds both the web and flange "a"
            // dimensions.
            dimension8.TextBoxControl = EC3.App.SpliceGeometryPage.txtA;
            dimension8.StrockeThickness = scaleFactor;
            dimension8.Draw(mainCanvas);

            //---------------------------------------------------------------------
            //----------------------------- Esf 2 ---------------------------------
            //---------------------------------------------------------------------
            startP = plate1.PathPoints[4];
            // The end point is moved right from point 4 of plate1 by Esf2 to span the edge
            // distance at that end.
            endP = new Point(plate1.PathPoints[4].X + spliceData.Esf2 * unitScale, plate1.PathPoints[4].Y);
            length = 20 + spliceData.Esf1 * unitScale;
            dimension10 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_esf2, Dimension.DimmLocation.HorizontDown);
            dimension10.Location1 = Dimension.DimmLocation.HorizontDown;
            dimension10.TextLocation = Dimension.Location.Down;
            dimension10.TextScale = zoomFactor;
            dimension10.TextBoxControl = EC3.App.SpliceGeometryPage.txtESF2;
            dimension10.StrockeThickness = scaleFactor;
            dimension10.Draw(mainCanvas);

            // This mirrors the previous block from point 3, starting Esf2 to its left; dimension11
            // also shares txtESF2 with dimension10.
            startP = new Point(plate1.PathPoints[3].X - spliceData.Esf2 * unitScale, plate1.PathPoints[3].Y);
            endP = plate1.PathPoints[3];
            length = 20 + spliceData.Esf1 * unitScale;
            dimension11 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_esf2, Dimension.DimmLocation.HorizontDown);
            dimension11.Location1 = Dimension.DimmLocation.HorizontDown;
            dimension11.TextLocation = Dimension.Location.Down;
            dimension11.TextScale = zoomFactor;
            dimension11.TextBoxControl = EC3.App.SpliceGeometryPage.txtESF2;
            dimension11.StrockeThickness = scaleFactor;
            dimension11.Draw(mainCanvas);

            //---------------------------------------------------------------------
            //----------------------- Flange plate height -------------------------
            //---------------------------------------------------------------------
            startP = plate1.PathPoints[2];
            endP = plate1.PathPoints[3];
            // The flange height uses a fixed 60, unlike the web height, so it does not change with
            // halfWidth or plate sizes.
            length = 60;
            dimension12 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_hsf, Dimension.DimmLocation.VerticalRight);
            dimension12.Location1 = Dimension.DimmLocation.VerticalRight;
            // Text is placed Up for this dimension and the two Esf1 dimensions below, while the
            // web vertical dimensions keep the default placement.
            dimension12.TextLocation = Dimension.Location.Up;
            dimension12.TextScale = zoomFactor;
            dimension12.TextBoxControl = EC3.App.SpliceGeometryPage.txtHPFS;
            dimension12.StrockeThickness = scaleFactor;
            dimension12.Draw(mainCanvas);

            //---------------------------------------------------------------------
            //----------------------------- Esf 1 ---------------------------------
            //---------------------------------------------------------------------
            startP = new Point(plate1.PathPoints[2].X + 30, plate1.PathPoints[2].Y - spliceData.Esf1 * unitScale);
            endP = plate1.PathPoints[2];
            // The fixed 30 here, against 60 for the flange height and the lower Esf1, gives the
            // upper edge distance a different fixed value from its two neighbours.
            length = 30;
            dimension13 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_esf1, Dimension.DimmLocation.VerticalRight);
            dimension13.Location1 = Dimension.DimmLocation.VerticalRight;
            dimension13.TextLocation = Dimension.Location.Up;
            dimension13.TextScale = zoomFactor;
            dimension13.TextBoxControl = EC3.App.SpliceGeometryPage.txtESF1;
            dimension13.StrockeThickness = scaleFactor;
            dimension13.Draw(mainCanvas);

            startP = plate1.PathPoints[3];
            // This mirrors the upper Esf1 below point 3 of plate1. It shares txtESF1 with
            // dimension13, so both edge distances show one input.
            endP = new Point(plate1.PathPoints[3].X + 30, plate1.PathPoints[3].Y + spliceData.Esf1 * unitScale);
            length = 60;
            dimension14 = new Dimension(startP, endP, length, EC3.Properties.Resources.Splice_esf1, Dimension.DimmLocation.VerticalRight);
            dimension14.Location1 = Dimension.DimmLocation.VerticalRight;
            dimension14.TextLocation = Dimension.Location.Up;
            dimension14.TextScale = zoomFactor;
            dimension14.TextBoxControl = EC3.App.SpliceGeometryPage.txtESF1;
            dimension14.StrockeThickness = scaleFactor;
            dimension14.Draw(mainCanvas);
        }
    }
}
