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
				l = planColumnOrigin;
			else
				l = columnOrigin;

			// Half the drawable length along the column, minus a 200 margin, so the column can be
			// centred on the anchor point. With a member present the shorter of the two lengths
			// wins. Example: lengths 1000 and 800 scaled by 1 give min(800, 600) / 2 = 300.
			if (IsWedgePresent(baseData))
				m = Math.Min(wedgeLength * UnitFactor - 200, baseData.Column.Length * UnitFactor - 200) / 2;
			else
				m = (baseData.Column.Length * UnitFactor - 200) / 2;
			// A short column would give a negative half-length and push the origin the wrong way,
			// so it is clamped to zero.
			if (m < 0)
				m = 0;

			// Start of the column profile: half its scaled height to the left of the anchor point
			// and m above it. The anchor used here is always the same one, whichever origin d
			// picks for scaling.
			i = new Point(columnOrigin.X - baseData.Column.Height * UnitFactor / 2,
							columnOrigin.Y - m);
			// The caller's offsets are applied after the geometry, so they shift the whole view
			// without changing any size.
			i.X += g;
			i.Y += h;

			// n is the mid-thickness of the end plate and p its far face. The plate is drawn from
			// n, and the connected member starts at p so it sits against the plate.
			n = new Point(i.X, i.Y + baseData.EndPlate.Thickness * UnitFactor / 2);
			p = new Point(i.X, i.Y + baseData.EndPlate.Thickness * UnitFactor);

			columnProfile = new Profile(i, baseData.ColumnSection.Selected.Type, baseData.Column.Height * UnitFactor, baseData.Column.Width * UnitFactor, baseData.Column.WebThickness * UnitFactor, baseData.Column.FlangeThickness * UnitFactor);
			// When UnitBeamLength is at most 0.2 the full column length is drawn. Otherwise a
			// fixed 0.2 stub is shown, and SetDrawingCurved below is passed true whenever
			// ColumnLength is over 0.2.
			columnProfile.Length = (baseData.ColumnLength <= 0.2 ? baseData.ColumnLength : 0.2) * UnitFactor;
			columnProfile.SideDirection = Profile.Direction.Left;
			columnProfile.View = Profile.ViewType.Side;
			columnProfile.StrokeColor = e;
			columnProfile.ScaleTransOrigin = l;
			columnProfile.StrockeThickness = strokeScale;
			columnProfile.IsEndGaped = baseData.ColumnLength > 0.2;
			columnProfile.Draw(b);
			// The angle is set after Draw, so it only affects later uses of this profile, not the
			// column just drawn.
			columnProfile.RotationAngle = 90;

			// Half the clear depth between the flanges. Example: height 200 and flange 10 give
			// (200 - 20) / 2 = 90 before scaling.
			s = (baseData.Column.Height - 2 * baseData.Column.FlangeThickness) / 2 * UnitFactor;
			// The leader runs from 30 below the root-radius line to 40 above it, both at the web
			// offset s.
			r = new BraveRex.OldControls.Marks(new Point(n.X - s, n.Y - baseData.Column.Length * UnitFactor + 30), new Point(n.X - s, n.Y - baseData.Column.Length * UnitFactor - 40), (string)GetAllColumnText());
			r.TextBoxControl = EC3.App.ColBaseGeometryPage.cmbSectionBeam1;
			r.Draw(b);

			columnEndPlate = new Plate(n, baseData.EndPlate.Diameter * UnitFactor, baseData.EndPlate.Diameter * UnitFactor, baseData.EndPlate.Thickness * UnitFactor, Plate.PlateType.Circle);
			columnEndPlate.View = Plate.ViewType.Left;
			columnEndPlate.StrokeColor = e;
			columnEndPlate.ScaleTransOrigin = l;
			columnEndPlate.StrockeThickness = strokeScale;
			columnEndPlate.Draw(b);
			columnEndPlate.RotationAngle = 90;

			// With no member, the stored member profile is cleared so no profile from an earlier
			// call is kept, and drawing stops after the plate.
			if (!IsWedgePresent(baseData))
			{
				wedgeProfile = null;
				return;
			}

			// Flag c stops after the plate but leaves the stored member profile as it was.
			if (c)
				return;

			// Section types 1 to 4 are drawn as a cross-section. Width and height are passed in
			// the opposite order from the other branch, and the profile is moved by hand
			// afterwards.
			if (baseData.WedgeSection.Selected.Type >= 1 && baseData.WedgeSection.Selected.Type <= 4)
			{
				wedgeProfile = new Profile(p, baseData.WedgeSection.Selected.Type, baseData.Wedge.Width * UnitFactor, baseData.Wedge.Height * UnitFactor, baseData.Wedge.WebThickness * UnitFactor, baseData.Wedge.FlangeThickness * UnitFactor);
				wedgeProfile.View = Profile.ViewType.Section;
				wedgeProfile.RotationAngle = 90;
				
				t = wedgeProfile.InsertionPoint;
				v = wedgeProfile.InsertionPoint;
				// Moves the section right by half the member width less half the wedge flange
				// thickness, and down by half the width or the height, depending on the weak-axis
				// setting.
				wedgeProfile.InsertionPoint = (new Point(t.X + baseData.Wedge.Width * UnitFactor / 2 - baseData.Wedge.FlangeThickness * UnitFactor / 2,
													v.Y + (drawFlag ? baseData.Wedge.Width : baseData.Wedge.Height) * UnitFactor / 2));
			}
			else
			{
				wedgeProfile = new Profile(p, baseData.WedgeSection.Selected.Type, baseData.Wedge.Height * UnitFactor, baseData.Wedge.Width * UnitFactor, baseData.Wedge.WebThickness * UnitFactor, baseData.Wedge.FlangeThickness * UnitFactor);
				wedgeProfile.View = Profile.ViewType.Side;
				wedgeProfile.RotationAngle = 90;
			}

			// The member extends to the right, opposite the column, and is drawn straight over its
			// full BeamLength.
			wedgeProfile.SideDirection = Profile.Direction.Right;
			wedgeProfile.Length = baseData.WedgeLength * UnitFactor;
			wedgeProfile.StrokeColor = e;
			// Scaled about the shared origin, not the l chosen from d, which is used for the
			// column and plate.
			wedgeProfile.ScaleTransOrigin = InsertPoint;
			wedgeProfile.StrockeThickness = strokeScale;
			wedgeProfile.IsEndGaped = false;
			wedgeProfile.Draw(b);

			// Wedges!
			s = (baseData.Wedge.Height - baseData.Wedge.FlangeThickness * 2) / 2 * UnitFactor;
			// BraveRex.OldControls.Marks for the wedge material, 40 further left than the web offset.
			r = new BraveRex.OldControls.Marks(new Point(n.X - s, n.Y + baseData.Wedge.Width * UnitFactor - 30), new Point(n.X - s - 40, n.Y + baseData.Wedge.Length * UnitFactor - 30), (string)GetColBaseWedgeText());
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
			h = new Point(sectionOrigin.X - 100, sectionOrigin.Y);
			h.X += d;
			h.Y += e;

			sectionEndPlate = new Plate(h, baseData.EndPlate.Diameter * UnitFactor * g, baseData.EndPlate.Diameter * UnitFactor * g, baseData.EndPlate.Thickness * UnitFactor * g, Plate.PlateType.Circle);
			sectionEndPlate.View = Plate.ViewType.Front;
			sectionEndPlate.StrokeColor = c;
			sectionEndPlate.ScaleTransOrigin = InsertPoint;
			sectionEndPlate.StrockeThickness = strokeScale;
			sectionEndPlate.Draw(b);

			// The leader starts 10 inside the plate's right edge and rises to 40 above the top of
			// the circle.
			i = new BraveRex.OldControls.Marks(new Point(h.X + baseData.EndPlate.Diameter / 2 * UnitFactor * g - 10, h.Y), new Point(h.X + baseData.EndPlate.Diameter / 2 * UnitFactor * g - 10, h.Y - baseData.EndPlate.Diameter * UnitFactor * g / 2 - 40), (string)GetColBaseEndplateText());
			i.TextBoxControl = EC3.App.CTubeBaseGeometryPage.cmbEndplateMAterial;
			i.Draw(b);

			// The column section uses the same centre h as the plate and is drawn after it, so it
			// sits on top.
			sectionColumnProfile = new Profile(h, baseData.ColumnSection.Selected.Type, baseData.Column.Height * UnitFactor * g, baseData.Column.Width * UnitFactor * g, baseData.Column.WebThickness * UnitFactor * g, baseData.Column.FlangeThickness * UnitFactor * g);
			sectionColumnProfile.View = Profile.ViewType.Section;
			sectionColumnProfile.FillColor = (SolidColorBrush)GetGrayBrush();
			sectionColumnProfile.StrokeColor = c;
			sectionColumnProfile.ScaleTransOrigin = InsertPoint;
			sectionColumnProfile.StrockeThickness = strokeScale;
			sectionColumnProfile.Draw(b);
		}
	}
}
