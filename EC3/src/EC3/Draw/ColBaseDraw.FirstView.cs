/*
 * Draws the first view: the column, the end plate section and its stiffeners, then seven
 * dimensions tied to fields of the geometry page, and last the plate line and plate points. The
 * dimensions sit on corners of sectionEndPlate and columnEndPlate, which the column and section
 * calls just before must have built. Each dimension is first built and given its offset, text box
 * and text scale. Only after that does it get the shared scale origin and stroke, and then it is
 * drawn.
 */
using EC3.Draw;

namespace EC3.Draw
{
    partial class ColBaseDraw:ColumnBaseDrawBase
    {
        #region Methods

        protected override void DrawFirstView()
        {
            // When this call returns true the method stops before clearing, so the canvas keeps
            // whatever it showed.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1176))
            {
                return;
            }

            // The canvas is emptied first, since every part below is added as new children.
            ClearChildren(GetChildren(firstCanvas));
            // These calls come first because the dimensions below read columnEndPlate and
            // sectionEndPlate, which they set.
            CallDrawColumn(this, firstCanvas, false, GetBlackBrush());
            CallDrawSection(this, firstCanvas, GetBlackBrush());
            CallDrawSectionStiffeners(this, firstCanvas);

            // First end-plate width dimension: runs from path corner 1 across EndPlate2 and down
            // EndPlate.Thickness, both multiplied by the shared drawing scale, so it spans the
            // plate's corner diagonal. The fixed 15 is its offset distance.
            ep2Dimension = new Dimension(new System.Windows.Point(sectionEndPlate.PathPoints[1].X, sectionEndPlate.PathPoints[1].Y),
                    new System.Windows.Point(sectionEndPlate.PathPoints[1].X + baseData.EndPlate2 * UnitFactor, sectionEndPlate.PathPoints[1].Y + baseData.EndPlate.Thickness * UnitFactor),
                    15, (string)GetEndPlate2Text(), Dimension.DimmLocation.HorizontUp);
            ep2Dimension.OffsetFromOrigin = 5;
            ep2Dimension.TextBoxControl = EC3.App.ColBaseGeometryPage.txtep2;
            ep2Dimension.TextScale = textScale;

            // The EndPlate2 label is repeated at corner 2. It runs from a point EndPlate1 left of
            // that corner and one plate thickness lower back to the corner, and it stands off by
            // the thickness plus 15 to clear the plate.
            ep2OtherDimension = new Dimension(new System.Windows.Point(sectionEndPlate.PathPoints[2].X - baseData.EndPlate1 *
                UnitFactor, sectionEndPlate.PathPoints[2].Y + baseData.EndPlate.Thickness * UnitFactor),
                new System.Windows.Point(sectionEndPlate.PathPoints[2].X, sectionEndPlate.PathPoints[2].Y),
                baseData.EndPlate.Thickness * UnitFactor + 15, (string)GetEndPlate2Text(), Dimension.DimmLocation.HorizontUp);
            ep2OtherDimension.OffsetFromOrigin = 5;
            ep2OtherDimension.TextBoxControl = EC3.App.ColBaseGeometryPage.txtep2;
            ep2OtherDimension.TextScale = textScale;

            // The EndPlate1 pair works the same way. This one runs from EndPlate1 right of corner
            // 1 and a thickness lower back to corner 1, with a stand-off of EndPlate1 plus 20. The
            // next one starts at corner 4 and goes EndPlate1 right and a thickness higher, with a
            // stand-off of 20.
            ep1OtherDimension = new Dimension(new System.Windows.Point(sectionEndPlate.PathPoints[1].X + baseData.EndPlate1 *
                UnitFactor, sectionEndPlate.PathPoints[1].Y + baseData.EndPlate.Thickness * UnitFactor),
                new System.Windows.Point(sectionEndPlate.PathPoints[1].X, sectionEndPlate.PathPoints[1].Y),
                baseData.EndPlate1 * UnitFactor + 20, (string)GetEndPlate1Text(), Dimension.DimmLocation.VerticalLeft);
            ep1OtherDimension.OffsetFromOrigin = 10;
            ep1OtherDimension.TextBoxControl = EC3.App.ColBaseGeometryPage.txtep1;
            ep1OtherDimension.TextScale = textScale;

            ep1Dimension = new Dimension(new System.Windows.Point(sectionEndPlate.PathPoints[4].X, sectionEndPlate.PathPoints[4].Y),
                new System.Windows.Point(sectionEndPlate.PathPoints[4].X + baseData.EndPlate1 * UnitFactor,
                sectionEndPlate.PathPoints[4].Y - baseData.EndPlate.Thickness * UnitFactor), (20), (string)GetEndPlate1Text(), Dimension.DimmLocation.VerticalLeft);
            ep1Dimension.OffsetFromOrigin = 10;
            ep1Dimension.TextBoxControl = EC3.App.ColBaseGeometryPage.txtep1;
            ep1Dimension.TextScale = textScale;

            // The overall width runs from corner 4 to corner 3, below the plate at 40. The height
            // runs from corner 2 to corner 3, on the right at 30.
            plateWidthDimension = new Dimension(new System.Windows.Point(sectionEndPlate.PathPoints[4].X,sectionEndPlate.PathPoints[4].Y),
                    new System.Windows.Point(sectionEndPlate.PathPoints[3].X, sectionEndPlate.PathPoints[3].Y), 40, (string)GetPlateWidthText(), Dimension.DimmLocation.HorizontDown);
            plateWidthDimension.OffsetFromOrigin = 10;
            plateWidthDimension.TextBoxControl = EC3.App.ColBaseGeometryPage.txtwp;
            plateWidthDimension.TextScale = textScale;

            plateHeightDimension = new Dimension(new System.Windows.Point(sectionEndPlate.PathPoints[2].X, sectionEndPlate.PathPoints[2].Y),
                    new System.Windows.Point(sectionEndPlate.PathPoints[3].X, sectionEndPlate.PathPoints[3].Y),
                    30, (string)GetPlateHeightText(), Dimension.DimmLocation.VerticalRight);
            plateHeightDimension.OffsetFromOrigin = 10;
            plateHeightDimension.TextBoxControl = EC3.App.ColBaseGeometryPage.txthp;
            plateHeightDimension.TextScale = textScale;

            // The thickness is a vertical line at corner 0's X plus half the column plate's
            // height, centred on corner 0's Y: a thickness of 20 runs from 10 above to 10 below.
            // Its label comes from resources and it is bound to the thickness combo box.
            thicknessDimension = new Dimension(new System.Windows.Point(columnEndPlate.PathPoints[0].X + ColumnBaseDrawBase.GetPlateHeight(columnEndPlate) / 2,
                columnEndPlate.PathPoints[0].Y - GetPlateThick(columnEndPlate) / 2), new System.Windows.Point(columnEndPlate.PathPoints[0].X + ColumnBaseDrawBase.GetPlateHeight(columnEndPlate) / 2,
                columnEndPlate.PathPoints[0].Y + GetPlateThick(columnEndPlate) / 2), 30, EC3.Properties.Resources.All_t, Dimension.DimmLocation.VerticalRight);
            thicknessDimension.OffsetFromOrigin = 10;
            thicknessDimension.TextBoxControl = EC3.App.ColBaseGeometryPage.cmbt;
            thicknessDimension.TextScale = textScale;

            // All seven dimensions take the drawing's InsertPoint as their scale origin and the
            // main strokeScale, not the side scales used in the stiffener detail view.
            ep2Dimension.ScaleTransOrigin = this.InsertPoint;
            ep2Dimension.StrockeThickness = strokeScale;
            DrawDimension(ep2Dimension, firstCanvas);

            ep2OtherDimension.ScaleTransOrigin = this.InsertPoint;
            ep2OtherDimension.StrockeThickness = strokeScale;
            DrawDimension(ep2OtherDimension, firstCanvas);

            ep1OtherDimension.ScaleTransOrigin = this.InsertPoint;
            ep1OtherDimension.StrockeThickness = strokeScale;
            DrawDimension(ep1OtherDimension, firstCanvas);

            ep1Dimension.ScaleTransOrigin = this.InsertPoint;
            ep1Dimension.StrockeThickness = strokeScale;
            DrawDimension(ep1Dimension, firstCanvas);

            plateWidthDimension.ScaleTransOrigin = this.InsertPoint;
            plateWidthDimension.StrockeThickness = strokeScale;
            DrawDimension(plateWidthDimension, firstCanvas);

            plateHeightDimension.ScaleTransOrigin = this.InsertPoint;
            plateHeightDimension.StrockeThickness = strokeScale;
            DrawDimension(plateHeightDimension, firstCanvas);

            thicknessDimension.ScaleTransOrigin = this.InsertPoint;
            thicknessDimension.StrockeThickness = strokeScale;
            DrawDimension(thicknessDimension, firstCanvas);

            // Added after the dimensions, so the plate line and points are drawn over them.
            DrawPlateLine(columnEndPlate, firstCanvas, 2.0 / 3.0);
            DrawPlatePoint(sectionEndPlate, firstCanvas, 6.0 / 11.0);
        }
    }
    #endregion   
}
