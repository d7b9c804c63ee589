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
            ClearChildren(GetChildren(forceCanvas));
            DrawJoint(forceCanvas, true);

            double x = profile2.PathPoints[0].X + 40.0;
            Point pathPoint = profile2.PathPoints[0];
            // The axial symbol is placed 40 units right of the first path point and halfway down
            // the height GetDrawnProfileHeight returns for that path.
            Point ptLeft = new Point(x, pathPoint.Y + GetDrawnProfileHeight(profile2) / 2.0);

            Forces forceN = new Forces(ptLeft, Forces.Direction.Right, Forces.FType.LineForce, (string)GetAllNText());
            SetForcesTextBoxControl(forceN, App.ApexForcesPage.txtBarN);
            SetForcesTransformOrigin(forceN, JointPosition);
            // Each symbol is flipped by the sign of the same value: positive when GetAngle of the
            // member exceeds the converted right angle (1.5707963267948966 rad, π/2), negative
            // otherwise, so N, V and M point the same way.
            SetForcesRotationAngle(forceN, GetAngle(apexData) > ConvertAngle(1.5707963267948966, true) ? alpha : -alpha);
            DrawForcesOnCanvas(forceN, forceCanvas);

            // The shear symbol sits 80 units right of and 30 units above the axial one; the moment
            // symbol then sits a further 30 units right at the same height.
            Point ptLoad = new Point(ptLeft.X + 20.0 + 60.0, ptLeft.Y - 30.0);
            Forces forceV = new Forces(ptLoad, Forces.Direction.Down, Forces.FType.LineForce, (string)GetAllVText());
            SetForcesTextBoxControl(forceV, App.ApexForcesPage.txtBarV);
            forceV.TransformOrigin = JointPosition;
            SetForcesRotationAngle(forceV, GetAngle(apexData) > EC3.Data.Utils.ConvertAngle(1.5707963267948966, true) ? alpha : -alpha);
            DrawForcesOnCanvas(forceV, forceCanvas);

            Point ptMoment = new Point(ptLoad.X + 30.0, ptLoad.Y);
            Forces forceM = new Forces(ptMoment, Forces.Direction.Down, Forces.FType.Moment, (string)GetAllMText());
            SetForcesTextBoxControl(forceM, App.ApexForcesPage.txtBarM);
            SetForcesTransformOrigin(forceM, JointPosition);
            SetForcesRotationAngle(forceM, GetAngle(apexData) > ConvertAngle(1.5707963267948966, true) ? alpha : -alpha);
            DrawForcesOnCanvas(forceM, forceCanvas);

            PlaceAndClipBeams();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Draw(Canvas canvas)
        {
            DrawJoint(canvas, false);
        }
    }
}
