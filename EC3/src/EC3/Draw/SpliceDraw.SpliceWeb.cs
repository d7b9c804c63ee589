/*
 * Draws the top view of a spliced beam joint on the given canvas. This is a mark half the beam
 * height above secondOrigin, two H-shaped profiles running left and right from a gap of width A,
 * and, when flange splices are enabled, the flange splice plate in front view with a material
 * mark. Each call overwrites thirdOrigin, profile3, profile4 and plate3.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using EC3.Draw;
using EC3.Data;
using Profile = BraveRex.OldControls.Profile;

namespace EC3.Draw
{
  partial class SpliceDraw
  {
    #region Methods

    private void DrawSpliceEx(Canvas cv, SolidColorBrush br)
    {
      thirdOrigin = new Point(this.secondOrigin.X, this.secondOrigin.Y);
      BraveRex.OldControls.Marks spliceMapWeb = new BraveRex.OldControls.Marks(new Point(thirdOrigin.X, thirdOrigin.Y - spliceData.Beams.Height * unitScale / 2), "");
      spliceMapWeb.Draw(cv);

      // Half of the splice width outside gap A, scaled, plus 40. For example, width 400, A 20 and
      // unitScale 0.5 give 380 * 0.5 / 2 + 40 = 135, so each profile is drawn 165 long.
      double length = (spliceData.SplicesFlange.Width - spliceData.A) * unitScale / 2 + 40;

      // thirdOrigin is reset from secondOrigin before each shift, so the left and right offsets of
      // A/2 do not accumulate.
      thirdOrigin = new Point(this.secondOrigin.X, this.secondOrigin.Y);
      thirdOrigin.X -= spliceData.A * unitScale / 2;
      profile3 = new Profile(thirdOrigin, Profile.ProfileType.H_Shape, spliceData.Beams.Height * unitScale, spliceData.Beams.Width * unitScale, spliceData.Beams.WebThickness * unitScale, spliceData.Beams.FlangeThickness * unitScale);
      profile3.View = Profile.ViewType.Top;
      profile3.SideDirection = Profile.Direction.Left;
      profile3.StrokeColor = br;
      profile3.IsSensitive = false;
      profile3.Length = length + 30;
      profile3.StrockeThickness = scaleFactor;
      profile3.Draw(cv);

      thirdOrigin = new Point(this.secondOrigin.X, this.secondOrigin.Y);
      thirdOrigin.X += spliceData.A * unitScale / 2;
      profile4 = new Profile(thirdOrigin, Profile.ProfileType.H_Shape, spliceData.Beams.Height * unitScale, spliceData.Beams.Width * unitScale, spliceData.Beams.WebThickness * unitScale, spliceData.Beams.FlangeThickness * unitScale);
      profile4.View = Profile.ViewType.Top;
      profile4.SideDirection = Profile.Direction.Right;
      profile4.StrokeColor = br;
      profile4.IsSensitive = false;
      profile4.Length = length + 30;
      profile4.StrockeThickness = scaleFactor;
      profile4.Draw(cv);

      // Without flange splices, plate3 is set to null and the plate and its mark are skipped; the
      // profiles above are still drawn.
      if (!spliceData.IsFlangeSlices)
      {
        plate3 = null;
        return;
      }

      thirdOrigin = new Point(this.secondOrigin.X, this.secondOrigin.Y);
      plate3 = new Plate(thirdOrigin, spliceData.SplicesFlange.Height * unitScale, spliceData.SplicesFlange.Width * unitScale, spliceData.SplicesFlange.Thickness * unitScale, Plate.PlateType.Rectangle);
      plate3.View = Plate.ViewType.Front;
      plate3.StrokeColor = br;
      plate3.IsSensitive = false;
      plate3.StrockeThickness = scaleFactor;
      plate3.Draw(cv);

      // The mark runs vertically from inside the plate up to 40 above the beam's top edge. Its
      // text is the combo box's SelectedItem cast to string, so a null selection gives null text
      // and a non-string item throws.
      BraveRex.OldControls.Marks spliceMapFlange = new BraveRex.OldControls.Marks(new Point(thirdOrigin.X + (spliceData.SplicesFlange.Width - spliceData.A) / 2 * unitScale, thirdOrigin.Y - (spliceData.SplicesFlange.Height - 2 * spliceData.SplicesFlange.Thickness) * unitScale / 2), new Point(thirdOrigin.X + (spliceData.SplicesFlange.Width - spliceData.A) / 2 * unitScale, thirdOrigin.Y - spliceData.Beams.Height * unitScale / 2 - 40), (string)EC3.App.SpliceGeometryPage.cmbMaterialsFS.SelectedItem);
      spliceMapFlange.TextBoxControl = EC3.App.SpliceGeometryPage.cmbMaterialsFS;
      spliceMapFlange.Draw(cv);
    }
    #endregion
  }
}
