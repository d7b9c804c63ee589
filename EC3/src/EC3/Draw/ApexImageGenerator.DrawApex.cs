/*
 * Lays out and draws a side view of a beam apex joint on a WPF canvas. ComputeCanvasSize derives
 * the canvas size, the insertion points startPoint and endPoint, and textScale and strokeThickness
 * from the apex dimensions. DrawApex then reads endPoint, unitFactor and strokeThickness, and the
 * leftProfile and rightProfile fields, to place the end plate, a dimension mark, the haunched beam
 * section and up to four stiffener plates. The shapes it builds are kept in fields, and any
 * stiffener part that is not drawn is set to null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

using EC3.Data;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class ApexImageGenerator
        : ImageGeneratorBase
    {
        #region Methods

        /// <summary>
        /// Draws the apex: end plate, dimension line, beam section and the upper and lower stiffeners.
        /// </summary>
        /// <param name="canvas">Canvas on which the shapes are drawn</param>
        /// <param name="apexData">Data of the apex</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawApex(Canvas canvas, ApexData apexData)
        {
            // When this check returns false, nothing is drawn and none of the shape fields is
            // changed.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1412))
                return;

            // A zero haunch height falls back to the plain beam height, which makes haunchOffset
            // below zero.
            if (apexData.Beam1HeightAngle == 0d)
                apexData.Beam1HeightAngle = apexData.Beam1.Height;

            // Haunch offset, only 50% because the insertion point is located at the center of the beam
            double haunchOffset = (apexData.Beam1HeightAngle - apexData.Beam1.Height) / 2d * unitFactor;
            // Canvas Y grows downward, so above 180 degrees the shift is negated and moves shapes
            // up. Example: a haunch height of 500, a beam height of 400 and a unitFactor of 1 give
            // 50, or -50 above 180. At exactly 180 the offset is not negated.
            if (apexData.Angle > 180d)
                haunchOffset *= -1d;

            // This is the rotation centre moved by the same haunch shift as the plate and the
            // beam.
            Point scaleOrigin = new Point(RotatePoint.X, RotatePoint.Y + haunchOffset);

            // End plate
            referencePoint = new Point(endPoint.X,
                endPoint.Y - (apexData.EndPlateUpper * unitFactor - apexData.EndPlateLower * unitFactor) / 2d);
            // The plate centre starts at endPoint, moves by half of (EndPlateUpper -
            // EndPlateLower) in canvas units (upper 60 and lower 20 give 20 up), then takes the
            // haunch shift.
            referencePoint.Y += haunchOffset;
            extraPlate9 = new Plate(referencePoint,
                apexData.Plate1.Height * unitFactor,
                apexData.Plate1.Width * unitFactor,
                apexData.Plate1.Thickness * unitFactor,
                Plate.PlateType.Rectangle);
            // The plate and the beam are scaled around the shifted centre scaleOrigin, while the
            // stiffeners use the unshifted rotation centre.
            extraPlate9.ScaleTransOrigin = scaleOrigin;
            extraPlate9.StrockeThickness = strokeThickness;
            extraPlate9.Draw(canvas);

            // Dimension line
            double startX = extraPlate9.PathPoints[2].X - extraPlate9.Width;
            // The mark starts two flange thicknesses below the top face of leftProfile, so
            // leftProfile must already be set.
            Point start = new Point(startX, leftProfile.InsertionPoint.Y - leftProfile.Height / 2d + 2d * leftProfile.tf);
            // endX equals startX, so the mark is a vertical line at the plate's left edge.
            double endX = extraPlate9.PathPoints[2].X - extraPlate9.Width;
            // The mark ends two thirds of the largest of both profile heights and the plate height
            // above the insertion point. Heights of 300, 400 and 450 put it 300 above.
            Point end = new Point(endX, leftProfile.InsertionPoint.Y - 2d * Math.Max(Math.Max(rightProfile.Height, leftProfile.Height), extraPlate9.Height) / 3d);
            new Marks(start, end, EC3.Properties.Resources.ApexGeom_Endplates).Draw(canvas);

            // Beam section
            apexProfile = new Profile(new Point(endPoint.X, endPoint.Y + haunchOffset),
                Profile.ProfileType.H_Shape,
                apexData.Beam1HeightAngle * unitFactor,
                apexData.Beam1.Width * unitFactor,
                apexData.Beam1.WebThickness * unitFactor,
                apexData.Beam1.FlangeThickness * unitFactor);
            // The section uses the haunched height, centred on endPoint shifted by haunchOffset.
            apexProfile.FillColor = System.Windows.Media.Brushes.Gray;
            apexProfile.ScaleTransOrigin = scaleOrigin;
            apexProfile.StrockeThickness = strokeThickness;
            apexProfile.Draw(canvas);

            // Upper stiffener
            if (apexData.StiffenerUpper.IsPresent)
            {
                // The stiffener is shifted only above 180 degrees, where haunchOffset is negative.
                // Doubling it moves the point up by the full haunch difference, since haunchOffset
                // holds only half.
                Point upperStiffenerPoint = new Point(endPoint.X, endPoint.Y);
                if (apexData.Angle > 180d)
                    upperStiffenerPoint.Y += haunchOffset * 2d;
                // This puts the point on the top face of leftProfile, not of the haunched apex
                // section.
                upperStiffenerPoint.Y -= leftProfile.Height / 2d;

                if (apexData.StiffenerUpper.IsFalnge)
                {
                    // With a flange, the body is Height minus FlangeThickness tall and centred
                    // that half-height above the face. Height 100 and flange 10 give a 90-tall
                    // body centred 45 up.
                    upperStiffenerPoint.Y -= (apexData.StiffenerUpper.Height * unitFactor - apexData.StiffenerUpper.FlangeThickness * unitFactor) / 2d;
                    cornerPlate1 = new Plate(upperStiffenerPoint,
                        apexData.StiffenerUpper.Height * unitFactor - apexData.StiffenerUpper.FlangeThickness * unitFactor,
                        apexData.StiffenerUpper.Length * unitFactor,
                        apexData.StiffenerUpper.Thickness * unitFactor,
                        Plate.PlateType.Rectangle);
                }
                else
                {
                    upperStiffenerPoint.Y -= apexData.StiffenerUpper.Height * unitFactor / 2d;
                    cornerPlate1 = new Plate(upperStiffenerPoint,
                        apexData.StiffenerUpper.Height * unitFactor,
                        apexData.StiffenerUpper.Length * unitFactor,
                        apexData.StiffenerUpper.Thickness * unitFactor,
                        Plate.PlateType.Rectangle);
                }

                cornerPlate1.View = Plate.ViewType.Left;
                cornerPlate1.FillColor = System.Windows.Media.Brushes.Gray;
                cornerPlate1.ScaleTransOrigin = RotatePoint;
                cornerPlate1.StrockeThickness = strokeThickness;
                cornerPlate1.Draw(canvas);

                if (apexData.StiffenerUpper.IsFalnge)
                {
                    // Another half Height up reaches the flange centre. In the example that is 45
                    // + 50 = 95 up, so the 10-thick flange spans 90 to 100.
                    upperStiffenerPoint.Y -= apexData.StiffenerUpper.Height * unitFactor / 2d;
                    cornerPlate2 = new Plate(upperStiffenerPoint,
                        apexData.StiffenerUpper.FlangeThickness * unitFactor,
                        apexData.StiffenerUpper.FlangeThickness * unitFactor,
                        apexData.StiffenerUpper.FlangeWidth * unitFactor,
                        Plate.PlateType.Rectangle);
                    cornerPlate2.View = Plate.ViewType.Left;
                    cornerPlate2.FillColor = System.Windows.Media.Brushes.Gray;
                    cornerPlate2.ScaleTransOrigin = RotatePoint;
                    cornerPlate2.StrockeThickness = strokeThickness;
                    cornerPlate2.Draw(canvas);
                }
                else
                {
                    // The field is cleared so that it holds only parts drawn by this call.
                    cornerPlate2 = null;
                }
            }
            else
            {
                // Without an upper stiffener, both of its parts are cleared.
                cornerPlate1 = null;
                cornerPlate2 = null;
            }

            // Lower stiffener
            if (!apexData.StiffenerLower.IsPresent)
            {
                // Returning here skips the whole lower stiffener once its two fields are cleared.
                cornerPlate3 = null;
                cornerPlate4 = null;
                return;
            }

            Point lowerStiffenerPoint = new Point(endPoint.X, endPoint.Y);
            // This mirrors the upper case: below 180 degrees haunchOffset is positive and the
            // doubled shift moves the point down.
            if (apexData.Angle < 180d)
                lowerStiffenerPoint.Y += haunchOffset * 2d;
            // This puts the point on the bottom face of leftProfile.
            lowerStiffenerPoint.Y += leftProfile.Height / 2d;

            if (apexData.StiffenerLower.IsFalnge)
            {
                // The body sits below the face, taking the same split of Height and
                // FlangeThickness as the upper stiffener.
                lowerStiffenerPoint.Y += (apexData.StiffenerLower.Height * unitFactor - apexData.StiffenerLower.FlangeThickness * unitFactor) / 2d;
                cornerPlate3 = new Plate(lowerStiffenerPoint,
                    apexData.StiffenerLower.Height * unitFactor - apexData.StiffenerLower.FlangeThickness * unitFactor,
                    apexData.StiffenerLower.Length * unitFactor,
                    apexData.StiffenerLower.Thickness * unitFactor,
                    Plate.PlateType.Rectangle);
            }
            else
            {
                lowerStiffenerPoint.Y += apexData.StiffenerLower.Height * unitFactor / 2d;
                cornerPlate3 = new Plate(lowerStiffenerPoint,
                    apexData.StiffenerLower.Height * unitFactor,
                    apexData.StiffenerLower.Length * unitFactor,
                    apexData.StiffenerLower.Thickness * unitFactor,
                    Plate.PlateType.Rectangle);
            }

            cornerPlate3.View = Plate.ViewType.Left;
            cornerPlate3.FillColor = System.Windows.Media.Brushes.Gray;
            cornerPlate3.ScaleTransOrigin = RotatePoint;
            cornerPlate3.StrockeThickness = strokeThickness;
            cornerPlate3.Draw(canvas);

            if (!apexData.StiffenerLower.IsFalnge)
            {
                cornerPlate4 = null;
                return;
            }

            // Half Height further down reaches the flange centre, as in the upper case.
            lowerStiffenerPoint.Y += apexData.StiffenerLower.Height * unitFactor / 2d;
            cornerPlate4 = new Plate(lowerStiffenerPoint,
                apexData.StiffenerLower.FlangeThickness * unitFactor,
                apexData.StiffenerLower.FlangeThickness * unitFactor,
                apexData.StiffenerLower.FlangeWidth * unitFactor,
                Plate.PlateType.Rectangle);
            cornerPlate4.View = Plate.ViewType.Left;
            cornerPlate4.FillColor = System.Windows.Media.Brushes.Gray;
            cornerPlate4.ScaleTransOrigin = RotatePoint;
            cornerPlate4.StrockeThickness = strokeThickness;
            cornerPlate4.Draw(canvas);
        }

        /// <summary>
        /// Computes the size of the canvas and the insertion points according to the apex data.
        /// </summary>
        /// <param name="canvas">Canvas to size</param>
        /// <param name="apexData">Data of the apex</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComputeCanvasSize(Canvas canvas, ApexData apexData)
        {
            // When this check returns false, the canvas and all layout fields stay as they were.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1416))
                return;

            // Height
            double frameHeight = 0d;
            // Raw units are summed here and converted by unitFactor only in canvasHeight. Beams of
            // 400 and 300 plus an upper stiffener of 100 + 10 give 910.
            frameHeight += 2d * Math.Max(apexData.Beam1.Height, apexData.Beam2.Height);
            if (apexData.StiffenerUpper.IsPresent)
                frameHeight += apexData.StiffenerUpper.Height + apexData.StiffenerUpper.FlangeThickness;
            if (apexData.StiffenerLower.IsPresent)
                frameHeight += apexData.StiffenerLower.Height + apexData.StiffenerLower.FlangeThickness;
            // The height is divided by Math.Cos of the converted alpha, so a cosine of 0.5 turns
            // 910 into 1820.
            frameHeight /= Math.Cos(ConvertAngle(apexData.alpha, false));

            // The larger of four thirds of the plate height and the frame height is taken, plus a
            // 130 margin. A plate of 600 gives 800, so 1820 + 130 = 1950 with a unitFactor of 1.
            canvasHeight = Math.Max(apexData.Plate1.Height / 3d * 4d, frameHeight) * unitFactor + 130d;
            canvas.Height = canvasHeight;

            // Width
            double beamX = 0d;
            // Both stiffener lengths are compared even if a stiffener is absent.
            labelHeight = Math.Max(Math.Max(apexData.StiffenerUpper.Length * unitFactor, apexData.StiffenerLower.Length * unitFactor),
                1d * apexData.Beam1.Height * unitFactor);
            // Example: labelHeight 400 and plate thickness 20 give 1000 + 100 + 40 = 1140.
            double width = 2d * (labelHeight + 100d);
            width += 100d;
            width += 2d * apexData.Plate1.Thickness * unitFactor;
            // beamX keeps the width up to the end plate, before the gap and the beam width are
            // added, so the beam insertion point sits just right of the plate.
            beamX = width;
            width += 50d;
            width += Math.Max(apexData.Plate1.Width, apexData.Beam1.Width) * unitFactor;
            // If either stiffener is present, the larger flange width of both is added; otherwise
            // 150 is added.
            width += apexData.StiffenerUpper.IsPresent || apexData.StiffenerLower.IsPresent
                ? Math.Max(apexData.StiffenerUpper.FlangeWidth, apexData.StiffenerLower.FlangeWidth) * unitFactor
                : 150d;

            canvasWidth = width;
            canvas.Width = canvasWidth;

            // Insertion points
            labelWidth = labelHeight + 150d + apexData.Plate1.Thickness * unitFactor;
            // endPoint goes to the centre of the wider of the plate and the beam. A plate width of
            // 250 gives 1140 + 125 = 1265.
            beamX += Math.Max(apexData.Plate1.Width, apexData.Beam1.Width) * unitFactor / 2d;
            startPoint = new Point(labelWidth, canvasHeight / 2d);
            endPoint = new Point(beamX, canvasHeight / 2d);

            // The larger of the width and height ratios to the defaults is used, each rounded to
            // two places. A width of 1500 against 1000 gives 1.5.
            textScale = Math.Max(Math.Round(canvasWidth / DefaultWidth, 2), Math.Round(canvasHeight / DefaultHeight, 2));
            strokeThickness = Math.Max(Math.Round(canvasWidth / DefaultWidth, 2), Math.Round(canvasHeight / DefaultHeight, 2));

            // Too large canvas: reduce the scale and compute again
            double largestSide = Math.Max(canvas.Width, canvas.Height);
            // The new unitFactor stays in place afterwards, so DrawApex draws at the reduced
            // scale. The check against 10 stops the recursion after one level, and the call
            // overwrites every field set above.
            if (largestSide > 30000d && unitFactor != 10d)
            {
                unitFactor = 10d;
                // Retries once with unitFactor fixed at 10, even if the canvas still exceeds 30000.
                ComputeCanvasSize(canvas, apexData);
            }
        }

        #endregion
    }
}
