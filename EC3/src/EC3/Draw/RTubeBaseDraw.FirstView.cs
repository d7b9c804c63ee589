/*
 * Redraws the first view. It clears the canvas, draws the column, the section and the section
 * stiffeners in black, then adds seven dimensions around the section end plate and the column end
 * plate. Each dimension is built from corners in sectionEndPlate.PathPoints or from
 * columnEndPlate, then given an origin offset, a linked input control and textScale. Only after
 * all seven exist does each get its scale origin and stroke thickness and get drawn onto
 * firstCanvas. The plate line and plate point marks are added last.
 */
namespace EC3.Draw
{
	internal partial class RTubeBaseDraw : ColumnBaseDrawBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DrawFirstView()
		{
			// When this check returns true the method returns before clearing, so whatever is
			// already on firstCanvas stays as it is.
			if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1268))
			{
				return;
			}

			// Clearing first keeps repeated redraws from stacking copies of the drawing on the
			// canvas.
			ClearChildren(GetChildren(firstCanvas));
			DrawColumn(firstCanvas, false, (System.Windows.Media.SolidColorBrush)GetBlackBrush());
			CallDrawSection(this, firstCanvas, GetBlackBrush());
			// The dimensions below read corner points of sectionEndPlate and columnEndPlate, so
			// these drawing calls must run first; DrawSection in this class is where
			// sectionEndPlate is assigned.
			CallDrawSectionStiffeners(this, firstCanvas);

			// This dimension runs from corner 1 to a point moved by the scaled results of GetEndPlate2 and
			// GetEndPlate1. For example, GetEndPlate2 = 20, GetEndPlate1 = 30 and scale 2 move the end 40 right and 60 down.
			System.Windows.Point start = sectionEndPlate.PathPoints[1];
			System.Windows.Point end = new System.Windows.Point(
				sectionEndPlate.PathPoints[1].X + GetEndPlate2(baseData) * UnitFactor,
				sectionEndPlate.PathPoints[1].Y + GetEndPlate1(baseData) * UnitFactor);
			// Distance 15 with origin offset 5 places this label above the plate, and the
			// dimension is linked to the txtep2 field of the geometry page.
			ep2Dimension = new EC3.Draw.Dimension(start, end, 15.0, EC3.Properties.Resources.ColBase_ep2, EC3.Draw.Dimension.DimmLocation.HorizontUp);
			SetDimensionOffsetFromOrigin(ep2Dimension, 5.0);
			SetDimensionTextBoxControl(ep2Dimension, EC3.App.RTubeBaseGeometryPage.txtep2);
			SetDimensionTextScale(ep2Dimension, textScale);

			// This mirrors the first dimension at corner 2, with the X shift subtracted. The start
			// is below the corner by the scaled GetEndPlate1 amount.
			start = new System.Windows.Point(
				sectionEndPlate.PathPoints[2].X - GetEndPlate2(baseData) * UnitFactor,
				sectionEndPlate.PathPoints[2].Y + GetEndPlate1(baseData) * UnitFactor);
			end = sectionEndPlate.PathPoints[2];
			// The offset adds the same scaled GetEndPlate1 amount that separates start from end vertically.
			// This keeps the dimension line level with the first one, which uses a plain 15.
			ep2OtherDimension = new EC3.Draw.Dimension(start, end, GetEndPlate1(baseData) * UnitFactor + 15.0, EC3.Properties.Resources.ColBase_ep2, EC3.Draw.Dimension.DimmLocation.HorizontUp);
			SetDimensionOffsetFromOrigin(ep2OtherDimension, 5.0);
			SetDimensionTextBoxControl(ep2OtherDimension, EC3.App.RTubeBaseGeometryPage.txtep2);
			SetDimensionTextScale(ep2OtherDimension, textScale);

			// This uses the same two points as the first dimension, in reverse order, but measures
			// them vertically on the left; with GetEndPlate1 = 30 and scale 2 it spans 60. Its
			// distance grows with baseData.EndPlate2 on top of 20, so it sits further out than
			// ep1Dimension, which uses a plain 20.
			start = new System.Windows.Point(
				sectionEndPlate.PathPoints[1].X + GetEndPlate2(baseData) * UnitFactor,
				sectionEndPlate.PathPoints[1].Y + GetEndPlate1(baseData) * UnitFactor);
			end = sectionEndPlate.PathPoints[1];
			ep1OtherDimension = new EC3.Draw.Dimension(start, end, baseData.EndPlate2 * UnitFactor + 20.0, EC3.Properties.Resources.ColBase_ep1, EC3.Draw.Dimension.DimmLocation.VerticalLeft);
			SetDimensionOffsetFromOrigin(ep1OtherDimension, 10.0);
			SetDimensionTextBoxControl(ep1OtherDimension, EC3.App.RTubeBaseGeometryPage.txtep1);
			SetDimensionTextScale(ep1OtherDimension, textScale);

			// From corner 4 the end moves right by the scaled GetEndPlate2 and up by the scaled
			// GetEndPlate1, since that amount is subtracted from Y, making this the lower-corner
			// counterpart of the dimension above.
			start = sectionEndPlate.PathPoints[4];
			end = new System.Windows.Point(
				sectionEndPlate.PathPoints[4].X + GetEndPlate2(baseData) * UnitFactor,
				sectionEndPlate.PathPoints[4].Y - GetEndPlate1(baseData) * UnitFactor);
			ep1Dimension = new EC3.Draw.Dimension(start, end, 20.0, (string)GetColBaseEp1Text(), EC3.Draw.Dimension.DimmLocation.VerticalLeft);
			SetDimensionOffsetFromOrigin(ep1Dimension, 10.0);
			SetDimensionTextBoxControl(ep1Dimension, EC3.App.RTubeBaseGeometryPage.txtep1);
			SetDimensionTextScale(ep1Dimension, textScale);

			// Corners 4 and 3 give the plate width, set 40 below the plate; corners 2 and 3 in the
			// next block give its height on the right.
			start = sectionEndPlate.PathPoints[4];
			end = sectionEndPlate.PathPoints[3];
			plateWidthDimension = new EC3.Draw.Dimension(start, end, 40.0, (string)GetAllWpText(), EC3.Draw.Dimension.DimmLocation.HorizontDown);
			SetDimensionOffsetFromOrigin(plateWidthDimension, 10.0);
			SetDimensionTextBoxControl(plateWidthDimension, EC3.App.RTubeBaseGeometryPage.txtwp);
			SetDimensionTextScale(plateWidthDimension, textScale);

			start = sectionEndPlate.PathPoints[2];
			end = sectionEndPlate.PathPoints[3];
			plateHeightDimension = new EC3.Draw.Dimension(start, end, 30.0, (string)GetAllHpText(), EC3.Draw.Dimension.DimmLocation.VerticalRight);
			SetDimensionOffsetFromOrigin(plateHeightDimension, 10.0);
			SetDimensionTextBoxControl(plateHeightDimension, EC3.App.RTubeBaseGeometryPage.txthp);
			SetDimensionTextScale(plateHeightDimension, textScale);

			// Both ends sit at the horizontal midpoint of this shape and straddle PathPoints[0] by
			// half of GetPlateThick. For example, PathPoints[0] = (0, 0), GetDrawnPlateHeight = 200 and GetPlateThick = 10 give (100,
			// -5) to (100, 5), a span of 10.
			start = new System.Windows.Point(
				columnEndPlate.PathPoints[0].X + GetDrawnPlateHeight(columnEndPlate) / 2.0,
				columnEndPlate.PathPoints[0].Y - GetPlateThick(columnEndPlate) / 2.0);
			end = new System.Windows.Point(
				columnEndPlate.PathPoints[0].X + GetDrawnPlateHeight(columnEndPlate) / 2.0,
				columnEndPlate.PathPoints[0].Y + GetPlateThick(columnEndPlate) / 2.0);
			// Distance 30 and offset 10 match the plate height dimension, which also sits on the
			// right.
			thicknessDimension = new EC3.Draw.Dimension(start, end, 30.0, (string)GetAllTText(), EC3.Draw.Dimension.DimmLocation.VerticalRight);
			SetDimensionOffsetFromOrigin(thicknessDimension, 10.0);
			SetDimensionTextBoxControl(thicknessDimension, EC3.App.RTubeBaseGeometryPage.cmbt);
			SetDimensionTextScale(thicknessDimension, textScale);

			// In this second pass each dimension gets its scale origin and stroke thickness just
			// before it is drawn. All of them use GetRTubeBaseDrawInsertPoint(this) as the origin
			// except the plate width dimension, which uses InsertPoint.
			SetDimensionScaleTransOrigin(ep2Dimension, GetRTubeBaseDrawInsertPoint(this));
			SetDimensionStrokeThickness(ep2Dimension, strokeScale);
			ep2Dimension.Draw(firstCanvas);

			SetDimensionScaleTransOrigin(ep2OtherDimension, GetRTubeBaseDrawInsertPoint(this));
			SetDimensionStrokeThickness(ep2OtherDimension, strokeScale);
			DrawDimension(ep2OtherDimension, firstCanvas);

			SetDimensionScaleTransOrigin(ep1OtherDimension, GetRTubeBaseDrawInsertPoint(this));
			SetDimensionStrokeThickness(ep1OtherDimension, strokeScale);
			DrawDimension(ep1OtherDimension, firstCanvas);

			SetDimensionScaleTransOrigin(ep1Dimension, GetRTubeBaseDrawInsertPoint(this));
			ep1Dimension.StrockeThickness = strokeScale;
			DrawDimension(ep1Dimension, firstCanvas);

			SetDimensionScaleTransOrigin(plateWidthDimension, InsertPoint);
			SetDimensionStrokeThickness(plateWidthDimension, strokeScale);
			DrawDimension(plateWidthDimension, firstCanvas);

			SetDimensionScaleTransOrigin(plateHeightDimension, GetRTubeBaseDrawInsertPoint(this));
			SetDimensionStrokeThickness(plateHeightDimension, strokeScale);
			DrawDimension(plateHeightDimension, firstCanvas);

			SetDimensionScaleTransOrigin(thicknessDimension, GetRTubeBaseDrawInsertPoint(this));
			SetDimensionStrokeThickness(thicknessDimension, strokeScale);
			DrawDimension(thicknessDimension, firstCanvas);

			// Later children of a WPF Canvas render above earlier ones, so adding these marks
			// after the dimensions puts them on top.
			DrawPlateLine(columnEndPlate, firstCanvas, 0.6666666666666666);
			DrawPlatePoint(sectionEndPlate, firstCanvas, 0.5454545454545454);
		}
	}
}
