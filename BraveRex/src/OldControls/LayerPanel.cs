/*
 * Stacks every child over the full area, but insets each VisualLayer by half the gap between the
 * thickest VisualLayer stroke and its own, so strokes of different widths line up. Measure and
 * arrange both derive that maximum stroke from the current children, and measure adds back what
 * arrange takes away.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BraveRex.OldControls.Primitives;

namespace BraveRex.OldControls
{
    public class LayerPanel : Panel
    {
        protected override Size ArrangeOverride(Size finalSize)
        {
            const double spacing = 0.1;

            // DefaultIfEmpty(0) makes the result 0 when there are no VisualLayers, where Max would
            // otherwise throw on an empty sequence.
            var lw = Children.OfType<VisualLayer>().Select(b => b.StrokeThickness).DefaultIfEmpty(0).Max();

            foreach (UIElement child in Children)
            {
                if (!(child is VisualLayer))
                {
                    child.Arrange(new Rect(finalSize));
                    continue;
                }

                // Example: thickest stroke 4 and this child's stroke 2 give stroke 2, so the child
                // is placed at (1,1) and is 2 smaller in each dimension.
                var stroke = lw - ((VisualLayer)child).StrokeThickness;
                var lm = stroke / 2;
                // The 0.1 floor keeps the size positive when the panel is smaller than the stroke
                // difference, since a negative Size throws.
                var width = Math.Max(finalSize.Width - stroke, spacing);
                var height = Math.Max(finalSize.Height - stroke, spacing);
                child.Arrange(new Rect(new Point(lm, lm), new Size(width, height)));
            }

            return finalSize;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            var lw = Children.OfType<VisualLayer>().Select(b => b.StrokeThickness).DefaultIfEmpty(0).Max();

            var children = Children.Cast<UIElement>().ToArray();
            var bounds = new Rect();

            foreach (var child in children)
            {
                // Unbounded space makes DesiredSize the child's natural size; availableSize plays
                // no part in the result.
                child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                var rect = new Rect(child.DesiredSize);

                if (child is VisualLayer)
                {
                    var stroke = lw - ((VisualLayer)child).StrokeThickness;
                    rect.Height += stroke;
                    rect.Width += stroke;
                }

                bounds.Union(rect);
            }

            return bounds.Size;
        }
    }
}
