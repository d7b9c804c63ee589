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
        private void PlotSJ(Canvas cnv, BCFData bcf)
        {
            Point origin = GetOrigin();

            double sectionOffset = 0;
            if (bcf.BeamSection.Selected != null)
            {
                // Vertical span of the section thickness when measured across the inclined beam;
                // the column stiffeners are shifted by half of it.
                sectionOffset = bcf.BeamSection.Selected.ES.Thickness * scale / Math.Cos(Utils.ConvertAngle(beamAngle, false));
            }

            // A zero connection height is treated as unset and replaced by the beam height. This
            // writes back into bcf, so later draws see the filled-in value.
            if (bcf.ConnectionHeight == 0)
            {
                bcf.ConnectionHeight = bcf.Beam.Height;
            }

            // Extra vertical depth the beam gains when cut at beamAngle, halved so it splits
            // between top and bottom edges. Example: a 300 beam at 30 degrees has a vertical cut
            // of 300 / cos 30 ≈ 346.4, so h ≈ 23.2 * scale.
            double h = (bcf.Beam.Height / Math.Cos(Utils.ConvertAngle(beamAngle, false)) - bcf.Beam.Height) * scale / 2;
            // Above the right-angle threshold the beam slopes the other way, so the shift flips
            // sign.
            h *= bcf.Angle <= Utils.ConvertAngle(Math.PI / 2, true) ? 1 : -1;

            // End plate thickness used as a horizontal shift; without a plate the beam and
            // stiffeners start at the origin.
            double i;
            if (bcf.IsEndPlate)
            {
                i = bcf.EndPlate.Thickness;
            }
            else
            {
                i = 0;
            }

            // End plate axis
            insertionPoint = new Point(origin.X + i * scale, origin.Y - (bcf.EndPlateUpper * scale - bcf.EndPlateLower * scale) / 2 + verticalOffset + h);
            // The axis line reaches 3/5 of the plate height above and below, so it overhangs the
            // plate by a tenth of the height at each end.
            Annotation axis = new Annotation(new Point(insertionPoint.X, insertionPoint.Y - bcf.EndPlate.Height * scale / 5 * 3),
                new Point(insertionPoint.X, insertionPoint.Y + bcf.EndPlate.Height * scale / 5 * 3),
                EncryptedStrings.Get(14804), Annotation.AnnotationType.Axis);
            axis.Draw(cnv);

            // End plate
            insertionPoint = new Point(origin.X + i * scale / 2, origin.Y - (bcf.EndPlateUpper * scale - bcf.EndPlateLower * scale) / 2);
            if (bcf.IsEndPlate)
            {
                endPlate = new Plate(insertionPoint, bcf.EndPlate.Height * scale, bcf.EndPlate.Width * scale, bcf.EndPlate.Thickness * scale, Plate.PlateType.Rectangle);
                endPlate.View = Plate.ViewType.Left;
                endPlate.IsHatched = false;
                endPlate.ScaleTransOrigin = origin;
                endPlate.StrockeThickness = strokeThickness;
                endPlate.Draw(cnv);
            }

            // Beam
            insertionPoint = new Point(origin.X + i * scale, origin.Y);
            beamProfile = new Profile(insertionPoint, Profile.ProfileType.H_Shape, bcf.Beam.Height * scale, bcf.Beam.Width * scale, bcf.Beam.WebThickness * scale, bcf.Beam.FlangeThickness * scale);
            beamProfile.View = Profile.ViewType.Side;
            beamProfile.SideDirection = Profile.Direction.Right;
            beamProfile.StrokeColor = All.Stroke_Profile;
            beamProfile.FillColor = All.Fill_Profile;
            beamProfile.ShowAxis = false;
            // The extra 100 makes the beam run on past the drawn length.
            beamProfile.Length = beamLength + 100;
            // The beam is mirrored for angles above a right angle.
            beamProfile.Rotation = bcf.Angle > Utils.ConvertAngle(Math.PI / 2, true) ? -beamAngle : beamAngle;
            beamProfile.ScaleTransOrigin = origin;
            beamProfile.StrockeThickness = strokeThickness;
            // The beam drawing starts two thirds of the column depth away from its insertion
            // point.
            beamProfile.Offset = 2 * bcf.Column.Height * scale / 3;
            beamProfile.Draw(cnv);

            // Column
            double columnLength = bcf.ConnectionHeight * scale;
            double upperExtent;
            if (bcf.StiffenerUpper.IsPresent)
            {
                // The column must reach past whichever is taller, the haunch stiffener or the end
                // plate extension.
                upperExtent = Math.Max(bcf.StiffenerUpper.Height * scale, bcf.EndPlateUpper * scale);
            }
            else
            {
                upperExtent = bcf.EndPlateUpper * scale;
            }

            double lowerExtent;
            if (bcf.StiffenerLower.IsPresent)
            {
                lowerExtent = Math.Max(bcf.StiffenerLower.Height * scale, bcf.EndPlateLower * scale);
            }
            else
            {
                lowerExtent = bcf.EndPlateLower * scale;
            }

            // A fixed 50 margin at each end keeps the column running past the connection parts.
            upperExtent += 50;
            lowerExtent += 50;
            columnLength += upperExtent;
            columnLength += lowerExtent;
            double extentDifference = upperExtent - lowerExtent;

            // Shifting by half the extent difference centres the unequal extensions on the origin.
            // Example: upper 150 and lower 100 move the top up by a further 25.
            insertionPoint = new Point(origin.X - bcf.Column.Height * scale / 2, origin.Y - columnLength / 2 - extentDifference / 2);
            columnProfile = new Profile(insertionPoint, Profile.ProfileType.H_Shape, bcf.Column.Height * scale, bcf.Column.Width * scale, bcf.Column.WebThickness * scale, bcf.Column.FlangeThickness * scale);
            columnProfile.View = Profile.ViewType.Side;
            columnProfile.SideDirection = Profile.Direction.Right;
            columnProfile.StrokeColor = All.Stroke_Profile;
            columnProfile.FillColor = All.Fill_Profile;
            columnProfile.IsColumn = true;
            columnProfile.Length = columnLength;
            columnProfile.ScaleTransOrigin = insertionPoint;
            columnProfile.RotationCenter = insertionPoint;
            columnProfile.StrockeThickness = strokeThickness;
            columnProfile.Draw(cnv);
            columnProfile.Rotation = 90;

            // Beam label
            if (bcf.BeamSection.Selected != null)
            {
                double labelLength;
                if (bcf.Angle <= Utils.ConvertAngle(Math.PI / 2, true))
                {
                    labelLength = 2 * beamProfile.Length;
                }
                else
                {
                    labelLength = beamProfile.Length;
                }

                // The label sits a third of the way along labelLength, and g raises it to follow
                // the beam's slope there.
                double g = labelLength / 3 * Math.Tan(Utils.ConvertAngle(beamAngle, false));
                g *= bcf.Angle <= Utils.ConvertAngle(Math.PI / 2, true) ? 1 : -1;

                Func<double, double, double> labelEndOffset = GetLabelEndOffset;
                Func<double, double, double> labelStartOffset = GetLabelStartOffset;

                Point beamInsertion = beamProfile.InsertionPoint;
                // The label arrow runs from inside the beam flange to a point past the end plate,
                // at two thirds of the beam length.
                Point labelStart = new Point(beamInsertion.X + 2 * beamProfile.Length / 3, beamProfile.InsertionPoint.Y - labelStartOffset(beamProfile.Height, beamProfile.tf) + g);
                Point labelEnd = new Point(beamProfile.InsertionPoint.X + 2 * beamProfile.Length / 3, beamProfile.InsertionPoint.Y - labelEndOffset(beamProfile.Height, bcf.IsEndPlate ? endPlate.Thickness : 0));
                Annotation beamLabel = new Annotation(labelStart, labelEnd, Resources.All_Beam);
                // Linking the label to the beam section selector connects the drawing to that
                // input control.
                beamLabel.LinkedControl = App.BCFGeometryPage.cmbSectionBeam2;
                beamLabel.Draw(cnv);
            }

            // Column label
            if (bcf.ColumnSection.Selected != null)
            {
                Point columnInsertion = columnProfile.InsertionPoint;
                // The column label is placed two flange thicknesses inside the column face,
                // spanning vertically around its insertion point.
                Point labelStart = new Point(columnInsertion.X - columnProfile.Height / 2 + columnProfile.tf * 2, columnProfile.InsertionPoint.Y + columnProfile.tf * 2);
                Point labelEnd = new Point(columnProfile.InsertionPoint.X - columnProfile.Height / 2 + columnProfile.tf * 2, columnProfile.InsertionPoint.Y - columnProfile.tf * 2);
                Annotation columnLabel = new Annotation(labelStart, labelEnd, Resources.All_Column);
                columnLabel.Draw(cnv);
            }

            // Shared reference for both haunch stiffeners: the beam start plus the vertical shift.
            double left = origin.X + i * scale;
            double top = origin.Y + verticalOffset;

            // Stiffener upper
            if (bcf.StiffenerUpper.IsPresent)
            {
                StiffenerData upper = bcf.StiffenerUpper;
                double w, x, y;
                // At or below a right angle the web starts on the beam's upper edge; above it the
                // slope is mirrored.
                if (bcf.Angle <= Utils.ConvertAngle(Math.PI / 2, true))
                {
                    w = beamAngle;
                    x = 0;
                    y = beamProfile.Height / 2;
                }
                else
                {
                    w = -beamAngle;
                    // For the mirrored slope the web starts from the lower end of the inclined
                    // cut, a full vertical beam depth (Height / cos w) away from the top edge.
                    x = beamProfile.Height / Math.Cos(Utils.ConvertAngle(w, false));
                    y = beamProfile.Height / 2 * -1;
                }

                upperStiffenerWeb = new Plate();
                upperStiffenerWeb.Type = Plate.PlateType.FreeShape;
                upperStiffenerWeb.InsertionPoint = new Point(left, top - y - x);
                upperStiffenerWeb.FreeShapePoints.Add(new Point(left, top - y - x));

                if (upper.HasFlange)
                {
                    // Second web corner stops short of the full stiffener height by the flange
                    // thickness projected onto the flange's incline, so web and flange meet
                    // without overlap.
                    upperStiffenerWeb.FreeShapePoints.Add(new Point(left, top - y - x - upper.Height * scale + upper.FlangeThickness * scale / Math.Sin(Utils.ConvertAngle(upperFlangeAngle, false))));

                    if (bcf.Angle < Utils.ConvertAngle(Math.PI / 2, true))
                    {
                        // Web end sits back along the slope by the flange thickness divided by
                        // sin(upperEndAngle), split into x (cos w) and y (sin w) parts, so it
                        // meets the inner face of the sloped flange.
                        upperStiffenerWeb.FreeShapePoints.Add(new Point(
                            left + upper.Length * scale - upper.FlangeThickness * scale * Math.Cos(Utils.ConvertAngle(w, false)) / Math.Sin(Utils.ConvertAngle(upperEndAngle, false)),
                            top - beamProfile.Height / 2 + (upper.Length * scale * Math.Tan(Utils.ConvertAngle(w, false)) - upper.FlangeThickness * scale * Math.Sin(Utils.ConvertAngle(w, false)) / Math.Sin(Utils.ConvertAngle(upperEndAngle, false)))));
                    }
                    else if (bcf.Angle > Utils.ConvertAngle(Math.PI / 2, true))
                    {
                        upperStiffenerWeb.FreeShapePoints.Add(new Point(
                            left + upper.Length * scale - upper.FlangeThickness * scale * Math.Cos(Utils.ConvertAngle(w, false)) / Math.Sin(Utils.ConvertAngle(upperEndAngle, false)),
                            top - y - x + (upper.Length * scale * Math.Tan(Utils.ConvertAngle(w, false)) - upper.FlangeThickness * scale * Math.Sin(Utils.ConvertAngle(w, false)) / Math.Sin(Utils.ConvertAngle(upperEndAngle, false)))));
                    }
                    else
                    {
                        // Exactly at the right angle neither sloped branch applies; this adds the
                        // second corner again and then a horizontal end point.
                        upperStiffenerWeb.FreeShapePoints.Add(new Point(left, top - y - x - upper.Height * scale + upper.FlangeThickness * scale / Math.Sin(Utils.ConvertAngle(upperFlangeAngle, false))));
                        upperStiffenerWeb.FreeShapePoints.Add(new Point(left + upper.Length * scale - upper.FlangeThickness * scale / Math.Cos(Utils.ConvertAngle(upperFlangeAngle, false)), top - y));
                    }
                }
                else
                {
                    upperStiffenerWeb.FreeShapePoints.Add(new Point(left, top - y - x - upper.Height * scale));
                    // A zero slope skips the tangent term, so the end point stays level with the
                    // beam's top edge.
                    if (w == 0)
                    {
                        upperStiffenerWeb.FreeShapePoints.Add(new Point(left + upper.Length * scale, top - beamProfile.Height / 2));
                    }
                    else
                    {
                        upperStiffenerWeb.FreeShapePoints.Add(new Point(left + upper.Length * scale, top - y - x + upper.Length * scale * Math.Tan(Utils.ConvertAngle(w, false))));
                    }
                }

                upperStiffenerWeb.View = Plate.ViewType.Front;
                upperStiffenerWeb.ScaleTransOrigin = origin;
                upperStiffenerWeb.StrockeThickness = strokeThickness;
                upperStiffenerWeb.Draw(cnv);

                if (upper.HasFlange)
                {
                    // The flange is placed from the end plate thickness directly instead of from
                    // i, so it does not follow the i = 0 case used for the web.
                    double flangeLeft = origin.X + bcf.EndPlate.Thickness * scale;
                    double flangeTop = top - y - x - upper.Height * scale + upper.FlangeThickness * scale / Math.Sin(Utils.ConvertAngle(upperFlangeAngle, false));

                    upperStiffenerFlange = new Plate();
                    upperStiffenerFlange.Type = Plate.PlateType.FreeShape;
                    upperStiffenerFlange.InsertionPoint = new Point(flangeLeft, flangeTop);
                    upperStiffenerFlange.FreeShapePoints.Add(new Point(flangeLeft, flangeTop));
                    upperStiffenerFlange.FreeShapePoints.Add(new Point(flangeLeft, top - y - x - upper.Height * scale));

                    // A level beam gets a horizontal flange end; otherwise the end follows the
                    // slope w.
                    if (beamAngle == 0)
                    {
                        upperStiffenerFlange.FreeShapePoints.Add(new Point(flangeLeft + upper.Length * scale, top - y - x));
                        upperStiffenerFlange.FreeShapePoints.Add(new Point(flangeLeft + upper.Length * scale - upper.FlangeThickness * scale / Math.Cos(Utils.ConvertAngle(upperFlangeAngle, false)), top - y - x));
                    }
                    else
                    {
                        upperStiffenerFlange.FreeShapePoints.Add(new Point(flangeLeft + upper.Length * scale, top - y - x + upper.Length * scale * Math.Tan(Utils.ConvertAngle(w, false))));
                        upperStiffenerFlange.FreeShapePoints.Add(new Point(
                            flangeLeft + upper.Length * scale - upper.FlangeThickness * scale * Math.Cos(Utils.ConvertAngle(w, false)) / Math.Sin(Utils.ConvertAngle(upperEndAngle, false)),
                            top - y - x + (upper.Length * scale * Math.Tan(Utils.ConvertAngle(w, false)) - upper.FlangeThickness * scale * Math.Sin(Utils.ConvertAngle(w, false)) / Math.Sin(Utils.ConvertAngle(upperEndAngle, false)))));
                    }

                    // The first point is repeated to close the flange outline.
                    upperStiffenerFlange.FreeShapePoints.Add(new Point(flangeLeft, flangeTop));
                    upperStiffenerFlange.View = Plate.ViewType.Front;
                    upperStiffenerFlange.ScaleTransOrigin = origin;
                    upperStiffenerFlange.StrockeThickness = strokeThickness;
                    upperStiffenerFlange.Draw(cnv);
                }
                else
                {
                    // Fields are reset when a part is absent so a previous draw's shapes are not
                    // kept.
                    upperStiffenerFlange = null;
                }
            }
            else
            {
                // Fields are reset when a part is absent so a previous draw's shapes are not kept.
                upperStiffenerWeb = null;
                upperStiffenerFlange = null;
            }

            // Stiffener lower
            if (bcf.StiffenerLower.IsPresent)
            {
                StiffenerData lower = bcf.StiffenerLower;
                double ab;
                if (bcf.Angle <= Utils.ConvertAngle(Math.PI / 2, true))
                {
                    ab = beamAngle;
                }
                else
                {
                    ab = -beamAngle;
                }

                double ad = 0;
                // Zero or negative slope keeps the web start at the beam's nominal lower edge.
                if (ab <= 0)
                {
                    ad = beamProfile.Height / 2;
                }
                else
                {
                    // With a positive slope the lower flange edge at the plate is lower by the
                    // extra vertical depth of the inclined beam: Height / cos(ab) - Height / 2.
                    ad = -beamProfile.Height / 2 + beamProfile.Height / Math.Cos(Utils.ConvertAngle(ab, false));
                }

                lowerStiffenerWeb = new Plate();
                lowerStiffenerWeb.Type = Plate.PlateType.FreeShape;
                lowerStiffenerWeb.InsertionPoint = new Point(left, top + ad);
                lowerStiffenerWeb.FreeShapePoints.Add(new Point(left, top + ad));

                if (lower.HasFlange)
                {
                    // Web height is cut back by the flange thickness projected onto
                    // lowerFlangeAngle, mirroring the upper stiffener below the beam.
                    lowerStiffenerWeb.FreeShapePoints.Add(new Point(left, top + ad + lower.Height * scale - lower.FlangeThickness * scale / Math.Sin(Utils.ConvertAngle(lowerFlangeAngle, false))));
                    if (beamAngle == 0)
                    {
                        lowerStiffenerWeb.FreeShapePoints.Add(new Point(left + lower.Length * scale - lower.FlangeThickness * scale / Math.Cos(Utils.ConvertAngle(lowerFlangeAngle, false)), top + ad));
                    }
                    else
                    {
                        // Same end-face recess as the upper stiffener, measured from the lower
                        // start point and the lower end angle.
                        lowerStiffenerWeb.FreeShapePoints.Add(new Point(
                            left + lower.Length * scale - lower.FlangeThickness * scale / Math.Sin(Utils.ConvertAngle(lowerEndAngle, false)) * Math.Cos(Utils.ConvertAngle(ab, false)),
                            top + ad + (lower.Length * scale * Math.Tan(Utils.ConvertAngle(ab, false)) - lower.FlangeThickness * scale * Math.Sin(Utils.ConvertAngle(ab, false)) / Math.Sin(Utils.ConvertAngle(lowerEndAngle, false)))));
                    }
                }
                else
                {
                    lowerStiffenerWeb.FreeShapePoints.Add(new Point(left, top + ad + lower.Height * scale));
                    if (beamAngle == 0)
                    {
                        lowerStiffenerWeb.FreeShapePoints.Add(new Point(left + lower.Length * scale, top + ad));
                    }
                    else
                    {
                        lowerStiffenerWeb.FreeShapePoints.Add(new Point(left + lower.Length * scale, top + ad + lower.Length * scale * Math.Tan(Utils.ConvertAngle(ab, false))));
                    }
                }

                lowerStiffenerWeb.View = Plate.ViewType.Front;
                lowerStiffenerWeb.ScaleTransOrigin = origin;
                lowerStiffenerWeb.StrockeThickness = strokeThickness;
                lowerStiffenerWeb.Draw(cnv);

                if (lower.HasFlange)
                {
                    // The flange outline starts where the web's second corner ends, so both plates
                    // share that edge.
                    double flangeTop = top + ad + lower.Height * scale - lower.FlangeThickness * scale / Math.Sin(Utils.ConvertAngle(lowerFlangeAngle, false));

                    lowerStiffenerFlange = new Plate();
                    lowerStiffenerFlange.Type = Plate.PlateType.FreeShape;
                    lowerStiffenerFlange.InsertionPoint = new Point(left, flangeTop);
                    lowerStiffenerFlange.FreeShapePoints.Add(new Point(left, flangeTop));
                    lowerStiffenerFlange.FreeShapePoints.Add(new Point(left, top + ad + lower.Height * scale));

                    // A level beam takes the lower flange end to the beam's nominal lower edge.
                    if (beamAngle == 0)
                    {
                        lowerStiffenerFlange.FreeShapePoints.Add(new Point(left + lower.Length * scale, top + beamProfile.Height / 2));
                        lowerStiffenerFlange.FreeShapePoints.Add(new Point(left + lower.Length * scale - lower.FlangeThickness * scale / Math.Cos(Utils.ConvertAngle(lowerFlangeAngle, false)), top + beamProfile.Height / 2));
                    }
                    else
                    {
                        lowerStiffenerFlange.FreeShapePoints.Add(new Point(left + lower.Length * scale, top + ad + lower.Length * scale * Math.Tan(Utils.ConvertAngle(ab, false))));
                        lowerStiffenerFlange.FreeShapePoints.Add(new Point(
                            left + lower.Length * scale - lower.FlangeThickness * scale * Math.Cos(Utils.ConvertAngle(ab, false)) / Math.Sin(Utils.ConvertAngle(lowerEndAngle, false)),
                            top + ad + (lower.Length * scale * Math.Tan(Utils.ConvertAngle(ab, false)) - lower.FlangeThickness * scale * Math.Sin(Utils.ConvertAngle(ab, false)) / Math.Sin(Utils.ConvertAngle(lowerEndAngle, false)))));
                    }

                    // The first point is repeated to close the flange outline.
                    lowerStiffenerFlange.FreeShapePoints.Add(new Point(left, flangeTop));
                    lowerStiffenerFlange.View = Plate.ViewType.Front;
                    lowerStiffenerFlange.ScaleTransOrigin = origin;
                    lowerStiffenerFlange.StrockeThickness = strokeThickness;
                    lowerStiffenerFlange.Draw(cnv);
                }
                else
                {
                    lowerStiffenerFlange = null;
                }
            }
            else
            {
                lowerStiffenerWeb = null;
                lowerStiffenerFlange = null;
            }

            // Column stiffeners
            double stiffenerSpan = Utils.ConvertAngle(bcf.Angle, false) > Math.PI / 2 ? bcf.ConnectionHeight * scale : beamProfile.Height;
            // Half the gap between the connection height and the beam depth, in canvas units.
            // Example: 400 connection and 300 beam give 50 * scale.
            double heightDifference = (bcf.ConnectionHeight - bcf.Beam.Height) / 2 * scale;
            // The column stiffener fills the clear space between the two column flanges.
            double stiffenerLength = bcf.Column.Height * scale - bcf.Column.FlangeThickness * scale * 2;

            if (bcf.HasUpperColumnStiffener)
            {
                Point upperPoint = new Point(origin.X, origin.Y);
                if (Utils.ConvertAngle(bcf.Angle, false) > Math.PI / 2)
                {
                    upperPoint.Y -= heightDifference;
                }

                if (bcf.StiffenerUpper.IsPresent)
                {
                    // With a haunch present the stiffener moves up past it so it lines up with the
                    // haunch tip.
                    upperPoint.Y -= stiffenerSpan / 2 + bcf.StiffenerUpper.Height * scale;
                }
                else
                {
                    upperPoint.Y -= stiffenerSpan / 2;
                }

                // Half the inclined section thickness moves the upper stiffener down; the lower
                // one is moved up by the same amount.
                upperPoint.Y += sectionOffset / 2;
                // These two X steps cancel the end plate thickness, leaving the stiffener one
                // column flange thickness left of the origin, centred on its own length.
                upperPoint.X += bcf.EndPlate.Thickness * scale;
                upperPoint.X -= bcf.EndPlate.Thickness * scale + bcf.Column.FlangeThickness * scale;
                upperPoint.X -= stiffenerLength / 2;

                upperColumnStiffener = new Plate(upperPoint, stiffenerLength, bcf.ColumnStiffener.Width * scale, bcf.ColumnStiffener.Thickness * scale, Plate.PlateType.Rectangle);
                upperColumnStiffener.View = Plate.ViewType.Left;
                upperColumnStiffener.ScaleTransOrigin = origin;
                upperColumnStiffener.StrockeThickness = strokeThickness;
                upperColumnStiffener.Draw(cnv);
                upperColumnStiffener.Rotation = 90;
            }
            else
            {
                upperColumnStiffener = null;
            }

            if (bcf.HasLowerColumnStiffener)
            {
                Point lowerPoint = new Point(origin.X, origin.Y);
                if (Utils.ConvertAngle(bcf.Angle, false) < Math.PI / 2)
                {
                    // Below a right angle the lower stiffener drops by the full height difference,
                    // not by half.
                    lowerPoint.Y += heightDifference * 2;
                }
                else
                {
                    lowerPoint.Y -= heightDifference;
                }

                if (bcf.StiffenerLower.IsPresent)
                {
                    lowerPoint.Y += stiffenerSpan / 2 + bcf.StiffenerLower.Height * scale;
                }
                else
                {
                    lowerPoint.Y += stiffenerSpan / 2;
                }

                lowerPoint.Y -= sectionOffset / 2;
                // As with the upper stiffener, the i terms cancel, leaving only the column flange
                // offset.
                lowerPoint.X += i * scale;
                lowerPoint.X -= i * scale + bcf.Column.FlangeThickness * scale;
                lowerPoint.X -= stiffenerLength / 2;

                lowerColumnStiffener = new Plate(lowerPoint, stiffenerLength, bcf.ColumnStiffener.Width * scale, bcf.ColumnStiffener.Thickness * scale, Plate.PlateType.Rectangle);
                lowerColumnStiffener.View = Plate.ViewType.Left;
                lowerColumnStiffener.ScaleTransOrigin = origin;
                lowerColumnStiffener.StrockeThickness = strokeThickness;
                lowerColumnStiffener.Draw(cnv);
                lowerColumnStiffener.Rotation = 90;
            }
            else
            {
                lowerColumnStiffener = null;
            }
        }
    }
}
