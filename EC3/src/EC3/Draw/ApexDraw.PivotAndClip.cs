/*
 * Sets the rotation pivot and rectangular cut region for both rafter profiles at an apex joint.
 * Each pivot sits one plate thickness left or right of JointPosition, shifted by offset and by
 * half its beam's depth, up or down according to the sign of alpha. Each profile then gets a tall
 * clip rectangle beside the plate, using the shared origin and clipWidth fields.
 */
using EC3.Data;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace EC3.Draw
{
    public partial class ApexDraw
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PlaceAndClipBeams()
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2076))
                return;

            origin = new Point(
                JointPosition.X - GetPlateThickness(GetPlate1(apexData)) * zoom * unitFactor,
                JointPosition.Y + offset * zoom);
            // Screen Y grows downward, so a positive slope lifts the pivot by half the depth;
            // alpha of exactly zero takes the else branch and lowers it.
            if (alpha > 0d)
                origin.Y -= GetProfileHeight(GetBeam1(apexData)) * zoom * unitFactor / 2d;
            else
                origin.Y += GetProfileHeight(GetBeam1(apexData)) * zoom * unitFactor / 2d;
            SetProfileTransformOrigin(profile1, origin);

            clipWidth = stiffenerExtent + 120d;
            slopedCanvasHeight = canvasHeight / Cosine(ConvertAngle(alpha, false));
            // With zoom 1, stiffenerExtent 80, plate thickness 20 and jointX 500, the left edge is
            // 280 and the width is 200, so the rectangle ends at 480, the plate's left face.
            RectangleGeometry clip = new RectangleGeometry(new Rect(
                jointX - stiffenerExtent * zoom - 120d - ((PlateData)GetPlate1(apexData)).Thickness * unitFactor * zoom,
                -1000d, clipWidth, 3000d), 0d, 0d);
            SetProfileCutObject(profile1, clip);

            origin = new Point(
                JointPosition.X + GetPlateThickness(GetPlate1(apexData)) * zoom * unitFactor,
                JointPosition.Y + offset * zoom);
            // Same slope-sign rule as the left side, but the half-height now comes from GetBeam2 rather
            // than GetBeam1, so each rafter pivots on its own section depth.
            if (alpha > 0d)
                origin.Y -= GetProfileHeight(GetBeam2(apexData)) * zoom * unitFactor / 2d;
            else
                origin.Y += GetProfileHeight(GetBeam2(apexData)) * zoom * unitFactor / 2d;
            profile2.TransformOrigin = origin;

            clipWidth = stiffenerExtent + 120d;
            slopedCanvasHeight = canvasHeight / Cosine(ConvertAngle(alpha, false));
            Point center = JointPosition;
            // Mirrors the left clip: the rectangle starts at the plate's right face and extends
            // clipWidth to the right.
            clip = new RectangleGeometry(new Rect(
                center.X + GetPlateThickness(GetPlate1(apexData)) * unitFactor * zoom,
                -1000d, clipWidth, 3000d), 0d, 0d);
            SetProfileCutObject(profile2, clip);
        }
    }
}
