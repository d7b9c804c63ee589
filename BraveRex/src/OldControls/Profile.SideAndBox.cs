/*
 * Builds the WPF geometry for a drawn profile and manages its clipping and hover highlight. Side
 * views become an open outline figure in which only the top and bottom edges are stroked. Box
 * views become a hollow section: an outer rectangle combined by Xor with an inset, rounded inner
 * one. Each prepare method appends its key corners to _points, sets the geometries on
 * _combinedGeometry and creates the dashed center lines. CutByObject then clips the paths and
 * center lines with one shared geometry, so a prepare method must have created
 * _horizontalCenterLine first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BraveRex.OldControls
{
    public partial class Profile : IDraw
    {
        /// <summary>
        /// Records four corners in _points: [0] top-right, [1] top-left, [2] bottom-left, [3]
        /// bottom-right. Only the left-going top edge and the bottom edge are stroked; the vertical
        /// edge and the closing edge are hidden. For example, start (0,100), _sideOffset 200 and
        /// _profileWidth 40 give (200,80), (0,80), (0,120) and (Length,120).
        /// </summary>
        private void PrepareSide(Point startpoint)
        {
            Point topRight = new Point(startpoint.X + _sideOffset, startpoint.Y - _profileWidth / 2);
            _points.Add(topRight);
            Point current = new Point(topRight.X - _sideOffset, topRight.Y);
            _points.Add(current);
            _outlineFigure.StartPoint = topRight;
            _outlineFigure.Segments.Add(new LineSegment(current, true));
            current = new Point(current.X, current.Y + _profileWidth);
            _points.Add(current);
            _outlineFigure.Segments.Add(new LineSegment(current, false));
            current = new Point(current.X + Length, current.Y);
            _points.Add(current);
            _outlineFigure.Segments.Add(new LineSegment(current, true));
            _outlineFigure.Segments.Add(new LineSegment(topRight, false));
            _outlineFigure.IsFilled = false;
            _outlineGeometry.Figures.Add(_outlineFigure);
            _combinedGeometry.Geometry1 = _outlineGeometry;
            // The center line runs from top-left to top-right, moved down by half of
            // _profileHeight.
            Point lineStart = new Point(_points[1].X, _points[1].Y + _profileHeight / 2);
            Point lineEnd = new Point(_points[0].X, _points[0].Y + _profileHeight / 2);
            _horizontalCenterLine = new DashedLine(lineStart, lineEnd);
        }

        /// <summary>
        /// The outer rectangle has sharp corners and the inner one has _cornerRadius corners, so
        /// Xor leaves only the wall band. A wall thickness over half the width or height makes the
        /// inner Size negative, and that throws.
        /// </summary>
        private void PrepareBox(Point startpoint)
        {
            Rect outerRect = new Rect(startpoint, new Size(_profileWidth, _profileHeight));
            Rect innerRect = new Rect(new Point(startpoint.X + _wallThicknessX, startpoint.Y + _wallThicknessY),
                new Size(_profileWidth - _wallThicknessX * 2, _profileHeight - _wallThicknessY * 2));
            RectangleGeometry outerGeometry = new RectangleGeometry(outerRect, 0, 0);
            RectangleGeometry innerGeometry = new RectangleGeometry(innerRect, _cornerRadius, _cornerRadius);
            _combinedGeometry.GeometryCombineMode = GeometryCombineMode.Xor;
            _combinedGeometry.Geometry1 = outerGeometry;
            _combinedGeometry.Geometry2 = innerGeometry;

            // _points holds [0] the center, [1]-[4] the outer corners clockwise from top-left, and
            // [5]-[8] the matching inner corners. For example, start (10,10), size 60x40 and walls
            // 3 give center (40,30) and inner top-left (13,13).
            _points.Add(new Point(startpoint.X + _profileWidth / 2, startpoint.Y + _profileHeight / 2));
            _points.Add(startpoint);
            _points.Add(new Point(startpoint.X + _profileWidth, startpoint.Y));
            _points.Add(new Point(startpoint.X + _profileWidth, startpoint.Y + _profileHeight));
            _points.Add(new Point(startpoint.X, startpoint.Y + _profileHeight));
            _points.Add(new Point(_points[1].X + _wallThicknessX, _points[1].Y + _wallThicknessY));
            _points.Add(new Point(_points[2].X - _wallThicknessX, _points[1].Y + _wallThicknessY));
            _points.Add(new Point(_points[3].X - _wallThicknessX, _points[3].Y - _wallThicknessY));
            _points.Add(new Point(_points[1].X + _wallThicknessX, _points[4].Y - _wallThicknessY));

            // Both center lines pass through the center and span the full width and the full
            // height.
            Point left = new Point(_points[0].X - _profileWidth / 2, _points[0].Y);
            Point right = new Point(_points[0].X + _profileWidth / 2, _points[0].Y);
            _horizontalCenterLine = new DashedLine(left, right);
            Point top = new Point(_points[0].X, _points[0].Y - _profileHeight / 2);
            Point bottom = new Point(_points[0].X, _points[0].Y + _profileHeight / 2);
            _verticalCenterLine = new DashedLine(top, bottom);
        }

        /// <summary>
        /// This works like PrepareSide on a caller-supplied figure and thickness, but the bottom
        /// edge is only _sideOffset long. Both combine inputs are set to the same outline.
        /// </summary>
        private void PrepareSideFigure(PathFigure figure, Point startpoint, double thickness)
        {
            Point topRight = new Point(startpoint.X + _sideOffset, startpoint.Y - thickness / 2);
            _points.Add(topRight);
            Point current = new Point(topRight.X - _sideOffset, topRight.Y);
            _points.Add(current);
            figure.StartPoint = topRight;
            figure.Segments.Add(new LineSegment(current, true));
            current = new Point(current.X, current.Y + thickness);
            _points.Add(current);
            figure.Segments.Add(new LineSegment(current, false));
            current = new Point(current.X + _sideOffset, current.Y);
            _points.Add(current);
            figure.Segments.Add(new LineSegment(current, true));
            figure.Segments.Add(new LineSegment(topRight, false));
            figure.IsFilled = false;
            _outlineGeometry.Figures.Add(figure);
            _combinedGeometry.Geometry1 = _outlineGeometry;
            _combinedGeometry.Geometry2 = _outlineGeometry;

            // The center line reads _points[0] and [1], so it matches this figure only if _points
            // was empty before the call.
            double halfSize = _viewType == ViewType.Side ? _profileHeight / 2 : _profileWidth / 2;
            Point lineStart = new Point(_points[1].X, _points[1].Y + halfSize);
            Point lineEnd = new Point(_points[0].X, _points[0].Y + halfSize);
            _horizontalCenterLine = new DashedLine(lineStart, lineEnd);
        }

        public void CutByObject(Geometry cutObject)
        {
            // This replaces any existing Transform on the cut geometry with one that turns it by
            // -_rotationAngle about _rotationCenter.
            cutObject.Transform = new RotateTransform(_rotationAngle * -1, _rotationCenter.X, _rotationCenter.Y);
            _profilePath.Clip = cutObject;
            _fillPath.Clip = cutObject;
            _contourPath.Clip = cutObject;
            // The horizontal center line is clipped only when neither end is cut at an angle.
            if (_startCutAngle == 0 && _endCutAngle == 0)
            {
                _horizontalCenterLine.Clip = cutObject;
            }
            // Only box views create a vertical center line.
            if (_verticalCenterLine != null)
            {
                _verticalCenterLine.Clip = cutObject;
            }
            _cutObject = cutObject;
        }

        /// <summary>
        /// When IsSensitive is false the handler returns before any change, so hovering leaves the
        /// profile's look as it is.
        /// </summary>
        private void Profile_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!IsSensitive)
            {
                return;
            }
            _profilePath.Stroke = _highlightBrush;
            _profilePath.Fill = _highlightBrush;
            _profilePath.StrokeThickness = 5;
        }
    }
}
