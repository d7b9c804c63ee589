/*
 * Draws a side view of a beam-to-end-plate connection onto a WPF Canvas, plus small helpers for
 * angle conversion, clipping and projected lengths. Draw reads the connection input in data, the
 * drawing factors unitFactor and scale, and the origins FirstOriginPoint and secondOrigin. It then
 * places in turn a label, an optional end plate with a material mark, the beam profile, and
 * optional upper and lower stiffeners. Each shape it builds is kept in the fields plate9 to
 * plate13 and profile3, and absent stiffener parts are set to null. Draw also reads profile1 and
 * plate1, so both must be set before it is called.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using EC3.Data;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class BCFDraw
    {
        #region Drawing Methods

        /// <summary>
        /// Renders the connection on the canvas
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Draw(Canvas canvas)
        {
            // When this check returns true the method returns before any shape field is updated,
            // so the previously stored shapes stay as they were.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1164))
                return;

            // A zero angled height is treated as unset and replaced by the plain beam height,
            // which makes the offset below zero.
            if (GetBeamHeightAngle(data) == 0.0)
                SetBeamHeightAngle(data, data.Beam.Height);

            // The offset is half the extra height of the angled beam, in drawing units; for
            // example angled height 440, beam height 400 and unitFactor 0.5 give (440 − 400) / 2 ×
            // 0.5 = 10, which becomes −10 when the angle is over 90.
            double offset = (GetBeamHeightAngle(data) - data.Beam.Height) / 2.0 * unitFactor;
            if (data.Angle > 90)
                offset *= -1.0;

            // This shifted point is the scale origin for the end plate and the beam profile, while
            // the stiffeners use FirstOriginPoint.
            Point origin = new Point(FirstOriginPoint.X, FirstOriginPoint.Y + offset);

            // The reference point is moved up by half the difference between the upper and lower
            // end plate projections; upper 50, lower 30 and unitFactor 1 move it up by 10. The
            // label sits three fifths of the end plate height above that point.
            referencePoint = new Point(secondOrigin.X, secondOrigin.Y - (data.EndPlateUpper * unitFactor - data.EndPlateLower * unitFactor) / 2.0);
            BraveRex.OldControls.Marks label = new BraveRex.OldControls.Marks(new Point(referencePoint.X, referencePoint.Y - data.EndPlate.Height * unitFactor / 5.0 * 3.0), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14710));
            label.Draw(canvas);

            if (data.IsEndPlate)
            {
                // Recomputed and shifted by the offset so that the end plate follows the beam,
                // whereas the label above is not shifted.
                referencePoint = new Point(secondOrigin.X, secondOrigin.Y - (data.EndPlateUpper * unitFactor - data.EndPlateLower * unitFactor) / 2.0);
                referencePoint.Y += offset;

                plate9 = new Plate(referencePoint, data.EndPlate.Height * unitFactor, data.EndPlate.Width * unitFactor, data.EndPlate.Thickness * unitFactor, Plate.PlateType.Rectangle);
                SetPlateScaleTransOrigin(plate9, origin);
                SetPlateStrokeThickness(plate9, scale);
                DrawPlate(plate9, canvas);

                // The mark's vertical positions come from profile1 and plate1, not from the end
                // plate just built.
                Point textStart = new Point(plate9.PathPoints[2].X - plate9.Thick, profile1.InsertionPoint.Y - profile1.Height / 2.0 + 2.0 * profile1.tf);
                Point textEnd = new Point(plate9.PathPoints[2].X - plate9.Width, profile1.InsertionPoint.Y - 2.0 * Math.Max(profile1.Height, plate1.Height) / 3.0);
                BraveRex.OldControls.Marks materialLabel = new BraveRex.OldControls.Marks(textStart, textEnd, (string)GetApexEndplatesImage());
                // Links the mark to the end plate material combo box on the geometry page.
                materialLabel.TextBoxControl = App.BCFGeometryPage.cmbMaterialEndplats;
                materialLabel.Draw(canvas);
            }

            // The profile height comes from the BeamHeightAngle property itself, so the zero
            // fallback above affects it only if the setter writes through to that property.
            profile3 = new Profile(new Point(secondOrigin.X, secondOrigin.Y + offset), Profile.ProfileType.H_Shape, data.BeamHeightAngle * unitFactor, data.Beam.Width * unitFactor, data.Beam.WebThickness * unitFactor, data.Beam.FlangeThickness * unitFactor);
            SetProfileFillColor(profile3, GetGrayBrush());
            profile3.ScaleTransOrigin = origin;
            SetProfileStrokeThickness(profile3, scale);
            DrawProfile(profile3, canvas);

            if (data.StiffenerUpper.IsPresent)
            {
                // For angles over 90 the offset is already negated, so adding it twice moves the
                // stiffener with the beam; it then moves up by half of profile1's height.
                Point upperPoint = new Point(secondOrigin.X, secondOrigin.Y);
                if (data.Angle > 90)
                    upperPoint.Y += offset * 2.0;
                upperPoint.Y -= profile1.Height / 2.0;

                // With a flange, the web part is H − tf high and centred half that above the face.
                // The flange is then centred a further H / 2 up. For H 100 and tf 10, the web
                // centre is 45 above the face and the flange centre is 95 above it.
                if (data.StiffenerUpper.IsFalnge)
                {
                    upperPoint.Y -= (data.StiffenerUpper.Height * unitFactor - data.StiffenerUpper.FlangeThickness * unitFactor) / 2.0;
                    plate10 = new Plate(upperPoint, data.StiffenerUpper.Height * unitFactor - data.StiffenerUpper.FlangeThickness * unitFactor, data.StiffenerUpper.Length * unitFactor, GetStiffenerThickness(data.StiffenerUpper) * unitFactor, Plate.PlateType.Rectangle);
                }
                else
                {
                    upperPoint.Y -= data.StiffenerUpper.Height * unitFactor / 2.0;
                    plate10 = new Plate(upperPoint, data.StiffenerUpper.Height * unitFactor, data.StiffenerUpper.Length * unitFactor, GetStiffenerThickness(data.StiffenerUpper) * unitFactor, Plate.PlateType.Rectangle);
                }

                SetPlateView(plate10, Plate.ViewType.Left);
                SetPlateFillColor(plate10, GetGrayBrush());
                SetPlateScaleTransOrigin(plate10, FirstOriginPoint);
                SetPlateStrokeThickness(plate10, scale);
                DrawPlate(plate10, canvas);

                if (data.StiffenerUpper.IsFalnge)
                {
                    upperPoint.Y -= data.StiffenerUpper.Height * unitFactor / 2.0;
                    plate11 = new Plate(upperPoint, data.StiffenerUpper.FlangeThickness * unitFactor, data.StiffenerUpper.FlangeThickness * unitFactor, data.StiffenerUpper.FlangeWidth * unitFactor, Plate.PlateType.Rectangle);
                    SetPlateView(plate11, Plate.ViewType.Left);
                    plate11.FillColor = (SolidColorBrush)GetGrayBrush();
                    SetPlateScaleTransOrigin(plate11, FirstOriginPoint);
                    SetPlateStrokeThickness(plate11, scale);
                    DrawPlate(plate11, canvas);
                }
                else
                {
                    // Cleared so that a flange plate from an earlier draw is not kept.
                    plate11 = null;
                }
            }
            else
            {
                plate10 = null;
                plate11 = null;
            }

            // With no lower stiffener both lower fields are cleared and drawing ends here.
            if (!data.StiffenerLower.IsPresent)
            {
                plate12 = null;
                plate13 = null;
                return;
            }

            Point lowerPoint = new Point(secondOrigin.X, secondOrigin.Y);
            // Mirrors the upper stiffener: the doubled offset applies for angles under 90, and the
            // point moves down past profile1's lower half.
            if (data.Angle < 90)
                lowerPoint.Y += offset * 2.0;
            lowerPoint.Y += profile1.Height / 2.0;

            if (data.StiffenerLower.IsFalnge)
            {
                lowerPoint.Y += (data.StiffenerLower.Height * unitFactor - data.StiffenerLower.FlangeThickness * unitFactor) / 2.0;
                plate12 = new Plate(lowerPoint, data.StiffenerLower.Height * unitFactor - data.StiffenerLower.FlangeThickness * unitFactor, data.StiffenerLower.Length * unitFactor, GetStiffenerThickness(data.StiffenerLower) * unitFactor, Plate.PlateType.Rectangle);
            }
            else
            {
                lowerPoint.Y += data.StiffenerLower.Height * unitFactor / 2.0;
                plate12 = new Plate(lowerPoint, data.StiffenerLower.Height * unitFactor, data.StiffenerLower.Length * unitFactor, GetStiffenerThickness(data.StiffenerLower) * unitFactor, Plate.PlateType.Rectangle);
            }

            SetPlateView(plate12, Plate.ViewType.Left);
            SetPlateFillColor(plate12, GetGrayBrush());
            plate12.ScaleTransOrigin = FirstOriginPoint;
            plate12.StrockeThickness = scale;
            DrawPlate(plate12, canvas);

            // An unflanged lower stiffener ends the drawing with plate13 cleared.
            if (!data.StiffenerLower.IsFalnge)
            {
                plate13 = null;
                return;
            }

            lowerPoint.Y += data.StiffenerLower.Height * unitFactor / 2.0;
            plate13 = new Plate(lowerPoint, data.StiffenerLower.FlangeThickness * unitFactor, data.StiffenerLower.FlangeThickness * unitFactor, data.StiffenerLower.FlangeWidth * unitFactor, Plate.PlateType.Rectangle);
            SetPlateView(plate13, Plate.ViewType.Left);
            SetPlateFillColor(plate13, Brushes.Gray);
            SetPlateScaleTransOrigin(plate13, FirstOriginPoint);
            SetPlateStrokeThickness(plate13, scale);
            DrawPlate(plate13, canvas);
        }

        #endregion Drawing Methods

        #region Private Methods

        /// <summary>
        /// True converts radians to degrees and false converts degrees to radians; for example PI
        /// with true gives 180.
        /// </summary>
        private double Radian2Degree(double value, bool radianToDegree)
        {
            if (radianToDegree)
                return value * 180.0 / System.Math.PI;
            else
                return value * System.Math.PI / 180.0;
        }

        /// <summary>
        /// Returns a tall rectangle starting at ptStart.X with width sideMargin + 120, spanning Y
        /// from −1000 to 4000, and stores that width in clipWidth.
        /// </summary>
        private RectangleGeometry Clipping(Point ptStart)
        {
            double plateWidth = data.EndPlate.Thickness * unitFactor;
            Point ptEnd = FirstOriginPoint;
            new Point(ptEnd.X + plateWidth, FirstOriginPoint.Y);

            clipWidth = sideMargin + 120.0;
            return new RectangleGeometry(new Rect(ptStart.X, -1000, clipWidth, 5000), 0, 0);
        }

        private double ProjectedDistance(double beamWidth, double depth)
        {
            // Two thirds of the larger of beamWidth and depth, times the cosine of alphaAngle
            // after ConvertAngle; a maximum of 300 with cosine 1 gives 200.
            return 2.0 * Math.Cos(EC3.Data.Utils.ConvertAngle(alphaAngle, false)) * Math.Max(beamWidth, depth) / 3.0;
        }

        private double Radian2Boss(double beamWidth, double depth)
        {
            // Half of profile1's height minus two flange thicknesses, times the cosine of the
            // converted alphaAngle; height 400, tf 20 and cosine 1 give 160.
            return (profile1.Height / 2.0 - 2.0 * profile1.tf) * Math.Cos(EC3.Data.Utils.ConvertAngle(alphaAngle, false));
        }

        #endregion Private Methods
    }
}
