using System.Windows.Media;
using BraveRex;
using System.Windows;
using Point = System.Windows.Point;

namespace BraveRex.OldControls
{
    /// <summary>
    /// A DI control creating a section profile.
    /// </summary>
    public partial class Profile : IDraw
    {
        private void DrawChannelProfile(PathFigure outline, PathFigure upperLine, PathFigure lowerLine, Point origin)
        {
            // The point list must be empty on entry. The centre line at the end reads indices 0
            // and 1 as this figure's start and first corner. Example: with origin (0, 0),
            // IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN = 10 and IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF =
            // 20, start is (10, -10) and the first corner is (0, -10).
            Point start = new Point(origin.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, origin.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2d);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(start);
            Point current = new Point(start.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, start.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            LineSegment segment = new LineSegment(current, true);
            outline.StartPoint = start;
            outline.Segments.Add(segment);

            current = new Point(current.X, current.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            // This edge is added with isStroked false, so it keeps the path continuous but is not
            // drawn.
            segment = new LineSegment(current, false);
            outline.Segments.Add(segment);

            // Unlike the edges before it, this one is offset by Length rather than by
            // IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN.
            current = new Point(current.X + Length, current.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            segment = new LineSegment(current, true);
            outline.Segments.Add(segment);
            // The figure stays open, so no edge joins the last point back to start.
            outline.IsClosed = false;

            // The upper and lower lines are separate figures, placed
            // GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG in from the top and bottom edges. Their points
            // are appended after the outline's four points, so indices 0 to 3 still belong to the
            // outline.
            Point upperStart = new Point(start.X, start.Y + GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(upperStart);
            current = new Point(upperStart.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, upperStart.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            segment = new LineSegment(current, true);
            upperLine.StartPoint = upperStart;
            upperLine.Segments.Add(segment);
            upperLine.IsClosed = false;

            Point lowerStart = new Point(start.X, start.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF - GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(lowerStart);
            current = new Point(lowerStart.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, lowerStart.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            segment = new LineSegment(current, true);
            lowerLine.StartPoint = lowerStart;
            lowerLine.Segments.Add(segment);
            lowerLine.IsClosed = false;

            // Direction.Left flips the side on which the centre line extends past the corners. Any
            // other value, including Right, keeps the default sign.
            int sign = 1;
            if (CBFAHMLKKIHLCFPKANBDBGDIMGKJKPMPPGOH == Direction.Left)
            {
                sign = -1;
            }

            Point corner = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1];
            // The line runs at mid-height, IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2 below the top
            // corners.
            Point lineStart = new Point(corner.X - MAEFHIPOKAPOJBGCBJMPFLEIOMCEIFCIMPMB * sign, corner.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2d);
            corner = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0];
            Point lineEnd = new Point(corner.X + KOKIPPOHIOLNGMABDHDIFOHBBLOJGPDEEBBK * sign, corner.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2d);
            // This replaces any dashed line already held in this field.
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(lineStart, lineEnd);
        }

        /// <summary>
        /// The first recorded point is taken from outline.StartPoint, which this method never sets,
        /// while the path itself starts from start. Steps that use start and steps that use the
        /// recorded points only line up when the caller has set the two to the same point.
        /// </summary>
        private void DrawBeamProfile(PathFigure outline, Point start, double edgeHeight, double startOffset, double horizontalStep, double verticalStep, System.Windows.Size counterclockwiseArcSize, System.Windows.Size clockwiseArcSize)
        {
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(outline.StartPoint);

            Point current = new Point(start.X + startOffset, start.Y);
            LineSegment line = new LineSegment(current, true);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            outline.Segments.Add(line);

            current = new Point(current.X, current.Y + edgeHeight);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            // Each corner moves x and y by the same amount, so every arc has equal horizontal and
            // vertical extent for its 90-degree turn. The sign of each move has to match the sweep
            // direction that follows, or the arc bulges the wrong way.
            current = new Point(current.X - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, current.Y + LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            ArcSegment arc = new ArcSegment(current, clockwiseArcSize, 90d, false, SweepDirection.Clockwise, true);
            outline.Segments.Add(arc);

            // The right half is traced downward from here, and the left half from line 139 mirrors
            // it upward with the signs reversed. Changing a step on one side needs the same change
            // on the other, or the outline will not meet itself.
            current = new Point(current.X - horizontalStep, current.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, current.Y + ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, counterclockwiseArcSize, 90d, false, SweepDirection.Counterclockwise, true);
            outline.Segments.Add(arc);

            current = new Point(current.X, current.Y + verticalStep);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X + ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, current.Y + ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, counterclockwiseArcSize, 90d, false, SweepDirection.Counterclockwise, true);
            outline.Segments.Add(arc);

            current = new Point(current.X + horizontalStep, current.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X + LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, current.Y + LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, clockwiseArcSize, 90d, false, SweepDirection.Clockwise, true);
            outline.Segments.Add(arc);

            current = new Point(current.X, current.Y + edgeHeight);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            // This edge returns by startOffset, so it sits directly below the first edge.
            current = new Point(current.X - startOffset, current.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X, current.Y - edgeHeight);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X + LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, current.Y - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, clockwiseArcSize, 90d, false, SweepDirection.Clockwise, true);
            outline.Segments.Add(arc);

            current = new Point(current.X + horizontalStep, current.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X + ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, current.Y - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, counterclockwiseArcSize, 90d, false, SweepDirection.Counterclockwise, true);
            outline.Segments.Add(arc);

            current = new Point(current.X, current.Y - verticalStep);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, current.Y - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, counterclockwiseArcSize, 90d, false, SweepDirection.Counterclockwise, true);
            outline.Segments.Add(arc);

            current = new Point(current.X - horizontalStep, current.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            outline.Segments.Add(line);

            current = new Point(current.X - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, current.Y - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, clockwiseArcSize, 90d, false, SweepDirection.Clockwise, true);
            outline.Segments.Add(arc);

            // Closing the figure draws the final edge back to StartPoint. The last arc has to end
            // at that point, or the closing edge shows up as a visible stub.
            outline.IsClosed = true;

            // Both centre lines are measured from OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO and do not
            // use the outline points. Example: with ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP = 40, the
            // horizontal line spans 20 to each side.
            Point horizontalStart = new Point(OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2d, OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y);
            Point horizontalEnd = new Point(OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2d, OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y);
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(horizontalStart, horizontalEnd);

            Point verticalStart = new Point(OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X, OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2d);
            Point verticalEnd = new Point(OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X, OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2d);
            DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC = new DashedLine(verticalStart, verticalEnd);
        }

        /// <summary>
        /// As in the channel, the point list must be empty on entry, because indices 0 and 1 are
        /// read back below. Example: with origin (0, 0), IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN = 10
        /// and height = 6, the points are (10, -3), (0, -3), (0, 3) and (Length, 3).
        /// </summary>
        private void DrawFlatProfile(PathFigure outline, Point origin, double height)
        {
            Point start = new Point(origin.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, origin.Y - height / 2d);
            Point current = new Point(start.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, start.Y);
            LineSegment segment = new LineSegment(current, true);
            outline.StartPoint = start;
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(start);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            outline.Segments.Add(segment);

            current = new Point(current.X, current.Y + height);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            segment = new LineSegment(current, true);
            outline.Segments.Add(segment);

            current = new Point(current.X + Length, current.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            segment = new LineSegment(current, true);
            outline.Segments.Add(segment);
            // The figure stays open, so no edge is drawn from the last point back to start.
            outline.IsClosed = false;

            Point corner = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1];
            // The offset here uses ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2, not height / 2. The
            // line therefore sits at mid-height only when the two are equal.
            Point lineStart = new Point(corner.X, corner.Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2d);
            corner = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0];
            Point lineEnd = new Point(corner.X, corner.Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2d);
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(lineStart, lineEnd);
        }
    }
}
