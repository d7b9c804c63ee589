/*
 * Draws the parts the column-base views share: the anchor bolts in plan, and in elevation the
 * grout and foundation blocks under the end plate, with the anchor bolts and three dimensions tied
 * to page controls. Spacings, heights and block sizes taken from the data are multiplied by scale
 * before drawing. Sizes read from the already drawn end plate are used as they are. Both drawing
 * methods replace the shared boltmap field with the bolt map they build, so after a call it holds
 * the last one drawn.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EC3.Data;
using EC3.Draw;

namespace EC3.Draw
{
    // What the column-base drawings' connectors and foundation views draw alike, as the column
    // base's picture in the calculation note draws its anchor bolts (ColBaseImageGenerator).
    internal abstract partial class ColumnBaseDrawBase
    {
        /// <summary>
        /// The anchor bolts in plan, their rows and columns centred on the end plate's section.
        /// </summary>
        protected void DrawAnchorBoltMap(Canvas canvas, ColBaseParentData data, Point center, Point scaleOrigin, double scale, double stroke)
        {
            // Each spacing is scaled on its own: spacings 60 and 80 at scale 0.5 give rows 30 and
            // 40. Empty spacing lists give empty collections, which are passed on unchanged.
            EC3Collection<double> rows = new EC3Collection<double>();
            EC3Collection<double> columns = new EC3Collection<double>();
            foreach (double space in data.AnchorBolts.ListSpaces)
                rows.Add(space * scale);
            foreach (double space in data.AnchorBolts.ListSpacesColumn)
                columns.Add(space * scale);
            // The map is centred on the point passed in, and its diameter is scaled like the
            // spacings.
            boltmap = new Boltmap(center, Boltmap.BoltmapType.IrregularMap, rows, columns, data.AnchorBolts.Diameter * scale);
            boltmap.ScaleTransOrigin = scaleOrigin;
            boltmap.StrockeThickness = stroke;
            boltmap.Draw(canvas);
        }

        /// <summary>
        /// Under the end plate in elevation: the grout (tg), the foundation block (Wf by Hf) and the
        /// anchor bolts with their height and effective height, with the dimensions tied to the
        /// fields of the foundation page.
        /// </summary>
        protected void DrawFoundation(Canvas canvas, ColBaseParentData data, Plate endPlate, Point scaleOrigin, double scale, double textScale, double stroke, Control tg, Control wf, Control hf)
        {
            // The end plate's Height gives the width of the grout block and is already in drawing
            // units, so it is not multiplied by scale. bottom is the plate's first path point
            // moved by half its Thick in +Y.
            double plateWidth = endPlate.Height;
            Point bottom = new Point(endPlate.PathPoints[0].X, endPlate.PathPoints[0].Y + endPlate.Thick / 2);
            double grout = data.Tg * scale;
            double depth = data.FoundPlate.Thickness * scale;
            double width = data.FoundPlate.Width * scale;
            // The blocks stack in +Y from bottom. With bottom.Y 200, grout 15 and depth 300, the
            // grout spans 200 to 215 (centre 207.5) and the foundation spans 215 to 515 (centre
            // 365). The grout is as wide as the plate, and the foundation as wide as
            // FoundPlate.Width times scale.
            DrawBlock(canvas, new Point(bottom.X, bottom.Y + grout / 2), grout, plateWidth, scaleOrigin, stroke, Brushes.LightGray);
            DrawBlock(canvas, new Point(bottom.X, bottom.Y + grout + depth / 2), depth, width, scaleOrigin, stroke, Brushes.White);

            EC3Collection<double> rows = new EC3Collection<double>();
            EC3Collection<double> columns = new EC3Collection<double>();
            foreach (double space in data.AnchorBolts.ListSpaces)
                rows.Add(space * scale);
            foreach (double space in data.AnchorBolts.ListSpacesColumn)
                columns.Add(space * scale);
            // X starts at the grout block's left edge, moves by the data end plate's Height times
            // scale and back by DistanceUpper times scale. Y lies one plate thickness above
            // bottom.
            boltmap = new Boltmap(data.AnchorBolts, new Point(bottom.X - plateWidth / 2 + data.EndPlate.Height * scale - data.AnchorBolts.DistanceUpper * scale, bottom.Y - endPlate.Thick));
            boltmap.Type = Boltmap.BoltmapType.IrregularMap;
            boltmap.RowDist = rows;
            boltmap.ColumnDist = columns;
            boltmap.BoltDiam = data.AnchorBolts.Diameter;
            boltmap.Length = data.AnchorBolts.Height * scale;
            boltmap.EffectiveLength = data.AnchorBolts.HeightEffective * scale;
            // The map reuses the scaled spacings but switches to the left view, an angle of 90 and
            // the anchor-bolt type, with the scaled heights set as its lengths.
            boltmap.View = Boltmap.ViewType.Left;
            boltmap.Angle = 90;
            boltmap.BoltType1 = Boltmap.BoltType.AnchorBolt;
            boltmap.ScaleTransOrigin = scaleOrigin;
            boltmap.StrockeThickness = stroke;
            boltmap.Draw(canvas);

            // The vertical dimensions go beyond the wider of the grout and foundation blocks, so
            // they clear both.
            double right = bottom.X + System.Math.Max(plateWidth, width) / 2;
            // The tg and Hf dimensions share the right-hand line at offset 20 and meet at the
            // grout's lower face. Wf runs along the foundation's bottom edge at offset 30.
            DrawFoundationDimension(canvas, new Point(right, bottom.Y), new Point(right, bottom.Y + grout), 20, EC3.Properties.Resources.ColBase_tg, Dimension.DimmLocation.VerticalRight, tg, scaleOrigin, textScale, stroke);
            DrawFoundationDimension(canvas, new Point(right, bottom.Y + grout), new Point(right, bottom.Y + grout + depth), 20, EC3.Properties.Resources.ColBase_Hf, Dimension.DimmLocation.VerticalRight, hf, scaleOrigin, textScale, stroke);
            DrawFoundationDimension(canvas, new Point(bottom.X - width / 2, bottom.Y + grout + depth), new Point(bottom.X + width / 2, bottom.Y + grout + depth), 30, EC3.Properties.Resources.ColBase_Wf, Dimension.DimmLocation.HorizontDown, wf, scaleOrigin, textScale, stroke);
        }

        /// <summary>
        /// Draws one filled rectangle centred on center, in front view, with the given height and
        /// width. It serves for both the light grey grout and the white foundation.
        /// </summary>
        private static void DrawBlock(Canvas canvas, Point center, double height, double width, Point scaleOrigin, double stroke, SolidColorBrush fill)
        {
            Plate block = new Plate(center, height, width, height, Plate.PlateType.Rectangle);
            block.View = Plate.ViewType.Front;
            block.FillColor = fill;
            block.IsSensitive = false;
            block.ScaleTransOrigin = scaleOrigin;
            block.StrockeThickness = stroke;
            block.Draw(canvas);
        }

        /// <summary>
        /// Ties the dimension to a page control through TextBoxControl. distance is the offset
        /// handed to the Dimension constructor.
        /// </summary>
        private static void DrawFoundationDimension(Canvas canvas, Point start, Point end, double distance, string text, Dimension.DimmLocation location, Control control, Point scaleOrigin, double textScale, double stroke)
        {
            Dimension dimension = new Dimension(start, end, distance, text, location);
            dimension.TextBoxControl = control;
            dimension.ScaleTransOrigin = scaleOrigin;
            dimension.TextScale = textScale;
            dimension.StrockeThickness = stroke;
            dimension.Draw(canvas);
        }
    }
}
