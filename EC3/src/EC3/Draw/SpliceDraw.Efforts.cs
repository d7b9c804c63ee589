/*
 * Clears sideCanvas, redraws the plates on it in black, and overlays three force symbols named V,
 * N and M (the last of type Moment), each tied to its text box on the splice forces page. The
 * method returns before touching the canvas when the call with 1660 returns false. Because the
 * canvas is cleared first, each call replaces the previous picture.
 */
using System.Windows.Media;
using System.Windows.Controls;

using System.Windows;
using EC3.Draw;
using Forces = BraveRex.OldControls.Forces;

namespace EC3.Draw
{
    internal partial class SpliceDraw
    {
        /// <summary>
        /// draw effects on joint and stiffeners
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawEffortOnSplice()
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1660))
                return;

            sideCanvas.Children.Clear();

            DrawPlates(sideCanvas, Brushes.Black, true);

            // For example, with a first path point of (100, 200) and a profile height of 300, P is
            // (140, 320), N is placed at (160, 350) and M at (220, 320).
            System.Windows.Point P = new System.Windows.Point(profile1.PathPoints[0].X + 40, profile1.PathPoints[0].Y + GetProfileHeight(profile1) / 2 - 30);

            Forces V = new Forces(P, Forces.Direction.Down, Forces.FType.LineForce, (string)GetAllVText());

            SetForcesTextBoxControl(V, EC3.App.SpliceForcesPage.txtVb);
            DrawForces(V, sideCanvas);

            System.Windows.Point P1 = new System.Windows.Point(P.X + 20, P.Y + 30);

            Forces N = new Forces(P1,
                Forces.Direction.Right,
                Forces.FType.LineForce,
                (string)GetAllNText());

            SetForcesTextBoxControl(N, EC3.App.SpliceForcesPage.txtNb);
            DrawForces(N, sideCanvas);

            System.Windows.Point P2 = new System.Windows.Point(P.X + 20 + 60, P.Y);

            Forces M = new Forces(P2,
                Forces.Direction.Down,
                Forces.FType.Moment,
                EC3.Properties.Resources.All_M);

            SetForcesTextBoxControl(M, EC3.App.SpliceForcesPage.txtMb);
            DrawForces(M, sideCanvas);
        }
    }
}
