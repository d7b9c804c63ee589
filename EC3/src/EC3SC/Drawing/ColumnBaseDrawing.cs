/*
 * Redraws a column-base connection view on the canvas from the current connection data. It draws
 * the column, base plate and optional stiffeners and wedge with their weld lines, then the column
 * flange and web welds, two anchor-bolt maps, the foundation, six dimensions, weld symbols, and
 * centre and symmetry lines. Later steps read PathPoints of shapes drawn earlier in the same call,
 * so the order of steps matters. Model lengths are multiplied by Scale to get canvas units, and
 * each dimension and weld symbol is bound to a text box on the connectors page.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using EC3.App;
using EC3.Data;
using EC3.Draw;

namespace EC3SC.Drawing
{
	internal partial class ColumnBaseDrawing : ConnectionDrawing
	{
		protected override void DrawView()
		{
			// When this check fails the method returns before clearing, so the canvas keeps
			// whatever it showed before.
			if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1184))
			{
				return;
			}

			// Clearing is needed because the weld Line fields are re-added on every call; WPF
			// throws if an element that is already a child of the panel is added again.
			DrawingCanvas.Children.Clear();
			DrawColumn(DrawingCanvas, false, false, GetSectionBrush(), 1d, 1d);
			DrawBasePlate(DrawingCanvas, GetSectionBrush());

			// The left stiffener point starts at the first base plate path point and moves left by
			// half the plate Height and up by half its Thick. For example, (300, 400) with Height
			// 200 and Thick 20 gives (200, 390), and the right point is then (400, 390).
			Point leftStiffenerPoint = BasePlate.PathPoints[0];
			leftStiffenerPoint.X -= BasePlate.Height / 2d;
			leftStiffenerPoint.Y -= BasePlate.Thick / 2d;
			Point rightStiffenerPoint = new Point(leftStiffenerPoint.X + BasePlate.Height, leftStiffenerPoint.Y);

			// Any one of the three flags draws both stiffeners, with opposite sign arguments for
			// the two sides. Otherwise both are set to null so that every later stiffener weld and
			// symbol block is skipped.
			if (Convert.ToBoolean(Connection.Stiffeners) || Convert.ToBoolean(Connection.FlangeStiffeners) || Convert.ToBoolean(Connection.WebStiffeners))
			{
				DrawStif(leftStiffenerPoint, 1d, 1, ref LeftStiffener, DrawingCanvas, GetSectionBrush());
				DrawStif(rightStiffenerPoint, 1d, -1, ref RightStiffener, DrawingCanvas, GetSectionBrush());
			}
			else
			{
				LeftStiffener = null;
				RightStiffener = null;
			}

			if (LeftStiffener != null)
			{
				// The vertical weld runs between stiffener path points 3 and 4, and its stroke
				// width is the model weld size times Scale. For example, 5 times 0.5 gives 2.5
				// canvas units.
				LeftStiffenerVerticalWeld.X1 = LeftStiffener.PathPoints[3].X;
				LeftStiffenerVerticalWeld.Y1 = LeftStiffener.PathPoints[3].Y;
				LeftStiffenerVerticalWeld.X2 = LeftStiffener.PathPoints[4].X;
				LeftStiffenerVerticalWeld.Y2 = LeftStiffener.PathPoints[4].Y;
				LeftStiffenerVerticalWeld.Stroke = GetWeldBrush();
				LeftStiffenerVerticalWeld.StrokeThickness = Connection.WeldThickStiffVer * Scale;
				LeftStiffenerVerticalWeld.Tag = ShapeNames.Weld;
				DrawingCanvas.Children.Add(LeftStiffenerVerticalWeld);
			}

			if (RightStiffener != null)
			{
				RightStiffenerVerticalWeld.X1 = RightStiffener.PathPoints[3].X;
				RightStiffenerVerticalWeld.Y1 = RightStiffener.PathPoints[3].Y;
				RightStiffenerVerticalWeld.X2 = RightStiffener.PathPoints[4].X;
				RightStiffenerVerticalWeld.Y2 = RightStiffener.PathPoints[4].Y;
				RightStiffenerVerticalWeld.Stroke = GetWeldBrush();
				RightStiffenerVerticalWeld.StrokeThickness = Connection.WeldThickStiffVer * Scale;
				RightStiffenerVerticalWeld.Tag = ShapeNames.Weld;
				DrawingCanvas.Children.Add(RightStiffenerVerticalWeld);
			}

			if (LeftStiffener != null)
			{
				// The base weld runs from stiffener path point 0 to point 4 and uses the
				// horizontal weld size rather than the vertical one.
				LeftStiffenerBaseWeld.X1 = LeftStiffener.PathPoints[0].X;
				LeftStiffenerBaseWeld.Y1 = LeftStiffener.PathPoints[0].Y;
				LeftStiffenerBaseWeld.X2 = LeftStiffener.PathPoints[4].X;
				LeftStiffenerBaseWeld.Y2 = LeftStiffener.PathPoints[4].Y;
				LeftStiffenerBaseWeld.Stroke = Brushes.Black;
				LeftStiffenerBaseWeld.StrokeThickness = Connection.WeldThickStiffHor * Scale;
				LeftStiffenerBaseWeld.Tag = ShapeNames.Weld;
				DrawingCanvas.Children.Add(LeftStiffenerBaseWeld);
			}

			if (RightStiffener != null)
			{
				RightStiffenerBaseWeld.X1 = RightStiffener.PathPoints[0].X;
				RightStiffenerBaseWeld.Y1 = RightStiffener.PathPoints[0].Y;
				RightStiffenerBaseWeld.X2 = RightStiffener.PathPoints[4].X;
				RightStiffenerBaseWeld.Y2 = RightStiffener.PathPoints[4].Y;
				RightStiffenerBaseWeld.Stroke = GetWeldBrush();
				RightStiffenerBaseWeld.StrokeThickness = Connection.WeldThickStiffHor * Scale;
				RightStiffenerBaseWeld.Tag = ShapeNames.Weld;
				DrawingCanvas.Children.Add(RightStiffenerBaseWeld);
			}

			if (Wedge != null)
			{
				// The weld spans Wedge.Length centred on the insertion X, so X 100 with Length 60
				// gives 70 to 130. A selected index from 1 to 4 puts the line at the wedge's upper
				// edge, half its Width above the insertion point; any other index puts it at the
				// insertion Y.
				int wedgeType = Convert.ToInt32(((BraveRex.Data.Selector<BraveRex.Data.Section>)Connection.WedgeSection).Selected);
				WedgeWeld.X1 = Wedge.InsertionPoint.X - Wedge.Length / 2d;
				WedgeWeld.X2 = Wedge.InsertionPoint.X + Wedge.Length / 2d;
				if (wedgeType >= 1 && wedgeType <= 4)
				{
					WedgeWeld.Y1 = Wedge.InsertionPoint.Y - Wedge.Width / 2d;
					WedgeWeld.Y2 = Wedge.InsertionPoint.Y - Wedge.Width / 2d;
				}
				else
				{
					WedgeWeld.Y1 = Wedge.InsertionPoint.Y;
					WedgeWeld.Y2 = Wedge.InsertionPoint.Y;
				}
				WedgeWeld.Stroke = GetWeldBrush();
				WedgeWeld.StrokeThickness = Connection.WeldThickWedge * Scale;
				WedgeWeld.Tag = ShapeNames.Weld;
				DrawingCanvas.Children.Add(WedgeWeld);
			}

			// The list is emptied so that it holds only the lines built in this call.
			WeldLines.Clear();
			if (ColumnShape != null)
			{
				// Each index in startPoints is paired with the endPoints index at the same
				// position to form one weld line along the column outline. The first six pairs use
				// the flange weld size and the last two use the web weld size.
				int[] startPoints = { 0, 18, 4, 11, 13, 7, 15, 5 };
				int[] endPoints = { 1, 17, 3, 10, 14, 8, 16, 6 };
				for (int k = 0; k < startPoints.Length; k++)
				{
					Point start = ColumnShape.PathPoints[startPoints[k]];
					Point end = ColumnShape.PathPoints[endPoints[k]];
					Line weld = new Line();
					weld.X1 = start.X;
					weld.Y1 = start.Y;
					weld.X2 = end.X;
					weld.Y2 = end.Y;
					weld.StrokeThickness = (k < 6 ? Connection.WeldThickFlange : Connection.WeldThickWeb) * Scale;
					WeldLines.Add(weld);
				}

				foreach (Line weld in WeldLines)
				{
					weld.Stroke = GetWeldBrush();
					weld.Tag = ShapeNames.Weld;
					DrawingCanvas.Children.Add(weld);
				}
			}

			// This first map is a square map placed 100 units left of BoltmapOrigin. Its row
			// spacings come from ListSpaces and its column spacings from ListSpacesColumn, each
			// scaled.
			EC3Collection<double> columnSpaces = new EC3Collection<double>();
			EC3Collection<double> rowSpaces = new EC3Collection<double>();
			foreach (double space in Connection.AnchorBolts.ListSpacesColumn)
			{
				columnSpaces.Add(space * Scale);
			}
			foreach (double space in Connection.AnchorBolts.ListSpaces)
			{
				rowSpaces.Add(space * Scale);
			}
			AnchorBoltmap = new Boltmap(new Point(BoltmapOrigin.X - 100d, BoltmapOrigin.Y), Boltmap.BoltmapType.SquareMap, rowSpaces, columnSpaces, Connection.AnchorBolts.Diameter);
			AnchorBoltmap.ScaleTransOrigin = ScaleOrigin;
			AnchorBoltmap.StrockeThickness = LineThickness;
			AnchorBoltmap.Draw(DrawingCanvas);

			// The second map replaces the first in AnchorBoltmap after the first has already been
			// drawn, so both appear on the canvas.
			EC3Collection<double> rowDistances = new EC3Collection<double>();
			EC3Collection<double> columnDistances = new EC3Collection<double>();
			foreach (double space in Connection.AnchorBolts.ListSpaces)
			{
				rowDistances.Add(space * Scale);
			}
			foreach (double space in Connection.AnchorBolts.ListSpacesColumn)
			{
				columnDistances.Add(space * Scale);
			}
			// The second map starts at the plate's left edge and half a thickness below its path
			// point 0. It is then shifted right by the plate Length less DistanceLower and up by a
			// full thickness. For example, with P0 (300, 400), Height 200, Thick 20, Length 400,
			// DistanceLower 50 and Scale 0.5, the result is (375, 390).
			Point boltmapPosition = new Point(BasePlate.PathPoints[0].X - BasePlate.Height / 2d, BasePlate.PathPoints[0].Y + BasePlate.Thick / 2d);
			boltmapPosition.X += Connection.BasePlate.Length * Scale - Connection.AnchorBolts.DistanceLower * Scale;
			boltmapPosition.Y -= BasePlate.Thick;
			AnchorBoltmap = new Boltmap(Connection.AnchorBolts, boltmapPosition);
			AnchorBoltmap.MapType = Boltmap.BoltmapType.IrregularMap;
			AnchorBoltmap.RowDist = rowDistances;
			AnchorBoltmap.ColumnDist = columnDistances;
			AnchorBoltmap.BoltDiameter = Connection.AnchorBolts.Diameter;
			AnchorBoltmap.HoleDiameter = Connection.AnchorBolts.HoleDiameter * Scale;
			AnchorBoltmap.WasherDiameter = Connection.AnchorBolts.WasherDiameter * Scale;
			AnchorBoltmap.View = Boltmap.ViewType.Left;
			AnchorBoltmap.Rotation = 90d;
			AnchorBoltmap.StrockeThickness = LineThickness;
			AnchorBoltmap.TypeOfBolt = Boltmap.BoltType.AnchorBolt;
			AnchorBoltmap.Draw(DrawingCanvas);
			DrawFoundation(DrawingCanvas);

			// The left edge dimension runs right from outline point 1 by DistanceSide. The right
			// edge dimension ends at outline point 2 and starts DistanceSide to its left, and the
			// spacing dimension fills the gap between them, so the three together span the outline
			// width.
			Point dimensionStart = PlateOutline.PathPoints[1];
			Point dimensionEnd = new Point(dimensionStart.X + Connection.AnchorBolts.DistanceSide * Scale, dimensionStart.Y);
			LeftEdgeDimension = new Dimension(dimensionStart, dimensionEnd, 15d, LabelD2(), Dimension.DimmLocation.HorizontUp);
			LeftEdgeDimension.TextBoxControl = ColBaseConnectorsPage.txtD2;
			LeftEdgeDimension.TextScale = TextScaleFactor;

			dimensionEnd = PlateOutline.PathPoints[2];
			dimensionStart = new Point(dimensionEnd.X - Connection.AnchorBolts.DistanceSide * Scale, dimensionEnd.Y);
			RightEdgeDimension = new Dimension(dimensionStart, dimensionEnd, 15d, LabelD2(), Dimension.DimmLocation.HorizontUp);
			RightEdgeDimension.TextBoxControl = ColBaseConnectorsPage.txtD2;
			RightEdgeDimension.TextScale = TextScaleFactor;

			ColumnSpacingDimension = new Dimension(LeftEdgeDimension.EndPoint, RightEdgeDimension.StartPoint, 15d, LabelSpaceCols(), Dimension.DimmLocation.HorizontUp);
			ColumnSpacingDimension.TextBoxControl = ColBaseConnectorsPage.txtSpaceCols;
			ColumnSpacingDimension.TextScale = TextScaleFactor;

			// The lower dimension rises from outline point 4 by DistanceLower. The upper dimension
			// ends at point 1 and starts DistanceUpper below it, and the row spacing dimension
			// spans between the two, sitting 20 units off the geometry where the horizontal ones
			// sit 15 units off.
			dimensionStart = PlateOutline.PathPoints[4];
			dimensionEnd = new Point(dimensionStart.X, dimensionStart.Y - Connection.AnchorBolts.DistanceLower * Scale);
			LowerEdgeDimension = new Dimension(dimensionStart, dimensionEnd, 20d, LabelD1(), Dimension.DimmLocation.VerticalLeft);
			LowerEdgeDimension.TextBoxControl = ColBaseConnectorsPage.txtD1;
			LowerEdgeDimension.TextScale = TextScaleFactor;

			dimensionEnd = PlateOutline.PathPoints[1];
			dimensionStart = new Point(dimensionEnd.X, dimensionEnd.Y + Connection.AnchorBolts.DistanceUpper * Scale);
			UpperEdgeDimension = new Dimension(dimensionStart, dimensionEnd, 20d, LabelD1(), Dimension.DimmLocation.VerticalLeft);
			UpperEdgeDimension.TextBoxControl = ColBaseConnectorsPage.txtD1;
			UpperEdgeDimension.TextScale = TextScaleFactor;

			RowSpacingDimension = new Dimension(LowerEdgeDimension.EndPoint, UpperEdgeDimension.StartPoint, 20d, LabelSpaceRows(), Dimension.DimmLocation.VerticalLeft);
			RowSpacingDimension.TextBoxControl = ColBaseConnectorsPage.txtSpaceRows;
			RowSpacingDimension.TextScale = TextScaleFactor;

			// Shared settings are applied and all six dimensions are drawn in one pass. Each must
			// have been constructed above before this loop runs.
			foreach (Dimension dimension in new[] { LeftEdgeDimension, RightEdgeDimension, ColumnSpacingDimension, LowerEdgeDimension, UpperEdgeDimension, RowSpacingDimension })
			{
				dimension.ScaleTransOrigin = ScaleOrigin;
				dimension.StrockeThickness = LineThickness;
				dimension.Draw(DrawingCanvas);
			}

			// Both stiffeners are required because every symbol takes one point from each side.
			// The vertical symbol's label sits one stiffener height above the plate, and the
			// horizontal symbol's label sits half that height above the plate.
			if (RightStiffener != null && LeftStiffener != null)
			{
				Point rightPoint = new Point(RightStiffener.PathPoints[3].X, RightStiffener.PathPoints[3].Y + RightStiffener.Height / 2d);
				Point leftPoint = new Point(LeftStiffener.PathPoints[3].X, LeftStiffener.PathPoints[3].Y + LeftStiffener.Height / 2d);
				Point labelPoint = new Point(BasePlate.PathPoints[0].X, BasePlate.PathPoints[0].Y - RightStiffener.Height - BasePlate.Thick / 2d);
				StiffenerVerticalWeldSymbol = new WeldSymbol(rightPoint, leftPoint, labelPoint, LabelAsv(), false);
				StiffenerVerticalWeldSymbol.SetTextBox(ColBaseConnectorsPage.txtasv);
				StiffenerVerticalWeldSymbol.SetTextScale(TextScaleFactor);

				rightPoint = new Point(RightStiffener.PathPoints[2].X, RightStiffener.PathPoints[4].Y);
				leftPoint = new Point(LeftStiffener.PathPoints[2].X, LeftStiffener.PathPoints[4].Y);
				labelPoint = new Point(BasePlate.PathPoints[0].X, BasePlate.PathPoints[0].Y - RightStiffener.Height / 2d - BasePlate.Thick / 2d);
				StiffenerHorizontalWeldSymbol = new WeldSymbol(rightPoint, leftPoint, labelPoint, LabelAsh(), false);
				StiffenerHorizontalWeldSymbol.SetTextBox(ColBaseConnectorsPage.txtash);
				StiffenerHorizontalWeldSymbol.SetTextScale(TextScaleFactor);

				StiffenerVerticalWeldSymbol.SetScaleOrigin(ScaleOrigin);
				StiffenerVerticalWeldSymbol.SetStrokeThickness(LineThickness);
				StiffenerVerticalWeldSymbol.Draw(DrawingCanvas);
				StiffenerHorizontalWeldSymbol.SetScaleOrigin(ScaleOrigin);
				StiffenerHorizontalWeldSymbol.SetStrokeThickness(LineThickness);
				StiffenerHorizontalWeldSymbol.Draw(DrawingCanvas);
			}

			if (Wedge != null)
			{
				// Both leader points are the same. For a selected index from 1 to 4 they move up
				// half the wedge Width so that they match the weld line drawn earlier.
				Point firstPoint = Wedge.InsertionPoint;
				Point secondPoint = Wedge.InsertionPoint;
				int wedgeType = Convert.ToInt32(((BraveRex.Data.Selector<BraveRex.Data.Section>)Connection.WedgeSection).Selected);
				if (wedgeType >= 1 && wedgeType <= 4)
				{
					firstPoint.Y -= Wedge.Width / 2d;
					secondPoint.Y -= Wedge.Width / 2d;
				}
				// The label is placed Width/2 plus 20 units left of the wedge and 30 units below
				// it.
				Point labelPoint = new Point(Wedge.InsertionPoint.X - Wedge.Width / 2d - 20d, Wedge.InsertionPoint.Y + 30d);
				WedgeWeldSymbol = new WeldSymbol(firstPoint, secondPoint, labelPoint, LabelAwd(), false);
				WedgeWeldSymbol.SetTextBox(ColBaseConnectorsPage.txtawd);
				WedgeWeldSymbol.SetScaleOrigin(ScaleOrigin);
				WedgeWeldSymbol.Draw(DrawingCanvas);
				WedgeWeldSymbol.SetTextScale(TextScaleFactor);
			}

			if (ColumnShape != null)
			{
				// The flange symbol points at column path point 4 and at a point above it by the
				// shape's tf value. Its label sits 20 units right of outline point 2.
				Point firstPoint = ColumnShape.PathPoints[4];
				Point secondPoint = new Point(firstPoint.X, firstPoint.Y - ColumnShape.tf);
				Point labelPoint = new Point(PlateOutline.PathPoints[2].X + 20d, ColumnShape.PathPoints[4].Y - 40d);
				FlangeWeldSymbol = new WeldSymbol(firstPoint, secondPoint, labelPoint, LabelAf(), false);
				FlangeWeldSymbol.SetTextBox(ColBaseConnectorsPage.txtaf);
				FlangeWeldSymbol.SetTextScale(TextScaleFactor);

				// The web symbol's first point is offset right of the insertion point by half of
				// tw, and its label sits 40 units below the insertion point.
				firstPoint = new Point(ColumnShape.InsertionPoint.X + ColumnShape.tw / 2d, ColumnShape.InsertionPoint.Y);
				secondPoint = new Point(ColumnShape.InsertionPoint.X - ColumnShape.r / 2d, ColumnShape.InsertionPoint.Y - ColumnShape.r);
				labelPoint = new Point(PlateOutline.PathPoints[2].X + 20d, ColumnShape.InsertionPoint.Y + 40d);
				WebWeldSymbol = new WeldSymbol(firstPoint, secondPoint, labelPoint, LabelAw(), false);
				WebWeldSymbol.SetTextBox(ColBaseConnectorsPage.txtaw);
				WebWeldSymbol.SetTextScale(TextScaleFactor);

				FlangeWeldSymbol.SetScaleOrigin(ScaleOrigin);
				FlangeWeldSymbol.SetStrokeThickness(LineThickness);
				FlangeWeldSymbol.Draw(DrawingCanvas);
				WebWeldSymbol.SetScaleOrigin(ScaleOrigin);
				WebWeldSymbol.SetStrokeThickness(LineThickness);
				WebWeldSymbol.Draw(DrawingCanvas);
			}

			// Centre and symmetry lines are added last, so they render above every earlier child
			// of the canvas.
			DrawCenterLines(BasePlate, DrawingCanvas, 0.5454545454545454);
			DrawSymmetryLines(PlateOutline, DrawingCanvas, 0.6666666666666666);
		}
	}
}
