namespace EC3.Draw
{
	internal partial class RTubeBaseDraw : ColumnBaseDrawBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DrawFirstView()
		{
			// When this flag is set the method returns before anything is drawn, so the sketch
			// stays empty.
			if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1268))
			{
				return;
			}

			// These calls come before any dimension is built. The dimensions below read PathPoints
			// from the plate shapes and are drawn onto the same surface.
			gqq(gqp(firstCanvas));
			DrawColumn(firstCanvas, false, (System.Windows.Media.SolidColorBrush)gou());
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this, firstCanvas, gou());
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this, firstCanvas);

			// This dimension runs from corner 1 to a point moved by the scaled results of gqr and
			// gqs. For example, gqr = 20, gqs = 30 and scale 2 move the end 40 right and 60 down.
			System.Windows.Point start = sectionEndPlate.PathPoints[1];
			System.Windows.Point end = new System.Windows.Point(
				sectionEndPlate.PathPoints[1].X + gqr(baseData) * UnitFactor,
				sectionEndPlate.PathPoints[1].Y + gqs(baseData) * UnitFactor);
			ep2Dimension = new EC3.Draw.Dimension(start, end, 15.0, EC3.Properties.Resources.ColBase_ep2, EC3.Draw.Dimension.DimmLocation.HorizontUp);
			gsg(ep2Dimension, 5.0);
			gta(ep2Dimension, EC3.App.RTubeBaseGeometryPage.txtep2);
			gsh(ep2Dimension, textScale);

			// This mirrors the first dimension at corner 2, with the X shift subtracted. The start
			// is below the corner by the scaled gqs amount.
			start = new System.Windows.Point(
				sectionEndPlate.PathPoints[2].X - gqr(baseData) * UnitFactor,
				sectionEndPlate.PathPoints[2].Y + gqs(baseData) * UnitFactor);
			end = sectionEndPlate.PathPoints[2];
			// The offset adds the same scaled gqs amount that separates start from end vertically.
			// This keeps the dimension line level with the first one, which uses a plain 15.
			ep2OtherDimension = new EC3.Draw.Dimension(start, end, gqs(baseData) * UnitFactor + 15.0, EC3.Properties.Resources.ColBase_ep2, EC3.Draw.Dimension.DimmLocation.HorizontUp);
			gsg(ep2OtherDimension, 5.0);
			gta(ep2OtherDimension, EC3.App.RTubeBaseGeometryPage.txtep2);
			gsh(ep2OtherDimension, textScale);

			start = new System.Windows.Point(
				sectionEndPlate.PathPoints[1].X + gqr(baseData) * UnitFactor,
				sectionEndPlate.PathPoints[1].Y + gqs(baseData) * UnitFactor);
			end = sectionEndPlate.PathPoints[1];
			// This offset grows with the scaled EndPlate2. That places the line outside the
			// dimension that spans the same two points, so the two do not overlap.
			ep1OtherDimension = new EC3.Draw.Dimension(start, end, baseData.EndPlate2 * UnitFactor + 20.0, EC3.Properties.Resources.ColBase_ep1, EC3.Draw.Dimension.DimmLocation.VerticalLeft);
			gsg(ep1OtherDimension, 10.0);
			gta(ep1OtherDimension, EC3.App.RTubeBaseGeometryPage.txtep1);
			gsh(ep1OtherDimension, textScale);

			start = sectionEndPlate.PathPoints[4];
			end = new System.Windows.Point(
				sectionEndPlate.PathPoints[4].X + gqr(baseData) * UnitFactor,
				sectionEndPlate.PathPoints[4].Y - gqs(baseData) * UnitFactor);
			// This uses the same X and Y shifts as at corner 1, with the Y shift subtracted, so it
			// measures the overhang at corner 4.
			ep1Dimension = new EC3.Draw.Dimension(start, end, 20.0, (string)gov(), EC3.Draw.Dimension.DimmLocation.VerticalLeft);
			gsg(ep1Dimension, 10.0);
			gta(ep1Dimension, EC3.App.RTubeBaseGeometryPage.txtep1);
			gsh(ep1Dimension, textScale);

			start = sectionEndPlate.PathPoints[4];
			end = sectionEndPlate.PathPoints[3];
			// This spans corners 4 to 3 of the base plate. The 40 offset puts it below the other
			// horizontal dimensions.
			plateWidthDimension = new EC3.Draw.Dimension(start, end, 40.0, (string)gow(), EC3.Draw.Dimension.DimmLocation.HorizontDown);
			gsg(plateWidthDimension, 10.0);
			gta(plateWidthDimension, EC3.App.RTubeBaseGeometryPage.txtwp);
			gsh(plateWidthDimension, textScale);

			start = sectionEndPlate.PathPoints[2];
			end = sectionEndPlate.PathPoints[3];
			plateHeightDimension = new EC3.Draw.Dimension(start, end, 30.0, (string)gox(), EC3.Draw.Dimension.DimmLocation.VerticalRight);
			gsg(plateHeightDimension, 10.0);
			gta(plateHeightDimension, EC3.App.RTubeBaseGeometryPage.txthp);
			gsh(plateHeightDimension, textScale);

			// Both ends sit at the horizontal midpoint of this shape and straddle PathPoints[0] by
			// half of gqu. For example, PathPoints[0] = (0, 0), gqt = 200 and gqu = 10 give (100,
			// -5) to (100, 5), a span of 10.
			start = new System.Windows.Point(
				columnEndPlate.PathPoints[0].X + gqt(columnEndPlate) / 2.0,
				columnEndPlate.PathPoints[0].Y - gqu(columnEndPlate) / 2.0);
			end = new System.Windows.Point(
				columnEndPlate.PathPoints[0].X + gqt(columnEndPlate) / 2.0,
				columnEndPlate.PathPoints[0].Y + gqu(columnEndPlate) / 2.0);
			thicknessDimension = new EC3.Draw.Dimension(start, end, 30.0, (string)goy(), EC3.Draw.Dimension.DimmLocation.VerticalRight);
			gsg(thicknessDimension, 10.0);
			gta(thicknessDimension, EC3.App.RTubeBaseGeometryPage.cmbt);
			gsh(thicknessDimension, textScale);

			// Styling, thickness and drawing happen only after all dimensions exist, each in the
			// same order. Every dimension is drawn onto the surface the plates use.
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(ep2Dimension, gqv(this));
			gsi(ep2Dimension, strokeScale);
			ep2Dimension.Draw(firstCanvas);

			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(ep2OtherDimension, gqv(this));
			gsi(ep2OtherDimension, strokeScale);
			gtb(ep2OtherDimension, firstCanvas);

			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(ep1OtherDimension, gqv(this));
			gsi(ep1OtherDimension, strokeScale);
			gtb(ep1OtherDimension, firstCanvas);

			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(ep1Dimension, gqv(this));
			ep1Dimension.StrockeThickness = strokeScale;
			gtb(ep1Dimension, firstCanvas);

			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(plateWidthDimension, InsertPoint);
			gsi(plateWidthDimension, strokeScale);
			gtb(plateWidthDimension, firstCanvas);

			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(plateHeightDimension, gqv(this));
			gsi(plateHeightDimension, strokeScale);
			gtb(plateHeightDimension, firstCanvas);

			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(thicknessDimension, gqv(this));
			gsi(thicknessDimension, strokeScale);
			gtb(thicknessDimension, firstCanvas);

			// The end plate and base plate are drawn last, after every dimension, each with its
			// own fixed fraction passed as the third argument.
			DrawPlateLine(columnEndPlate, firstCanvas, 0.6666666666666666);
			DrawPlatePoint(sectionEndPlate, firstCanvas, 0.5454545454545454);
		}
	}
}
