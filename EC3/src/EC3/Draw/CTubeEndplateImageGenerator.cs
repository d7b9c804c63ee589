/*
 * Draws a splice between two O-shaped column sections joined by a pair of end plates, then returns
 * the picture as a byte array. The canvas holds a front view on the left and a top view on the
 * right. GetImageByData casts the input and calls CalculateLayout to size the canvas and fill the
 * origin and scale fields. DrawImage then draws both views, the bolts, the weld, the stiffeners,
 * the labels and the dimensions. Later steps read shapes stored by earlier ones, so the drawing
 * order matters. Every length from the data is multiplied by MmFactor before use.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using BraveRex.OldControls;

namespace EC3.Draw
{
	/// <summary>
	/// Drawn shapes are kept in fields so later steps can read their geometry, such as
	/// m_largeColumnSection.Height and m_upperEndplate.PathPoints.
	/// </summary>
	public class CTubeEndplateImageGenerator : ImageGeneratorBase
	{
		/// <summary>
		/// Reference canvas size used as the divisor for the text and line scales. For example, a
		/// canvas 1680 wide gives a width ratio of 2.
		/// </summary>
		private const double RefCanvasWidth = 840d;
		private const double RefCanvasHeight = 300d;
		/// <summary>
		/// Multiplier applied to every data length before it is placed on the canvas, so a value of
		/// 0.2 becomes 200 drawing units.
		/// </summary>
		private const double MmFactor = 1000d;
		/// <summary>
		/// Gap added to the stiffener height to get the drawn column length, and counted twice in
		/// the front view height.
		/// </summary>
		private const double StiffenerClearance = 20d;
		private const double ThicknessDimOffset = 20d;
		/// <summary>
		/// The two margins together match the 200 added to the canvas width, so each view centre
		/// sits half a view width in from its margin.
		/// </summary>
		private const double LeftMargin = 100d;
		private const double RightMargin = 100d;
		private const double ViewSpacing = 300d;
		private const double DimensionOffset = 50d;

		private Point m_frontViewOrigin;
		private Point m_topViewOrigin;
		private double m_topViewCenterX;
		private double m_textScale;
		private double m_lineScale;
		/// <summary>
		/// Unlike the plain scales, these use the full canvas height rather than the top view
		/// height, and they only style the top-view stiffener.
		/// </summary>
		protected double m_textScaleStif;
		protected double m_lineScaleStif;

		private Profile m_upperColumnSide;
		private Profile m_lowerColumnSide;
		private Profile m_largeColumnSection;
		private Profile m_smallColumnSection;

		private Plate m_upperEndplate;
		private Plate m_lowerEndplate;
		private Plate m_endplateTop;
		private Plate m_stiffenerUpperLeft;
		private Plate m_stiffenerUpperRight;
		private Plate m_stiffenerLowerLeft;
		private Plate m_stiffenerLowerRight;

		private Dimension m_dimUpperThickness;
		private Dimension m_dimLowerThickness;
		private Dimension m_dimEdgeDistance1;
		private Dimension m_dimEdgeDistance2;
		private Dimension m_dimPlateDiameter;

		private Marks m_weldAnnotation;

		private void CalculateLayout(Canvas canvas, EC3.Data.CTubeEndplateData endplateData)
		{
			// Widest element seen in both views
			double viewWidth = Math.Max(Math.Max(endplateData.ColumnLow.Height * MmFactor, endplateData.ColumnUp.Height * MmFactor), endplateData.EndPlate.Width * MmFactor);

			// Front view height
			double frontViewHeight = 0;
			// With a stiffener height of 0.15 this adds 200 plus two spans of 150 + 20, so the
			// total is 540 plus the two plate-thickness terms.
			frontViewHeight += 200 + endplateData.WebStiffeners.Height * MmFactor + StiffenerClearance + endplateData.WebStiffeners.Height * MmFactor + StiffenerClearance + endplateData.EndPlate.Thickness * 2;

			// Top view height
			double topViewHeight = endplateData.EndPlate.Width * MmFactor;
			// The canvas height covers the taller of the two views plus a 200 margin, and both
			// origins sit at its vertical middle.
			double geomHeight = Math.Max(frontViewHeight, topViewHeight);
			canvas.Height = geomHeight + 200;

			double frontViewWidth = 0;
			double topViewWidth = 0;
			frontViewWidth += viewWidth;
			topViewWidth += viewWidth;
			// Both views get the width of the widest element. For example, a viewWidth of 400
			// gives 400 + 300 + 400 + 200 = 1300, a front centre at 100 + 200 = 300 and a top
			// centre at 1300 - 300 = 1000.
			double canvasWidth = frontViewWidth + ViewSpacing + topViewWidth + 200;
			canvas.Width = canvasWidth;

			double frontViewCenterX = LeftMargin + frontViewWidth / 2;
			m_topViewCenterX = canvasWidth - (RightMargin + topViewWidth / 2);

			m_frontViewOrigin = new Point(frontViewCenterX, (geomHeight + 200) / 2);
			m_topViewOrigin = new Point(m_topViewCenterX, (geomHeight + 200) / 2);

			// Coefficient basis
			m_textScale = Math.Max(Math.Round(canvasWidth / RefCanvasWidth, 2), Math.Round(topViewHeight / RefCanvasHeight, 2));
			// Text and line scale share one formula: the larger of two ratios, each rounded to two
			// places. For example, 1300 / 840 rounds to 1.55 and 400 / 300 rounds to 1.33, so the
			// scale is 1.55.
			m_lineScale = Math.Max(Math.Round(canvasWidth / RefCanvasWidth, 2), Math.Round(topViewHeight / RefCanvasHeight, 2));
			// These read canvas.Width and canvas.Height just assigned above, so they depend on the
			// assignments at the top of the method.
			m_textScaleStif = Math.Max(Math.Round(canvas.Width / RefCanvasWidth, 2), Math.Round(canvas.Height / RefCanvasHeight, 2));
			m_lineScaleStif = Math.Max(Math.Round(canvas.Width / RefCanvasWidth, 2), Math.Round(canvas.Height / RefCanvasHeight, 2));
		}

		/// <summary>
		/// Returns null for any data that is not CTubeEndplateData. Otherwise the bytes come from
		/// the base class's SaveCanvasToByteArray.
		/// </summary>
		public override byte[] GetImageByData(BraveRex.Data.BaseData data)
		{
			EC3.Data.CTubeEndplateData endplateData = data as EC3.Data.CTubeEndplateData;

			if (endplateData == null)
			{
				return null;
			}

			Canvas canvas = new Canvas();
			// The 100 by 100 size is a placeholder that CalculateLayout overwrites.
			canvas.Width = 100;
			canvas.Height = 100;
			CalculateLayout(canvas, endplateData);
			DrawImage(canvas, endplateData);

			Viewbox vb = GetViewboxFromCanvas(canvas);
			// The viewbox is not hosted in a window, so it must be measured and arranged before it
			// can be rendered to bytes.
			vb.Measure(new Size(vb.Width, vb.Height));
			vb.Arrange(new Rect(new Size(vb.Width, vb.Height)));
			return ImageGeneratorBase.SaveCanvasToByteArray(vb);
		}

		/// <summary>
		/// Clearing the children lets repeated calls start on an empty canvas. DrawTopView must run
		/// before DrawTopStiffeners and DrawFrontView before DrawFrontStiffeners, because the
		/// stiffener methods read the shapes those views store.
		/// </summary>
		private void DrawImage(Canvas canvas, EC3.Data.CTubeEndplateData endplateData)
		{
			canvas.Children.Clear();

			DrawFrontView(m_frontViewOrigin, canvas, endplateData);
			DrawTopView(m_topViewOrigin, canvas, endplateData, true);
			DrawBoltCircle(m_topViewOrigin, canvas, endplateData);
			DrawWeld(m_topViewOrigin, canvas, endplateData);
			DrawTopStiffeners(canvas, endplateData);
			DrawFrontStiffeners(canvas, endplateData);

			double plateThickness = endplateData.EndPlate.Thickness * MmFactor;
			double plateWidth = endplateData.EndPlate.Width * MmFactor;
			double boltMapDiam = endplateData.BoltMapDiam * MmFactor;

			// Bolts in front view
			Point boltPoint = new Point(m_frontViewOrigin.X, m_frontViewOrigin.Y);
			// The bolt sits half the bolt-circle diameter right of centre, on the top face of the
			// upper plate. Its length of two thicknesses spans both plates.
			boltPoint.X += boltMapDiam / 2;
			boltPoint.Y -= plateThickness;
			EC3Collection<double> horizontalDistances = new EC3Collection<double>();
			EC3Collection<double> verticalDistances = new EC3Collection<double>();
			// One horizontal and one vertical spacing, each equal to the bolt-circle diameter, are
			// passed to the irregular map.
			horizontalDistances.Add(boltMapDiam);
			verticalDistances.Add(boltMapDiam);
			Boltmap boltmap = new Boltmap(boltPoint, Boltmap.BoltmapType.IrregularMap, horizontalDistances, verticalDistances, endplateData.Bolts.Diameter);
			boltmap.HeadHeight = endplateData.Bolts.HeadHeight;
			boltmap.HeadDiam = endplateData.Bolts.HeadDiameter;
			boltmap.Length = plateThickness * 2;
			boltmap.View = Boltmap.ViewType.Top;
			boltmap.StrockeThickness = m_lineScale;
			boltmap.Angle = 90;
			boltmap.Draw(canvas);

			// Labels
			double labelFactor = 0.6000000000000001;
			// With a factor of 6 / 11, or about 0.545, a 400 wide plate puts this label about 218
			// above the front origin. Using the front origin's Y is consistent because both
			// origins share the same Y.
			double topLabelFactor = 6.0 / 11.0;
			// Labels and edge dimensions go below the plates when the lower column is the larger
			// one, otherwise above. This label spans 0.6 of the plate width either side of centre.
			Marks.Position placement = endplateData.IsLowColumnLarge ? Marks.Position.CenterDown : Marks.Position.CenterUp;
			Marks plateLabel = new Marks(new Point(m_frontViewOrigin.X - plateWidth * labelFactor, m_frontViewOrigin.Y - plateThickness), new Point(m_frontViewOrigin.X + plateWidth * labelFactor, m_frontViewOrigin.Y - plateThickness), "", placement);
			plateLabel.Draw(canvas);
			Marks topViewLabel = new Marks(new Point(m_topViewOrigin.X, m_frontViewOrigin.Y - plateWidth * topLabelFactor), "");
			topViewLabel.Draw(canvas);

			// Plate diameter
			Point start = new Point(m_topViewOrigin.X, m_topViewOrigin.Y);
			Point end = new Point(m_topViewOrigin.X, m_topViewOrigin.Y);
			start.X -= plateWidth / 2;
			end.X += plateWidth / 2;
			// The offset of half the plate width plus 50 pushes the dimension line clear of the
			// circle. A 400 wide plate gives an offset of 250.
			m_dimPlateDiameter = new Dimension(start, end, plateWidth / 2 + DimensionOffset, EC3.Properties.Resources.All_dp, Dimension.DimmLocation.HorizontDown);
			m_dimPlateDiameter.TextScale = m_textScale;
			m_dimPlateDiameter.StrockeThickness = m_lineScale;
			m_dimPlateDiameter.Draw(canvas);

			// Edge distances
			Dimension.DimmLocation edgeDimLocation = endplateData.IsLowColumnLarge ? Dimension.DimmLocation.HorizontDown : Dimension.DimmLocation.HorizontUp;
			start = new Point(m_frontViewOrigin.X, m_frontViewOrigin.Y);
			end = new Point(m_frontViewOrigin.X, m_frontViewOrigin.Y);
			start.Y -= plateThickness;
			// ep1 runs from the larger column's outer face to the bolt line. For example, a column
			// height of 0.2 puts the face at 100 and a bolt circle of 0.3 puts the bolt line at
			// 150, so ep1 spans 50.
			start.X += endplateData.ColumnLarge.Height / 2 * MmFactor;
			end.Y -= plateThickness;
			end.X += boltMapDiam / 2;
			m_dimEdgeDistance1 = new Dimension(start, end, DimensionOffset, EC3.Properties.Resources.All_ep1, edgeDimLocation);
			m_dimEdgeDistance1.TextScale = m_textScale;
			m_dimEdgeDistance1.StrockeThickness = m_lineScale;
			m_dimEdgeDistance1.Draw(canvas);

			// ep2 continues from where ep1 ended to the plate edge. With a 400 wide plate it spans
			// 150 to 200.
			start = new Point(end.X, end.Y);
			end = new Point(m_frontViewOrigin.X, m_frontViewOrigin.Y);
			end.Y -= plateThickness;
			end.X += plateWidth / 2;
			m_dimEdgeDistance2 = new Dimension(start, end, DimensionOffset, EC3.Properties.Resources.All_ep2, edgeDimLocation);
			m_dimEdgeDistance2.TextScale = m_textScale;
			m_dimEdgeDistance2.StrockeThickness = m_lineScale;
			m_dimEdgeDistance2.Draw(canvas);

			// Weld and end plate annotations
			start = new Point(m_topViewOrigin.X, m_topViewOrigin.Y);
			end = new Point(m_topViewOrigin.X, m_topViewOrigin.Y);
			// The leader starts at the top of the larger column's circle and ends at the plate's
			// upper-right corner point, one radius right and one radius up.
			start.Y -= endplateData.ColumnLarge.Height * MmFactor / 2;
			end.Y -= plateWidth / 2;
			end.X += plateWidth / 2;
			m_weldAnnotation = new Marks(start, start, end, EC3.Properties.Resources.TubeSplice_a, false);
			m_weldAnnotation.TextScale = m_textScale;
			m_weldAnnotation.StrockeThickness = m_lineScale;
			m_weldAnnotation.Draw(canvas);

			// The same points are reused for the end-plate label. Start moves left by 0.3 of the
			// plate width, and end moves from one radius right of centre to one radius left.
			start.X = start.X - plateWidth / 2 * labelFactor;
			end.X = end.X - plateWidth;
			new Marks(new Point(start.X, start.Y), new Point(end.X, end.Y), EC3.Properties.Resources.ApexGeom_Endplates).Draw(canvas);

			// Plate thicknesses
			start = new Point(m_frontViewOrigin.X, m_frontViewOrigin.Y);
			// The upper thickness spans the upper plate's top face down to the joint line at the
			// origin, measured at the plate's right edge.
			end = new Point(m_frontViewOrigin.X, m_frontViewOrigin.Y);
			start.Y -= plateThickness;
			start.X += plateWidth / 2;
			end.X += plateWidth / 2;
			m_dimUpperThickness = new Dimension(start, end, ThicknessDimOffset, EC3.Properties.Resources.All_t, Dimension.DimmLocation.VerticalRight);
			m_dimUpperThickness.TextScale = m_textScale;
			m_dimUpperThickness.StrockeThickness = m_lineScale;
			m_dimUpperThickness.Draw(canvas);

			start = new Point(m_frontViewOrigin.X, m_frontViewOrigin.Y);
			end = new Point(m_frontViewOrigin.X, m_frontViewOrigin.Y);
			start.X += plateWidth / 2;
			// The lower thickness spans the joint line down one thickness to the lower plate's
			// bottom face.
			end.Y += plateThickness;
			end.X += plateWidth / 2;
			m_dimLowerThickness = new Dimension(start, end, ThicknessDimOffset, EC3.Properties.Resources.All_t, Dimension.DimmLocation.VerticalRight);
			m_dimLowerThickness.TextScale = m_textScale;
			m_dimLowerThickness.StrockeThickness = m_lineScale;
			m_dimLowerThickness.Draw(canvas);
		}

		/// <summary>
		/// The joint between the plates lies on origin.Y. Each plate is centred half a thickness
		/// from it, and each column starts at the plate's outer face. The column is rotated -90
		/// degrees above the joint and +90 below it. The drawn column length equals the stiffener
		/// height plus clearance, so the stiffeners fit beside it.
		/// </summary>
		private void DrawFrontView(Point origin, Canvas canvas, EC3.Data.CTubeEndplateData endplateData)
		{
			double plateHeight = endplateData.EndPlate.Height * MmFactor;
			double plateWidth = endplateData.EndPlate.Width * MmFactor;
			double plateThickness = endplateData.EndPlate.Thickness * MmFactor;
			double columnLength = endplateData.WebStiffeners.Height * MmFactor + StiffenerClearance;

			// Upper end plate and column
			Point insertPoint = new Point(origin.X, origin.Y - endplateData.EndPlate.Thickness / 2 * MmFactor);
			m_upperEndplate = new Plate(insertPoint, plateHeight, plateWidth, plateThickness, Plate.PlateType.Rectangle);
			m_upperEndplate.View = Plate.ViewType.Top;
			m_upperEndplate.StrockeThickness = m_lineScale;
			m_upperEndplate.RotationAngle = 90;
			m_upperEndplate.Draw(canvas);

			// Moves the insert point from the plate's centre to its top face before the upper
			// column is placed.
			insertPoint.Y -= endplateData.EndPlate.Thickness / 2 * MmFactor;
			m_upperColumnSide = new Profile(insertPoint, Profile.ProfileType.O_Shape, endplateData.ColumnUp.Height * MmFactor, endplateData.ColumnUp.Width * MmFactor, endplateData.ColumnUp.WebThickness * MmFactor, endplateData.ColumnUp.FlangeThickness * MmFactor);
			m_upperColumnSide.View = Profile.ViewType.Side;
			m_upperColumnSide.SideDirection = Profile.Direction.Right;
			m_upperColumnSide.Length = columnLength;
			m_upperColumnSide.RotationAngle = -90;
			m_upperColumnSide.StrockeThickness = m_lineScale;
			m_upperColumnSide.Draw(canvas);

			// Lower end plate and column
			insertPoint = new Point(origin.X, origin.Y + endplateData.EndPlate.Thickness / 2 * MmFactor);
			m_lowerEndplate = new Plate(insertPoint, plateHeight, plateWidth, plateThickness, Plate.PlateType.Rectangle);
			m_lowerEndplate.View = Plate.ViewType.Top;
			m_lowerEndplate.StrockeThickness = m_lineScale;
			m_lowerEndplate.RotationAngle = 90;
			m_lowerEndplate.Draw(canvas);

			// Mirrors the upper case by moving the insert point to the lower plate's bottom face.
			insertPoint.Y += endplateData.EndPlate.Thickness / 2 * MmFactor;
			m_lowerColumnSide = new Profile(insertPoint, Profile.ProfileType.O_Shape, endplateData.ColumnLow.Height * MmFactor, endplateData.ColumnLow.Width * MmFactor, endplateData.ColumnLow.WebThickness * MmFactor, endplateData.ColumnLow.FlangeThickness * MmFactor);
			m_lowerColumnSide.View = Profile.ViewType.Side;
			m_lowerColumnSide.SideDirection = Profile.Direction.Right;
			m_lowerColumnSide.Length = columnLength;
			m_lowerColumnSide.RotationAngle = 90;
			m_lowerColumnSide.StrockeThickness = m_lineScale;
			m_lowerColumnSide.Draw(canvas);

			// Section labels
			double labelFactor = 5.0 / 6.0;
			// The leader runs from 5/12 of the column width left of centre at the column's far end
			// out to 5/6 of the width and 1.1 times the length. For example, a width of 200 gives
			// about 83 and 167.
			Marks upperLabel = new Marks(new Point(origin.X - endplateData.ColumnUp.Width * MmFactor / 2 * labelFactor, origin.Y - m_upperColumnSide.Length), new Point(origin.X - endplateData.ColumnUp.Width * MmFactor * labelFactor, origin.Y - m_upperColumnSide.Length * 1.1), EC3.Properties.Resources.TubeSplice_ProfUp);
			// The label is assigned the geometry page's cmbSectionBeamUp control; the lower label
			// gets cmbSectionBeamLow.
			upperLabel.TextBoxControl = App.CTubeEndplateGeometryPage.cmbSectionBeamUp;
			upperLabel.Draw(canvas);

			Marks lowerLabel = new Marks(new Point(origin.X - endplateData.ColumnLow.Width * MmFactor / 2 * labelFactor, origin.Y + m_lowerColumnSide.Length), new Point(origin.X - endplateData.ColumnLow.Width * MmFactor * labelFactor, origin.Y + m_lowerColumnSide.Length * 1.1), EC3.Properties.Resources.TubeSplice_ProfLow);
			lowerLabel.TextBoxControl = App.CTubeEndplateGeometryPage.cmbSectionBeamLow;
			lowerLabel.Draw(canvas);
		}

		/// <summary>
		/// Draws the circular plate at the origin, the smaller column tagged as a hidden shape, and
		/// then the larger column filled light gray. m_largeColumnSection is stored because
		/// DrawTopStiffeners reads its insertion point and height.
		/// </summary>
		private void DrawTopView(Point origin, Canvas canvas, EC3.Data.CTubeEndplateData endplateData, bool drawSmallColumn = true)
		{
			Point insertPoint = new Point(origin.X, origin.Y);
			m_endplateTop = new Plate(insertPoint, endplateData.EndPlate.Width * MmFactor, endplateData.EndPlate.Width * MmFactor, endplateData.EndPlate.Thickness * MmFactor, Plate.PlateType.Circle);
			m_endplateTop.View = Plate.ViewType.Front;
			m_endplateTop.StrockeThickness = m_lineScale;
			m_endplateTop.Draw(canvas);

			if (drawSmallColumn)
			{
				m_smallColumnSection = new Profile(insertPoint, Profile.ProfileType.O_Shape, endplateData.ColumnSmall.Height * MmFactor, endplateData.ColumnSmall.Width * MmFactor, endplateData.ColumnSmall.WebThickness * MmFactor, endplateData.ColumnSmall.FlangeThickness * MmFactor);
				m_smallColumnSection.View = Profile.ViewType.Section;
				m_smallColumnSection.SideDirection = Profile.Direction.Right;
				m_smallColumnSection.Length = endplateData.ColumnSmall.Length;
				m_smallColumnSection.StrockeThickness = m_lineScale;
				m_smallColumnSection.Tag = BraveRex.OldControls.ShapeNames.HiddenShape;
				m_smallColumnSection.Draw(canvas);
			}

			m_largeColumnSection = new Profile(insertPoint, Profile.ProfileType.O_Shape, endplateData.ColumnLarge.Height * MmFactor, endplateData.ColumnLarge.Width * MmFactor, endplateData.ColumnLarge.WebThickness * MmFactor, endplateData.ColumnLarge.FlangeThickness * MmFactor);
			m_largeColumnSection.View = Profile.ViewType.Section;
			m_largeColumnSection.SideDirection = Profile.Direction.Right;
			m_largeColumnSection.Length = endplateData.ColumnLarge.Length;
			m_largeColumnSection.StrockeThickness = m_lineScale;
			m_largeColumnSection.FillColor = Brushes.LightGray;
			m_largeColumnSection.Draw(canvas);
		}

		private void DrawBoltCircle(Point origin, Canvas canvas, EC3.Data.CTubeEndplateData endplateData)
		{
			// The start angle is offset by half the converted stiffener pitch. Without stiffeners
			// CalculateStifNumber returns 1, so the pitch is a full turn of 2π rather than a
			// division by zero.
			double startAngle = -90 + EC3.Data.Utils.ConvertAngle(2 * Math.PI / CalculateStifNumber(endplateData), true) / 2;
			Point center = new Point(origin.X, origin.Y);

			Boltmap boltmap = new Boltmap(center, endplateData.BoltMapDiam * MmFactor, startAngle, endplateData.BoltCount);
			boltmap.HoleDiam = endplateData.Bolts.Diameter;
			boltmap.BoltDiam = endplateData.Bolts.Diameter;
			boltmap.StrockeThickness = m_lineScale;
			boltmap.Draw(canvas);
		}

		/// <summary>
		/// Draws the weld as a ring around the larger column. For example, a column height of 0.2
		/// and a weld of 0.005 give an ellipse 210 across. Its Margin puts the top-left corner at
		/// the centre minus 105, so the ring is centred on the origin.
		/// </summary>
		private void DrawWeld(Point origin, Canvas canvas, EC3.Data.CTubeEndplateData endplateData)
		{
			Point center = new Point(origin.X, origin.Y);
			double weldHeight = endplateData.ColumnLarge.Height * MmFactor;
			double weldWidth = endplateData.ColumnLarge.Height * MmFactor;
			weldHeight += endplateData.WeldThick * 2 * MmFactor;
			weldWidth += endplateData.WeldThick * 2 * MmFactor;

			Ellipse weld = new Ellipse();
			weld.Height = weldHeight;
			weld.Width = weldWidth;
			weld.Margin = new Thickness(center.X - weldWidth / 2, center.Y - weldHeight / 2, 0, 0);
			weld.StrokeThickness = endplateData.WeldThick * MmFactor;
			weld.Stroke = Brushes.Black;
			weld.Tag = BraveRex.OldControls.ShapeNames.Weld;
			canvas.Children.Add(weld);
		}

		/// <summary>
		/// Draws nothing when no web stiffeners are present. It relies on m_largeColumnSection from
		/// DrawTopView, whose Height is already in drawing units.
		/// </summary>
		private void DrawTopStiffeners(Canvas canvas, EC3.Data.CTubeEndplateData endplateData)
		{
			double offset = 0;
			double angle = 0;
			double thickness = endplateData.WebStiffeners.Thickness * MmFactor;

			if (!endplateData.WebStiffeners.IsPresent)
			{
				return;
			}

			// The radial length is the plate overhang beyond the column minus the Es gap. For
			// example, a plate of 400, a column of 200 and Es of 0.01 give (400 - 200) / 2 - 10 =
			// 90.
			offset = (endplateData.EndPlate.Width * MmFactor - m_largeColumnSection.Height) / 2 - endplateData.WebStiffeners.Es * MmFactor;
			angle = -90 + EC3.Data.Utils.ConvertAngle(2 * Math.PI / endplateData.StiffenersNumber, true);

			Stiffener stiffener = new Stiffener(m_largeColumnSection.InsertionPoint, thickness, offset, endplateData.WebStiffeners.Height * MmFactor, angle, m_largeColumnSection.Height / 2, (int)endplateData.StiffenersNumber);
			// Uses the stiffener line scale, which is based on the full canvas height.
			SetStiffenerStyle(stiffener, m_lineScaleStif);
			stiffener.Draw(canvas);
		}

		private void SetStiffenerStyle(Stiffener stiffener, double lineScale)
		{
			stiffener.FillColor = Brushes.Black;
			stiffener.StrockeThickness = lineScale;
		}

		/// <summary>
		/// Returns the stiffener count when stiffeners are present and 1 otherwise, so
		/// DrawBoltCircle can divide by it.
		/// </summary>
		private int CalculateStifNumber(EC3.Data.CTubeEndplateData p)
		{
			if (p.IsStiffenersPresent)
			{
				return (int)p.StiffenersNumber;
			}

			return 1;
		}

		/// <summary>
		/// Builds a five-point outline. widthDirection of +1 or -1 mirrors it horizontally, and
		/// heightDirection flips it up or down. With a plate of 400, a column of 200, Es 10, L1 30,
		/// H 150 and H1 40, the points relative to the reference are (10,0), (10,-40), (70,-150),
		/// (100,-150) and (100,0). The inner edge therefore lands on the column face at (400 - 200)
		/// / 2 = 100.
		/// </summary>
		private void DrawHalfStiffener(EC3.Data.CTubeEndplateData endplateData, Point referencePoint, double scale, int widthDirection, int heightDirection, EC3.Data.ProfileData profileData, ref Plate stiffenerHalf, Canvas cvsParent, SolidColorBrush imPlateColor)
		{
			double stiffHeight = endplateData.WebStiffeners.Height * MmFactor * scale * heightDirection;
			double placeToCutH1 = endplateData.WebStiffeners.H1 * MmFactor * scale * heightDirection;
			double refineWidth = endplateData.WebStiffeners.L1 * MmFactor * scale;
			double distElementBase = endplateData.WebStiffeners.Es * MmFactor * scale;
			double stiffWidth = (endplateData.EndPlate.Width * MmFactor - profileData.Height * MmFactor) / 2 * scale - distElementBase;
			double topWidth = stiffWidth - refineWidth;

			// The signs are applied only after topWidth is computed, so the subtraction uses
			// magnitudes.
			refineWidth *= widthDirection;
			distElementBase *= widthDirection;
			stiffWidth *= widthDirection;
			topWidth *= widthDirection;

			Point referenceStiffStart = new Point(referencePoint.X + distElementBase, referencePoint.Y);
			stiffenerHalf = new Plate(referenceStiffStart, stiffHeight, stiffWidth, endplateData.WebStiffeners.Thickness, Plate.PlateType.FreeShape);
			stiffenerHalf.FreeShapePoints.Add(referenceStiffStart);

			Point refineStiffPoint = new Point(referenceStiffStart.X, referenceStiffStart.Y - placeToCutH1);
			stiffenerHalf.FreeShapePoints.Add(refineStiffPoint);

			refineStiffPoint = new Point(referenceStiffStart.X, referenceStiffStart.Y);
			refineStiffPoint.X += topWidth;
			refineStiffPoint.Y -= stiffHeight;
			stiffenerHalf.FreeShapePoints.Add(refineStiffPoint);

			// Indexes 2 and 3 refer to the points added just above, so the order of the Add calls
			// must be kept.
			refineStiffPoint = new Point(stiffenerHalf.FreeShapePoints[2].X + refineWidth, stiffenerHalf.FreeShapePoints[2].Y);
			stiffenerHalf.FreeShapePoints.Add(refineStiffPoint);

			refineStiffPoint = new Point(stiffenerHalf.FreeShapePoints[3].X, stiffenerHalf.FreeShapePoints[3].Y + stiffHeight);
			stiffenerHalf.FreeShapePoints.Add(refineStiffPoint);

			stiffenerHalf.StrokeColor = imPlateColor;
			stiffenerHalf.ScaleTransOrigin = m_frontViewOrigin;
			stiffenerHalf.StrockeThickness = m_lineScale;
			stiffenerHalf.Draw(cvsParent);
		}

		private void DrawFrontStiffeners(Canvas canvas, EC3.Data.CTubeEndplateData endplateData)
		{
			// The corners are derived from the upper plate's first path point. The lower corners
			// sit two thicknesses below, so the lower stiffeners start at the lower plate's bottom
			// face.
			Point upperLeft = new Point(m_upperEndplate.PathPoints[0].X, m_upperEndplate.PathPoints[0].Y);
			upperLeft.X -= m_upperEndplate.Width / 2;
			upperLeft.Y -= m_upperEndplate.Thick / 2;
			Point upperRight = new Point(upperLeft.X + m_upperEndplate.Width, upperLeft.Y);
			Point lowerLeft = new Point(upperLeft.X, upperLeft.Y + m_upperEndplate.Thick * 2);
			Point lowerRight = new Point(upperRight.X, upperRight.Y + m_upperEndplate.Thick * 2);

			if (endplateData.WebStiffeners.IsPresent)
			{
				// The upper pair grows upward and uses ColumnUp. The lower pair uses
				// heightDirection -1 and ColumnLow, and the right halves are mirrored with
				// widthDirection -1.
				DrawHalfStiffener(endplateData, upperLeft, 1, 1, 1, endplateData.ColumnUp, ref m_stiffenerUpperLeft, canvas, Brushes.Gray);
				DrawHalfStiffener(endplateData, upperRight, 1, -1, 1, endplateData.ColumnUp, ref m_stiffenerUpperRight, canvas, Brushes.Gray);
				DrawHalfStiffener(endplateData, lowerLeft, 1, 1, -1, endplateData.ColumnLow, ref m_stiffenerLowerLeft, canvas, Brushes.Gray);
				DrawHalfStiffener(endplateData, lowerRight, 1, -1, -1, endplateData.ColumnLow, ref m_stiffenerLowerRight, canvas, Brushes.Gray);
			}
			else
			{
				// The fields are cleared so stiffener shapes from an earlier drawing are not left
				// behind when stiffeners are absent.
				m_stiffenerUpperLeft = null;
				m_stiffenerUpperRight = null;
				m_stiffenerLowerLeft = null;
				m_stiffenerLowerRight = null;
			}
		}
	}
}
