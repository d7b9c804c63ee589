/*
 * Redraws the forces view of the clip connection. It clears the top canvas and draws the side view
 * and the section. It then places three force markers, V, N and M, near the first path point of
 * profile1 and ties each one to its text box on BBClipForcesPage. The short DrawSideView overload
 * draws the side view with zero offsets.
 */
using static EC3SC.Accessors.BBClipDrawingAccessors;
using EC3.Draw;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Profile = BraveRex.OldControls.Profile;
using Forces = BraveRex.OldControls.Forces;

namespace EC3.Draw
{
    internal partial class BBClipDraw
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawForcesView()
        {
            // Nothing at all is drawn, and the canvas is not cleared, unless this call returns
            // true.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1684))
            {
                return;
            }

            ClearChildren(GetChildren(this.topCanvas));
            this.DrawSideView(this.topCanvas, true, (SolidColorBrush)GetBlackBrush(), this.auxiliaryOffset, this.topOffsetY, true);
            this.DrawSection(this.topCanvas, (SolidColorBrush)GetBlackBrush());

            // Without profile1 the side view and section are still drawn, but no force markers are
            // added.
            if (this.profile1 == null)
            {
                return;
            }

            // Example: with a first path point of (100, 50) and a profile1 Height of 200, the
            // start point becomes (130, 120). V is placed there, N at (160, 150) and M at (220,
            // 120).
            Point point = this.profile1.PathPoints[0];
            double x = point.X;
            point = this.profile1.PathPoints[0];
            Point pointProfile = new Point(x, point.Y);

            pointProfile.Y += this.profile1.Height / 2.0;
            pointProfile.Y -= 30.0;

            pointProfile.X += 30.0;
            // Each marker is drawn at the point as it stands; the steps between calls move the
            // shared pointProfile for the next marker.
            this.forces1 = new Forces(pointProfile, (Forces.Direction)3, (Forces.FType)1, (string)GetAllVResource());
            SetForcesControl(this.forces1, EC3.App.BBClipForcesPage.txtVb);
            DrawForces(this.forces1, this.topCanvas);

            pointProfile.X += 30.0;
            pointProfile.Y += 30.0;
            this.forces2 = new Forces(pointProfile, (Forces.Direction)1, (Forces.FType)1, EC3.Properties.Resources.All_N);
            SetForcesControl(this.forces2, EC3.App.BBClipForcesPage.txtNb);
            DrawForces(this.forces2, this.topCanvas);

            pointProfile.X += 60.0;
            pointProfile.Y -= 30.0;
            this.forces3 = new Forces(pointProfile, (Forces.Direction)3, 0, (string)GetAllMResource());
            SetForcesControl(this.forces3, EC3.App.BBClipForcesPage.txtMb);
            DrawForces(this.forces3, this.topCanvas);
        }

        /// <summary>
        /// Passes zero for both offsets and false for the last flag, so callers that need no offset
        /// can use this shorter form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawSideView(Canvas canvas, bool enabled, SolidColorBrush brush)
        {
            this.DrawSideView(canvas, enabled, brush, 0.0, 0.0, false);
        }
    }
}
