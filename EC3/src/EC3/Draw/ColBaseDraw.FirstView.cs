using EC3.Draw;

namespace EC3.Draw
{
    partial class ColBaseDraw:ColumnBaseDrawBase
    {
        #region Methods

        protected override void DrawFirstView()
        {
            // Drawing is skipped entirely when this check on code 1176 succeeds.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1176))
            {
                return;
            }

            // The canvas setup and the helper calls run before any dimension is built, because the
            // path corners read below must already exist.
            ClearChildren(GetChildren(firstCanvas));
            CallDrawColumn(this, firstCanvas, false, GetBlackBrush());
            CallDrawSection(this, firstCanvas, GetBlackBrush());
            CallDrawSectionStiffeners(this, firstCanvas);

            // First end-plate width dimension: runs from path corner 1 across EndPlate2 and down
            // EndPlate.Thickness, both multiplied by the shared drawing scale, so it spans the
            // plate's corner diagonal. The fixed 15 is its offset distance.
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP = new Dimension(new System.Windows.Point(sectionEndPlate.PathPoints[1].X, sectionEndPlate.PathPoints[1].Y),
                    new System.Windows.Point(sectionEndPlate.PathPoints[1].X + baseData.EndPlate2 * UnitFactor, sectionEndPlate.PathPoints[1].Y + baseData.EndPlate.Thickness * UnitFactor),
                    15, (string)GetEndPlate2Text(), Dimension.DimmLocation.HorizontUp);
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP.OffsetFromOrigin = 5;
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP.TextBoxControl = EC3.App.ColBaseGeometryPage.txtep2;
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP.TextScale = textScale;

            // Second dimension for the same field, measured back from corner 2 by EndPlate1. Its
            // offset adds the scaled thickness to 15 so its line sits clear of the plate edge. For
            // example, a thickness of 20 at scale 0.5 gives an offset of 10 + 15 = 25.
            DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP = new Dimension(new System.Windows.Point(sectionEndPlate.PathPoints[2].X - baseData.EndPlate1 *
                UnitFactor, sectionEndPlate.PathPoints[2].Y + baseData.EndPlate.Thickness * UnitFactor),
                new System.Windows.Point(sectionEndPlate.PathPoints[2].X, sectionEndPlate.PathPoints[2].Y),
                baseData.EndPlate.Thickness * UnitFactor + 15, (string)GetEndPlate2Text(), Dimension.DimmLocation.HorizontUp);
            DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP.OffsetFromOrigin = 5;
            // Both horizontal dimensions above point at txtep2, so editing either label edits the
            // same input value.
            DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP.TextBoxControl = EC3.App.ColBaseGeometryPage.txtep2;
            DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP.TextScale = textScale;

            // Vertical-left pair for EndPlate1: the offset grows with the scaled EndPlate1 plus
            // 20, which keeps the label outside the measured span.
            BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN = new Dimension(new System.Windows.Point(sectionEndPlate.PathPoints[1].X + baseData.EndPlate1 *
                UnitFactor, sectionEndPlate.PathPoints[1].Y + baseData.EndPlate.Thickness * UnitFactor),
                new System.Windows.Point(sectionEndPlate.PathPoints[1].X, sectionEndPlate.PathPoints[1].Y),
                baseData.EndPlate1 * UnitFactor + 20, (string)GetEndPlate1Text(), Dimension.DimmLocation.VerticalLeft);
            BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN.OffsetFromOrigin = 10;
            BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN.TextBoxControl = EC3.App.ColBaseGeometryPage.txtep1;
            BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN.TextScale = textScale;

            // Mirror of the previous dimension, starting at corner 4. It uses a fixed offset of 20
            // instead of one that grows with the plate size.
            KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE = new Dimension(new System.Windows.Point(sectionEndPlate.PathPoints[4].X, sectionEndPlate.PathPoints[4].Y),
                new System.Windows.Point(sectionEndPlate.PathPoints[4].X + baseData.EndPlate1 * UnitFactor,
                sectionEndPlate.PathPoints[4].Y - baseData.EndPlate.Thickness * UnitFactor), (20), (string)GetEndPlate1Text(), Dimension.DimmLocation.VerticalLeft);
            KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE.OffsetFromOrigin = 10;
            // Bound to txtep1, the same field as the dimension above.
            KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE.TextBoxControl = EC3.App.ColBaseGeometryPage.txtep1;
            KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE.TextScale = textScale;

            // Overall plate width, measured between path corners 4 and 3 along the bottom edge.
            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB = new Dimension(new System.Windows.Point(sectionEndPlate.PathPoints[4].X,sectionEndPlate.PathPoints[4].Y),
                    new System.Windows.Point(sectionEndPlate.PathPoints[3].X, sectionEndPlate.PathPoints[3].Y), 40, (string)GetPlateWidthText(), Dimension.DimmLocation.HorizontDown);
            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB.OffsetFromOrigin = 10;
            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB.TextBoxControl = EC3.App.ColBaseGeometryPage.txtwp;
            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB.TextScale = textScale;

            // Overall plate height, measured between path corners 2 and 3 on the right side.
            GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO = new Dimension(new System.Windows.Point(sectionEndPlate.PathPoints[2].X, sectionEndPlate.PathPoints[2].Y),
                    new System.Windows.Point(sectionEndPlate.PathPoints[3].X, sectionEndPlate.PathPoints[3].Y),
                    30, (string)GetPlateHeightText(), Dimension.DimmLocation.VerticalRight);
            GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO.OffsetFromOrigin = 10;
            GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO.TextBoxControl = EC3.App.ColBaseGeometryPage.txthp;
            GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO.TextScale = textScale;

            // Thickness dimension for the second path. It is centred horizontally on the path's
            // first point and spans half its vertical extent above and half below. The label comes
            // from a fixed resource string, not from a formatter call.
            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH = new Dimension(new System.Windows.Point(columnEndPlate.PathPoints[0].X + ColumnBaseDrawBase.GetPlateHeight(columnEndPlate) / 2,
                columnEndPlate.PathPoints[0].Y - GetPlateThick(columnEndPlate) / 2), new System.Windows.Point(columnEndPlate.PathPoints[0].X + ColumnBaseDrawBase.GetPlateHeight(columnEndPlate) / 2,
                columnEndPlate.PathPoints[0].Y + GetPlateThick(columnEndPlate) / 2), 30, EC3.Properties.Resources.All_t, Dimension.DimmLocation.VerticalRight);
            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH.OffsetFromOrigin = 10;
            // Linked to a combo box rather than a text box, unlike the other dimensions.
            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH.TextBoxControl = EC3.App.ColBaseGeometryPage.cmbt;
            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH.TextScale = textScale;

            // The scale origin and stroke thickness are copied only after all dimensions are
            // built. Each dimension must then receive the page's current origin and line width
            // before it is added to the canvas, or it would not line up with the plates.
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP.ScaleTransOrigin = this.InsertPoint;
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP.StrockeThickness = strokeScale;
            DrawDimension(HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP, firstCanvas);

            DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP.ScaleTransOrigin = this.InsertPoint;
            DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP.StrockeThickness = strokeScale;
            DrawDimension(DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP, firstCanvas);

            BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN.ScaleTransOrigin = this.InsertPoint;
            BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN.StrockeThickness = strokeScale;
            DrawDimension(BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN, firstCanvas);

            KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE.ScaleTransOrigin = this.InsertPoint;
            KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE.StrockeThickness = strokeScale;
            DrawDimension(KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE, firstCanvas);

            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB.ScaleTransOrigin = this.InsertPoint;
            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB.StrockeThickness = strokeScale;
            DrawDimension(KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB, firstCanvas);

            GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO.ScaleTransOrigin = this.InsertPoint;
            GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO.StrockeThickness = strokeScale;
            DrawDimension(GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO, firstCanvas);

            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH.ScaleTransOrigin = this.InsertPoint;
            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH.StrockeThickness = strokeScale;
            DrawDimension(FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH, firstCanvas);

            // The plates are drawn after the dimensions, each with its own fixed scale factor, 2/3
            // and 6/11.
            DrawPlateLine(columnEndPlate, firstCanvas, 2.0 / 3.0);
            DrawPlatePoint(sectionEndPlate, firstCanvas, 6.0 / 11.0);
        }
    }
    #endregion   
}
