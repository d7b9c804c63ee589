using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using D = BraveRex.Data;
using EC3.Data;
using EC3.App;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;
using Forces = BraveRex.OldControls.Forces;
namespace GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN
{
    internal partial class DLKNININEHBOJGBPJGJJDDHDBHLHFHPGDFJC : ColumnBaseDrawBase
    {
        public DLKNININEHBOJGBPJGJJDDHDBHLHFHPGDFJC(System.Windows.Controls.Canvas geometry, System.Windows.Controls.Canvas stiffeners, System.Windows.Controls.Canvas connectors, System.Windows.Controls.Canvas foundation, System.Windows.Controls.Canvas forces)
            : base(geometry, stiffeners, connectors, foundation, forces)
        {
        }

        protected override void DrawFifthView()
        {
            // Skips all force drawing when the check fails, leaving only the geometry.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1236))
            {
                return;
            }
            glp(glo(fifthCanvas));
            if (forces == ForcesApply.Flange)
            {
                // The flag is raised only for the duration of the next call so that DrawColumn
                // picks the top view and the wedge height; it is cleared right after, so later
                // redraws fall back to the side view.
                drawFlag = true;
            }
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this, fifthCanvas, false, gjw(), fifthCanvas.Width / 2 - DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI.X, 0, 1);
            // Must be reset after the draw call, otherwise a later draw with a different force
            // setting would still use the top view.
            drawFlag = false;
            Point point = gma(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG);
            double x = point.X;
            Point point2 = gma(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG);
            // Force arrows are anchored to the column's centre X, and vertically to half its
            // height above its centre plus 50, so the column must already be drawn before this
            // point.
            Point location = new Point(x, point2.Y - gmn(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG) / 2 + 50);
            // The two moment arrows sit 30 left of the tension arrow, one 30 below and one 50
            // above it, so the labels do not overlap.
            Forces forces = new Forces(new Point(location.X - 30, location.Y + 30), Forces.Direction.Up, Forces.FType.Moment, (string)gkm());
            goh(forces, CTubeBaseForcesPage.txtVb);
            goi(forces, fifthCanvas);
            Forces forces2 = new Forces(new Point(location.X, location.Y), Forces.Direction.Up, Forces.FType.LineForce, (string)gkn());
            goh(forces2, CTubeBaseForcesPage.txtNb);
            goi(forces2, fifthCanvas);
            Forces forces3 = new Forces(new Point(location.X - 30, location.Y - 50), Forces.Direction.Left, Forces.FType.Moment, (string)gko());
            // This arrow takes its text through its own method instead of the shared helper used
            // for the other two arrows.
            forces3.TextBoxControl = CTubeBaseForcesPage.txtMb;
            goi(forces3, fifthCanvas);
        }
        protected override void DrawColumn(Canvas canvas, bool designBuckleY, bool flipX, SolidColorBrush color, double heightColumn, double heightProfile, double scale)
        {
            // Unlike the force method, this returns when the check passes.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1240))
            {
                return;
            }
            Point startPoint = DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI;
            // A flipped drawing mirrors about the alternative start point, and the plate and
            // column are offset from it too.
            if (flipX)
            {
                startPoint = KNDIGAIIEIGDFFAECLLOMAKMOHFKHLGGJCFC;
            }
            Point location;
            if (gkw(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))
            {
                // Centres the drawing vertically when the scaled size exceeds 200; the result is
                // halved, so a scaled size of 300 lifts the start point by 50, and anything at or
                // under 200 leaves it in place.
                double offset = (BPNGCEKLFMPNKDNFADDCFLKGHIFNIMPMGHFE * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN - 200) / 2;
                if (offset < 0)
                {
                    offset = 0;
                }
                location = new Point(startPoint.X - ((ProfileData)gli(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Height * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2, startPoint.Y - offset);
            }
            else
            {
                location = new Point(startPoint.X - ((ProfileData)gli(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Height * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2, startPoint.Y + 100);
            }
            location.X += heightColumn;
            location.Y += heightProfile;
            // The plate is centred half its scaled thickness below the column location.
            Point platePoint = new Point(location.X, location.Y + ((PlateData)glb(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Thickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale / 2);
            Point sectionPoint = new Point(location.X, location.Y + glc(glb(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale);
            BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG = new Profile(location, gks(((D.Selector<D.Section>)gmo(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected), glj(gli(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, gmp(gli(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, gmq(gli(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, gmr(gli(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale);
            // The drawn column length is capped at 0.2 before scaling; shorter columns keep their
            // own length, so a value of 0.5 draws as 0.2 and 0.15 draws as 0.15.
            BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.Length = ((gms(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) <= 0.2) ? gms(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) : 0.2) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale;
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, Profile.Direction.Left);
            if (drawFlag)
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, Profile.ViewType.Top);
            }
            else
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, Profile.ViewType.Side);
            }
            goj(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, color);
            gop(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, startPoint);
            BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            // Pairs with the cap above: at 0.2 or more the column is cut short, so its end is
            // drawn with a gap to show it continues.
            BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.IsEndGaped = gms(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) >= 0.2;
            gok(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, canvas);
            gnw(BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG, 90);
            // Offset to the inner face: the section height minus two wall thicknesses, halved and
            // scaled, so a height of 100 with walls of 10 gives 40 before scaling.
            double offsetX = (glj(gli(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) - 2 * gmr(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column)) / 2 * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale;
            BraveRex.OldControls.Marks label = new BraveRex.OldControls.Marks(new Point(platePoint.X - offsetX, platePoint.Y - gmt(gli(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale + 30), new Point(platePoint.X - offsetX, platePoint.Y - ((ProfileData)gli(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Length * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale - 40), (string)gkp());
            goe(label, CTubeBaseGeometryPage.cmbSectionBeam1);
            gof(label, canvas);
            AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE = new Plate(platePoint, gld(glb(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, gld(glb(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, ((PlateData)glb(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Thickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, Plate.PlateType.Circle);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, Plate.ViewType.Left);
            gol(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, color);
            gos(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, startPoint);
            gnv(AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.Draw(canvas);
            // The rotation is set after the plate is drawn.
            AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.RotationAngle = 90;
            // With no second member the previous section profile is cleared so a stale one is not
            // kept for the next drawing.
            if (!gkw(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))
            {
                MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI = null;
                return;
            }
            // A buckling design along Y draws no section or wedge caption.
            if (designBuckleY)
            {
                return;
            }
            // Both operands are always evaluated because a non-short-circuit '&' is used, so
            // Selected must be non-null here.
            if (gks(((D.Selector<D.Section>)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected) >= 1 & (int)((D.Selector<D.Section>)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected.Type <= 4)
            {
                // In this branch the height and width arguments are swapped compared with the else
                // branch, matching the sectional view drawn here.
                MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI = new Profile(sectionPoint, gks(((D.Selector<D.Section>)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected), gmp(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, glj(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, gmq(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, gmr(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, Profile.ViewType.Section);
                gnw(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, 90);
                Profile profile = MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI;
                Point point = gma(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI);
                // Shifts the section by half its width less half its wall thickness so it lines up
                // with the column face.
                double x = point.X + gmp(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2 - gmr(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2;
                Point point2 = gma(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI);
                // In the top view the wedge height replaces the section height in the vertical
                // shift.
                got(profile, new Point(x, point2.Y + (drawFlag ? gmp(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge) : glj(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2));
            }
            else
            {
                MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI = new Profile(sectionPoint, gks(((D.Selector<D.Section>)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected), glj(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, gmp(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, gmq(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale, gmr(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, Profile.ViewType.Side);
                gnw(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, 90);
            }
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, Profile.Direction.Right);
            gnf(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, gkv(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN);
            goj(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, color);
            gop(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, InsertPoint);
            gng(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, false);
            gok(MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI, canvas);
            // Same inner-face offset as for the column, now taken from the second member.
            offsetX = (glj(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) - 2 * gmr(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))) / 2 * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale;
            label = new BraveRex.OldControls.Marks(new Point(platePoint.X - offsetX, platePoint.Y + gmp(glk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale - 30), new Point(platePoint.X - offsetX - 40, platePoint.Y + gmt(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * scale - 30), (string)gkq());
            goe(label, ColBaseGeometryPage.cmbSectionWedge);
            gof(label, canvas);
        }
    }
}
