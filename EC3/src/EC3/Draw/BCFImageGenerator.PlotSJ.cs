/*
 * Draws a side view of a beam-to-column connection onto a WPF canvas from one BCFData record. It
 * draws a dashed end-plate axis, the optional end plate, the sloped beam, the column, the section
 * labels, the optional upper and lower stiffener outlines and the optional column ribs. Each size
 * is multiplied by _unitFactor and placed from the plate origin. The beam slope comes from _alpha
 * and flips sign when bcf.Angle passes a right angle. The beam profile must be built first,
 * because the labels and stiffeners read its height, length and insertion point. Stiffener and rib
 * fields for parts that are not drawn are set to null.
 */
using BraveRex.Data;
using EC3.Data;
using EC3.Properties;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class BCFImageGenerator : ImageGeneratorBase
    {
        /// <summary>
        /// Builds the whole drawing in a fixed order, so later shapes can reuse positions and sizes
        /// computed by earlier ones.
        /// </summary>
        private void PlotSJ(Canvas cnv, BCFData bcf)
        {
            // Every absolute position below is measured from this point, and most shapes also
            // scale about it.
            Point origin = GetPlateOrigin();

            // Stays 0 when no beam section is selected, so the rib positions at the end then get
            // no section correction.
            double sectionOffset = 0;
            if (bcf.BeamSection.Selected != null)
            {
                // Scales the section's ES value and divides it by cos of the slope, so a steeper
                // beam gives a larger offset. ConvertAngle(..., false) yields radians here,
                // because Math.Cos expects them.
                sectionOffset = (double)bcf.BeamSection.Selected.ES * _unitFactor / Math.Cos(Utils.ConvertAngle(_alpha, false));
            }

            // A zero here is treated as not set yet.
            if (bcf.BeamHeightAngle == 0)
            {
                // Writes back into the input record, so the column length and rib positions below,
                // and any later reader of bcf, see the plain beam height instead of zero.
                bcf.BeamHeightAngle = bcf.Beam.Height;
            }

            // Extra vertical depth the beam gains when cut at beamAngle, halved so it splits
            // between top and bottom edges. Example: a 300 beam at 30 degrees has a vertical cut
            // of 300 / cos 30 ≈ 346.4, so haunchOffset ≈ 23.2 * scale.
            double haunchOffset = (bcf.Beam.Height / Math.Cos(Utils.ConvertAngle(_alpha, false)) - bcf.Beam.Height) * _unitFactor / 2;
            // ConvertAngle(Math.PI / 2, true) gives a right angle in bcf.Angle's units. At or
            // below it the offset lowers the axis (Y grows downward in WPF); above it the sign
            // flips and the axis rises.
            haunchOffset *= bcf.Angle <= Utils.ConvertAngle(Math.PI / 2, true) ? 1 : -1;

            // Horizontal room taken by the end plate. It is zero without an end plate, so the beam
            // then starts right at the origin.
            double endPlateShift;
            if (bcf.IsEndPlate)
            {
                endPlateShift = bcf.EndPlate.Thickness;
            }
            else
            {
                endPlateShift = 0;
            }

            // End plate axis
            _centerPoint = new Point(origin.X + endPlateShift * _unitFactor, origin.Y - (bcf.EndPlateUpper * _unitFactor - bcf.EndPlateLower * _unitFactor) / 2 + _secondLine + haunchOffset);
            // The axis reaches 3/5 of the plate height above and below its center, 1.2 times the
            // plate height in all. A 400 plate at _unitFactor 0.5 gives 120 on each side.
            DashedLine axis = new DashedLine(new Point(_centerPoint.X, _centerPoint.Y - bcf.EndPlate.Height * _unitFactor / 5 * 3),
                new Point(_centerPoint.X, _centerPoint.Y + bcf.EndPlate.Height * _unitFactor / 5 * 3));
            cnv.Children.Add(axis);

            // End plate
            _centerPoint = new Point(origin.X + endPlateShift * _unitFactor / 2, origin.Y - (bcf.EndPlateUpper * _unitFactor - bcf.EndPlateLower * _unitFactor) / 2);
            if (bcf.IsEndPlate)
            {
                // Only this branch assigns _firstPlate, so the beam label below reads its
                // thickness only when IsEndPlate is true.
                _firstPlate = new Plate(_centerPoint, bcf.EndPlate.Height * _unitFactor, bcf.EndPlate.Width * _unitFactor, bcf.EndPlate.Thickness * _unitFactor, Plate.PlateType.Rectangle);
                _firstPlate.View = Plate.ViewType.Left;
                _firstPlate.FillColor = System.Windows.Media.Brushes.White;
                _firstPlate.ScaleTransOrigin = origin;
                _firstPlate.StrockeThickness = _strokeThickness;
                _firstPlate.Draw(cnv);
            }

            // Beam
            _centerPoint = new Point(origin.X + endPlateShift * _unitFactor, origin.Y);
            _firstProfile = new Profile(_centerPoint, Profile.ProfileType.H_Shape, bcf.Beam.Height * _unitFactor, bcf.Beam.Width * _unitFactor, bcf.Beam.WebThickness * _unitFactor, bcf.Beam.FlangeThickness * _unitFactor);
            _firstProfile.View = Profile.ViewType.Side;
            _firstProfile.SideDirection = Profile.Direction.Right;
            _firstProfile.StrokeColor = System.Windows.Media.Brushes.Black;
            _firstProfile.FillColor = System.Windows.Media.Brushes.LightGray;
            _firstProfile.IsStartGaped = false;
            _firstProfile.Length = _fourthOffset + 100;
            // Above a right angle the beam is drawn rotated the other way, mirroring its slope.
            _firstProfile.RotationAngle = bcf.Angle > Utils.ConvertAngle(Math.PI / 2, true) ? -_alpha : _alpha;
            _firstProfile.ScaleTransOrigin = origin;
            _firstProfile.StrockeThickness = _strokeThickness;
            // The beam's start axis is drawn two thirds of the column depth long.
            _firstProfile.StratAxisLength = 2 * bcf.Column.Height * _unitFactor / 3;
            _firstProfile.Draw(cnv);

            // Column
            double columnLength = bcf.BeamHeightAngle * _unitFactor;
            double upperExtent;
            if (bcf.StiffenerUpper.IsPresent)
            {
                upperExtent = Math.Max(bcf.StiffenerUpper.Height * _unitFactor, bcf.EndPlateUpper * _unitFactor);
            }
            else
            {
                upperExtent = bcf.EndPlateUpper * _unitFactor;
            }

            double lowerExtent;
            if (bcf.StiffenerLower.IsPresent)
            {
                lowerExtent = Math.Max(bcf.StiffenerLower.Height * _unitFactor, bcf.EndPlateLower * _unitFactor);
            }
            else
            {
                lowerExtent = bcf.EndPlateLower * _unitFactor;
            }

            // For example, _unitFactor 0.5, BeamHeightAngle 300, an upper stiffener 100 with
            // EndPlateUpper 40, and no lower stiffener with EndPlateLower 20 give upper 50+50=100,
            // lower 10+50=60, columnLength 150+100+60=310 and extentDifference 40.
            upperExtent += 50;
            lowerExtent += 50;
            columnLength += upperExtent;
            columnLength += lowerExtent;
            double extentDifference = upperExtent - lowerExtent;

            // The column center is placed half its depth left of the origin. With the numbers
            // above, its Y is origin.Y − 155 − 20 = origin.Y − 175.
            _centerPoint = new Point(origin.X - bcf.Column.Height * _unitFactor / 2, origin.Y - columnLength / 2 - extentDifference / 2);
            _secondProfile = new Profile(_centerPoint, Profile.ProfileType.H_Shape, bcf.Column.Height * _unitFactor, bcf.Column.Width * _unitFactor, bcf.Column.WebThickness * _unitFactor, bcf.Column.FlangeThickness * _unitFactor);
            _secondProfile.View = Profile.ViewType.Side;
            _secondProfile.SideDirection = Profile.Direction.Right;
            _secondProfile.StrokeColor = System.Windows.Media.Brushes.Black;
            _secondProfile.FillColor = System.Windows.Media.Brushes.LightGray;
            _secondProfile.IsEndGaped = true;
            _secondProfile.Length = columnLength;
            // Unlike the other shapes, the column scales and transforms about its own center
            // rather than about the plate origin.
            _secondProfile.ScaleTransOrigin = _centerPoint;
            _secondProfile.TransformOrigin = _centerPoint;
            _secondProfile.StrockeThickness = _strokeThickness;
            _secondProfile.Draw(cnv);
            _secondProfile.RotationAngle = 90;

            // Beam label
            if (bcf.BeamSection.Selected != null)
            {
                double labelLength;
                // At or below a right angle the rise is taken over twice the beam length,
                // otherwise over the length itself.
                if (bcf.Angle <= Utils.ConvertAngle(Math.PI / 2, true))
                {
                    labelLength = 2 * _firstProfile.Length;
                }
                else
                {
                    labelLength = _firstProfile.Length;
                }

                // The label sits a third of the way along labelLength, and labelRise raises it to
                // follow the beam's slope there.
                double labelRise = labelLength / 3 * Math.Tan(Utils.ConvertAngle(_alpha, false));
                // For example, beam length 300 and _alpha 30 at or below a right angle give
                // labelLength 600 and labelRise 200 × tan 30 ≈ 115.5. Above a right angle the rise
                // becomes negative.
                labelRise *= bcf.Angle <= Utils.ConvertAngle(Math.PI / 2, true) ? 1 : -1;

                Func<double, double, double> labelEndOffset = CalculateOffset;
                Func<double, double, double> labelStartOffset = CalculateFlangeDistance;

                Point beamInsertion = _firstProfile.InsertionPoint;
                Point labelStart = new Point(beamInsertion.X + 2 * _firstProfile.Length / 3, _firstProfile.InsertionPoint.Y - labelStartOffset(_firstProfile.Height, _firstProfile.tf) + labelRise);
                // The end mark's offset includes the end plate thickness only when an end plate
                // exists, otherwise 0. This keeps _firstPlate from being read when this call did
                // not build it.
                Point labelEnd = new Point(_firstProfile.InsertionPoint.X + 2 * _firstProfile.Length / 3, _firstProfile.InsertionPoint.Y - labelEndOffset(_firstProfile.Height, bcf.IsEndPlate ? _firstPlate.Thick : 0));
                Marks beamLabel = new Marks(labelStart, labelEnd, Resources.All_Beam);
                // Links the beam mark to the beam section combo box on the geometry page. The
                // column mark below gets no such link.
                beamLabel.TextBoxControl = App.BCFGeometryPage.cmbSectionBeam2;
                beamLabel.Draw(cnv);
            }

            // Column label
            if (bcf.ColumnSection.Selected != null)
            {
                Point columnInsertion = _secondProfile.InsertionPoint;
                // The column mark is a short vertical stroke from 2 flange thicknesses below to 2
                // above the column's insertion point. It sits 2 flange thicknesses inside the
                // half-depth edge.
                Point labelStart = new Point(columnInsertion.X - _secondProfile.Height / 2 + _secondProfile.tf * 2, _secondProfile.InsertionPoint.Y + _secondProfile.tf * 2);
                Point labelEnd = new Point(_secondProfile.InsertionPoint.X - _secondProfile.Height / 2 + _secondProfile.tf * 2, _secondProfile.InsertionPoint.Y - _secondProfile.tf * 2);
                new Marks(labelStart, labelEnd, Resources.All_Column).Draw(cnv);
            }

            // All stiffener outlines are built from this corner: the beam-side face after the end
            // plate, shifted down by _secondLine.
            double left = origin.X + endPlateShift * _unitFactor;
            double top = origin.Y + _secondLine;

            // Stiffener upper
            if (bcf.StiffenerUpper.IsPresent)
            {
                StiffenerData upper = bcf.StiffenerUpper;
                // w is the slope signed for this side. y and x move the start point from the beam
                // axis to the beam's upper edge at the column face.
                double w, x, y;
                if (bcf.Angle <= Utils.ConvertAngle(Math.PI / 2, true))
                {
                    // At or below a right angle, the start is half the beam height above top.
                    w = _alpha;
                    x = 0;
                    y = _firstProfile.Height / 2;
                }
                else
                {
                    w = -_alpha;
                    // Above a right angle the start becomes top + H/2 − H/cos(w). Because cosine
                    // ignores sign, H 150 at _alpha 30 gives 150/0.866 ≈ 173.2, so the start is
                    // about 98.2 above top.
                    x = _firstProfile.Height / Math.Cos(Utils.ConvertAngle(w, false));
                    y = _firstProfile.Height / 2 * -1;
                }

                _fourthPlate = new Plate();
                _fourthPlate.Type = Plate.PlateType.FreeShape;
                _fourthPlate.InsertionPoint = new Point(left, top - y - x);
                _fourthPlate.FreeShapePoints.Add(new Point(left, top - y - x));

                if (upper.IsFalnge)
                {
                    // With a flange, the stiffener's web outline stops short of the full height by
                    // the flange thickness divided by sin(_gammaUp). For example, 10 at 30
                    // shortens it by 20.
                    _fourthPlate.FreeShapePoints.Add(new Point(left, top - y - x - upper.Height * _unitFactor + upper.FlangeThickness * _unitFactor / Math.Sin(Utils.ConvertAngle(_gammaUp, false))));

                    // Strict comparisons send an angle of exactly a right angle to the last
                    // branch, which adds two points instead of one.
                    if (bcf.Angle < Utils.ConvertAngle(Math.PI / 2, true))
                    {
                        // With w at or below a right angle, x is 0 and y is H/2, so top − H/2 here
                        // equals top − y − x in the next branch.
                        _fourthPlate.FreeShapePoints.Add(new Point(
                            left + upper.Length * _unitFactor - upper.FlangeThickness * _unitFactor * Math.Cos(Utils.ConvertAngle(w, false)) / Math.Sin(Utils.ConvertAngle(_betaUp, false)),
                            top - _firstProfile.Height / 2 + (upper.Length * _unitFactor * Math.Tan(Utils.ConvertAngle(w, false)) - upper.FlangeThickness * _unitFactor * Math.Sin(Utils.ConvertAngle(w, false)) / Math.Sin(Utils.ConvertAngle(_betaUp, false)))));
                    }
                    else if (bcf.Angle > Utils.ConvertAngle(Math.PI / 2, true))
                    {
                        _fourthPlate.FreeShapePoints.Add(new Point(
                            left + upper.Length * _unitFactor - upper.FlangeThickness * _unitFactor * Math.Cos(Utils.ConvertAngle(w, false)) / Math.Sin(Utils.ConvertAngle(_betaUp, false)),
                            top - y - x + (upper.Length * _unitFactor * Math.Tan(Utils.ConvertAngle(w, false)) - upper.FlangeThickness * _unitFactor * Math.Sin(Utils.ConvertAngle(w, false)) / Math.Sin(Utils.ConvertAngle(_betaUp, false)))));
                    }
                    else
                    {
                        _fourthPlate.FreeShapePoints.Add(new Point(left, top - y - x - upper.Height * _unitFactor + upper.FlangeThickness * _unitFactor / Math.Sin(Utils.ConvertAngle(_gammaUp, false))));
                        _fourthPlate.FreeShapePoints.Add(new Point(left + upper.Length * _unitFactor - upper.FlangeThickness * _unitFactor / Math.Cos(Utils.ConvertAngle(_gammaUp, false)), top - y));
                    }
                }
                else
                {
                    // Without a flange the outline is a triangle: the start, a point the full
                    // stiffener height above it, and a point Length out along the beam slope.
                    _fourthPlate.FreeShapePoints.Add(new Point(left, top - y - x - upper.Height * _unitFactor));
                    // When w is 0, tan is 0 and x + y reduce to H/2 on both sides, so this point
                    // equals the general formula in the other branch.
                    if (w == 0)
                    {
                        _fourthPlate.FreeShapePoints.Add(new Point(left + upper.Length * _unitFactor, top - _firstProfile.Height / 2));
                    }
                    else
                    {
                        _fourthPlate.FreeShapePoints.Add(new Point(left + upper.Length * _unitFactor, top - y - x + upper.Length * _unitFactor * Math.Tan(Utils.ConvertAngle(w, false))));
                    }
                }

                _fourthPlate.View = Plate.ViewType.Front;
                _fourthPlate.ScaleTransOrigin = origin;
                _fourthPlate.StrockeThickness = _strokeThickness;
                _fourthPlate.Draw(cnv);

                if (upper.IsFalnge)
                {
                    // The flange is placed from the end plate thickness directly instead of from
                    // endPlateShift, so it does not follow the endPlateShift = 0 case used for the web.
                    double flangeLeft = origin.X + bcf.EndPlate.Thickness * _unitFactor;
                    double flangeTop = top - y - x - upper.Height * _unitFactor + upper.FlangeThickness * _unitFactor / Math.Sin(Utils.ConvertAngle(_gammaUp, false));

                    _fifthPlate = new Plate();
                    _fifthPlate.Type = Plate.PlateType.FreeShape;
                    _fifthPlate.InsertionPoint = new Point(flangeLeft, flangeTop);
                    _fifthPlate.FreeShapePoints.Add(new Point(flangeLeft, flangeTop));
                    _fifthPlate.FreeShapePoints.Add(new Point(flangeLeft, top - y - x - upper.Height * _unitFactor));

                    // With no slope, the strip's outer end lies level with the start, and its
                    // inner corner is set back by the flange thickness over cos(_gammaUp).
                    if (_alpha == 0)
                    {
                        _fifthPlate.FreeShapePoints.Add(new Point(flangeLeft + upper.Length * _unitFactor, top - y - x));
                        _fifthPlate.FreeShapePoints.Add(new Point(flangeLeft + upper.Length * _unitFactor - upper.FlangeThickness * _unitFactor / Math.Cos(Utils.ConvertAngle(_gammaUp, false)), top - y - x));
                    }
                    else
                    {
                        // With a slope, the outer end follows the beam line. The inner corner is
                        // pulled back along the flange by thickness × cos(w) / sin(_betaUp)
                        // horizontally, and by the matching sine term vertically.
                        _fifthPlate.FreeShapePoints.Add(new Point(flangeLeft + upper.Length * _unitFactor, top - y - x + upper.Length * _unitFactor * Math.Tan(Utils.ConvertAngle(w, false))));
                        _fifthPlate.FreeShapePoints.Add(new Point(
                            flangeLeft + upper.Length * _unitFactor - upper.FlangeThickness * _unitFactor * Math.Cos(Utils.ConvertAngle(w, false)) / Math.Sin(Utils.ConvertAngle(_betaUp, false)),
                            top - y - x + (upper.Length * _unitFactor * Math.Tan(Utils.ConvertAngle(w, false)) - upper.FlangeThickness * _unitFactor * Math.Sin(Utils.ConvertAngle(w, false)) / Math.Sin(Utils.ConvertAngle(_betaUp, false)))));
                    }

                    // Repeats the first point so the flange outline is closed explicitly. The web
                    // outline above has no closing point added.
                    _fifthPlate.FreeShapePoints.Add(new Point(flangeLeft, flangeTop));
                    _fifthPlate.View = Plate.ViewType.Front;
                    _fifthPlate.ScaleTransOrigin = origin;
                    _fifthPlate.StrockeThickness = _strokeThickness;
                    _fifthPlate.Draw(cnv);
                }
                else
                {
                    // Cleared so a flange plate from an earlier call does not stay in the field
                    // when this stiffener has none.
                    _fifthPlate = null;
                }
            }
            else
            {
                _fourthPlate = null;
                _fifthPlate = null;
            }

            // Stiffener lower
            if (bcf.StiffenerLower.IsPresent)
            {
                StiffenerData lower = bcf.StiffenerLower;
                // ab is the lower-side mirror of w. ad is the distance from top down to the beam's
                // lower edge at the column face.
                double ab;
                if (bcf.Angle <= Utils.ConvertAngle(Math.PI / 2, true))
                {
                    ab = _alpha;
                }
                else
                {
                    ab = -_alpha;
                }

                double ad = 0;
                if (ab <= 0)
                {
                    // With ab at or below zero the lower edge is half the beam height below top.
                    ad = _firstProfile.Height / 2;
                }
                else
                {
                    // For a positive slope, ad = −H/2 + H/cos(ab). For example, H 150 at 30 gives
                    // −75 + 173.2 ≈ 98.2.
                    ad = -_firstProfile.Height / 2 + _firstProfile.Height / Math.Cos(Utils.ConvertAngle(ab, false));
                }

                _sixthPlate = new Plate();
                _sixthPlate.Type = Plate.PlateType.FreeShape;
                _sixthPlate.InsertionPoint = new Point(left, top + ad);
                _sixthPlate.FreeShapePoints.Add(new Point(left, top + ad));

                if (lower.IsFalnge)
                {
                    // As with the upper stiffener, the web outline stops the flange thickness over
                    // sin(_gammaLow) short of the full height, but here it grows downward.
                    _sixthPlate.FreeShapePoints.Add(new Point(left, top + ad + lower.Height * _unitFactor - lower.FlangeThickness * _unitFactor / Math.Sin(Utils.ConvertAngle(_gammaLow, false))));
                    // The lower flanged web has no separate exact-right-angle case. Only a zero
                    // _alpha is treated on its own.
                    if (_alpha == 0)
                    {
                        _sixthPlate.FreeShapePoints.Add(new Point(left + lower.Length * _unitFactor - lower.FlangeThickness * _unitFactor / Math.Cos(Utils.ConvertAngle(_gammaLow, false)), top + ad));
                    }
                    else
                    {
                        _sixthPlate.FreeShapePoints.Add(new Point(
                            left + lower.Length * _unitFactor - lower.FlangeThickness * _unitFactor / Math.Sin(Utils.ConvertAngle(_betaLow, false)) * Math.Cos(Utils.ConvertAngle(ab, false)),
                            top + ad + (lower.Length * _unitFactor * Math.Tan(Utils.ConvertAngle(ab, false)) - lower.FlangeThickness * _unitFactor * Math.Sin(Utils.ConvertAngle(ab, false)) / Math.Sin(Utils.ConvertAngle(_betaLow, false)))));
                    }
                }
                else
                {
                    // Without a flange the lower outline is also a triangle: the start, a point
                    // the full height below it, and the far point along the slope.
                    _sixthPlate.FreeShapePoints.Add(new Point(left, top + ad + lower.Height * _unitFactor));
                    if (_alpha == 0)
                    {
                        _sixthPlate.FreeShapePoints.Add(new Point(left + lower.Length * _unitFactor, top + ad));
                    }
                    else
                    {
                        _sixthPlate.FreeShapePoints.Add(new Point(left + lower.Length * _unitFactor, top + ad + lower.Length * _unitFactor * Math.Tan(Utils.ConvertAngle(ab, false))));
                    }
                }

                _sixthPlate.View = Plate.ViewType.Front;
                _sixthPlate.ScaleTransOrigin = origin;
                _sixthPlate.StrockeThickness = _strokeThickness;
                _sixthPlate.Draw(cnv);

                if (lower.IsFalnge)
                {
                    // The lower flange strip spans from the end of the web outline down to the
                    // full stiffener height.
                    double flangeTop = top + ad + lower.Height * _unitFactor - lower.FlangeThickness * _unitFactor / Math.Sin(Utils.ConvertAngle(_gammaLow, false));

                    _seventhPlate = new Plate();
                    _seventhPlate.Type = Plate.PlateType.FreeShape;
                    _seventhPlate.InsertionPoint = new Point(left, flangeTop);
                    _seventhPlate.FreeShapePoints.Add(new Point(left, flangeTop));
                    _seventhPlate.FreeShapePoints.Add(new Point(left, top + ad + lower.Height * _unitFactor));

                    if (_alpha == 0)
                    {
                        // With _alpha 0, ab is 0, so ad is H/2 and top + H/2 equals top + ad.
                        _seventhPlate.FreeShapePoints.Add(new Point(left + lower.Length * _unitFactor, top + _firstProfile.Height / 2));
                        _seventhPlate.FreeShapePoints.Add(new Point(left + lower.Length * _unitFactor - lower.FlangeThickness * _unitFactor / Math.Cos(Utils.ConvertAngle(_gammaLow, false)), top + _firstProfile.Height / 2));
                    }
                    else
                    {
                        _seventhPlate.FreeShapePoints.Add(new Point(left + lower.Length * _unitFactor, top + ad + lower.Length * _unitFactor * Math.Tan(Utils.ConvertAngle(ab, false))));
                        _seventhPlate.FreeShapePoints.Add(new Point(
                            left + lower.Length * _unitFactor - lower.FlangeThickness * _unitFactor * Math.Cos(Utils.ConvertAngle(ab, false)) / Math.Sin(Utils.ConvertAngle(_betaLow, false)),
                            top + ad + (lower.Length * _unitFactor * Math.Tan(Utils.ConvertAngle(ab, false)) - lower.FlangeThickness * _unitFactor * Math.Sin(Utils.ConvertAngle(ab, false)) / Math.Sin(Utils.ConvertAngle(_betaLow, false)))));
                    }

                    // Closes the lower flange outline by returning to its first point.
                    _seventhPlate.FreeShapePoints.Add(new Point(left, flangeTop));
                    _seventhPlate.View = Plate.ViewType.Front;
                    _seventhPlate.ScaleTransOrigin = origin;
                    _seventhPlate.StrockeThickness = _strokeThickness;
                    _seventhPlate.Draw(cnv);
                }
                else
                {
                    // Cleared so a lower flange plate from an earlier call does not stay in the
                    // field.
                    _seventhPlate = null;
                }
            }
            else
            {
                _sixthPlate = null;
                _seventhPlate = null;
            }

            // Column stiffeners
            double stiffenerSpan = Utils.ConvertAngle(bcf.Angle, false) > Math.PI / 2 ? bcf.BeamHeightAngle * _unitFactor : _firstProfile.Height;
            // Half the extra height from cutting the beam at an angle, scaled.
            double heightDifference = (bcf.BeamHeightAngle - bcf.Beam.Height) / 2 * _unitFactor;
            // Clear depth between the column flanges. For example, a 300 column with 15 flanges at
            // _unitFactor 0.5 gives 150 − 15 = 135.
            double stiffenerLength = bcf.Column.Height * _unitFactor - bcf.Column.FlangeThickness * _unitFactor * 2;

            if (bcf.IsRibUpper)
            {
                Point upperPoint = new Point(origin.X, origin.Y);
                if (Utils.ConvertAngle(bcf.Angle, false) > Math.PI / 2)
                {
                    // Above a right angle the upper rib is raised by heightDifference.
                    upperPoint.Y -= heightDifference;
                }

                if (bcf.StiffenerUpper.IsPresent)
                {
                    // With a stiffener present, the rib moves above the stiffener's full height,
                    // not just above the beam edge.
                    upperPoint.Y -= stiffenerSpan / 2 + bcf.StiffenerUpper.Height * _unitFactor;
                }
                else
                {
                    upperPoint.Y -= stiffenerSpan / 2;
                }

                // Lowers the rib by half the section offset. This is 0 when no beam section is
                // selected.
                upperPoint.Y += sectionOffset / 2;
                // The end plate thickness is added and then subtracted, so the net move is left by
                // one column flange thickness and then half the rib length. With the numbers
                // above, the X is origin.X − 7.5 − 67.5.
                upperPoint.X += bcf.EndPlate.Thickness * _unitFactor;
                upperPoint.X -= bcf.EndPlate.Thickness * _unitFactor + bcf.Column.FlangeThickness * _unitFactor;
                upperPoint.X -= stiffenerLength / 2;

                _secondPlate = new Plate(upperPoint, stiffenerLength, bcf.Rib.Width * _unitFactor, bcf.Rib.Thickness * _unitFactor, Plate.PlateType.Rectangle);
                _secondPlate.View = Plate.ViewType.Left;
                _secondPlate.ScaleTransOrigin = origin;
                _secondPlate.StrockeThickness = _strokeThickness;
                _secondPlate.Draw(cnv);
                _secondPlate.RotationAngle = 90;
            }
            else
            {
                _secondPlate = null;
            }

            if (bcf.IsRibLower)
            {
                Point lowerPoint = new Point(origin.X, origin.Y);
                // Below a right angle the lower rib moves down by twice heightDifference. At or
                // above a right angle it moves up by one heightDifference.
                if (Utils.ConvertAngle(bcf.Angle, false) < Math.PI / 2)
                {
                    lowerPoint.Y += heightDifference * 2;
                }
                else
                {
                    lowerPoint.Y -= heightDifference;
                }

                if (bcf.StiffenerLower.IsPresent)
                {
                    // A lower stiffener pushes the rib below its full height.
                    lowerPoint.Y += stiffenerSpan / 2 + bcf.StiffenerLower.Height * _unitFactor;
                }
                else
                {
                    lowerPoint.Y += stiffenerSpan / 2;
                }

                // Mirrors the upper rib, raising the lower rib by half the section offset.
                lowerPoint.Y -= sectionOffset / 2;
                // As with the upper stiffener, the endPlateShift terms cancel, leaving only the column flange
                // offset.
                lowerPoint.X += endPlateShift * _unitFactor;
                lowerPoint.X -= endPlateShift * _unitFactor + bcf.Column.FlangeThickness * _unitFactor;
                lowerPoint.X -= stiffenerLength / 2;

                _thirdPlate = new Plate(lowerPoint, stiffenerLength, bcf.Rib.Width * _unitFactor, bcf.Rib.Thickness * _unitFactor, Plate.PlateType.Rectangle);
                _thirdPlate.View = Plate.ViewType.Left;
                _thirdPlate.ScaleTransOrigin = origin;
                _thirdPlate.StrockeThickness = _strokeThickness;
                _thirdPlate.Draw(cnv);
                _thirdPlate.RotationAngle = 90;
            }
            else
            {
                // Cleared so a lower rib from an earlier call does not stay in the field.
                _thirdPlate = null;
            }
        }
    }
}
