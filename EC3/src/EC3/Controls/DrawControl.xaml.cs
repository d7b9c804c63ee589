/*
 * Hosts a zoomable, pannable drawing: viewDraw is moved and resized by changing its Margin, while
 * ContentCanvas holds the drawn shapes that other code reaches through GetCanvas. A left press
 * records a start point in mapDrag, later mouse moves pan relative to it, the wheel zooms about
 * the pointer, and a double click clears both the margin and the start point. When the canvas size
 * changes, each child's brush, stroke thickness and font size are recomputed from DrawSettings and
 * multiplied by one scale factor. ShovAxis shows or hides the axis layer and reports the change to
 * bindings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using System.ComponentModel;
using EC3.Data;
using EC3.Draw;
using BraveRex.OldControls;

namespace EC3.Controls
{
    /// <summary>
    /// Interaction logic for DrawControl.xaml
    /// </summary>
    public partial class DrawControl : UserControl , INotifyPropertyChanged
    {

        /// <summary>
        /// INotifyPropertyChanged Members
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The null check skips the raise when nothing has subscribed, since invoking an event
            // with no handlers would throw.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        /// <summary>
        /// Only the ShovAxis setter writes this, and it also copies the value onto cvsAxis, so the
        /// two stay in step only while changes go through the property.
        /// </summary>
        private Visibility _shovAxis;
        public Visibility ShovAxis
        {
            get
            {
                return _shovAxis;
            }
            set
            {
                _shovAxis = value;
                // The setter applies the visibility to the axis layer itself and then raises the
                // notification for any bindings.
                cvsAxis.Visibility = value;

                OnPropertyChanged(new PropertyChangedEventArgs("ShovAxis"));
            }
        }

        /// <summary>
        /// Pans only while the left button is held and the recorded start point has both
        /// coordinates above zero; a double click resets mapDrag to (0,0), which stops panning
        /// until the next press. The pointer is read in viewDraw coordinates. A fifth of its offset
        /// from mapDrag is taken off the left and top margins and added to the right and bottom
        /// ones, so the view slides without changing size. For example, start (100,100) and pointer
        /// (150,80) move the left margin by +10 and the top by -4.
        /// </summary>
        private void scaleControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                if (mapDrag.X > 0)
                    if (mapDrag.Y > 0)
                    {
                        Point nextPos = Mouse.GetPosition(viewDraw);
                        viewDraw.Margin = new Thickness(viewDraw.Margin.Left - (mapDrag.X - nextPos.X) / 5,
                                                        viewDraw.Margin.Top - (mapDrag.Y - nextPos.Y) / 5,
                                                        viewDraw.Margin.Right + (mapDrag.X - nextPos.X) / 5,
                                                        viewDraw.Margin.Bottom + (mapDrag.Y - nextPos.Y) / 5);
                    }
                    else { return; }
                else { return; }
            else { return; }            
        }

        /// <summary>
        /// Zooms about the mouse pointer by changing all four margins of viewDraw. Each pair of
        /// opposite sides together moves by twice the step, split in proportion to where the
        /// pointer sits.
        /// </summary>
        private void Grid_MouseWheel_1(object sender, MouseWheelEventArgs e)
        {
            double Px = 0, Py = 0, PzX = 0, PzY = 0, Ofsy = 0;
            Point p;

            // e.Delta is an integer, so this is integer division: a wheel delta of 120 gives a
            // step of -24 (smaller margins enlarge the view), and -120 gives +24 (which shrinks
            // it).
            Px = -e.Delta / 5;
            // A positive step is rejected when the current width plus twice the step is below a
            // third of the control's Width. A negative step is rejected when that sum is above
            // three times Width. A zero step passes both tests.
            if (Math.Sign(Px) == 1)
            {
                if (viewDraw.ActualWidth + Px * 2 < this.Width / 3)
                    return;
            }
            else
            {
                if (Math.Sign(Px) == -1)
                {
                    if (viewDraw.ActualWidth + Px * 2 > this.Width * 3)
                        return;
                }
            }
            PzX = Px;
            PzY = Px;
            Py = Px;
            Ofsy = Px;

            // The pointer is read in the control's own coordinates. The ratios below use Width and
            // Height rather than ActualWidth and ActualHeight, so the control needs explicit sizes
            // for them to be finite.
            p = Mouse.GetPosition(this);
            // The left and right shares are step·x/(W/2) and step·(W−x)/(W/2), which add up to
            // 2·step. With W=600, x=150 and step -24, the left margin moves by -12 and the right
            // by -36, so the side nearer the pointer moves less.
            PzX = PzX * p.X / (this.Width / 2);
            Py = Py * (this.Width - p.X) / (this.Width / 2);

            // The top and bottom shares follow the same rule, using the pointer's y and the
            // control's Height.
            PzY = PzY * p.Y / (this.Height / 2);
            Ofsy = Ofsy * (this.Height - p.Y) / (this.Height / 2);
            if (viewDraw != null)
            {
                viewDraw.Margin = new Thickness(viewDraw.Margin.Left + PzX,
                                                viewDraw.Margin.Top + PzY,
                                                viewDraw.Margin.Right + Py,
                                                viewDraw.Margin.Bottom + Ofsy);            
            }

        }

        /// <summary>
        /// Selectarea punctului initial pentru marire /micsorare
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        Point mapDrag;

        /// <summary>
        /// mapDrag holds the press point, in viewDraw coordinates, that scaleControl_MouseMove pans
        /// from. It is set only while the left button is down.
        /// </summary>
        private void grdScale_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                mapDrag = Mouse.GetPosition(viewDraw);
        }

        /// <summary>
        /// Resetare Zoom to Fit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdScale_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // An empty Thickness puts all four margins back to zero, undoing every pan and zoom.
            // The zero start point then keeps MouseMove from panning until a new press.
            viewDraw.Margin = new Thickness();
            mapDrag = new Point(0,0);
        }

        /// <summary>
        /// Returns the Canvas object defined in ProfilesView (DrawControl.xaml)
        /// </summary>
        /// <returns>Object of type Canvas</returns>
        public Canvas GetCanvas()
        {
            // The caller gets a reference to the canvas itself, so shapes it adds become children
            // that ContentCanvas_DrawDataUpdated styles.
            return ContentCanvas;
        }
        



        /// <summary>
        /// A size change reruns the restyling routine, because the scale factors depend on the
        /// current sizes. SizeChangedEventArgs is an EventArgs, so it passes straight through.
        /// </summary>
        private void ContentCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ContentCanvas_DrawDataUpdated(sender, e);
        }
        

        /// <summary>
        /// Recomputes one scale factor, then reapplies brush, thickness and font size to each child
        /// of ContentCanvas according to its type and its ShapeNames tag.
        /// </summary>
        void ContentCanvas_DrawDataUpdated(object sender, EventArgs e)
        {
            double localScale;
            double wndScale;
            double fontScale;

            // Any zero size of the control or of viewDraw returns early, which keeps the ratios
            // below from dividing by zero.
            if (this.Width == 0) return;
            if (viewDraw.ActualWidth == 0) return;
            if (this.Height == 0) return;
            if (viewDraw.ActualHeight == 0) return;

            // wndScale is the smaller of Width over the viewDraw width and Height over the
            // viewDraw height. For example, a 600×400 control with a 300×400 view gives min(2, 1)
            // = 1.
            wndScale = this.Width / viewDraw.ActualWidth;
            if (this.Width / viewDraw.ActualWidth > this.Height / viewDraw.ActualHeight)
                wndScale = this.Height / viewDraw.ActualHeight;

            // This picks the larger of the two ratios of ContentCanvas size to viewDraw size. For
            // example, a 1000×500 canvas in a 200×200 view gives 1000/200 = 5 rather than 500/200
            // = 2.5.
            if (viewDraw.ActualWidth / ContentCanvas.ActualWidth > viewDraw.ActualHeight / ContentCanvas.ActualHeight)
                localScale = 1 / (viewDraw.ActualHeight / ContentCanvas.ActualHeight);
            else
                localScale = 1 / (viewDraw.ActualWidth / ContentCanvas.ActualWidth);

            // Every size and thickness below is multiplied by this product. With the examples
            // above it is 1 × 5 = 5, so a text size of 10 becomes a font size of 50.
            fontScale = wndScale * localScale;

            //  Reset and load all object properties
            foreach (UIElement element in ContentCanvas.Children)
            {
                //  For Texts...
                TextBlock txt = element as TextBlock;
                if (txt != null)
                {
                    // Unboxing the tag requires every TextBlock on the canvas to carry a
                    // ShapeNames value; a null or differently typed Tag throws here.
                    ShapeNames mapShapeName = (ShapeNames)txt.Tag;

                    switch (mapShapeName)
                    {
                        case ShapeNames.DescText:
                            txt.Foreground = DrawSettings.DescriptionTextBrush;
                            txt.FontSize = fontScale * DrawSettings.DescriptionTextSize;
                            // Padding is five weld-mark thicknesses, scaled by the same factor as
                            // the font.
                            txt.Padding = new Thickness(DrawSettings.WeldMarkThickness * 5 * fontScale);
                            break;
                        case ShapeNames.SecText:
                            txt.Foreground = DrawSettings.SecTextBrush;
                            txt.FontSize = fontScale * DrawSettings.SecTextSize;
                            txt.Padding = new Thickness(DrawSettings.WeldMarkThickness * 5 * fontScale);
                            break;
                        case ShapeNames.WeldText:
                            txt.Foreground = DrawSettings.WeldTextBrush;
                            txt.FontSize = fontScale * DrawSettings.WeldTextSize;
                            txt.Padding = new Thickness(DrawSettings.WeldMarkThickness * 5 * fontScale);
                            break;
                        case ShapeNames.DimText:
                            txt.Foreground = DrawSettings.DimTextBrush;
                            txt.FontSize = fontScale * DrawSettings.DimTextSize;
                            txt.Padding = new Thickness(DrawSettings.WeldMarkThickness * 5 * fontScale);
                            break;
                        case ShapeNames.ForcesText:
                            txt.Foreground = DrawSettings.ForceTextBrush;
                            txt.FontSize = fontScale * DrawSettings.ForceTextSize;
                            txt.Padding = new Thickness(DrawSettings.WeldMarkThickness * 5 * fontScale);
                            break;
                        // Texts with any other tag get the fallback brush and size but keep
                        // whatever padding they already had.
                        default:
                            txt.Foreground = DrawSettings.OtherBrush;
                            txt.FontSize = fontScale * DrawSettings.OtherTextSize;
                            break;
                    }

                }



                //  For Paths...
                Path path = element as Path;
                // Each type test is a separate check rather than an else branch, so every child is
                // tried against all the kinds that follow.
                if (path != null)
                {

                    // Paths also need a ShapeNames tag. DesLine, Weld, ForcesText and unlisted
                    // tags all end up with OtherBrush and OtherThickness.
                    switch ((ShapeNames)path.Tag)
                    {
                        case ShapeNames.Profile:
                            path.Stroke = DrawSettings.ProfileBrush;
                            path.StrokeThickness = fontScale * DrawSettings.ProfileThickness;
                            break;
                        case ShapeNames.HiddenShape:
                            path.Stroke = DrawSettings.HiddenBrush;
                            path.StrokeThickness = fontScale * DrawSettings.HiddenThickness;
                            break;
                        case ShapeNames.Plate:
                            path.Stroke = DrawSettings.PlateBrush;
                            path.StrokeThickness = fontScale * DrawSettings.PlateThickness;
                            break;
                        case ShapeNames.DesLine:
                            path.Stroke = DrawSettings.OtherBrush;
                            path.StrokeThickness = fontScale * DrawSettings.OtherThickness;
                            break;
                        case ShapeNames.SecLine:
                            path.Stroke = DrawSettings.SecLineBrush;
                            path.StrokeThickness = fontScale * DrawSettings.SecLineThickness;                            
                            break;
                        case ShapeNames.Stiffeners:
                            path.Stroke = DrawSettings.StiffenerBrush;
                            path.StrokeThickness = fontScale * DrawSettings.StiffenerThickness;
                            break;
                        case ShapeNames.Weld:
                            path.Stroke = DrawSettings.OtherBrush;
                            path.StrokeThickness = fontScale * DrawSettings.OtherThickness;                            
                            break;
                        case ShapeNames.WeldMark:
                            path.Stroke = DrawSettings.WeldMarkBrush;
                            path.StrokeThickness = fontScale * DrawSettings.WeldMarkThickness;
                            break;
                        case ShapeNames.Dimmension:
                            path.Stroke = DrawSettings.DimLineBrush;
                            path.StrokeThickness = fontScale * DrawSettings.DimLineThickness;
                            break;
                        case ShapeNames.Forces:
                            path.Stroke = DrawSettings.ForceBrush;
                            path.StrokeThickness = fontScale * DrawSettings.ForceThickness;
                            break;
                        case ShapeNames.BoltMap:
                            path.Stroke = DrawSettings.BoltBrush;
                            path.StrokeThickness = fontScale * DrawSettings.BoltThickness;
                            break;
                        case ShapeNames.ForcesText:
                            path.Stroke = DrawSettings.OtherBrush;
                            path.StrokeThickness = fontScale * DrawSettings.OtherThickness;                            
                            break;
                        default:
                            path.Stroke = DrawSettings.OtherBrush;
                            path.StrokeThickness = fontScale * DrawSettings.OtherThickness;
                            break;
                    }                    

                }

                //  For Gap Lines...
                EC3.Draw.GapLine glLine = element as EC3.Draw.GapLine;
                // Gap lines take the gap-line brush and thickness without reading any tag.
                if (glLine != null)
                {
                    glLine.Stroke = DrawSettings.GapLineBrush;
                    glLine.StrokeThickness = fontScale * DrawSettings.GapLineThickness;
                }

                //  For Lines...
                Line line = element as Line;
                // Every Line on the canvas is styled as a weld path, again without a tag check.
                if (line != null)
                {
                    line.Stroke = DrawSettings.WeldPathBrush;
                    line.StrokeThickness = fontScale * DrawSettings.WeldPathThickness;
                }

                //  For Axis Lines...
                EC3.Draw.DashedLine axisLine = element as EC3.Draw.DashedLine;
                if (axisLine != null)
                {
                    axisLine.Stroke = DrawSettings.AxisLineBrush;
                    axisLine.StrokeThickness = fontScale * DrawSettings.AxisLineThickness;
                    // A ZIndex of 1000 draws axis lines above canvas children with a lower ZIndex,
                    // which is 0 by default.
                    Panel.SetZIndex(axisLine, 1000);
                }
            }
        }

 
    }
}
