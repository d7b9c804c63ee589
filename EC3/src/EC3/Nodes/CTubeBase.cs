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

        protected override void DrawFirstView()
        {
            double B;
            Point startdimmP;
            Point enddimmP;

            ClearChildren(GetChildren(firstCanvas));
            InvokeDrawColumn(this, firstCanvas, false, GetBlackBrush());
            InvokeDrawSection(this, firstCanvas, GetBlackBrush());
            InvokeDrawSectionStiffeners(this, firstCanvas);

            // The width is stored in meters and converted here, so every offset below is in
            // millimetres.
            B = GetPlateDiameter(GetEndPlate(baseData)) * UnitFactor;

            // The ep dimension runs from the plate edge (centre minus B/2) to the tube face
            // (centre minus half the section size), so it measures the edge distance, not the
            // whole plate.
            startdimmP = new Point(sectionEndPlate.PathPoints[0].X - B / 2, sectionEndPlate.PathPoints[0].Y);
            enddimmP = new Point(sectionEndPlate.PathPoints[0].X - GetProfileDrawHeight(sectionColumnProfile) / 2, sectionEndPlate.PathPoints[0].Y);
            // The text offset of B/2 + 20 puts the label beyond the plate outline. dp below uses
            // B/2 + 40 so the two horizontal labels stay 20 apart.
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP = new Dimension(startdimmP, enddimmP, B / 2 + 20, EC3.Properties.Resources.All_ep, Dimension.DimmLocation.HorizontUp);
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP.OffsetFromOrigin = 10;
            // The Name must match the input field on the geometry page, which is how a dimension
            // is tied to its field.
            HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP.TextBoxControl = EC3.App.CTubeBaseGeometryPage.txtep;
            SetDimensionTextScale(HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP, textScale);

            startdimmP = new Point(sectionEndPlate.PathPoints[0].X - B / 2, sectionEndPlate.PathPoints[0].Y);
            // dp spans the full width, from centre minus B/2 to centre plus B/2.
            enddimmP = new Point(sectionEndPlate.PathPoints[0].X + B / 2, sectionEndPlate.PathPoints[0].Y);
            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB = new Dimension(startdimmP, enddimmP, B / 2 + 40, EC3.Properties.Resources.All_dp, Dimension.DimmLocation.HorizontDown);
            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB.OffsetFromOrigin = 10;
            KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB.TextBoxControl = EC3.App.CTubeBaseGeometryPage.txtdp;
            SetDimensionTextScale(KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB, textScale);

            // The vertical bp dimension is centred on the bottom plate's first path point,
            // reaching half of GetPlateThick(columnEndPlate) above and below it.
            startdimmP = new Point(columnEndPlate.PathPoints[0].X + B / 2, columnEndPlate.PathPoints[0].Y - GetPlateThick(columnEndPlate) / 2);
            enddimmP = new Point(columnEndPlate.PathPoints[0].X + B / 2, columnEndPlate.PathPoints[0].Y + GetPlateThick(columnEndPlate) / 2);
            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH = new Dimension(startdimmP, enddimmP, 30, EC3.Properties.Resources.All_t, Dimension.DimmLocation.VerticalRight);
            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH.OffsetFromOrigin = 10;
            FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH.TextBoxControl = EC3.App.CTubeBaseGeometryPage.cmbt;
            SetDimensionTextScale(FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH, textScale);

            SetDimensionScaleOrigin(HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP, GetInsertPoint(this));
            SetDimensionStrokeThickness(HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP, strokeScale);
            DrawDimension(HAFBPADDDOLMDMJDLOBMANLCLAJHDDGOBGBP, firstCanvas);

            SetDimensionScaleOrigin(KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB, GetInsertPoint(this));
            SetDimensionStrokeThickness(KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB, strokeScale);
            DrawDimension(KAGLJMIIEJGLEALPMAPPPBJGODIIHHMGJOCB, firstCanvas);

            SetDimensionScaleOrigin(FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH, GetInsertPoint(this));
            SetDimensionStrokeThickness(FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH, strokeScale);
            DrawDimension(FJMCEHMAEDMLENFCCAJNECLCLAIPADELLJKH, firstCanvas);

            // The bottom plate and top plate are handled with different fractions, 2/3 and 6/11.
            DrawPlateLine(columnEndPlate, firstCanvas, 2.0 / 3.0);
            DrawPlatePoint(sectionEndPlate, firstCanvas, 6.0 / 11.0);
        }

        protected override void DrawFourthView()
        {
            Point P0;
            Point startdimmP;
            Point enddimmP;

            ClearChildren(GetChildren(fourthCanvas));
            InvokeDrawSectionScaled(this, fourthCanvas, GetGrayBrush(), 0, GetHeight(fourthCanvas) / 2 - sectionOrigin.Y, 1);

            #region Profile
            // P0 is set from the bottom of the drawing area. The plate thickness is scaled by 3
            // here, matching the factor of 3 used for the profile below.
            P0 = new Point(100, GetHeight(fourthCanvas) - columnEndPlate.Thick * 3 - 50);
            DrawStif(P0, 3, 1, ref detailStiffener, fourthCanvas, (SolidColorBrush)GetBlackBrush());
            // The profile is GetPlateThick(columnEndPlate) * 3 deep and starts half that depth below P0, so it
            // sits centred on P0.Y.
            detailColumnProfile = new Profile(new Point(P0.X, P0.Y + GetPlateThick(columnEndPlate) * 3 / 2), Profile.ProfileType.H_Shape, 40, GetPlateThick(columnEndPlate) * 3, 5, 5);
            detailColumnProfile.View = Profile.ViewType.Top;
            SetProfileLength(detailColumnProfile, GetEndPlate1(baseData) * UnitFactor * 3 + 30);
            detailColumnProfile.StrokeColor = (SolidColorBrush)GetGrayBrush();
            SetProfileScaleOrigin(detailColumnProfile, GetInsertPoint(this));
            SetProfileStrokeThickness(detailColumnProfile, sideStrokeScale);
            detailColumnProfile.Draw(fourthCanvas);
            InvokeDrawSectionStiffeners(this, fourthCanvas);
            #endregion

            #region Stiffeners
            startdimmP = detailStiffener.PathPoints[2];
            enddimmP = detailStiffener.PathPoints[3];
            // The stiffener length dimension is drawn only when its value is nonzero, so a zero
            // hides it.
            if (GetCutL1(baseData.WebStiffeners) != 0)
            {
                GPKCPLJGAFEGLJIAADFLHECMDKBOOGMNNLBK = new Dimension(startdimmP, enddimmP, 20, EC3.Properties.Resources.ColBase_l1, Dimension.DimmLocation.HorizontUp);
                GPKCPLJGAFEGLJIAADFLHECMDKBOOGMNNLBK.OffsetFromOrigin = 10;
                GPKCPLJGAFEGLJIAADFLHECMDKBOOGMNNLBK.TextBoxControl = EC3.App.CTubeBaseStiffenersPage.txtl1;
                SetDimensionScaleOrigin(GPKCPLJGAFEGLJIAADFLHECMDKBOOGMNNLBK, GetInsertPoint(this));
                SetDimensionTextScale(GPKCPLJGAFEGLJIAADFLHECMDKBOOGMNNLBK, sideTextScale);
                SetDimensionStrokeThickness(GPKCPLJGAFEGLJIAADFLHECMDKBOOGMNNLBK, sideStrokeScale);
                GPKCPLJGAFEGLJIAADFLHECMDKBOOGMNNLBK.Draw(fourthCanvas);
            }

            if (GetCutEs(baseData.WebStiffeners) != 0)
            {
                startdimmP = new Point(P0.X, detailStiffener.PathPoints[0].Y);
                enddimmP = new Point(detailStiffener.PathPoints[1].X, detailStiffener.PathPoints[1].Y);
                HCDHPIIDKFPLKCCKHBEHNAPCAHKGCNAFACIC = new Dimension(startdimmP, enddimmP, GetPlateHeight(detailStiffener) + 20, EC3.Properties.Resources.ColBase_es, Dimension.DimmLocation.HorizontUp);
                // For negative spacing the endpoints are swapped so the dimension still runs start
                // to end. The dimension built just above is then replaced, not drawn.
                if (GetCutEs(baseData.WebStiffeners) < 0)
                    HCDHPIIDKFPLKCCKHBEHNAPCAHKGCNAFACIC = new Dimension(enddimmP, startdimmP, GetPlateHeight(detailStiffener) + 20, EC3.Properties.Resources.ColBase_es, Dimension.DimmLocation.HorizontUp);
                HCDHPIIDKFPLKCCKHBEHNAPCAHKGCNAFACIC.OffsetFromOrigin = 20;
                HCDHPIIDKFPLKCCKHBEHNAPCAHKGCNAFACIC.TextBoxControl = EC3.App.CTubeBaseStiffenersPage.txtes;
                SetDimensionScaleOrigin(HCDHPIIDKFPLKCCKHBEHNAPCAHKGCNAFACIC, GetInsertPoint(this));
                SetDimensionTextScale(HCDHPIIDKFPLKCCKHBEHNAPCAHKGCNAFACIC, sideTextScale);
                SetDimensionStrokeThickness(HCDHPIIDKFPLKCCKHBEHNAPCAHKGCNAFACIC, sideStrokeScale);
                DrawDimension(HCDHPIIDKFPLKCCKHBEHNAPCAHKGCNAFACIC, fourthCanvas);
            }

            if (baseData.WebStiffeners.H1 != 0)
            {
                startdimmP = new Point(P0.X, detailStiffener.PathPoints[0].Y);
                enddimmP = new Point(startdimmP.X, detailStiffener.PathPoints[1].Y);
                DENNMKDIFLOCKHLFOGCBLMLKFDAPPPKACKNA = new Dimension(startdimmP, enddimmP, 30, EC3.Properties.Resources.ColBase_h1, Dimension.DimmLocation.VerticalLeft);
                DENNMKDIFLOCKHLFOGCBLMLKFDAPPPKACKNA.OffsetFromOrigin = 10;
                DENNMKDIFLOCKHLFOGCBLMLKFDAPPPKACKNA.TextBoxControl = EC3.App.CTubeBaseStiffenersPage.txth1;
                SetDimensionScaleOrigin(DENNMKDIFLOCKHLFOGCBLMLKFDAPPPKACKNA, GetInsertPoint(this));
                SetDimensionTextScale(DENNMKDIFLOCKHLFOGCBLMLKFDAPPPKACKNA, sideTextScale);
                DENNMKDIFLOCKHLFOGCBLMLKFDAPPPKACKNA.StrockeThickness = sideStrokeScale;
                DENNMKDIFLOCKHLFOGCBLMLKFDAPPPKACKNA.Draw(fourthCanvas);
            }

            // Unlike l, es and the cut, the stiffener height h is drawn unconditionally.
            startdimmP = new Point(P0.X, detailStiffener.PathPoints[0].Y);
            enddimmP = new Point(detailStiffener.PathPoints[2].X, detailStiffener.PathPoints[2].Y);
            // The offset of 60 against 30 for the cut dimension keeps the two left-hand vertical
            // dimensions from overlapping.
            LABOCEJMMGPEAIHJPLLOGLMICOJAGKKMKHOB = new Dimension(startdimmP, enddimmP, 60, EC3.Properties.Resources.ColBase_h, Dimension.DimmLocation.VerticalLeft);
            LABOCEJMMGPEAIHJPLLOGLMICOJAGKKMKHOB.OffsetFromOrigin = 10;
            LABOCEJMMGPEAIHJPLLOGLMICOJAGKKMKHOB.TextBoxControl = EC3.App.CTubeBaseStiffenersPage.txth;
            SetDimensionScaleOrigin(LABOCEJMMGPEAIHJPLLOGLMICOJAGKKMKHOB, GetInsertPoint(this));
            SetDimensionTextScale(LABOCEJMMGPEAIHJPLLOGLMICOJAGKKMKHOB, sideTextScale);
            SetDimensionStrokeThickness(LABOCEJMMGPEAIHJPLLOGLMICOJAGKKMKHOB, sideStrokeScale);
            DrawDimension(LABOCEJMMGPEAIHJPLLOGLMICOJAGKKMKHOB, fourthCanvas);
            #endregion
        }
        #endregion
    }
}
