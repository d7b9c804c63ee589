using EC3.Data;
using System;
using System.Windows;
using System.Windows.Controls;


namespace EC3.Draw
{
    public partial class ApexImageGenerator : ImageGeneratorBase
    {
        #region Private Methode

        /// <summary>
        /// Builds every dimension of the apex sketch on the canvas and ties each one to its input
        /// box on the geometry page. Shapes such as the end plates, beams, haunch webs and flanges
        /// must already have their path points, because every dimension is placed from them.
        /// Offsets are in canvas units; model lengths are scaled by Multiplicateur first.
        /// </summary>
        private void GenerateGraphic(Canvas canvas, ApexData apex)
        {
            Point point1;
            Point point2;
            double offset;
            double haunchOffset;
            double upperFlangeOffset;
            double lowerFlangeOffset;

            // Feature 1400 gates the whole sketch: when it is disabled, no dimension is drawn and
            // DrawEndPlateDetails is not called.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1400))
                return;

            // Written as a negated comparison so a NaN slope takes this branch as well as a
            // negative one. The right beam's height is used here and the left beam's in the other
            // branch, and the sign flips, so the angle marker shifts toward the side the slope
            // raises.
            if (!(SlopeAngle >= 0d))
            {
                // Half the extra depth a profile shows when cut at the slope. For example, height
                // 400 at 10 degrees gives 400 / 0.985 - 400 = 6.2, times Multiplicateur, halved.
                haunchOffset = -(apex.Beam2.ProfileHeight / Math.Cos(Utils.ConvertAngle(SlopeAngle, false)) - apex.Beam2.ProfileHeight) * Multiplicateur / 2d;
            }
            else
            {
                haunchOffset = (apex.Beam1.ProfileHeight / Math.Cos(Utils.ConvertAngle(SlopeAngle, false)) - apex.Beam1.ProfileHeight) * Multiplicateur / 2d;
            }
            // Both stay zero unless a haunch with a flange is drawn below; the end plate height
            // dimension reads them to clear the flange.
            upperFlangeOffset = 0d;
            lowerFlangeOffset = 0d;

            #region End plate extensions

            // The upper extension is measured at point 1 of the right end plate, pulled back along
            // the haunch length. The second point sits 1.7 stiffener lengths back, so the
            // dimension's two ends are staggered and do not coincide.
            point2 = new Point(RightEndPlate.PathPoints[1].X - ((StiffenerData)apex.UpperHaunch).Length * Multiplicateur,
                RightEndPlate.PathPoints[1].Y);
            point1 = new Point(RightEndPlate.PathPoints[1].X - apex.StiffenerUpper.Length * 1.7 * Multiplicateur,
                RightEndPlate.PathPoints[1].Y + apex.EndPlateUpper * Multiplicateur);
            offset = 50d;
            DimEpu = new Dimension(point1, point2, offset, GetEpuText(), Dimension.DimmLocation.VerticalLeft);
            DimEpu.Location1 = Dimension.DimmLocation.VerticalLeft;
            DimEpu.TextScale = TextScaleFactor;
            DimEpu.TextBoxControl = App.ApexGeometryPage.txtEPU;
            DimEpu.ScaleTransOrigin = OriginFieldDouble();
            DimEpu.StrockeThickness = Thickness;
            DimEpu.Draw(canvas);

            // The lower extension mirrors the upper one on the left plate, but starts from point 4
            // (the plate bottom) and measures downward. Its larger offset keeps it clear of the
            // upper one.
            point1 = new Point(LeftEndPlate.PathPoints[1].X - apex.UpperHaunch.Length * Multiplicateur,
                LeftEndPlate.PathPoints[4].Y);
            point2 = new Point(LeftEndPlate.PathPoints[1].X - apex.UpperHaunch.Length * 1.7 * Multiplicateur,
                LeftEndPlate.PathPoints[4].Y - apex.EndPlateLower * Multiplicateur);
            offset = 100d;
            DimEpl = new Dimension(point1, point2, offset, GetEplText(), Dimension.DimmLocation.VerticalLeft);
            DimEpl.Location1 = Dimension.DimmLocation.VerticalLeft;
            DimEpl.TextScale = TextScaleFactor;
            DimEpl.TextBoxControl = App.ApexGeometryPage.txtEPL;
            DimEpl.ScaleTransOrigin = OriginFieldDouble();
            DimEpl.StrockeThickness = Thickness;
            DimEpl.Draw(canvas);

            #endregion

            #region End plate thickness

            // Left and right plates both show the same thickness and both bind to cmbTEndPlates,
            // so editing either one opens the same combo box.
            point2 = new Point(LeftEndPlate.PathPoints[3].X, LeftEndPlate.PathPoints[4].Y);
            point1 = LeftEndPlate.PathPoints[4];
            offset = 20d;
            DimTpLeft = new Dimension(point1, point2, offset, GetTpText(), Dimension.DimmLocation.HorizontDown);
            DimTpLeft.Location1 = Dimension.DimmLocation.HorizontDown;
            DimTpLeft.TextLocation = Dimension.Location.Down;
            DimTpLeft.TextBoxControl = App.ApexGeometryPage.cmbTEndPlates;
            DimTpLeft.TextScale = TextScaleFactor;
            DimTpLeft.ScaleTransOrigin = OriginFieldDouble();
            DimTpLeft.StrockeThickness = Thickness;
            DimTpLeft.Draw(canvas);

            point2 = new Point(RightEndPlate.PathPoints[3].X, RightEndPlate.PathPoints[4].Y);
            point1 = RightEndPlate.PathPoints[4];
            offset = 20d;
            DimTpRight = new Dimension(point1, point2, offset, GetTpText(), Dimension.DimmLocation.HorizontDown);
            DimTpRight.Location1 = Dimension.DimmLocation.HorizontDown;
            DimTpRight.TextLocation = Dimension.Location.Down;
            DimTpRight.TextBoxControl = App.ApexGeometryPage.cmbTEndPlates;
            DimTpRight.TextScale = TextScaleFactor;
            DimTpRight.ScaleTransOrigin = OriginFieldDouble();
            DimTpRight.StrockeThickness = Thickness;
            DimTpRight.Draw(canvas);

            #endregion

            #region Angle

            // The arc points lie 50 units out from each beam's insertion point. 1 - sin^2 equals
            // cos^2, so the step is 50*cos^2 in x and 50*cos*sin in y, which means it follows the
            // slope direction scaled by cos. haunchOffset then lifts both points by the same
            // amount so the arc sits on the sloped beam faces.
            point2 = new Point(RightBeam.InsertionPoint.X + 50d * (1d - Math.Pow(Math.Sin(Utils.ConvertAngle(SlopeAngle, false)), 2d)),
                RightBeam.InsertionPoint.Y + haunchOffset + 50d * Math.Cos(Utils.ConvertAngle(SlopeAngle, false)) * Math.Sin(Utils.ConvertAngle(SlopeAngle, false)));
            point1 = new Point(LeftBeam.InsertionPoint.X - 50d * (1d - Math.Pow(Math.Sin(Utils.ConvertAngle(SlopeAngle, false)), 2d)),
                LeftBeam.InsertionPoint.Y + haunchOffset + 50d * Math.Cos(Utils.ConvertAngle(SlopeAngle, false)) * Math.Sin(Utils.ConvertAngle(SlopeAngle, false)));
            DimAngle = new AngleDimension(point1, point2, AngleDimension.ArcSide.Outside, GetAngleText());
            DimAngle.TextBoxControl = App.ApexGeometryPage.txtAng;
            DimAngle.TextScale = TextScaleFactor;
            DimAngle.ScaleTransOrigin = OriginFieldDouble();
            DimAngle.SetStrokeThickness(Thickness);
            DimAngle.Draw(canvas);

            #endregion

            #region Upper haunch

            if (apex.UpperHaunch.IsDefined)
            {
                point2 = new Point(UpperHaunchWeb.PathPoints[2].X, UpperHaunchWeb.PathPoints[2].Y + UpperHaunchWeb.Height / 2d);
                point1 = new Point(UpperHaunchWeb.PathPoints[1].X, UpperHaunchWeb.PathPoints[1].Y + UpperHaunchWeb.Height / 2d);
                // The web thickness dimension sits half the haunch height plus 20 units away, so
                // it lies beyond the haunch outline.
                offset = apex.UpperHaunch.Height * Multiplicateur / 2d + 20d;
                DimTwsu = new Dimension(point1, point2, offset, GetTwsuText(), Dimension.DimmLocation.HorizontUp);
                DimTwsu.Location1 = Dimension.DimmLocation.HorizontUp;
                DimTwsu.TextPosition = Dimension.Position.Right;
                DimTwsu.TextOffset = 30d;
                DimTwsu.TextScale = TextScaleFactor;
                DimTwsu.TextBoxControl = App.ApexGeometryPage.cmbTwsu;
                DimTwsu.ScaleTransOrigin = OriginFieldDouble();
                DimTwsu.StrockeThickness = Thickness;
                DimTwsu.Draw(canvas);

                // HaunchDiagonal is a stored result: the hypotenuse of the stiffener height and
                // the haunch length, both scaled. For example, 300 and 400 give 500.
                HaunchDiagonal = Math.Sqrt(Math.Pow(apex.StiffenerUpper.Height * Multiplicateur, 2d) + Math.Pow(apex.UpperHaunch.Length * Multiplicateur, 2d));

                point2 = LeftEndPlate.PathPoints[1];
                // The extra 5 units push the start point past the haunch tip so the extension line
                // does not touch the outline. The y value is shifted by half the plate height
                // minus half the beam height, which brings it to the beam edge.
                point1 = new Point(LeftEndPlate.PathPoints[1].X - apex.UpperHaunch.Length * Multiplicateur - 5d,
                    LeftEndPlate.PathPoints[1].Y + LeftEndPlate.Height / 2d - LeftBeam.Height / 2d);
                offset = 65d;
                DimLsu = new Dimension(point1, point2, offset, GetLsuText(), Dimension.DimmLocation.HorizontUp);
                DimLsu.Location1 = Dimension.DimmLocation.HorizontUp;
                DimLsu.TextScale = TextScaleFactor;
                DimLsu.TextBoxControl = App.ApexGeometryPage.txtLsu;
                DimLsu.ScaleTransOrigin = OriginFieldDouble();
                DimLsu.StrockeThickness = Thickness;
                DimLsu.Draw(canvas);

                point1 = new Point(RightEndPlate.PathPoints[2].X + apex.LowerHaunch.Length * Multiplicateur,
                    RightEndPlate.PathPoints[2].Y + apex.EndPlateUpper * Multiplicateur - apex.UpperHaunch.Height * Multiplicateur);
                // HaunchSlopedDepth is stored for the text builders. The depth is divided by the
                // cosine of ApexAngle, so it grows as the angle steepens and is unbounded near 90
                // degrees.
                HaunchSlopedDepth = apex.UpperHaunch.Depth / Math.Cos(Utils.ConvertAngle(ApexAngle, false));
                point2 = new Point(RightEndPlate.PathPoints[2].X + apex.StiffenerLower.Length * Multiplicateur + 5d,
                    RightEndPlate.PathPoints[2].Y + apex.EndPlateUpper * Multiplicateur);
                offset = 100d;
                DimHsu = new Dimension(point1, point2, offset, GetHsuText(), Dimension.DimmLocation.VerticalRight);
                // Zero origin offset makes the extension lines start right at the measured points.
                DimHsu.OffsetFromOrigin = 0d;
                DimHsu.Location1 = Dimension.DimmLocation.VerticalRight;
                DimHsu.TextScale = TextScaleFactor;
                DimHsu.TextBoxControl = App.ApexGeometryPage.txtHsu;
                DimHsu.ScaleTransOrigin = OriginFieldDouble();
                DimHsu.StrockeThickness = Thickness;
                DimHsu.Draw(canvas);

                if (apex.UpperHaunch.HasFlange)
                {
                    // Half the flange width is recorded so the end plate height dimension can be
                    // pushed out past the widest flange.
                    upperFlangeOffset = apex.UpperHaunch.FlangeWidth * Multiplicateur / 2d;

                    point2 = UpperHaunchFlange.PathPoints[2];
                    point1 = UpperHaunchFlange.PathPoints[1];
                    offset = 55d;
                    DimBfsu = new Dimension(point1, point2, offset, GetBfsuText(), Dimension.DimmLocation.HorizontUp);
                    DimBfsu.Location1 = Dimension.DimmLocation.HorizontUp;
                    DimBfsu.TextScale = TextScaleFactor;
                    DimBfsu.TextBoxControl = App.ApexGeometryPage.txtBfsu;
                    DimBfsu.ScaleTransOrigin = OriginFieldDouble();
                    DimBfsu.StrockeThickness = Thickness;
                    DimBfsu.Draw(canvas);

                    point2 = UpperHaunchFlange.PathPoints[2];
                    point1 = UpperHaunchFlange.PathPoints[3];
                    offset = 50d;
                    // The label is a fixed resource string and not a computed text.
                    DimTfsu = new Dimension(point1, point2, offset, EC3.Properties.Resources.All_tfsu, Dimension.DimmLocation.VerticalRight);
                    DimTfsu.Location1 = Dimension.DimmLocation.VerticalRight;
                    DimTfsu.TextScale = TextScaleFactor;
                    DimTfsu.TextBoxControl = App.ApexGeometryPage.cmbTfsu;
                    DimTfsu.ScaleTransOrigin = OriginFieldDouble();
                    DimTfsu.StrockeThickness = Thickness;
                    DimTfsu.Draw(canvas);
                }
            }

            #endregion

            #region Lower haunch

            if (apex.LowerHaunch.IsDefined)
            {
                point2 = new Point(RightEndPlate.PathPoints[2].X + apex.StiffenerLower.Length * Multiplicateur,
                    RightEndPlate.PathPoints[3].Y - apex.EndPlateLower * Multiplicateur + apex.StiffenerLower.Height * Multiplicateur);
                point1 = new Point(RightEndPlate.PathPoints[2].X + apex.LowerHaunch.Length * Multiplicateur + 5d,
                    RightEndPlate.PathPoints[3].Y - apex.EndPlateLower * Multiplicateur);
                offset = 100d;
                DimHsl = new Dimension(point1, point2, offset, GetHslText(), Dimension.DimmLocation.VerticalRight);
                DimHsl.OffsetFromOrigin = 0d;
                DimHsl.Location1 = Dimension.DimmLocation.VerticalRight;
                DimHsl.TextScale = TextScaleFactor;
                DimHsl.TextBoxControl = App.ApexGeometryPage.txtHsl;
                DimHsl.ScaleTransOrigin = OriginFieldDouble();
                DimHsl.StrockeThickness = Thickness;
                DimHsl.Draw(canvas);

                point2 = LeftEndPlate.PathPoints[4];
                point1 = new Point(LeftEndPlate.PathPoints[4].X - apex.LowerHaunch.Length * Multiplicateur - 5d,
                    LeftEndPlate.PathPoints[4].Y - LeftEndPlate.Height / 2d + LeftBeam.Height / 2d);
                offset = 70d;
                DimLsl = new Dimension(point1, point2, offset, GetLslText(), Dimension.DimmLocation.HorizontDown);
                DimLsl.Location1 = Dimension.DimmLocation.HorizontDown;
                DimLsl.TextScale = TextScaleFactor;
                DimLsl.TextBoxControl = App.ApexGeometryPage.txtLsl;
                DimLsl.ScaleTransOrigin = OriginFieldDouble();
                DimLsl.StrockeThickness = Thickness;
                DimLsl.Draw(canvas);

                point2 = new Point(LowerHaunchWeb.PathPoints[2].X, LowerHaunchWeb.PathPoints[2].Y + LowerHaunchWeb.Height / 2d);
                point1 = new Point(LowerHaunchWeb.PathPoints[1].X, LowerHaunchWeb.PathPoints[1].Y + LowerHaunchWeb.Height / 2d);
                // The offset reuses the upper haunch height, so the lower web dimension's spacing
                // follows the upper haunch and not the lower one.
                offset = apex.UpperHaunch.Height * Multiplicateur / 2d + 20d;
                DimTwsl = new Dimension(point1, point2, offset, GetTwslText(), Dimension.DimmLocation.HorizontDown);
                DimTwsl.Location1 = Dimension.DimmLocation.HorizontDown;
                DimTwsl.TextPosition = Dimension.Position.Right;
                DimTwsl.TextOffset = 30d;
                DimTwsl.TextScale = TextScaleFactor;
                DimTwsl.TextBoxControl = App.ApexGeometryPage.cmbTwsl;
                DimTwsl.ScaleTransOrigin = OriginFieldDouble();
                DimTwsl.StrockeThickness = Thickness;
                DimTwsl.Draw(canvas);

                if (apex.LowerHaunch.HasFlange)
                {
                    lowerFlangeOffset = apex.LowerHaunch.FlangeWidth * Multiplicateur / 2d;

                    point2 = LowerHaunchFlange.PathPoints[3];
                    point1 = LowerHaunchFlange.PathPoints[4];
                    offset = 50d;
                    DimBfsl = new Dimension(point1, point2, offset, GetBfslText(), Dimension.DimmLocation.HorizontDown);
                    DimBfsl.Location1 = Dimension.DimmLocation.HorizontDown;
                    DimBfsl.TextLocation = Dimension.Location.Down;
                    DimBfsl.TextScale = TextScaleFactor;
                    DimBfsl.TextBoxControl = App.ApexGeometryPage.txtBfsl;
                    DimBfsl.ScaleTransOrigin = OriginFieldDouble();
                    DimBfsl.StrockeThickness = Thickness;
                    DimBfsl.Draw(canvas);

                    point2 = LowerHaunchFlange.PathPoints[2];
                    point1 = LowerHaunchFlange.PathPoints[3];
                    offset = 50d;
                    DimTfsl = new Dimension(point1, point2, offset, GetTfslText(), Dimension.DimmLocation.VerticalRight);
                    DimTfsl.Location1 = Dimension.DimmLocation.VerticalRight;
                    DimTfsl.TextScale = TextScaleFactor;
                    DimTfsl.TextBoxControl = App.ApexGeometryPage.cmbTfsl;
                    DimTfsl.ScaleTransOrigin = OriginFieldDouble();
                    DimTfsl.StrockeThickness = Thickness;
                    DimTfsl.Draw(canvas);
                }
            }

            #endregion

            #region End plate height and width

            point2 = EndPlateView.PathPoints[3];
            point1 = EndPlateView.PathPoints[2];
            // The base offset of 50 grows by the larger of the two half flange widths. Without
            // this, the height dimension would cross a flange.
            offset = 50d + Math.Max(lowerFlangeOffset, upperFlangeOffset);
            DimHp = new Dimension(point1, point2, offset, GetHpText(), Dimension.DimmLocation.VerticalRight);
            DimHp.Location1 = Dimension.DimmLocation.VerticalRight;
            DimHp.TextScale = TextScaleFactor;
            DimHp.TextBoxControl = App.ApexGeometryPage.txtHPEndPlates;
            DimHp.ScaleTransOrigin = OriginFieldDouble();
            DimHp.StrockeThickness = Thickness;
            DimHp.Draw(canvas);

            point1 = EndPlateView.PathPoints[3];
            point2 = EndPlateView.PathPoints[4];
            // With a lower haunch present, the width dimension drops below the stiffener's
            // overhang past the lower plate extension. The overhang is StiffenerLower.Height minus
            // EndPlateLower, scaled, plus 80 units.
            if (apex.LowerHaunch.IsDefined)
                offset = 80d + (apex.StiffenerLower.Height - apex.EndPlateLower) * Multiplicateur;
            else
                offset = 50d;
            // The points are passed in reverse order compared with the height dimension, so the
            // direction the text and arrows face depends on this order.
            DimWp = new Dimension(point2, point1, offset, GetWpText(), Dimension.DimmLocation.HorizontDown);
            DimWp.Location1 = Dimension.DimmLocation.HorizontDown;
            DimWp.TextLocation = Dimension.Location.Down;
            DimWp.TextScale = TextScaleFactor;
            DimWp.TextBoxControl = App.ApexGeometryPage.txtWPEndPlates;
            DimWp.ScaleTransOrigin = OriginFieldDouble();
            DimWp.StrockeThickness = Thickness;
            DimWp.Draw(canvas);

            #endregion

            // End plate details are drawn only after every dimension has been placed.
            DrawEndPlateDetails(apex);
        }
        #endregion
    }
}
