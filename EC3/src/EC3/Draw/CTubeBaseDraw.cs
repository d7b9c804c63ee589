/*
 * Draws a column base with a circular end plate across five WPF canvases. The constructor hands
 * the canvases to ColumnBaseDrawBase, and ApplyEdata stores the data only when it is a
 * CTubeBaseData. PrepareDrawing then sizes the canvases and computes origins and text and stroke
 * scales from that data, which the drawing methods read. Design lengths are in metres and go
 * through UnitFactor into drawing units. DrawColumn stores columnProfile, columnEndPlate and
 * wedgeProfile in fields, and DrawFifthView reads columnProfile right after it has redrawn the
 * column.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using D = BraveRex.Data;
using EC3.Data;
using static EC3.App;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;
using Forces = BraveRex.OldControls.Forces;
namespace EC3.Draw
{
    internal partial class CTubeBaseDraw : ColumnBaseDrawBase
    {
        /// <summary>
        /// Only forwards the five canvases to the base class; sizes and origins are set later by
        /// PrepareDrawing.
        /// </summary>
        public CTubeBaseDraw(System.Windows.Controls.Canvas geometry, System.Windows.Controls.Canvas stiffeners, System.Windows.Controls.Canvas connectors, System.Windows.Controls.Canvas foundation, System.Windows.Controls.Canvas forces)
            : base(geometry, stiffeners, connectors, foundation, forces)
        {
        }

        /// <summary>
        /// Scale factor of the design data (metres) to the drawing units.
        /// </summary>
        protected const double UnitFactor = 1000.0;

            /// <summary>
            /// PrepareDrawing and DrawColumn read baseData directly, so they need ApplyEdata to
            /// have stored a CTubeBaseData first.
            /// </summary>
            protected CTubeBaseData baseData;

            /// <summary>
            /// Origins for the column side view, the section view, and the plan-view column and
            /// section, all set by PrepareDrawing.
            /// </summary>
            protected Point columnOrigin;
            protected Point sectionOrigin;
            protected Point planColumnOrigin;
            protected Point planSectionOrigin;

            /// <summary>
            /// textScale and strokeScale follow the main canvases, while sideTextScale and
            /// sideStrokeScale follow fourthCanvas.
            /// </summary>
            protected double canvasWidth;
            protected double canvasHeight;
            protected double textScale;
            protected double sideTextScale;
            protected double sideStrokeScale;
            protected double strokeScale;
            /// <summary>
            /// Set by PrepareDrawing only when a wedge is present; otherwise it keeps its earlier
            /// value.
            /// </summary>
            protected double wedgeLength;

            /// <summary>
            /// DrawColumn fills columnEndPlate, and DrawSectionStiffeners reads
            /// sectionColumnProfile.
            /// </summary>
            protected EC3.Draw.Plate columnEndPlate;
            protected EC3.Draw.Plate sectionEndPlate;
            protected EC3.Draw.Plate detailStiffener;
            protected EC3.Draw.Plate firstWebStiffener;
            protected EC3.Draw.Plate secondWebStiffener;
            protected EC3.Draw.Plate topLeftCrossStiffener;
            protected EC3.Draw.Plate bottomLeftCrossStiffener;
            protected EC3.Draw.Plate bottomRightCrossStiffener;
            protected EC3.Draw.Plate topRightCrossStiffener;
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
            protected BraveRex.OldControls.Marks LNNFABFPDJKDLCKGLOCONKALKOOGLPLINHDC;

            protected System.Windows.Shapes.Line PEBLKFFNHOEEONCBHCGIDFCKNPFPJDLBNNIN;
            protected System.Windows.Shapes.Line EOAKBHCPLOPFCPABGEBCNIHLJLIBDKNBKBKN;
            protected System.Windows.Shapes.Line CFOGIIJPBAMAGEJONOJAPFLMINBNOHGBCADE;
            protected System.Windows.Shapes.Line JJOILBNBBKFHDJHFIHAHCPLPGCKKJMMFFMBE;
            protected System.Windows.Shapes.Line JJHFOIHIEFBEOCOBAJKOFDNAPBONINDLLIPA;

            protected System.Collections.Generic.List<System.Windows.Shapes.Line> HABKHBMCEMBLBOHOAJMFGEHELBKEPMKJADNL;

            /// <summary>
            /// Layout positions from PrepareDrawing: columnX is where the column origin sits
            /// horizontally, and planOffset and planColumnX belong to the plan canvas.
            /// </summary>
            private double columnX;
            private double widestSection;
            private double planOffset;
            private double planColumnX;

        protected override Point InsertPoint
        {
            // Built from columnOrigin, so it only means something after PrepareDrawing has run.
            get { return new Point(columnOrigin.X, columnOrigin.Y); }
        }

        /// <summary>
        /// Keeps the data only when it is a CTubeBaseData, as the other column-base drawings do.
        /// </summary>
        public override void ApplyEdata(ColBaseParentData colBaseParentData, ForcesApply forcesApply)
        {
            // With any other data type, as yields null. That drops a previously stored baseData
            // and skips base.ApplyEdata, so forcesApply is not applied either.
            baseData = colBaseParentData as CTubeBaseData;
            if (baseData != null)
            {
                base.ApplyEdata(colBaseParentData, forcesApply);
            }
        }

        /// <summary>
        /// Sizes the five canvases and places the insertion points and scales, as the column-base
        /// drawing does, with the round end plate's diameter for its height and width.
        /// </summary>
        protected override void PrepareDrawing()
        {
            CTubeBaseData data = baseData;
            double k = UnitFactor;
            double plate = data.EndPlate.Diameter;
            double height, planHeight, stiffenerHeight, width, offset;

            if (data.IsWedgePresent)
            {
                // Wedge sections of Type 1 to 4 take their length from the section's H. Any other
                // type, or no selection, uses WedgeLength.
                D.Section wedge = data.WedgeSection == null ? null : data.WedgeSection.Selected;
                wedgeLength = wedge != null && wedge.Type >= 1 && wedge.Type <= 4 ? (double)wedge.H : data.WedgeLength;
            }

            // Vertical budget for the main canvases: a margin of 50, the taller of wedge and
            // anchor bolts, at least 200 for stiffeners, and the plate thickness. No wedge, bolts
            // 0.3, stiffener 0.15 and plate 0.02 give 50 + 300 + 200 + 20 = 570.
            height = 50;
            height += (data.IsWedgePresent ? Math.Max(wedgeLength, data.AnchorBolts.Height) : data.AnchorBolts.Height) * k;
            height += Math.Max(200, data.WebStiffeners.Height * k);
            height += data.EndPlate.Thickness * k;
            // The plate diameter also has to fit: with D = 0.5, canvasHeight = max(570, 600) + 100
            // = 700.
            canvasHeight = Math.Max(height, plate * k + 100) + 100;
            // fourthCanvas fits three stiffener heights plus three plate thicknesses, or the
            // diameter if that is larger: max(450 + 60, 500) + 100 = 610.
            stiffenerHeight = Math.Max(data.WebStiffeners.Height * k * 3 + data.EndPlate.Thickness * k * 3, plate * k) + 100;
            firstCanvas.Height = canvasHeight;
            secondCanvas.Height = canvasHeight;
            fifthCanvas.Height = canvasHeight;
            fourthCanvas.Height = stiffenerHeight;

            // height keeps accumulating for the plan canvas, adding the foundation plate thickness
            // and Tg: 570 + 50 + 30 = 650 for 0.05 and 0.03.
            height += data.FoundPlate.Thickness * k + data.Tg * k;
            planHeight = Math.Max(Math.Max(height, data.FoundPlate.Height * k + 150), plate * k + 150);
            thirdCanvas.Height = planHeight + 100;

            // Reads data.Wedge.Height even when no wedge is present.
            widestSection = Math.Max(Math.Max(data.Column.Height, data.Wedge.Height), plate) * k;
            // Column 0.2, wedge 0.1 and D = 0.5 give widestSection 500 and width 100 + 500 + 100 +
            // 500 = 1200. That value is kept as offset, the left edge of the section block, and
            // the final width is 1200 + 500 + 100 = 1800.
            width = 100 + widestSection + 100 + plate * k;
            offset = width;
            width += Math.Max(data.Column.Height, plate) * k + 100;
            canvasWidth = width;
            firstCanvas.Width = width;
            secondCanvas.Width = width;
            fifthCanvas.Width = width;
            fourthCanvas.Width = width;

            // planHeight is reused here as the plan canvas width, built the same way from the
            // foundation plate width.
            planHeight = Math.Max(widestSection, data.FoundPlate.Width * k) + 100 + plate * k;
            planOffset = planHeight;
            planHeight += Math.Max(plate, data.FoundPlate.Width) * k + 100;
            thirdCanvas.Width = planHeight;
            columnX = widestSection + 150;
            // Moves offset to the middle of the section block: 1200 + 500/2 = 1450.
            offset += Math.Max(data.Column.Height, plate) * k / 2;
            planOffset += Math.Max(data.FoundPlate.Width, plate) * k / 2;
            planColumnX = Math.Max(widestSection + 50, data.FoundPlate.Width * k / 2 + 150);

            // Every origin sits at half its canvas height.
            columnOrigin = new Point(columnX, canvasHeight / 2);
            sectionOrigin = new Point(offset, canvasHeight / 2);
            planColumnOrigin = new Point(columnX + 50, thirdCanvas.Height / 2);
            planSectionOrigin = new Point(offset, thirdCanvas.Height / 2);

            // Takes the larger of the width and height ratios to the reference size, each rounded
            // to two decimals, so the tighter fit sets text and stroke size.
            textScale = Math.Max(Math.Round(canvasWidth / ReferenceWidth, 2), Math.Round(canvasHeight / ReferenceHeight, 2));
            strokeScale = textScale;
            sideTextScale = Math.Max(Math.Round(fourthCanvas.Width / ReferenceWidth, 2), Math.Round(fourthCanvas.Height / ReferenceHeight, 2));
            sideStrokeScale = sideTextScale;
        }

        protected override void DrawFifthView()
        {
            // When the gating call with 1236 returns false, the fifth view is left untouched.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1236))
            {
                return;
            }
            // Clears the canvas first, so each redraw replaces the previous shapes instead of
            // stacking on them.
            ClearChildren(GetChildren(fifthCanvas));
            // drawFlag makes DrawColumn draw the column in Top view. It is reset straight after
            // the call, so later drawing goes back to the side view.
            if (forces == ForcesApply.Flange)
            {
                drawFlag = true;
            }
            // The horizontal argument is the shift that would bring columnOrigin to the canvas
            // centre: width 1800 and columnX 650 give 250.
            InvokeDrawColumn(this, fifthCanvas, false, GetBlackBrush(), fifthCanvas.Width / 2 - columnOrigin.X, 0, 1);
            drawFlag = false;
            // columnProfile was just rebuilt by the column call above, so the forces anchor at its
            // insertion X, half its length above plus 50.
            Point point = GetProfileInsertionPoint(columnProfile);
            double x = point.X;
            Point point2 = GetProfileInsertionPoint(columnProfile);
            Point location = new Point(x, point2.Y - GetProfileLength(columnProfile) / 2 + 50);
            Forces forces1 = new Forces(new Point(location.X - 30, location.Y + 30), Forces.Direction.Up, Forces.FType.Moment, (string)GetAllVText());
            AttachForcesControl(forces1, CTubeBaseForcesPage.txtVb);
            DrawForces(forces1, fifthCanvas);
            Forces forces2 = new Forces(new Point(location.X, location.Y), Forces.Direction.Up, Forces.FType.LineForce, (string)GetAllNText());
            AttachForcesControl(forces2, CTubeBaseForcesPage.txtNb);
            DrawForces(forces2, fifthCanvas);
            // The third force sets TextBoxControl directly, where the other two go through
            // AttachForcesControl.
            Forces forces3 = new Forces(new Point(location.X - 30, location.Y - 50), Forces.Direction.Left, Forces.FType.Moment, (string)GetAllMText());
            forces3.TextBoxControl = CTubeBaseForcesPage.txtMb;
            DrawForces(forces3, fifthCanvas);
        }
        protected override void DrawColumn(Canvas canvas, bool designBuckleY, bool flipX, SolidColorBrush color, double heightColumn, double heightProfile, double scale)
        {
            // This method returns when the gating call with 1240 returns true.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1240))
            {
                return;
            }
            Point startPoint = columnOrigin;
            // The flipped drawing starts from the plan-view column origin instead.
            if (flipX)
            {
                startPoint = planColumnOrigin;
            }
            Point location;
            if (IsWedgePresent(baseData))
            {
                // With a wedge, the column is raised by half of (wedge length − 200), clamped at
                // 0. A 0.5 wedge raises it 150, and 0.1 gives a negative value that becomes 0.
                // Neither wedgeLength nor the 200 is multiplied by scale.
                double offset = (wedgeLength * UnitFactor - 200) / 2;
                if (offset < 0)
                {
                    offset = 0;
                }
                // Moving left by half the column height centres the profile on startPoint.
                location = new Point(startPoint.X - ((ProfileData)GetColumn(baseData)).Height * UnitFactor / 2, startPoint.Y - offset);
            }
            else
            {
                location = new Point(startPoint.X - ((ProfileData)GetColumn(baseData)).Height * UnitFactor / 2, startPoint.Y + 100);
            }
            // The caller's offsets are added only after the wedge-dependent position is chosen.
            location.X += heightColumn;
            location.Y += heightProfile;
            // platePoint is at mid-thickness of the end plate, and sectionPoint at its far face,
            // where the wedge profile starts.
            Point platePoint = new Point(location.X, location.Y + ((PlateData)GetEndPlate(baseData)).Thickness * UnitFactor * scale / 2);
            Point sectionPoint = new Point(location.X, location.Y + GetPlateThickness(GetEndPlate(baseData)) * UnitFactor * scale);
            columnProfile = new Profile(location, GetSectionType(((D.Selector<D.Section>)GetColumnSection(baseData)).Selected), GetProfileHeight(GetColumn(baseData)) * UnitFactor * scale, GetSectionWidth(GetColumn(baseData)) * UnitFactor * scale, GetSectionWebThickness(GetColumn(baseData)) * UnitFactor * scale, GetSectionFlangeThickness(GetColumn(baseData)) * UnitFactor * scale);
            // The drawn length is capped at 0.2 m, so a 3.0 column shows 200 units at scale 1.
            // IsEndGaped is true from 0.2 up, so a column of exactly 0.2 is drawn at full length
            // and still gapped.
            columnProfile.Length = ((GetColumnLength(baseData) <= 0.2) ? GetColumnLength(baseData) : 0.2) * UnitFactor * scale;
            SetProfileSideDirection(columnProfile, Profile.Direction.Left);
            if (drawFlag)
            {
                SetProfileView(columnProfile, Profile.ViewType.Top);
            }
            else
            {
                SetProfileView(columnProfile, Profile.ViewType.Side);
            }
            SetProfileStrokeColor(columnProfile, color);
            SetProfileScaleOrigin(columnProfile, startPoint);
            columnProfile.StrockeThickness = strokeScale;
            columnProfile.IsEndGaped = GetColumnLength(baseData) >= 0.2;
            DrawProfile(columnProfile, canvas);
            // The rotation is set only after DrawProfile has run.
            SetProfileRotationAngle(columnProfile, 90);
            // Half the clear depth between flanges: height 0.2 and flange 0.01 give (0.2 − 0.02)/2
            // × 1000 = 90 at scale 1.
            double offsetX = (GetProfileHeight(GetColumn(baseData)) - 2 * GetSectionFlangeThickness(baseData.Column)) / 2 * UnitFactor * scale;
            BraveRex.OldControls.Marks label = new BraveRex.OldControls.Marks(new Point(platePoint.X - offsetX, platePoint.Y - GetSectionLength(GetColumn(baseData)) * UnitFactor * scale + 30), new Point(platePoint.X - offsetX, platePoint.Y - ((ProfileData)GetColumn(baseData)).Length * UnitFactor * scale - 40), (string)GetAllColumnText());
            AttachDimensionControl(label, CTubeBaseGeometryPage.cmbSectionBeam1);
            ColBaseDraw.DrawAnnotation(label, canvas);
            // Diameter is passed for both sizes of a Circle plate.
            columnEndPlate = new Plate(platePoint, GetPlateDiameter(GetEndPlate(baseData)) * UnitFactor * scale, GetPlateDiameter(GetEndPlate(baseData)) * UnitFactor * scale, ((PlateData)GetEndPlate(baseData)).Thickness * UnitFactor * scale, Plate.PlateType.Circle);
            SetPlateView(columnEndPlate, Plate.ViewType.Left);
            SetPlateStrokeColor(columnEndPlate, color);
            SetPlateScaleTransOrigin(columnEndPlate, startPoint);
            SetPlateStrokeThickness(columnEndPlate, strokeScale);
            columnEndPlate.Draw(canvas);
            columnEndPlate.RotationAngle = 90;
            // Without a wedge, wedgeProfile is cleared, so nothing left from an earlier wedge
            // drawing remains in the field.
            if (!IsWedgePresent(baseData))
            {
                wedgeProfile = null;
                return;
            }
            if (designBuckleY)
            {
                return;
            }
            // The non-short-circuit & evaluates both bounds; Types 1 to 4 are drawn as a section
            // with width and height swapped relative to the else branch.
            if (GetSectionType(((D.Selector<D.Section>)GetWedgeSection(baseData)).Selected) >= 1 & ((D.Selector<D.Section>)GetWedgeSection(baseData)).Selected.Type <= 4)
            {
                wedgeProfile = new Profile(sectionPoint, GetSectionType(((D.Selector<D.Section>)GetWedgeSection(baseData)).Selected), GetSectionWidth(GetWedge(baseData)) * UnitFactor * scale, GetProfileHeight(GetWedge(baseData)) * UnitFactor * scale, GetSectionWebThickness(GetWedge(baseData)) * UnitFactor * scale, GetSectionFlangeThickness(GetWedge(baseData)) * UnitFactor * scale);
                SetProfileView(wedgeProfile, Profile.ViewType.Section);
                SetProfileRotationAngle(wedgeProfile, 90);
                Profile profile = wedgeProfile;
                Point point = GetProfileInsertionPoint(wedgeProfile);
                double x = point.X + GetSectionWidth(GetWedge(baseData)) * UnitFactor / 2 - GetSectionFlangeThickness(GetWedge(baseData)) * UnitFactor / 2;
                Point point2 = GetProfileInsertionPoint(wedgeProfile);
                // The shift uses UnitFactor but not scale. Its Y uses the wedge width in Top view
                // and the height otherwise.
                SetProfileInsertionPoint(profile, new Point(x, point2.Y + (drawFlag ? GetSectionWidth(baseData.Wedge) : GetProfileHeight(GetWedge(baseData))) * UnitFactor / 2));
            }
            else
            {
                wedgeProfile = new Profile(sectionPoint, GetSectionType(((D.Selector<D.Section>)GetWedgeSection(baseData)).Selected), GetProfileHeight(GetWedge(baseData)) * UnitFactor * scale, GetSectionWidth(GetWedge(baseData)) * UnitFactor * scale, GetSectionWebThickness(GetWedge(baseData)) * UnitFactor * scale, GetSectionFlangeThickness(GetWedge(baseData)) * UnitFactor * scale);
                SetProfileView(wedgeProfile, Profile.ViewType.Side);
                SetProfileRotationAngle(wedgeProfile, 90);
            }
            SetProfileSideDirection(wedgeProfile, Profile.Direction.Right);
            // The wedge length is not multiplied by scale, unlike the other wedge sizes.
            SetProfileLength(wedgeProfile, GetWedgeLength(baseData) * UnitFactor);
            SetProfileStrokeColor(wedgeProfile, color);
            // Scales about InsertPoint, the column origin, even when flipX started the column from
            // planColumnOrigin.
            SetProfileScaleOrigin(wedgeProfile, InsertPoint);
            SetProfileStrokeThickness(wedgeProfile, strokeScale);
            SetProfileEndGaped(wedgeProfile, false);
            DrawProfile(wedgeProfile, canvas);
            // offsetX is recomputed from the wedge's own height and flanges for its label.
            offsetX = (GetProfileHeight(GetWedge(baseData)) - 2 * GetSectionFlangeThickness(GetWedge(baseData))) / 2 * UnitFactor * scale;
            label = new BraveRex.OldControls.Marks(new Point(platePoint.X - offsetX, platePoint.Y + GetSectionWidth(GetWedge(baseData)) * UnitFactor * scale - 30), new Point(platePoint.X - offsetX - 40, platePoint.Y + GetSectionLength(baseData.Wedge) * UnitFactor * scale - 30), (string)GetColBaseWedgeText());
            AttachDimensionControl(label, ColBaseGeometryPage.cmbSectionWedge);
            ColBaseDraw.DrawAnnotation(label, canvas);
        }
    }
}
