/*
 * Sizes and places the drawing canvases for a rectangular-tube column base, and holds the plates,
 * dimensions, marks and lines drawn on them. ApplyEdata keeps the data as RTubeBaseData and hands
 * it to the base class only when the cast succeeds. PrepareDrawing then reads baseData to set the
 * heights and widths of the five canvases, the origins the parts are placed from, and the text and
 * stroke scales. Lengths from the data are multiplied by UnitFactor, while margins such as 50, 100
 * and 150 are added already in drawing units. The section-stiffener code in the same class reads
 * values PrepareDrawing sets, such as sideStrokeScale.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Shapes;
using EC3.Data;
using EC3.Draw;
using BraveRex.Data;

namespace EC3.Draw
{
	internal partial class RTubeBaseDraw : ColumnBaseDrawBase
	{
		public RTubeBaseDraw(System.Windows.Controls.Canvas geometry, System.Windows.Controls.Canvas stiffeners, System.Windows.Controls.Canvas connectors, System.Windows.Controls.Canvas foundation, System.Windows.Controls.Canvas forces)
		    : base(geometry, stiffeners, connectors, foundation, forces)
		{
		}

		/// <summary>
		/// Turns data lengths into drawing units, so an end plate 0.4 high is drawn 400 units high.
		/// </summary>
		protected const double UnitFactor = 1000.0;

		/// <summary>
		/// Null when ApplyEdata received any other kind of data.
		/// </summary>
		protected RTubeBaseData baseData;

		/// <summary>
		/// The column and section origins sit at half canvasHeight, and the plan origins at half
		/// the third canvas's height.
		/// </summary>
		protected Point columnOrigin;
		protected Point sectionOrigin;
		protected Point planColumnOrigin;
		protected Point planSectionOrigin;

		/// <summary>
		/// canvasWidth is given to the first, second, fourth and fifth canvases, but canvasHeight
		/// only to the first, second and fifth.
		/// </summary>
		protected double canvasWidth;
		protected double canvasHeight;
		/// <summary>
		/// Each scale is the larger of the width and height ratios of a canvas to the reference
		/// size, rounded to two places; the side scales use the fourth canvas.
		/// </summary>
		protected double textScale;
		protected double sideTextScale;
		protected double sideStrokeScale;
		protected double strokeScale;
		/// <summary>
		/// Held in data units and multiplied by UnitFactor only where it is added to a height.
		/// </summary>
		protected double wedgeLength;

		protected EC3.Draw.Plate columnEndPlate;
		protected EC3.Draw.Plate sectionEndPlate;
		protected EC3.Draw.Plate detailStiffener;
		protected EC3.Draw.Plate firstWebStiffener;
		protected EC3.Draw.Plate secondWebStiffener;
		protected EC3.Draw.Plate topLeftCrossStiffener;
		protected EC3.Draw.Plate bottomLeftCrossStiffener;
		protected EC3.Draw.Plate bottomRightCrossStiffener;
		protected EC3.Draw.Plate topRightCrossStiffener;
		protected EC3.Draw.Plate leftSideStiffener;
		protected EC3.Draw.Plate rightSideStiffener;
		protected EC3.Draw.Plate JFHEFLFGGNEFLJIFGIPHGKHLFOAPKINHNNFA;
		protected EC3.Draw.Plate MAALJGKJAHGIOJPLEBGKAKIFCANFHKHGBCHN;
		protected EC3.Draw.Plate GFNLNCDIPHJBMGCODGOFDOKLEAPBLPKGMKBH;
		protected EC3.Draw.Plate BAJAHMPAIJCPGJHJPALEOFEHFCKOMBHNMIAE;
		protected EC3.Draw.Plate KLGFNEDKELADOKPHDPKDHPCDHKEGCBBLOJEA;

		protected BraveRex.OldControls.Profile detailColumnProfile;
		protected BraveRex.OldControls.Profile wedgeProfile;
		protected BraveRex.OldControls.Profile columnProfile;
		protected BraveRex.OldControls.Profile sectionColumnProfile;

		protected EC3.Draw.Dimension HHPMAPPMDBAHCBPNMDLFGDHOPLKHBCDKNKAO;
		protected EC3.Draw.Dimension POFIIPMPNEEEEDOIOJCLEGHOGDEHEMCHNJEF;
		protected EC3.Draw.Dimension BCOPAHFPEMJHFCBEIEGEKODEHDJIKMNLCODG;
		protected EC3.Draw.Dimension CDPGILAPBLJFODPNFEFEFABDPONCFAAFOCAD;
		protected EC3.Draw.Dimension HMBDOFHNIFDPFJPKFOBLLJEOADILPBLMMAHC;
		protected EC3.Draw.Dimension IJMALECAIKDKFFPJDHGJANIMDHBCALHEIJNA;
		protected EC3.Draw.Dimension l1Dimension;
		protected EC3.Draw.Dimension esDimension;
		protected EC3.Draw.Dimension hDimension;
		protected EC3.Draw.Dimension h1Dimension;
		protected EC3.Draw.Dimension CEPPBHLKKEEPEDBKOOKHMOJHMGEIEOFKLNLK;
		protected EC3.Draw.Dimension FKKJJJEDBNLPAJBNLLEDHFMNDINFOOOJAFLP;
		protected EC3.Draw.Dimension ACNFDADFGOFKEKDPKJMEGGHCADJOPPJHEMHA;
		protected EC3.Draw.Dimension ENIEKAGNEFICNBJEAEAEBBEBMICMLGKDKGCA;
		protected EC3.Draw.Dimension ep2Dimension;
		protected EC3.Draw.Dimension ep2OtherDimension;
		protected EC3.Draw.Dimension ep1OtherDimension;
		protected EC3.Draw.Dimension ep1Dimension;
		protected EC3.Draw.Dimension plateWidthDimension;
		protected EC3.Draw.Dimension plateHeightDimension;
		protected EC3.Draw.Dimension thicknessDimension;

		protected BraveRex.OldControls.Marks GNGHKNJKGJGHHBFBNIMCEEEDDKNGOEODGDLA;
		protected BraveRex.OldControls.Marks EOOGFCMCMICMOGEJFBKOMOCMBOCBHBCHBPJA;
		protected BraveRex.OldControls.Marks EGAJIBFDKAFAKOANLBFKPFMFIKCJPLPPIDBP;
		protected BraveRex.OldControls.Marks LNNFABFPDJKDLCKGLOCONKALKOOGLPLINHDC;

		protected Line PEBLKFFNHOEEONCBHCGIDFCKNPFPJDLBNNIN;
		protected Line EOAKBHCPLOPFCPABGEBCNIHLJLIBDKNBKBKN;
		protected Line CFOGIIJPBAMAGEJONOJAPFLMINBNOHGBCADE;
		protected Line JJOILBNBBKFHDJHFIHAHCPLPGCKKJMMFFMBE;
		protected Line JJHFOIHIEFBEOCOBAJKOFDNAPBONINDLLIPA;

		protected List<Line> HABKHBMCEMBLBOHOAJMFGEHELBKEPMKJADNL;

		/// <summary>
		/// The horizontal place of the column drawing: the widest of column, wedge and end plate,
		/// plus 150.
		/// </summary>
		private double columnX;
		private double widestSection;
		/// <summary>
		/// The horizontal centre of the plan drawing on the third canvas.
		/// </summary>
		private double planOffset;
		private double planColumnX;

		/// <summary>
		/// Returns a fresh Point copied from columnOrigin, which every stiffener plate uses as its
		/// scale origin.
		/// </summary>
		protected override Point InsertPoint
		{
			get
			{
				return new Point(columnOrigin.X, columnOrigin.Y);
			}
		}

		/// <summary>
		/// baseData is overwritten even when the cast yields null, but the base class gets the data
		/// only for an RTubeBaseData.
		/// </summary>
		public override void ApplyEdata(ColBaseParentData colBaseParentData, ForcesApply forcesApply)
		{
			baseData = colBaseParentData as RTubeBaseData;
			bool flag = AlwaysFalse();
			if (AlwaysTrue() && baseData != null)
			{
				base.ApplyEdata(colBaseParentData, forcesApply);
			}
		}

		/// <summary>
		/// Runs in order: wedge length, canvas heights, widths, then origins and scales. Later
		/// steps read fields the earlier ones set, such as widestSection and axisX.
		/// </summary>
		protected override void PrepareDrawing()
		{
			double cellWidth = 0.0;
			double cellHeight = 0.0;
			double height = 0.0;
			double anchorHeight = 0.0;
			double width = 0.0;
			double axisX = 0.0;
			// When this check holds nothing is laid out, and every field keeps its earlier value.
			if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1264))
			{
				return;
			}
			// Section types 1 to 4 take the wedge length from the section's H, and any other type
			// uses GetWedgeLength. The single & evaluates both sides.
			if (((Selector<Section>)GetWedgeSection(baseData)).Selected.Type >= 1 & GetSelectedSectionType(((Selector<Section>)GetWedgeSection(baseData)).Selected) <= 4)
			{
				wedgeLength = ToDouble(GetSelectedSectionH(baseData.WedgeSection.Selected));
				if (!AlwaysTrue())
				{
					strokeScale = Math.Max(RoundTo(canvasWidth / ReferenceWidth, 2), RoundTo(canvasHeight / ReferenceHeight, 2));
					sideTextScale = Math.Max(RoundTo(GetWidth(fourthCanvas) / ReferenceWidth, 2), RoundTo(GetHeight(fourthCanvas) / ReferenceHeight, 2));
					sideStrokeScale = Maximum(Math.Round(GetWidth(fourthCanvas) / ReferenceWidth, 2), Math.Round(GetHeight(fourthCanvas) / ReferenceHeight, 2));
					return;
				}
			}
			else
			{
				wedgeLength = GetWedgeLength(baseData);
			}
			cellWidth = 0.0;
			if (AlwaysTrue())
			{
				cellHeight = 0.0;
				height = 0.0;
				// Height of the side view from the top down: a 50 margin, the anchor bolts (or the
				// wedge if longer), at least 200 for the stiffeners, and the plate thickness.
				// Bolts of 0.4, no wedge, stiffeners of 0.15 and a 0.02 plate give 50 + 400 + 200
				// + 20 = 670.
				height += 50.0;
				if (GetIsWedgePresent(baseData))
				{
					height += Maximum(wedgeLength, GetAnchorBoltHeight(GetAnchorBolts(baseData))) * UnitFactor;
				}
				else
				{
					height += GetAnchorBoltHeight(GetAnchorBolts(baseData)) * UnitFactor;
				}
				height += Maximum(200.0, GetStiffenerHeight(GetWebStiffeners(baseData)) * UnitFactor);
				height += GetPlateThickness(baseData.EndPlate) * UnitFactor;
				do
				{
					// The larger of that height and the plate height plus 100, with another 100
					// added. In the example, max(670, 400 + 100) + 100 = 770.
					canvasHeight = Maximum(height, ((PlateData)GetEndPlate(baseData)).Height * UnitFactor + 100.0) + 100.0;
					// The fourth canvas fits three times the stiffener-and-plate stack or the
					// plate height, whichever is larger, plus 100. With the numbers above, max(450
					// + 60, 400) + 100 = 610.
					anchorHeight = Maximum(GetStiffenerHeight(GetWebStiffeners(baseData)) * UnitFactor * 3.0 + GetPlateThickness(GetEndPlate(baseData)) * UnitFactor * 3.0, GetPlateDataHeight(GetEndPlate(baseData)) * UnitFactor);
					anchorHeight += 100.0;
				}
				while (AlwaysFalse());
				SetHeight(firstCanvas, canvasHeight);
				SetHeight(secondCanvas, canvasHeight);
				SetHeight(fifthCanvas, canvasHeight);
				SetHeight(fourthCanvas, anchorHeight);
				// From here height also counts the foundation plate thickness and Tg, for the
				// third canvas.
				height += GetBoxThickness(baseData.FoundPlate) * UnitFactor;
				height += baseData.Tg * UnitFactor;
				do
				{
					// The third canvas's height is the larger of that total and the foundation box
					// height plus 150, compared again with the end plate height plus 150, plus a
					// 100 margin.
					cellWidth += Maximum(height, GetBoxHeight(GetFoundPlate(baseData)) * UnitFactor + 150.0);
					cellHeight += Maximum(cellWidth, ((PlateData)GetEndPlate(baseData)).Height * UnitFactor + 150.0);
					SetHeight(thirdCanvas, cellHeight + 100.0);
					width = 0.0;
					axisX = 0.0;
					// Kept in a field because columnX and planColumnX below are placed from it.
					widestSection = Maximum(Maximum(GetSectionHeight(GetColumn(baseData)), GetSectionHeight(GetWedge(baseData))), GetPlateDataHeight(GetEndPlate(baseData))) * UnitFactor;
					// Width runs left to right: a 100 margin, the column area, then a 100 gap plus
					// the larger end plate side; axisX marks where the section view begins,
					// followed by its width and a last 100. With widestSection 400, a 0.4 × 0.3
					// plate and a 0.2 column, axisX is 100 + 400 + 100 + 400 = 1000 and
					// canvasWidth is 1000 + 300 + 100 = 1400.
					width += 100.0;
					width += widestSection;
					width += 100.0 + Maximum(GetPlateDataHeight(GetEndPlate(baseData)), GetPlateDataWidth(GetEndPlate(baseData))) * UnitFactor;
					axisX = width;
					width += Maximum(GetSectionHeight(GetColumn(baseData)), GetPlateDataWidth(GetEndPlate(baseData))) * UnitFactor;
					width += 100.0;
					canvasWidth = width;
					SetWidth(firstCanvas, canvasWidth);
					SetWidth(secondCanvas, canvasWidth);
					SetWidth(fifthCanvas, canvasWidth);
					SetWidth(fourthCanvas, canvasWidth);
					// cellWidth is set afresh for the third canvas: the column area or foundation
					// width, then a gap and the plate size (where planOffset is taken), then the
					// larger of plate and foundation plus 100.
					cellWidth = Maximum(widestSection, GetBoxWidth(baseData.FoundPlate) * UnitFactor);
					do
					{
						cellWidth += 100.0 + Maximum(GetPlateDataHeight(GetEndPlate(baseData)), GetPlateDataWidth(GetEndPlate(baseData))) * UnitFactor;
						planOffset = cellWidth;
						cellWidth += Maximum(Math.Max(GetPlateDataHeight(GetEndPlate(baseData)), GetPlateDataWidth(baseData.EndPlate)), GetBoxWidth(GetFoundPlate(baseData))) * UnitFactor + 100.0;
					}
					while (AlwaysFalse());
					SetWidth(thirdCanvas, cellWidth);
					columnX = widestSection + 150.0;
					AlwaysTrue();
					// Moves axisX from the left edge of the section view to its centre: 1000 + 300
					// / 2 = 1150 in the example.
					axisX += Maximum(GetSectionHeight(GetColumn(baseData)), GetPlateDataWidth(GetEndPlate(baseData))) * UnitFactor / 2.0;
				}
				while (AlwaysFalse());
				// Likewise moves planOffset to the centre of the plan view.
				planOffset += Maximum(GetBoxWidth(GetFoundPlate(baseData)), GetPlateDataWidth(GetEndPlate(baseData))) * UnitFactor / 2.0;
			}
			// Keeps the plan column at least 150 past half the foundation width.
			planColumnX = Maximum(widestSection + 50.0, GetBoxWidth(GetFoundPlate(baseData)) * UnitFactor / 2.0 + 150.0);
			// Each origin is at the vertical middle of its canvas, and parts are drawn above and
			// below it.
			columnOrigin = new Point(columnX, canvasHeight / 2.0);
			sectionOrigin = new Point(axisX, canvasHeight / 2.0);
			planColumnOrigin = new Point(columnX + 50.0, thirdCanvas.Height / 2.0);
			planSectionOrigin = new Point(axisX, GetHeight(thirdCanvas) / 2.0);
			// A canvas twice the reference width and equal to it in height gives a textScale of 2.
			textScale = Maximum(Math.Round(canvasWidth / ReferenceWidth, 2), RoundTo(canvasHeight / ReferenceHeight, 2));
			AlwaysFalse();
			if (AlwaysTrue())
			{
				strokeScale = Math.Max(RoundTo(canvasWidth / ReferenceWidth, 2), RoundTo(canvasHeight / ReferenceHeight, 2));
				sideTextScale = Math.Max(RoundTo(GetWidth(fourthCanvas) / ReferenceWidth, 2), RoundTo(GetHeight(fourthCanvas) / ReferenceHeight, 2));
			}
			// Taken from the fourth canvas, whose height is anchorHeight rather than canvasHeight.
			sideStrokeScale = Maximum(Math.Round(GetWidth(fourthCanvas) / ReferenceWidth, 2), Math.Round(GetHeight(fourthCanvas) / ReferenceHeight, 2));
		}
	}
}
