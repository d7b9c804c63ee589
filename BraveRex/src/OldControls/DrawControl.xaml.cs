/*
 * A WPF user control that shows a drawing canvas inside a view element. The user pans that view by
 * dragging with the left button, zooms it with the wheel and resets it with a double click, and
 * all three work by rewriting the view's Margin. _LBDownPoint links the handlers: mouse-down sets
 * it, mouse-move reads it and a double click clears it. When the view resizes, or the restyle
 * handler is raised as an event, every canvas child gets its brush, stroke thickness and font size
 * from DrawSettings, chosen by its Tag and multiplied by a scale derived from sizes. ShovAxis
 * shows or hides the axis canvas and raises a change notification.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.ComponentModel;

namespace BraveRex.OldControls
{
    /// <summary>
    /// 分析结果绘图控件
    /// </summary>
    public partial class DrawControl : UserControl, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged; the null check skips the call when nothing has subscribed.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if(PropertyChanged != null)
            PropertyChanged(this, e);
        }

        Visibility _ShovAxis;

        /// <summary>
        /// Setting this also sets cvsAxis.Visibility directly, so the axis canvas follows the value
        /// even with no binding.
        /// </summary>
        public Visibility ShovAxis
        {
            get { return this._ShovAxis; }
            set { this.cvsAxis.Visibility = value;this._ShovAxis = value; OnPropertyChanged(new PropertyChangedEventArgs("ShovAxis")); }
        }

        public DrawControl()
        {
            // The backing field is assigned rather than the property because cvsAxis is still null
            // before InitializeComponent runs. Going through the setter here would dereference it.
            this._ShovAxis = Visibility.Hidden;
            InitializeComponent();
            // Bindings with no explicit source in this control resolve against the control itself,
            // such as ShovAxis.
            this.DataContext = this;
        }

        /// <summary>
        /// Drag anchor, relative to viewDraw. The default and the value after a double click is
        /// (0,0), which mouse-move treats as no anchor.
        /// </summary>
        Point _LBDownPoint;

        /// <summary>
        /// The anchor is never moved during a drag, so each move event adds another fifth of the
        /// pointer's distance from it. Left and Right change by opposite amounts, so the view
        /// shifts without resizing. Example: anchor (100,50) and pointer (120,50) give Left += 4
        /// and Right -= 4, moving the view 4 units right.
        /// </summary>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed) return;
            var point = Mouse.GetPosition(viewDraw);
            // Anchors with X or Y at or below zero are ignored. This disables panning after a
            // reset, and also when the press landed on or beyond the view's left or top edge.
            if (!(this._LBDownPoint.X > 0 && this._LBDownPoint.Y > 0)) return;
            this.viewDraw.Margin = new Thickness(
                this.viewDraw.Margin.Left - (this._LBDownPoint.X - point.X) / 5,
                this.viewDraw.Margin.Top - (this._LBDownPoint.Y - point.Y) / 5,
                this.viewDraw.Margin.Right + (this._LBDownPoint.X - point.X) / 5,
                this.viewDraw.Margin.Bottom + (this._LBDownPoint.Y - point.Y) / 5
                );
        }

        /// <summary>
        /// Zooms by growing or shrinking the view's margins. The total width change is always 2 ×
        /// offset, because the left and right factors sum to 2 (likewise top and bottom).
        /// </summary>
        private void UserControl_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // -e.Delta / 5 is integer division. A delta of 120 gives -24, and negative margins
            // enlarge the view (zoom in), while a delta of -120 gives +24 and shrinks it.
            double offset = -e.Delta / 5;
            if (Math.Sign(offset) == 1 && viewDraw.ActualWidth + offset * 2 < this.Width / 3) return;
            if (Math.Sign(offset) == -1 && viewDraw.ActualWidth + offset * 2 > this.Width * 3) return;
            double widthOffset = offset, heightOffset = offset, rightOffset = offset, bottomOffset = offset;
            var point = Mouse.GetPosition(this);
            // Each side takes a share of the offset in proportion to the pointer's distance from
            // that side, which keeps the point under the cursor roughly fixed. Example: Width 600,
            // X 150, offset -24 gives Left -12 and Right -36. With the pointer at X 0 the left
            // margin does not move.
            widthOffset = widthOffset * point.X / (this.Width / 2);
            rightOffset = rightOffset * (this.Width - point.X) / (this.Width / 2);
            heightOffset = heightOffset * point.Y / (this.Height / 2);
            bottomOffset = bottomOffset * (this.Height - point.Y) / (this.Height / 2);
            this.viewDraw.Margin = new Thickness(
                this.viewDraw.Margin.Left + widthOffset,
                this.viewDraw.Margin.Top + heightOffset,
                this.viewDraw.Margin.Right + rightOffset,
                this.viewDraw.Margin.Bottom + bottomOffset
                );
        }

        /// <summary>
        /// Stored in viewDraw's coordinates, the same frame mouse-move uses, so the two positions
        /// can be subtracted directly.
        /// </summary>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed) return;
            this._LBDownPoint = Mouse.GetPosition(viewDraw);
        }

        /// <summary>
        /// Callers draw by adding children to this canvas. Path and TextBlock children must carry a
        /// ShapeNames Tag, because the restyle pass unboxes the Tag and a null or other-typed Tag
        /// throws there.
        /// </summary>
        public Canvas GetCanvas()
        {
            return this.ContentCanvas;
        }

        /// <summary>
        /// The scale depends on viewDraw's actual size, which zooming changes through Margin, so
        /// every resize re-applies thicknesses and font sizes.
        /// </summary>
        private void viewDraw_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.ContentCanvas_DrawDataUpdated(sender, e);
        }

        private void ContentCanvas_DrawDataUpdated(object sender, EventArgs e)
        {
            foreach (UIElement element in this.ContentCanvas.Children)
            {
                // Zero sizes would make the scale infinite or NaN, so nothing is restyled before
                // layout gives the control and the view real sizes.
                if (Width == 0 || viewDraw.ActualWidth == 0 || Height == 0 || viewDraw.ActualHeight == 0) continue;
                // Stroke and font scale, recomputed for every child; it depends only on sizes, so
                // it is the same for each one. First term: the smaller of the control-to-view
                // ratios per axis, times the reciprocal of the smaller view-to-canvas ratio. With
                // Width 600, Height 400, view 300x400 and canvas 150x200: min(2, 1) = 1 and
                // 1/min(2, 2) = 0.5, so scale = 0.5.
                double scale = (Width / viewDraw.ActualWidth > Height / viewDraw.ActualHeight
                    ? Height / viewDraw.ActualHeight : Width / viewDraw.ActualWidth)
                    * 1 / (viewDraw.ActualWidth / ContentCanvas.ActualWidth > viewDraw.ActualHeight / ContentCanvas.ActualHeight
                    ? viewDraw.ActualHeight / ContentCanvas.ActualHeight : viewDraw.ActualWidth / ContentCanvas.ActualWidth);

                Path pathShape =  element as Path;
                if (pathShape != null)
                {
                    // DesLine, Weld and any unlisted tag fall through to the Other brush and
                    // thickness.
                    switch ((BraveRex.OldControls.ShapeNames)pathShape.Tag)
                    {
                        case BraveRex.OldControls.ShapeNames.Profile:
                            pathShape.Stroke = DrawSettings.ProfileBrush;
                            pathShape.StrokeThickness = scale * DrawSettings.ProfileThickness;
                            break;
                        case BraveRex.OldControls.ShapeNames.Plate:
                            pathShape.Stroke = DrawSettings.PlateBrush;
                            pathShape.StrokeThickness = scale * DrawSettings.PlateThickness;
                            break;
                        case BraveRex.OldControls.ShapeNames.Dimmension:
                            pathShape.Stroke = DrawSettings.DimLineBrush;
                            pathShape.StrokeThickness = scale * DrawSettings.DimLineThickness;
                            break;
                        case BraveRex.OldControls.ShapeNames.BoltMap:
                            pathShape.Stroke = DrawSettings.BoltBrush;
                            pathShape.StrokeThickness = scale * DrawSettings.BoltThickness;
                            break;
                        case BraveRex.OldControls.ShapeNames.Stiffeners:
                            pathShape.Stroke = DrawSettings.StiffenerBrush;
                            pathShape.StrokeThickness = scale * DrawSettings.StiffenerThickness;
                            break;
                        case BraveRex.OldControls.ShapeNames.HiddenShape:
                            pathShape.Stroke = DrawSettings.HiddenBrush;
                            pathShape.StrokeThickness = scale * DrawSettings.HiddenThickness;
                            break;
                        case BraveRex.OldControls.ShapeNames.Forces:
                            pathShape.Stroke = DrawSettings.ForceBrush;
                            pathShape.StrokeThickness = scale * DrawSettings.ForceThickness;
                            break;
                        case BraveRex.OldControls.ShapeNames.WeldMark:
                            pathShape.Stroke = DrawSettings.WeldMarkBrush;
                            pathShape.StrokeThickness = scale * DrawSettings.WeldMarkThickness;
                            break;
                        case BraveRex.OldControls.ShapeNames.SecLine:
                            pathShape.Stroke = DrawSettings.SecLineBrush;
                            pathShape.StrokeThickness = scale * DrawSettings.SecLineThickness;
                            break;
                        case BraveRex.OldControls.ShapeNames.DesLine:
                        case BraveRex.OldControls.ShapeNames.Weld:
                        default:
                            pathShape.Stroke = DrawSettings.OtherBrush;
                            pathShape.StrokeThickness = scale * DrawSettings.OtherThickness;
                            break;
                    }
                }

                TextBlock textBlock = element as TextBlock;
                if (textBlock != null)
                {
                    // Every named text kind takes its padding from five times the weld mark
                    // thickness times the scale. The default case sets only colour and size and
                    // leaves Padding as it was.
                    switch ((BraveRex.OldControls.ShapeNames)textBlock.Tag)
                    {
                        case BraveRex.OldControls.ShapeNames.DimText:
                            textBlock.Foreground = DrawSettings.DimTextBrush;
                            textBlock.FontSize = DrawSettings.DimTextSize * scale;
                            textBlock.Padding = new Thickness(5 * DrawSettings.WeldMarkThickness * scale);
                            break;
                        case BraveRex.OldControls.ShapeNames.WeldText:
                            textBlock.Foreground = DrawSettings.WeldTextBrush;
                            textBlock.FontSize = DrawSettings.WeldTextSize * scale;
                            textBlock.Padding = new Thickness(5 * DrawSettings.WeldMarkThickness * scale);
                            break;
                        case BraveRex.OldControls.ShapeNames.SecText:
                            textBlock.Foreground = DrawSettings.SecTextBrush;
                            textBlock.FontSize = DrawSettings.SecTextSize * scale;
                            textBlock.Padding = new Thickness(5 * DrawSettings.WeldMarkThickness * scale);
                            break;
                        case BraveRex.OldControls.ShapeNames.DescText:
                            textBlock.Foreground = DrawSettings.DescriptionTextBrush;
                            textBlock.FontSize = DrawSettings.DescriptionTextSize * scale;
                            textBlock.Padding = new Thickness(5 * DrawSettings.WeldMarkThickness * scale);
                            break;
                        case BraveRex.OldControls.ShapeNames.ForcesText:
                            textBlock.Foreground = DrawSettings.ForceTextBrush;
                            textBlock.FontSize = DrawSettings.ForceTextSize * scale;
                            textBlock.Padding = new Thickness(5 * DrawSettings.WeldMarkThickness * scale);
                            break;
                        default:
                            textBlock.Foreground = DrawSettings.OtherBrush;
                            textBlock.FontSize = DrawSettings.OtherTextSize * scale;
                            break;
                    }
                }

                // These type checks are independent ifs, not else-ifs. An element matching several
                // of them is styled by each in turn, and the last match wins.
                GapLine gapLine = element as GapLine;
                if (gapLine != null)
                {
                    gapLine.Stroke = DrawSettings.GapLineBrush;
                    gapLine.StrokeThickness = scale * DrawSettings.GapLineThickness;
                }

                Line lineShape = element as Line;
                if (lineShape != null)
                {
                    lineShape.Stroke = DrawSettings.WeldPathBrush;
                    lineShape.StrokeThickness = scale * DrawSettings.WeldPathThickness;
                }

                DashedLine dashedLine = element as DashedLine;
                if (dashedLine != null)
                {
                    dashedLine.Stroke = DrawSettings.AxisLineBrush;
                    dashedLine.StrokeThickness = scale * DrawSettings.AxisLineThickness;
                    // A Z index of 1000 draws dashed axis lines above siblings with a lower Z
                    // index, which is 0 by default.
                    Panel.SetZIndex(dashedLine, 1000);
                }
            }
        }

        /// <summary>
        /// Restores the view to fill its slot with zero margins. It also clears the anchor, so
        /// further drags do nothing until the next left-button press.
        /// </summary>
        private void UserControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.viewDraw.Margin = new Thickness(0);
            this._LBDownPoint = new Point(0, 0);
        }
    }
}
