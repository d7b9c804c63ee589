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
            // When this check fails, nothing is drawn, not even the column.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1284))
            {
                return;
            }
            // Clears the canvas before anything is added, so repeated redraws don't stack old
            // shapes under the new ones.
            gqq(gqp(fifthCanvas));
            // When forces act on the flange, the column, plate and wedge are drawn turned a
            // quarter turn (top view instead of left view). The flag is read inside DrawColumn.
            if (forces == EC3.Data.ForcesApply.Flange)
            {
                drawFlag = true;
            }
            // The x offset is half the canvas measure minus the base point X, which centres the
            // column on the canvas. Scaling factor 1 means force sketch size.
            DrawColumn(fifthCanvas, false, (SolidColorBrush)gou(), gqo(fifthCanvas) / 2 - DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI.X, 0, 1);
            // Reset straight after the call so later drawing on this instance starts in the
            // default view. The flag must stay set only for the DrawColumn call above.
            drawFlag = false;

            System.Windows.Point m = grc(this.BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG);
            // The force symbols are anchored from the profile drawn by DrawColumn, so this must
            // run after it. Y is moved up by half of grt and then down 50.
            System.Windows.Point NP = new Point(m.X, grc(this.BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG).Y - GetProfileLength(this.BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG) / 2 + 50);

            // draw small new Forces symbol  
            BraveRex.OldControls.Forces F3 = new BraveRex.OldControls.Forces(new Point(NP.X - 30, NP.Y + 30), BraveRex.OldControls.Forces.Direction.Up, BraveRex.OldControls.Forces.FType.Moment, (string)GetAllVText());
            ApplyForcesControl(F3, EC3.App.RTubeBaseForcesPage.txtVb);
            DrawForces(F3, fifthCanvas);

            BraveRex.OldControls.Forces FCA = new BraveRex.OldControls.Forces(new Point(NP.X, NP.Y), BraveRex.OldControls.Forces.Direction.Up, BraveRex.OldControls.Forces.FType.LineForce, (string)GetAllNText());
            ApplyForcesControl(FCA, EC3.App.RTubeBaseForcesPage.txtNb);
            FCA.Draw(fifthCanvas);

            BraveRex.OldControls.Forces F1 = new BraveRex.OldControls.Forces(new Point(NP.X - 30, NP.Y - 50), BraveRex.OldControls.Forces.Direction.Left, BraveRex.OldControls.Forces.FType.Moment, EC3.Properties.Resources.All_M);
            ApplyForcesControl(F1, EC3.App.RTubeBaseForcesPage.txtMb);
            DrawForces(F1, fifthCanvas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawColumn(System.Windows.Controls.Canvas canvasView, bool color, bool flip, SolidColorBrush colorBrush, double xViewOffset, double yViewOffset, double scalingFactor)
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1288))
            {
                return;
            }
            System.Windows.Point NP = flip ? this.KNDIGAIIEIGDFFAECLLOMAKMOHFKHLGGJCFC : this.DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI;
            System.Windows.Point NP1;
            if (gpx(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))
            {
                // This vertical lift is half of whatever the scaled value exceeds 200 by. For
                // example, a scaled 500 gives (500 - 200) / 2 = 150. A value of 200 or less gives
                // 0, because of the clamp below.
                double shift = (this.BPNGCEKLFMPNKDNFADDCFLKGHIFNIMPMGHFE * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN - 200) / 2;
                if (shift < 0)
                {
                    shift = 0;
                }
                // Moves left by half the scaled gqj value so the drawing sits centred on NP.
                NP1 = new Point(NP.X - gqj(gqi(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2, NP.Y - shift);
            }
            else
            {
                // Without the gpx condition, the start drops 100 below NP instead of being lifted.
                NP1 = new Point(NP.X - ((EC3.Data.ProfileData)gqi(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Height * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2, NP.Y + 100);
            }
            // The view offsets are added after centring, so they move the whole assembly as a
            // unit.
            NP1.X += xViewOffset;
            NP1.Y += yViewOffset;

            // The plate reference sits half a scaled thickness below the column start, at mid
            // plate.
            System.Windows.Point platePoint = new Point(NP1.X, NP1.Y + ((EC3.Data.PlateData)gqd(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Thickness * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor / 2);
            // The wedge starts this far below the column start, at the full scaled gqc value of
            // the plate.
            System.Windows.Point NP2 = new Point(NP1.X, NP1.Y + gqc(gqd(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor);

            // The profile is kept in a field because the force symbols in the other method read
            // its position and size.
            this.BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG = new BraveRex.OldControls.Profile(NP1, gpt(((BraveRex.Data.Selector<BraveRex.Data.Section>)GetColumnSection(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected), gqj(gqi(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor, ((EC3.Data.ProfileData)gqi(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Width * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor, GetWebThickness(gqi(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor, ((EC3.Data.ProfileData)gqi(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).FlangeThickness * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor);
            // The value passed here is capped at 0.2 before scaling, so a larger value draws as
            // 0.2. For example, 0.35 becomes 0.2 and 0.1 stays 0.1.
            gsj(this.BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, (GetColumnLength(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) <= 0.2 ? GetColumnLength(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) : 0.2) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this.BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, BraveRex.OldControls.Profile.Direction.Left);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this.BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, !drawFlag ? BraveRex.OldControls.Profile.ViewType.Side : BraveRex.OldControls.Profile.ViewType.Top);
            gtc(this.BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, colorBrush);
            SetProfileScaleTransOrigin(this.BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, NP);
            SetProfileStrokeThickness(this.BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            // This flag is true exactly when the value above was capped, that is, above 0.2.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this.BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, !(GetColumnLength(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) <= 0.2));
            DrawProfile(this.BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, canvasView);
            // Rotated 90 so the column stands vertically on the plate.
            SetProfileRotationAngle(this.BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, 90);

            // Draw anchor or stud here
            double GL = ((drawFlag ? GetProfileDataWidth(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column) : gqj(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column)) - 2 * GetFlangeThickness(gqi(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))) / 2 * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor;
            // The line runs from 30 below to 40 above the point that is a scaled grz above the
            // plate point, 70 units in all.
            BraveRex.OldControls.Marks anchorLine = new BraveRex.OldControls.Marks(
                new Point(platePoint.X - GL, platePoint.Y - GetProfileDataLength(gqi(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor + 30),
                new Point(platePoint.X - GL, platePoint.Y - GetProfileDataLength(gqi(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor - 40), (string)GetAllColumnText());
            gth(anchorLine, EC3.App.CTubeBaseGeometryPage.cmbSectionBeam1);
            gti(anchorLine, canvasView);

            // In the flange view, the plate's two in-plane sizes are swapped so it matches the
            // turned column.
            this.AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE = new EC3.Draw.Plate(platePoint, (!drawFlag ? gqe(gqd(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) : gql(gqd(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor, (!drawFlag ? gql(gqd(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) : gqe(gqd(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor, gqc(gqd(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor, EC3.Draw.Plate.PlateType.Rectangle);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this.AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, EC3.Draw.Plate.ViewType.Left);
            this.AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.StrokeColor = colorBrush;
            SetPlateScaleTransOrigin(this.AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, NP);
            SetPlateStrokeThickness(this.AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            DrawPlate(this.AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, canvasView);
            SetPlateRotationAngle(this.AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, 90);

            // Without a wedge, the stored wedge profile is cleared so an earlier one isn't reused.
            if (!this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.IsWedgePresent)
            {
                MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI = null;
                return;
            }
            // When color is set, drawing stops after the plate, and no wedge is added.
            if (color)
            {
                return;
            }

            // For selections 1 to 4, the wedge is built from grx and gqj, and its insertion point
            // is recomputed after it is rotated. Other selections use the wedge height and a plain
            // 90 rotation.
            if (gpt(((BraveRex.Data.Selector<BraveRex.Data.Section>)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected) >= 1 && gpt(((BraveRex.Data.Selector<BraveRex.Data.Section>)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected) <= 4)
            {
                MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI = new BraveRex.OldControls.Profile(NP2, gpt(((BraveRex.Data.Selector<BraveRex.Data.Section>)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected), GetProfileDataWidth(gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor, gqj(gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor, GetWebThickness(gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor, GetFlangeThickness(gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, !drawFlag ? BraveRex.OldControls.Profile.ViewType.Section : BraveRex.OldControls.Profile.ViewType.Side);
                // Rotation is 90 in the default view and 180 in the flange view.
                MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.RotationAngle = !drawFlag ? 90 : 180;
                BraveRex.OldControls.Profile DO = MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI;
                System.Windows.Point insertion = grc(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI);
                // This shift is not multiplied by scalingFactor, unlike the sizes passed to the
                // constructor.
                double insertionX = insertion.X + (!drawFlag ? GetProfileDataWidth(gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) - GetFlangeThickness(gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) : gpw(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2;
                DO.InsertionPoint = new Point(insertionX, grc(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI).Y + (drawFlag ? GetProfileDataWidth(gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) : gqj(gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2);
            }
            else
            {
                MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI = new BraveRex.OldControls.Profile(NP2, gpt(((BraveRex.Data.Selector<BraveRex.Data.Section>)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected), this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.Height * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor, GetProfileDataWidth(gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor, GetWebThickness(gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor, GetFlangeThickness(gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, !drawFlag ? BraveRex.OldControls.Profile.ViewType.Side : BraveRex.OldControls.Profile.ViewType.Top);
                SetProfileRotationAngle(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, 90);
            }
            // The wedge points right, opposite to the column, which points left.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, BraveRex.OldControls.Profile.Direction.Right);
            gsj(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, gpw(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN);
            gtc(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, colorBrush);
            SetProfileScaleTransOrigin(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, gqv(this));
            SetProfileStrokeThickness(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            // Unlike the column, this flag is always false for the wedge.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, false);
            DrawProfile(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, canvasView);

            // The wedge depth used for the label follows the same view choice as the column: grx
            // in the flange view and Height otherwise.
            double wedgeHeight = drawFlag ? GetProfileDataWidth(gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) : ((EC3.Data.ProfileData)gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Height;
            GL = (wedgeHeight - 2 * ((EC3.Data.ProfileData)gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).FlangeThickness) / 2 * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor;
            BraveRex.OldControls.Marks wedgeLine = new BraveRex.OldControls.Marks(
                new Point(platePoint.X - GL, platePoint.Y + GetProfileDataWidth(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge) * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor - 30),
                new Point(platePoint.X - GL - 40, platePoint.Y + ((EC3.Data.ProfileData)gqk(this.BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Length * RTubeBaseDraw.JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scalingFactor - 30), (string)GetColBaseWedgeText());
            gth(wedgeLine, EC3.App.ColBaseGeometryPage.cmbSectionWedge);
            gti(wedgeLine, canvasView);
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
