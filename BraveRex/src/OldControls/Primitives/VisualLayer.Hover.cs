/*
 * Gives a layer of drawings a hover look and sizes the layer to fit its geometries. On touch entry
 * it hit-tests the area under the contact and hands the first hit to HoverOnResult. The apply
 * methods swap the pen, fill and glyph foreground of the drawings in geometriesDrawingGroup and
 * labelsDrawingGroup for hover values. The hovered fields keep the originals meanwhile. A mouse or
 * stylus leave writes those originals back and then nulls the saved values and both groups, so the
 * next hover starts from nothing.
 */
namespace BraveRex.OldControls.Primitives {
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    public partial class VisualLayer : FrameworkElement {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnTouchEnter(TouchEventArgs e) {
            base.OnTouchEnter(e);
            TouchPoint point = e.GetTouchPoint(this);
            // Hit-tests with the touch contact's bounding rectangle rather than a single point, so
            // any geometry overlapping the contact area counts as a hit; the bounds are relative
            // to this layer.
            VisualTreeHelper.HitTest(this, null, EnterHitTestCallback, new GeometryHitTestParameters(new RectangleGeometry(point.Bounds)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HitTestResultBehavior EnterHitTestCallback(HitTestResult result) {
            HoverOnResult(result);
            // Stop ends the hit test after the first result, which is the topmost hit visual, so
            // only one result is hovered per touch.
            return HitTestResultBehavior.Stop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ApplyHoverToGeometry() {
            BeginInit();
            // hoveredPen holds the pen saved before hovering; the hover pen goes on only when such
            // a pen was saved, so the restore step has something to write back.
            if (this.hoveredPen != null) {
                foreach (var drawing in this.geometriesDrawingGroup.Children.OfType<GeometryDrawing>()) {
                    drawing.Pen = this.hoverPen;
                }
            }

            if (this.hoveredBrush != null) {
                foreach (var drawing in this.geometriesDrawingGroup.Children.OfType<GeometryDrawing>()) {
                    drawing.Brush = this.HoveredFill;
                }
            }

            EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ApplyHoverToGlyphs() {
            BeginInit();
            if (this.hoveredForegroundBrush != null) {
                foreach (var glyph in this.labelsDrawingGroup.Children.OfType<GlyphRunDrawing>()) {
                    glyph.ForegroundBrush = this.HoveredForeground;
                }
            }

            EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseLeave(MouseEventArgs e) {
            base.OnMouseLeave(e);
            ClearHover();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnStylusLeave(StylusEventArgs e) {
            base.OnStylusLeave(e);
            ClearHover();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ClearHover() {
            // Each restore nulls its group when done, so a second leave event after a restore
            // finds both groups null and changes nothing.
            if (this.geometriesDrawingGroup != null) {
                RestoreGeometryDrawings();
            }

            if (this.labelsDrawingGroup != null) {
                RestoreGlyphDrawings();
            }
        }

        // Put back the pen and brush the drawings had before hovering
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RestoreGeometryDrawings() {
            BeginInit();
            if (this.hoveredPen != null) {
                foreach (var drawing in this.geometriesDrawingGroup.Children.OfType<GeometryDrawing>()) {
                    drawing.Pen = this.hoveredPen;
                }

                // Clearing the saved pen after writing it back stops ApplyHoverToGeometry from
                // putting the hover pen on again until a new original is stored.
                this.hoveredPen = null;
            }

            if (this.hoveredBrush != null) {
                foreach (var drawing in this.geometriesDrawingGroup.Children.OfType<GeometryDrawing>()) {
                    drawing.Brush = this.hoveredBrush;
                }

                this.hoveredBrush = null;
            }

            EndInit();
            this.geometriesDrawingGroup = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RestoreGlyphDrawings() {
            BeginInit();
            if (this.hoveredForegroundBrush != null) {
                foreach (var glyph in this.labelsDrawingGroup.Children.OfType<GlyphRunDrawing>()) {
                    glyph.ForegroundBrush = this.hoveredForegroundBrush;
                }

                this.hoveredForegroundBrush = null;
            }

            EndInit();
            this.labelsDrawingGroup = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Size MeasureOverride(Size availableSize) {
            var geometries = Geometries;
            if ((geometries != null)) {
                if ((geometries.Count > 0)) {
                    // default(Rect) sits at the origin with zero size, so the origin is always
                    // inside the union; geometries bounded by x=10, y=10, width 20, height 20 give
                    // a union from 0 to 30 on each axis, a 30 by 30 size.
                    var bounds = default(Rect);
                    foreach (var group in geometries) {
                        foreach (var geometry in group) {
                            bounds.Union(geometry.Bounds);
                        }
                    }

                    return bounds.Size;
                }

                // A null collection and an empty one both yield Size.Empty, and availableSize is
                // never consulted in any case.
                return Size.Empty;
            }

            return Size.Empty;
        }
    }
}
