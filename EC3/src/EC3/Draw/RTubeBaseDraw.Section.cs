/*
 * Draws the section view parts and the web stiffener outline for the tube base drawing.
 * DrawSection places sectionEndPlate as a rectangle 100 to the left of sectionOrigin, labels it
 * with a mark linked to the end plate material control, and draws the column profile in section
 * over it. DrawStif builds a five-point stiffener outline and hands it back through ref, and other
 * views read its points for their dimensions. DrawSection stops early when its check returns true,
 * and DrawStif stops early when its check returns false.
 */
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using EC3.Draw;
using EC3.Data;
using static EC3.App;
using Profile = BraveRex.OldControls.Profile;


namespace EC3.Draw
{
   internal partial class RTubeBaseDraw : ColumnBaseDrawBase
   {
      protected override void DrawSection(Canvas cnv, SolidColorBrush brush, double x_shift, double y_shift, double scale)
      {
         if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1296))
            return;
         Point left = new Point(sectionOrigin.X - 100, sectionOrigin.Y);
         // The shifts let callers move the section, as the stiffener view does to centre it
         // vertically.
         left.X += x_shift;
         left.Y += y_shift;
         // Plate sizes are model values times UnitFactor times scale; for example, Height 300 with
         // UnitFactor 2 and scale 1 draws 600.
         sectionEndPlate = new Plate(left, baseData.EndPlate.Height * UnitFactor * scale, baseData.EndPlate.Width * UnitFactor * scale, baseData.EndPlate.Thickness * UnitFactor * scale, Plate.PlateType.Rectangle);
         sectionEndPlate.View = Plate.ViewType.Front;
         sectionEndPlate.StrokeColor = brush;
         sectionEndPlate.ScaleTransOrigin = InsertPoint;
         sectionEndPlate.StrockeThickness = strokeScale;
         sectionEndPlate.Draw(cnv);
         // The mark's two points share one X, half the plate width in from left less 10; the first
         // point is 30 below and the second 40 above the level half the plate height up from left.
         BraveRex.OldControls.Marks file = new BraveRex.OldControls.Marks(new Point(left.X + baseData.EndPlate.Width / 2 * UnitFactor * scale - 10, left.Y - baseData.EndPlate.Height * UnitFactor * scale / 2 + 30), new Point(left.X + baseData.EndPlate.Width / 2 * UnitFactor * scale - 10, left.Y - baseData.EndPlate.Height * UnitFactor * scale / 2 - 40), EC3.Properties.Resources.ColBase_Endplate);
         file.TextBoxControl = ColBaseGeometryPage.cmbEndplateMAterial;
         file.Draw(cnv);
         // The profile is drawn after the plate, so its gray fill covers the plate where they
         // overlap.
         sectionColumnProfile = new Profile(left, baseData.ColumnSection.Selected.Type, baseData.Column.Height * UnitFactor * scale, baseData.Column.Width * UnitFactor * scale, baseData.Column.WebThickness * UnitFactor * scale, baseData.Column.FlangeThickness * UnitFactor * scale);
         sectionColumnProfile.View = Profile.ViewType.Section;
         sectionColumnProfile.FillColor = Brushes.Gray;
         sectionColumnProfile.StrokeColor = brush;
         sectionColumnProfile.ScaleTransOrigin = InsertPoint;
         sectionColumnProfile.StrockeThickness = strokeScale;
         sectionColumnProfile.Draw(cnv);
      }

      protected override void DrawStif(Point p, double scale, int xdirection, ref Plate stif, Canvas cnv, SolidColorBrush brush)
      {
         double stif_height1, stif_width, stif_width1, stif_height, endshift, stif_in_shift;
         Point basepoint, p_temp;
         if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1300))
            return;
         stif_height1 = baseData.WebStiffeners.Height * UnitFactor * scale;
         endshift = baseData.WebStiffeners.H1 * UnitFactor * scale;
         stif_width = baseData.WebStiffeners.L1 * UnitFactor * scale;
         stif_width1 = baseData.WebStiffeners.Es * UnitFactor * scale;
         // For example, EndPlate1 50, Es 10, L1 20, UnitFactor 1 and scale 3 give stif_height 150
         // − 30 = 120 and stif_in_shift 120 − 60 = 60.
         stif_height = baseData.EndPlate1 * UnitFactor * scale - stif_width1;
         stif_in_shift = stif_height - stif_width;
         // xdirection changes the sign of the horizontal extents only; stif_height1 and endshift
         // run vertically and keep their sign.
         stif_width *= xdirection;
         stif_width1 *= xdirection;
         stif_height *= xdirection;
         stif_in_shift *= xdirection;
         basepoint = new Point(p.X + stif_width1, p.Y);
         stif = new Plate(basepoint, stif_height1, stif_height, baseData.WebStiffeners.Thickness * UnitFactor * scale, Plate.PlateType.FreeShape);
         // The points are: 0 at basepoint; 1 up by H1; 2 over by stif_in_shift and up by the
         // stiffener height; 3 across by L1; 4 straight down to base level. Point 4 ends
         // stif_height from basepoint, which matches the width passed to the Plate. With p = (100,
         // 500), Es 30, H1 15, height 90, in-shift 60 and L1 60 (all scaled), the points are (130,
         // 500), (130, 485), (190, 410), (250, 410) and (250, 500).
         stif.FreeShapePoints.Add(basepoint);
         p_temp = new Point(basepoint.X, basepoint.Y - endshift);
         stif.FreeShapePoints.Add(p_temp);
         p_temp = new Point(basepoint.X, basepoint.Y);
         p_temp.X += stif_in_shift;
         p_temp.Y -= stif_height1;
         stif.FreeShapePoints.Add(p_temp);
         p_temp = new Point(stif.FreeShapePoints[2].X + stif_width, stif.FreeShapePoints[2].Y);
         stif.FreeShapePoints.Add(p_temp);
         p_temp = new Point(stif.FreeShapePoints[3].X, stif.FreeShapePoints[3].Y + stif_height1);
         stif.FreeShapePoints.Add(p_temp);
         stif.StrokeColor = brush;
         stif.ScaleTransOrigin = InsertPoint;
         stif.StrockeThickness = strokeScale;
         stif.Draw(cnv);
      }
   }
}
