using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using static EC3.App;
using EC3.Data;
using System.Runtime.CompilerServices;
using EC3.Draw;
using BraveRex.Data;
using Profile = BraveRex.OldControls.Profile;

namespace EC3.Draw
{
	internal partial class CTubeBaseDraw : ColumnBaseDrawBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DrawColumn(Canvas b, bool c, bool d, SolidColorBrush e, double g, double h)
		{
			Point i, l;
			double m;
			Point n, p;
			BraveRex.OldControls.Marks r;
			double s;
			
			Point t, v;
			
			if (d)
				l = KNDIGAIIEIGDFFAECLLOMAKMOHFKHLGGJCFC;
			else
				l = DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI;

			// Half the drawable length along the column, minus a 200 margin, so the column can be
			// centred on the anchor point. With a member present the shorter of the two lengths
			// wins. Example: lengths 1000 and 800 scaled by 1 give min(800, 600) / 2 = 300.
			if (IsWedgePresent(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))
				m = Math.Min(BPNGCEKLFMPNKDNFADDCFLKGHIFNIMPMGHFE * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN - 200, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.Length * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN - 200) / 2;
			else
				m = (BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.Length * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN - 200) / 2;
			// A short column would give a negative half-length and push the origin the wrong way,
			// so it is clamped to zero.
			if (m < 0)
				m = 0;

			// Start of the column profile: half its scaled height to the left of the anchor point
			// and m above it. The anchor used here is always the same one, whichever origin d
			// picks for scaling.
			i = new Point(DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI.X - BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.Height * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2,
							DJEJFJOLPFAGEGFPFCBGACGOLGEIAIADFCCI.Y - m);
			// The caller's offsets are applied after the geometry, so they shift the whole view
			// without changing any size.
			i.X += g;
			i.Y += h;

			// n is the mid-thickness of the end plate and p its far face. The plate is drawn from
			// n, and the connected member starts at p so it sits against the plate.
			n = new Point(i.X, i.Y + BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Thickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2);
			p = new Point(i.X, i.Y + BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Thickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN);

			BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG = new Profile(i, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.ColumnSection.Selected.Type, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.Height * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.Width * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.WebThickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.FlangeThickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN);
			// When UnitBeamLength is at most 0.2 the full column length is drawn. Otherwise a
			// fixed 0.2 stub is shown, and SetDrawingCurved below is passed true whenever
			// ColumnLength is over 0.2.
			BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.Length = (BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.ColumnLength <= 0.2 ? BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.ColumnLength : 0.2) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN;
			BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.SideDirection = Profile.Direction.Left;
			BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.View = Profile.ViewType.Side;
			BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.StrokeColor = e;
			BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.ScaleTransOrigin = l;
			BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
			BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.IsEndGaped = BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.ColumnLength > 0.2;
			BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.Draw(b);
			// The angle is set after Draw, so it only affects later uses of this profile, not the
			// column just drawn.
			BNMKKCBPLGBHDAHGKHCDLJCEHMOEMEMBFKJG.RotationAngle = 90;

			// Half the clear depth between the flanges. Example: height 200 and flange 10 give
			// (200 - 20) / 2 = 90 before scaling.
			s = (BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.Height - 2 * BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.FlangeThickness) / 2 * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN;
			// The leader runs from 30 below the root-radius line to 40 above it, both at the web
			// offset s.
			r = new BraveRex.OldControls.Marks(new Point(n.X - s, n.Y - BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.Length * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN + 30), new Point(n.X - s, n.Y - BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.Length * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN - 40), (string)GetAllColumnText());
			r.TextBoxControl = EC3.App.ColBaseGeometryPage.cmbSectionBeam1;
			r.Draw(b);

			AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE = new Plate(n, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Diameter * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Diameter * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Thickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, Plate.PlateType.Circle);
			AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.View = Plate.ViewType.Left;
			AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.StrokeColor = e;
			AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.ScaleTransOrigin = l;
			AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
			AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.Draw(b);
			AOFPDJHPENAJBILGKJEEPIJOONPCJINMIAOE.RotationAngle = 90;

			// With no member, the stored member profile is cleared so no profile from an earlier
			// call is kept, and drawing stops after the plate.
			if (!IsWedgePresent(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))
			{
				MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI = null;
				return;
			}

			// Flag c stops after the plate but leaves the stored member profile as it was.
			if (c)
				return;

			// Section types 1 to 4 are drawn as a cross-section. Width and height are passed in
			// the opposite order from the other branch, and the profile is moved by hand
			// afterwards.
			if (BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.WedgeSection.Selected.Type >= 1 && BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.WedgeSection.Selected.Type <= 4)
			{
				MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI = new Profile(p, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.WedgeSection.Selected.Type, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.Width * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.Height * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.WebThickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.FlangeThickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN);
				MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.View = Profile.ViewType.Section;
				MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.RotationAngle = 90;
				
				t = MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.InsertionPoint;
				v = MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.InsertionPoint;
				// Moves the section right by half the member width less half the wedge flange
				// thickness, and down by half the width or the height, depending on the weak-axis
				// setting.
				MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.InsertionPoint = (new Point(t.X + BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.Width * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2 - BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.FlangeThickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2,
													v.Y + (drawFlag ? BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.Width : BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.Height) * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN / 2));
			}
			else
			{
				MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI = new Profile(p, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.WedgeSection.Selected.Type, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.Height * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.Width * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.WebThickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.FlangeThickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN);
				MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.View = Profile.ViewType.Side;
				MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.RotationAngle = 90;
			}

			// The member extends to the right, opposite the column, and is drawn straight over its
			// full BeamLength.
			MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.SideDirection = Profile.Direction.Right;
			MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.Length = BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.WedgeLength * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN;
			MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.StrokeColor = e;
			// Scaled about the shared origin, not the l chosen from d, which is used for the
			// column and plate.
			MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.ScaleTransOrigin = InsertPoint;
			MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
			MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.IsEndGaped = false;
			MLNFNJPNGFGGMGGNGELBLOBIBNJBCDGAKCCI.Draw(b);

			// Wedges!
			s = (BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.Height - BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.FlangeThickness * 2) / 2 * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN;
			// BraveRex.OldControls.Marks for the wedge material, 40 further left than the web offset.
			r = new BraveRex.OldControls.Marks(new Point(n.X - s, n.Y + BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.Width * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN - 30), new Point(n.X - s - 40, n.Y + BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Wedge.Length * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN - 30), (string)GetColBaseWedgeText());
			r.TextBoxControl = EC3.App.ColBaseGeometryPage.cmbSectionWedge;
			r.Draw(b);
		}
		
		/// <summary>
		/// Draws the end plate face-on with the column section filled over it. Every size is
		/// multiplied by the extra factor g as well as the common scale.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DrawSection(Canvas b, SolidColorBrush c, double d, double e, double g)
		{
			Point h;
			BraveRex.OldControls.Marks i;

			// The view is placed 100 left of its anchor before the caller's offsets are added.
			h = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X - 100, BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.Y);
			h.X += d;
			h.Y += e;

			BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ = new Plate(h, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Diameter * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * g, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Diameter * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * g, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Thickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * g, Plate.PlateType.Circle);
			BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.View = Plate.ViewType.Front;
			BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.StrokeColor = c;
			BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.ScaleTransOrigin = InsertPoint;
			BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
			BFHOEHDMAFOLLBEHPACCCADNGKKJOPBAADEJ.Draw(b);

			// The leader starts 10 inside the plate's right edge and rises to 40 above the top of
			// the circle.
			i = new BraveRex.OldControls.Marks(new Point(h.X + BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Diameter / 2 * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * g - 10, h.Y), new Point(h.X + BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Diameter / 2 * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * g - 10, h.Y - BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlate.Diameter * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * g / 2 - 40), (string)GetColBaseEndplateText());
			i.TextBoxControl = EC3.App.CTubeBaseGeometryPage.cmbEndplateMAterial;
			i.Draw(b);

			// The column section uses the same centre h as the plate and is drawn after it, so it
			// sits on top.
			HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC = new Profile(h, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.ColumnSection.Selected.Type, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.Height * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * g, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.Width * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * g, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.WebThickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * g, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Column.FlangeThickness * JHKLHODMHNABFGEMLCKIIHGIDKAICLONNKNN * g);
			HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC.View = Profile.ViewType.Section;
			HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC.FillColor = (SolidColorBrush)GetGrayBrush();
			HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC.StrokeColor = c;
			HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC.ScaleTransOrigin = InsertPoint;
			HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
			HOIDAJLMPECFHMDAGHDANMNOPCEDHAJCLDPC.Draw(b);
		}
	}
}
