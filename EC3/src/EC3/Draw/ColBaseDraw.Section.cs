/*
 * Draws the end plate and column section in plan, and builds the web stiffener outline used by the
 * detail view. DrawSection stores sectionEndPlate and sectionColumnProfile, which the stiffener
 * and dimension code place their parts against, and it adds a material label tied to the geometry
 * page. DrawStif turns the stiffener's height, h1, l1 and es into five corners. It hands the plate
 * back through its ref argument, scaled by the caller's factor and mirrored by direction.
 */
using EC3.Data;
using System.Windows;

namespace EC3.Draw
{
    internal partial class ColBaseDraw : ColumnBaseDrawBase
    {
        /// <summary>
        /// The plate and the column profile are inserted at the same point, so the section is drawn
        /// on the plate at that point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawSection(System.Windows.Controls.Canvas canvas, System.Windows.Media.SolidColorBrush brush, double offsetX, double offsetY, double scale)
        {
            // When this call returns true nothing is drawn, and sectionEndPlate and
            // sectionColumnProfile keep their earlier values.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1204))
            {
                return;
            }

            // The section sits 100 left of sectionOrigin before the offsets are added; that shift
            // is not multiplied by scale.
            Point point = new Point(sectionOrigin.X - 100.0, sectionOrigin.Y);
            point.X += offsetX;
            point.Y += offsetY;

            sectionEndPlate = new EC3.Draw.Plate(point, GetPlateHeight(GetEndPlate(baseData)) * UnitFactor * scale, GetPlateWidth(GetEndPlate(baseData)) * UnitFactor * scale, GetPlateThickness(GetEndPlate(baseData)) * UnitFactor * scale, EC3.Draw.Plate.PlateType.Rectangle);
            SetPlateView(sectionEndPlate, EC3.Draw.Plate.ViewType.Front);
            SetPlateStrokeColor(sectionEndPlate, brush);
            SetPlateScaleTransOrigin(sectionEndPlate, GetInsertPoint(this));
            SetPlateStrokeThickness(sectionEndPlate, strokeScale);
            DrawPlate(sectionEndPlate, canvas);

            // Both label points share one X, 10 short of half the plate width right of point. The
            // label runs from 30 below to 40 above the Y that lies half the plate height above
            // point.
            BraveRex.OldControls.Marks label = new BraveRex.OldControls.Marks(new Point(point.X + GetPlateWidth(baseData.EndPlate) / 2.0 * UnitFactor * scale - 10.0, point.Y - GetPlateHeight(GetEndPlate(baseData)) * UnitFactor * scale / 2.0 + 30.0), new Point(point.X + ((PlateData)GetEndPlate(baseData)).Width / 2.0 * UnitFactor * scale - 10.0, point.Y - GetPlateHeight(GetEndPlate(baseData)) * UnitFactor * scale / 2.0 - 40.0), (string)GetEndplateText());
            SetAnnotationControl(label, EC3.App.ColBaseGeometryPage.cmbEndplateMAterial);
            DrawAnnotation(label, canvas);

            // With no column section, only the plate and label are drawn, and sectionColumnProfile
            // keeps its earlier value.
            if (((BraveRex.Data.Selector<BraveRex.Data.Section>)GetColumnSection(baseData)).Selected == null)
            {
                return;
            }

            sectionColumnProfile = new BraveRex.OldControls.Profile(point, GetSectionType(((BraveRex.Data.Selector<BraveRex.Data.Section>)GetColumnSection(baseData)).Selected), GetProfileHeight(GetColumn(baseData)) * UnitFactor * scale, GetSectionWidth(GetColumn(baseData)) * UnitFactor * scale, GetSectionWebThickness(baseData.Column) * UnitFactor * scale, GetSectionFlangeThickness(GetColumn(baseData)) * UnitFactor * scale);
            sectionColumnProfile.View = BraveRex.OldControls.Profile.ViewType.Section;
            SetProfileFillColor(sectionColumnProfile, GetGrayBrush());
            SetProfileStrokeColor(sectionColumnProfile, brush);
            SetProfileScaleTransOrigin(sectionColumnProfile, GetInsertPoint(this));
            SetProfileStrokeThickness(sectionColumnProfile, strokeScale);
            DrawProfile(sectionColumnProfile, canvas);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawStif(Point origin, double scale, int direction, ref EC3.Draw.Plate plate, System.Windows.Controls.Canvas canvas, System.Windows.Media.SolidColorBrush brush)
        {
            // Drawing goes on only when this call returns true; otherwise plate is left as the
            // caller passed it.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1208))
            {
                return;
            }

            // Example at UnitFactor 1 and scale 3: EndPlate1 100, Es 10, L1 30, H1 5 and height 20
            // give width 60, cornerHeight 15, offset 30, length 270, cornerLength 90 and
            // straightLength 180.
            double width = GetStiffenerHeight(GetWebStiffeners(baseData)) * UnitFactor * scale;
            double cornerHeight = GetStiffenerCutH1(GetWebStiffeners(baseData)) * UnitFactor * scale;
            double cornerLength = GetStiffenerCutL1(GetWebStiffeners(baseData)) * UnitFactor * scale;
            double offset = GetStiffenerCutEs(baseData.WebStiffeners) * UnitFactor * scale;
            double length = GetEndPlate1(baseData) * UnitFactor * scale - offset;
            double straightLength = length - cornerLength;
            // A direction of -1 mirrors every horizontal run to the left of origin; the heights
            // are left as they are.
            cornerLength *= direction;
            offset *= direction;
            length *= direction;
            straightLength *= direction;

            Point start = new Point(origin.X + offset, origin.Y);
            plate = new EC3.Draw.Plate(start, width, length, ((StiffenerData)GetWebStiffeners(baseData)).Thickness * UnitFactor * scale, EC3.Draw.Plate.PlateType.FreeShape);
            // Traced with the numbers above and origin (100, 320), the corners are (130, 320),
            // (130, 305), (310, 260), (400, 260) and (400, 320). The base ends at origin.X plus
            // the full tripled EndPlate1.
            plate.FreeShapePoints.Add(start);
            plate.FreeShapePoints.Add(new Point(start.X, start.Y - cornerHeight));
            plate.FreeShapePoints.Add(new Point(start.X + straightLength, start.Y - width));
            plate.FreeShapePoints.Add(new Point(plate.FreeShapePoints[2].X + cornerLength, plate.FreeShapePoints[2].Y));
            plate.FreeShapePoints.Add(new Point(plate.FreeShapePoints[3].X, plate.FreeShapePoints[3].Y + width));

            SetPlateStrokeColor(plate, brush);
            SetPlateScaleTransOrigin(plate, GetInsertPoint(this));
            SetPlateStrokeThickness(plate, strokeScale);
            DrawPlate(plate, canvas);
        }
    }
}
