using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

using EC3.Data;
using System.Runtime.CompilerServices;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class ApexDraw
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawForces()
        {
            // Stops before the canvas is cleared, so nothing on it changes when the check passes.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2088))
            {
                return;
            }

            // The canvas is cleared and the section redrawn before any force symbol is added, so
            // the symbols are placed over the new drawing.
            kpf(kpe(forceCanvas));
            DrawJoint(forceCanvas, true);

            Point firstPoint = profile2.PathPoints[0];
            double x = firstPoint.X + 40.0;
            Point pathPoint = profile2.PathPoints[0];
            // The axial symbol is placed 40 units right of the first path point and halfway down
            // the height kpj returns for that path.
            Point ptLeft = new Point(x, pathPoint.Y + kpj(profile2) / 2.0);

            Forces forceN = new Forces(ptLeft, Forces.Direction.Right, Forces.FType.LineForce, (string)kst());
            krr(forceN, App.ApexForcesPage.txtBarN);
            kri(forceN, JointPosition);
            // Each symbol is flipped by the sign of the same value: positive when kqb of the
            // member exceeds the converted right angle (1.5707963267948966 rad, π/2), negative
            // otherwise, so N, V and M point the same way.
            kqy(forceN, kqb(apexData) > AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(1.5707963267948966, true) ? apexValue1 : -apexValue1);
            krs(forceN, forceCanvas);

            // The shear symbol sits 80 units right of and 30 units above the axial one; the moment
            // symbol then sits a further 30 units right at the same height.
            Point ptLoad = new Point(ptLeft.X + 20.0 + 60.0, ptLeft.Y - 30.0);
            Forces forceV = new Forces(ptLoad, Forces.Direction.Down, Forces.FType.LineForce, (string)ksu());
            krr(forceV, App.ApexForcesPage.txtBarV);
            forceV.TransformOrigin = JointPosition;
            kqy(forceV, kqb(apexData) > EC3.Data.Utils.ConvertAngle(1.5707963267948966, true) ? apexValue1 : -apexValue1);
            krs(forceV, forceCanvas);

            Point ptMoment = new Point(ptLoad.X + 30.0, ptLoad.Y);
            Forces forceM = new Forces(ptMoment, Forces.Direction.Down, Forces.FType.Moment, (string)ksv());
            krr(forceM, App.ApexForcesPage.txtBarM);
            kri(forceM, JointPosition);
            kqy(forceM, kqb(apexData) > AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(1.5707963267948966, true) ? apexValue1 : -apexValue1);
            krs(forceM, forceCanvas);

            PlaceAndClipBeams();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Draw(Canvas canvas)
        {
            DrawJoint(canvas, false);
        }
    }
}
