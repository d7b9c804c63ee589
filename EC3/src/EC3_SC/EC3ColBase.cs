/*
 * Draws the column-base detail on a WPF canvas: the column stub, its end plate, an optional wedge
 * profile, labelled leader lines tied to the geometry page, and the load arrows tied to the forces
 * page. DrawMainContent clears the canvas, sets IsRotationApplied for flange joints around the
 * Drawing call, then places force arrows relative to the Wedge field. DrawColumn is the step that
 * assigns Wedge (the column profile), endPlate and ColWidget, so those fields carry geometry from
 * one drawing pass into the force placement. Every model dimension is scaled by UnitConverter and,
 * in DrawColumn, mostly by sf.
 */
using EC3;
using EC3.Data;
using System.Windows;
using System.Windows.Controls;
using BraveRex.Data;
using BraveRex.Data.MatProps;
using EC3.Draw;
using System.Windows.Media;
namespace EC3_SC
{
    partial class EC3ColBase : EC3CompositeColBase
    {
        protected override void DrawMainContent()
        {
            Point DrawBasePoint;
            Forces MzForce, Vb1Force, Nc1Force;

            // Clearing first keeps repeated redraws from stacking old shapes on the canvas.
            DrawCanvas.Children.Clear();

            // The flag switches DrawColumn between side and top views and swaps width and height;
            // it is reset right after drawing so later redraws start unrotated.
            if (JointType == EC3.Data.ForcesApply.Flange)
                IsRotationApplied = true;

            // The X offset moves DrawBasePoint1 to the horizontal centre of the canvas; for
            // example, a canvas 800 wide with DrawBasePoint1.X at 150 shifts the drawing by 250.
            Drawing(DrawCanvas, false, SteelStrokeColor, DrawCanvas.Width / 2 - DrawBasePoint1.X, 0, 1);
            IsRotationApplied = false;

            // Wedge stays null unless DrawColumn assigned it from a selected column section, and
            // the arrows below need its insertion point.
            if (Wedge == null)
                return;

            // The anchor sits 50 below the column profile's vertical middle; for example, an
            // insertion Y of 400 and a width of 200 give 400 - 100 + 50 = 350.
            DrawBasePoint = new Point(Wedge.InsertionPoint.X, Wedge.InsertionPoint.Y - Wedge.Width / 2 + 50);

            // Each arrow is bound with SetSource to the forces-page text box holding its value, so
            // the label follows the user's input.
            Vb1Force = new Forces(new Point(DrawBasePoint.X - 30, DrawBasePoint.Y + 30),
                            Forces.ForceType.ARROW, Forces.ForcesDirection.Horizontal, EC3.Properties.Resources.All_Vb);
            Vb1Force.SetSource(App.ColBaseForcesPage.txtVb);
            Vb1Force.Draw(DrawCanvas);

            Nc1Force = new Forces(new Point(DrawBasePoint.X, DrawBasePoint.Y), Forces.ForceType.DOUBLEARROW, Forces.ForcesDirection.Horizontal,
                EC3.Properties.Resources.All_Nc_Down);
            Nc1Force.SetSource(App.ColBaseForcesPage.txtNb);
            Nc1Force.Draw(DrawCanvas);

            MzForce = new Forces(new Point(DrawBasePoint.X - 30, DrawBasePoint.Y - 50), Forces.ForceType.ARROW, Forces.ForcesDirection.Vertical, EC3.Properties.Resources.All_Mz);
            MzForce.SetSource(App.ColBaseForcesPage.txtMb);
            MzForce.Draw(DrawCanvas);
        }

        protected override void DrawColumn(Canvas Canvas, bool IsIndicateSpace, bool IsIndicateSpace2, SolidColorBrush steelColor, double OffsetX, double OffsetY, double sf)
        {
            // IsIndicateSpace2 chooses which of the two stored base points anchors this drawing.
            Point basePoint = IsIndicateSpace2 ? DrawBasePoint2 : DrawBasePoint1;
            Point startpoint;
            Point PlateStartPoint;
            Point Wadgestartpoint;

            double Spanx;
            double WedgeX;

            PolyLine ShearCon;
            PolyLine WedgeLine;

            if (colBase.HasWedge)
            {
                // With a wedge, the column rises above the base point by half the margin beyond
                // 200 drawing units; a scaled margin of 300 gives 50, and 150 gives -25, which is
                // clamped to 0.
                double Spany = (Margin * UnitConverter - 200) / 2;
                if (Spany < 0)
                    Spany = 0;
                startpoint = new Point(basePoint.X - colBase.Column.Height * UnitConverter / 2, basePoint.Y - Spany);
            }
            else
            {
                startpoint = new Point(basePoint.X - colBase.Column.Height * UnitConverter / 2, basePoint.Y + 100);
            }

            // Offsets are added after the wedge or no-wedge placement, so both cases shift the
            // same way.
            startpoint.X += OffsetX;
            startpoint.Y += OffsetY;

            // The plate reference is half a plate thickness below the column start, and the wedge
            // starts a full thickness below, at the plate's far face.
            PlateStartPoint = new Point(startpoint.X, startpoint.Y + colBase.EndPlate.Thickness * UnitConverter * sf / 2);
            Wadgestartpoint = new Point(startpoint.X, startpoint.Y + colBase.EndPlate.Thickness * UnitConverter * sf);

            if (colBase.ColumnSection.Selected != null)
            {
                Wedge = new Profile(startpoint, colBase.ColumnSection.Selected.Value, colBase.Column.Height * UnitConverter * sf,
                           colBase.Column.Width * UnitConverter * sf, colBase.Column.FlangeThickness * UnitConverter * sf, colBase.Column.WebThickness * UnitConverter * sf);
                // The drawn stub is capped at 0.2 model units and marked broken when longer; a
                // length of 0.5 draws 0.2 with a break, while 0.15 draws in full.
                Wedge.Length = (colBase.ColumnLength <= 0.2 ? colBase.ColumnLength : 0.2) * UnitConverter * sf;
                Wedge.DrawDirection = Profile.Direction.Left;
                Wedge.View = IsRotationApplied ? Profile.ViewType.Top : Profile.ViewType.Left;
                Wedge.StrokeColor = steelColor;
                Wedge.ScaleTransOrigin = basePoint;
                Wedge.StrockeThickness = LineThickness;
                Wedge.IsBroken = colBase.ColumnLength > 0.2;
                Wedge.Draw(Canvas);
                Wedge.RotationAngle = 90;
            }

            // The leader is inset by half the depth (or width when rotated) less two web
            // thicknesses; a depth of 300 with a web of 10 gives 140 before scaling.
            WedgeX = ((IsRotationApplied ? colBase.Column.Width : colBase.Column.Height) - 2 * colBase.Column.WebThickness) / 2 * UnitConverter * sf;

            ShearCon = new PolyLine(new Point(PlateStartPoint.X - WedgeX, PlateStartPoint.Y - colBase.Column.Length * UnitConverter * sf + 30),
                new Point(PlateStartPoint.X - WedgeX, PlateStartPoint.Y - colBase.Column.Length * UnitConverter * sf - 40), EC3.Properties.Resources.All_Column);
            ShearCon.SetSource(App.ColBaseGeometryPage.cmbSectionBeam1);
            ShearCon.Draw(Canvas);

            // Plate width and height swap with IsRotationApplied so the plate matches the column's
            // top or side view.
            endPlate = new Plate(PlateStartPoint, (IsRotationApplied ? colBase.EndPlate.Width : colBase.EndPlate.Height) * UnitConverter * sf,
                (IsRotationApplied ? colBase.EndPlate.Height : colBase.EndPlate.Width) * UnitConverter * sf, colBase.EndPlate.Thickness * UnitConverter * sf, Plate.PlateType.Rectangle);
            endPlate.View = Plate.ViewType.Left;
            endPlate.StrokeColor = steelColor;
            endPlate.ScaleTransOrigin = basePoint;
            endPlate.StrockeThickness = LineThickness;
            endPlate.Draw(Canvas);
            endPlate.RotationAngle = 90;

            // Without a wedge, ColWidget is cleared so no stale wedge profile remains from an
            // earlier pass.
            if (!colBase.HasWedge)
            {
                ColWidget = null;
                return;
            }

            // In this mode the column and plate are still drawn, but the wedge and its leader are
            // skipped.
            if (IsIndicateSpace)
                return;

            if (colBase.WedgeSection.Selected != null)
            {
                // This range test depends on the SteelSection enum order from RHS to CHSIn, which
                // marks the hollow sections; they are built with width and height swapped and
                // their insertion point moved by half the offset or wall-adjusted width and half
                // the height.
                if (colBase.WedgeSection.Selected.Value >= SteelSection.RHS && colBase.WedgeSection.Selected.Value <= SteelSection.CHSIn)
                {
                    ColWidget = new Profile(Wadgestartpoint, colBase.WedgeSection.Selected.Value,
                        colBase.Wedge.Width * UnitConverter * sf, colBase.Wedge.Height * UnitConverter * sf, colBase.Wedge.FlangeThickness * UnitConverter * sf, colBase.Wedge.WebThickness * UnitConverter * sf);
                    ColWidget.View = IsRotationApplied ? Profile.ViewType.Left : Profile.ViewType.Front;
                    ColWidget.RotationAngle = IsRotationApplied ? 180 : 90;
                    ColWidget.InsertionPoint = new Point(
                        ColWidget.InsertionPoint.X + (IsRotationApplied ? colBase.WedgeOffset : colBase.Wedge.Width - colBase.Wedge.WebThickness) * UnitConverter / 2,
                        ColWidget.InsertionPoint.Y + (IsRotationApplied ? colBase.Wedge.Width : colBase.Wedge.Height) * UnitConverter / 2);
                }
                else
                {
                    ColWidget = new Profile(Wadgestartpoint, colBase.WedgeSection.Selected.Value,
                        colBase.Wedge.Height * UnitConverter * sf, colBase.Wedge.Width * UnitConverter * sf, colBase.Wedge.FlangeThickness * UnitConverter * sf, colBase.Wedge.WebThickness * UnitConverter * sf);
                    ColWidget.View = IsRotationApplied ? Profile.ViewType.Top : Profile.ViewType.Left;
                    ColWidget.RotationAngle = 90;
                }

                ColWidget.DrawDirection = Profile.Direction.Right;
                ColWidget.Length = colBase.WedgeLength * UnitConverter;
                ColWidget.StrokeColor = steelColor;
                ColWidget.ScaleTransOrigin = ScaleTransOrigin();
                ColWidget.StrockeThickness = LineThickness;
                ColWidget.IsBroken = false;
                ColWidget.Draw(Canvas);
            }

            // Uses the same inset rule as WedgeX, but for the wedge section, and runs even when no
            // wedge section is selected.
            Spanx = ((IsRotationApplied ? colBase.Wedge.Width : colBase.Wedge.Height) - 2 * colBase.Wedge.WebThickness) / 2 * UnitConverter * sf;

            // The leader is bound to the wedge combo box, so its label shows the chosen wedge
            // section.
            WedgeLine = new PolyLine(new Point(PlateStartPoint.X - Spanx, PlateStartPoint.Y + colBase.Wedge.Width * UnitConverter * sf - 30),
                                new Point(PlateStartPoint.X - Spanx - 40, PlateStartPoint.Y + colBase.Wedge.Length * UnitConverter * sf - 30),
                                EC3.Properties.Resources.All_Wedge);
            WedgeLine.SetSource(App.ColBaseGeometryPage.cmbSectionWedge);
            WedgeLine.Draw(Canvas);
        }
    }
}
