using EC3.Data;
using System.Windows;

namespace EC3.Draw
{
    internal partial class ColBaseDraw : ColumnBaseDrawBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawSection(System.Windows.Controls.Canvas canvas, System.Windows.Media.SolidColorBrush brush, double offsetX, double offsetY, double scale)
        {
            // When this feature check passes, nothing is drawn at all: no plate, no label and no
            // profile.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1204))
            {
                return;
            }

            // The plate is anchored 100 units left of the stored position before the canvas offset
            // is applied. The profile later reuses this same point, so both stay aligned.
            Point point = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X - 100.0, BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.Y);
            point.X += offsetX;
            point.Y += offsetY;

            BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ = new EC3.Draw.Plate(point, GetPlateHeight(GetEndPlate(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetPlateWidth(GetEndPlate(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetPlateThickness(GetEndPlate(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, EC3.Draw.Plate.PlateType.Rectangle);
            SetPlateView(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ, EC3.Draw.Plate.ViewType.Front);
            SetPlateStrokeColor(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ, brush);
            SetPlateScaleTransOrigin(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ, GetInsertPoint(this));
            SetPlateStrokeThickness(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            DrawPlate(BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ, canvas);

            // The label gets two points. The second sits 70 units above the first and uses the
            // plate width rather than the end-plate value for its horizontal position.
            BraveRex.OldControls.Marks label = new BraveRex.OldControls.Marks(new Point(point.X + GetPlateWidth(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate) / 2.0 * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale - 10.0, point.Y - GetPlateHeight(GetEndPlate(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale / 2.0 + 30.0), new Point(point.X + ((PlateData)GetEndPlate(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Width / 2.0 * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale - 10.0, point.Y - GetPlateHeight(GetEndPlate(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale / 2.0 - 40.0), (string)GetEndplateText());
            SetAnnotationControl(label, EC3.App.ColBaseGeometryPage.cmbEndplateMAterial);
            DrawAnnotation(label, canvas);

            // With no section selected, the plate and its label stay on the canvas and only the
            // column profile is skipped.
            if (((BraveRex.Data.Selector<BraveRex.Data.Section>)GetColumnSection(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected == null)
            {
                return;
            }

            HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC = new BraveRex.OldControls.Profile(point, GetSectionType(((BraveRex.Data.Selector<BraveRex.Data.Section>)GetColumnSection(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected), GetProfileHeight(GetColumn(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetSectionWidth(GetColumn(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetSectionWebThickness(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, GetSectionFlangeThickness(GetColumn(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale);
            // The view type is set before the styling calls and before the profile is added to the
            // canvas.
            HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC.View = BraveRex.OldControls.Profile.ViewType.Section;
            SetProfileFillColor(HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC, GetGrayBrush());
            SetProfileStrokeColor(HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC, brush);
            SetProfileScaleTransOrigin(HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC, GetInsertPoint(this));
            SetProfileStrokeThickness(HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            DrawProfile(HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC, canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawStif(Point origin, double scale, int direction, ref EC3.Draw.Plate plate, System.Windows.Controls.Canvas canvas, System.Windows.Media.SolidColorBrush brush)
        {
            // The check here is inverted compared with DrawSection. The method draws only when the
            // check passes, and otherwise leaves the caller's plate unchanged.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1208))
            {
                return;
            }

            double width = GetStiffenerHeight(GetWebStiffeners(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale;
            double cornerHeight = GetStiffenerCutH1(GetWebStiffeners(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale;
            double cornerLength = GetStiffenerCutL1(GetWebStiffeners(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale;
            double offset = GetStiffenerCutEs(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.WebStiffeners) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale;
            double length = GetEndPlate1(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale - offset;
            // The straight length is taken before the sign is applied. For example, a scaled
            // length of 200 with an offset of 20 gives 180, and a corner length of 30 then leaves
            // 150.
            double straightLength = length - cornerLength;
            // A direction of -1 mirrors every horizontal extent to the left. Heights and the width
            // are not flipped, so the outline always rises upward.
            cornerLength *= direction;
            offset *= direction;
            length *= direction;
            straightLength *= direction;

            Point start = new Point(origin.X + offset, origin.Y);
            plate = new EC3.Draw.Plate(start, width, length, ((StiffenerData)GetWebStiffeners(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Thickness, EC3.Draw.Plate.PlateType.FreeShape);
            // The outline order matters. Points 3 and 4 are built from the points before them, so
            // inserting a point earlier shifts these indices.
            plate.FreeShapePoints.Add(start);
            plate.FreeShapePoints.Add(new Point(start.X, start.Y - cornerHeight));
            plate.FreeShapePoints.Add(new Point(start.X + straightLength, start.Y - width));
            plate.FreeShapePoints.Add(new Point(plate.FreeShapePoints[2].X + cornerLength, plate.FreeShapePoints[2].Y));
            plate.FreeShapePoints.Add(new Point(plate.FreeShapePoints[3].X, plate.FreeShapePoints[3].Y + width));

            // The stiffener uses the same styling, layer and canvas steps as the end plate in
            // DrawSection.
            SetPlateStrokeColor(plate, brush);
            SetPlateScaleTransOrigin(plate, GetInsertPoint(this));
            SetPlateStrokeThickness(plate, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            DrawPlate(plate, canvas);
        }
    }
}
