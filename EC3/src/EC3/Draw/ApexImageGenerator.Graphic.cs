/*
 * Draws the dimension lines and the angle mark of the apex connection sketch onto a canvas.
 * GenerateGraphic reads corner coordinates from shapes that already have their path points: the
 * two end plates, the corner and extra plates, and the two profiles' insertion points. Each
 * dimension or mark takes a label from a Get*Label helper or a resource string, is bound to an
 * input control on App.ApexGeometryPage, takes the shared textScale, strokeThickness and
 * RotatePoint, and is then drawn. Haunch dimensions appear only for present stiffeners, and flange
 * dimensions only when a stiffener also has a flange. The half flange widths found along the way
 * set the offset of the end plate height dimension. The method also stores stiffenerDiagonal and
 * stiffenerProjection and ends with SetProfilesPositionAndClipping.
 */
using EC3.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using BraveRex.OldControls;


namespace EC3.Draw
{
    public partial class ApexImageGenerator : ImageGeneratorBase
    {
        #region Private Methode

        /// <summary>
        /// Builds every dimension of the apex sketch on the canvas and ties each one to its input
        /// box on the geometry page. Shapes such as the end plates, beams, haunch webs and flanges
        /// must already have their path points, because every dimension is placed from them.
        /// Offsets are in canvas units; model lengths are scaled by unitFactor first.
        /// </summary>
        private void GenerateGraphic(Canvas canvas, ApexData apex)
        {
            // These locals are reused by every dimension below; each block overwrites point1,
            // point2 and offset before building its own dimension, so a block can be moved without
            // carrying over stale values.
            Point point1;
            Point point2;
            double offset;
            double haunchOffset;
            double upperFlangeOffset;
            double lowerFlangeOffset;

            // Feature 1400 gates the whole sketch: when it is disabled, no dimension is drawn and
            // SetProfilesPositionAndClipping is not called.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1400))
                return;

            // The test is written as !(alpha >= 0d), so a negative alpha and also a NaN alpha take
            // the Beam2 branch. The cosine is even, so the extra depth is positive either way, and
            // the minus sign makes the offset negative. For example, alpha -10 with Beam2 height
            // 400 and unitFactor 1 gives about -3.1.
            if (!(alpha >= 0d))
            {
                // Half the extra depth a profile shows when cut at the slope. For example, height
                // 400 at 10 degrees gives 400 / 0.985 - 400 = 6.2, times unitFactor, halved.
                haunchOffset = -(apex.Beam2.Height / Math.Cos(Utils.ConvertAngle(alpha, false)) - apex.Beam2.Height) * unitFactor / 2d;
            }
            else
            {
                // Zero or positive alpha uses Beam1 and keeps the sign positive. At alpha 0 the
                // cosine is 1, so the offset is 0.
                haunchOffset = (apex.Beam1.Height / Math.Cos(Utils.ConvertAngle(alpha, false)) - apex.Beam1.Height) * unitFactor / 2d;
            }
            // Both flange offsets start at zero. If no flange dimension is drawn, the end plate
            // height dimension keeps its base offset of 50.
            upperFlangeOffset = 0d;
            lowerFlangeOffset = 0d;

            #region End plate extensions

            // Both points are shifted left of the right plate's corner 1 by the upper stiffener
            // length. point1 goes a further 0.7 times that length to the left, which staggers the
            // extension, and it moves by EndPlateUpper in Y, so that is the span the vertical
            // dimension measures. For example, length 100 puts the points at X-100 and X-170.
            point2 = new Point(rightPlate.PathPoints[1].X - apex.StiffenerUpper.Length * unitFactor,
                rightPlate.PathPoints[1].Y);
            point1 = new Point(rightPlate.PathPoints[1].X - apex.StiffenerUpper.Length * 1.7 * unitFactor,
                rightPlate.PathPoints[1].Y + apex.EndPlateUpper * unitFactor);
            offset = 50d;
            dimension1 = new Dimension(point1, point2, offset, (string)GetEpuLabel(), Dimension.DimmLocation.VerticalLeft);
            dimension1.Location1 = Dimension.DimmLocation.VerticalLeft;
            dimension1.TextScale = textScale;
            // Binding TextBoxControl links this dimension to the EPU input box, and each later
            // dimension is linked to its own control in the same way.
            dimension1.TextBoxControl = App.ApexGeometryPage.txtEPU;
            // Every dimension and the angle mark share RotatePoint as their scale origin, so all
            // annotations transform about the same point as the sketch.
            dimension1.ScaleTransOrigin = RotatePoint;
            dimension1.StrockeThickness = strokeThickness;
            dimension1.Draw(canvas);

            // This mirrors the upper extension on the left plate. It starts at the Y of corner 4
            // and goes EndPlateLower the other way in Y, with a larger offset of 100.
            point1 = new Point(leftPlate.PathPoints[1].X - apex.StiffenerUpper.Length * unitFactor,
                leftPlate.PathPoints[4].Y);
            point2 = new Point(leftPlate.PathPoints[1].X - apex.StiffenerUpper.Length * 1.7 * unitFactor,
                leftPlate.PathPoints[4].Y - apex.EndPlateLower * unitFactor);
            offset = 100d;
            dimension2 = new Dimension(point1, point2, offset, (string)GetEplLabel(), Dimension.DimmLocation.VerticalLeft);
            dimension2.Location1 = Dimension.DimmLocation.VerticalLeft;
            dimension2.TextScale = textScale;
            dimension2.TextBoxControl = App.ApexGeometryPage.txtEPL;
            dimension2.ScaleTransOrigin = RotatePoint;
            dimension2.StrockeThickness = strokeThickness;
            dimension2.Draw(canvas);

            #endregion

            #region End plate thickness

            // The plate thickness is the horizontal gap from corner 4 to the X of corner 3,
            // measured at corner 4's height.
            point2 = new Point(leftPlate.PathPoints[3].X, leftPlate.PathPoints[4].Y);
            point1 = leftPlate.PathPoints[4];
            offset = 20d;
            dimension3 = new Dimension(point1, point2, offset, (string)GetTLabel(), Dimension.DimmLocation.HorizontDown);
            dimension3.Location1 = Dimension.DimmLocation.HorizontDown;
            dimension3.TextLocation = Dimension.Location.Down;
            // Both plate thickness dimensions use the same label and the same cmbTEndPlates
            // control, because the two plates share one thickness input.
            dimension3.TextBoxControl = App.ApexGeometryPage.cmbTEndPlates;
            dimension3.TextScale = textScale;
            dimension3.ScaleTransOrigin = RotatePoint;
            dimension3.StrockeThickness = strokeThickness;
            dimension3.Draw(canvas);

            // This repeats the thickness dimension for the right plate, using the same corner
            // indices.
            point2 = new Point(rightPlate.PathPoints[3].X, rightPlate.PathPoints[4].Y);
            point1 = rightPlate.PathPoints[4];
            offset = 20d;
            dimension4 = new Dimension(point1, point2, offset, (string)GetTLabel(), Dimension.DimmLocation.HorizontDown);
            dimension4.Location1 = Dimension.DimmLocation.HorizontDown;
            dimension4.TextLocation = Dimension.Location.Down;
            dimension4.TextBoxControl = App.ApexGeometryPage.cmbTEndPlates;
            dimension4.TextScale = textScale;
            dimension4.ScaleTransOrigin = RotatePoint;
            dimension4.StrockeThickness = strokeThickness;
            dimension4.Draw(canvas);

            #endregion

            #region Angle

            // The term 1 - sin² equals cos², so each point sits 50cosα along the direction (cosα,
            // sinα) from a profile insertion point, with haunchOffset added in Y. For example, at
            // α = 30 the offsets are 37.5 in X and 21.65 in Y. The left point uses the same Y
            // offset but mirrors X.
            point2 = new Point(rightProfile.InsertionPoint.X + 50d * (1d - Math.Pow(Math.Sin(Utils.ConvertAngle(alpha, false)), 2d)),
                rightProfile.InsertionPoint.Y + haunchOffset + 50d * Math.Cos(Utils.ConvertAngle(alpha, false)) * Math.Sin(Utils.ConvertAngle(alpha, false)));
            point1 = new Point(leftProfile.InsertionPoint.X - 50d * (1d - Math.Pow(Math.Sin(Utils.ConvertAngle(alpha, false)), 2d)),
                leftProfile.InsertionPoint.Y + haunchOffset + 50d * Math.Cos(Utils.ConvertAngle(alpha, false)) * Math.Sin(Utils.ConvertAngle(alpha, false)));
            // The angle mark is a Marks of type Angle rather than a Dimension. It is stored in
            // levelSymbol and bound to the angle input box.
            levelSymbol = new Marks(point1, point2, (string)GetAlphaLabel()) { MarkType = Marks.MType.Angle };
            levelSymbol.TextBoxControl = App.ApexGeometryPage.txtAng;
            levelSymbol.TextScale = textScale;
            levelSymbol.ScaleTransOrigin = RotatePoint;
            levelSymbol.StrockeThickness = strokeThickness;
            levelSymbol.Draw(canvas);

            #endregion

            #region Upper haunch

            // When there is no upper stiffener, none of the upper haunch dimensions is drawn, and
            // this method does not update stiffenerDiagonal or stiffenerProjection.
            if (apex.StiffenerUpper.IsPresent)
            {
                // The web thickness is measured across corners 1 and 2 of cornerPlate1 at its
                // mid-height. The offset of half the scaled stiffener height plus 20 moves the
                // line outside the stiffener. For example, height 300 with unitFactor 1 gives 170.
                point2 = new Point(cornerPlate1.PathPoints[2].X, cornerPlate1.PathPoints[2].Y + cornerPlate1.Height / 2d);
                point1 = new Point(cornerPlate1.PathPoints[1].X, cornerPlate1.PathPoints[1].Y + cornerPlate1.Height / 2d);
                offset = apex.StiffenerUpper.Height * unitFactor / 2d + 20d;
                dimension5 = new Dimension(point1, point2, offset, (string)GetTwsuLabel(), Dimension.DimmLocation.HorizontUp);
                dimension5.Location1 = Dimension.DimmLocation.HorizontUp;
                dimension5.TextPosition = Dimension.Position.Right;
                dimension5.ExtBeyondTicks = 30d;
                dimension5.TextScale = textScale;
                dimension5.TextBoxControl = App.ApexGeometryPage.cmbTwsu;
                dimension5.ScaleTransOrigin = RotatePoint;
                dimension5.StrockeThickness = strokeThickness;
                dimension5.Draw(canvas);

                // stiffenerDiagonal is a stored result: the hypotenuse of the stiffener height and
                // the haunch length, both scaled. For example, 300 and 400 give 500.
                stiffenerDiagonal = Math.Sqrt(Math.Pow(apex.StiffenerUpper.Height * unitFactor, 2d) + Math.Pow(apex.StiffenerUpper.Length * unitFactor, 2d));

                // The upper stiffener length runs from the left plate's corner 1 to a point the
                // scaled length plus 5 further left. That point is lowered by half the difference
                // between plate and profile heights, so plate 500 and profile 400 lower it by 50.
                point2 = leftPlate.PathPoints[1];
                point1 = new Point(leftPlate.PathPoints[1].X - apex.StiffenerUpper.Length * unitFactor - 5d,
                    leftPlate.PathPoints[1].Y + leftPlate.Height / 2d - leftProfile.Height / 2d);
                offset = 65d;
                dimension6 = new Dimension(point1, point2, offset, (string)GetLsuLabel(), Dimension.DimmLocation.HorizontUp);
                dimension6.Location1 = Dimension.DimmLocation.HorizontUp;
                dimension6.TextScale = textScale;
                dimension6.TextBoxControl = App.ApexGeometryPage.txtLsu;
                dimension6.ScaleTransOrigin = RotatePoint;
                dimension6.StrockeThickness = strokeThickness;
                dimension6.Draw(canvas);

                // Both points share an X that is shifted right by the scaled
                // StiffenerLower.Length, with point2 a further 5 out. Their Y values differ by the
                // scaled StiffenerUpper.Height, and point2 sits EndPlateUpper from corner 2.
                point1 = new Point(rightPlate.PathPoints[2].X + apex.StiffenerLower.Length * unitFactor,
                    rightPlate.PathPoints[2].Y + apex.EndPlateUpper * unitFactor - apex.StiffenerUpper.Height * unitFactor);
                // stiffenerProjection is stored for the text builders. The depth is divided by the
                // cosine of gammaLow, so it grows as the angle steepens and is unbounded near 90
                // degrees.
                stiffenerProjection = apex.StiffenerUpper.Thickness / Math.Cos(Utils.ConvertAngle(gammaLow, false));
                point2 = new Point(rightPlate.PathPoints[2].X + apex.StiffenerLower.Length * unitFactor + 5d,
                    rightPlate.PathPoints[2].Y + apex.EndPlateUpper * unitFactor);
                offset = 100d;
                dimension7 = new Dimension(point1, point2, offset, (string)GetHsuLabel(), Dimension.DimmLocation.VerticalRight);
                dimension7.OffsetFromOrigin = 0d;
                dimension7.Location1 = Dimension.DimmLocation.VerticalRight;
                dimension7.TextScale = textScale;
                dimension7.TextBoxControl = App.ApexGeometryPage.txtHsu;
                dimension7.ScaleTransOrigin = RotatePoint;
                dimension7.StrockeThickness = strokeThickness;
                dimension7.Draw(canvas);

                // A stiffener can be present without a flange. Only with a flange are dimensions 8
                // and 9 drawn and upperFlangeOffset set to half the scaled flange width.
                if (apex.StiffenerUpper.IsFalnge)
                {
                    upperFlangeOffset = apex.StiffenerUpper.FlangeWidth * unitFactor / 2d;

                    // The flange width is measured along corners 1 to 2 of cornerPlate2, and the
                    // flange thickness along corners 3 to 2.
                    point2 = cornerPlate2.PathPoints[2];
                    point1 = cornerPlate2.PathPoints[1];
                    offset = 55d;
                    dimension8 = new Dimension(point1, point2, offset, (string)GetBfsuLabel(), Dimension.DimmLocation.HorizontUp);
                    dimension8.Location1 = Dimension.DimmLocation.HorizontUp;
                    dimension8.TextScale = textScale;
                    dimension8.TextBoxControl = App.ApexGeometryPage.txtBfsu;
                    dimension8.ScaleTransOrigin = RotatePoint;
                    dimension8.StrockeThickness = strokeThickness;
                    dimension8.Draw(canvas);

                    point2 = cornerPlate2.PathPoints[2];
                    point1 = cornerPlate2.PathPoints[3];
                    offset = 50d;
                    // Unlike the other dimensions, this label comes straight from the All_tfsu
                    // resource string instead of a label helper.
                    dimension9 = new Dimension(point1, point2, offset, EC3.Properties.Resources.All_tfsu, Dimension.DimmLocation.VerticalRight);
                    dimension9.Location1 = Dimension.DimmLocation.VerticalRight;
                    dimension9.TextScale = textScale;
                    dimension9.TextBoxControl = App.ApexGeometryPage.cmbTfsu;
                    dimension9.ScaleTransOrigin = RotatePoint;
                    dimension9.StrockeThickness = strokeThickness;
                    dimension9.Draw(canvas);
                }
            }

            #endregion

            #region Lower haunch

            // The lower haunch mirrors the upper one and draws dimensions 10 to 14 only when the
            // lower stiffener is present.
            if (apex.StiffenerLower.IsPresent)
            {
                // The vertical span is the scaled StiffenerLower.Height. It is measured from a
                // level that sits EndPlateLower from the right plate's corner 3, at the same X
                // shift as the upper height dimension.
                point2 = new Point(rightPlate.PathPoints[2].X + apex.StiffenerLower.Length * unitFactor,
                    rightPlate.PathPoints[3].Y - apex.EndPlateLower * unitFactor + apex.StiffenerLower.Height * unitFactor);
                point1 = new Point(rightPlate.PathPoints[2].X + apex.StiffenerLower.Length * unitFactor + 5d,
                    rightPlate.PathPoints[3].Y - apex.EndPlateLower * unitFactor);
                offset = 100d;
                dimension10 = new Dimension(point1, point2, offset, (string)GetHslLabel(), Dimension.DimmLocation.VerticalRight);
                dimension10.OffsetFromOrigin = 0d;
                dimension10.Location1 = Dimension.DimmLocation.VerticalRight;
                dimension10.TextScale = textScale;
                dimension10.TextBoxControl = App.ApexGeometryPage.txtHsl;
                dimension10.ScaleTransOrigin = RotatePoint;
                dimension10.StrockeThickness = strokeThickness;
                dimension10.Draw(canvas);

                // The lower stiffener length mirrors the upper one. It starts at the left plate's
                // corner 4 and moves by half the plate-profile height difference in the other Y
                // direction.
                point2 = leftPlate.PathPoints[4];
                point1 = new Point(leftPlate.PathPoints[4].X - apex.StiffenerLower.Length * unitFactor - 5d,
                    leftPlate.PathPoints[4].Y - leftPlate.Height / 2d + leftProfile.Height / 2d);
                offset = 70d;
                dimension11 = new Dimension(point1, point2, offset, (string)GetLslLabel(), Dimension.DimmLocation.HorizontDown);
                dimension11.Location1 = Dimension.DimmLocation.HorizontDown;
                dimension11.TextScale = textScale;
                dimension11.TextBoxControl = App.ApexGeometryPage.txtLsl;
                dimension11.ScaleTransOrigin = RotatePoint;
                dimension11.StrockeThickness = strokeThickness;
                dimension11.Draw(canvas);

                point2 = new Point(cornerPlate3.PathPoints[2].X, cornerPlate3.PathPoints[2].Y + cornerPlate3.Height / 2d);
                point1 = new Point(cornerPlate3.PathPoints[1].X, cornerPlate3.PathPoints[1].Y + cornerPlate3.Height / 2d);
                // This offset uses the same formula as the upper web dimension and is based on
                // StiffenerUpper.Height.
                offset = apex.StiffenerUpper.Height * unitFactor / 2d + 20d;
                dimension12 = new Dimension(point1, point2, offset, (string)GetTwslLabel(), Dimension.DimmLocation.HorizontDown);
                dimension12.Location1 = Dimension.DimmLocation.HorizontDown;
                dimension12.TextPosition = Dimension.Position.Right;
                dimension12.ExtBeyondTicks = 30d;
                dimension12.TextScale = textScale;
                dimension12.TextBoxControl = App.ApexGeometryPage.cmbTwsl;
                dimension12.ScaleTransOrigin = RotatePoint;
                dimension12.StrockeThickness = strokeThickness;
                dimension12.Draw(canvas);

                if (apex.StiffenerLower.IsFalnge)
                {
                    lowerFlangeOffset = apex.StiffenerLower.FlangeWidth * unitFactor / 2d;

                    // The lower flange width is measured along corners 4 to 3 of cornerPlate4, and
                    // the thickness along corners 3 to 2.
                    point2 = cornerPlate4.PathPoints[3];
                    point1 = cornerPlate4.PathPoints[4];
                    offset = 50d;
                    dimension13 = new Dimension(point1, point2, offset, (string)GetBfslLabel(), Dimension.DimmLocation.HorizontDown);
                    dimension13.Location1 = Dimension.DimmLocation.HorizontDown;
                    dimension13.TextLocation = Dimension.Location.Down;
                    dimension13.TextScale = textScale;
                    dimension13.TextBoxControl = App.ApexGeometryPage.txtBfsl;
                    dimension13.ScaleTransOrigin = RotatePoint;
                    dimension13.StrockeThickness = strokeThickness;
                    dimension13.Draw(canvas);

                    point2 = cornerPlate4.PathPoints[2];
                    point1 = cornerPlate4.PathPoints[3];
                    offset = 50d;
                    dimension14 = new Dimension(point1, point2, offset, (string)GetTfslLabel(), Dimension.DimmLocation.VerticalRight);
                    dimension14.Location1 = Dimension.DimmLocation.VerticalRight;
                    dimension14.TextScale = textScale;
                    dimension14.TextBoxControl = App.ApexGeometryPage.cmbTfsl;
                    dimension14.ScaleTransOrigin = RotatePoint;
                    dimension14.StrockeThickness = strokeThickness;
                    dimension14.Draw(canvas);
                }
            }

            #endregion

            #region End plate height and width

            point2 = extraPlate9.PathPoints[3];
            point1 = extraPlate9.PathPoints[2];
            // The end plate height sits 50 beyond whichever flange sticks out further. For
            // example, flange widths 200 and 150 with unitFactor 1 give max(100, 75) + 50 = 150.
            offset = 50d + Math.Max(lowerFlangeOffset, upperFlangeOffset);
            dimension15 = new Dimension(point1, point2, offset, (string)GetHpLabel(), Dimension.DimmLocation.VerticalRight);
            dimension15.Location1 = Dimension.DimmLocation.VerticalRight;
            dimension15.TextScale = textScale;
            dimension15.TextBoxControl = App.ApexGeometryPage.txtHPEndPlates;
            dimension15.ScaleTransOrigin = RotatePoint;
            dimension15.StrockeThickness = strokeThickness;
            dimension15.Draw(canvas);

            point1 = extraPlate9.PathPoints[3];
            point2 = extraPlate9.PathPoints[4];
            // With a lower stiffener, the width dimension is pushed out by the part of the
            // stiffener height that exceeds EndPlateLower. For example, height 300 and EPL 100
            // give 80 + 200 = 280.
            if (apex.StiffenerLower.IsPresent)
                offset = 80d + (apex.StiffenerLower.Height - apex.EndPlateLower) * unitFactor;
            else
                offset = 50d;
            // The two points are passed in the reverse order, corner 4 first and then corner 3.
            dimension16 = new Dimension(point2, point1, offset, (string)GetWpLabel(), Dimension.DimmLocation.HorizontDown);
            dimension16.Location1 = Dimension.DimmLocation.HorizontDown;
            dimension16.TextLocation = Dimension.Location.Down;
            dimension16.TextScale = textScale;
            dimension16.TextBoxControl = App.ApexGeometryPage.txtWPEndPlates;
            dimension16.ScaleTransOrigin = RotatePoint;
            dimension16.StrockeThickness = strokeThickness;
            dimension16.Draw(canvas);

            #endregion

            // This runs only after every dimension has been built, and only when the feature gate
            // at the top let the method continue.
            SetProfilesPositionAndClipping(apex);
        }
        #endregion
    }
}
