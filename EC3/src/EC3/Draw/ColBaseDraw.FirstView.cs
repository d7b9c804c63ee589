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
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP = new Dimension(new System.Windows.Point(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[1].X, BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[1].Y),
                    new System.Windows.Point(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[1].X + BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate2 * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[1].Y + BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Thickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN),
                    15, (string)GetEndPlate2Text(), Dimension.DimmLocation.HorizontUp);
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP.OffsetFromOrigin = 5;
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP.TextBoxControl = EC3.App.ColBaseGeometryPage.txtep2;
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP.TextScale = OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB;

            // Second dimension for the same field, measured back from corner 2 by EndPlate1. Its
            // offset adds the scaled thickness to 15 so its line sits clear of the plate edge. For
            // example, a thickness of 20 at scale 0.5 gives an offset of 10 + 15 = 25.
            DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP = new Dimension(new System.Windows.Point(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[2].X - BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate1 *
                JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[2].Y + BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Thickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN),
                new System.Windows.Point(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[2].X, BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[2].Y),
                BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Thickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN + 15, (string)GetEndPlate2Text(), Dimension.DimmLocation.HorizontUp);
            DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP.OffsetFromOrigin = 5;
            // Both horizontal dimensions above point at txtep2, so editing either label edits the
            // same input value.
            DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP.TextBoxControl = EC3.App.ColBaseGeometryPage.txtep2;
            DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP.TextScale = OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB;

            // Vertical-left pair for EndPlate1: the offset grows with the scaled EndPlate1 plus
            // 20, which keeps the label outside the measured span.
            BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN = new Dimension(new System.Windows.Point(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[1].X + BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate1 *
                JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[1].Y + BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Thickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN),
                new System.Windows.Point(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[1].X, BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[1].Y),
                BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate1 * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN + 20, (string)GetEndPlate1Text(), Dimension.DimmLocation.VerticalLeft);
            BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN.OffsetFromOrigin = 10;
            BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN.TextBoxControl = EC3.App.ColBaseGeometryPage.txtep1;
            BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN.TextScale = OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB;

            // Mirror of the previous dimension, starting at corner 4. It uses a fixed offset of 20
            // instead of one that grows with the plate size.
            KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE = new Dimension(new System.Windows.Point(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[4].X, BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[4].Y),
                new System.Windows.Point(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[4].X + BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate1 * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN,
                BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[4].Y - BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Thickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN), (20), (string)GetEndPlate1Text(), Dimension.DimmLocation.VerticalLeft);
            KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE.OffsetFromOrigin = 10;
            // Bound to txtep1, the same field as the dimension above.
            KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE.TextBoxControl = EC3.App.ColBaseGeometryPage.txtep1;
            KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE.TextScale = OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB;

            // Overall plate width, measured between path corners 4 and 3 along the bottom edge.
            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB = new Dimension(new System.Windows.Point(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[4].X,BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[4].Y),
                    new System.Windows.Point(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[3].X, BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[3].Y), 40, (string)GetPlateWidthText(), Dimension.DimmLocation.HorizontDown);
            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB.OffsetFromOrigin = 10;
            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB.TextBoxControl = EC3.App.ColBaseGeometryPage.txtwp;
            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB.TextScale = OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB;

            // Overall plate height, measured between path corners 2 and 3 on the right side.
            GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO = new Dimension(new System.Windows.Point(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[2].X, BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[2].Y),
                    new System.Windows.Point(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[3].X, BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.PathPoints[3].Y),
                    30, (string)GetPlateHeightText(), Dimension.DimmLocation.VerticalRight);
            GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO.OffsetFromOrigin = 10;
            GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO.TextBoxControl = EC3.App.ColBaseGeometryPage.txthp;
            GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO.TextScale = OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB;

            // Thickness dimension for the second path. It is centred horizontally on the path's
            // first point and spans half its vertical extent above and half below. The label comes
            // from a fixed resource string, not from a formatter call.
            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH = new Dimension(new System.Windows.Point(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.PathPoints[0].X + ColumnBaseDrawBase.GetPlateHeight(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE) / 2,
                AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.PathPoints[0].Y - GetPlateThick(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE) / 2), new System.Windows.Point(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.PathPoints[0].X + ColumnBaseDrawBase.GetPlateHeight(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE) / 2,
                AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.PathPoints[0].Y + GetPlateThick(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE) / 2), 30, EC3.Properties.Resources.All_t, Dimension.DimmLocation.VerticalRight);
            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH.OffsetFromOrigin = 10;
            // Linked to a combo box rather than a text box, unlike the other dimensions.
            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH.TextBoxControl = EC3.App.ColBaseGeometryPage.cmbt;
            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH.TextScale = OCEJAGLAGOAJCMIOKGDMKABKJDFNJFNALEEB;

            // The scale origin and stroke thickness are copied only after all dimensions are
            // built. Each dimension must then receive the page's current origin and line width
            // before it is added to the canvas, or it would not line up with the plates.
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP.ScaleTransOrigin = this.InsertPoint;
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            DrawDimension(HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP, firstCanvas);

            DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP.ScaleTransOrigin = this.InsertPoint;
            DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            DrawDimension(DECHOGFLFMKHNPLDHPHIEGKGCNNGENLFGKDP, firstCanvas);

            BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN.ScaleTransOrigin = this.InsertPoint;
            BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            DrawDimension(BCEHMMIDOBOMNDFIELGHIDKIHEBFIOPNCBDN, firstCanvas);

            KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE.ScaleTransOrigin = this.InsertPoint;
            KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            DrawDimension(KBNNPAMCGJIELNLCADNDPOCJPLONKFJAMKIE, firstCanvas);

            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB.ScaleTransOrigin = this.InsertPoint;
            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            DrawDimension(KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB, firstCanvas);

            GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO.ScaleTransOrigin = this.InsertPoint;
            GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            DrawDimension(GKGABLJOENCJNAPMEKGFNGJDFHPNHAEBNHOO, firstCanvas);

            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH.ScaleTransOrigin = this.InsertPoint;
            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            DrawDimension(FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH, firstCanvas);

            // The plates are drawn after the dimensions, each with its own fixed scale factor, 2/3
            // and 6/11.
            DrawPlateLine(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, firstCanvas, 2.0 / 3.0);
            DrawPlatePoint(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ, firstCanvas, 6.0 / 11.0);
        }
    }
    #endregion   
}
