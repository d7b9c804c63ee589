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
        /// <param name="b">Canvas on which the shapes are drawn</param>
        /// <param name="c">Data of the apex</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawApex(Canvas b, ApexData c)
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1412))
                return;

            // A zero section height means no haunch; the beam height is used and the offset below
            // becomes zero. This writes back into the apex data.
            if (c.SectionHeight == 0d)
                c.SectionHeight = c.Beam1.Height;

            // Haunch offset, only 50% because the insertion point is located at the center of the beam
            double d = (c.SectionHeight - c.Beam1.Height) / 2d * ScaleFactor;
            // Above 180° the haunch grows the other way, so the offset flips sign.
            if (c.Angle > 180d)
                d *= -1d;

            Point e = new Point(GetRotationCenter().X, GetRotationCenter().Y + d);

            // End plate
            EndPlatePoint = new Point(BeamInsertionPoint.X,
                BeamInsertionPoint.Y - (c.TopExtension * ScaleFactor - c.BottomExtension * ScaleFactor) / 2d);
            // The plate is shifted by the haunch offset after being centred between its top and
            // bottom extensions.
            EndPlatePoint.Y += d;
            EndPlate = new Plate(EndPlatePoint,
                c.Plate1.Height * ScaleFactor,
                c.Plate1.Width * ScaleFactor,
                c.Plate1.Thickness * ScaleFactor,
                Plate.PlateType.Rectangle);
            // The plate and the beam are scaled around the shifted centre e, while the stiffeners
            // use the unshifted rotation centre.
            EndPlate.ScaleTransOrigin = e;
            EndPlate.StrockeThickness = StrokeThickness;
            EndPlate.Draw(b);

            // Dimension line
            double startX = EndPlate.PathPoints[2].X - EndPlate.Width;
            Point sectionTop = SectionShape.TopPoint;
            Point start = new Point(startX, sectionTop.Y - SectionShape.Width / 2d + 2d * SectionShape.Margin);
            double endX = EndPlate.PathPoints[2].X - EndPlate.Width;
            Point sectionInsertion = SectionShape.InsertionPoint;
            Point end = new Point(endX, sectionInsertion.Y - 2d * Math.Max(Math.Max(OtherSectionShape.Width, SectionShape.Width), BoltShape.Length) / 3d);
            DimensionLine dimension = new DimensionLine(start, end, DimensionText);
            dimension.Draw(b);

            // Beam section
            BeamProfile = new Profile(new Point(BeamInsertionPoint.X, BeamInsertionPoint.Y + d),
                Profile.ProfileType.H_Shape,
                c.SectionHeight * ScaleFactor,
                c.Beam1.Width * ScaleFactor,
                c.Beam1.WebThickness * ScaleFactor,
                c.Beam1.FlangeThickness * ScaleFactor);
            BeamProfile.FillColor = FillBrush;
            BeamProfile.ScaleTransOrigin = e;
            BeamProfile.StrockeThickness = StrokeThickness;
            BeamProfile.Draw(b);

            // Upper stiffener
            if (c.StiffenerUpper.IsPresent)
            {
                Point h = new Point(BeamInsertionPoint.X, BeamInsertionPoint.Y);
                if (c.Angle > 180d)
                    h.Y += d * 2d;
                h.Y -= SectionShape.Height / 2d;

                if (c.StiffenerUpper.HasFlange)
                {
                    // With a flange, the plate height excludes the flange thickness so plate and
                    // flange together take the stiffener height.
                    h.Y -= (c.StiffenerUpper.Height * ScaleFactor - c.StiffenerUpper.FlangeThickness * ScaleFactor) / 2d;
                    UpperStiffener = new Plate(h,
                        c.StiffenerUpper.Height * ScaleFactor - c.StiffenerUpper.FlangeThickness * ScaleFactor,
                        c.StiffenerUpper.Width * ScaleFactor,
                        c.StiffenerUpper.Thickness * ScaleFactor,
                        Plate.PlateType.Rectangle);
                }
                else
                {
                    h.Y -= c.StiffenerUpper.Height * ScaleFactor / 2d;
                    UpperStiffener = new Plate(h,
                        c.StiffenerUpper.Height * ScaleFactor,
                        c.StiffenerUpper.Width * ScaleFactor,
                        c.StiffenerUpper.Thickness * ScaleFactor,
                        Plate.PlateType.Rectangle);
                }

                UpperStiffener.View = Plate.ViewType.Left;
                UpperStiffener.FillColor = FillBrush;
                UpperStiffener.ScaleTransOrigin = GetRotationCenter();
                UpperStiffener.StrockeThickness = StrokeThickness;
                UpperStiffener.Draw(b);

                if (c.StiffenerUpper.HasFlange)
                {
                    // Moves the point further out by half the stiffener height, then the flange is
                    // drawn there with the flange thickness as its height and width and the flange
                    // width as its depth.
                    h.Y -= c.StiffenerUpper.Height * ScaleFactor / 2d;
                    UpperStiffenerFlange = new Plate(h,
                        c.StiffenerUpper.FlangeThickness * ScaleFactor,
                        c.StiffenerUpper.FlangeThickness * ScaleFactor,
                        c.StiffenerUpper.FlangeWidth * ScaleFactor,
                        Plate.PlateType.Rectangle);
                    UpperStiffenerFlange.View = Plate.ViewType.Left;
                    UpperStiffenerFlange.FillColor = FillBrush;
                    UpperStiffenerFlange.ScaleTransOrigin = GetRotationCenter();
                    UpperStiffenerFlange.StrockeThickness = StrokeThickness;
                    UpperStiffenerFlange.Draw(b);
                }
                else
                {
                    UpperStiffenerFlange = null;
                }
            }
            else
            {
                // Cleared so a previous drawing's stiffener does not remain when none is present.
                UpperStiffener = null;
                UpperStiffenerFlange = null;
            }

            // Lower stiffener
            if (!c.StiffenerLower.IsPresent)
            {
                LowerStiffener = null;
                LowerStiffenerFlange = null;
                // Returns early; nothing else is drawn after the lower stiffener.
                return;
            }

            Point i = new Point(BeamInsertionPoint.X, BeamInsertionPoint.Y);
            // Below 180° the haunch lies on the lower side, the mirror of the upper stiffener
            // case.
            if (c.Angle < 180d)
                i.Y += d * 2d;
            i.Y += SectionShape.Height / 2d;

            if (c.StiffenerLower.HasFlange)
            {
                i.Y += (c.StiffenerLower.Height * ScaleFactor - c.StiffenerLower.FlangeThickness * ScaleFactor) / 2d;
                LowerStiffener = new Plate(i,
                    c.StiffenerLower.Height * ScaleFactor - c.StiffenerLower.FlangeThickness * ScaleFactor,
                    c.StiffenerLower.Width * ScaleFactor,
                    c.StiffenerLower.Thickness * ScaleFactor,
                    Plate.PlateType.Rectangle);
            }
            else
            {
                i.Y += c.StiffenerLower.Height * ScaleFactor / 2d;
                LowerStiffener = new Plate(i,
                    c.StiffenerLower.Height * ScaleFactor,
                    c.StiffenerLower.Width * ScaleFactor,
                    c.StiffenerLower.Thickness * ScaleFactor,
                    Plate.PlateType.Rectangle);
            }

            LowerStiffener.View = Plate.ViewType.Left;
            LowerStiffener.FillColor = FillBrush;
            LowerStiffener.ScaleTransOrigin = GetRotationCenter();
            LowerStiffener.StrockeThickness = StrokeThickness;
            LowerStiffener.Draw(b);

            if (!c.StiffenerLower.HasFlange)
            {
                LowerStiffenerFlange = null;
                return;
            }

            // The lower flange is placed outward in +Y, the mirror of the upper flange.
            i.Y += c.StiffenerLower.Height * ScaleFactor / 2d;
            LowerStiffenerFlange = new Plate(i,
                c.StiffenerLower.FlangeThickness * ScaleFactor,
                c.StiffenerLower.FlangeThickness * ScaleFactor,
                c.StiffenerLower.FlangeWidth * ScaleFactor,
                Plate.PlateType.Rectangle);
            LowerStiffenerFlange.View = Plate.ViewType.Left;
            LowerStiffenerFlange.FillColor = FillBrush;
            LowerStiffenerFlange.ScaleTransOrigin = GetRotationCenter();
            LowerStiffenerFlange.StrockeThickness = StrokeThickness;
            LowerStiffenerFlange.Draw(b);
        }

        /// <summary>
        /// Computes the size of the canvas and the insertion points according to the apex data.
        /// </summary>
        /// <param name="b">Canvas to size</param>
        /// <param name="c">Data of the apex</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComputeCanvasSize(Canvas b, ApexData c)
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1416))
                return;

            // Height
            double d = 0d;
            // Twice the taller beam, so both rafters meeting at the apex fit one above the other.
            d += 2d * Math.Max(c.Beam1.Height, c.Beam2.Height);
            if (c.StiffenerUpper.IsPresent)
                d += c.StiffenerUpper.Height + c.StiffenerUpper.FlangeThickness;
            if (c.StiffenerLower.IsPresent)
                d += c.StiffenerLower.Height + c.StiffenerLower.FlangeThickness;
            // Dividing by the cosine of alpha enlarges the height for a sloped beam, e.g. a 1000
            // total at 30° gives about 1155. At 90° the cosine is zero and the height becomes
            // unbounded.
            d /= Math.Cos(MathHelper.ToRadians(c.alpha, false));

            // The end plate needs four thirds of its height; the larger of that and the frame
            // height is scaled, plus a fixed 130 of margin.
            ImageHeight = Math.Max(c.Plate1.Height / 3d * 4d, d) * ScaleFactor + 130d;
            b.Height = ImageHeight;

            // Width
            double g = 0d;
            MaxSectionWidth = Math.Max(Math.Max(c.StiffenerUpper.Width * ScaleFactor, c.StiffenerLower.Width * ScaleFactor),
                1d * c.Beam1.Height * ScaleFactor);
            double e = 2d * (MaxSectionWidth + 100d);
            e += 100d;
            e += 2d * c.Plate1.Thickness * ScaleFactor;
            // g keeps the width up to the end plate, before the gap and the beam width are added,
            // so the beam insertion point sits just right of the plate.
            g = e;
            e += 50d;
            e += Math.Max(c.Plate1.Width, c.Beam1.Width) * ScaleFactor;
            // With any stiffener present the widest stiffener flange is reserved, otherwise a
            // fixed 150.
            e += c.StiffenerUpper.IsPresent || c.StiffenerLower.IsPresent
                ? Math.Max(c.StiffenerUpper.FlangeWidth, c.StiffenerLower.FlangeWidth) * ScaleFactor
                : 150d;

            ImageWidth = e;
            b.Width = ImageWidth;

            // Insertion points
            EndPlateX = MaxSectionWidth + 150d + c.Plate1.Thickness * ScaleFactor;
            // Centres the beam over the wider of plate and beam.
            g += Math.Max(c.Plate1.Width, c.Beam1.Width) * ScaleFactor / 2d;
            EndPlateInsertionPoint = new Point(EndPlateX, ImageHeight / 2d);
            BeamInsertionPoint = new Point(g, ImageHeight / 2d);

            // Both ratios use the larger of the width and height ratios against the reference
            // size, rounded to two decimals, so a larger canvas gets proportionally thicker
            // strokes.
            ZoomRatio = Math.Max(Math.Round(ImageWidth / ReferenceWidth, 2), Math.Round(ImageHeight / ReferenceHeight, 2));
            StrokeThickness = Math.Max(Math.Round(ImageWidth / ReferenceWidth, 2), Math.Round(ImageHeight / ReferenceHeight, 2));

            // Too large canvas: reduce the scale and compute again
            double h = Math.Max(b.Width, b.Height);
            // Checked after the canvas, insertion points and stroke have been set, so the
            // recursive call overwrites all of them with values for the new scale.
            if (h > 30000d)
            {
                ScaleFactor = 10d;
                // Retries with ScaleFactor fixed at 10; if the canvas still exceeds 30000 with
                // that scale, this recursion never stops because the limit and the scale do not
                // change between calls.
                ComputeCanvasSize(b, c);
            }
        }

        #endregion
    }
}
