/*
 * Draws a connection between a main beam and a secondary beam, joined by a clip angle, a plate or
 * a stiffener, in two views, and returns the drawing as image bytes. GetImageByData sizes the
 * canvas with CalculateLayout. DrawConnection then draws the side view, the front view, the bolts
 * and finally the dimensions. The view methods store the shapes they build and the corner lists
 * clipSidePoints, clipFrontPoints, clipFrontOppositePoints and cutPoints in fields, and the bolt
 * and dimension code reads those fields, so this call order must be kept. Beam, clip, plate,
 * stiffener and offset lengths are multiplied by the scale field to get drawing units, and text
 * and stroke sizes grow with the canvas.
 */
namespace EC3.Draw
{
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using EC3.Data;
	using BraveRex.OldControls;

	/// <summary>
	/// Keeps the layout state for one drawing in fields. The scale starts at 1000 and is only ever
	/// changed to 10, so once a large drawing lowers it, later drawings made with the same instance
	/// also use 10.
	/// </summary>
	public class BBClipImageGenerator : ImageGeneratorBase
	{
		/// <summary>
		/// Reference canvas size. A canvas of 840 by 360 drawing units gives a text and stroke
		/// scale of 1.0; larger canvases scale up by the larger of the two ratios.
		/// </summary>
		private const double BaseWidth = 840d;
		private const double BaseHeight = 360d;
		/// <summary>
		/// Drawing units per data unit. Beam, clip, plate, stiffener and offset lengths are
		/// multiplied by it, and CalculateLayout may lower it to 10.
		/// </summary>
		private double scale;

		public BBClipImageGenerator()
		{
			// 1000 drawing units to the metre, until the canvas turns out too large.
			scale = 1000.0;
			clipSidePoints = new List<Point>();
			clipFrontPoints = new List<Point>();
			clipFrontOppositePoints = new List<Point>();
			cutPoints = new List<Point>();
		}

		/// <summary>
		/// mainOrigin is the main beam centre in the side view and secondOrigin the secondary beam
		/// centre in the front view; CalculateLayout puts both at half the canvas height.
		/// </summary>
		private Point mainOrigin;
		private Point secondOrigin;
		/// <summary>
		/// Scratch insertion point shared by the view methods. Each view assigns it before reading
		/// it, to place the section mark, the stiffener or the plate.
		/// </summary>
		private Point insertPoint;

		/// <summary>
		/// Canvas size, and the text and stroke factors that CalculateLayout derives from it.
		/// </summary>
		private double canvasWidth;
		private double canvasHeight;
		private double textScale;
		private double lineThickness;
		private double strokeThickness;
		/// <summary>
		/// Shapes built by the view methods. DrawConnection and DrawBolts read their PathPoints to
		/// anchor dimensions and bolts, so the views must be drawn first.
		/// </summary>
		private Profile mainBeamSide;
		private Profile secondBeamSide;
		private Profile clipSide;
		private Profile mainBeamFront;
		private Profile secondBeamFront;
		private Profile clipFront;
		private Profile clipFrontOpposite;

		private Plate plateSide;
		private Plate plateFront;
		private Plate plateFrontOpposite;
		private Plate stiffenerSide;
		private Plate stiffenerFront;

		/// <summary>
		/// Dimensions created by DrawConnection. A call rebuilds only those that apply to the
		/// selected connection type.
		/// </summary>
		private Dimension dimC;
		private Dimension dimAu;
		private Dimension dimBu;
		private Dimension dimBl;
		private Dimension dimAl;
		private Dimension dimDu;
		private Dimension dimDl;
		private Dimension dimL;
		private Dimension dimAp;

		/// <summary>
		/// Set by CalculateLayout to half the main beam width plus 25. It is also the X of the side
		/// view's main beam, measured from the left canvas edge.
		/// </summary>
		private double sideCenterX;
		private double mainHalfWidth;

		/// <summary>
		/// Corner lists filled by the views and CreateNotchFigure, then read by DrawConnection and
		/// DrawBolts. The three clip lists each hold four corners of a clip rectangle and are
		/// filled only for a clip angle. cutPoints holds six notch corners.
		/// </summary>
		private List<Point> clipSidePoints;
		private List<Point> clipFrontPoints;
		private List<Point> clipFrontOppositePoints;
		private List<Point> cutPoints;

		/// <summary>
		/// Offsets passed to the view methods. CalculateLayout sets only the Y offsets, so the X
		/// offsets stay 0.
		/// </summary>
		private double sideOffsetX;
		private double sideOffsetY;
		private double frontOffsetX;
		private double frontOffsetY;
		private double mainHeight;
		private double secondHeight;

		/// <summary>
		/// Sizes the canvas and sets the origins, the text and stroke factors and the vertical
		/// offsets from the beam and clip sizes. Example at scale 1000: a main beam 0.3 by 0.15, a
		/// secondary beam 0.2 by 0.1 and clip legs of 0.1 give a height of 300 + 200 = 500 and a
		/// width of 50 + 100 + 150 + 100 + 410 = 810.
		/// </summary>
		private void CalculateLayout(Canvas canvas, BBClipData data)
		{
			double height = 0.0;
			double width = 0.0;
			double secondX = 0.0;
			// The taller beam sets the height, plus 200 units of margin; both views are centred at
			// half of it.
			height += Math.Max(data.BeamMain.Height * scale, data.BeamSecond.Height * scale);
			height += 200.0;
			canvasHeight = height;
			canvas.Height = canvasHeight;
			// Half the main beam width plus 25. For a 150-unit width this is 75 + 25 = 100.
			mainHalfWidth = data.BeamMain.Width * scale / 2.0 + 25.0;
			// The width adds a 50 margin, the longer clip leg, both beam widths and a fixed 410
			// units.
			width += 50.0 + Math.Max(data.ClipAngle.Height, data.ClipAngle.Width) * scale;
			width += data.BeamMain.Width * scale;
			width += data.BeamSecond.Width * scale;
			width += 410.0;
			canvasWidth = width;
			canvas.Width = canvasWidth;
			sideCenterX = mainHalfWidth;
			// Places the secondary beam's front-view centre half its width plus 160 in from the
			// right edge. With the 810-wide example and a 100-unit secondary width: 810 - (50 +
			// 160) = 600.
			secondX += canvasWidth - (data.BeamSecond.Width * scale / 2.0 + 160.0);
			mainOrigin = new Point(sideCenterX, canvasHeight / 2.0);
			secondOrigin = new Point(secondX, canvasHeight / 2.0);
			// Takes the larger of the two size ratios, each rounded to two places. In the example,
			// 810/840 gives 0.96 and 500/360 gives 1.39, so text is scaled by 1.39.
			textScale = Math.Max(Math.Round(canvasWidth / BaseWidth, 2), Math.Round(canvasHeight / BaseHeight, 2));
			lineThickness = textScale;
			// Stroke thickness uses the same ratio as the text.
			strokeThickness = Math.Max(Math.Round(canvasWidth / BaseWidth, 2), Math.Round(canvasHeight / BaseHeight, 2));
			sideOffsetY = 0.0;
			frontOffsetY = 0.0;
			mainHeight = data.BeamMain.Height * scale;
			secondHeight = data.BeamSecond.Height * scale;
			// Both views hang the secondary beam from the main beam's top, so a taller secondary
			// beam reaches further down. Shifting both views up by half the height difference
			// centres it: a main height of 200 and a secondary height of 300 give an offset of
			// -50.
			if (mainHeight < secondHeight)
			{
				sideOffsetY = (secondHeight / 2.0 - mainHeight / 2.0) * -1.0;
				frontOffsetY = (secondHeight / 2.0 - mainHeight / 2.0) * -1.0;
			}
			// Above 30000 drawing units in either direction, the scale is reset to 10 and the
			// whole layout is recomputed, because every field above was derived from the old
			// scale. It is done once, even if the canvas still exceeds the limit at scale 10.
			if (Math.Max(canvas.Width, canvas.Height) > 30000.0 && scale != 10.0)
			{
				// Example: a beam height of 40 gives 40200 units at scale 1000, which is over the
				// limit. At scale 10 the height becomes 400 + 200 = 600.
				scale = 10.0;
				CalculateLayout(canvas, data);
			}
		}

		/// <summary>
		/// Returns null when the data is not a BBClipData. Otherwise it lays out and draws a fresh
		/// canvas, wraps it in a Viewbox and returns what SaveCanvasToByteArray produces.
		/// </summary>
		public override byte[] GetImageByData(BraveRex.Data.BaseData data)
		{
			BBClipData bBClipData = data as BBClipData;
			if (bBClipData == null)
			{
				return null;
			}
			Canvas canvas = new Canvas();
			// CalculateLayout replaces these starting sizes before they are read.
			canvas.Width = 100.0;
			canvas.Height = 100.0;
			CalculateLayout(canvas, bBClipData);
			DrawConnection(canvas, bBClipData);
			Viewbox viewbox = GetViewboxFromCanvas(canvas);
			// A viewbox that is not inside a window gets no layout pass on its own, so it is
			// measured and arranged at its own size before SaveCanvasToByteArray receives it.
			Size size = new Size(viewbox.Width, viewbox.Height);
			viewbox.Measure(size);
			viewbox.Arrange(new Rect(size));
			return SaveCanvasToByteArray(viewbox);
		}

		/// <summary>
		/// Draws both views and the bolts, then the dimensions, which read the shapes and corner
		/// lists the views left in fields. Without a main beam side profile it stops once the bolts
		/// are drawn.
		/// </summary>
		private void DrawConnection(Canvas canvas, BBClipData clipData)
		{
			DrawSideView(canvas, clipData, false, Brushes.Black, sideOffsetX, sideOffsetY);
			DrawFrontView(canvas, clipData, Brushes.Black, frontOffsetX, frontOffsetY);
			DrawBolts(canvas, clipData, Brushes.Black);
			if (mainBeamSide == null)
			{
				return;
			}
			Point anchor;
			// The dimension anchor depends on the connection type. For a clip angle it is the
			// first clip corner, which is on the main web face, Du below the main beam top. For a
			// plate it is the plate's second path point, and for any other type the stiffener's.
			switch (clipData.ToClipAngelPlate)
			{
			case ClipAngelPlateType.ToClipAngel:
				anchor = clipSidePoints[0];
				break;
			case ClipAngelPlateType.ToPlate:
				anchor = plateSide.PathPoints[1];
				break;
			default:
				anchor = stiffenerSide.PathPoints[1];
				break;
			}
			Point start = new Point(anchor.X, anchor.Y);
			// dimC runs right from the anchor by C in drawing units. Its text sits 20 units above
			// the Y of the main beam's first path point.
			Point end = new Point(anchor.X + clipData.C * scale, anchor.Y);
			Point location = new Point(anchor.X, mainBeamSide.PathPoints[0].Y - 20.0);
			dimC = new Dimension(start, end, location, EC3.Properties.Resources.BBClip_c);
			dimC.TextScale = textScale;
			dimC.Location1 = Dimension.DimmLocation.HorizontUp;
			dimC.StrockeThickness = lineThickness;
			dimC.StrockeThickness = strokeThickness;
			dimC.Draw(canvas);
			switch (clipData.ToClipAngelPlate)
			{
			case ClipAngelPlateType.ToPlate:
			{
				// For a plate, ap spans the full plate width, centred on the plate's first path
				// point.
				Point platePoint = plateSide.PathPoints[0];
				double halfWidth = clipData.Plate1.Width * scale / 2.0;
				dimAp = new Dimension(new Point(platePoint.X - halfWidth, platePoint.Y), new Point(platePoint.X + halfWidth, platePoint.Y), new Point(platePoint.X - halfWidth, platePoint.Y), EC3.Properties.Resources.All_ap);
				dimAp.TextScale = textScale;
				dimAp.Location1 = Dimension.DimmLocation.HorizontUp;
				dimAp.StrockeThickness = strokeThickness;
				dimAp.Draw(canvas);
				break;
			}
			case ClipAngelPlateType.ToStiffener:
			{
				Point stiffenerPoint = stiffenerSide.PathPoints[0];
				double halfWidth = clipData.Stiffener.Width * scale / 2.0;
				// The stiffener's ap line is set half the stiffener height below its first path
				// point, less 40.
				double y = stiffenerPoint.Y + clipData.Stiffener.Height * scale / 2.0 - 40.0;
				dimAp = new Dimension(new Point(stiffenerPoint.X - halfWidth, y), new Point(stiffenerPoint.X + halfWidth, y), new Point(stiffenerPoint.X - halfWidth, y), EC3.Properties.Resources.All_ap, Dimension.DimmLocation.HorizontUp);
				dimAp.TextScale = textScale;
				dimAp.TextBoxControl = App.BBClipGeometryPage.txtap;
				dimAp.StrockeThickness = strokeThickness;
				dimAp.Draw(canvas);
				break;
			}
			}
			// au continues from where dimC ended to notch corner 0 and keeps dimC's text level.
			// cutPoints was filled by CreateNotchFigure during DrawSideView.
			start = new Point(end.X, start.Y);
			end = new Point(cutPoints[0].X, cutPoints[0].Y);
			location.X = start.X;
			dimAu = new Dimension(start, end, location, EC3.Properties.Resources.BBClip_au);
			dimAu.TextScale = textScale;
			dimAu.Location1 = Dimension.DimmLocation.HorizontUp;
			dimAu.StrockeThickness = lineThickness;
			dimAu.StrockeThickness = strokeThickness;
			dimAu.Draw(canvas);
			// al keeps the X where C ended but moves to the level of notch corner 3, and ends at
			// corner 5. Its text goes 20 units below the Y of the main beam's path point 10.
			start.Y = cutPoints[3].Y;
			end = new Point(cutPoints[5].X, cutPoints[5].Y);
			location.Y = mainBeamSide.PathPoints[10].Y + 20.0;
			dimAl = new Dimension(start, end, location, EC3.Properties.Resources.BBClip_al);
			dimAl.TextScale = textScale;
			dimAl.Location1 = Dimension.DimmLocation.HorizontDown;
			dimAl.StrockeThickness = lineThickness;
			dimAl.StrockeThickness = strokeThickness;
			dimAl.Draw(canvas);
			// bu and bl follow the vertical notch runs, from corner 0 to 1 at the top and from
			// corner 4 to 5 at the bottom, with the text 30 units to the right.
			start = new Point(cutPoints[0].X, cutPoints[0].Y);
			end = new Point(cutPoints[1].X, cutPoints[1].Y);
			dimBu = new Dimension(start, end, 30.0, EC3.Properties.Resources.BBClip_bu, Dimension.DimmLocation.VerticalRight);
			dimBu.TextScale = textScale;
			dimBu.StrockeThickness = lineThickness;
			dimBu.StrockeThickness = strokeThickness;
			dimBu.Draw(canvas);
			start = new Point(cutPoints[4].X, cutPoints[4].Y);
			end = new Point(cutPoints[5].X, cutPoints[5].Y);
			dimBl = new Dimension(start, end, 30.0, EC3.Properties.Resources.BBClip_bl, Dimension.DimmLocation.VerticalRight);
			dimBl.TextScale = textScale;
			dimBl.StrockeThickness = lineThickness;
			dimBl.StrockeThickness = strokeThickness;
			dimBl.Draw(canvas);
			// Front-view vertical dimensions, all on a line at the X of the secondary beam's first
			// path point. None are drawn for a stiffener.
			switch (clipData.ToClipAngelPlate)
			{
			case ClipAngelPlateType.ToClipAngel:
			{
				// For a clip angle: du runs from the secondary beam's first path point to clip
				// corner 1, l runs along the clip from corner 1 to corner 2, and dl runs from
				// corner 2 to the secondary beam's path point 11. Each is drawn 40 units to the
				// left.
				double x = secondBeamFront.PathPoints[0].X;
				start = new Point(x, secondBeamFront.PathPoints[0].Y);
				end = new Point(x, clipFrontPoints[1].Y);
				dimDu = new Dimension(end, start, 40.0, EC3.Properties.Resources.BBClip_du, Dimension.DimmLocation.VerticalLeft);
				dimDu.TextScale = textScale;
				dimDu.TextBoxControl = App.BBClipGeometryPage.txtdu;
				dimDu.StrockeThickness = strokeThickness;
				dimDu.Draw(canvas);
				start = new Point(x, clipFrontPoints[1].Y);
				end = new Point(x, clipFrontPoints[2].Y);
				dimL = new Dimension(end, start, 40.0, EC3.Properties.Resources.BBClip_l, Dimension.DimmLocation.VerticalLeft);
				dimL.TextScale = textScale;
				dimL.TextBoxControl = App.BBClipGeometryPage.txtl;
				dimL.StrockeThickness = strokeThickness;
				dimL.Draw(canvas);
				end = new Point(x, secondBeamFront.PathPoints[11].Y);
				start = new Point(x, clipFrontPoints[2].Y);
				dimDl = new Dimension(end, start, 40.0, EC3.Properties.Resources.BBClip_dl, Dimension.DimmLocation.VerticalLeft);
				dimDl.Location1 = Dimension.DimmLocation.VerticalLeft;
				dimDl.TextScale = textScale;
				dimDl.TextBoxControl = App.BBClipGeometryPage.txtdl;
				dimDl.StrockeThickness = strokeThickness;
				dimDl.Draw(canvas);
				break;
			}
			case ClipAngelPlateType.ToPlate:
			{
				// For a plate: l runs from plate point 1 to point 4, du from secondary point 1 to
				// plate point 2, and dl from plate point 3 down by Dl in drawing units. Each is
				// drawn 10 units to the left.
				double x = secondBeamFront.PathPoints[0].X;
				start = new Point(x, plateFront.PathPoints[1].Y);
				end = new Point(x, plateFront.PathPoints[4].Y);
				dimL = new Dimension(end, start, 10.0, EC3.Properties.Resources.BBClip_l, Dimension.DimmLocation.VerticalLeft);
				dimL.TextScale = textScale;
				dimL.TextBoxControl = App.BBClipGeometryPage.txtl;
				dimL.StrockeThickness = strokeThickness;
				dimL.Draw(canvas);
				start = new Point(x, secondBeamFront.PathPoints[1].Y);
				end = new Point(x, plateFront.PathPoints[2].Y);
				dimDu = new Dimension(end, start, 10.0, EC3.Properties.Resources.BBClip_du, Dimension.DimmLocation.VerticalLeft);
				dimDu.TextScale = textScale;
				dimDu.TextBoxControl = App.BBClipGeometryPage.txtdu;
				dimDu.StrockeThickness = strokeThickness;
				dimDu.Draw(canvas);
				start = new Point(x, plateFront.PathPoints[3].Y);
				end = new Point(x, plateFront.PathPoints[3].Y + clipData.Dl * scale);
				dimDl = new Dimension(end, start, 10.0, EC3.Properties.Resources.BBClip_dl, Dimension.DimmLocation.VerticalLeft);
				dimDl.TextScale = textScale;
				dimDl.TextBoxControl = App.BBClipGeometryPage.txtdl;
				dimDl.StrockeThickness = strokeThickness;
				dimDl.Draw(canvas);
				break;
			}
			}
		}

		/// <summary>
		/// Draws the side view with zero offsets.
		/// </summary>
		private void DrawSideView(Canvas canvas, BBClipData clipData, bool highlight, SolidColorBrush brush)
		{
			DrawSideView(canvas, clipData, highlight, brush, 0.0, 0.0);
		}

		/// <summary>
		/// Draws the side view: the main beam profile, an optional stiffener, the secondary beam
		/// from the side with its notch, and the clip angle or plate. It fills mainBeamSide,
		/// stiffenerSide, secondBeamSide, clipSidePoints, plateSide and cutPoints, which later
		/// steps read.
		/// </summary>
		private void DrawSideView(Canvas canvas, BBClipData clipData, bool highlight, SolidColorBrush brush, double offsetX, double offsetY)
		{
			double mainBeamHeight = clipData.BeamMain.Height * scale;
			double mainBeamWidth = clipData.BeamMain.Width * scale;
			double mainWeb = clipData.BeamMain.WebThickness * scale;
			double mainFlange = clipData.BeamMain.FlangeThickness * scale;
			double secondBeamHeight = clipData.BeamSecond.Height * scale;
			double secondBeamWidth = clipData.BeamSecond.Width * scale;
			double secondWeb = clipData.BeamSecond.WebThickness * scale;
			double secondFlange = clipData.BeamSecond.FlangeThickness * scale;
			double clipHeight = clipData.ClipAngle.Height * scale;
			double clipWidth = clipData.ClipAngle.Width * scale;
			double clipWeb = clipData.ClipAngle.WebThickness * scale;
			double clipFlange = clipData.ClipAngle.FlangeThickness * scale;
			double rotation = 0.0;
			double clipShift = 0.0;
			double clipOffset = 0.0;
			// The main beam is centred on mainOrigin plus the offset.
			Point mainPoint = new Point(mainOrigin.X + offsetX, mainOrigin.Y + offsetY);
			// The secondary beam starts C to the right of the main web face. Its centre Y is the
			// main beam top plus half its own height, so the two tops line up.
			Point secondPoint = new Point(mainPoint.X + mainWeb / 2.0 + clipData.C * scale, mainPoint.Y - mainBeamHeight / 2.0 + secondBeamHeight / 2.0);
			// The clip starts at the main web face, level with the main beam top, and is then
			// moved down by Du.
			Point clipPoint = new Point(mainPoint.X + mainWeb / 2.0, mainPoint.Y - mainBeamHeight / 2.0);
			clipPoint.Y += clipData.Du * scale;
			// With the long leg on the main beam, the clip is offset by half the shorter leg,
			// moved down by L and rotated -90. Otherwise it is offset by half the longer leg and
			// rotated 90. Legs of 100 and 80 give offsets of 40 and 50.
			switch (clipData.LongLegTo)
			{
			case LongLeg.ToMain:
				clipOffset += Math.Min(clipWidth, clipHeight) / 2.0;
				clipShift = clipData.L * scale;
				rotation = -90.0;
				break;
			case LongLeg.ToSecond:
			default:
				clipOffset += Math.Max(clipWidth, clipHeight) / 2.0;
				rotation = 90.0;
				break;
			}
			clipPoint.Y += clipShift;
			clipPoint.X += clipOffset;
			insertPoint = new Point(mainOrigin.X, mainOrigin.Y);
			double legWidth;
			if (clipData.IsPlate)
			{
				legWidth = clipData.Plate1.Width;
			}
			else if (clipData.LongLegTo == LongLeg.ToMain)
			{
				legWidth = clipData.ClipAngle.Width;
			}
			else
			{
				legWidth = clipData.ClipAngle.Height;
			}
			// The section mark stands right of the main beam origin by the largest of Au, Al and a
			// leg width. That width is the plate width, the clip Width when LongLegTo is ToMain,
			// and otherwise the clip Height. The mark runs from 40 above to 40 below the main
			// beam.
			double markX = insertPoint.X + Math.Max(Math.Max(clipData.Au, clipData.Al), legWidth) * scale;
			Marks sectionMark = new Marks(new Point(markX, insertPoint.Y - clipData.BeamMain.Height * scale / 2.0 - 40.0), new Point(markX, insertPoint.Y + clipData.BeamMain.Height * scale / 2.0 + 40.0), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14820), Marks.Position.Left);
			sectionMark.Draw(canvas);
			// Each profile is built only when a section is selected.
			if (clipData.Beam1Section.Selected != null)
			{
				mainBeamSide = new Profile(mainPoint, clipData.Beam1Section.Selected.Type, mainBeamHeight, mainBeamWidth, mainWeb, mainFlange);
				mainBeamSide.StrokeColor = brush;
				mainBeamSide.StrockeThickness = lineThickness;
				mainBeamSide.StrockeThickness = strokeThickness;
				mainBeamSide.Draw(canvas);
			}
			if (clipData.ToClipAngelPlate == ClipAngelPlateType.ToStiffener)
			{
				// The stiffener's Y is the main beam centre less half the difference of the
				// heights, moved down by the flange thickness. A main beam of 300, a stiffener of
				// 200 and a flange of 10 give mainPoint.Y - 40. Its X is the web face plus half
				// the stiffener width.
				insertPoint = new Point(mainPoint.X + mainWeb / 2.0, mainPoint.Y - (mainBeamHeight - clipData.Stiffener.Height * scale) / 2.0);
				insertPoint.Y += mainFlange;
				insertPoint.X += clipData.Stiffener.Width * scale / 2.0;
				stiffenerSide = new Plate(insertPoint, clipData.Stiffener.Height * scale, clipData.Stiffener.Width * scale, clipData.Stiffener.Thickness * scale, Plate.PlateType.Rectangle);
				stiffenerSide.View = Plate.ViewType.Front;
				stiffenerSide.StrokeColor = brush;
				stiffenerSide.IsSensitive = false;
				stiffenerSide.StrockeThickness = strokeThickness;
				stiffenerSide.Draw(canvas);
			}
			if (clipData.Beam2Section.Selected != null)
			{
				secondBeamSide = new Profile(secondPoint, clipData.Beam2Section.Selected.Type, secondBeamHeight, secondBeamWidth, secondWeb, secondFlange);
				// The secondary beam is drawn as a side view with SideDirection Right and a Length
				// of half the main beam width plus 150.
				secondBeamSide.Length = mainBeamWidth / 2.0 + 150.0;
				secondBeamSide.View = Profile.ViewType.Side;
				secondBeamSide.SideDirection = Profile.Direction.Right;
				secondBeamSide.StrokeColor = brush;
				secondBeamSide.StrockeThickness = lineThickness;
				secondBeamSide.StrockeThickness = strokeThickness;
				secondBeamSide.Draw(canvas);
				double labelX = mainOrigin.X + mainBeamWidth / 2.0 + 100.0;
				Marks secondLabel = new Marks(new Point(labelX, secondPoint.Y - (clipData.BeamSecond.Height - 2.0 * clipData.BeamSecond.FlangeThickness) * scale / 2.0), new Point(labelX, secondPoint.Y - clipData.BeamSecond.Height * scale / 2.0 - 40.0), EC3.Properties.Resources.BBClip_SecondaryBeam);
				secondLabel.Draw(canvas);
			}
			// CreateNotchFigure runs twice here. Each call clears cutPoints and adds the same six
			// corners again, and the second figure becomes the secondary beam's CutObject.
			PathGeometry notch = new PathGeometry();
			if (CreateNotchFigure(clipData, mainPoint, canvas) != null)
			{
				notch.Figures.Add(CreateNotchFigure(clipData, mainPoint, canvas));
				secondBeamSide.CutObject = notch;
			}
			// Draws the notch outline through corners 0-1-2 and 3-4-5. The 2-3 segment is added
			// only when C is zero.
			if (cutPoints.Count > 0)
			{
				canvas.Children.Add(EC3.Data.Utils.AddLine(cutPoints[0], cutPoints[1], lineThickness, brush));
				canvas.Children.Add(EC3.Data.Utils.AddLine(cutPoints[1], cutPoints[2], lineThickness, brush));
				canvas.Children.Add(EC3.Data.Utils.AddLine(cutPoints[3], cutPoints[4], lineThickness, brush));
				canvas.Children.Add(EC3.Data.Utils.AddLine(cutPoints[4], cutPoints[5], lineThickness, brush));
				if (clipData.C == 0.0)
				{
					canvas.Children.Add(EC3.Data.Utils.AddLine(cutPoints[2], cutPoints[3], lineThickness, brush));
				}
			}
			switch (clipData.ToClipAngelPlate)
			{
			case ClipAngelPlateType.ToClipAngel:
			{
				if (clipData.ClipSection.Selected != null)
				{
					clipSide = new Profile(clipPoint, clipData.ClipSection.Selected.Type, clipHeight, clipWidth, clipWeb, clipFlange);
					clipSide.StrokeColor = brush;
					clipSide.Length = clipData.L * scale;
					clipSide.StrockeThickness = lineThickness;
					clipSide.View = (clipData.LongLegTo == LongLeg.ToMain) ? Profile.ViewType.Top : Profile.ViewType.Side;
					clipSide.SideDirection = Profile.Direction.Right;
					clipSide.RotationAngle = rotation;
					clipSide.StrockeThickness = strokeThickness;
					clipSide.IsEndGaped = false;
					clipSide.Draw(canvas);
				}
				// In both leg cases, clipSidePoints starts at the main web face, Du below the main
				// beam top, because the offset and shift added to clipPoint are taken back here.
				// From there the rectangle runs right by the leg width (twice the offset) and down
				// by L.
				Point corner = new Point(clipPoint.X, clipPoint.Y);
				switch (clipData.LongLegTo)
				{
				case LongLeg.ToMain:
					corner.X -= Math.Min(clipWidth, clipHeight) / 2.0;
					corner.Y -= clipShift;
					break;
				case LongLeg.ToSecond:
					corner.X -= Math.Max(clipWidth, clipHeight) / 2.0;
					clipShift = clipData.L * scale;
					break;
				default:
					corner.X -= Math.Max(clipWidth, clipHeight) / 2.0;
					break;
				}
				clipSidePoints.Clear();
				clipSidePoints.Add(corner);
				corner.X += clipOffset * 2.0;
				clipSidePoints.Add(corner);
				corner.Y += clipShift;
				clipSidePoints.Add(corner);
				corner.X -= clipOffset * 2.0;
				clipSidePoints.Add(corner);
				break;
			}
			case ClipAngelPlateType.ToPlate:
				// The plate's X is the web face plus half the plate width. Its Y is the main beam
				// centre less half the difference of the heights, plus Du.
				insertPoint = new Point(mainPoint.X + mainWeb / 2.0, mainPoint.Y - (mainBeamHeight - clipData.Plate1.Height * scale) / 2.0);
				insertPoint.Y += clipData.Du * scale;
				insertPoint.X += clipData.Plate1.Width * scale / 2.0;
				plateSide = new Plate(insertPoint, clipData.Plate1.Height * scale, clipData.Plate1.Width * scale, clipData.Plate1.Thickness * scale, Plate.PlateType.Rectangle);
				plateSide.View = Plate.ViewType.Front;
				plateSide.StrokeColor = brush;
				plateSide.IsSensitive = false;
				plateSide.StrockeThickness = strokeThickness;
				plateSide.Draw(canvas);
				break;
			}
		}

		/// <summary>
		/// Draws the front view with zero offsets.
		/// </summary>
		private void DrawFrontView(Canvas canvas, BBClipData clipData, SolidColorBrush brush)
		{
			DrawFrontView(canvas, clipData, brush, 0.0, 0.0);
		}

		/// <summary>
		/// Draws the front view: the main beam along the view, the secondary beam profile, clip
		/// angles or plates on the faces of the secondary web, and the labels. It fills
		/// mainBeamFront, stiffenerFront, secondBeamFront, the two front corner lists, plateFront
		/// and plateFrontOpposite.
		/// </summary>
		private void DrawFrontView(Canvas canvas, BBClipData clipData, SolidColorBrush brush, double offsetX, double offsetY)
		{
			double mainBeamHeight = clipData.BeamMain.Height * scale;
			double mainBeamWidth = clipData.BeamMain.Width * scale;
			double mainWeb = clipData.BeamMain.WebThickness * scale;
			double mainFlange = clipData.BeamMain.FlangeThickness * scale;
			double secondBeamHeight = clipData.BeamSecond.Height * scale;
			double secondBeamWidth = clipData.BeamSecond.Width * scale;
			double secondWeb = clipData.BeamSecond.WebThickness * scale;
			double secondFlange = clipData.BeamSecond.FlangeThickness * scale;
			double clipHeight = clipData.ClipAngle.Height * scale;
			double clipWidth = clipData.ClipAngle.Width * scale;
			double clipWeb = clipData.ClipAngle.WebThickness * scale;
			double clipFlange = clipData.ClipAngle.FlangeThickness * scale;
			double rotation = 0.0;
			double clipDrop = 0.0;
			double clipShift = 0.0;
			double clipOffset = 0.0;
			// The main beam starts half the secondary width plus 80 left of the secondary centre.
			// Its Length below is the secondary width plus 80 twice, matching that offset.
			Point mainPoint = new Point(secondOrigin.X + offsetX - secondBeamWidth / 2.0 - 80.0, secondOrigin.Y + offsetY);
			Point secondPoint = new Point(secondOrigin.X + offsetX, mainPoint.Y - mainBeamHeight / 2.0 + secondBeamHeight / 2.0);
			// The clip starting points sit on each face of the secondary web, level with the main
			// beam top, and are moved down by Du.
			Point leftClip = new Point(secondPoint.X - secondWeb / 2.0, mainPoint.Y - mainBeamHeight / 2.0);
			Point rightClip = new Point(secondPoint.X + secondWeb / 2.0, mainPoint.Y - mainBeamHeight / 2.0);
			leftClip.Y += clipData.Du * scale;
			rightClip.Y += clipData.Du * scale;
			// With the long leg on the main beam, both clips are offset by half the longer leg,
			// the left clip moves down by L and the rotation is 90. Otherwise they are offset by
			// half the shorter leg, the right clip moves down by L and the rotation is -90. The
			// left clip always uses the negated rotation.
			switch (clipData.LongLegTo)
			{
			case LongLeg.ToMain:
				clipOffset += Math.Max(clipWidth, clipHeight) / 2.0;
				clipShift = clipData.L * scale;
				rotation = 90.0;
				break;
			case LongLeg.ToSecond:
			default:
				clipOffset += Math.Min(clipWidth, clipHeight) / 2.0;
				clipDrop = clipData.L * scale;
				rotation = -90.0;
				break;
			}
			leftClip.Y += clipShift;
			leftClip.X -= clipOffset;
			rightClip.Y += clipDrop;
			rightClip.X += clipOffset;
			insertPoint = new Point(secondOrigin.X, secondOrigin.Y);
			Marks sectionLabel = new Marks(new Point(insertPoint.X, insertPoint.Y - clipData.BeamMain.Height * scale / 2.0 - 40.0), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14826));
			sectionLabel.Draw(canvas);
			if (clipData.Beam1Section.Selected != null)
			{
				mainBeamFront = new Profile(mainPoint, clipData.Beam1Section.Selected.Type, mainBeamHeight, mainBeamWidth, mainWeb, mainFlange);
				mainBeamFront.Length = secondBeamWidth + 80.0 + 80.0;
				mainBeamFront.View = Profile.ViewType.Side;
				mainBeamFront.SideDirection = Profile.Direction.Right;
				mainBeamFront.StrokeColor = brush;
				mainBeamFront.StrockeThickness = lineThickness;
				mainBeamFront.StrockeThickness = strokeThickness;
				mainBeamFront.IsStartGaped = true;
				mainBeamFront.Draw(canvas);
			}
			if (clipData.ToClipAngelPlate == ClipAngelPlateType.ToStiffener)
			{
				// The stiffener goes against the right face of the secondary web, moved out by
				// half its thickness.
				insertPoint = new Point(secondPoint.X + secondWeb / 2.0, secondPoint.Y - (secondBeamHeight - clipData.Stiffener.Height * scale) / 2.0);
				insertPoint.Y += mainFlange;
				insertPoint.X += clipData.Stiffener.Thickness * scale / 2.0;
				stiffenerFront = new Plate(insertPoint, clipData.Stiffener.Height * scale, clipData.Stiffener.Width * scale, clipData.Stiffener.Thickness * scale, Plate.PlateType.Rectangle);
				stiffenerFront.View = Plate.ViewType.Left;
				stiffenerFront.StrokeColor = brush;
				stiffenerFront.IsSensitive = false;
				stiffenerFront.StrockeThickness = strokeThickness;
				stiffenerFront.Draw(canvas);
			}
			if (clipData.Beam2Section.Selected != null)
			{
				secondBeamFront = new Profile(secondPoint, clipData.Beam2Section.Selected.Type, secondBeamHeight, secondBeamWidth, secondWeb, secondFlange);
				secondBeamFront.Length = mainBeamWidth / 2.0 + 50.0;
				secondBeamFront.StrokeColor = brush;
				secondBeamFront.StrockeThickness = lineThickness;
				secondBeamFront.StrockeThickness = strokeThickness;
				secondBeamFront.Draw(canvas);
			}
			switch (clipData.ToClipAngelPlate)
			{
			case ClipAngelPlateType.ToClipAngel:
			{
				// Both clips are set up, but the right one is drawn only for a two-sided clip; the
				// left one is drawn whenever a clip section is selected.
				if (clipData.ClipSection.Selected != null)
				{
					clipFrontOpposite = new Profile(rightClip, clipData.ClipSection.Selected.Type, clipHeight, clipWidth, clipWeb, clipFlange);
					clipFrontOpposite.Length = clipData.L * scale;
					clipFrontOpposite.StrokeColor = brush;
					clipFrontOpposite.StrockeThickness = lineThickness;
					clipFront = new Profile(leftClip, clipData.ClipSection.Selected.Type, clipHeight, clipWidth, clipWeb, clipFlange);
					clipFront.Length = clipData.L * scale;
					clipFront.StrokeColor = brush;
					clipFront.StrockeThickness = lineThickness;
					if (clipData.LongLegTo == LongLeg.ToMain)
					{
						clipFrontOpposite.View = Profile.ViewType.Side;
						clipFront.View = Profile.ViewType.Side;
					}
					else
					{
						clipFrontOpposite.View = Profile.ViewType.Top;
						clipFront.View = Profile.ViewType.Top;
					}
					clipFrontOpposite.SideDirection = Profile.Direction.Right;
					clipFrontOpposite.RotationAngle = rotation;
					clipFront.SideDirection = Profile.Direction.Right;
					clipFront.RotationAngle = rotation * -1.0;
					clipFrontOpposite.StrockeThickness = strokeThickness;
					clipFrontOpposite.IsEndGaped = false;
					if (clipData.TwoSideClip)
					{
						clipFrontOpposite.Draw(canvas);
					}
					clipFront.StrockeThickness = strokeThickness;
					clipFront.IsEndGaped = false;
					clipFront.Draw(canvas);
				}
				// Once the offsets and shifts are taken back, both corners start at their web
				// face, Du below the main beam top. Each rectangle then runs outward by the leg
				// width and down by L.
				Point rightCorner = new Point(rightClip.X, rightClip.Y);
				Point leftCorner = new Point(leftClip.X, leftClip.Y);
				switch (clipData.LongLegTo)
				{
				case LongLeg.ToMain:
					rightCorner.X -= Math.Max(clipWidth, clipHeight) / 2.0;
					leftCorner.X += Math.Max(clipWidth, clipHeight) / 2.0;
					clipDrop = clipData.L * scale;
					leftCorner.Y -= clipShift;
					break;
				case LongLeg.ToSecond:
					rightCorner.X -= Math.Min(clipWidth, clipHeight) / 2.0;
					leftCorner.X += Math.Min(clipWidth, clipHeight) / 2.0;
					clipShift = clipData.L * scale;
					rightCorner.Y -= clipDrop;
					break;
				default:
					rightCorner.X -= Math.Min(clipWidth, clipHeight) / 2.0;
					rightCorner.Y -= clipDrop;
					leftCorner.X += Math.Min(clipWidth, clipHeight) / 2.0;
					leftCorner.Y -= clipShift;
					break;
				}
				// Corner order in each list is: web face top, outer top, outer bottom, web face
				// bottom. DrawBolts uses corner 1 of each list and corner 0 of the left list.
				clipFrontOppositePoints.Clear();
				clipFrontPoints.Clear();
				clipFrontOppositePoints.Add(rightCorner);
				rightCorner.X += clipOffset * 2.0;
				clipFrontOppositePoints.Add(rightCorner);
				rightCorner.Y += clipDrop;
				clipFrontOppositePoints.Add(rightCorner);
				rightCorner.X -= clipOffset * 2.0;
				clipFrontOppositePoints.Add(rightCorner);
				clipFrontPoints.Add(leftCorner);
				leftCorner.X -= clipOffset * 2.0;
				clipFrontPoints.Add(leftCorner);
				leftCorner.Y += clipShift;
				clipFrontPoints.Add(leftCorner);
				leftCorner.X += clipOffset * 2.0;
				clipFrontPoints.Add(leftCorner);
				break;
			}
			case ClipAngelPlateType.ToPlate:
				// The left plate sits against the left web face, moved out by half its thickness,
				// and centred half the plate height plus Du below the main beam top. For a
				// two-sided connection a second plate is mirrored to the right.
				insertPoint = new Point(secondPoint.X - secondWeb / 2.0, secondPoint.Y - (secondBeamHeight - clipData.Plate1.Height * scale) / 2.0);
				insertPoint.Y += clipData.Du * scale;
				insertPoint.X -= clipData.Plate1.Thickness * scale / 2.0;
				plateFront = new Plate(insertPoint, clipData.Plate1.Height * scale, clipData.Plate1.Width * scale, clipData.Plate1.Thickness * scale, Plate.PlateType.Rectangle);
				plateFront.View = Plate.ViewType.Left;
				plateFront.StrokeColor = brush;
				plateFront.IsSensitive = false;
				plateFront.StrockeThickness = strokeThickness;
				plateFront.Draw(canvas);
				if (clipData.TwoSideClip)
				{
					insertPoint = new Point(secondPoint.X + secondWeb / 2.0, secondPoint.Y - (secondBeamHeight - clipData.Plate1.Height * scale) / 2.0);
					insertPoint.Y += clipData.Du * scale;
					insertPoint.X += clipData.Plate1.Thickness * scale / 2.0;
					plateFrontOpposite = new Plate(insertPoint, clipData.Plate1.Height * scale, clipData.Plate1.Width * scale, clipData.Plate1.Thickness * scale, Plate.PlateType.Rectangle);
					plateFrontOpposite.View = Plate.ViewType.Left;
					plateFrontOpposite.StrokeColor = brush;
					plateFrontOpposite.IsSensitive = false;
					plateFrontOpposite.StrockeThickness = strokeThickness;
					plateFrontOpposite.Draw(canvas);
				}
				break;
			}
			// The main-beam label leader stands 70 units right of the secondary beam's half width,
			// starting at the inner face of its top flange.
			double labelX = secondOrigin.X + secondBeamWidth / 2.0 + 70.0;
			Point labelStart = new Point(labelX, secondPoint.Y - (clipData.BeamSecond.Height - 2.0 * clipData.BeamSecond.FlangeThickness) * scale / 2.0);
			Point labelEnd = new Point(labelX, secondPoint.Y - clipData.BeamSecond.Height * scale / 2.0 - 40.0);
			new Marks(labelStart, labelEnd, EC3.Properties.Resources.BBClip_MainBeam).Draw(canvas);
			double thickness = 0.0;
			string text = string.Empty;
			switch (clipData.ToClipAngelPlate)
			{
			case ClipAngelPlateType.ToClipAngel:
				// This thickness only offsets the type label. It is the clip Height unless the
				// long leg goes to the secondary beam, and otherwise the plate or stiffener
				// thickness.
				thickness = (clipData.LongLegTo != LongLeg.ToSecond) ? clipData.ClipAngle.Height : clipData.ClipAngle.Width;
				text = EC3.Properties.Resources.BBClip_toClipAngel;
				break;
			case ClipAngelPlateType.ToPlate:
				thickness = clipData.Plate1.Thickness;
				text = EC3.Properties.Resources.BBClip_toPlate;
				break;
			default:
				thickness = clipData.Stiffener.Thickness;
				text = EC3.Properties.Resources.BBClip_toStiffener;
				break;
			}
			// The type leader starts at the inner face of the secondary beam's top flange plus Du,
			// and ends 40 units above the secondary beam top.
			double labelY = secondPoint.Y - (clipData.BeamSecond.Height - 2.0 * clipData.BeamSecond.FlangeThickness) * scale / 2.0 + clipData.Du * scale;
			double topY = secondPoint.Y - clipData.BeamSecond.Height * scale / 2.0 - 40.0;
			// Clip angles and plates are drawn left of the web, so their label moves left by 0.8
			// of the thickness plus half the web. The stiffener sits on the right, so its label
			// moves right. The end point is one unit further out, which gives a slight slant.
			if (clipData.ToClipAngelPlate == ClipAngelPlateType.ToClipAngel || clipData.ToClipAngelPlate == ClipAngelPlateType.ToPlate)
			{
				labelStart = new Point(secondOrigin.X - thickness * scale * 0.8 - clipData.BeamSecond.WebThickness * scale / 2.0, labelY);
				labelEnd = new Point(labelStart.X - 1.0, topY);
			}
			else
			{
				labelStart = new Point(secondOrigin.X + thickness * scale * 0.8 + clipData.BeamSecond.WebThickness * scale / 2.0, labelY);
				labelEnd = new Point(labelStart.X + 1.0, topY);
			}
			Marks typeLabel = new Marks(labelStart, labelEnd, text);
			typeLabel.TextBoxControl = App.BBClipGeometryPage.cmbSectionClipAngel;
			typeLabel.Draw(canvas);
		}

		/// <summary>
		/// Draws bolt groups for bolted connections: to the main beam only with a clip angle, and
		/// to the secondary beam for any type. It reads the corner lists and the plate and
		/// stiffener shapes left by the views. It stops when the main beam side profile is missing
		/// or a needed bolt diameter is not selected.
		/// </summary>
		private void DrawBolts(Canvas canvas, BBClipData clipData, SolidColorBrush brush)
		{
			// Each bolt group's vertical extent is the connection length less the top and bottom
			// edge distances. An L of 0.2 with both distances at 0.04 gives 200 - 80 = 120. For a
			// stiffener, the secondary group uses the stiffener height instead of L.
			double mainSpan = clipData.L * scale - (clipData.BoltMain.DistanceUpper * scale + clipData.BoltMain.DistanceLower * scale);
			double mainLeg = 0.0;
			double secondSpan = 0.0;
			double secondLeg = 0.0;
			if (clipData.ToClipAngelPlate != ClipAngelPlateType.ToStiffener)
			{
				secondSpan = (clipData.L - (clipData.BoltSecond.DistanceUpper + clipData.BoltSecond.DistanceLower)) * scale;
			}
			else
			{
				secondSpan = (clipData.Stiffener.Height - (clipData.BoltSecond.DistanceUpper + clipData.BoltSecond.DistanceLower)) * scale;
			}
			if (mainBeamSide == null)
			{
				return;
			}
			switch (clipData.ToClipAngelPlate)
			{
			case ClipAngelPlateType.ToClipAngel:
				if (clipData.LongLegTo == LongLeg.ToMain)
				{
					// The leg on the main beam is the longer one when LongLegTo is ToMain, and the
					// shorter one otherwise. Subtracting both side distances leaves the width that
					// centres the group: legs of 100 and 80 with side distances of 30 each leave
					// 40.
					mainLeg = Math.Max(clipData.ClipAngle.Height * scale, clipData.ClipAngle.Width * scale);
					secondLeg = Math.Min(clipData.ClipAngle.Height * scale, clipData.ClipAngle.Width * scale);
				}
				else
				{
					mainLeg = Math.Min(clipData.ClipAngle.Height * scale, clipData.ClipAngle.Width * scale);
					secondLeg = Math.Max(clipData.ClipAngle.Height * scale, clipData.ClipAngle.Width * scale);
				}
				mainLeg -= clipData.BoltMain.DistanceSide * scale + clipData.BoltMain.DistanceSideRight * scale;
				if (clipData.ToMainBeam == ConectType.Bolted)
				{
					// Side-view bolts pass through the main web and one clip web. They start at
					// clip corner 0, moved down by the top distance and left by the main web
					// thickness.
					double boltLength = clipData.BeamMain.WebThickness * scale + clipData.ClipAngle.WebThickness * scale;
					Point sidePoint = clipSidePoints[0];
					sidePoint.Y += clipData.BoltMain.DistanceUpper * scale;
					sidePoint.X -= clipData.BeamMain.WebThickness * scale;
					EC3Collection<double> spaces = new EC3Collection<double>();
					EC3Collection<double> columns = new EC3Collection<double>();
					for (int j = 0; j < clipData.BoltMain.ListSpaces.Count; j++)
					{
						spaces.Add(clipData.BoltMain.ListSpaces[j] * scale);
					}
					for (int k = 0; k < clipData.BoltMain.ListSpacesColumn.Count; k++)
					{
						columns.Add(clipData.BoltMain.ListSpacesColumn[k] * scale);
					}
					// Returning here also skips the secondary-beam bolts.
					if (clipData.BoltMain.BoltDiameter.Selected == null)
					{
						return;
					}
					Boltmap sideBolts = new Boltmap(sidePoint, Boltmap.BoltmapType.IrregularMap, spaces, columns, clipData.BoltMain.Diameter);
					sideBolts.HeadHeight = clipData.BoltMain.HeadHeight;
					sideBolts.HeadDiam = clipData.BoltMain.HeadDiameter;
					sideBolts.View = Boltmap.ViewType.Left;
					sideBolts.Length = boltLength;
					sideBolts.StrockeThickness = strokeThickness;
					sideBolts.Draw(canvas);
					// Example with the long leg to the main beam, legs of 100 and 80, and side
					// distances of 30: corner 1 is 100 left of the web face. Adding 30 and half of
					// 40 puts the group 50 from the web face. Y goes down by the top distance plus
					// half the span: 40 + 60 = 100.
					Point frontPoint = clipFrontPoints[1];
					frontPoint.X += clipData.BoltMain.DistanceSide * scale;
					frontPoint.X += mainLeg / 2.0;
					frontPoint.Y += clipData.BoltMain.DistanceUpper * scale;
					frontPoint.Y += mainSpan / 2.0;
					Boltmap frontBolts = new Boltmap(frontPoint, Boltmap.BoltmapType.IrregularMap, spaces, columns, clipData.BoltMain.Diameter);
					frontBolts.StrockeThickness = strokeThickness;
					frontBolts.Draw(canvas);
					Point oppositePoint = clipFrontOppositePoints[1];
					oppositePoint.X -= clipData.BoltMain.DistanceSide * scale;
					oppositePoint.X -= mainLeg / 2.0;
					oppositePoint.Y += clipData.BoltMain.DistanceUpper * scale;
					oppositePoint.Y += mainSpan / 2.0;
					Boltmap oppositeBolts = new Boltmap(oppositePoint, Boltmap.BoltmapType.IrregularMap, spaces, columns, clipData.BoltMain.Diameter);
					oppositeBolts.StrockeThickness = strokeThickness;
					// The mirrored group is drawn only for two-sided clips, matching the right
					// clip in the front view.
					if (clipData.TwoSideClip)
					{
						oppositeBolts.Draw(canvas);
					}
				}
				break;
			case ClipAngelPlateType.ToPlate:
				secondLeg = clipData.Plate1.Width * scale;
				break;
			default:
				secondLeg = clipData.Stiffener.Width * scale;
				break;
			}
			// The secondary leg is the clip's other leg, the plate width or the stiffener width,
			// less the secondary side distances.
			secondLeg -= clipData.BoltSecond.DistanceSide * scale + clipData.BoltSecond.DistanceSideRight * scale;
			if (clipData.ToSecondBeam != ConectType.Bolted)
			{
				return;
			}
			EC3Collection<double> secondSpaces = new EC3Collection<double>();
			EC3Collection<double> secondColumns = new EC3Collection<double>();
			for (int m = 0; m < clipData.BoltSecond.ListSpaces.Count; m++)
			{
				secondSpaces.Add(clipData.BoltSecond.ListSpaces[m] * scale);
			}
			for (int n = 0; n < clipData.BoltSecond.ListSpacesColumn.Count; n++)
			{
				secondColumns.Add(clipData.BoltSecond.ListSpacesColumn[n] * scale);
			}
			// The side-view group uses the same anchors as dimC in DrawConnection. It moves right
			// by DistanceSideRight plus half the remaining leg, and down by the top distance plus
			// half the span.
			Point secondPoint;
			switch (clipData.ToClipAngelPlate)
			{
			case ClipAngelPlateType.ToClipAngel:
				secondPoint = clipSidePoints[0];
				break;
			case ClipAngelPlateType.ToPlate:
				secondPoint = plateSide.PathPoints[1];
				break;
			default:
				secondPoint = stiffenerSide.PathPoints[1];
				break;
			}
			secondPoint.X += clipData.BoltSecond.DistanceSideRight * scale;
			secondPoint.X += secondLeg / 2.0;
			secondPoint.Y += clipData.BoltSecond.DistanceUpper * scale;
			secondPoint.Y += secondSpan / 2.0;
			if (clipData.BoltSecond.BoltDiameter.Selected == null)
			{
				return;
			}
			Boltmap secondSideBolts = new Boltmap(secondPoint, Boltmap.BoltmapType.IrregularMap, secondSpaces, secondColumns, clipData.BoltSecond.Diameter);
			secondSideBolts.StrockeThickness = strokeThickness;
			secondSideBolts.Draw(canvas);
			// Front-view bolts pass through the secondary web and one or two clip or plate
			// thicknesses. A web of 0.008 and a clip web of 0.01 on two sides give 8 + 20 = 28
			// units. A stiffener adds its thickness once.
			double clipCount = clipData.TwoSideClip ? 2.0 : 1.0;
			double secondBoltLength;
			Point secondFrontPoint;
			switch (clipData.ToClipAngelPlate)
			{
			case ClipAngelPlateType.ToClipAngel:
				secondBoltLength = clipData.BeamSecond.WebThickness * scale + clipData.ClipAngle.WebThickness * scale * clipCount;
				secondFrontPoint = clipFrontPoints[0];
				secondFrontPoint.X -= clipData.ClipAngle.WebThickness * scale;
				break;
			case ClipAngelPlateType.ToPlate:
				secondBoltLength = clipData.BeamSecond.WebThickness * scale + clipData.Plate1.Thickness * scale * clipCount;
				secondFrontPoint = new Point(plateFront.PathPoints[2].X, plateFront.PathPoints[1].Y);
				secondFrontPoint.X -= clipData.Plate1.Thickness * scale;
				break;
			default:
				secondBoltLength = (clipData.BeamSecond.WebThickness + clipData.Stiffener.Thickness) * scale;
				secondFrontPoint = stiffenerFront.PathPoints[1];
				secondFrontPoint.X -= clipData.BeamMain.WebThickness * scale;
				break;
			}
			secondFrontPoint.Y += clipData.BoltSecond.DistanceUpper * scale;
			Boltmap secondFrontBolts = new Boltmap(secondFrontPoint, Boltmap.BoltmapType.IrregularMap, secondSpaces, secondColumns, clipData.BoltSecond.Diameter);
			secondFrontBolts.HeadDiam = clipData.BoltSecond.HeadDiameter;
			secondFrontBolts.HeadHeight = clipData.BoltSecond.HeadHeight;
			secondFrontBolts.View = Boltmap.ViewType.Left;
			secondFrontBolts.Length = secondBoltLength;
			secondFrontBolts.StrockeThickness = strokeThickness;
			secondFrontBolts.Draw(canvas);
		}

		/// <summary>
		/// Builds a closed path for the notched region of the secondary beam's side view and
		/// records six outline corners in cutPoints. Returns null without a main beam side profile,
		/// leaving cutPoints empty.
		/// </summary>
		private PathFigure CreateNotchFigure(BBClipData clipData, Point origin, Canvas canvas)
		{
			cutPoints.Clear();
			if (mainBeamSide == null)
			{
				return null;
			}
			PathFigure figure = new PathFigure();
			Point current = new Point(0.0, 0.0);
			Point corner = default(Point);
			// The path starts at the canvas top (Y 0), right of the origin by half of
			// mainBeamSide.tw plus C plus Au. With origin 100, tw 8, C 0.01 and Au 0.05 this is
			// 100 + 4 + 10 + 50 = 164.
			current.X = origin.X + mainBeamSide.tw / 2.0;
			current.X += clipData.C * scale;
			current.X += clipData.Au * scale;
			figure.StartPoint = current;
			// The path drops to Bu below the secondary beam top, which is its insertion Y less
			// half its Height. Corner 0 is at the top and corner 1 at this point.
			current.Y = secondBeamSide.InsertionPoint.Y;
			current.Y -= secondBeamSide.Height / 2.0;
			current.Y += clipData.Bu * scale;
			corner = new Point(current.X, current.Y);
			corner.Y -= clipData.Bu * scale;
			cutPoints.Add(corner);
			figure.Segments.Add(new LineSegment(current, true));
			corner.Y = current.Y;
			cutPoints.Add(corner);
			// The path runs left to the origin plus half of secondBeamSide.tw. Corner 2 is that X
			// plus C, at the same level.
			current.X = origin.X + secondBeamSide.tw / 2.0;
			figure.Segments.Add(new LineSegment(current, true));
			corner.X = current.X + clipData.C * scale;
			corner.Y = current.Y;
			cutPoints.Add(corner);
			// The path drops to Bl above the secondary beam bottom, giving corner 3 at that X plus
			// C. It then runs right to C plus Al past the origin's half tw for corner 4. Corner 5
			// is Bl lower, on the secondary beam bottom.
			current.Y = secondBeamSide.InsertionPoint.Y;
			current.Y += secondBeamSide.Height / 2.0;
			current.Y -= clipData.Bl * scale;
			figure.Segments.Add(new LineSegment(current, true));
			corner.X = current.X + clipData.C * scale;
			corner.Y = current.Y;
			cutPoints.Add(corner);
			current.X = origin.X + mainBeamSide.tw / 2.0;
			current.X += clipData.C * scale;
			current.X += clipData.Al * scale;
			figure.Segments.Add(new LineSegment(current, true));
			corner = new Point(current.X, current.Y);
			cutPoints.Add(corner);
			// From here the path goes down to the canvas bottom, across to the right edge, up to
			// the top and back to the start. The figure therefore encloses everything right of the
			// notch outline, out to the canvas edges.
			current.Y = canvas.Height;
			figure.Segments.Add(new LineSegment(current, true));
			corner.Y += clipData.Bl * scale;
			cutPoints.Add(corner);
			current.X = canvas.Width;
			figure.Segments.Add(new LineSegment(current, true));
			current.Y = 0.0;
			figure.Segments.Add(new LineSegment(current, true));
			current.X = origin.X + mainBeamSide.tw / 2.0;
			current.X += clipData.C * scale;
			current.X += clipData.Au * scale;
			figure.Segments.Add(new LineSegment(current, true));
			return figure;
		}
	}
}
