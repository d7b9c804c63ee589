/*
 * Draws the stiffener detail and force views of the column base, and the column elevation that
 * these and the other views build on. DrawColumn fills the shared columnProfile, columnEndPlate
 * and wedgeProfile fields, and the fourth and fifth views read those fields to place their detail
 * and arrows, so a DrawColumn call has to have run before them. The fourth view draws the section
 * in gray, then the web stiffener at three times scale through DrawStif, then its dimensions
 * through DrawStiffenerDimension. The fifth view draws the column and then its force arrows
 * through DrawForce. The drawFlag field switches DrawColumn between side and top views.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EC3.Data;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;

namespace EC3.Draw
{
    internal partial class ColBaseDraw : ColumnBaseDrawBase
    {
        /// <summary>
        /// The stiffener view, as the CTubeBase drawing has it: the section, the web stiffener to
        /// three times scale on a length of column, and its l1, es, h1 and h dimensions.
        /// </summary>
        protected override void DrawFourthView()
        {
            StiffenerCutData stiffener = baseData.WebStiffeners;
            fourthCanvas.Children.Clear();
            // The Y offset is half the canvas height less sectionOrigin.Y, so sectionOrigin.Y plus
            // the offset lands at mid-height of the canvas; X is not moved and the scale stays 1.
            InvokeDrawSection(this, fourthCanvas, Brushes.Gray, 0, fourthCanvas.Height / 2 - sectionOrigin.Y, 1);
            // The detail is sized from columnEndPlate, which only DrawColumn sets; until one has
            // been built, the view stops after the section.
            if (columnEndPlate == null)
            {
                return;
            }
            // Placed 100 from the left and high enough for the tripled plate thickness plus a 50
            // margin: a 400-high canvas and a thickness of 10 give Y = 400 - 30 - 50 = 320.
            Point origin = new Point(100, fourthCanvas.Height - columnEndPlate.Thick * 3 - 50);
            // Scale 3 and direction 1 draw the stiffener running right of origin; its outline
            // comes back through detailStiffener, and its corners are used for the dimensions
            // below.
            DrawStif(origin, 3, 1, ref detailStiffener, fourthCanvas, Brushes.Black);
            // The column stub is a 40-high H shape as wide as the tripled plate thickness, set
            // half of that width below origin.
            detailColumnProfile = new Profile(new Point(origin.X, origin.Y + columnEndPlate.Thick * 3 / 2), Profile.ProfileType.H_Shape, 40, columnEndPlate.Thick * 3, 5, 5);
            detailColumnProfile.View = Profile.ViewType.Top;
            // Matches the stiffener's tripled EndPlate1 reach and runs 30 further.
            detailColumnProfile.Length = baseData.EndPlate1 * UnitFactor * 3 + 30;
            detailColumnProfile.StrokeColor = Brushes.Gray;
            detailColumnProfile.ScaleTransOrigin = InsertPoint;
            detailColumnProfile.StrockeThickness = sideStrokeScale;
            detailColumnProfile.Draw(fourthCanvas);
            // Drawn after the gray section, so the stiffeners are added on top of it.
            DrawSectionStiffeners(fourthCanvas);

            // The indices follow the five corners DrawStif adds: 0 at the base start, 1 at the top
            // of the h1 edge, 2 and 3 at the ends of the l1 run, and 4 at the base end.
            Plate plate = detailStiffener;
            // A zero value would give a zero-length dimension, so l1, es and h1 are drawn only
            // when non-zero; otherwise their fields keep what an earlier call stored. h is always
            // drawn.
            if (stiffener.L1 != 0)
                l1Dimension = DrawStiffenerDimension(plate.PathPoints[2], plate.PathPoints[3], 20, 10, EC3.Properties.Resources.ColBase_l1, Dimension.DimmLocation.HorizontUp, EC3.App.ColBaseStiffenersPage.txtl1);
            // This is origin's X at the stiffener's base Y; es runs from here to corner 1, which
            // DrawStif set Es times 3 away.
            Point start = new Point(origin.X, plate.PathPoints[0].Y);
            // For a negative Es, corner 1 lies left of start, so the end points are swapped and
            // the dimension still runs from the smaller X to the larger.
            if (stiffener.Es != 0)
                esDimension = stiffener.Es < 0
                    ? DrawStiffenerDimension(plate.PathPoints[1], start, plate.Height + 20, 20, EC3.Properties.Resources.ColBase_es, Dimension.DimmLocation.HorizontUp, EC3.App.ColBaseStiffenersPage.txtes)
                    : DrawStiffenerDimension(start, plate.PathPoints[1], plate.Height + 20, 20, EC3.Properties.Resources.ColBase_es, Dimension.DimmLocation.HorizontUp, EC3.App.ColBaseStiffenersPage.txtes);
            // h1 is the rise from the base to corner 1. h reaches the top at corner 2 and stands
            // further out (60 against 30), so the two do not overlap.
            if (stiffener.H1 != 0)
                h1Dimension = DrawStiffenerDimension(start, new Point(start.X, plate.PathPoints[1].Y), 30, 10, EC3.Properties.Resources.ColBase_h1, Dimension.DimmLocation.VerticalLeft, EC3.App.ColBaseStiffenersPage.txth1);
            hDimension = DrawStiffenerDimension(start, plate.PathPoints[2], 60, 10, EC3.Properties.Resources.ColBase_h, Dimension.DimmLocation.VerticalLeft, EC3.App.ColBaseStiffenersPage.txth);
        }

        /// <summary>
        /// Builds, styles and draws one dimension, always on fourthCanvas and with the side text
        /// and stroke scales. It ties the dimension to the given text box and returns it so the
        /// caller can keep it in its field.
        /// </summary>
        private Dimension DrawStiffenerDimension(Point start, Point end, double distance, double offset, string text, Dimension.DimmLocation location, Control control)
        {
            Dimension dimension = new Dimension(start, end, distance, text, location);
            dimension.OffsetFromOrigin = offset;
            dimension.TextBoxControl = control;
            dimension.ScaleTransOrigin = InsertPoint;
            dimension.TextScale = sideTextScale;
            dimension.StrockeThickness = sideStrokeScale;
            dimension.Draw(fourthCanvas);
            return dimension;
        }
            /// <summary>
        /// The force view, as the RTubeBase drawing has it: the column with the shear, axial
        /// force and moment arrows tied to the fields of the forces page.
        /// </summary>
        protected override void DrawFifthView()
        {
            fifthCanvas.Children.Clear();
            // drawFlag is true only while this DrawColumn call runs with forces on the flange,
            // which makes DrawColumn use the top view and swap the plate's width and height. It is
            // cleared straight after, so the other views keep the side view.
            drawFlag = forces == ForcesApply.Flange;
            DrawColumn(fifthCanvas, false, Brushes.Black, fifthCanvas.Width / 2 - columnOrigin.X, 0, 1);
            drawFlag = false;
            // columnProfile comes from DrawColumn; with none built there is nothing to place the
            // arrows against.
            if (columnProfile == null)
            {
                return;
            }
            Point column = columnProfile.InsertionPoint;
            // Y is the insertion point less half the drawn length plus 50: a Length of 200 puts
            // the anchor 50 above the insertion point.
            Point point = new Point(column.X, column.Y - columnProfile.Length / 2 + 50);
            // V sits 30 left of and 30 below the anchor, N sits on it, and M sits 30 left of and
            // 50 above it. Each arrow is labelled from resources and bound to its field on the
            // forces page.
            DrawForce(new Point(point.X - 30, point.Y + 30), BraveRex.OldControls.Forces.Direction.Up, BraveRex.OldControls.Forces.FType.Moment, EC3.Properties.Resources.All_V, EC3.App.ColBaseForcesPage.txtVb);
            DrawForce(point, BraveRex.OldControls.Forces.Direction.Up, BraveRex.OldControls.Forces.FType.LineForce, EC3.Properties.Resources.All_N, EC3.App.ColBaseForcesPage.txtNb);
            DrawForce(new Point(point.X - 30, point.Y - 50), BraveRex.OldControls.Forces.Direction.Left, BraveRex.OldControls.Forces.FType.Moment, EC3.Properties.Resources.All_M, EC3.App.ColBaseForcesPage.txtMb);
        }

        /// <summary>
        /// The arrow is drawn on fifthCanvas and not kept; the next DrawFifthView call removes it
        /// when it clears the canvas.
        /// </summary>
        private void DrawForce(Point point, BraveRex.OldControls.Forces.Direction direction, BraveRex.OldControls.Forces.FType type, string text, Control control)
        {
            BraveRex.OldControls.Forces force = new BraveRex.OldControls.Forces(point, direction, type, text);
            force.TextBoxControl = control;
            force.Draw(fifthCanvas);
        }

        /// <summary>
        /// The column in elevation on its end plate, and the wedge under the plate, as the
        /// RTubeBase drawing has it.
        /// </summary>
        protected override void DrawColumn(Canvas canvas, bool withoutWedge, bool flip, SolidColorBrush brush, double offsetX, double offsetY, double scale)
        {
            ColBaseData data = baseData;
            double k = UnitFactor;
            // flip picks the plan-view origin, and the same point becomes the scale origin of the
            // column and the plate.
            Point origin = flip ? planColumnOrigin : columnOrigin;
            // X centres the column's height on the origin. With a wedge, Y rises by half of what
            // the wedge length in drawing units exceeds 200 and never drops: 300 gives 50 up and
            // 150 gives 0. Without a wedge, the column is placed 100 lower.
            Point point = new Point(origin.X - data.Column.Height * k / 2 + offsetX, origin.Y + offsetY + (data.IsWedgePresent ? -System.Math.Max(0, (wedgeLength * k - 200) / 2) : 100));
            // The plate's point sits half its scaled thickness below the column's point; point
            // itself is not multiplied by scale.
            Point platePoint = new Point(point.X, point.Y + data.EndPlate.Thickness * k * scale / 2);
            // With no column section nothing is drawn, and columnProfile, columnEndPlate and
            // wedgeProfile keep the values of the previous call.
            if (data.ColumnSection.Selected == null)
            {
                return;
            }
            columnProfile = new Profile(point, data.ColumnSection.Selected.Type, data.Column.Height * k * scale, data.Column.Width * k * scale, data.Column.WebThickness * k * scale, data.Column.FlangeThickness * k * scale);
            // The column is drawn at most 0.2 long in data units; a longer column is flagged
            // IsEndGaped and is still drawn at 0.2.
            columnProfile.Length = System.Math.Min(data.ColumnLength, 0.2) * k * scale;
            columnProfile.SideDirection = Profile.Direction.Left;
            columnProfile.View = drawFlag ? Profile.ViewType.Top : Profile.ViewType.Side;
            columnProfile.StrokeColor = brush;
            columnProfile.ScaleTransOrigin = origin;
            columnProfile.StrockeThickness = strokeScale;
            columnProfile.IsEndGaped = data.ColumnLength > 0.2;
            columnProfile.Draw(canvas);
            columnProfile.RotationAngle = 90;

            // In the top view, width and height trade places so the plate follows the turned
            // column.
            columnEndPlate = new Plate(platePoint, (drawFlag ? data.EndPlate.Width : data.EndPlate.Height) * k * scale, (drawFlag ? data.EndPlate.Height : data.EndPlate.Width) * k * scale, data.EndPlate.Thickness * k * scale, Plate.PlateType.Rectangle);
            columnEndPlate.View = Plate.ViewType.Left;
            columnEndPlate.StrokeColor = brush;
            columnEndPlate.ScaleTransOrigin = origin;
            columnEndPlate.StrockeThickness = strokeScale;
            columnEndPlate.Draw(canvas);
            columnEndPlate.RotationAngle = 90;

            // Cleared before the early return below, so code testing wedgeProfile sees no wedge
            // when none is drawn.
            wedgeProfile = null;
            // withoutWedge lets a view leave the wedge out even when the data has one.
            if (!data.IsWedgePresent || withoutWedge || data.WedgeSection.Selected == null)
            {
                return;
            }
            // The wedge starts a full plate thickness below the column point, which puts it under
            // the plate, whose point is half a thickness down.
            Point wedgePoint = new Point(point.X, point.Y + data.EndPlate.Thickness * k * scale);
            wedgeProfile = new Profile(wedgePoint, data.WedgeSection.Selected.Type, data.Wedge.Height * k * scale, data.Wedge.Width * k * scale, data.Wedge.WebThickness * k * scale, data.Wedge.FlangeThickness * k * scale);
            wedgeProfile.View = drawFlag ? Profile.ViewType.Top : Profile.ViewType.Side;
            wedgeProfile.RotationAngle = 90;
            wedgeProfile.SideDirection = Profile.Direction.Right;
            wedgeProfile.Length = data.WedgeLength * k;
            wedgeProfile.StrokeColor = brush;
            wedgeProfile.ScaleTransOrigin = InsertPoint;
            wedgeProfile.StrockeThickness = strokeScale;
            wedgeProfile.Draw(canvas);
        }

        /// <summary>
        /// The column view with no scale of its own: drawn at the drawing's scale (1).
        /// </summary>
        protected override void DrawColumn(Canvas canvas, bool withoutWedge, bool flip, SolidColorBrush brush, double offsetX, double offsetY)
        {
            // Scale 1 leaves every data size multiplied by UnitFactor alone.
            DrawColumn(canvas, withoutWedge, flip, brush, offsetX, offsetY, 1);
        }
    }
}
