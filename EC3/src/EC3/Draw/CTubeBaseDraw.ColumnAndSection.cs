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
		protected override void DrawColumn(Canvas canvas, bool withoutWedge, bool flip, SolidColorBrush brush, double offsetX, double offsetY)
		{
			Point columnPoint, scaleOrigin;
			double halfLength;
			Point plateMiddle, plateFace;
			BraveRex.OldControls.Marks label;
			double webOffset;
			
			Point wedgeInsertion;
			
			if (flip)
				scaleOrigin = planColumnOrigin;
			else
				scaleOrigin = columnOrigin;

			// Half the drawable length along the column, minus a 200 margin, so the column can be
			// centred on the anchor point. With a member present the shorter of the two lengths
			// wins. Example: lengths 1000 and 800 scaled by 1 give min(800, 600) / 2 = 300.
			if (IsWedgePresent(baseData))
				halfLength = Math.Min(wedgeLength * UnitFactor - 200, baseData.Column.Length * UnitFactor - 200) / 2;
			else
				halfLength = (baseData.Column.Length * UnitFactor - 200) / 2;
			// A short column would give a negative half-length and push the origin the wrong way,
			// so it is clamped to zero.
			if (halfLength < 0)
				halfLength = 0;

			// Start of the column profile: half its scaled height to the left of the anchor point
			// and halfLength above it. The anchor used here is always the same one, whichever origin flip
			// picks for scaling.
			columnPoint = new Point(columnOrigin.X - baseData.Column.Height * UnitFactor / 2,
							columnOrigin.Y - halfLength);
			// The caller's offsets are applied after the geometry, so they shift the whole view
			// without changing any size.
			columnPoint.X += offsetX;
			columnPoint.Y += offsetY;

			// plateMiddle is the mid-thickness of the end plate and plateFace its far face. The plate is drawn from
			// plateMiddle, and the connected member starts at plateFace so it sits against the plate.
			plateMiddle = new Point(columnPoint.X, columnPoint.Y + baseData.EndPlate.Thickness * UnitFactor / 2);
			plateFace = new Point(columnPoint.X, columnPoint.Y + baseData.EndPlate.Thickness * UnitFactor);

			columnProfile = new Profile(columnPoint, baseData.ColumnSection.Selected.Type, baseData.Column.Height * UnitFactor, baseData.Column.Width * UnitFactor, baseData.Column.WebThickness * UnitFactor, baseData.Column.FlangeThickness * UnitFactor);
			// When UnitBeamLength is at most 0.2 the full column length is drawn. Otherwise a
			// fixed 0.2 stub is shown, and SetDrawingCurved below is passed true whenever
			// ColumnLength is over 0.2.
			columnProfile.Length = (baseData.ColumnLength <= 0.2 ? baseData.ColumnLength : 0.2) * UnitFactor;
			columnProfile.SideDirection = Profile.Direction.Left;
			columnProfile.View = Profile.ViewType.Side;
			columnProfile.StrokeColor = brush;
			columnProfile.ScaleTransOrigin = scaleOrigin;
			columnProfile.StrockeThickness = strokeScale;
			columnProfile.IsEndGaped = baseData.ColumnLength > 0.2;
			columnProfile.Draw(canvas);
			// The angle is set after Draw, so it only affects later uses of this profile, not the
			// column just drawn.
			columnProfile.RotationAngle = 90;

			// Half the clear depth between the flanges. Example: height 200 and flange 10 give
			// (200 - 20) / 2 = 90 before scaling.
			webOffset = (baseData.Column.Height - 2 * baseData.Column.FlangeThickness) / 2 * UnitFactor;
			// The leader runs from 30 below the root-radius line to 40 above it, both at the web
			// offset webOffset.
			label = new BraveRex.OldControls.Marks(new Point(plateMiddle.X - webOffset, plateMiddle.Y - baseData.Column.Length * UnitFactor + 30), new Point(plateMiddle.X - webOffset, plateMiddle.Y - baseData.Column.Length * UnitFactor - 40), (string)GetAllColumnText());
			label.TextBoxControl = EC3.App.ColBaseGeometryPage.cmbSectionBeam1;
			label.Draw(canvas);

			columnEndPlate = new Plate(plateMiddle, baseData.EndPlate.Diameter * UnitFactor, baseData.EndPlate.Diameter * UnitFactor, baseData.EndPlate.Thickness * UnitFactor, Plate.PlateType.Circle);
			columnEndPlate.View = Plate.ViewType.Left;
			columnEndPlate.StrokeColor = brush;
			columnEndPlate.ScaleTransOrigin = scaleOrigin;
			columnEndPlate.StrockeThickness = strokeScale;
			columnEndPlate.Draw(canvas);
			columnEndPlate.RotationAngle = 90;

			// With no member, the stored member profile is cleared so no profile from an earlier
			// call is kept, and drawing stops after the plate.
			if (!IsWedgePresent(baseData))
			{
				wedgeProfile = null;
				return;
			}

			// Flag withoutWedge stops after the plate but leaves the stored member profile as it was.
			if (withoutWedge)
				return;

			// Section types 1 to 4 are drawn as a cross-section. Width and height are passed in
			// the opposite order from the other branch, and the profile is moved by hand
			// afterwards.
			if (baseData.WedgeSection.Selected.Type >= 1 && baseData.WedgeSection.Selected.Type <= 4)
			{
				wedgeProfile = new Profile(plateFace, baseData.WedgeSection.Selected.Type, baseData.Wedge.Width * UnitFactor, baseData.Wedge.Height * UnitFactor, baseData.Wedge.WebThickness * UnitFactor, baseData.Wedge.FlangeThickness * UnitFactor);
				wedgeProfile.View = Profile.ViewType.Section;
				wedgeProfile.RotationAngle = 90;
				
				wedgeInsertion = wedgeProfile.InsertionPoint;
				// Moves the section right by half the member width less half the wedge flange
				// thickness, and down by half the width or the height, depending on the weak-axis
				// setting.
				wedgeProfile.InsertionPoint = (new Point(wedgeInsertion.X + baseData.Wedge.Width * UnitFactor / 2 - baseData.Wedge.FlangeThickness * UnitFactor / 2,
													wedgeInsertion.Y + (drawFlag ? baseData.Wedge.Width : baseData.Wedge.Height) * UnitFactor / 2));
			}
			else
			{
				wedgeProfile = new Profile(plateFace, baseData.WedgeSection.Selected.Type, baseData.Wedge.Height * UnitFactor, baseData.Wedge.Width * UnitFactor, baseData.Wedge.WebThickness * UnitFactor, baseData.Wedge.FlangeThickness * UnitFactor);
				wedgeProfile.View = Profile.ViewType.Side;
				wedgeProfile.RotationAngle = 90;
			}

			// The member extends to the right, opposite the column, and is drawn straight over its
			// full BeamLength.
			wedgeProfile.SideDirection = Profile.Direction.Right;
			wedgeProfile.Length = baseData.WedgeLength * UnitFactor;
			wedgeProfile.StrokeColor = brush;
			// Scaled about the shared origin, not the scaleOrigin chosen from flip, which is used for the
			// column and plate.
			wedgeProfile.ScaleTransOrigin = InsertPoint;
			wedgeProfile.StrockeThickness = strokeScale;
			wedgeProfile.IsEndGaped = false;
			wedgeProfile.Draw(canvas);

			// Wedges!
			webOffset = (baseData.Wedge.Height - baseData.Wedge.FlangeThickness * 2) / 2 * UnitFactor;
			// BraveRex.OldControls.Marks for the wedge material, 40 further left than the web offset.
			label = new BraveRex.OldControls.Marks(new Point(plateMiddle.X - webOffset, plateMiddle.Y + baseData.Wedge.Width * UnitFactor - 30), new Point(plateMiddle.X - webOffset - 40, plateMiddle.Y + baseData.Wedge.Length * UnitFactor - 30), (string)GetColBaseWedgeText());
			label.TextBoxControl = EC3.App.ColBaseGeometryPage.cmbSectionWedge;
			label.Draw(canvas);
		}
		
		/// <summary>
		/// Draws the end plate face-on with the column section filled over it. Every size is
		/// multiplied by the extra factor scale as well as the common scale.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DrawSection(Canvas canvas, SolidColorBrush brush, double offsetX, double offsetY, double scale)
		{
			Point center;
			BraveRex.OldControls.Marks label;

			// The view is placed 100 left of its anchor before the caller's offsets are added.
			center = new Point(sectionOrigin.X - 100, sectionOrigin.Y);
			center.X += offsetX;
			center.Y += offsetY;

			sectionEndPlate = new Plate(center, baseData.EndPlate.Diameter * UnitFactor * scale, baseData.EndPlate.Diameter * UnitFactor * scale, baseData.EndPlate.Thickness * UnitFactor * scale, Plate.PlateType.Circle);
			sectionEndPlate.View = Plate.ViewType.Front;
			sectionEndPlate.StrokeColor = brush;
			sectionEndPlate.ScaleTransOrigin = InsertPoint;
			sectionEndPlate.StrockeThickness = strokeScale;
			sectionEndPlate.Draw(canvas);

			// The leader starts 10 inside the plate's right edge and rises to 40 above the top of
			// the circle.
			label = new BraveRex.OldControls.Marks(new Point(center.X + baseData.EndPlate.Diameter / 2 * UnitFactor * scale - 10, center.Y), new Point(center.X + baseData.EndPlate.Diameter / 2 * UnitFactor * scale - 10, center.Y - baseData.EndPlate.Diameter * UnitFactor * scale / 2 - 40), (string)GetColBaseEndplateText());
			label.TextBoxControl = EC3.App.CTubeBaseGeometryPage.cmbEndplateMAterial;
			label.Draw(canvas);

			// The column section uses the same centre as the plate and is drawn after it, so it
			// sits on top.
			sectionColumnProfile = new Profile(center, baseData.ColumnSection.Selected.Type, baseData.Column.Height * UnitFactor * scale, baseData.Column.Width * UnitFactor * scale, baseData.Column.WebThickness * UnitFactor * scale, baseData.Column.FlangeThickness * UnitFactor * scale);
			sectionColumnProfile.View = Profile.ViewType.Section;
			sectionColumnProfile.FillColor = (SolidColorBrush)GetGrayBrush();
			sectionColumnProfile.StrokeColor = brush;
			sectionColumnProfile.ScaleTransOrigin = InsertPoint;
			sectionColumnProfile.StrockeThickness = strokeScale;
			sectionColumnProfile.Draw(canvas);
		}
	}
}
