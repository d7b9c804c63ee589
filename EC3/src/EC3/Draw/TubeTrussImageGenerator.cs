/*
 * Builds a drawing of a tube truss node (a chord, up to three diagonals, and optional horizontal
 * and vertical plates) from TubeTrussData and returns it as image bytes. GetImageByData stores the
 * data in a field and calls CalculateLayout, which turns the section sizes, angles, gaps and
 * eccentricity into shared fields: extents, plate offsets, origin and stroke thickness.
 * DrawMembers, DrawPlateDimensions and DrawDiagonalDimensions then read those fields to place
 * profiles, plates, dimensions and labels on one Canvas. The side view is built around the origin,
 * and a section column sits to the right of the chord end. The layout must be calculated before
 * any drawing method runs.
 */
using EC3.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using System.Runtime.CompilerServices;
using EC3.Properties;
using BraveRex.OldControls;

namespace EC3.Draw
{
	/// <summary>
	/// All geometry is kept in instance fields between steps, and each call overwrites the previous
	/// layout, so calls on one instance must not overlap.
	/// </summary>
	public class TubeTrussImageGenerator : ImageGeneratorBase
	{
		/// <summary>
		/// These reference sizes divide the fixed drawing width and the chord span to give the
		/// stroke ratio. With the fixed width of 800, 800/840 rounds to 0.95.
		/// </summary>
		private const double ReferenceWidth = 840d;
		private const double ReferenceHeight = 300d;
		/// <summary>
		/// Multiplier that turns the degree angles from the data into radians for Math.Sin,
		/// Math.Cos and Math.Tan.
		/// </summary>
		private const double DegToRad = 0.017453292519943295;
		/// <summary>
		/// Every length read from the data is multiplied by this before use, so all geometry fields
		/// share the same drawing units. It also sets the end axis length of the second diagonal.
		/// </summary>
		private const double UnitFactor = 1000d;
		/// <summary>
		/// Spacing added between a member end and its section view, and beyond the chord and plate
		/// extents.
		/// </summary>
		private const double Margin = 30d;

		/// <summary>
		/// Set by GetImageByData and read by every other method, which all assume it is non-null.
		/// </summary>
		private TubeTrussData trussData;
		/// <summary>
		/// Canvas point where the chord axis meets the node centre; every member, plate, dimension
		/// and label is placed by offsets from it.
		/// </summary>
		private Point origin;
		private double drawingScale;
		/// <summary>
		/// Passed to every profile; it is the larger of the width ratio and the chord span ratio,
		/// each rounded to two decimals.
		/// </summary>
		private double strokeThickness;

		/// <summary>
		/// Side views are drawn along the member axis; section views are filled cross-sections
		/// placed beyond a member end. All are rebuilt on each call.
		/// </summary>
		private Profile chordSide;
		private Profile chordSection;
		private Profile diag1Side;
		private Profile diag2Side;
		private Profile diag3Side;
		private Profile diag1Section;
		private Profile diag2Section;
		private Profile diag3Section;

		/// <summary>
		/// The plate fields hold the views at the node; the Side fields hold the copies drawn in
		/// the section column right of the chord.
		/// </summary>
		private Plate horizontalPlate;
		private Plate horizontalPlateSide;
		private Plate verticalPlate;
		private Plate verticalPlateSide;

		private Dimension dimHPlateThickness;
		private Dimension dimHPlateLength;
		private Dimension dimHPlateWidth;
		private Dimension dimVPlateThickness;
		private Dimension dimVPlateLength;
		private Dimension dimVPlateWidth;
		private Dimension dimEccentricity;
		private Dimension dimGap;
		private Dimension dimGap1;
		private Dimension dimGap2;
		private Dimension extraDimension1;
		private Dimension extraDimension2;

		/// <summary>
		/// Plate sizes are zero when the plate is absent, so the sums that place the section column
		/// and size the canvas leave no room for it.
		/// </summary>
		private double hPlateThickness;
		private double hPlateWidth;
		private double hPlateHeight;
		private double vPlateThickness;
		private double vPlateWidth;
		private double vPlateHeight;
		/// <summary>
		/// Member cross-section sizes after the position swap in CalculateLayout, already
		/// multiplied by UnitFactor.
		/// </summary>
		private double chordHeight;
		private double chordWidth;
		private double chordWebThickness;
		private double extraLength;
		private double diag1Height;
		private double diag1Width;
		private double diag1WebThickness;
		private double diag1Length;
		private double diag2Height;
		private double diag2Width;
		private double diag2WebThickness;
		private double diag2Length;
		private double diag3Height;
		private double diag3Width;
		private double diag3WebThickness;
		private double diag3Length;
		/// <summary>
		/// Diagonal angles in degrees from the data; diagonal 1 is drawn left of the node and
		/// diagonal 2 right of it.
		/// </summary>
		private double angle1;
		private double angle2;
		private double eccentricity;
		private double gap;
		private double gap1;
		private double gap2;
		/// <summary>
		/// Many offsets divide by these sines and tangents, so both angles must be nonzero for the
		/// results to be finite.
		/// </summary>
		private double tan1;
		private double tan2;
		private double sin2;
		private double cos2;
		private double sin1;
		private double cos1;
		/// <summary>
		/// Horizontal distances from the origin to the chord's left and right ends. The chord side
		/// view spans their sum, and the section column starts beyond rightExtent.
		/// </summary>
		private double leftExtent;
		private double rightExtent;
		/// <summary>
		/// Horizontal shifts of the plate centres from the origin. lowerPlateOffset is read only
		/// for the plate under the chord at an X node, where it shifts that plate left.
		/// </summary>
		private double horizontalPlateOffset;
		private double lowerPlateOffset;
		private double verticalPlateOffset;
		/// <summary>
		/// Length along the chord covered by the diagonal footprints, set for the node types that
		/// compute it.
		/// </summary>
		private double nodeSpan;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] GetImageByData(BraveRex.Data.BaseData data)
		{
			// Any other data type yields null instead of an image.
			trussData = data as TubeTrussData;
			if (trussData == null)
			{
				return null;
			}
			// CalculateLayout fills the shared fields that DrawAll reads, so these two calls must
			// stay in this order.
			Canvas canvas = new Canvas();
			CalculateLayout(canvas);
			DrawAll(canvas);
			// The viewbox is measured and arranged at its own size so it has a laid-out size
			// before the base class renders it to bytes.
			Viewbox viewbox = GetViewboxFromCanvas(canvas);
			Size size = new Size(viewbox.Width, viewbox.Height);
			viewbox.Measure(size);
			viewbox.Arrange(new Rect(size));
			return ImageGeneratorBase.SaveCanvasToByteArray(viewbox);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateLayout(Canvas canvas)
		{
			// Absent plates contribute zero to every size, extent and offset below.
			hPlateThickness = trussData.IsHorizontalPlateExist ? UnitFactor * trussData.HorizontalPlate.Thickness : 0;
			hPlateWidth = trussData.IsHorizontalPlateExist ? UnitFactor * trussData.HorizontalPlate.Width : 0;
			hPlateHeight = trussData.IsHorizontalPlateExist ? UnitFactor * trussData.HorizontalPlate.Height : 0;
			vPlateThickness = trussData.IsVerticalPlateExist ? UnitFactor * trussData.VerticalPlate.Thickness : 0;
			vPlateWidth = trussData.IsVerticalPlateExist ? UnitFactor * trussData.VerticalPlate.Width : 0;
			vPlateHeight = trussData.IsVerticalPlateExist ? UnitFactor * trussData.VerticalPlate.Height : 0;
			// Chord and braces are rotated by swapping height and width when their position is not
			// Position_0. All later geometry uses these swapped values.
			chordHeight = UnitFactor * (trussData.ChordPosition == TubeTrussData.SectionPosition.Position_0 ? trussData.Chord.Height : trussData.Chord.Width);
			chordWidth = UnitFactor * (trussData.ChordPosition == TubeTrussData.SectionPosition.Position_0 ? trussData.Chord.Width : trussData.Chord.Height);
			chordWebThickness = UnitFactor * trussData.Chord.WebThickness;
			diag1Height = UnitFactor * (trussData.Diag1Position == TubeTrussData.SectionPosition.Position_0 ? trussData.Diag1.Height : trussData.Diag1.Width);
			diag1Width = UnitFactor * (trussData.Diag1Position == TubeTrussData.SectionPosition.Position_0 ? trussData.Diag1.Width : trussData.Diag1.Height);
			diag1WebThickness = UnitFactor * trussData.Diag1.WebThickness;
			diag2Height = UnitFactor * (trussData.Diag2Position == TubeTrussData.SectionPosition.Position_0 ? trussData.Diag2.Height : trussData.Diag2.Width);
			diag2Width = UnitFactor * (trussData.Diag2Position == TubeTrussData.SectionPosition.Position_0 ? trussData.Diag2.Width : trussData.Diag2.Height);
			diag2WebThickness = UnitFactor * trussData.Diag2.WebThickness;
			diag3Height = UnitFactor * (trussData.Diag3Position == TubeTrussData.SectionPosition.Position_0 ? trussData.Diag3.Height : trussData.Diag3.Width);
			diag3Width = UnitFactor * (trussData.Diag3Position == TubeTrussData.SectionPosition.Position_0 ? trussData.Diag3.Width : trussData.Diag3.Height);
			diag3WebThickness = UnitFactor * trussData.Diag3.WebThickness;
			// Eccentricity is zero unless enabled. Later it shifts each diagonal along the chord
			// by e divided by the tangent of its angle.
			eccentricity = UnitFactor * (trussData.ExistEccentricity ? trussData.e0 : 0);
			gap = UnitFactor * trussData.g;
			gap1 = UnitFactor * trussData.g1;
			gap2 = UnitFactor * trussData.g2;
			angle1 = trussData.Q1;
			angle2 = trussData.Q2;
			// The angles are converted once here. For example, 45 degrees gives tan 1, so an
			// eccentricity of 20 shifts that diagonal 20 along the chord.
			tan1 = Math.Tan(angle1 * DegToRad);
			tan2 = Math.Tan(angle2 * DegToRad);
			sin2 = Math.Sin(angle2 * DegToRad);
			cos2 = Math.Cos(angle2 * DegToRad);
			sin1 = Math.Sin(angle1 * DegToRad);
			cos1 = Math.Cos(angle1 * DegToRad);
			// Diagonal side views have a fixed drawn length of 350 whatever the data; their
			// section views sit past this length.
			diag1Length = 350;
			diag2Length = 350;
			diag3Length = 350;

			// Each case sets the extents on each side of the origin and the plate centre offsets
			// for one node arrangement.
			switch (trussData.Node)
			{
				case TubeTrussData.NodeType.NodeT:
					// T node: only the vertical diagonal meets the chord, so the layout is
					// symmetric. With diag3Height 100 and no plates, each extent is 0.5*100+30 =
					// 80.
					rightExtent = Math.Max(0.5 * diag3Height + Margin, 0.5 * Math.Max(hPlateWidth, vPlateWidth) + Margin);
					leftExtent = rightExtent;
					nodeSpan = diag3Height;
					verticalPlateOffset = 0;
					lowerPlateOffset = 0;
					horizontalPlateOffset = 0;
					break;
				case TubeTrussData.NodeType.NodeN:
					// N node: the vertical diagonal sits at the origin and diagonal 2 lies to its
					// right after gap g2. A sloped diagonal of height h covers h/sin along the
					// chord.
					nodeSpan = diag3Height + gap2 + diag2Height / sin2;
					// This centres the plates over the whole footprint. With diag3Height 100, gap2
					// 20 and diag2Height 80 at 30 degrees, nodeSpan is 100+20+160 = 280 and the
					// offset is 140-50 = 90.
					verticalPlateOffset = 0.5 * nodeSpan - 0.5 * diag3Height;
					horizontalPlateOffset = verticalPlateOffset;
					leftExtent = 0.5 * diag3Height + Margin;
					// Covers the horizontal reach of diagonal 2: its section view, placed
					// length+Margin+half width along its axis, its half height across the slope,
					// and the eccentricity shift.
					rightExtent = (diag2Length + Margin + diag2Width) * cos2 + 0.5 * diag2Height * sin2 + eccentricity / tan2;
					if (trussData.IsHorizontalPlateExist || trussData.IsVerticalPlateExist)
					{
						// With plates, the extents grow so that the plate, centred at the offset,
						// plus Margin fits on the chord. The left side subtracts the offset
						// because the plate is shifted right; the right side also covers the
						// diagonal footprint.
						leftExtent = Math.Max(leftExtent, 0.5 * Math.Max(hPlateWidth, vPlateWidth) + Margin - horizontalPlateOffset);
						rightExtent = Math.Max(rightExtent, Math.Max(0.5 * diag3Height + gap2 + diag2Height / sin2 + Margin, 0.5 * Math.Max(hPlateWidth, vPlateWidth) + Margin + horizontalPlateOffset));
					}
					break;
				case TubeTrussData.NodeType.NodeKT:
					// KT node: diagonal 1 sits on the left after gap g1, the vertical diagonal at
					// the origin, and diagonal 2 on the right after gap g2.
					nodeSpan = diag1Height / sin1 + gap1 + diag3Height + gap2 + diag2Height / sin2;
					// Half the difference between the footprint right of the origin and the
					// footprint left of it, which centres the plates over the whole footprint.
					verticalPlateOffset = 0.5 * (0.5 * diag3Height + gap2 + diag2Height / sin2 - (diag1Height / sin1 + gap1 + 0.5 * diag3Height));
					horizontalPlateOffset = verticalPlateOffset;
					leftExtent = (diag1Length + Margin + diag1Width) * cos1 + 0.5 * diag1Height * sin1 + eccentricity / tan1;
					rightExtent = (diag2Length + Margin + diag2Width) * cos2 + 0.5 * diag2Height * sin2 + eccentricity / tan2;
					if (trussData.IsHorizontalPlateExist || trussData.IsVerticalPlateExist)
					{
						leftExtent = Math.Max(leftExtent, Math.Max(diag1Height / sin1 + gap1 + 0.5 * diag3Height + Margin, 0.5 * Math.Max(hPlateWidth, vPlateWidth) + Margin - horizontalPlateOffset));
						rightExtent = Math.Max(rightExtent, Math.Max(0.5 * diag3Height + gap2 + diag2Height / sin2 + Margin, 0.5 * Math.Max(hPlateWidth, vPlateWidth) + Margin + horizontalPlateOffset));
					}
					break;
				case TubeTrussData.NodeType.NodeY:
					// Y node: the offset is where the diagonal 2 axis crosses the plate top, which
					// lies half the chord height plus the plate thickness above the origin.
					verticalPlateOffset = (0.5 * chordHeight + hPlateThickness) / tan2;
					horizontalPlateOffset = verticalPlateOffset;
					leftExtent = 0.5 * diag2Height / sin2 + Margin;
					rightExtent = (diag2Length + Margin + diag2Width) * cos2 + 0.5 * diag2Height * sin2;
					if (trussData.IsHorizontalPlateExist || trussData.IsVerticalPlateExist)
					{
						leftExtent = Math.Max(leftExtent, 0.5 * Math.Max(hPlateWidth, vPlateWidth) + Margin - horizontalPlateOffset);
						rightExtent = Math.Max(rightExtent, Math.Max(0.5 * diag2Height / sin2 + Margin, 0.5 * Math.Max(hPlateWidth, vPlateWidth) + Margin + horizontalPlateOffset));
					}
					break;
				case TubeTrussData.NodeType.NodeK:
					// K node: the footprint uses gap g, while the plate offset weighs g2 plus the
					// diagonal 2 footprint against g1 plus the diagonal 1 footprint.
					nodeSpan = diag1Height / sin1 + gap + diag2Height / sin2;
					verticalPlateOffset = 0.5 * (gap2 + diag2Height / sin2 - (diag1Height / sin1 + gap1));
					horizontalPlateOffset = verticalPlateOffset;
					leftExtent = (diag1Length + Margin + diag1Width) * cos1 + 0.5 * diag1Height * sin1 + eccentricity / tan1;
					rightExtent = (diag2Length + Margin + diag2Width) * cos2 + 0.5 * diag2Height * sin2 + eccentricity / tan2;
					if (trussData.IsHorizontalPlateExist || trussData.IsVerticalPlateExist)
					{
						leftExtent = Math.Max(leftExtent, Math.Max(diag1Height / sin1 + gap1 + Margin, 0.5 * Math.Max(hPlateWidth, vPlateWidth) + Margin - horizontalPlateOffset));
						rightExtent = Math.Max(rightExtent, Math.Max(diag2Height / sin2 + gap2 + Margin, 0.5 * Math.Max(hPlateWidth, vPlateWidth) + Margin + horizontalPlateOffset));
					}
					break;
				case TubeTrussData.NodeType.NodeX:
					// X node: diagonal 2 rises to the right above the chord, and diagonal 1 runs
					// down to the left below it, with plates on both faces.
					nodeSpan = diag2Height / sin2;
					// Half the difference between the right reach of diagonal 2 at the chord's top
					// face and the left reach of diagonal 1 at its bottom face.
					verticalPlateOffset = 0.5 * (0.5 * chordHeight / tan2 + 0.5 * diag2Height / sin2 - (0.5 * chordHeight / tan1 + 0.5 * diag1Height / sin1));
					// The top plate follows diagonal 2 and the bottom plate follows diagonal 1,
					// each at the height of that plate's outer face.
					horizontalPlateOffset = (0.5 * chordHeight + hPlateThickness) / tan2;
					lowerPlateOffset = (0.5 * chordHeight + hPlateThickness) / tan1;
					leftExtent = (diag1Length + Margin + diag1Width) * cos1 + 0.5 * diag1Height * sin1;
					rightExtent = (diag2Length + Margin + diag2Width) * cos2 + 0.5 * diag2Height * sin2;
					// The extents reach half a plate width plus Margin beyond the point where each
					// diagonal axis crosses the chord face.
					if (trussData.IsHorizontalPlateExist)
					{
						leftExtent = Math.Max(leftExtent, 0.5 * chordHeight / tan1 + 0.5 * hPlateWidth + Margin);
						rightExtent = Math.Max(rightExtent, 0.5 * chordHeight / tan2 + 0.5 * hPlateWidth + Margin);
					}
					if (trussData.IsVerticalPlateExist)
					{
						leftExtent = Math.Max(leftExtent, 0.5 * vPlateWidth + Margin - verticalPlateOffset);
						rightExtent = Math.Max(rightExtent, 0.5 * vPlateWidth + Margin + verticalPlateOffset);
					}
					break;
			}

			// Vertical height of the chord with its plates, used for the stroke ratio; an X node
			// carries a plate on both faces.
			double chordSpan = chordHeight;
			double drawingWidth = 800;
			double top = 0;
			double bottom = 0;
			if (trussData.Node == TubeTrussData.NodeType.NodeX)
			{
				chordSpan += 2 * hPlateThickness;
				if (trussData.IsDiag2Exist)
				{
					// top and bottom are the heights reached above and below the origin by the
					// diagonals and their section views; only an X node reaches below.
					top = Math.Max(top, (diag2Length + Margin + 0.5 * diag2Width) * sin2);
				}
				if (trussData.IsDiag1Exist)
				{
					bottom = Math.Max(bottom, (diag1Length + Margin + 0.5 * diag1Width) * sin1);
				}
			}
			else
			{
				chordSpan += hPlateThickness;
				if (trussData.IsDiag1Exist)
				{
					top = Math.Max(top, (diag1Length + Margin + 0.5 * diag1Width) * sin1);
				}
				if (trussData.IsDiag2Exist)
				{
					top = Math.Max(top, (diag2Length + Margin + 0.5 * diag2Width) * sin2);
				}
				if (trussData.IsDiag3Exist)
				{
					// The vertical diagonal reaches its full length, so no sine factor applies.
					top = Math.Max(top, diag3Length + Margin + 0.5 * diag3Width);
				}
			}

			// The fixed 200 adds padding. The width also adds the section column, which holds the
			// wider of the chord and plate sections plus a vertical plate on each side.
			canvas.Height = top + bottom + 200;
			canvas.Width = leftExtent + rightExtent + Margin + Math.Max(chordWidth, hPlateHeight) + 2 * vPlateThickness + 200;
			// The origin is the chord node. It sits the left extent plus half of the fixed 200
			// from the left edge, so the side view and the section view column fit the width.
			origin = new Point(leftExtent + 100, top + 55);
			// Both fields get the same value: each ratio is rounded to two decimals and the larger
			// is kept. For a chord span of 210, 210/300 = 0.7 loses to 0.95.
			drawingScale = Math.Max(Math.Round(drawingWidth / ReferenceWidth, 2), Math.Round(chordSpan / ReferenceHeight, 2));
			strokeThickness = Math.Max(Math.Round(drawingWidth / ReferenceWidth, 2), Math.Round(chordSpan / ReferenceHeight, 2));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawAll(Canvas canvas)
		{
			// Members come first, so dimensions and labels are drawn after them; true requests the
			// section views as well.
			DrawMembers(canvas, true);
			DrawPlateDimensions(canvas);
			DrawDiagonalDimensions(canvas);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawMembers(Canvas canvas, bool drawSectionView)
		{
			Point point;
			// Eccentricity moves diagonal 2 right and diagonal 1 left along the chord, so both
			// axes cross the vertical through the origin at distance e from the chord axis.
			double diag1Shift = eccentricity / tan1;
			double diag2Shift = eccentricity / tan2;
			// These track the widest diagonal, whose cross-section is drawn standing on the chord
			// in the section column.
			double sectionHeight = 0;
			double sectionWidth = 0;
			double sectionWebThickness = 0;
			double sectionLength = 0;
			double sectionSine = 0;

			if (trussData.IsDiag2Exist)
			{
				point = new Point(origin.X, origin.Y);
				point.Offset(diag2Shift, 0);
				diag2Side = new Profile(point, Profile.ProfileType.D_Shape, diag2Height, diag2Width, diag2WebThickness, diag2WebThickness);
				diag2Side.View = Profile.ViewType.Side;
				diag2Side.SideDirection = Profile.Direction.Right;
				diag2Side.RotationAngle = -angle2;
				diag2Side.IsSensitive = false;
				diag2Side.Length = diag2Length;
				diag2Side.StrockeThickness = strokeThickness;
				diag2Side.EndAxisLength = UnitFactor;
				if (drawSectionView)
				{
					// The section view centre lies on the diagonal axis, length+Margin+half width
					// from the shifted start, just past the side view end. Y is negated because
					// canvas y grows downward.
					point = new Point((diag2Length + Margin + 0.5 * diag2Width) * cos2, -(diag2Length + Margin + 0.5 * diag2Width) * sin2);
					point.Offset(origin.X + diag2Shift, origin.Y);
					diag2Section = new Profile(point, Profile.ProfileType.D_Shape, diag2Height, diag2Width, diag2WebThickness, diag2WebThickness);
					diag2Section.View = Profile.ViewType.Section;
					diag2Section.RotationAngle = -angle2;
					diag2Section.FillColor = Brushes.LightGray;
					diag2Section.IsSensitive = false;
					diag2Section.StrockeThickness = strokeThickness;
					diag2Section.Draw(canvas);
				}
				// The strict comparison keeps the earlier diagonal when widths are equal.
				if (diag2Width > sectionWidth)
				{
					sectionWidth = diag2Width;
					sectionHeight = diag2Height;
					sectionWebThickness = diag2WebThickness;
					sectionLength = diag2Length;
					sectionSine = sin2;
				}
			}

			if (trussData.IsDiag1Exist)
			{
				point = new Point(origin.X, origin.Y);
				point.Offset(-diag1Shift, 0);
				diag1Side = new Profile(point, Profile.ProfileType.D_Shape, diag1Height, diag1Width, diag1WebThickness, diag1WebThickness);
				diag1Side.View = Profile.ViewType.Side;
				diag1Side.SideDirection = Profile.Direction.Left;
				// At an X node, diagonal 1 points down to the left, so its rotation and its
				// section y sign flip compared with the other nodes.
				diag1Side.RotationAngle = trussData.Node == TubeTrussData.NodeType.NodeX ? -angle1 : angle1;
				diag1Side.IsSensitive = false;
				diag1Side.Length = diag1Length;
				diag1Side.StrockeThickness = strokeThickness;
				if (drawSectionView)
				{
					if (trussData.Node == TubeTrussData.NodeType.NodeX)
					{
						point = new Point(-(diag1Length + Margin + 0.5 * diag1Width) * cos1, (diag1Length + Margin + 0.5 * diag1Width) * sin1);
					}
					else
					{
						point = new Point(-(diag1Length + Margin + 0.5 * diag1Width) * cos1, -(diag1Length + Margin + 0.5 * diag1Width) * sin1);
					}
					point.Offset(origin.X - diag1Shift, origin.Y);
					diag1Section = new Profile(point, Profile.ProfileType.D_Shape, diag1Height, diag1Width, diag1WebThickness, diag1WebThickness);
					diag1Section.View = Profile.ViewType.Section;
					diag1Section.RotationAngle = trussData.Node == TubeTrussData.NodeType.NodeX ? -angle1 : angle1;
					diag1Section.FillColor = Brushes.LightGray;
					diag1Section.IsSensitive = false;
					diag1Section.StrockeThickness = strokeThickness;
					diag1Section.Draw(canvas);
				}
				// At an X node, diagonal 1 lies below the chord and gets its own stub in the
				// section column, so it is left out of the widest-diagonal choice.
				if (trussData.Node != TubeTrussData.NodeType.NodeX && diag1Width > sectionWidth)
				{
					sectionWidth = diag1Width;
					sectionHeight = diag1Height;
					sectionWebThickness = diag1WebThickness;
					sectionLength = diag1Length;
					sectionSine = sin1;
				}
			}

			// At a K node, both side views are built first and the overlap setting picks the draw
			// order; the diagonal drawn second ends up above the other where they meet.
			if (trussData.Node == TubeTrussData.NodeType.NodeK)
			{
				switch (trussData.DiagOverlap)
				{
					case TubeTrussData.DiagOverlapType.Diag1_Overlap:
						diag1Side.Draw(canvas);
						diag2Side.Draw(canvas);
						break;
					case TubeTrussData.DiagOverlapType.Diag2_Overlap:
						diag2Side.Draw(canvas);
						diag1Side.Draw(canvas);
						break;
				}
			}
			else
			{
				if (trussData.IsDiag2Exist)
				{
					diag2Side.Draw(canvas);
				}
				if (trussData.IsDiag1Exist)
				{
					diag1Side.Draw(canvas);
				}
			}

			if (trussData.IsDiag3Exist)
			{
				// The vertical diagonal starts exactly at the origin and is never shifted by
				// eccentricity.
				diag3Side = new Profile(origin, Profile.ProfileType.D_Shape, diag3Height, diag3Width, diag3WebThickness, diag3WebThickness);
				diag3Side.View = Profile.ViewType.Side;
				diag3Side.SideDirection = Profile.Direction.Left;
				diag3Side.RotationAngle = 90;
				diag3Side.IsSensitive = false;
				diag3Side.Length = diag3Length;
				diag3Side.StrockeThickness = strokeThickness;
				diag3Side.Draw(canvas);
				if (drawSectionView)
				{
					point = new Point(origin.X, origin.Y);
					point.Offset(0, -(diag3Length + Margin + 0.5 * diag3Width));
					diag3Section = new Profile(point, Profile.ProfileType.D_Shape, diag3Height, diag3Width, diag3WebThickness, diag3WebThickness);
					diag3Section.View = Profile.ViewType.Section;
					diag3Section.RotationAngle = 90;
					diag3Section.FillColor = Brushes.LightGray;
					diag3Section.IsSensitive = false;
					diag3Section.StrockeThickness = strokeThickness;
					diag3Section.Draw(canvas);
				}
				// A sine of 1 makes its stub length its full length minus half the chord height.
				if (diag3Width > sectionWidth)
				{
					sectionWidth = diag3Width;
					sectionHeight = diag3Height;
					sectionWebThickness = diag3WebThickness;
					sectionLength = diag3Length;
					sectionSine = 1;
				}
			}

			if (trussData.IsHorizontalPlateExist)
			{
				point = new Point(origin.X, origin.Y);
				// The plate centre sits half the chord plus half the plate above the origin, so
				// the plate rests on the chord's top face; its drawn length along the chord is
				// hPlateWidth.
				point.Offset(horizontalPlateOffset, -0.5 * (chordHeight + hPlateThickness));
				horizontalPlate = new Plate(point, hPlateHeight, hPlateThickness, hPlateWidth, Plate.PlateType.Rectangle);
				horizontalPlate.View = Plate.ViewType.Top;
				horizontalPlate.IsSensitive = false;
				horizontalPlate.StrokeColor = Brushes.Black;
				horizontalPlate.FillColor = Brushes.LightGray;
				horizontalPlate.Draw(canvas);
				// An X node mirrors the plate under the chord, shifted left by lowerPlateOffset.
				if (trussData.Node == TubeTrussData.NodeType.NodeX)
				{
					point = new Point(origin.X, origin.Y);
					point.Offset(-lowerPlateOffset, 0.5 * (chordHeight + hPlateThickness));
					horizontalPlate = new Plate(point, hPlateHeight, hPlateThickness, hPlateWidth, Plate.PlateType.Rectangle);
					horizontalPlate.View = Plate.ViewType.Top;
					horizontalPlate.IsSensitive = false;
					horizontalPlate.StrokeColor = Brushes.Black;
					horizontalPlate.FillColor = Brushes.LightGray;
					horizontalPlate.Draw(canvas);
				}
				if (drawSectionView)
				{
					point = new Point(origin.X, origin.Y);
					// Section column x lies past rightExtent by half the wider of chord width and
					// plate height, plus Margin and one vertical plate thickness, which leaves
					// room for the left vertical plate. Width and height are swapped so the plate
					// shows across the chord.
					point.Offset(rightExtent + 0.5 * Math.Max(chordWidth, hPlateHeight) + Margin + vPlateThickness, -0.5 * (chordHeight + hPlateThickness));
					horizontalPlateSide = new Plate(point, hPlateWidth, hPlateThickness, hPlateHeight, Plate.PlateType.Rectangle);
					horizontalPlateSide.View = Plate.ViewType.Top;
					horizontalPlateSide.IsSensitive = false;
					horizontalPlateSide.StrokeColor = Brushes.Black;
					horizontalPlateSide.FillColor = Brushes.LightGray;
					horizontalPlateSide.Draw(canvas);
					if (trussData.Node == TubeTrussData.NodeType.NodeX)
					{
						point = new Point(origin.X, origin.Y);
						point.Offset(rightExtent + 0.5 * Math.Max(chordWidth, hPlateHeight) + Margin + vPlateThickness, 0.5 * (chordHeight + hPlateThickness));
						horizontalPlateSide = new Plate(point, hPlateWidth, hPlateThickness, hPlateHeight, Plate.PlateType.Rectangle);
						horizontalPlateSide.View = Plate.ViewType.Top;
						horizontalPlateSide.IsSensitive = false;
						horizontalPlateSide.StrokeColor = Brushes.Black;
						horizontalPlateSide.FillColor = Brushes.LightGray;
						horizontalPlateSide.Draw(canvas);
					}
				}
			}

			// The chord is drawn after the diagonals and the horizontal plate. It starts
			// leftExtent left of the origin and spans both extents.
			point = new Point(origin.X, origin.Y);
			point.Offset(-leftExtent, 0);
			chordSide = new Profile(point, Profile.ProfileType.D_Shape, chordHeight, chordWidth, chordWebThickness, chordWebThickness);
			chordSide.View = Profile.ViewType.Side;
			chordSide.SideDirection = Profile.Direction.Right;
			chordSide.IsStartGaped = true;
			chordSide.IsSensitive = false;
			chordSide.Length = leftExtent + rightExtent;
			chordSide.StrockeThickness = strokeThickness;
			chordSide.Draw(canvas);
			if (drawSectionView)
			{
				point = new Point(origin.X, origin.Y);
				point.Offset(rightExtent + 0.5 * Math.Max(chordWidth, hPlateHeight) + Margin + vPlateThickness, 0);
				chordSection = new Profile(point, Profile.ProfileType.D_Shape, chordHeight, chordWidth, chordWebThickness, chordWebThickness);
				chordSection.View = Profile.ViewType.Section;
				chordSection.SideDirection = Profile.Direction.Left;
				chordSection.StrokeColor = Brushes.Black;
				chordSection.FillColor = Brushes.LightGray;
				chordSection.IsSensitive = false;
				chordSection.StrockeThickness = strokeThickness;
				chordSection.Draw(canvas);
			}

			if (trussData.IsVerticalPlateExist)
			{
				point = new Point(origin.X, origin.Y);
				point.Offset(verticalPlateOffset, 0);
				// The plate centre lies on the chord axis at verticalPlateOffset.
				verticalPlate = new Plate(point, vPlateHeight, vPlateWidth, vPlateThickness, Plate.PlateType.Rectangle);
				verticalPlate.View = Plate.ViewType.Front;
				verticalPlate.IsSensitive = false;
				verticalPlate.StrokeColor = Brushes.Black;
				verticalPlate.FillColor = Brushes.LightGray;
				verticalPlate.Draw(canvas);
				if (drawSectionView)
				{
					point = new Point(origin.X, origin.Y);
					// The two section copies are centred half a plate thickness outside each chord
					// face: the left one at column x - 0.5*vPlateThickness - 0.5*chordWidth, the
					// right one at column x + 0.5*vPlateThickness + 0.5*chordWidth.
					point.Offset(rightExtent + 0.5 * Math.Max(chordWidth, hPlateHeight) + Margin + 0.5 * vPlateThickness - 0.5 * chordWidth, 0);
					verticalPlateSide = new Plate(point, vPlateHeight, vPlateWidth, vPlateThickness, Plate.PlateType.Rectangle);
					verticalPlateSide.View = Plate.ViewType.Left;
					verticalPlateSide.FillColor = Brushes.LightGray;
					verticalPlateSide.StrokeColor = Brushes.Black;
					verticalPlateSide.Draw(canvas);
					point = new Point(origin.X, origin.Y);
					point.Offset(rightExtent + 0.5 * Math.Max(chordWidth, hPlateHeight) + Margin + 1.5 * vPlateThickness + 0.5 * chordWidth, 0);
					verticalPlateSide = new Plate(point, vPlateHeight, vPlateWidth, vPlateThickness, Plate.PlateType.Rectangle);
					verticalPlateSide.View = Plate.ViewType.Left;
					verticalPlateSide.FillColor = Brushes.LightGray;
					verticalPlateSide.StrokeColor = Brushes.Black;
					verticalPlateSide.Draw(canvas);
				}
			}

			if (drawSectionView)
			{
				Profile profile;
				if (trussData.Node == TubeTrussData.NodeType.NodeX)
				{
					point = new Point(origin.X, origin.Y);
					// X node: a stub of diagonal 1 hangs from the bottom plate. Its length is the
					// vertical drop of the side view less half the chord height.
					point.Offset(rightExtent + 0.5 * Math.Max(chordWidth, hPlateHeight) + Margin + vPlateThickness, 0.5 * chordHeight + hPlateThickness);
					profile = new Profile(point, Profile.ProfileType.D_Shape, diag1Width, diag1Height, diag1WebThickness, diag1WebThickness);
					profile.View = Profile.ViewType.Side;
					profile.SideDirection = Profile.Direction.Left;
					profile.RotationAngle = -90;
					profile.IsSensitive = false;
					profile.StrockeThickness = strokeThickness;
					profile.Length = diag1Length * sin1 - 0.5 * chordHeight;
					profile.Draw(canvas);
				}
				point = new Point(origin.X, origin.Y);
				// This stub of the widest diagonal rises from the top plate. With length 350, a
				// sine of 0.5 at 30 degrees and chord height 200, its length is 175-100 = 75.
				point.Offset(rightExtent + 0.5 * Math.Max(chordWidth, hPlateHeight) + Margin + vPlateThickness, -0.5 * chordHeight - hPlateThickness);
				profile = new Profile(point, Profile.ProfileType.D_Shape, sectionWidth, sectionHeight, sectionWebThickness, sectionWebThickness);
				profile.View = Profile.ViewType.Side;
				profile.SideDirection = Profile.Direction.Left;
				profile.RotationAngle = 90;
				profile.IsSensitive = false;
				profile.StrockeThickness = strokeThickness;
				profile.Length = sectionLength * sectionSine - 0.5 * chordHeight;
				profile.Draw(canvas);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawPlateDimensions(Canvas canvas)
		{
			Point start;
			Point end;
			BraveRex.OldControls.Marks label;

			// Drawn just left of the origin, a tenth of the chord height away. Start is always the
			// lower point on the canvas: with e = 20, start is at y+20 and end at the axis; with e
			// = -20, start is at the axis and end at y-20.
			if (trussData.ExistEccentricity)
			{
				start = new Point(origin.X, origin.Y);
				end = new Point(origin.X, origin.Y);
				if (eccentricity > 0)
				{
					start.Offset(-0.1 * chordHeight, eccentricity);
					end.Offset(-0.1 * chordHeight, 0);
				}
				else
				{
					start.Offset(-0.1 * chordHeight, 0);
					end.Offset(-0.1 * chordHeight, eccentricity);
				}
				dimEccentricity = new Dimension(start, end, 50, Resources.Tube_e0, Dimension.DimmLocation.VerticalLeft);
				// Each dimension and label is linked to an input control on a page held by App.
				dimEccentricity.TextBoxControl = App.TubeTrussGeometryPage.txte0;
				dimEccentricity.Draw(canvas);
			}

			if (trussData.IsHorizontalPlateExist)
			{
				start = new Point(origin.X, origin.Y);
				// This x is the right edge of the section column: the column centre plus half the
				// wider of chord width and plate height. The thickness runs from the chord top up
				// to the plate top.
				start.Offset(rightExtent + Margin + vPlateThickness + Math.Max(chordWidth, hPlateHeight), -0.5 * chordHeight);
				end = new Point(origin.X, origin.Y);
				end.Offset(rightExtent + Margin + vPlateThickness + Math.Max(chordWidth, hPlateHeight), -0.5 * chordHeight - hPlateThickness);
				dimHPlateThickness = new Dimension(start, end, Margin, Resources.Tube_tph, Dimension.DimmLocation.VerticalRight);
				dimHPlateThickness.TextBoxControl = App.TubeTrussGeometryPage.cmbtph;
				dimHPlateThickness.Draw(canvas);

				start = new Point(origin.X, origin.Y);
				// Plate length is measured in the side view along the chord top, centred at
				// horizontalPlateOffset.
				start.Offset(-0.5 * hPlateWidth + horizontalPlateOffset, -0.5 * chordHeight);
				end = new Point(origin.X, origin.Y);
				end.Offset(0.5 * hPlateWidth + horizontalPlateOffset, -0.5 * chordHeight);
				dimHPlateLength = new Dimension(start, end, 50, Resources.Tube_lph, Dimension.DimmLocation.HorizontUp);
				dimHPlateLength.TextBoxControl = App.TubeTrussGeometryPage.txtlph;
				dimHPlateLength.Draw(canvas);

				start = new Point(origin.X, origin.Y);
				// Plate width is measured across the section copy at the plate top.
				start.Offset(rightExtent + Margin + vPlateThickness + 0.5 * Math.Max(chordWidth, hPlateHeight) - 0.5 * hPlateHeight, -0.5 * chordHeight - hPlateThickness);
				end = new Point(origin.X, origin.Y);
				end.Offset(rightExtent + Margin + vPlateThickness + 0.5 * Math.Max(chordWidth, hPlateHeight) + 0.5 * hPlateHeight, -0.5 * chordHeight - hPlateThickness);
				dimHPlateWidth = new Dimension(start, end, 50, Resources.Tube_bph, Dimension.DimmLocation.HorizontUp);
				dimHPlateWidth.TextBoxControl = App.TubeTrussGeometryPage.txtbph;
				dimHPlateWidth.Draw(canvas);
			}

			if (trussData.IsVerticalPlateExist)
			{
				start = new Point(origin.X, origin.Y);
				// The thickness dimension spans vPlateThickness to the right of the column edge,
				// at the plate's lower end.
				start.Offset(rightExtent + Margin + vPlateThickness + Math.Max(chordWidth, hPlateHeight), 0.5 * vPlateHeight);
				end = new Point(origin.X, origin.Y);
				end.Offset(rightExtent + Margin + vPlateThickness + Math.Max(chordWidth, hPlateHeight) + vPlateThickness, 0.5 * vPlateHeight);
				dimVPlateThickness = new Dimension(start, end, Margin, Resources.Tube_tpv, Dimension.DimmLocation.HorizontDown);
				dimVPlateThickness.TextBoxControl = App.TubeTrussGeometryPage.cmbtpv;
				dimVPlateThickness.Draw(canvas);

				start = new Point(origin.X, origin.Y);
				// Length is measured in the side view along the chord bottom, centred at
				// verticalPlateOffset.
				start.Offset(-0.5 * vPlateWidth + verticalPlateOffset, 0.5 * chordHeight);
				end = new Point(origin.X, origin.Y);
				end.Offset(0.5 * vPlateWidth + verticalPlateOffset, 0.5 * chordHeight);
				dimVPlateLength = new Dimension(start, end, 50, Resources.Tube_lpv, Dimension.DimmLocation.HorizontDown);
				dimVPlateLength.TextBoxControl = App.TubeTrussGeometryPage.txtlpv;
				dimVPlateLength.Draw(canvas);

				start = new Point(origin.X, origin.Y);
				// Height of the vertical plate, measured on the right edge of the section column.
				start.Offset(rightExtent + Margin + vPlateThickness + Math.Max(chordWidth, hPlateHeight), -0.5 * vPlateHeight);
				end = new Point(origin.X, origin.Y);
				end.Offset(rightExtent + Margin + vPlateThickness + Math.Max(chordWidth, hPlateHeight), 0.5 * vPlateHeight);
				dimVPlateWidth = new Dimension(start, end, Margin, Resources.Tube_bpv, Dimension.DimmLocation.VerticalRight);
				dimVPlateWidth.TextBoxControl = App.TubeTrussGeometryPage.txtbpv;
				dimVPlateWidth.Draw(canvas);
			}

			// The chord label is always drawn, near the lower face at 90 percent of rightExtent.
			start = new Point(origin.X, origin.Y);
			start.Offset(0.9 * rightExtent, 0.45 * chordHeight);
			end = start;
			end.Offset(0, 0.1 * chordHeight);
			label = new BraveRex.OldControls.Marks(start, end, Resources.Chord);
			label.IsSensitive = true;
			label.TextBoxControl = App.TubeTrussGeometryPage.cmbSectionChord;
			label.Draw(canvas);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawDiagonalDimensions(Canvas canvas)
		{
			// Same shifts as in DrawMembers, recomputed from the shared fields.
			double diag1Shift = eccentricity / tan1;
			double diag2Shift = eccentricity / tan2;
			Point start;
			Point end;
			BraveRex.OldControls.Marks label;

			if (trussData.Node == TubeTrussData.NodeType.NodeKT)
			{
				start = new Point(origin.X, origin.Y);
				// Gap dimensions sit above the chord at 1.5 times the height of the plate top. For
				// KT, g1 runs left from the vertical diagonal's left face. Swapping the points
				// when gap1 <= 0 keeps the leftmost point first; with gap1 = -10, start lies 10
				// right of end.
				start.Offset(-gap1 - 0.5 * diag3Height, -(0.5 * chordHeight + hPlateThickness) * 1.5);
				end = new Point(origin.X, origin.Y);
				end.Offset(-0.5 * diag3Height, -(0.5 * chordHeight + hPlateThickness) * 1.5);
				if (gap1 > 0)
				{
					dimGap1 = new Dimension(start, end, 50, Resources.Tube_g1, Dimension.DimmLocation.HorizontUp);
				}
				else
				{
					dimGap1 = new Dimension(end, start, 50, Resources.Tube_g1, Dimension.DimmLocation.HorizontUp);
				}
				dimGap1.TextBoxControl = App.TubeTrussDiagonalsPage.txtg1;
				dimGap1.Draw(canvas);
			}

			if (trussData.Node == TubeTrussData.NodeType.NodeK)
			{
				start = new Point(origin.X, origin.Y);
				// K node: the dimension spans from -g1 to +g2 around the origin, and the point
				// order depends on the sign of g.
				start.Offset(-gap1, -(0.5 * chordHeight + hPlateThickness) * 1.5);
				end = new Point(origin.X, origin.Y);
				end.Offset(gap2, -(0.5 * chordHeight + hPlateThickness) * 1.5);
				if (gap > 0)
				{
					dimGap = new Dimension(start, end, 50, Resources.Tube_g, Dimension.DimmLocation.HorizontUp);
				}
				else
				{
					dimGap = new Dimension(end, start, 50, Resources.Tube_g, Dimension.DimmLocation.HorizontUp);
				}
				dimGap.TextBoxControl = App.TubeTrussDiagonalsPage.txtg;
				dimGap.Draw(canvas);
			}

			if (trussData.Node == TubeTrussData.NodeType.NodeN || trussData.Node == TubeTrussData.NodeType.NodeKT)
			{
				start = new Point(origin.X, origin.Y);
				// N and KT nodes: g2 runs right from the vertical diagonal's right face, with the
				// same point swap for gap2 <= 0.
				start.Offset(0.5 * diag3Height, -(0.5 * chordHeight + hPlateThickness) * 1.5);
				end = new Point(origin.X, origin.Y);
				end.Offset(0.5 * diag3Height + gap2, -(0.5 * chordHeight + hPlateThickness) * 1.5);
				if (gap2 > 0)
				{
					dimGap2 = new Dimension(start, end, 50, Resources.Tube_g2, Dimension.DimmLocation.HorizontUp);
				}
				else
				{
					dimGap2 = new Dimension(end, start, 50, Resources.Tube_g2, Dimension.DimmLocation.HorizontUp);
				}
				dimGap2.TextBoxControl = App.TubeTrussDiagonalsPage.txtg2;
				dimGap2.Draw(canvas);
			}

			if (trussData.IsDiag1Exist)
			{
				if (trussData.Node == TubeTrussData.NodeType.NodeX)
				{
					// The diagonal 1 label sits at 95 percent of its drawn length; X nodes use the
					// down-left direction.
					start = new Point(-0.95 * diag1Length * cos1, 0.95 * diag1Length * sin1);
				}
				else
				{
					start = new Point(-0.95 * diag1Length * cos1, -0.95 * diag1Length * sin1);
				}
				start.Offset(origin.X - diag1Shift, origin.Y);
				end = start;
				end.Offset(0.5 * diag1Height / sin1, 0);
				label = new BraveRex.OldControls.Marks(start, end, Resources.Diagonal1);
				label.IsSensitive = true;
				label.TextBoxControl = App.TubeTrussDiagonalsPage.cmbSectionDiag1;
				label.Draw(canvas);

				// The angle mark runs from the diagonal's midpoint to the chord face: for X nodes,
				// the bottom face at the origin; otherwise, the top face diag1Height/sin1 left of
				// the origin.
				end = new Point(origin.X, origin.Y);
				if (trussData.Node == TubeTrussData.NodeType.NodeX)
				{
					end.Offset(0, 0.5 * chordHeight);
					start = new Point(-0.5 * diag1Length * cos1, 0.5 * diag1Length * sin1);
				}
				else
				{
					end.Offset(-diag1Height / sin1, -0.5 * chordHeight);
					start = new Point(-0.5 * diag1Length * cos1, -0.5 * diag1Length * sin1);
				}
				start.Offset(origin.X - diag1Shift, origin.Y);
				label = new BraveRex.OldControls.Marks(start, end, Resources.Tube_Q1, BraveRex.OldControls.Marks.Position.Left);
				label.IsSensitive = true;
				label.TextBoxControl = App.TubeTrussDiagonalsPage.txtAngDiag1;
				label.Draw(canvas);
			}

			if (trussData.IsDiag2Exist)
			{
				end = new Point(origin.X, origin.Y);
				// The diagonal 2 label sits at 75 percent of its length and spans the diagonal's
				// height to the right.
				start = new Point(0.75 * diag2Length * cos2, -0.75 * diag2Length * sin2);
				start.Offset(origin.X + diag2Shift, origin.Y);
				end = start;
				end.Offset(diag2Height, 0);
				label = new BraveRex.OldControls.Marks(start, end, Resources.Diagonal2);
				label.IsSensitive = true;
				label.TextBoxControl = App.TubeTrussDiagonalsPage.cmbSectionDiag2;
				label.Draw(canvas);

				// The angle mark runs from the top chord face, diag2Height/sin2 right of the
				// origin, to the diagonal's midpoint; its points are passed in the reverse order
				// from diagonal 1.
				start = new Point(0.5 * diag2Length * cos2, -0.5 * diag2Length * sin2);
				start.Offset(origin.X + diag2Shift, origin.Y);
				end = new Point(origin.X, origin.Y);
				end.Offset(diag2Height / sin2, -0.5 * chordHeight);
				label = new BraveRex.OldControls.Marks(end, start, Resources.Tube_Q2, BraveRex.OldControls.Marks.Position.Right);
				label.IsSensitive = true;
				label.TextBoxControl = App.TubeTrussDiagonalsPage.txtAngDiag2;
				label.Draw(canvas);
			}

			if (trussData.IsDiag3Exist)
			{
				start = new Point(origin.X, origin.Y);
				// The diagonal 3 label sits at 85 percent of its length above the origin.
				start.Offset(0, -0.85 * diag3Length);
				end = start;
				end.Offset(0.5 * diag3Height, 0);
				label = new BraveRex.OldControls.Marks(start, end, Resources.Diagonal3);
				label.IsSensitive = true;
				label.TextBoxControl = App.TubeTrussDiagonalsPage.cmbSectionDiag3;
				label.Draw(canvas);
			}
		}
	}
}
