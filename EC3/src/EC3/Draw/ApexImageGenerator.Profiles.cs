using System.Windows;
using System.Windows.Controls;

using EC3.Data;
using BraveRex.OldControls;

using Section = BraveRex.Data.Section;

namespace EC3.Draw
{
    public partial class ApexImageGenerator : ImageGeneratorBase
    {
        /// <summary>
        /// The two beams in side view, each running from its end plate away from the joint (they
        /// are placed and clipped once the dimensions are drawn: SetProfilesPositionAndClipping),
        /// and the two end plates between them, shifted as the front one (DrawApex).
        /// </summary>
        private void DrawProfiles(Canvas canvas, ApexData data)
        {
            leftProfile = SideBeam(canvas, data, data.Beam1, -1d);
            rightProfile = SideBeam(canvas, data, data.Beam2, 1d);
            // With no angle height set (0), the beam's own height is used, so the offset is 0.
            // Otherwise it is half the extra height: 500 against 300 gives 100, times unitFactor.
            double haunchOffset = ((data.Beam1HeightAngle == 0d ? data.Beam1.Height : data.Beam1HeightAngle) - data.Beam1.Height) / 2d * unitFactor;
            // Past 180 degrees the haunch lies on the other side, so the offset changes sign.
            if (data.Angle > 180d)
                haunchOffset *= -1d;
            // Centres the plates between their upper and lower extensions. Equal extensions leave
            // them at the haunch-shifted rotate point.
            double y = RotatePoint.Y + haunchOffset - (data.EndPlateUpper - data.EndPlateLower) * unitFactor / 2d;
            // The two plates touch at labelWidth, each centred half a thickness to its side. Both
            // take the first plate's sizes.
            leftPlate = SidePlate(canvas, data, new Point(labelWidth - GetPlateThickness(GetPlate1(data)) * unitFactor / 2d, y));
            rightPlate = SidePlate(canvas, data, new Point(labelWidth + GetPlateThickness(GetPlate1(data)) * unitFactor / 2d, y));
        }

        private Plate SidePlate(Canvas canvas, ApexData data, Point center)
        {
            Plate plate = new Plate(center, GetPlateDataHeight(GetPlate1(data)) * unitFactor, GetPlateDataWidth(GetPlate1(data)) * unitFactor,
                GetPlateThickness(GetPlate1(data)) * unitFactor, Plate.PlateType.Rectangle);
            plate.View = Plate.ViewType.Left;
            plate.FillColor = System.Windows.Media.Brushes.Gray;
            SetPlateScaleTransOrigin(plate, RotatePoint);
            SetPlateStrokeThickness(plate, strokeThickness);
            DrawPlate(plate, canvas);
            return plate;
        }

        private Profile SideBeam(Canvas canvas, ApexData data, ProfileData beam, double side)
        {
            // A full plate thickness to its side puts the beam's start on the outer face of its
            // plate, since the plates are centred at half a thickness.
            Profile profile = new Profile(new Point(labelWidth + side * data.Plate1.Thickness * unitFactor, RotatePoint.Y + scaleX),
                Profile.ProfileType.H_Shape, beam.Height * unitFactor, beam.Width * unitFactor, beam.WebThickness * unitFactor, beam.FlangeThickness * unitFactor);
            SetProfileView(profile, Profile.ViewType.Side);
            SetProfileSideDirection(profile, side < 0d ? Profile.Direction.Left : Profile.Direction.Right);
            SetProfileStrokeColor(profile, GetBlackBrush());
            profile.Length = labelHeight + 120d;
            // The sign of side mirrors the slope alpha, so the left beam falls as the right one
            // rises.
            SetProfileRotationAngle(profile, side * alpha);
            SetProfileScaleTransOrigin(profile, RotatePoint);
            SetProfileStrokeThickness(profile, strokeThickness);
            DrawProfile(profile, canvas);
            return profile;
        }
    }

}
