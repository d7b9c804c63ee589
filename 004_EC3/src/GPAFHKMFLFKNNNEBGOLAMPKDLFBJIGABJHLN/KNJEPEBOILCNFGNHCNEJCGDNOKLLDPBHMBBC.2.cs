using EC3.Draw;
using GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Profile = BraveRex.OldControls.Profile;
using Forces = BraveRex.OldControls.Forces;

namespace GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN
{
    internal partial class KNJEPEBOILCNFGNHCNEJCGDNOKLLDPBHMBBC
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NOFOIOJLAMBAMGIINHAJJFMBDPEHBOLDLAGJ()
        {
            // When the feature is unavailable, the canvas is left untouched.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1684))
            {
                return;
            }

            ikd(ikc(this.NOJOFICGCEOJOMDOJEGNGNDAAHOEHNKJCBPE));
            this.NHHGFNAIEGICDEICMPNNFMHCMGMLCAPKNHKL(this.NOJOFICGCEOJOMDOJEGNGNDAAHOEHNKJCBPE, true, (SolidColorBrush)this.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(), this.BDEOIKAPKBAHDHJFCAJFOPOBLFPCINPBKPOO, this.PDKMPCMNJOMDOPOHOOLLKLIFDOEEPJBPOKIB, true);
            this.LACPKPCHLCCMBHEEMODHKLEMBEAENHBHCEHG(this.NOJOFICGCEOJOMDOJEGNGNDAAHOEHNKJCBPE, (SolidColorBrush)this.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL());

            // Without an outline there is no anchor for the arrows, so only the section is drawn.
            if (this.FGEGKPHMPGHCJNKNPMNJEKHAKKBKILMJAFCI == null)
            {
                return;
            }

            Point point = this.FGEGKPHMPGHCJNKNPMNJEKHAKKBKILMJAFCI.PathPoints[0];
            double x = point.X;
            point = this.FGEGKPHMPGHCJNKNPMNJEKHAKKBKILMJAFCI.PathPoints[0];
            // Point is a struct, so shifting pointProfile never alters the outline's PathPoints.
            Point pointProfile = new Point(x, point.Y);

            // The anchor starts at the first outline point, moves down half the section height,
            // then up 30; for a height of 200 that is y + 100 - 30 = y + 70.
            pointProfile.Y += Profile.MaxDimensions(this.FGEGKPHMPGHCJNKNPMNJEKHAKKBKILMJAFCI).Height / 2.0;
            pointProfile.Y -= 30.0;

            pointProfile.X += 30.0;
            this.PCELINHLJFBODPIECAMGAJGAMJPCGAJCPLEG = new Forces(pointProfile, (Forces.Direction)3, (Forces.FType)1, (string)inf());
            // Each arrow is first linked to its input field and then placed on the canvas.
            Draw.AddToCanvas(this.PCELINHLJFBODPIECAMGAJGAMJPCGAJCPLEG, EC3.App.BBClipForcesPage.txtVb);
            Draw.AddToCanvas(this.PCELINHLJFBODPIECAMGAJGAMJPCGAJCPLEG, this.NOJOFICGCEOJOMDOJEGNGNDAAHOEHNKJCBPE);

            pointProfile.X += 30.0;
            pointProfile.Y += 30.0;
            this.NIIAEMNCOMNIKIMMCLMDKJMGNNFGKOPGCBMM = new Forces(pointProfile, (Forces.Direction)1, (Forces.FType)1, EC3.Properties.Resources.All_N);
            Draw.AddToCanvas(this.NIIAEMNCOMNIKIMMCLMDKJMGNNFGKOPGCBMM, EC3.App.BBClipForcesPage.txtNb);
            Draw.AddToCanvas(this.NIIAEMNCOMNIKIMMCLMDKJMGNNFGKOPGCBMM, this.NOJOFICGCEOJOMDOJEGNGNDAAHOEHNKJCBPE);

            // The moment arrow ends 60 right of the axial arrow and back on the shear arrow's row,
            // giving x + 120, y + h/2 - 30 from the outline point.
            pointProfile.X += 60.0;
            pointProfile.Y -= 30.0;
            this.OGLPGMMCLMINIKJBMKIAAFBJNDJIHNNKHCJJ = new Forces(pointProfile, (Forces.Direction)3, (Forces.FType)0, (string)ing());
            Draw.AddToCanvas(this.OGLPGMMCLMINIKJBMKIAAFBJNDJIHNNKHCJJ, EC3.App.BBClipForcesPage.txtMb);
            Draw.AddToCanvas(this.OGLPGMMCLMINIKJBMKIAAFBJNDJIHNNKHCJJ, this.NOJOFICGCEOJOMDOJEGNGNDAAHOEHNKJCBPE);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NHHGFNAIEGICDEICMPNNFMHCMGMLCAPKNHKL(Canvas canvas, bool enabled, SolidColorBrush brush)
        {
            // Both doubles default to zero and the last flag to false.
            this.NHHGFNAIEGICDEICMPNNFMHCMGMLCAPKNHKL(canvas, enabled, brush, 0.0, 0.0, false);
        }
    }
}
