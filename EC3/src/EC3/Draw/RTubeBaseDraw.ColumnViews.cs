/*
 * Draws the column base in elevation, together with the force view. The seven-argument DrawColumn
 * places the column profile, its end plate and, when a wedge is present and color is false, the
 * wedge profile, adding marks linked to geometry-page controls. It stores these shapes in the
 * fields columnProfile, columnEndPlate and wedgeProfile for later readers. The shared drawFlag
 * field makes it switch to the top view and swap the plate's width and height. DrawFifthView
 * clears its canvas, raises drawFlag for flange forces around a column draw, resets it, and then
 * positions three force symbols from columnProfile.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace EC3.Draw
{
    internal partial class RTubeBaseDraw : ColumnBaseDrawBase
    {
        /// <summary>
        /// Draws forces
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawFifthView()
        {
            // Nothing is drawn unless the check with 1284 returns true.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1284))
            {
                return;
            }
            // Clearing first makes each call rebuild the fifth canvas instead of stacking shapes
            // on the previous drawing.
            ClearChildren(GetChildren(fifthCanvas));
            // drawFlag is raised only for flange forces and is reset just after the draw. It is a
            // field that DrawColumn reads, so leaving it true would put every later column view
            // into the top view with swapped plate sizes.
            if (forces == EC3.Data.ForcesApply.Flange)
            {
                drawFlag = true;
            }
            // The X offset moves columnOrigin.X to the middle of the canvas. For a canvas 600 wide
            // and columnOrigin.X of 120, the offset is 180, so 120 lands at 300. The scale is 1.
            DrawColumn(fifthCanvas, false, (SolidColorBrush)GetBlackBrush(), GetWidth(fifthCanvas) / 2 - columnOrigin.X, 0, 1);
            drawFlag = false;

            // columnProfile is read only after the draw call, because DrawColumn assigns it. NP
            // keeps the profile's insertion X, and its Y is half the profile length above the
            // insertion point, moved down by 50. For insertion Y 400 and length 200, NP.Y is 350.
            System.Windows.Point m = GetProfileInsertionPoint(this.columnProfile);
            System.Windows.Point NP = new Point(m.X, GetProfileInsertionPoint(this.columnProfile).Y - GetProfileLength(this.columnProfile) / 2 + 50);

            // draw small new Forces symbol  
            BraveRex.OldControls.Forces F3 = new BraveRex.OldControls.Forces(new Point(NP.X - 30, NP.Y + 30), BraveRex.OldControls.Forces.Direction.Up, BraveRex.OldControls.Forces.FType.Moment, (string)GetAllVText());
            ApplyForcesControl(F3, EC3.App.RTubeBaseForcesPage.txtVb);
            DrawForces(F3, fifthCanvas);

            BraveRex.OldControls.Forces FCA = new BraveRex.OldControls.Forces(new Point(NP.X, NP.Y), BraveRex.OldControls.Forces.Direction.Up, BraveRex.OldControls.Forces.FType.LineForce, (string)GetAllNText());
            ApplyForcesControl(FCA, EC3.App.RTubeBaseForcesPage.txtNb);
            FCA.Draw(fifthCanvas);

            // The force symbols sit at fixed pixel offsets from NP: the V symbol 30 left and 30
            // down, the N force at NP itself, and the moment 30 left and 50 up.
            BraveRex.OldControls.Forces F1 = new BraveRex.OldControls.Forces(new Point(NP.X - 30, NP.Y - 50), BraveRex.OldControls.Forces.Direction.Left, BraveRex.OldControls.Forces.FType.Moment, EC3.Properties.Resources.All_M);
            ApplyForcesControl(F1, EC3.App.RTubeBaseForcesPage.txtMb);
            DrawForces(F1, fifthCanvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawColumn(System.Windows.Controls.Canvas canvasView, bool color, bool flip, SolidColorBrush colorBrush, double xViewOffset, double yViewOffset, double scalingFactor)
        {
            // Nothing is drawn unless the check with 1288 returns true.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1288))
            {
                return;
            }
            // flip picks the plan origin instead of the elevation origin. The chosen NP is also
            // used later as the scale transform origin of the column and the plate.
            System.Windows.Point NP = flip ? this.planColumnOrigin : this.columnOrigin;
            System.Windows.Point NP1;
            if (GetIsWedgePresent(this.baseData))
            {
                // The lift is half of whatever the scaled wedge length exceeds 200 by, and is
                // clamped at zero. A scaled length of 300 lifts the start by 50, while 150 would
                // give -25, which becomes 0.
                double shift = (this.wedgeLength * RTubeBaseDraw.UnitFactor - 200) / 2;
                if (shift < 0)
                {
                    shift = 0;
                }
                // Moves left by half the scaled GetSectionHeight value so the drawing sits centred on NP.
                NP1 = new Point(NP.X - GetSectionHeight(GetColumn(this.baseData)) * RTubeBaseDraw.UnitFactor / 2, NP.Y - shift);
            }
            else
            {
                // Without the GetIsWedgePresent condition, the start drops 100 below NP instead of being lifted.
                NP1 = new Point(NP.X - ((EC3.Data.ProfileData)GetColumn(this.baseData)).Height * RTubeBaseDraw.UnitFactor / 2, NP.Y + 100);
            }
            // Both view offsets are added after the start is placed and are not multiplied by
            // scalingFactor.
            NP1.X += xViewOffset;
            NP1.Y += yViewOffset;

            // platePoint lies half a scaled plate thickness below the column start, so it is the
            // plate's mid-thickness.
            System.Windows.Point platePoint = new Point(NP1.X, NP1.Y + ((EC3.Data.PlateData)GetEndPlate(this.baseData)).Thickness * RTubeBaseDraw.UnitFactor * scalingFactor / 2);
            // The wedge starts this far below the column start, at the full scaled GetPlateThickness value of
            // the plate.
            System.Windows.Point NP2 = new Point(NP1.X, NP1.Y + GetPlateThickness(GetEndPlate(this.baseData)) * RTubeBaseDraw.UnitFactor * scalingFactor);

            // The column profile takes its section type from the selected column section. Height,
            // width, web thickness and flange thickness are all multiplied by UnitFactor and
            // scalingFactor.
            this.columnProfile = new BraveRex.OldControls.Profile(NP1, GetSelectedSectionType(((BraveRex.Data.Selector<BraveRex.Data.Section>)GetColumnSection(this.baseData)).Selected), GetSectionHeight(GetColumn(this.baseData)) * RTubeBaseDraw.UnitFactor * scalingFactor, ((EC3.Data.ProfileData)GetColumn(this.baseData)).Width * RTubeBaseDraw.UnitFactor * scalingFactor, GetWebThickness(GetColumn(this.baseData)) * RTubeBaseDraw.UnitFactor * scalingFactor, ((EC3.Data.ProfileData)GetColumn(this.baseData)).FlangeThickness * RTubeBaseDraw.UnitFactor * scalingFactor);
            // The drawn length is capped at 0.2 in data units before scaling. A column of 0.5 is
            // drawn as 0.2, and one of 0.15 is drawn at its full length.
            SetProfileLength(this.columnProfile, (GetColumnLength(this.baseData) <= 0.2 ? GetColumnLength(this.baseData) : 0.2) * RTubeBaseDraw.UnitFactor * scalingFactor);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this.columnProfile, BraveRex.OldControls.Profile.Direction.Left);
            // The profile is shown in the side view normally and in the top view when drawFlag is
            // set.
            SetProfileView(this.columnProfile, !drawFlag ? BraveRex.OldControls.Profile.ViewType.Side : BraveRex.OldControls.Profile.ViewType.Top);
            SetProfileStrokeColor(this.columnProfile, colorBrush);
            SetProfileScaleTransOrigin(this.columnProfile, NP);
            SetProfileStrokeThickness(this.columnProfile, strokeScale);
            // This bool overload sets IsEndGaped. It is true exactly when the length above was
            // capped, so only a shortened column gets a gapped end.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this.columnProfile, !(GetColumnLength(this.baseData) <= 0.2));
            DrawProfile(this.columnProfile, canvasView);
            SetProfileRotationAngle(this.columnProfile, 90);

            // Draw anchor or stud here
            double GL = ((drawFlag ? GetProfileDataWidth(this.baseData.Column) : GetSectionHeight(this.baseData.Column)) - 2 * GetFlangeThickness(GetColumn(this.baseData))) / 2 * RTubeBaseDraw.UnitFactor * scalingFactor;
            // The column mark is a vertical line at platePoint.X minus GL. It runs from 30 below
            // to 40 above the point that lies one scaled column length above platePoint.
            BraveRex.OldControls.Marks anchorLine = new BraveRex.OldControls.Marks(
                new Point(platePoint.X - GL, platePoint.Y - GetProfileDataLength(GetColumn(this.baseData)) * RTubeBaseDraw.UnitFactor * scalingFactor + 30),
                new Point(platePoint.X - GL, platePoint.Y - GetProfileDataLength(GetColumn(this.baseData)) * RTubeBaseDraw.UnitFactor * scalingFactor - 40), (string)GetAllColumnText());
            SetMarkTextBoxControl(anchorLine, EC3.App.CTubeBaseGeometryPage.cmbSectionBeam1);
            DrawMark(anchorLine, canvasView);

            // When drawFlag is set, the plate's height and width trade places to match the top
            // view of the column. The thickness stays the same.
            this.columnEndPlate = new EC3.Draw.Plate(platePoint, (!drawFlag ? GetPlateDataHeight(GetEndPlate(this.baseData)) : GetPlateDataWidth(GetEndPlate(this.baseData))) * RTubeBaseDraw.UnitFactor * scalingFactor, (!drawFlag ? GetPlateDataWidth(GetEndPlate(this.baseData)) : GetPlateDataHeight(GetEndPlate(this.baseData))) * RTubeBaseDraw.UnitFactor * scalingFactor, GetPlateThickness(GetEndPlate(this.baseData)) * RTubeBaseDraw.UnitFactor * scalingFactor, EC3.Draw.Plate.PlateType.Rectangle);
            // This Plate.ViewType overload sets the end plate's View to Left.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this.columnEndPlate, EC3.Draw.Plate.ViewType.Left);
            this.columnEndPlate.StrokeColor = colorBrush;
            SetPlateScaleTransOrigin(this.columnEndPlate, NP);
            SetPlateStrokeThickness(this.columnEndPlate, strokeScale);
            DrawPlate(this.columnEndPlate, canvasView);
            SetPlateRotationAngle(this.columnEndPlate, 90);

            // Without a wedge, wedgeProfile is set to null, so code that reads it afterwards finds
            // no stale wedge.
            if (!this.baseData.IsWedgePresent)
            {
                wedgeProfile = null;
                return;
            }
            // When color is true, the method returns after the plate. wedgeProfile then keeps
            // whatever an earlier call left in it.
            if (color)
            {
                return;
            }

            // For selections 1 to 4, the wedge is built from grx and GetSectionHeight, and its insertion point
            // is recomputed after it is rotated. Other selections use the wedge height and a plain
            // 90 rotation.
            if (GetSelectedSectionType(((BraveRex.Data.Selector<BraveRex.Data.Section>)GetWedgeSection(this.baseData)).Selected) >= 1 && GetSelectedSectionType(((BraveRex.Data.Selector<BraveRex.Data.Section>)GetWedgeSection(this.baseData)).Selected) <= 4)
            {
                // Unlike the column profile, the wedge passes its width before its height. The
                // view is Section with a 90 rotation normally, or Side with a 180 rotation under
                // drawFlag.
                wedgeProfile = new BraveRex.OldControls.Profile(NP2, GetSelectedSectionType(((BraveRex.Data.Selector<BraveRex.Data.Section>)GetWedgeSection(this.baseData)).Selected), GetProfileDataWidth(GetWedge(this.baseData)) * RTubeBaseDraw.UnitFactor * scalingFactor, GetSectionHeight(GetWedge(this.baseData)) * RTubeBaseDraw.UnitFactor * scalingFactor, GetWebThickness(GetWedge(this.baseData)) * RTubeBaseDraw.UnitFactor * scalingFactor, GetFlangeThickness(GetWedge(this.baseData)) * RTubeBaseDraw.UnitFactor * scalingFactor);
                SetProfileView(wedgeProfile, !drawFlag ? BraveRex.OldControls.Profile.ViewType.Section : BraveRex.OldControls.Profile.ViewType.Side);
                wedgeProfile.RotationAngle = !drawFlag ? 90 : 180;
                // DO refers to the same object as wedgeProfile, so assigning its InsertionPoint
                // moves the wedge itself.
                BraveRex.OldControls.Profile DO = wedgeProfile;
                System.Windows.Point insertion = GetProfileInsertionPoint(wedgeProfile);
                // Without drawFlag, X moves by half of the width minus one flange thickness, times
                // UnitFactor. For width 100 and flange 10 that is 45 * UnitFactor. With drawFlag,
                // X moves by half the wedge length instead.
                double insertionX = insertion.X + (!drawFlag ? GetProfileDataWidth(GetWedge(this.baseData)) - GetFlangeThickness(GetWedge(this.baseData)) : GetWedgeLength(this.baseData)) * RTubeBaseDraw.UnitFactor / 2;
                DO.InsertionPoint = new Point(insertionX, GetProfileInsertionPoint(wedgeProfile).Y + (drawFlag ? GetProfileDataWidth(GetWedge(this.baseData)) : GetSectionHeight(GetWedge(this.baseData))) * RTubeBaseDraw.UnitFactor / 2);
            }
            else
            {
                // Other section types take their first dimension from Wedge.Height.
                wedgeProfile = new BraveRex.OldControls.Profile(NP2, GetSelectedSectionType(((BraveRex.Data.Selector<BraveRex.Data.Section>)GetWedgeSection(this.baseData)).Selected), this.baseData.Wedge.Height * RTubeBaseDraw.UnitFactor * scalingFactor, GetProfileDataWidth(GetWedge(this.baseData)) * RTubeBaseDraw.UnitFactor * scalingFactor, GetWebThickness(GetWedge(this.baseData)) * RTubeBaseDraw.UnitFactor * scalingFactor, GetFlangeThickness(GetWedge(this.baseData)) * RTubeBaseDraw.UnitFactor * scalingFactor);
                SetProfileView(wedgeProfile, !drawFlag ? BraveRex.OldControls.Profile.ViewType.Side : BraveRex.OldControls.Profile.ViewType.Top);
                SetProfileRotationAngle(wedgeProfile, 90);
            }
            // The wedge faces Right, the opposite of the column profile's Left.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(wedgeProfile, BraveRex.OldControls.Profile.Direction.Right);
            SetProfileLength(wedgeProfile, GetWedgeLength(this.baseData) * RTubeBaseDraw.UnitFactor);
            SetProfileStrokeColor(wedgeProfile, colorBrush);
            // The wedge scales about InsertPoint rather than about NP, which the column and the
            // end plate use.
            SetProfileScaleTransOrigin(wedgeProfile, GetRTubeBaseDrawInsertPoint(this));
            SetProfileStrokeThickness(wedgeProfile, strokeScale);
            // Through the bool overload, IsEndGaped is set to false, so the wedge is never drawn
            // with a gapped end.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(wedgeProfile, false);
            DrawProfile(wedgeProfile, canvasView);

            double wedgeHeight = drawFlag ? GetProfileDataWidth(GetWedge(this.baseData)) : ((EC3.Data.ProfileData)GetWedge(this.baseData)).Height;
            // GL is recomputed for the wedge in the same way as for the column, using the wedge's
            // width or height and its flange thickness.
            GL = (wedgeHeight - 2 * ((EC3.Data.ProfileData)GetWedge(this.baseData)).FlangeThickness) / 2 * RTubeBaseDraw.UnitFactor * scalingFactor;
            // The wedge mark starts GL left of platePoint at one scaled wedge width down, and ends
            // 40 further left at one scaled wedge length down. Both ends are raised by 30.
            BraveRex.OldControls.Marks wedgeLine = new BraveRex.OldControls.Marks(
                new Point(platePoint.X - GL, platePoint.Y + GetProfileDataWidth(this.baseData.Wedge) * RTubeBaseDraw.UnitFactor * scalingFactor - 30),
                new Point(platePoint.X - GL - 40, platePoint.Y + ((EC3.Data.ProfileData)GetWedge(this.baseData)).Length * RTubeBaseDraw.UnitFactor * scalingFactor - 30), (string)GetColBaseWedgeText());
            SetMarkTextBoxControl(wedgeLine, EC3.App.ColBaseGeometryPage.cmbSectionWedge);
            DrawMark(wedgeLine, canvasView);
        }

        /// <summary>
        /// The column view with no scale of its own: drawn at the drawing's scale (1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawColumn(System.Windows.Controls.Canvas canvasView, bool color, bool flip, SolidColorBrush colorBrush, double xViewOffset, double yViewOffset)
        {
            DrawColumn(canvasView, color, flip, colorBrush, xViewOffset, yViewOffset, 1);
        }
    }
}
