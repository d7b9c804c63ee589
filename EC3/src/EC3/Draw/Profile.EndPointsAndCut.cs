/*
 * Builds WPF geometry for a steel profile and clips its shapes with a cutting geometry.
 * SetStartPoint and AddSideFigure trace an open four-point outline, FigureThickness wide, into
 * ProfilePath. SetEndPoint instead makes a hollow rectangular section by Xor-combining an outer
 * rectangle with a rounded inner one. Each method appends its points to the shared connectionPnts
 * list and then reads them back by fixed index to place the dashed LeftRect and RightRect lines,
 * so those indices match only when the list starts empty. CutByObject applies one rotated cut as
 * the clip of the drawn shapes.
 */
using System;
using System.Windows;
using System.Windows.Media;
using BraveRex.OldControls;

namespace EC3.Draw
{
public partial class Profile : IDraw
{
    /// <summary>
    /// Builds the outline of a plate profile starting at the insertion reference point.
    /// </summary>
    /// <param name="key"></param>
    private void SetStartPoint(Point key)
    {
        // With key (100,50), FigureThickness 10 and Depth 40, the points are (110,30), (100,30),
        // (100,70) and (110,70), stored at indices 0 to 3.
        Point startPoint = new Point(key.X + FigureThickness, key.Y - Depth / 2);                        //---line 1-2
        connectionPnts.Add(startPoint);
        Point currentPoint = new Point(startPoint.X - FigureThickness, startPoint.Y);
        connectionPnts.Add(currentPoint);
        LineSegment lineSegment = new LineSegment(currentPoint, true);
        ProfileFigure.StartPoint = startPoint;
        ProfileFigure.Segments.Add(lineSegment);

        currentPoint = new Point(currentPoint.X, currentPoint.Y + Depth);                               //---line 2-3
        connectionPnts.Add(currentPoint);
        // The vertical sides are added unstroked, so only the top and bottom edges, each
        // FigureThickness long, are drawn.
        lineSegment = new LineSegment(currentPoint, false);
        ProfileFigure.Segments.Add(lineSegment);

        currentPoint = new Point(currentPoint.X + FigureThickness, currentPoint.Y);                     //---line 3-4
        connectionPnts.Add(currentPoint);
        lineSegment = new LineSegment(currentPoint, true);
        ProfileFigure.Segments.Add(lineSegment);

        lineSegment = new LineSegment(startPoint, false);                                               //---line 4-1
        ProfileFigure.Segments.Add(lineSegment);
        ProfileFigure.IsClosed = false;

        ProfilePath.Figures.Add(ProfileFigure);
        ProfileGeometry.Geometry1 = ProfilePath;

        // The dashed line runs from index 1 to index 0, shifted down by half of Width.
        LeftRect = new DashedLine(new Point(connectionPnts[1].X, connectionPnts[1].Y + Width / 2),
            new Point(connectionPnts[0].X, connectionPnts[0].Y + Width / 2));
    }

    private void SetEndPoint(Point point)
    {
        // With point (0,0), Depth 100, Width 60, WebThickness 5 and FlangeThickness 8, the inner
        // rectangle starts at (5,8) and is 90 by 44. If Depth is under twice WebThickness, or
        // Width under twice FlangeThickness, the Size gets a negative side and its constructor
        // throws.
        Rect FigureRect = new Rect(point, new Size(Depth, Width));
        Rect FigurePlateRect = new Rect(new Point(point.X + WebThickness, point.Y + FlangeThickness),
            new Size(Depth - WebThickness * 2, Width - FlangeThickness * 2));

        RectangleGeometry geometryFigureRect = new RectangleGeometry(FigureRect, 0, 0);
        RectangleGeometry geometryFigurePlateRect = new RectangleGeometry(FigurePlateRect, RoundRadius, RoundRadius);
        // Xor keeps only the area covered by exactly one rectangle, which leaves a wall with
        // rounded inner corners.
        ProfileGeometry.GeometryCombineMode = GeometryCombineMode.Xor;
        ProfileGeometry.Geometry1 = geometryFigureRect;
        ProfileGeometry.Geometry2 = geometryFigurePlateRect;

        //for rectangle profile the first point is the center of the figure
        connectionPnts.Add(new Point(point.X + Depth/2, point.Y + Width/2));
        // Indices 1 to 4 hold the outer corners clockwise from top-left, with y pointing down.
        // Indices 5 to 8 hold the matching inner corners, which are (5,8), (95,8), (95,52) and
        // (5,52) in the example above.
        connectionPnts.Add(point);
        connectionPnts.Add(new Point(point.X + Depth, point.Y));
        connectionPnts.Add(new Point(point.X + Depth, point.Y + Width));
        connectionPnts.Add(new Point(point.X, point.Y + Width));
        connectionPnts.Add(new Point(connectionPnts[1].X + WebThickness, connectionPnts[1].Y + FlangeThickness));
        connectionPnts.Add(new Point(connectionPnts[2].X - WebThickness, connectionPnts[1].Y + FlangeThickness));
        connectionPnts.Add(new Point(connectionPnts[3].X - WebThickness, connectionPnts[3].Y - FlangeThickness));
        connectionPnts.Add(new Point(connectionPnts[1].X + WebThickness, connectionPnts[4].Y - FlangeThickness));

        // The two dashed lines cross at the centre stored at index 0: a horizontal axis spanning
        // Depth and a vertical one spanning Width.
        LeftRect = new DashedLine(new Point(connectionPnts[0].X - Depth/2, connectionPnts[0].Y),
            new Point(connectionPnts[0].X + Depth/2, connectionPnts[0].Y));
        RightRect = new DashedLine(new Point(connectionPnts[0].X, connectionPnts[0].Y - Width/2),
            new Point(connectionPnts[0].X, connectionPnts[0].Y + Width/2));
    }

    /// <summary>
    /// Builds the side outline of a plate of the given height into the figure
    /// </summary>
    private void AddSideFigure(PathFigure figure, Point key, double height)
    {
        // This is the same trace as SetStartPoint, but it uses the given height and the caller's
        // figure.
        Point startPoint = new Point(key.X + FigureThickness, key.Y - height / 2);
        connectionPnts.Add(startPoint);
        Point currentPoint = new Point(startPoint.X - FigureThickness, startPoint.Y);
        connectionPnts.Add(currentPoint);
        LineSegment lineSegment = new LineSegment(currentPoint, true);
        figure.StartPoint = startPoint;
        figure.Segments.Add(lineSegment);

        currentPoint = new Point(currentPoint.X, currentPoint.Y + height);
        connectionPnts.Add(currentPoint);
        lineSegment = new LineSegment(currentPoint, false);
        figure.Segments.Add(lineSegment);

        // As in SetStartPoint, this top edge spans FigureThickness.
        currentPoint = new Point(currentPoint.X + FigureThickness, currentPoint.Y);
        connectionPnts.Add(currentPoint);
        lineSegment = new LineSegment(currentPoint, true);
        figure.Segments.Add(lineSegment);

        lineSegment = new LineSegment(startPoint, false);
        figure.Segments.Add(lineSegment);
        figure.IsClosed = false;

        ProfilePath.Figures.Add(figure);
        ProfileGeometry.Geometry1 = ProfilePath;
        ProfileGeometry.Geometry2 = ProfilePath;

        // The side view offsets the dashed line by half of Width; other views use half of Depth.
        if (CurrentViewType == Profile.ViewType.Side)
        {
            LeftRect = new DashedLine(new Point(connectionPnts[1].X, connectionPnts[1].Y + Width / 2),
                new Point(connectionPnts[0].X, connectionPnts[0].Y + Width / 2));
        }
        else
        {
            LeftRect = new DashedLine(new Point(connectionPnts[1].X, connectionPnts[1].Y + Depth / 2),
                new Point(connectionPnts[0].X, connectionPnts[0].Y + Depth / 2));
        }
    }

    public void CutByObject(System.Windows.Media.Geometry cutObject)
    {
        //cutting all geometry figures
        RotateTransform Transform = new RotateTransform(Angle * -1, CenterPoint.X, CenterPoint.Y);
        // Replacing the cut's Transform changes the caller's geometry itself. The same instance
        // then becomes the clip of every part.
        cutObject.Transform = Transform;

        ProfileShape.Clip = cutObject;
        BottomFigure.Clip = cutObject;
        TopFigure.Clip = cutObject;
        // LeftRect is clipped only when both offsets are zero.
        if (HorizontalOffset == 0 && VerticalOffset == 0)
        {
            LeftRect.Clip = cutObject;
        }
        // SetEndPoint is the only method here that assigns RightRect, so it may be null.
        if (RightRect != null)
        {
            RightRect.Clip = cutObject;
        }
        CutGeometry = cutObject;
    }
    #region Add and Remove Selection Functions
    /// <summary>
    /// Highlights the figure with a thicker line when it is sensitive
    /// </summary>
    /// <param name="sender">Sender Object</param>
    /// <param name="e">MoustEventArgs</param>
    private void HandleMouseEnterLeaveEvent(Object sender, System.Windows.Input.MouseEventArgs e)
    {
        // Stroke and fill both become HighlightBrush and the thickness becomes 5. Nothing here
        // restores them, and when IsSensitive is false the shape stays unchanged.
        if (IsSensitive)
        {
            ProfileShape.Stroke = HighlightBrush;
            ProfileShape.Fill = HighlightBrush;
            ProfileShape.StrokeThickness = 5;
        }
    }
    #endregion

}
}
