/*
 * Computes the layout for a column-base drawing. ApplyEdata keeps only ColBaseData input and
 * passes it on; PrepareDrawing then converts the data's dimensions into drawing units by
 * multiplying by 1000. From these it sizes five canvases, places the origins of the elevation and
 * plan views, and derives text and stroke scales. The plate, profile, dimension, mark and line
 * fields hold drawing elements that share these origins and scales. PrepareDrawing reads baseData,
 * which only ApplyEdata assigns here, so ApplyEdata must run with a ColBaseData first; InsertPoint
 * then reports the column origin computed last.
 */
#pragma warning disable 1591

namespace EC3.Draw
{
    using System.Windows;
    using EC3.Data;

    internal partial class ColBaseDraw : ColumnBaseDrawBase
    {
        /// <summary>
        /// Every data dimension is multiplied by this before it joins a canvas size, so 0.3 becomes
        /// 300; the fixed margins of 50, 100 and 150 used below are in these same units.
        /// </summary>
        protected const double UnitFactor = 1000;
        /// <summary>
        /// Assigned only by ApplyEdata, and null when the input there was not a ColBaseData.
        /// </summary>
        protected EC3.Data.ColBaseData baseData;
        /// <summary>
        /// Both elevation origins sit at half of canvasHeight; the plan origins sit at half the
        /// third canvas height.
        /// </summary>
        protected Point columnOrigin;
        protected Point sectionOrigin;
        protected Point planColumnOrigin;
        protected Point planSectionOrigin;

        protected double canvasWidth;
        protected double canvasHeight;
        protected double textScale;
        protected double sideTextScale;
        protected double sideStrokeScale;
        protected double strokeScale;
        /// <summary>
        /// Updated only when a wedge is present; otherwise it keeps its earlier value.
        /// </summary>
        protected double wedgeLength;

        protected EC3.Draw.Plate columnEndPlate;
        protected EC3.Draw.Plate sectionEndPlate;
        protected EC3.Draw.Plate detailStiffener;
        protected EC3.Draw.Plate firstWebStiffener;
        protected EC3.Draw.Plate secondWebStiffener;
        protected EC3.Draw.Plate firstFlangeStiffener;
        protected EC3.Draw.Plate secondFlangeStiffener;
        protected EC3.Draw.Plate fourthFlangeStiffener;
        protected EC3.Draw.Plate thirdFlangeStiffener;
        protected EC3.Draw.Plate leftSideStiffener;
        protected EC3.Draw.Plate rightSideStiffener;
        protected EC3.Draw.Plate JFHEFLFGGNEFLJIFGIPHGKHLFOAPKINHNNFA;
        protected EC3.Draw.Plate MAALJGKJAHGIOJPLEBGKAKIFCANFHKHGBCHN;
        protected EC3.Draw.Plate GFNLNCDIPHJBMGCODGOFDOKLEAPBLPKGMKBH;
        protected EC3.Draw.Plate BAJAHMPAIJCPGJHJPALEOFEHFCKOMBHNMIAE;
        protected EC3.Draw.Plate KLGFNEDKELADOKPHDPKDHPCDHKEGCBBLOJEA;

        protected BraveRex.OldControls.Profile detailColumnProfile;
        protected BraveRex.OldControls.Profile wedgeProfile;
        protected BraveRex.OldControls.Profile columnProfile;
        protected BraveRex.OldControls.Profile sectionColumnProfile;

        protected EC3.Draw.Dimension HHPMAPPMDBAHCBPNMDLFGDHOPLKHBCDKNKAO;
        protected EC3.Draw.Dimension POFIIPMPNEEEEDOIOJCLEGHOGDEHEMCHNJEF;
        protected EC3.Draw.Dimension BCOPAHFPEMJHFCBEIEGEKODEHDJIKMNLCODG;
        protected EC3.Draw.Dimension CDPGILAPBLJFODPNFEFEFABDPONCFAAFOCAD;
        protected EC3.Draw.Dimension HMBDOFHNIFDPFJPKFOBLLJEOADILPBLMMAHC;
        protected EC3.Draw.Dimension IJMALECAIKDKFFPJDHGJANIMDHBCALHEIJNA;
        protected EC3.Draw.Dimension l1Dimension;
        protected EC3.Draw.Dimension esDimension;
        protected EC3.Draw.Dimension hDimension;
        protected EC3.Draw.Dimension h1Dimension;
        protected EC3.Draw.Dimension CEPPBHLKKEEPEDBKOOKHMOJHMGEIEOFKLNLK;
        protected EC3.Draw.Dimension FKKJJJEDBNLPAJBNLLEDHFMNDINFOOOJAFLP;
        protected EC3.Draw.Dimension ACNFDADFGOFKEKDPKJMEGGHCADJOPPJHEMHA;
        protected EC3.Draw.Dimension ENIEKAGNEFICNBJEAEAEBBEBMICMLGKDKGCA;
        protected EC3.Draw.Dimension ep2Dimension;
        protected EC3.Draw.Dimension ep2OtherDimension;
        protected EC3.Draw.Dimension ep1OtherDimension;
        protected EC3.Draw.Dimension ep1Dimension;
        protected EC3.Draw.Dimension plateWidthDimension;
        protected EC3.Draw.Dimension plateHeightDimension;
        protected EC3.Draw.Dimension thicknessDimension;

        protected BraveRex.OldControls.Marks GNGHKNJKGJGHHBFBNIMCEEEDDKNGOEODGDLA;
        protected BraveRex.OldControls.Marks EOOGFCMCMICMOGEJFBKOMOCMBOCBHBCHBPJA;
        protected BraveRex.OldControls.Marks EGAJIBFDKAFAKOANLBFKPFMFIKCJPLPPIDBP;
        protected BraveRex.OldControls.Marks DKIKNOCILPBBDEJLEEIHMFLEABNJLEPGJFAC;
        protected BraveRex.OldControls.Marks LNNFABFPDJKDLCKGLOCONKALKOOGLPLINHDC;

        protected System.Windows.Shapes.Line PEBLKFFNHOEEONCBHCGIDFCKNPFPJDLBNNIN;
        protected System.Windows.Shapes.Line EOAKBHCPLOPFCPABGEBCNIHLJLIBDKNBKBKN;
        protected System.Windows.Shapes.Line CFOGIIJPBAMAGEJONOJAPFLMINBNOHGBCADE;
        protected System.Windows.Shapes.Line JJOILBNBBKFHDJHFIHAHCPLPGCKKJMMFFMBE;
        protected System.Windows.Shapes.Line JJHFOIHIEFBEOCOBAJKOFDNAPBONINDLLIPA;
        protected System.Collections.Generic.List<System.Windows.Shapes.Line> HABKHBMCEMBLBOHOAJMFGEHELBKEPMKJADNL;

        /// <summary>
        /// Set to widestSection + 150, so the elevation column sits 150 units past the widest part.
        /// </summary>
        private double columnX;
        private double widestSection;
        private double planOffset;
        private double planColumnX;

        public ColBaseDraw(System.Windows.Controls.Canvas geometry, System.Windows.Controls.Canvas stiffeners, System.Windows.Controls.Canvas connectors, System.Windows.Controls.Canvas foundation, System.Windows.Controls.Canvas forces)
            : base(geometry, stiffeners, connectors, foundation, forces)
        {
        }

        /// <summary>
        /// Returns a new Point built from columnOrigin, so it reflects the most recent
        /// PrepareDrawing.
        /// </summary>
        protected override System.Windows.Point InsertPoint
        {
            get
            {
                return new System.Windows.Point(columnOrigin.X, columnOrigin.Y);
            }
        }

        public override void ApplyEdata(
            EC3.Data.ColBaseParentData colBaseParentData, EC3.Data.ForcesApply forcesApply)
        {
            baseData = colBaseParentData as EC3.Data.ColBaseData;

            // When the input is not ColBaseData, the base call is skipped and baseData is left
            // null.
            if (baseData is null)
            {
                return;
            }

            base.ApplyEdata(colBaseParentData, forcesApply);
        }

        protected override void PrepareDrawing()
        {
            double planHeight, totalHeight, height, sideWidth, width, offset;

            // If this check with 1172 is true, the method returns before any field is recomputed,
            // leaving sizes, origins and scales from an earlier run.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1172))
            {
                return;
            }

            if (GetIsWedgePresent(baseData))
            {
                // The wedge length comes from the selected section's H only when the selector
                // exists, has a selection, that section's Type is at least 1 and its section type
                // is at most 4; any other case uses the stored wedge length.
                if (GetWedgeSection(baseData) != null
                    && ((BraveRex.Data.Selector<BraveRex.Data.Section>)GetWedgeSection(baseData)).Selected != null
                    && (((BraveRex.Data.Selector<BraveRex.Data.Section>)GetWedgeSection(baseData)).Selected.Type >= 1 & GetSectionType(((BraveRex.Data.Selector<BraveRex.Data.Section>)GetWedgeSection(baseData)).Selected) <= 4))
                {
                    wedgeLength = ToDouble(GetSectionH(((BraveRex.Data.Selector<BraveRex.Data.Section>)GetWedgeSection(baseData)).Selected));
                }
                else
                {
                    wedgeLength = GetWedgeLength(baseData);
                }
            }

            planHeight = 0;
            totalHeight = 0;
            height = 0;
            // The elevation stack starts with a 50 unit margin before the anchorage, stiffener and
            // plate heights are added.
            height += 50;

            if (GetIsWedgePresent(baseData))
            {
                // With a wedge, the taller of wedge length and anchor bolt height sets the depth
                // below the plate.
                height += Maximum(wedgeLength, GetAnchorBoltHeight(GetAnchorBolts(baseData))) * UnitFactor;
            }
            else
            {
                height += GetAnchorBoltHeight(GetAnchorBolts(baseData)) * UnitFactor;
            }

            // The stiffener band is never drawn shorter than 200 units, even with short or absent
            // stiffeners.
            height += Maximum(200d, GetStiffenerHeight(GetWebStiffeners(baseData)) * UnitFactor);
            height += GetPlateThickness(baseData.EndPlate) * UnitFactor;

            // Example with no wedge: bolts 0.4 → 400, stiffener 0.15 → max(200,150) = 200, plate
            // thickness 0.02 → 20, so height = 50+400+200+20 = 670; with plate height 0.5 →
            // 500+100 = 600, canvasHeight = max(670,600)+100 = 770.
            canvasHeight = Maximum(height, GetPlateHeight(GetEndPlate(baseData)) * UnitFactor + 100) + 100;

            // The side view needs either three stiffener heights plus three plate thicknesses or
            // the plate height, whichever is larger; this value becomes the fourth canvas height.
            sideWidth = Maximum(GetStiffenerHeight(GetWebStiffeners(baseData)) * UnitFactor * 3 + GetPlateThickness(GetEndPlate(baseData)) * UnitFactor * 3, ((EC3.Data.PlateData)GetEndPlate(baseData)).Height * UnitFactor);
            sideWidth += 100;

            SetHeight(firstCanvas, canvasHeight);
            SetHeight(secondCanvas, canvasHeight);
            SetHeight(fifthCanvas, canvasHeight);
            SetHeight(fourthCanvas, sideWidth);

            // The same running height continues for the plan canvas: foundation thickness and Tg
            // are stacked below the elevation parts.
            height += GetBoxThickness(GetFoundPlate(baseData)) * UnitFactor;
            height += baseData.Tg * UnitFactor;
            planHeight += Maximum(height, GetBoxHeight(GetFoundPlate(baseData)) * UnitFactor + 150);
            totalHeight += Maximum(planHeight, GetPlateHeight(GetEndPlate(baseData)) * UnitFactor + 150);
            // The third canvas gets the larger of this stack and the plate height plus 150, plus
            // another 100.
            SetHeight(thirdCanvas, totalHeight + 100);

            width = 0;
            offset = 0;

            // The widest of column profile, wedge profile and end plate height sets the room
            // reserved for the elevation view.
            widestSection = Maximum(Maximum(GetProfileHeight(GetColumn(baseData)), GetProfileHeight(GetWedge(baseData))), GetPlateHeight(GetEndPlate(baseData))) * UnitFactor;

            width += 100;
            width += widestSection;
            width += 100 + Maximum(GetPlateHeight(GetEndPlate(baseData)), ((EC3.Data.PlateData)GetEndPlate(baseData)).Width) * UnitFactor;
            // offset marks where the section view begins, after the elevation column and the plate
            // area.
            offset = width;
            width += Maximum(GetProfileHeight(baseData.Column), GetPlateWidth(GetEndPlate(baseData))) * UnitFactor;
            width += 100;

            canvasWidth = width;
            firstCanvas.Width = canvasWidth;
            SetWidth(secondCanvas, canvasWidth);
            fifthCanvas.Width = canvasWidth;
            SetWidth(fourthCanvas, canvasWidth);

            // planHeight is reused here as the width of the third canvas, built from the plan's
            // horizontal parts.
            planHeight = Maximum(widestSection, GetBoxWidth(GetFoundPlate(baseData)) * UnitFactor);
            planHeight += 100 + Maximum(GetPlateHeight(baseData.EndPlate), GetPlateWidth(GetEndPlate(baseData))) * UnitFactor;
            planOffset = planHeight;
            planHeight += Maximum(Maximum(GetPlateHeight(GetEndPlate(baseData)), GetPlateWidth(GetEndPlate(baseData))), GetBoxWidth(GetFoundPlate(baseData))) * UnitFactor + 100;
            SetWidth(thirdCanvas, planHeight);
            columnX = widestSection + 150;

            // Moves offset to the centre of the section view by adding half the larger of column
            // profile height and plate width.
            offset += Maximum(GetProfileHeight(baseData.Column), GetPlateWidth(GetEndPlate(baseData))) * UnitFactor / 2;
            planOffset += System.Math.Max(baseData.FoundPlate.Width, GetPlateWidth(GetEndPlate(baseData))) * UnitFactor / 2;
            planColumnX = Maximum(widestSection + 50, GetBoxWidth(GetFoundPlate(baseData)) * UnitFactor / 2 + 150);

            // The elevation column and section share one vertical centre line at half of
            // canvasHeight.
            columnOrigin =
                new Point(columnX, canvasHeight / 2);
            sectionOrigin =
                new Point(offset, canvasHeight / 2);
            // The plan column origin sits 50 units right of columnX, vertically centred on the
            // third canvas height set earlier in this method.
            planColumnOrigin =
                new Point(columnX + 50, GetHeight(thirdCanvas) / 2);
            planSectionOrigin =
                new Point(offset, GetHeight(thirdCanvas) / 2);

            // Each scale is the larger of the width and height ratios to the reference size,
            // rounded to two places; ratios 1.234 and 0.9 give 1.23, so the dimension that exceeds
            // its reference most drives text and stroke size.
            textScale = System.Math.Max(System.Math.Round(canvasWidth / ReferenceWidth, 2), RoundTo(canvasHeight / ReferenceHeight, 2));
            strokeScale = Maximum(RoundTo(canvasWidth / ReferenceWidth, 2), RoundTo(canvasHeight / ReferenceHeight, 2));
            // The side view gets its own scales from the fourth canvas dimensions, because its
            // height comes from sideWidth rather than canvasHeight.
            sideTextScale = Maximum(RoundTo(GetWidth(fourthCanvas) / ReferenceWidth, 2), RoundTo(GetHeight(fourthCanvas) / ReferenceHeight, 2));
            sideStrokeScale = System.Math.Max(RoundTo(GetWidth(fourthCanvas) / ReferenceWidth, 2), RoundTo(GetHeight(fourthCanvas) / ReferenceHeight, 2));
        }
    }
}
