/*
 * Lays out text labels along their line segments and routes pointer input to named child visuals.
 * Position reads a label's cached DrawingGroup from _glyphDrawingByLabel and rewrites its rotate
 * and translate transforms, using CalculatePosition for the anchor point and GetLabelWidth for the
 * vertical shift. Child visuals are held in two DrawingVisual-to-name maps, geometries and then
 * labels, which define the visual child order. Mouse, stylus and touch releases hit-test the layer
 * and pass the matched name to OnClick. Mouse and stylus entry run the same lookup and then fill
 * the shared hover fields before calling ApplyHoverToGeometry and ApplyHoverToGlyphs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using BraveRex.Extensions;
using BraveRex.Controls.OldPrimitives;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BraveRex.OldControls.Primitives
{
    public partial class VisualLayer : FrameworkElement
    {
        protected void Position(LabelDescription label)
        {
            DrawingGroup drawingGroup;
            // Labels with no glyph drawing in the map are skipped, so Position has no effect until
            // one has been added.
            bool labelInGlyphs = _glyphDrawingByLabel.TryGetValue(label, out drawingGroup);

            if (!labelInGlyphs)
                return;

            Vector dir = label.EndPoint - label.StartPoint;
            // AngleBetween returns a signed angle in degrees between -180 and 180 against the
            // positive x axis.
            double angle = Vector.AngleBetween(new Vector(1, 0), dir);

            Point start;
            Point end;

            // Fix "upside down" labels
            if (angle >= 90 || angle < -90)
            {
                // A segment pointing left, for example (-1, 0) at 180 degrees, becomes 0 degrees
                // with its endpoints swapped, so the text still reads left to right.
                angle -= 180;
                start = label.EndPoint;
                end = label.StartPoint;
            }
            else
            {
                start = label.StartPoint;
                end = label.EndPoint;
            }

            dir = end - start;

            System.Windows.Point position = CalculatePosition(label.AlignmentX, label.AlignmentY, dir, start, end);

            // This assumes the group's Transform is a TransformGroup holding at least one
            // RotateTransform and one TranslateTransform; First and Last throw if either is
            // missing.
            TransformCollection transforms = (drawingGroup.Transform as TransformGroup).Children;
            (transforms.First(t => t is RotateTransform) as RotateTransform).Angle = angle;

            TranslateTransform translateTransform = Enumerable.Last(transforms, t => t is TranslateTransform) as TranslateTransform;

            translateTransform.SetValue(TranslateTransform.XProperty, position.X);
            // The label's width, the sum of its glyph advances, is subtracted from the Y
            // coordinate.
            translateTransform.SetValue(TranslateTransform.YProperty, position.Y - GetLabelWidth(drawingGroup));
        }

        /// <summary>
        /// direction is the whole segment vector, so LabelPadding works as a fraction of segment
        /// length: with padding 0.1 and direction (100, 0), Left alignment lands 10 units past
        /// start.
        /// </summary>
        protected virtual Point CalculatePosition(System.Windows.Media.AlignmentX alignmentX, System.Windows.Media.AlignmentY alignmentY, Vector direction, Point start, Point end)
        {
            Point point;
         
            switch (alignmentX)
            {
                case System.Windows.Media.AlignmentX.Left:
                    point = start;
                    point += LabelPadding * direction;
                    break;
                case System.Windows.Media.AlignmentX.Center:
                    point = start + (end - start) / 2;
                    break;
                case System.Windows.Media.AlignmentX.Right:
                    point = end;
                    point -= LabelPadding * direction;
                    break;
                default:
                    point = start + (end - start) / 2;
                    break;
            }
            switch (alignmentY)
            {
                case System.Windows.Media.AlignmentY.Top:
                    // Top and Bottom move the point by rotate90 applied to the same padded vector,
                    // in opposite directions from each other.
                    point -= rotate90.Transform(LabelPadding * direction);
                    break;
                case System.Windows.Media.AlignmentY.Center:
                    break;
                case System.Windows.Media.AlignmentY.Bottom:
                    point += rotate90.Transform(LabelPadding * direction);
                    break;
                default:
                    break;
            }

            return point;
        }

        protected virtual double GetLabelWidth(DrawingGroup drawingGroup)
        {
            // Only the first GlyphRunDrawing in the group is measured, and First throws if the
            // group has none.
            return drawingGroup.Children.OfType<GlyphRunDrawing>().First().GlyphRun.AdvanceWidths.Sum();
        }

        protected void UpdateLabelWidth()
        {
            // Stores each label's current measured width in its CurrentWidth, so values stay stale
            // until this runs again.
            foreach (KeyValuePair<LabelDescription, DrawingGroup> pair in _glyphDrawingByLabel)
                pair.Key.CurrentWidth = GetLabelWidth(pair.Value);
        }

        protected override int VisualChildrenCount
        {
            get { return _childrenGeometries.Count() + _childrenLabels.Count(); }
        }

        protected override Visual GetVisualChild(int index)
        {
            Visual drawingVisual;
            KeyValuePair<DrawingVisual, string> pair;

            if (index >= 0 && index < _childrenGeometries.Count() + _childrenLabels.Count())
            {
                bool geometry = index < _childrenGeometries.Count();
                // Geometries occupy the low indices and labels follow: with 3 geometries and 2
                // labels, index 4 maps to label element 1.
                pair = geometry ? _childrenGeometries.ElementAt(index) : _childrenLabels.ElementAt(index -= _childrenGeometries.Count());
                drawingVisual = pair.Key;
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }

            return drawingVisual;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);

            Point point = e.GetPosition(this);

            ClickOnPoint(point);
        }

        protected override void OnStylusUp(StylusEventArgs e)
        {
            base.OnStylusUp(e);

            Point point = e.GetPosition(this);

            ClickOnPoint(point);
        }

        private void ClickOnPoint(Point point)
        {
            ClickOnResult(VisualTreeHelper.HitTest(this, point));
        }

        private void ClickOnResult(HitTestResult result)
        {
            DrawingVisual drawingVisual;
            string name;

            if (result == null)
            {
                return;
            }

            drawingVisual = result.VisualHit as DrawingVisual;

            // A geometry name is preferred. A label is checked only when the visual is not among
            // the geometries.
            if (_childrenGeometries.TryGetValue(drawingVisual, out name)
                || _childrenLabels.TryGetValue(drawingVisual, out name))
            {

                OnClick(drawingVisual, name);
            }
        }

        protected override void OnTouchUp(TouchEventArgs e)
        {
            base.OnTouchUp(e);

            TouchPoint point = e.GetTouchPoint(this);

            // The hit test covers the whole touch contact rectangle instead of a single point.
            VisualTreeHelper.HitTest(this, null, new HitTestResultCallback(ClickHitTestCallback), new GeometryHitTestParameters(new RectangleGeometry(point.Bounds)));
        }

        public HitTestResultBehavior ClickHitTestCallback(HitTestResult result)
        {
            ClickOnResult(result);
            // Stop ends the hit test after the first result, so one touch clicks at most one
            // visual.
            return HitTestResultBehavior.Stop;
        }

        /// <summary>
        /// Hover is resolved only when the pointer enters the layer, not as it moves within it.
        /// </summary>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);

            Point point = e.GetPosition(this);

            HoverOnPoint(point);
        }

        protected override void OnStylusEnter(StylusEventArgs e)
        {
            base.OnStylusEnter(e);

            Point point = e.GetPosition(this);

            HoverOnPoint(point);
        }

        private void HoverOnPoint(Point point)
        {
            HoverOnResult(VisualTreeHelper.HitTest(this, point));
        }

        protected void HoverOnResult(HitTestResult result)
        {
            DrawingVisual drawingVisual;
            string name;
            bool cancel;

            if (result == null)
                return;

            cancel = (drawingVisual = result.VisualHit as DrawingVisual) == null;

            // && binds tighter than ||, so this returns when the hit is not a DrawingVisual or
            // when the visual is in neither map.
            if (cancel || !_childrenGeometries.TryGetValue(drawingVisual, out name)
                && !_childrenLabels.TryGetValue(drawingVisual, out name))
            {
                return;
            }

            // These TryGetValue calls write straight into the shared hover fields used by the
            // Apply methods. A name present in both drawing maps gets both geometry and glyph
            // hover.
            if (_geometryDrawings.TryGetValue(name, out geometriesDrawingGroup))
            {
                // The hovered pen is refreshed only when a hover stroke with positive thickness is
                // set; otherwise hoveredPen keeps its earlier value.
                if (HoveredStroke != null && HoveredStrokeThikness > 0)
                    _pens.TryGetValue(name, out hoveredPen);

                if (HoveredFill != null)
                    _brushes.TryGetValue(name, out hoveredBrush);

                ApplyHoverToGeometry();
            }

            if (_labelDrawings.TryGetValue(name, out labelsDrawingGroup))
            {
                if (HoveredForeground != null)
                    _foregroundBrushes.TryGetValue(name, out hoveredForegroundBrush);

                ApplyHoverToGlyphs();
            }
        }
    }
}
