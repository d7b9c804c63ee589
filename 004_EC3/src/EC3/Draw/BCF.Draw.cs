using System;
using System.Linq;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using EC3.Data;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class BCFDraw
    {
        private void DrawPartsBCF()
        {
            Point start, end;
            double d;
            double offset, upperFlangeOffset, lowerFlangeOffset, rotation;

            // The whole drawing is skipped when setting 1148 is disabled, and the canvas is left
            // as it was.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1148))
                return;

            // The canvas is cleared and the base elements and axes are redrawn before any
            // dimension. The dimensions are drawn on top of them and read the path points they
            // produce.
            cnvMain.Children.Clear();
            DrawElements(cnvMain, false);
            DrawAxisLines(cnvMain);

            // This is the base clearance, in drawing units, between the geometry and the end plate
            // offset lines.
            offset = 50;
            upperFlangeOffset = 0;
            lowerFlangeOffset = 0;

            #region Торцевая пластина
            if (bcf.HasEndPlates)
            {
                end = endPlatePath.PathPoints[1];
                start = columnPath.PathPoints[0];
                // The upper offset is measured from the column's edge. Half the width difference
                // is added so the line clears the wider end plate. Example: plate 300 and column
                // 200 give 50 + 50 = 100.
                d = (endPlatePath.Width - columnPath.Width) / 2 + offset;
                dimEPU = new Dimension(start, end, d, EC3.Properties.Resources.All_epu, Dimension.DimmLocation.VerticalLeft);
                dimEPU.Location1 = Dimension.DimmLocation.VerticalLeft;
                dimEPU.TextBoxControl = App.BCFGeometryPage.txtEPU;
                dimEPU.ScaleTransOrigin = GetScaleOrigin();
                dimEPU.TextScale = textScale;
                dimEPU.ArrowScale = arrowScale;
                dimEPU.Draw(cnvMain);

                start = endPlatePath.PathPoints[4];
                end = columnPath.PathPoints[11];
                d = offset;
                dimEPL = new Dimension(start, end, d, EC3.Properties.Resources.All_epl, Dimension.DimmLocation.VerticalLeft);
                dimEPL.Location1 = Dimension.DimmLocation.VerticalLeft;
                dimEPL.TextBoxControl = App.BCFGeometryPage.txtEPL;
                dimEPL.ScaleTransOrigin = GetScaleOrigin();
                dimEPL.TextScale = textScale;
                dimEPL.ArrowScale = arrowScale;
                dimEPL.Draw(cnvMain);

                // The plate thickness is measured horizontally. The x of point 3 is used at the y
                // of point 4 so the two ends share one level.
                end = new Point(beamPath.PathPoints[3].X, beamPath.PathPoints[4].Y);
                start = beamPath.PathPoints[4];
                d = 20;
                dimTEndPlates = new Dimension(start, end, d, EC3.Properties.Resources.All_tendplates, Dimension.DimmLocation.HorizontDown);
                dimTEndPlates.Location1 = Dimension.DimmLocation.HorizontDown;
                dimTEndPlates.Location2 = Dimension.Location.Down;
                dimTEndPlates.TextPosition = Dimension.Position.Right;
                dimTEndPlates.TextBoxControl = App.BCFGeometryPage.cmbTEndPlates;
                dimTEndPlates.ScaleTransOrigin = GetScaleOrigin();
                dimTEndPlates.TextScale = textScale;
                dimTEndPlates.ArrowScale = arrowScale;
                dimTEndPlates.Draw(cnvMain);
            }
            #endregion

            #region Угол наклона
            // The rotation sign flips once bcf.Angle passes the right-angle value. The axis copy
            // therefore always leans the same way as the drawn beam on both sides of vertical. The
            // boundary itself (equal) takes the positive rotation.
            if (bcf.Angle <= Utils.ConvertAngle(Math.PI / 2, true))
                rotation = angle;
            else
                rotation = -1 * angle;

            // The axis is rotated about its second path point, so that point stays fixed. Only the
            // transformed copy is used, for the intersections below. axisPath itself is not
            // changed.
            RotateTransform rotate = new RotateTransform(rotation, axisPath.PathPoints[1].X, axisPath.PathPoints[1].Y);
            Point axisStart = rotate.Transform(axisPath.AxisLine.StartPoint);
            Point axisEnd = rotate.Transform(axisPath.AxisLine.EndPoint);
            Line axis = new Line();
            axis.X1 = axisStart.X;
            axis.Y1 = axisStart.Y;
            axis.X2 = axisEnd.X;
            axis.Y2 = axisEnd.Y;

            Point top = new Point(GetScaleOrigin().X - bounds.Width / 2, GetScaleOrigin().Y - bounds.Height / 2);
            Point bottom = new Point(GetScaleOrigin().X - bounds.Width / 2, GetScaleOrigin().Y + bounds.Height / 2);
            Line vertical = new Line();
            vertical.X1 = top.X;
            vertical.Y1 = top.Y;
            vertical.X2 = bottom.X;
            vertical.Y2 = bottom.Y;
            // The vertical line runs the full height of the bounds at the left edge. If the
            // rotated axis crosses it, the start point is pushed down by twice the bounds
            // thickness, divided by the cosine so the shift follows the slope. With thickness 2,
            // this is 4 at rotation 0 and 8 at 60°. If there is no crossing, the start point sits
            // at the left edge, 2 × thickness below the origin.
            if (GeometryEC3Point.TryGetIntersection(axis, vertical, out start))
                start.Y += 2 * bounds.Thickness / Math.Cos(Utils.ConvertAngle(rotation, false));
            else
                start = new Point(GetScaleOrigin().X - bounds.Width / 2, GetScaleOrigin().Y + 2 * bounds.Thickness);

            // The second probe line is at a third of the width, not at the left edge. The two
            // intersections give the two points that span the angle arc.
            top = new Point(GetScaleOrigin().X - bounds.Width / 3, GetScaleOrigin().Y - bounds.Height / 2);
            bottom = new Point(GetScaleOrigin().X - bounds.Width / 3, GetScaleOrigin().Y + bounds.Height / 2);
            vertical = new Line();
            vertical.X1 = top.X;
            vertical.Y1 = top.Y;
            vertical.X2 = bottom.X;
            vertical.Y2 = bottom.Y;
            if (!GeometryEC3Point.TryGetIntersection(axis, vertical, out end))
            {
                double radians = Utils.ConvertAngle(angle, false);
                // This fallback is used only when the axis misses the vertical line at a third of
                // the width. It places the end point from the profile height, the profile width,
                // the beam angle and d1. At an angle of 0 (sin 0, cos 1) with height 200, width
                // 100 and d1 = 1, the point is (+200, +50) from the scale origin.
                end = new Point(GetScaleOrigin().X + bcf.Profile.Height * (1 - Math.Pow(Math.Sin(radians), 2)) * d1 / 2,
                                GetScaleOrigin().Y + bcf.Profile.Width * d1 / 2 / Math.Cos(radians) * (1 + Math.Cos(radians) * Math.Sin(radians)));
            }

            // For an angle below the right-angle threshold, the angle's start point is moved to
            // the level of the end point. This gives a horizontal reference ray for the arc. At or
            // above the threshold, the start keeps the lifted intersection point found earlier.
            start.Y = bcf.Angle < Utils.ConvertAngle(Math.PI / 2, true) ? end.Y : start.Y;
            dimAngle = new AngleDimension(start, end, AngleDimension.ArcType.Outer, EC3.Properties.Resources.All_ang);
            dimAngle.TextBoxControl = App.BCFGeometryPage.txtAng;
            dimAngle.SetScaleTransOrigin(GetScaleOrigin());
            dimAngle.TextScale = textScale;
            dimAngle.ArrowScale = arrowScale;
            dimAngle.Draw(cnvMain);
            #endregion

            #region Верхнее ребро
            if (bcf.StiffenerUpper.Exists)
            {
                end = new Point(upperWebPath.PathPoints[2].X, upperWebPath.PathPoints[2].Y + upperWebPath.Height / 2);
                start = new Point(upperWebPath.PathPoints[1].X, upperWebPath.PathPoints[1].Y + upperWebPath.Height / 2);
                // The thickness label is lifted by half the stiffener height plus 20, so it sits
                // above the stiffener body.
                d = bcf.StiffenerUpper.Height * d1 / 2 + 20;
                dimTwsu = new Dimension(start, end, d, EC3.Properties.Resources.All_twsu, Dimension.DimmLocation.HorizontUp);
                dimTwsu.Location1 = Dimension.DimmLocation.HorizontUp;
                dimTwsu.TextPosition = Dimension.Position.Right;
                dimTwsu.TextOffset = 30;
                dimTwsu.TextBoxControl = App.BCFGeometryPage.cmbTwsu;
                dimTwsu.ScaleTransOrigin = GetScaleOrigin();
                dimTwsu.TextScale = textScale;
                dimTwsu.ArrowScale = arrowScale;
                dimTwsu.Draw(cnvMain);

                if (bcf.HasEndPlates)
                {
                    // The diagonal is the hypotenuse of the scaled height and length of the upper
                    // stiffener. Height 30 and length 40 with d1 = 1 give 50. It is only computed
                    // when end plates exist.
                    upperStiffenerDiagonal = Math.Sqrt(Math.Pow(bcf.StiffenerUpper.Height * d1, 2) + Math.Pow(bcf.StiffenerUpper.Length * d1, 2));

                    start = new Point(beamPath.PathPoints[2].X, beamPath.PathPoints[1].Y);
                    end = new Point(beamPath.PathPoints[2].X + bcf.StiffenerUpper.Length * d1,
                                    beamPath.PathPoints[1].Y + beamPath.Height / 2 - axisPath.Width / 2);
                    d = 20;
                    dimLsu = new Dimension(start, end, d, EC3.Properties.Resources.All_lsu, Dimension.DimmLocation.HorizontUp);
                    dimLsu.Location1 = Dimension.DimmLocation.HorizontUp;
                    dimLsu.TextBoxControl = App.BCFGeometryPage.txtLsu;
                    dimLsu.ScaleTransOrigin = GetScaleOrigin();
                    dimLsu.TextScale = textScale;
                    dimLsu.ArrowScale = arrowScale;
                    dimLsu.Draw(cnvMain);

                    // The projection is the width divided by the cosine of the stiffener angle. It
                    // grows without bound as that angle nears 90°.
                    upperStiffenerProjection = bcf.StiffenerUpper.Width / Math.Cos(Utils.ConvertAngle(stiffenerAngle, false));

                    // The height dimension spans from the end plate's upper overhang, measured
                    // down by the stiffener height. This ties the stiffener to the plate edge, not
                    // to the beam flange.
                    start = new Point(beamPath.PathPoints[2].X, beamPath.PathPoints[2].Y + bcf.EndPlateUpper * d1 - bcf.StiffenerUpper.Height * d1);
                    end = new Point(beamPath.PathPoints[2].X, beamPath.PathPoints[2].Y + bcf.EndPlateUpper * d1);
                    // The stiffener heights are drawn to the right, past the longer of the two
                    // stiffeners, with 50 units of clearance. The lower stiffener height line uses
                    // the same offset, so the two dimension lines stay aligned.
                    d = Math.Max(bcf.StiffenerLower.Length, bcf.StiffenerUpper.Length) * d1 + 50;
                    dimHsu = new Dimension(start, end, d, EC3.Properties.Resources.All_hsu, Dimension.DimmLocation.VerticalRight);
                    dimHsu.Location1 = Dimension.DimmLocation.VerticalRight;
                    dimHsu.TextBoxControl = App.BCFGeometryPage.txtHsu;
                    dimHsu.ScaleTransOrigin = GetScaleOrigin();
                    dimHsu.TextScale = textScale;
                    dimHsu.ArrowScale = arrowScale;
                    dimHsu.Draw(cnvMain);
                }

                if (bcf.StiffenerUpper.IsFalnge)
                {
                    // This value is kept so the end plate height dimension can clear the flange
                    // later.
                    upperFlangeOffset = bcf.StiffenerUpper.FlangeWidth * d1 / 2;

                    end = upperFlangePath.PathPoints[2];
                    start = upperFlangePath.PathPoints[1];
                    d = 55;
                    dimHfsu = new Dimension(start, end, d, EC3.Properties.Resources.All_hfsu, Dimension.DimmLocation.HorizontUp);
                    dimHfsu.Location1 = Dimension.DimmLocation.HorizontUp;
                    dimHfsu.TextBoxControl = App.BCFGeometryPage.txtHfsu;
                    dimHfsu.ScaleTransOrigin = GetScaleOrigin();
                    dimHfsu.TextScale = textScale;
                    dimHfsu.ArrowScale = arrowScale;
                    dimHfsu.Draw(cnvMain);

                    end = upperFlangePath.PathPoints[2];
                    start = upperFlangePath.PathPoints[3];
                    d = 50;
                    dimTfsu = new Dimension(start, end, d, EC3.Properties.Resources.All_tfsu, Dimension.DimmLocation.VerticalRight);
                    dimTfsu.Location1 = Dimension.DimmLocation.VerticalRight;
                    dimTfsu.TextPosition = Dimension.Position.Right;
                    dimTfsu.TextBoxControl = App.BCFGeometryPage.cmbTfsu;
                    dimTfsu.ScaleTransOrigin = GetScaleOrigin();
                    dimTfsu.TextScale = textScale;
                    dimTfsu.ArrowScale = arrowScale;
                    dimTfsu.Draw(cnvMain);
                }
            }
            #endregion

            #region Нижнее ребро
            if (bcf.StiffenerLower.Exists)
            {
                if (bcf.HasEndPlates)
                {
                    end = new Point(beamPath.PathPoints[2].X,
                                    beamPath.PathPoints[3].Y - bcf.EndPlateLower * d1 + bcf.StiffenerLower.Height * d1);
                    start = new Point(beamPath.PathPoints[2].X, beamPath.PathPoints[3].Y - bcf.EndPlateLower * d1);
                    d = Math.Max(bcf.StiffenerLower.Length, bcf.StiffenerUpper.Length) * d1 + 50;
                    dimHsl = new Dimension(start, end, d, EC3.Properties.Resources.All_hsl, Dimension.DimmLocation.VerticalRight);
                    dimHsl.Location1 = Dimension.DimmLocation.VerticalRight;
                    dimHsl.TextBoxControl = App.BCFGeometryPage.txtHsl;
                    dimHsl.ScaleTransOrigin = GetScaleOrigin();
                    dimHsl.TextScale = textScale;
                    dimHsl.ArrowScale = arrowScale;
                    dimHsl.Draw(cnvMain);

                    start = new Point(beamPath.PathPoints[3].X, beamPath.PathPoints[4].Y);
                    end = new Point(beamPath.PathPoints[3].X + bcf.StiffenerLower.Length * d1,
                                    beamPath.PathPoints[4].Y - beamPath.Height / 2 + axisPath.Width / 2);
                    d = 20;
                    dimLsl = new Dimension(start, end, d, EC3.Properties.Resources.All_lsl, Dimension.DimmLocation.HorizontDown);
                    dimLsl.Location1 = Dimension.DimmLocation.HorizontDown;
                    dimLsl.Location2 = Dimension.Location.Down;
                    dimLsl.TextBoxControl = App.BCFGeometryPage.txtLsl;
                    dimLsl.ScaleTransOrigin = GetScaleOrigin();
                    dimLsl.TextScale = textScale;
                    dimLsl.ArrowScale = arrowScale;
                    dimLsl.Draw(cnvMain);
                }

                end = new Point(lowerWebPath.PathPoints[2].X, lowerWebPath.PathPoints[2].Y + lowerWebPath.Height / 2);
                start = new Point(lowerWebPath.PathPoints[1].X, lowerWebPath.PathPoints[1].Y + lowerWebPath.Height / 2);
                d = bcf.StiffenerUpper.Height * d1 / 2 + 20;
                dimTwsl = new Dimension(start, end, d, EC3.Properties.Resources.All_twsl, Dimension.DimmLocation.HorizontDown);
                dimTwsl.Location1 = Dimension.DimmLocation.HorizontDown;
                dimTwsl.TextPosition = Dimension.Position.Right;
                dimTwsl.TextOffset = 30;
                dimTwsl.TextBoxControl = App.BCFGeometryPage.cmbTwsl;
                dimTwsl.ScaleTransOrigin = GetScaleOrigin();
                dimTwsl.TextScale = textScale;
                dimTwsl.ArrowScale = arrowScale;
                dimTwsl.Draw(cnvMain);

                if (bcf.StiffenerLower.IsFalnge)
                {
                    lowerFlangeOffset = bcf.StiffenerLower.FlangeWidth * d1 / 2;

                    end = lowerFlangePath.PathPoints[3];
                    start = lowerFlangePath.PathPoints[4];
                    d = 50;
                    dimBfsl = new Dimension(start, end, d, EC3.Properties.Resources.All_bfsl, Dimension.DimmLocation.HorizontDown);
                    dimBfsl.Location1 = Dimension.DimmLocation.HorizontDown;
                    dimBfsl.Location2 = Dimension.Location.Down;
                    dimBfsl.TextBoxControl = App.BCFGeometryPage.txtBfsl;
                    dimBfsl.ScaleTransOrigin = GetScaleOrigin();
                    dimBfsl.TextScale = textScale;
                    dimBfsl.ArrowScale = arrowScale;
                    dimBfsl.Draw(cnvMain);

                    end = lowerFlangePath.PathPoints[2];
                    start = lowerFlangePath.PathPoints[3];
                    d = 50;
                    dimTfsl = new Dimension(start, end, d, EC3.Properties.Resources.All_tfsl, Dimension.DimmLocation.VerticalRight);
                    dimTfsl.Location1 = Dimension.DimmLocation.VerticalRight;
                    dimTfsl.TextPosition = Dimension.Position.Left;
                    dimTfsl.TextBoxControl = App.BCFGeometryPage.cmbTfsl;
                    dimTfsl.ScaleTransOrigin = GetScaleOrigin();
                    dimTfsl.TextScale = textScale;
                    dimTfsl.ArrowScale = arrowScale;
                    dimTfsl.Draw(cnvMain);
                }
            }
            #endregion

            #region Размеры торцевой пластины
            if (bcf.HasEndPlates)
            {
                end = endPlatePath.PathPoints[3];
                start = endPlatePath.PathPoints[2];
                // The plate height dimension is pushed out past the wider stiffener flange, if
                // there is one. Both flange offsets start at 0 and are only set inside the flange
                // branches above, so this region must stay after them. Example: flange widths 120
                // and 80 with d1 = 1 give offsets 60 and 40, so d = 160.
                d = 100 + Math.Max(lowerFlangeOffset, upperFlangeOffset);
                dimHPEndPlates = new Dimension(start, end, d, EC3.Properties.Resources.All_hpendplates, Dimension.DimmLocation.VerticalRight);
                dimHPEndPlates.Location1 = Dimension.DimmLocation.VerticalRight;
                dimHPEndPlates.TextBoxControl = App.BCFGeometryPage.txtHPEndPlates;
                dimHPEndPlates.ScaleTransOrigin = GetScaleOrigin();
                dimHPEndPlates.TextScale = textScale;
                dimHPEndPlates.ArrowScale = arrowScale;
                dimHPEndPlates.Draw(cnvMain);

                start = endPlatePath.PathPoints[3];
                end = endPlatePath.PathPoints[4];
                // With a lower stiffener, the plate width line goes below the stiffener's overhang
                // past the end plate. With stiffener height 100, EndPlateLower 40 and d1 = 1, d =
                // 80 + 60 = 140. Without a lower stiffener, a fixed 50 is used.
                d = bcf.StiffenerLower.Exists ? 80 + (bcf.StiffenerLower.Height - bcf.EndPlateLower) * d1 : 50;
                // The end and start arguments are passed in reverse order here, unlike the other
                // dimensions.
                dimWPEndPlates = new Dimension(end, start, d, EC3.Properties.Resources.All_wpendplates, Dimension.DimmLocation.HorizontDown);
                dimWPEndPlates.Location1 = Dimension.DimmLocation.HorizontDown;
                dimWPEndPlates.Location2 = Dimension.Location.Down;
                dimWPEndPlates.TextBoxControl = App.BCFGeometryPage.txtWPEndPlates;
                dimWPEndPlates.ScaleTransOrigin = GetScaleOrigin();
                dimWPEndPlates.TextScale = textScale;
                dimWPEndPlates.ArrowScale = arrowScale;
                dimWPEndPlates.Draw(cnvMain);
            }
            #endregion

            #region Пластины
            if (bcf.HasUpperPlate)
            {
                end = new Point(upperPlatePath.PathPoints[0].X, upperPlatePath.PathPoints[0].Y - bcf.Plate.Thickness * d1 / 2);
                start = new Point(upperPlatePath.PathPoints[0].X, upperPlatePath.PathPoints[0].Y + bcf.Plate.Thickness * d1 / 2);
                // The plate thickness line is offset by a quarter of the plate's drawn height.
                d = upperPlatePath.Height / 4;
                dimTrUpper = new Dimension(start, end, d, EC3.Properties.Resources.All_tr, Dimension.DimmLocation.VerticalLeft);
                dimTrUpper.TextPosition = Dimension.Position.Right;
                dimTrUpper.Location2 = Dimension.Location.Down;
                // Both plates are linked to the same input box, because they share a single
                // bcf.Plate thickness.
                dimTrUpper.TextBoxControl = App.BCFGeometryPage.cbotr;
                dimTrUpper.ScaleTransOrigin = GetScaleOrigin();
                dimTrUpper.TextScale = textScale;
                dimTrUpper.ArrowScale = arrowScale;
                dimTrUpper.Draw(cnvMain);
            }

            if (bcf.HasLowerPlate)
            {
                end = new Point(lowerPlatePath.PathPoints[0].X, lowerPlatePath.PathPoints[0].Y - bcf.Plate.Thickness * d1 / 2);
                start = new Point(lowerPlatePath.PathPoints[0].X, lowerPlatePath.PathPoints[0].Y + bcf.Plate.Thickness * d1 / 2);
                d = lowerPlatePath.Height / 4;
                dimTrLower = new Dimension(start, end, d, EC3.Properties.Resources.All_tr, Dimension.DimmLocation.VerticalLeft);
                dimTrLower.TextPosition = Dimension.Position.Left;
                dimTrLower.Location2 = Dimension.Location.Down;
                dimTrLower.TextBoxControl = App.BCFGeometryPage.cbotr;
                dimTrLower.ScaleTransOrigin = GetScaleOrigin();
                dimTrLower.TextScale = textScale;
                dimTrLower.ArrowScale = arrowScale;
                dimTrLower.Draw(cnvMain);
            }
            #endregion

            // Refresh and the scale update run after every dimension exists, so the new dimensions
            // are scaled together with the drawing.
            bcf.Refresh();
            UpdateScale();
        }

    }
}
