/*
 * Builds two annotated drawings of a tube column base: the first view shows the column, its
 * section and the circular end plate, and the fourth view shows a stiffener detail. Each view
 * first clears its canvas, draws the geometry, then adds dimension objects. Every dimension is
 * kept in a field, linked to an input control on the geometry or stiffeners page, and given the
 * scale origin returned by GetInsertPoint(this) and a text and stroke scale before it is drawn.
 * Point positions come from the PathPoints of plate and stiffener objects filled in by the drawing
 * calls that run earlier.
 */
using System.Windows;
using System.Windows.Media;
using EC3.Data;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;

namespace EC3.Draw
{
    partial class CTubeBaseDraw : ColumnBaseDrawBase
    {
        #region Methods

        /// <summary>
        /// Redraws the first view in black, then adds three dimensions: ep (plate edge to column
        /// face), the plate diameter dp, and the plate thickness t.
        /// </summary>
        protected override void DrawFirstView()
        {
            double B;
            Point startdimmP;
            Point enddimmP;

            // The canvas children are cleared before anything is added, so each call rebuilds the
            // view and does not add to an earlier drawing.
            ClearChildren(GetChildren(firstCanvas));
            InvokeDrawColumn(this, firstCanvas, false, GetBlackBrush());
            InvokeDrawSection(this, firstCanvas, GetBlackBrush());
            InvokeDrawSectionStiffeners(this, firstCanvas);

            // B is the end plate diameter in drawing units, and half of it reaches from the
            // plate's first path point to each edge. For example, a diameter of 0.3 with a
            // UnitFactor of 1000 gives B = 300, so each edge lies 150 from the centre.
            B = GetPlateDiameter(GetEndPlate(baseData)) * UnitFactor;

            startdimmP = new Point(sectionEndPlate.PathPoints[0].X - B / 2, sectionEndPlate.PathPoints[0].Y);
            // ep runs from the plate's left edge to the column profile's left face. With B = 300
            // and a drawn profile height of 200, it spans from X - 150 to X - 100, which is 50
            // units, and sits B/2 + 20 = 170 above.
            enddimmP = new Point(sectionEndPlate.PathPoints[0].X - GetProfileDrawHeight(sectionColumnProfile) / 2, sectionEndPlate.PathPoints[0].Y);
            ep2Dimension = new Dimension(startdimmP, enddimmP, B / 2 + 20, EC3.Properties.Resources.All_ep, Dimension.DimmLocation.HorizontUp);
            ep2Dimension.OffsetFromOrigin = 10;
            ep2Dimension.TextBoxControl = EC3.App.CTubeBaseGeometryPage.txtep;
            SetDimensionTextScale(ep2Dimension, textScale);

            startdimmP = new Point(sectionEndPlate.PathPoints[0].X - B / 2, sectionEndPlate.PathPoints[0].Y);
            enddimmP = new Point(sectionEndPlate.PathPoints[0].X + B / 2, sectionEndPlate.PathPoints[0].Y);
            // The diameter shares ep's start point but spans the full width B and is placed below
            // at B/2 + 40. That offset grows with the plate, so the line stays outside the drawn
            // circle.
            plateWidthDimension = new Dimension(startdimmP, enddimmP, B / 2 + 40, EC3.Properties.Resources.All_dp, Dimension.DimmLocation.HorizontDown);
            plateWidthDimension.OffsetFromOrigin = 10;
            plateWidthDimension.TextBoxControl = EC3.App.CTubeBaseGeometryPage.txtdp;
            SetDimensionTextScale(plateWidthDimension, textScale);

            // The vertical bp dimension is centred on the bottom plate's first path point,
            // reaching half of GetPlateThick(columnEndPlate) above and below it.
            startdimmP = new Point(columnEndPlate.PathPoints[0].X + B / 2, columnEndPlate.PathPoints[0].Y - GetPlateThick(columnEndPlate) / 2);
            enddimmP = new Point(columnEndPlate.PathPoints[0].X + B / 2, columnEndPlate.PathPoints[0].Y + GetPlateThick(columnEndPlate) / 2);
            thicknessDimension = new Dimension(startdimmP, enddimmP, 30, EC3.Properties.Resources.All_t, Dimension.DimmLocation.VerticalRight);
            thicknessDimension.OffsetFromOrigin = 10;
            thicknessDimension.TextBoxControl = EC3.App.CTubeBaseGeometryPage.cmbt;
            SetDimensionTextScale(thicknessDimension, textScale);

            // Scale origin and stroke thickness are set only now, once all three dimensions exist,
            // and each one is drawn directly after its own settings.
            SetDimensionScaleOrigin(ep2Dimension, GetInsertPoint(this));
            SetDimensionStrokeThickness(ep2Dimension, strokeScale);
            DrawDimension(ep2Dimension, firstCanvas);

            SetDimensionScaleOrigin(plateWidthDimension, GetInsertPoint(this));
            SetDimensionStrokeThickness(plateWidthDimension, strokeScale);
            DrawDimension(plateWidthDimension, firstCanvas);

            SetDimensionScaleOrigin(thicknessDimension, GetInsertPoint(this));
            SetDimensionStrokeThickness(thicknessDimension, strokeScale);
            DrawDimension(thicknessDimension, firstCanvas);

            DrawPlateLine(columnEndPlate, firstCanvas, 2.0 / 3.0);
            DrawPlatePoint(sectionEndPlate, firstCanvas, 6.0 / 11.0);
        }

        /// <summary>
        /// Redraws the fourth view: a gray section as background, a stiffener detail on a short
        /// H-profile, and the stiffener dimensions. l1, es and h1 are drawn only when their values
        /// are non-zero, while h is always drawn.
        /// </summary>
        protected override void DrawFourthView()
        {
            Point P0;
            Point startdimmP;
            Point enddimmP;

            ClearChildren(GetChildren(fourthCanvas));
            // The vertical argument is half the canvas height minus sectionOrigin.Y, which moves
            // the section origin to mid-height of the canvas.
            InvokeDrawSectionScaled(this, fourthCanvas, GetGrayBrush(), 0, GetHeight(fourthCanvas) / 2 - sectionOrigin.Y, 1);

            #region Profile
            // P0 anchors the detail 100 from the left edge and lifts it above the bottom edge by
            // three plate thicknesses plus 50. For example, with a canvas height of 400 and a
            // thickness of 10, P0.Y = 400 - 30 - 50 = 320.
            P0 = new Point(100, GetHeight(fourthCanvas) - columnEndPlate.Thick * 3 - 50);
            // DrawStif fills detailStiffener through ref, and every dimension below reads that
            // field's PathPoints, so this call must run first.
            DrawStif(P0, 3, 1, ref detailStiffener, fourthCanvas, (SolidColorBrush)GetBlackBrush());
            // The profile is GetPlateThick(columnEndPlate) * 3 deep and starts half that depth below P0, so it
            // sits centred on P0.Y.
            detailColumnProfile = new Profile(new Point(P0.X, P0.Y + GetPlateThick(columnEndPlate) * 3 / 2), Profile.ProfileType.H_Shape, 40, GetPlateThick(columnEndPlate) * 3, 5, 5);
            detailColumnProfile.View = Profile.ViewType.Top;
            // The profile length is three times the scaled end plate size, plus 30.
            SetProfileLength(detailColumnProfile, GetEndPlate1(baseData) * UnitFactor * 3 + 30);
            detailColumnProfile.StrokeColor = (SolidColorBrush)GetGrayBrush();
            SetProfileScaleOrigin(detailColumnProfile, GetInsertPoint(this));
            SetProfileStrokeThickness(detailColumnProfile, sideStrokeScale);
            detailColumnProfile.Draw(fourthCanvas);
            // The section stiffeners are added after the profile, so on the canvas they are drawn
            // over it.
            InvokeDrawSectionStiffeners(this, fourthCanvas);
            #endregion

            #region Stiffeners
            // The l1 dimension spans stiffener path points 2 and 3, and it is skipped when the cut
            // length is zero.
            startdimmP = detailStiffener.PathPoints[2];
            enddimmP = detailStiffener.PathPoints[3];
            if (GetCutL1(baseData.WebStiffeners) != 0)
            {
                l1Dimension = new Dimension(startdimmP, enddimmP, 20, EC3.Properties.Resources.ColBase_l1, Dimension.DimmLocation.HorizontUp);
                l1Dimension.OffsetFromOrigin = 10;
                l1Dimension.TextBoxControl = EC3.App.CTubeBaseStiffenersPage.txtl1;
                SetDimensionScaleOrigin(l1Dimension, GetInsertPoint(this));
                SetDimensionTextScale(l1Dimension, sideTextScale);
                SetDimensionStrokeThickness(l1Dimension, sideStrokeScale);
                l1Dimension.Draw(fourthCanvas);
            }

            if (GetCutEs(baseData.WebStiffeners) != 0)
            {
                // es is measured horizontally from P0.X to path point 1, sitting the stiffener
                // height plus 20 above.
                startdimmP = new Point(P0.X, detailStiffener.PathPoints[0].Y);
                enddimmP = new Point(detailStiffener.PathPoints[1].X, detailStiffener.PathPoints[1].Y);
                esDimension = new Dimension(startdimmP, enddimmP, GetPlateHeight(detailStiffener) + 20, EC3.Properties.Resources.ColBase_es, Dimension.DimmLocation.HorizontUp);
                // For a negative es the endpoints are swapped, so the dimension is built in the
                // opposite direction.
                if (GetCutEs(baseData.WebStiffeners) < 0)
                    esDimension = new Dimension(enddimmP, startdimmP, GetPlateHeight(detailStiffener) + 20, EC3.Properties.Resources.ColBase_es, Dimension.DimmLocation.HorizontUp);
                esDimension.OffsetFromOrigin = 20;
                esDimension.TextBoxControl = EC3.App.CTubeBaseStiffenersPage.txtes;
                SetDimensionScaleOrigin(esDimension, GetInsertPoint(this));
                SetDimensionTextScale(esDimension, sideTextScale);
                SetDimensionStrokeThickness(esDimension, sideStrokeScale);
                DrawDimension(esDimension, fourthCanvas);
            }

            // h1 is the vertical span from path point 0 to path point 1, measured at P0.X, and it
            // is drawn only when H1 is non-zero.
            if (baseData.WebStiffeners.H1 != 0)
            {
                startdimmP = new Point(P0.X, detailStiffener.PathPoints[0].Y);
                enddimmP = new Point(startdimmP.X, detailStiffener.PathPoints[1].Y);
                h1Dimension = new Dimension(startdimmP, enddimmP, 30, EC3.Properties.Resources.ColBase_h1, Dimension.DimmLocation.VerticalLeft);
                h1Dimension.OffsetFromOrigin = 10;
                h1Dimension.TextBoxControl = EC3.App.CTubeBaseStiffenersPage.txth1;
                SetDimensionScaleOrigin(h1Dimension, GetInsertPoint(this));
                SetDimensionTextScale(h1Dimension, sideTextScale);
                h1Dimension.StrockeThickness = sideStrokeScale;
                h1Dimension.Draw(fourthCanvas);
            }

            // The full height h runs from path point 0 to path point 2 and is always drawn. Its
            // offset of 60, against h1's 30, keeps the two vertical dimensions from overlapping.
            startdimmP = new Point(P0.X, detailStiffener.PathPoints[0].Y);
            enddimmP = new Point(detailStiffener.PathPoints[2].X, detailStiffener.PathPoints[2].Y);
            hDimension = new Dimension(startdimmP, enddimmP, 60, EC3.Properties.Resources.ColBase_h, Dimension.DimmLocation.VerticalLeft);
            hDimension.OffsetFromOrigin = 10;
            hDimension.TextBoxControl = EC3.App.CTubeBaseStiffenersPage.txth;
            SetDimensionScaleOrigin(hDimension, GetInsertPoint(this));
            SetDimensionTextScale(hDimension, sideTextScale);
            SetDimensionStrokeThickness(hDimension, sideStrokeScale);
            DrawDimension(hDimension, fourthCanvas);
            #endregion
        }
        #endregion
    }
}
