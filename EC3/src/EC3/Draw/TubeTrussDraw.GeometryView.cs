using static EC3.Shape.TubeTrussAccessors;
namespace EC3.Draw
{
    internal partial class TubeTrussDraw
    {
        /// <summary>
        /// Draws the dimension lines and the chord label for the joint onto the given canvas. Each
        /// dimension is kept in a field and tied to the page control that holds its value. Nothing
        /// is drawn if the check on 2664 fails.
        /// </summary>
        private void DrawGeometryDimensions(System.Windows.Controls.Canvas canvas)
        {
            System.Windows.Point startPoint;
            System.Windows.Point endPoint;
            BraveRex.OldControls.Marks chordLabel;

            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2664))
                return;

            if (this.tubeTrussData.ExistEccentricity)
            {
                startPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
                endPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);

                // The sign of the eccentricity decides which end point gets the offset, so the
                // dimension always runs from the lower to the higher y. A zero value takes the
                // else branch and gives a zero-length dimension.
                if (e0Length > 0)
                {
                    // Both points sit one tenth of the chordHeight value
                    // left of the origin, so the dimension stands off the drawn member instead of
                    // lying on its centre line.
                    startPoint.Offset(-0.1 * chordHeight, e0Length);
                    endPoint.Offset(-0.1 * chordHeight, 0);
                }
                else
                {
                    startPoint.Offset(-0.1 * chordHeight, 0);
                    endPoint.Offset(-0.1 * chordHeight, e0Length);
                }

                this.e0Dimension = new EC3.Draw.Dimension(startPoint, endPoint, 50, ("imchgiilpnhpchgmfmgdgpajekppgmibgich".DKEFNBJPHJKKHAOCCOCAICEPOMMGFFBACLLP()), EC3.Draw.Dimension.DimmLocation.VerticalLeft);
                this.e0Dimension.TextBoxControl = EC3.App.TubeTrussGeometryPage.txte0;
                this.e0Dimension.Draw(canvas);
            }

            if (this.tubeTrussData.IsHorizontalPlateExist)
            {
                startPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
                // The x sum places this plate dimension at the same horizontal station as the
                // vertical-plate dimensions below, since they share the same four terms. Changing
                // one without the other breaks that alignment.
                startPoint.Offset(halfWidth + SectionGap + vPlateThickness + Max(chordWidth, hPlateWidth), -0.5 * chordHeight);

                endPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
                // The end point sits hPlateThickness further along y than the
                // start. For example, with chordHeight = 100 and
                // hPlateThickness = 10, the points lie at y offsets -50 and
                // -60.
                endPoint.Offset(halfWidth + SectionGap + vPlateThickness + Max(chordWidth, hPlateWidth), -0.5 * chordHeight - hPlateThickness);

                // This dimension and the two other dimensions that pass
                // SectionGap use it as the offset in place of the fixed
                // 50 used elsewhere.
                this.hPlateThicknessDimension = new EC3.Draw.Dimension(startPoint, endPoint, SectionGap, ("hbnigkolelgcfbhoohfjdgignmkgdkabjkbgc".DKEFNBJPHJKKHAOCCOCAICEPOMMGFFBACLLP()), EC3.Draw.Dimension.DimmLocation.VerticalRight);
                this.hPlateThicknessDimension.TextBoxControl = EC3.App.TubeTrussGeometryPage.cmbtph;
                this.hPlateThicknessDimension.Draw(canvas);

                startPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
                // The span is symmetric about a centre shifted by
                // hPlateOffset. For example, a value of 200 with a shift
                // of 30 runs from -70 to +130.
                startPoint.Offset(-0.5 * hPlateHeight + hPlateOffset, -0.5 * chordHeight);

                endPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
                endPoint.Offset(0.5 * hPlateHeight + hPlateOffset, -0.5 * chordHeight);

                this.hPlateLengthDimension = new EC3.Draw.Dimension(startPoint, endPoint, 50, ("lljcenfciieghpefgmlhdjdpkdeggcfnikmlp".DKEFNBJPHJKKHAOCCOCAICEPOMMGFFBACLLP()), EC3.Draw.Dimension.DimmLocation.HorizontUp);
                this.hPlateLengthDimension.TextBoxControl = EC3.App.TubeTrussGeometryPage.txtlph;
                this.hPlateLengthDimension.Draw(canvas);

                startPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
                // The span is centred on half the AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL result past
                // the station, with total width hPlateWidth. It sits at
                // the same y as the end point of the dimension above.
                startPoint.Offset(halfWidth + SectionGap + vPlateThickness + 0.5 * Max(chordWidth, hPlateWidth) - 0.5 * hPlateWidth, -0.5 * chordHeight - hPlateThickness);

                endPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
                endPoint.Offset(halfWidth + SectionGap + vPlateThickness + 0.5 * Max(chordWidth, hPlateWidth) + 0.5 * hPlateWidth, -0.5 * chordHeight - hPlateThickness);

                this.hPlateWidthDimension = new EC3.Draw.Dimension(startPoint, endPoint, 50, ("cfnbaifpekjdmndmgedffojocobhhg".DKEFNBJPHJKKHAOCCOCAICEPOMMGFFBACLLP()), EC3.Draw.Dimension.DimmLocation.HorizontUp);
                this.hPlateWidthDimension.TextBoxControl = EC3.App.TubeTrussGeometryPage.txtbph;
                this.hPlateWidthDimension.Draw(canvas);
            }

            if (this.tubeTrussData.IsVerticalPlateExist)
            {
                startPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
                startPoint.Offset(halfWidth + SectionGap + vPlateThickness + Max(chordWidth, hPlateWidth), 0.5 * vPlateWidth);

                endPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
                // Unlike the other ends at this station, this one adds
                // vPlateThickness a second time, so the dimension measures
                // exactly that one term along x.
                endPoint.Offset(halfWidth + SectionGap + vPlateThickness + Max(chordWidth, hPlateWidth)+vPlateThickness, 0.5 * vPlateWidth);

                this.vPlateThicknessDimension = new EC3.Draw.Dimension(startPoint, endPoint, SectionGap, ("mcbfhbkbfpbgkoaamhhjkkcklfcmfkogfkab".DKEFNBJPHJKKHAOCCOCAICEPOMMGFFBACLLP()), EC3.Draw.Dimension.DimmLocation.HorizontDown);
                this.vPlateThicknessDimension.TextBoxControl = EC3.App.TubeTrussGeometryPage.cmbtpv;
                this.vPlateThicknessDimension.Draw(canvas);

                startPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
                startPoint.Offset(-0.5 * vPlateHeight + vPlateOffset, 0.5 * chordHeight);

                endPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
                endPoint.Offset(0.5 * vPlateHeight + vPlateOffset, 0.5 * chordHeight);

                this.vPlateLengthDimension = new EC3.Draw.Dimension(startPoint, endPoint, 50, ("bljnnoakibcmccneplejncdngle".DKEFNBJPHJKKHAOCCOCAICEPOMMGFFBACLLP()), EC3.Draw.Dimension.DimmLocation.HorizontDown);
                this.vPlateLengthDimension.TextBoxControl = EC3.App.TubeTrussGeometryPage.txtlpv;
                this.vPlateLengthDimension.Draw(canvas);

                startPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
                // The span runs from -0.5 to +0.5 of vPlateWidth, reusing
                // the two y values of the dimension above at the same x.
                startPoint.Offset(halfWidth + SectionGap + vPlateThickness + Max(chordWidth, hPlateWidth), -0.5 * vPlateWidth);

                endPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
                endPoint.Offset(halfWidth + SectionGap + vPlateThickness + Max(chordWidth, hPlateWidth), 0.5 * vPlateWidth);

                this.vPlateWidthDimension = new EC3.Draw.Dimension(startPoint, endPoint, SectionGap, ("ocfcmhnaikggifmdbcebgejaciajkncfbick".DKEFNBJPHJKKHAOCCOCAICEPOMMGFFBACLLP()), EC3.Draw.Dimension.DimmLocation.VerticalRight);
                this.vPlateWidthDimension.TextBoxControl = EC3.App.TubeTrussGeometryPage.txtbpv;
                this.vPlateWidthDimension.Draw(canvas);
            }

            startPoint = new System.Windows.Point(nodePoint.X, nodePoint.Y);
            startPoint.Offset(0.9* halfWidth, 0.45 * chordHeight);

            // Point is a value type, so endPoint is an independent copy and offsetting it leaves startPoint
            // unchanged.
            endPoint = startPoint;
            endPoint.Offset(0, 0.1 * chordHeight);

            chordLabel=new BraveRex.OldControls.Marks(startPoint, endPoint, ("e").DKEFNBJPHJKKHAOCCOCAICEPOMMGFFBACLLP());
            // This must run before Draw so that the setting passed here is in effect when the
            // label is drawn.
            SetLaceDimensionIsSensitive(chordLabel, true);
            // Links the chord label to the section selector, in the same way that each dimension
            // is linked to its input field.
            chordLabel.TextBoxControl = EC3.App.TubeTrussGeometryPage.cmbSectionChord;
            chordLabel.Draw(canvas);
        }

        private void DrawGeometryView()
        {
            // The canvas is cleared first, so repeated calls redraw the sketch and never stack
            // copies of the shapes.
            this.geometryCanvas.Children.Clear();

            // The base geometry is drawn before the dimensions, so the dimensions are added after
            // it and appear on top of it.
            DrawNode(geometryCanvas, true);
            DrawGeometryDimensions(geometryCanvas);
        }
    }

}
