/*
 * Sizes three WPF canvases for an apex joint drawing from an ApexData record, then fills and
 * refreshes them. Update stores the record, runs ComputeLayout to set canvas height and width and
 * place the joint and axis points, copies the joint angles, then draws dimensions, bolts and
 * forces. ComputeLayout builds height from beam profile heights, any present stiffeners and the
 * first plate, and builds width from the stiffener extent and plate and beam widths. Every data
 * length is multiplied by unitFactor before fixed pixel margins are added. Update and
 * ComputeLayout each return at once when their static check fails.
 */
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using BraveRex.OldControls;

namespace EC3.Draw
{
	public partial class ApexDraw
	{
		/// <summary>
		/// Sets both scales and zoom to 1 and unitFactor to 1000 before the canvases are stored, so
		/// a later ComputeLayout turns each ApexData length into drawing units by multiplying it by
		/// 1000.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApexDraw(Canvas geom, Canvas conn, Canvas forc)
		{
			PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
			this.geometryScale = 1.0;
			this.forceScale = 1.0;
			this.zoom = 1.0;
			this.unitFactor = 1000.0;
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			this.geometryCanvas = geom;
			this.connectionCanvas = conn;
			this.forceCanvas = forc;
			this.offset = 0.0;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ComputeLayout()
		{
			if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2072))
			{
				return;
			}
			double depth = 0.0;
			// Depth starts as twice one value taken from two beam quantities, then adds stiffener
			// contributions only when each stiffener passes the IsStiffenerPresent check.
			depth += 2.0 * Max(GetProfileHeight(GetBeam1(this.apexData)), GetProfileHeight(GetBeam2(this.apexData)));
			if (IsStiffenerPresent(GetStiffenerUpper(this.apexData)))
			{
				depth += GetStiffenerHeight(GetStiffenerUpper(this.apexData)) + GetStiffenerFlangeThickness(this.apexData.StiffenerUpper);
			}
			if (IsStiffenerPresent(this.apexData.StiffenerLower))
			{
				depth += this.apexData.StiffenerLower.Height + GetStiffenerFlangeThickness(GetStiffenerLower(this.apexData));
			}
			depth /= Cosine(ConvertAngle(this.apexData.alpha, false));
			// Height is the larger of four thirds of the first plate height and the depth, scaled,
			// plus a fixed 130 margin. For example, plate height 0.6 gives 0.8, and depth 0.9
			// wins, so the height is 900 + 130 = 1030.
			this.canvasHeight = Max(GetPlateHeight(this.apexData.Plate1) / 3.0 * 4.0, depth) * this.unitFactor + 130.0;
			SetHeight(this.geometryCanvas, this.canvasHeight);
			SetHeight(this.connectionCanvas, this.canvasHeight);
			SetHeight(this.forceCanvas, this.canvasHeight);
			double width = 0.0;
			double axisX = 0.0;
			// The stiffener extent is the largest of the stiffener length, a GetStiffenerLower value and a beam
			// value, all in drawing units. It fixes both the canvas width and the joint position.
			this.stiffenerExtent = Max(Max(((EC3.Data.StiffenerData)GetStiffenerUpper(this.apexData)).Length * this.unitFactor, GetStiffenerLength(GetStiffenerLower(this.apexData)) * this.unitFactor), 1.0 * GetProfileHeight(GetBeam1(this.apexData)) * this.unitFactor);
			// Worked width: extent 300 gives 2 × 400 = 800, plus 100 is 900, plus twice a 20 plate
			// thickness is 940 (axisX). Adding 50 and a widest part of 200 gives 1190.
			width = 2.0 * (this.stiffenerExtent + 100.0);
			width += 100.0;
			width += 2.0 * GetPlateThickness(GetPlate1(this.apexData)) * this.unitFactor;
			axisX = width;
			width += 50.0;
			width += Max(((EC3.Data.PlateData)GetPlate1(this.apexData)).Width, ((EC3.Data.ProfileData)GetBeam1(this.apexData)).Width) * this.unitFactor;
			// `|` binds tighter than `?:`, so both presence checks are evaluated and either one
			// being true adds the wider stiffener flange. Otherwise a fixed 150 is added, giving
			// 1340 in the worked example.
			width += IsStiffenerPresent(GetStiffenerUpper(this.apexData)) | ((EC3.Data.StiffenerData)GetStiffenerUpper(this.apexData)).IsPresent ? Max(GetStiffenerFlangeWidth(GetStiffenerUpper(this.apexData)), GetStiffenerFlangeWidth(GetStiffenerLower(this.apexData))) * this.unitFactor : 150.0;
			this.canvasWidth = width;
			SetWidth(this.geometryCanvas, this.canvasWidth);
			SetWidth(this.connectionCanvas, this.canvasWidth);
			this.forceCanvas.Width = this.canvasWidth;
			// jointX sits left of axisX. With extent 300 and plate thickness 20 it is 300 + 150 +
			// 20 = 470.
			this.jointX = this.stiffenerExtent + 150.0 + GetPlateThickness(this.apexData.Plate1) * this.unitFactor;
			// The axis is moved to the centre of the wider of plate and beam, so 940 + 200 / 2 =
			// 1040.
			axisX += Max(GetPlateWidth(GetPlate1(this.apexData)), GetSectionWidth(GetBeam1(this.apexData))) * this.unitFactor / 2.0;
			this.jointPoint = new Point(this.jointX, this.canvasHeight / 2.0);
			this.axisPoint = new Point(axisX, this.canvasHeight / 2.0);
			// Each scale is the larger of the rounded width and height ratios to the reference
			// size. For 1340 × 1030, 1340 / 840 rounds to 1.6 and 1030 / 300 to 3.43, so the scale
			// is 3.43.
			this.geometryScale = Max(RoundTo(this.canvasWidth / ReferenceWidth, 2), RoundTo(this.canvasHeight / ReferenceHeight, 2));
			this.forceScale = Max(RoundTo(this.canvasWidth / ReferenceWidth, 2), RoundTo(this.canvasHeight / ReferenceHeight, 2));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Update(EC3.Data.ApexData apd)
		{
			if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2068))
			{
				return;
			}
			this.apexData = apd;
			// A null record is still stored, but the canvases keep their previous drawing.
			if (this.apexData == null)
			{
				return;
			}
			// ComputeLayout runs both before and after the angles are copied. It reads alpha from
			// apexData, not from the alpha field.
			this.ComputeLayout();
			this.zoom = 1.0;
			this.alpha = GetAlpha(this.apexData);
			this.gammaUp = GetGammaUp(this.apexData);
			this.betaUp = this.apexData.betaUp;
			// Only the lower gamma is stored as a magnitude, so -5 becomes 5.
			this.gammaLow = Abs(this.apexData.gammaLow);
			this.betaLow = GetBetaLow(this.apexData);
			this.ComputeLayout();
			// The three drawing calls use the layout just computed. The canvases are refreshed
			// only after all of them have run.
			this.DrawDimensions();
			this.DrawBoltmap();
			this.DrawForces();
			DrawManager.UpdateCanvas(this.geometryCanvas);
			UpdateCanvas(this.connectionCanvas);
			UpdateCanvas(this.forceCanvas);
		}
		private Point JointPosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return new Point(this.jointPoint.X, this.jointPoint.Y);
			}
		}
		/// <summary>
		/// These are the divisors for the scale ratios in ComputeLayout. A canvas wider than 840 or
		/// taller than 300 gives a scale above 1.
		/// </summary>
		private const double ReferenceWidth = 840.0;
		private const double ReferenceHeight = 300.0;


		private Canvas geometryCanvas;
		private Canvas connectionCanvas;
		private Canvas forceCanvas;
		private EC3.Data.ApexData apexData;
		private Point jointPoint;
		private Point axisPoint;
		private double canvasWidth;
		private double canvasHeight;
		private double offset;
		private double stiffenerDiagonal;
		private double stiffenerProjection;
		private double extraValue3;
		private double extraValue4;
		private double alpha;
		private double gammaUp;
		private double betaUp;
		private double gammaLow;
		private double betaLow;
		private double geometryScale;
		private double forceScale;
		private Plate plate1;
		private Profile profile1;
		private Plate plate2;
		private Profile profile2;
		private Plate plate3;
		private Plate plate4;
		private Plate plate5;
		private Plate plate6;
		private Plate plate7;
		private Plate plate8;
		private Plate plate9;
		private Plate plate10;
		private Plate plate11;
		private Profile profile3;
		private Plate plate12;
		private Plate plate13;
		private Plate plate14;
		private Plate plate15;
		private Boltmap boltmap1;
		private Boltmap boltmap2;
		private Dimension dimension1;
		private Dimension dimension2;
		private Dimension dimension3;
		private Dimension dimension4;
		private BraveRex.OldControls.Marks marker1;
		private Dimension dimension5;
		private Dimension dimension6;
		private Dimension dimension7;
		private Dimension dimension8;
		private Dimension dimension9;
		private Dimension dimension10;
		private Dimension dimension11;
		private Dimension dimension12;
		private Dimension dimension13;
		private Dimension dimension14;
		private Dimension dimension15;
		private Dimension dimension16;
		private Dimension dimension17;
		private Dimension dimension18;
		private Dimension dimension19;
		private Dimension dimension20;
		private Dimension dimension21;
		private Dimension dimension22;
		private BraveRex.OldControls.Marks marker2;
		private BraveRex.OldControls.Marks marker3;
		private BraveRex.OldControls.Marks marker4;
		private BraveRex.OldControls.Marks marker5;
		private BraveRex.OldControls.Marks marker6;
		private double zoom;
		private double unitFactor;
		private Point origin;
		/// <summary>
		/// This is the horizontal joint position set by ComputeLayout. jointPoint uses it at half
		/// the canvas height.
		/// </summary>
		private double jointX;
		private double stiffenerExtent;
	}
}
