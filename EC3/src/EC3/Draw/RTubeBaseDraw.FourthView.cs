/*
 * Draws the stiffener detail on fourthCanvas. The section is drawn in gray at mid-height, then the
 * web stiffener at three times scale through DrawStif, then a gray column profile in top view
 * beside it, and finally dimensions for l1, es, h1 and h. DrawStif fills detailStiffener through
 * its ref argument, and that plate's corner points become the dimension ends. Every dimension goes
 * through DrawStiffenerDimension, which applies the side text and stroke scales and draws it
 * straight away.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EC3.Data;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;

namespace EC3.Draw
{
    internal partial class RTubeBaseDraw : ColumnBaseDrawBase
    {
        /// <summary>
        /// The stiffener view, as the CTubeBase drawing has it: the section, the web stiffener to
        /// three times scale on a length of column, and its l1, es, h1 and h dimensions.
        /// </summary>
        protected override void DrawFourthView()
        {
            StiffenerCutData stiffener = baseData.WebStiffeners;
            fourthCanvas.Children.Clear();
            // The y shift moves the section so that sectionOrigin lands at half the canvas height.
            InvokeDrawSection(this, fourthCanvas, Brushes.Gray, 0, fourthCanvas.Height / 2 - sectionOrigin.Y, 1);
            // The section is drawn even when columnEndPlate is null, but everything after this
            // needs its Thick value.
            if (columnEndPlate == null)
            {
                return;
            }
            // For example, canvas height 400 and Thick 20 put the origin at (100, 290), leaving
            // room below for the plate at triple size.
            Point origin = new Point(100, fourthCanvas.Height - columnEndPlate.Thick * 3 - 50);
            DrawStif(origin, 3, 1, ref detailStiffener, fourthCanvas, Brushes.Black);
            detailColumnProfile = new Profile(new Point(origin.X, origin.Y + columnEndPlate.Thick * 3 / 2), Profile.ProfileType.H_Shape, 40, columnEndPlate.Thick * 3, 5, 5);
            detailColumnProfile.View = Profile.ViewType.Top;
            // The profile length is three times the scaled EndPlate1, plus 30.
            detailColumnProfile.Length = baseData.EndPlate1 * UnitFactor * 3 + 30;
            detailColumnProfile.StrokeColor = Brushes.Gray;
            detailColumnProfile.ScaleTransOrigin = InsertPoint;
            detailColumnProfile.StrockeThickness = sideStrokeScale;
            detailColumnProfile.Draw(fourthCanvas);
            DrawSectionStiffeners(fourthCanvas);

            Plate plate = detailStiffener;
            // A zero L1, Es or H1 skips that dimension, and its field keeps whatever value it
            // already had.
            if (stiffener.L1 != 0)
                l1Dimension = DrawStiffenerDimension(plate.PathPoints[2], plate.PathPoints[3], 20, 10, EC3.Properties.Resources.ColBase_l1, Dimension.DimmLocation.HorizontUp, EC3.App.RTubeBaseStiffenersPage.txtl1);
            Point start = new Point(origin.X, plate.PathPoints[0].Y);
            // A negative Es swaps the ends, so the dimension runs from corner 1 back to the column
            // line.
            if (stiffener.Es != 0)
                esDimension = stiffener.Es < 0
                    ? DrawStiffenerDimension(plate.PathPoints[1], start, plate.Height + 20, 20, EC3.Properties.Resources.ColBase_es, Dimension.DimmLocation.HorizontUp, EC3.App.RTubeBaseStiffenersPage.txtes)
                    : DrawStiffenerDimension(start, plate.PathPoints[1], plate.Height + 20, 20, EC3.Properties.Resources.ColBase_es, Dimension.DimmLocation.HorizontUp, EC3.App.RTubeBaseStiffenersPage.txtes);
            if (stiffener.H1 != 0)
                h1Dimension = DrawStiffenerDimension(start, new Point(start.X, plate.PathPoints[1].Y), 30, 10, EC3.Properties.Resources.ColBase_h1, Dimension.DimmLocation.VerticalLeft, EC3.App.RTubeBaseStiffenersPage.txth1);
            // The h dimension has no zero check, so it is always drawn.
            hDimension = DrawStiffenerDimension(start, plate.PathPoints[2], 60, 10, EC3.Properties.Resources.ColBase_h, Dimension.DimmLocation.VerticalLeft, EC3.App.RTubeBaseStiffenersPage.txth);
        }

        /// <summary>
        /// Builds, configures and draws one stiffener dimension on fourthCanvas, then returns it so
        /// the caller can store it in a field.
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
    }
}
