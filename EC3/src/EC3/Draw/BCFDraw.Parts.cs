/*
 * Draws the dimension annotations for the BCF geometry view on geometryCanvas. It first clears the
 * canvas and redraws the elements and axis lines, then adds Dimension and Marks objects measured
 * from path points of profiles and plates that must already be built. Every annotation is tied to
 * an input control on App.BCFGeometryPage and gets the same scale origin, text scale and stroke
 * thickness. Flags in data decide which sections run: end plate, upper and lower stiffeners with
 * optional flanges, and upper and lower ribs. Flange offsets found in the stiffener sections widen
 * the later end-plate height dimension, so the sections must keep their order.
 */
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
        /// <summary>
        /// Builds every dimension of the parts view in one pass and stores them in the dimension
        /// fields, in dimensionElement1, stiffenerDiagonal and stiffenerProjection. It relies on
        /// the plate and profile fields already holding enough path points: plate1 needs index 4,
        /// plate13 needs index 4, and profile3 needs index 11. A short path would throw an index
        /// exception partway through, after the canvas has been cleared.
        /// </summary>
        private void DrawPartsBCF()
        {
            // start and end are reused by every section. Each section assigns both before it
            // builds its dimension, including the angle section, where the out parameters or the
            // fallbacks set them.
            Point start, end;
            double distance;
            // offset, upperFlangeOffset and lowerFlangeOffset are set once below. The two flange
            // offsets are raised only when a stiffener has a flange.
            double offset, upperFlangeOffset, lowerFlangeOffset, rotation;

            // When this call returns true, the method returns before the canvas is cleared, so
            // whatever was drawn earlier stays on screen unchanged.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1148))
                return;

            // Clearing first stops annotations from an earlier call from piling up. The elements
            // and axes are then added before any dimension, so the dimensions come later in the
            // Children order and render above them.
            geometryCanvas.Children.Clear();
            DrawElements(geometryCanvas, false);
            DrawAxisLines(geometryCanvas);

            // The base gap of 50 is used directly by the lower end-plate dimension. The upper one
            // adds half of the width difference to it.
            offset = 50;
            upperFlangeOffset = 0;
            lowerFlangeOffset = 0;

            #region Торцевая пластина
            if (data.IsEndPlate)
            {
                end = plate9.PathPoints[1];
                start = profile3.PathPoints[0];
                // The upper dimension is pushed out past the overhang of the wider plate. With
                // plate9.Width 300 and profile3.Width 200, distance = 50 + 50 = 100.
                distance = (plate9.Width - profile3.Width) / 2 + offset;
                dimension1 = new Dimension(start, end, distance, EC3.Properties.Resources.All_epu, Dimension.DimmLocation.VerticalLeft);
                dimension1.Location1 = Dimension.DimmLocation.VerticalLeft;
                dimension1.TextBoxControl = App.BCFGeometryPage.txtEPU;
                dimension1.ScaleTransOrigin = FirstOriginPoint;
                dimension1.TextScale = scaleRounded;
                dimension1.StrockeThickness = scale;
                dimension1.Draw(geometryCanvas);

                start = plate9.PathPoints[4];
                end = profile3.PathPoints[11];
                distance = offset;
                dimension2 = new Dimension(start, end, distance, EC3.Properties.Resources.All_epl, Dimension.DimmLocation.VerticalLeft);
                dimension2.Location1 = Dimension.DimmLocation.VerticalLeft;
                dimension2.TextBoxControl = App.BCFGeometryPage.txtEPL;
                dimension2.ScaleTransOrigin = FirstOriginPoint;
                dimension2.TextScale = scaleRounded;
                dimension2.StrockeThickness = scale;
                dimension2.Draw(geometryCanvas);

                // The end point takes the X of point 3 and the Y of point 4, so both points lie on
                // one horizontal line. The thickness dimension therefore spans only the X
                // difference of the plate.
                end = new Point(plate1.PathPoints[3].X, plate1.PathPoints[4].Y);
                start = plate1.PathPoints[4];
                distance = 20;
                dimension3 = new Dimension(start, end, distance, EC3.Properties.Resources.All_t, Dimension.DimmLocation.HorizontDown);
                dimension3.Location1 = Dimension.DimmLocation.HorizontDown;
                dimension3.TextLocation = Dimension.Location.Down;
                dimension3.TextPosition = Dimension.Position.Right;
                dimension3.TextBoxControl = App.BCFGeometryPage.cmbTEndPlates;
                dimension3.ScaleTransOrigin = FirstOriginPoint;
                dimension3.TextScale = scaleRounded;
                dimension3.StrockeThickness = scale;
                dimension3.Draw(geometryCanvas);
            }
            #endregion

            #region Угол наклона
            // The rotation sign flips once data.Angle passes the right-angle value. The axis copy
            // therefore always leans the same way as the drawn beam on both sides of vertical. The
            // boundary itself (equal) takes the positive rotation.
            if (data.Angle <= Utils.ConvertAngle(Math.PI / 2, true))
                rotation = alphaAngle;
            else
                rotation = -1 * alphaAngle;

            // The axis is rotated about its second path point, so that point stays fixed. Only the
            // transformed copy is used, for the intersections below. profile1 itself is not
            // changed.
            RotateTransform rotate = new RotateTransform(rotation, profile1.PathPoints[1].X, profile1.PathPoints[1].Y);
            // Both ends of the axis are transformed, so the Line built below is the rotated axis
            // as a whole.
            Point axisStart = rotate.Transform(profile1.AxisX.StartPoint);
            Point axisEnd = rotate.Transform(profile1.AxisX.EndPoint);
            Line axis = new Line();
            axis.X1 = axisStart.X;
            axis.Y1 = axisStart.Y;
            axis.X2 = axisEnd.X;
            axis.Y2 = axisEnd.Y;

            // The first probe line is vertical at X = origin minus half of profile2.Height. It
            // spans profile2.Length centred on the origin's Y, so it meets the rotated axis if the
            // axis crosses that band.
            Point top = new Point(FirstOriginPoint.X - profile2.Height / 2, FirstOriginPoint.Y - profile2.Length / 2);
            Point bottom = new Point(FirstOriginPoint.X - profile2.Height / 2, FirstOriginPoint.Y + profile2.Length / 2);
            Line vertical = new Line();
            vertical.X1 = top.X;
            vertical.Y1 = top.Y;
            vertical.X2 = bottom.X;
            vertical.Y2 = bottom.Y;
            // On a hit, start drops by 2·tf divided by the cosine of the converted rotation. This
            // is the vertical step that matches a perpendicular offset of 2·tf on the tilted axis;
            // with tf 10 and a cosine of 0.5, the step is 40. On a miss, start sits at the same X,
            // 2·tf below the origin.
            if (GetIntersection(axis, vertical, out start))
                start.Y += 2 * profile2.tf / Math.Cos(Utils.ConvertAngle(rotation, false));
            else
                start = new Point(FirstOriginPoint.X - profile2.Height / 2, FirstOriginPoint.Y + 2 * profile2.tf);

            // The second probe line sits a third of profile2.Height left of the origin, nearer to
            // the origin than the first. The two intersections give the two points of the angle
            // mark.
            top = new Point(FirstOriginPoint.X - profile2.Height / 3, FirstOriginPoint.Y - profile2.Length / 2);
            bottom = new Point(FirstOriginPoint.X - profile2.Height / 3, FirstOriginPoint.Y + profile2.Length / 2);
            vertical = new Line();
            vertical.X1 = top.X;
            vertical.Y1 = top.Y;
            vertical.X2 = bottom.X;
            vertical.Y2 = bottom.Y;
            if (!GetIntersection(axis, vertical, out end))
            {
                double radians = Utils.ConvertAngle(alphaAngle, false);
                // This fallback is used only when the axis misses the vertical line at a third of
                // the width. It places the end point from the profile height, the profile width,
                // the beam angle and unitFactor. At an angle of 0 (sin 0, cos 1) with height 200, width
                // 100 and unitFactor = 1, the point is (+200, +50) from the scale origin.
                end = new Point(FirstOriginPoint.X + data.Beam.Height * (1 - Math.Pow(Math.Sin(radians), 2)) * unitFactor / 2,
                                FirstOriginPoint.Y + data.Beam.Width * unitFactor / 2 / Math.Cos(radians) * (1 + Math.Cos(radians) * Math.Sin(radians)));
            }

            // Below the right-angle value, start takes the Y of end, so both points are level. At
            // the right-angle value and above, start keeps its own Y. This test uses a strict
            // less-than, while the rotation choice above uses less-or-equal.
            start.Y = data.Angle < Utils.ConvertAngle(Math.PI / 2, true) ? end.Y : start.Y;
            // The mark is drawn from start to end as an angle type and is linked to the angle
            // input box.
            dimensionElement1 = new Marks(start, end, EC3.Properties.Resources.All_alpha) { MarkType = Marks.MType.Angle };
            dimensionElement1.TextBoxControl = App.BCFGeometryPage.txtAng;
            dimensionElement1.ScaleTransOrigin = FirstOriginPoint;
            dimensionElement1.TextScale = scaleRounded;
            dimensionElement1.StrockeThickness = scale;
            dimensionElement1.Draw(geometryCanvas);
            #endregion

            #region Верхнее ребро
            if (data.StiffenerUpper.IsPresent)
            {
                // Both points are lifted to the mid-height of plate10. The horizontal dimension
                // then measures the X span between path points 1 and 2 at the stiffener's centre
                // line.
                end = new Point(plate10.PathPoints[2].X, plate10.PathPoints[2].Y + plate10.Height / 2);
                start = new Point(plate10.PathPoints[1].X, plate10.PathPoints[1].Y + plate10.Height / 2);
                // The line clears half of the scaled stiffener height plus 20. A height of 80 with
                // unitFactor = 1 gives 60.
                distance = data.StiffenerUpper.Height * unitFactor / 2 + 20;
                dimension4 = new Dimension(start, end, distance, EC3.Properties.Resources.All_twsu, Dimension.DimmLocation.HorizontUp);
                dimension4.Location1 = Dimension.DimmLocation.HorizontUp;
                dimension4.TextPosition = Dimension.Position.Right;
                dimension4.ExtBeyondTicks = 30;
                dimension4.TextBoxControl = App.BCFGeometryPage.cmbTwsu;
                dimension4.ScaleTransOrigin = FirstOriginPoint;
                dimension4.TextScale = scaleRounded;
                dimension4.StrockeThickness = scale;
                dimension4.Draw(geometryCanvas);

                // The length, diagonal, projection and height values of the upper stiffener are
                // tied to plate1, so they are produced only when an end plate exists.
                if (data.IsEndPlate)
                {
                    // The diagonal is the hypotenuse of the scaled height and length of the upper
                    // stiffener. Height 30 and length 40 with unitFactor = 1 give 50. It is only computed
                    // when end plates exist.
                    stiffenerDiagonal = Math.Sqrt(Math.Pow(data.StiffenerUpper.Height * unitFactor, 2) + Math.Pow(data.StiffenerUpper.Length * unitFactor, 2));

                    // start sits at the corner of plate1 and end sits one scaled stiffener length
                    // further along X. The X span of the horizontal dimension therefore equals
                    // StiffenerUpper.Length·unitFactor.
                    start = new Point(plate1.PathPoints[2].X, plate1.PathPoints[1].Y);
                    end = new Point(plate1.PathPoints[2].X + data.StiffenerUpper.Length * unitFactor,
                                    plate1.PathPoints[1].Y + plate1.Height / 2 - profile1.Width / 2);
                    distance = 20;
                    dimension5 = new Dimension(start, end, distance, EC3.Properties.Resources.All_lsu, Dimension.DimmLocation.HorizontUp);
                    dimension5.Location1 = Dimension.DimmLocation.HorizontUp;
                    dimension5.TextBoxControl = App.BCFGeometryPage.txtLsu;
                    dimension5.ScaleTransOrigin = FirstOriginPoint;
                    dimension5.TextScale = scaleRounded;
                    dimension5.StrockeThickness = scale;
                    dimension5.Draw(geometryCanvas);

                    // The stored value is the stiffener thickness divided by the cosine of the
                    // converted gammaLow. A thickness of 12 with a cosine of 0.8 gives 15.
                    stiffenerProjection = data.StiffenerUpper.Thickness / Math.Cos(Utils.ConvertAngle(gammaLow, false));

                    // Both points share one X. end is EndPlateUpper·unitFactor below the plate
                    // corner, and start is the scaled stiffener height above end, so the vertical
                    // span equals the scaled stiffener height.
                    start = new Point(plate1.PathPoints[2].X, plate1.PathPoints[2].Y + data.EndPlateUpper * unitFactor - data.StiffenerUpper.Height * unitFactor);
                    end = new Point(plate1.PathPoints[2].X, plate1.PathPoints[2].Y + data.EndPlateUpper * unitFactor);
                    // The offset clears the longer of the two stiffeners by 50. The lower
                    // stiffener's height dimension uses the same formula, so both height
                    // dimensions line up in one column.
                    distance = Math.Max(data.StiffenerLower.Length, data.StiffenerUpper.Length) * unitFactor + 50;
                    dimension6 = new Dimension(start, end, distance, EC3.Properties.Resources.All_hsu, Dimension.DimmLocation.VerticalRight);
                    dimension6.Location1 = Dimension.DimmLocation.VerticalRight;
                    dimension6.TextBoxControl = App.BCFGeometryPage.txtHsu;
                    dimension6.ScaleTransOrigin = FirstOriginPoint;
                    dimension6.TextScale = scaleRounded;
                    dimension6.StrockeThickness = scale;
                    dimension6.Draw(geometryCanvas);
                }

                if (data.StiffenerUpper.IsFalnge)
                {
                    // Half of the scaled flange width is kept for the end-plate height dimension
                    // further down. A flange width of 120 gives 60.
                    upperFlangeOffset = data.StiffenerUpper.FlangeWidth * unitFactor / 2;

                    // The flange width runs from path point 1 to point 2 of plate11, and its
                    // thickness runs from point 3 to point 2.
                    end = plate11.PathPoints[2];
                    start = plate11.PathPoints[1];
                    distance = 55;
                    dimension7 = new Dimension(start, end, distance, EC3.Properties.Resources.All_bfsu, Dimension.DimmLocation.HorizontUp);
                    dimension7.Location1 = Dimension.DimmLocation.HorizontUp;
                    dimension7.TextBoxControl = App.BCFGeometryPage.txtHfsu;
                    dimension7.ScaleTransOrigin = FirstOriginPoint;
                    dimension7.TextScale = scaleRounded;
                    dimension7.StrockeThickness = scale;
                    dimension7.Draw(geometryCanvas);

                    end = plate11.PathPoints[2];
                    start = plate11.PathPoints[3];
                    distance = 50;
                    dimension8 = new Dimension(start, end, distance, EC3.Properties.Resources.All_tfsu, Dimension.DimmLocation.VerticalRight);
                    dimension8.Location1 = Dimension.DimmLocation.VerticalRight;
                    dimension8.TextPosition = Dimension.Position.Right;
                    dimension8.TextBoxControl = App.BCFGeometryPage.cmbTfsu;
                    dimension8.ScaleTransOrigin = FirstOriginPoint;
                    dimension8.TextScale = scaleRounded;
                    dimension8.StrockeThickness = scale;
                    dimension8.Draw(geometryCanvas);
                }
            }
            #endregion

            #region Нижнее ребро
            if (data.StiffenerLower.IsPresent)
            {
                if (data.IsEndPlate)
                {
                    // This mirrors the upper height dimension from the bottom corner. start is
                    // EndPlateLower·unitFactor above point 3, and end lies the scaled stiffener
                    // height below start.
                    end = new Point(plate1.PathPoints[2].X,
                                    plate1.PathPoints[3].Y - data.EndPlateLower * unitFactor + data.StiffenerLower.Height * unitFactor);
                    start = new Point(plate1.PathPoints[2].X, plate1.PathPoints[3].Y - data.EndPlateLower * unitFactor);
                    distance = Math.Max(data.StiffenerLower.Length, data.StiffenerUpper.Length) * unitFactor + 50;
                    dimension9 = new Dimension(start, end, distance, EC3.Properties.Resources.All_hsl, Dimension.DimmLocation.VerticalRight);
                    dimension9.Location1 = Dimension.DimmLocation.VerticalRight;
                    dimension9.TextBoxControl = App.BCFGeometryPage.txtHsl;
                    dimension9.ScaleTransOrigin = FirstOriginPoint;
                    dimension9.TextScale = scaleRounded;
                    dimension9.StrockeThickness = scale;
                    dimension9.Draw(geometryCanvas);

                    // This mirrors the upper length dimension. end moves by the scaled stiffener
                    // length along X, and its Y moves up by half the plate height less half the
                    // profile width.
                    start = new Point(plate1.PathPoints[3].X, plate1.PathPoints[4].Y);
                    end = new Point(plate1.PathPoints[3].X + data.StiffenerLower.Length * unitFactor,
                                    plate1.PathPoints[4].Y - plate1.Height / 2 + profile1.Width / 2);
                    distance = 20;
                    dimension10 = new Dimension(start, end, distance, EC3.Properties.Resources.All_lsl, Dimension.DimmLocation.HorizontDown);
                    dimension10.Location1 = Dimension.DimmLocation.HorizontDown;
                    dimension10.TextLocation = Dimension.Location.Down;
                    dimension10.TextBoxControl = App.BCFGeometryPage.txtLsl;
                    dimension10.ScaleTransOrigin = FirstOriginPoint;
                    dimension10.TextScale = scaleRounded;
                    dimension10.StrockeThickness = scale;
                    dimension10.Draw(geometryCanvas);
                }

                // This mirrors the upper thickness dimension on plate12. The points are lifted to
                // its mid-height and the label is placed below the part.
                end = new Point(plate12.PathPoints[2].X, plate12.PathPoints[2].Y + plate12.Height / 2);
                start = new Point(plate12.PathPoints[1].X, plate12.PathPoints[1].Y + plate12.Height / 2);
                distance = data.StiffenerUpper.Height * unitFactor / 2 + 20;
                dimension11 = new Dimension(start, end, distance, EC3.Properties.Resources.All_twsl, Dimension.DimmLocation.HorizontDown);
                dimension11.Location1 = Dimension.DimmLocation.HorizontDown;
                dimension11.TextPosition = Dimension.Position.Right;
                dimension11.ExtBeyondTicks = 30;
                dimension11.TextBoxControl = App.BCFGeometryPage.cmbTwsl;
                dimension11.ScaleTransOrigin = FirstOriginPoint;
                dimension11.TextScale = scaleRounded;
                dimension11.StrockeThickness = scale;
                dimension11.Draw(geometryCanvas);

                if (data.StiffenerLower.IsFalnge)
                {
                    // Half of the scaled lower flange width is kept for the end-plate height
                    // offset. A flange width of 80 gives 40.
                    lowerFlangeOffset = data.StiffenerLower.FlangeWidth * unitFactor / 2;

                    // The lower flange width runs from path point 4 to point 3 of plate13, and its
                    // thickness runs from point 3 to point 2, with the text on the left.
                    end = plate13.PathPoints[3];
                    start = plate13.PathPoints[4];
                    distance = 50;
                    dimension12 = new Dimension(start, end, distance, EC3.Properties.Resources.All_bfsl, Dimension.DimmLocation.HorizontDown);
                    dimension12.Location1 = Dimension.DimmLocation.HorizontDown;
                    dimension12.TextLocation = Dimension.Location.Down;
                    dimension12.TextBoxControl = App.BCFGeometryPage.txtBfsl;
                    dimension12.ScaleTransOrigin = FirstOriginPoint;
                    dimension12.TextScale = scaleRounded;
                    dimension12.StrockeThickness = scale;
                    dimension12.Draw(geometryCanvas);

                    end = plate13.PathPoints[2];
                    start = plate13.PathPoints[3];
                    distance = 50;
                    dimension13 = new Dimension(start, end, distance, EC3.Properties.Resources.All_tfsl, Dimension.DimmLocation.VerticalRight);
                    dimension13.Location1 = Dimension.DimmLocation.VerticalRight;
                    dimension13.TextPosition = Dimension.Position.Left;
                    dimension13.TextBoxControl = App.BCFGeometryPage.cmbTfsl;
                    dimension13.ScaleTransOrigin = FirstOriginPoint;
                    dimension13.TextScale = scaleRounded;
                    dimension13.StrockeThickness = scale;
                    dimension13.Draw(geometryCanvas);
                }
            }
            #endregion

            #region Размеры торцевой пластины
            if (data.IsEndPlate)
            {
                // The end-plate height spans path points 2 and 3 of plate9.
                end = plate9.PathPoints[3];
                start = plate9.PathPoints[2];
                // The plate height dimension is pushed out past the wider stiffener flange, if
                // there is one. Both flange offsets start at 0 and are only set inside the flange
                // branches above, so this region must stay after them. Example: flange widths 120
                // and 80 with unitFactor = 1 give offsets 60 and 40, so distance = 160.
                distance = 100 + Math.Max(lowerFlangeOffset, upperFlangeOffset);
                dimension14 = new Dimension(start, end, distance, EC3.Properties.Resources.All_hp, Dimension.DimmLocation.VerticalRight);
                dimension14.Location1 = Dimension.DimmLocation.VerticalRight;
                dimension14.TextBoxControl = App.BCFGeometryPage.txtHPEndPlates;
                dimension14.ScaleTransOrigin = FirstOriginPoint;
                dimension14.TextScale = scaleRounded;
                dimension14.StrockeThickness = scale;
                dimension14.Draw(geometryCanvas);

                start = plate9.PathPoints[3];
                end = plate9.PathPoints[4];
                // With a lower stiffener, the plate width line goes below the stiffener's overhang
                // past the end plate. With stiffener height 100, EndPlateLower 40 and unitFactor = 1, distance =
                // 80 + 60 = 140. Without a lower stiffener, a fixed 50 is used.
                distance = data.StiffenerLower.IsPresent ? 80 + (data.StiffenerLower.Height - data.EndPlateLower) * unitFactor : 50;
                // The points are passed as point 4 first and point 3 second, which is the reverse
                // order of the height dimension above.
                dimension15 = new Dimension(end, start, distance, EC3.Properties.Resources.All_wp, Dimension.DimmLocation.HorizontDown);
                dimension15.Location1 = Dimension.DimmLocation.HorizontDown;
                dimension15.TextLocation = Dimension.Location.Down;
                dimension15.TextBoxControl = App.BCFGeometryPage.txtWPEndPlates;
                dimension15.ScaleTransOrigin = FirstOriginPoint;
                dimension15.TextScale = scaleRounded;
                dimension15.StrockeThickness = scale;
                dimension15.Draw(geometryCanvas);
            }
            #endregion

            #region Пластины
            if (data.IsRibUpper)
            {
                // The two points straddle path point 0 of plate2 vertically by half the scaled rib
                // thickness, so the span equals Rib.Thickness·unitFactor. A thickness of 10 places
                // them 5 above and 5 below.
                end = new Point(plate2.PathPoints[0].X, plate2.PathPoints[0].Y - data.Rib.Thickness * unitFactor / 2);
                start = new Point(plate2.PathPoints[0].X, plate2.PathPoints[0].Y + data.Rib.Thickness * unitFactor / 2);
                // The dimension line sits a quarter of the plate height away from the points.
                distance = plate2.Height / 4;
                dimension16 = new Dimension(start, end, distance, EC3.Properties.Resources.All_tr, Dimension.DimmLocation.VerticalLeft);
                dimension16.TextPosition = Dimension.Position.Right;
                dimension16.TextLocation = Dimension.Location.Down;
                // Both plates are linked to the same input box, because they share a single
                // bcf.Rib thickness.
                dimension16.TextBoxControl = App.BCFGeometryPage.cbotr;
                dimension16.ScaleTransOrigin = FirstOriginPoint;
                dimension16.TextScale = scaleRounded;
                dimension16.StrockeThickness = scale;
                dimension16.Draw(geometryCanvas);
            }

            if (data.IsRibLower)
            {
                // Same construction on plate3 for the lower rib. The text goes on the left here
                // and on the right for the upper rib, so the two labels sit on different sides.
                end = new Point(plate3.PathPoints[0].X, plate3.PathPoints[0].Y - data.Rib.Thickness * unitFactor / 2);
                start = new Point(plate3.PathPoints[0].X, plate3.PathPoints[0].Y + data.Rib.Thickness * unitFactor / 2);
                distance = plate3.Height / 4;
                dimension17 = new Dimension(start, end, distance, EC3.Properties.Resources.All_tr, Dimension.DimmLocation.VerticalLeft);
                dimension17.TextPosition = Dimension.Position.Left;
                dimension17.TextLocation = Dimension.Location.Down;
                dimension17.TextBoxControl = App.BCFGeometryPage.cbotr;
                dimension17.ScaleTransOrigin = FirstOriginPoint;
                dimension17.TextScale = scaleRounded;
                dimension17.StrockeThickness = scale;
                dimension17.Draw(geometryCanvas);
            }
            #endregion

            // The canvas is refreshed only after every annotation has been added, and PlaceProfile
            // runs last.
            DrawManager.UpdateCanvas(geometryCanvas);
            PlaceProfile();
        }

    }
}
