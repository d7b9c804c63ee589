/*
 * Adds endplate detail shapes to a WPF Canvas: a bolt map, a five-point stiffener plate outline
 * and a rectangular weld outline around the upper column. Each method scales model dimensions by
 * UnitScale and reads endplateData. Each is gated by the same check called with a different
 * integer: the bolt map draws when it returns true, the weld returns early when it returns false,
 * and the stiffener plate returns early when it returns true. The stiffener method also hands back
 * the Plate it builds through its ref parameter.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Controls;
using System.IO.Compression;
using System.Windows.Shapes;
using EC3.Data;
using EC3.Draw;
using System.IO.Packaging;
using System.Xml.Serialization;

namespace EC3.Draw
{
    partial class RTubeEndplateDraw
    {
        private void DrawBoltmap(Point origin, Canvas canvas)
        {
            Point position;
            EC3Collection<double> spaces, rowSpaces;
            Boltmap boltmap;
            double rowsLength, spacesLength;
            int index;

            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1716))
            {
                position = new Point(origin.X, origin.Y);
                spaces = new EC3Collection<double>();
                rowSpaces = new EC3Collection<double>();
                // RowsLength is RowsCount times the scale, not a sum of row spacings; the same
                // product is the single entry of rowSpaces.
                rowsLength = endplateData.Bolts.RowsCount * UnitScale;
                spacesLength = 0;

                // Spacings are scaled one by one and summed in the same pass, so spacesLength is
                // the full scaled extent. For example, spaces 50 and 60 with UnitScale 10 give
                // 1100.
                for (index = 0; index < endplateData.Bolts.ListSpaces.Count; index++)
                {
                    spaces.Add(endplateData.Bolts.ListSpaces[index] * UnitScale);
                    spacesLength += endplateData.Bolts.ListSpaces[index] * UnitScale;
                }

                rowSpaces.Add(endplateData.Bolts.RowsCount * UnitScale);

                // The bolt map is centred past the column and row offsets. With ColumnCount 2,
                // RowsCount 3, UnitScale 10 and spacesLength 1100, X moves by 20+15=35 and Y moves
                // by 30+550=580.
                position.X += endplateData.Bolts.ColumnCount * UnitScale + rowsLength / 2;
                position.Y += endplateData.Bolts.RowsCount * UnitScale + spacesLength / 2;

                boltmap = new Boltmap(position, Boltmap.BoltmapType.IrregularMap, spaces, rowSpaces, endplateData.Bolts.Diameter * UnitScale);
                boltmap.StrockeThickness = mainScale;
                boltmap.Draw(canvas);
            }
        }

        private void DrawStiffenerPlate(Point origin, double direction, int side, int orientation, ProfileData profile, ref Plate plate, Canvas canvas, SolidColorBrush fill, bool alongHeight)
        {
            double width, height, thickness, position, profileSize, plateSize, overhang, gap;
            Point start, corner;

            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1720))
            {
                return;
            }

            // Length and height carry both direction and orientation, while thickness and Es carry
            // direction only, so orientation flips the plate's extent without moving its start.
            width = endplateData.WebStiffeners.Length * UnitScale * direction * orientation;
            height = endplateData.WebStiffeners.Height * UnitScale * direction * orientation;
            thickness = endplateData.WebStiffeners.Thickness * UnitScale * direction;
            position = endplateData.WebStiffeners.Es * UnitScale * direction;

            profileSize = alongHeight ? profile.Height : profile.Width;
            plateSize = alongHeight ? endplateData.EndPlate.Height : endplateData.EndPlate.Width;
            // The overhang is half the plate's excess over the profile, less the stiffener offset.
            // With plate 300, profile 200, UnitScale 1, direction 1, Es 10 and thickness 8,
            // overhang is 40 and gap is 32.
            overhang = (plateSize * UnitScale - profileSize * UnitScale) / 2 * direction - position;
            gap = overhang - thickness;

            // Side is applied after gap is derived, so the whole horizontal layout mirrors as one.
            thickness *= side;
            position *= side;
            overhang *= side;
            gap *= side;

            start = new Point(origin.X + position, origin.Y);

            // The plate gets the unscaled stiffener thickness, unlike the scaled values used for
            // the outline points.
            plate = new Plate(start, width, overhang, endplateData.WebStiffeners.Thickness, Plate.PlateType.FreeShape);
            plate.FreeShapePoints.Add(start);

            corner = new Point(start.X, start.Y - height);
            plate.FreeShapePoints.Add(corner);

            // The third point starts from start again, not from the previous point, and is offset
            // by gap across and by width up.
            corner = new Point(start.X, start.Y);
            corner.X += gap;
            corner.Y -= width;
            plate.FreeShapePoints.Add(corner);

            corner = new Point(plate.FreeShapePoints[2].X + thickness, plate.FreeShapePoints[2].Y);
            plate.FreeShapePoints.Add(corner);

            // The last point drops back by width, closing the outline at start.Y.
            corner = new Point(plate.FreeShapePoints[3].X, plate.FreeShapePoints[3].Y + width);
            plate.FreeShapePoints.Add(corner);

            plate.FillColor = fill;
            plate.ScaleTransOrigin = leftCenter;
            plate.StrockeThickness = mainScale;
            plate.Draw(canvas);
        }


        private void DrawWeld(Point origin, Canvas canvas)
        {
            Point position;
            double height, width;
            Rectangle weld;

            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1724))
            {
                return;
            }

            position = new Point(origin.X, origin.Y);

            // A rotated column swaps its width and height in the drawing.
            if (endplateData.ColumnRotated)
            {
                height = endplateData.ColumnUp.Width * UnitScale;
                width = endplateData.ColumnUp.Height * UnitScale;
            }
            else
            {
                height = endplateData.ColumnUp.Height * UnitScale;
                width = endplateData.ColumnUp.Width * UnitScale;
            }

            // The outline grows by one stiffener thickness on each side.
            height += endplateData.WebStiffeners.Thickness * 2 * UnitScale;
            width += endplateData.WebStiffeners.Thickness * 2 * UnitScale;

            weld = new Rectangle();
            weld.Width = width;
            weld.Height = height;

            // The rectangle is placed through its Margin and centred on origin, because half the
            // size is subtracted from each coordinate.
            weld.Margin = new Thickness(position.X - width / 2, position.Y - height / 2, 0, 0);
            weld.StrokeThickness = endplateData.WebStiffeners.Thickness * UnitScale;
            weld.Stroke = Brushes.Black;
            weld.Tag = BraveRex.OldControls.ShapeNames.Weld;
            canvas.Children.Add(weld);
        }
    }
}
