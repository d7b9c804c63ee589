/*
 * Builds the WPF path geometry for a profile drawn in one of three views, appending every vertex
 * it places to a shared point list and assigning centre-line dashed lines to fields. DrawView
 * picks the view from a view-type field. Side and top views go through one routine that differs
 * only in the figure and span passed. The section view first shifts the insertion point up and
 * left by half of two extents and traces the outline from that corner. DrawLongitudinalView lays
 * out three open figures of equal length plus a dashed axis, and DrawSectionOutline traces one
 * closed flanged outline plus two crossing dashed axes. Both append to the same point list, so
 * call order decides which index each vertex lands on.
 */
using EC3.Calc;
using System.Windows.Media;
using System.Windows;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class Profile : IDraw
    {
        private void DrawView()
        {
            // Copies InsertionPoint into a local point; a view type matched by no case draws
            // nothing.
            System.Windows.Point origin = new System.Windows.Point(InsertionPoint.X, InsertionPoint.Y);
            switch (MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB)
            {
                case ViewType.Side:
                    // The side view passes the extent that the section view uses vertically, and
                    // the top view passes the one it uses horizontally.
                    JLMGOHOHHINIFDHHFMLLOHHGNMBJOHFDPGDM(AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG, origin, IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);
                    break;
                case ViewType.Top:
                    JLMGOHOHHINIFDHHFMLLOHHGNMBJOHFDPGDM(POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE, origin, ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP);
                    break;
                case ViewType.Section:
                    // Example: origin (200, 150) with horizontal extent 100 and vertical extent 60
                    // gives corner (150, 120), half of each extent above and to the left of the
                    // origin.
                    System.Windows.Point corner = new System.Windows.Point(
                        origin.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2d,
                        origin.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2d);
                    KHFAOLEEOADPDKGMCHDKKOBKFAIOGAIGCNEP(corner);
                    break;
            }
        }

        /// <summary>
        /// Draws three open figures of the same length from right to left, each starting at its
        /// right end. The upper figure carries the top and bottom edges, and the middle and lower
        /// figures carry one line each, inset from the top and from the bottom by the same offset.
        /// All eight vertices are appended to the point list in drawing order.
        /// </summary>
        private void DrawLongitudinalView(PathFigure upperFigure, PathFigure middleFigure, PathFigure lowerFigure, System.Windows.Point origin)
        {
            // The right end sits one length to the right of the origin and half the height above
            // it, so the origin is the left end of the mid-height line.
            System.Windows.Point upperStart = new System.Windows.Point(
                origin.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN,
                origin.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2d);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(upperStart);

            System.Windows.Point current = new System.Windows.Point(upperStart.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, upperStart.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            LineSegment segment = new LineSegment(current, true);
            upperFigure.StartPoint = upperStart;
            upperFigure.Segments.Add(segment);

            // This drop down the left end is added with isStroked false, so the pen moves without
            // drawing and the left end stays open.
            current = new System.Windows.Point(current.X, current.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            segment = new LineSegment(current, false);
            upperFigure.Segments.Add(segment);

            // The bottom edge runs the full drawn length to the right of the left end.
            current = new System.Windows.Point(current.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, current.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            segment = new LineSegment(current, true);
            upperFigure.Segments.Add(segment);
            upperFigure.IsClosed = false;

            // Example: with the top at y=50, height 40 and inset 6, the middle line lies at y=56
            // and the lower line at y=84, which is 6 above the bottom at y=90.
            System.Windows.Point middleStart = new System.Windows.Point(upperStart.X, upperStart.Y + GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(middleStart);
            current = new System.Windows.Point(middleStart.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, middleStart.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            segment = new LineSegment(current, true);
            middleFigure.StartPoint = middleStart;
            middleFigure.Segments.Add(segment);
            middleFigure.IsClosed = false;

            System.Windows.Point lowerStart = new System.Windows.Point(
                upperStart.X,
                upperStart.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF - GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(lowerStart);
            current = new System.Windows.Point(lowerStart.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, lowerStart.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            segment = new LineSegment(current, true);
            lowerFigure.StartPoint = lowerStart;
            lowerFigure.Segments.Add(segment);
            lowerFigure.IsClosed = false;

            // Any direction other than the enum default gives 1 and the default gives -1, flipping
            // which way the axis ends are offset.
            int sign = CBFAHMLKKIHLCFPKANBDBGDIMGKJKPMPPGOH != default(Direction) ? 1 : -1;

            // Reads list indexes 1 and 0, which hold the top-left and top-right points only when
            // the list was empty on entry. Both ends drop by half the height onto the mid-height
            // line. With sign 1 the axis extends past each end by its own offset; with sign -1 it
            // stops short of each end by the same amounts.
            System.Windows.Point dashStart = new System.Windows.Point(
                BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].X - MAEFHIPOKAPOJBGCBJMPFLEIOMCEIFCIMPMB * sign,
                BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2d);
            System.Windows.Point dashEnd = new System.Windows.Point(
                BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X + KOKIPPOHIOLNGMABDHDIFOHBBLOJGPDEEBBK * sign,
                BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2d);
            // Writes the same dashed-line field that DrawSectionOutline sets for its horizontal
            // axis.
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(dashStart, dashEnd);
        }

        /// <summary>
        /// Traces a closed doubly flanged outline from figure.StartPoint, which the caller must set
        /// beforehand; the top edge is level only when it equals corner. Each step moves by a
        /// flange thickness, flange length, web height, or one of two fixed offsets for the toe and
        /// root arcs, giving 20 list points. Example: width 100, flange length 30, toe offset 5 and
        /// root offset 10 leave a web 100 - 2*(5+30+10) = 10 wide. With flange thickness 8 and web
        /// height 60, the total height is 16 + 10 + 20 + 60 = 106.
        /// </summary>
        private void DrawSectionOutline(PathFigure figure, System.Windows.Point corner, double flangeThickness, double width,
            double flangeLength, double webHeight, System.Windows.Size rootRadius, System.Windows.Size toeRadius)
        {
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(figure.StartPoint);
            System.Windows.Point current = new System.Windows.Point(corner.X + width, corner.Y);

            LineSegment line = new LineSegment(current, true);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            figure.Segments.Add(line);

            // Right edge of the top flange; the next steps turn inward along its underside toward
            // the web.
            current = new System.Windows.Point(current.X, current.Y + flangeThickness);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            figure.Segments.Add(line);

            current = new System.Windows.Point(current.X - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, current.Y + LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            // Toe arcs use a clockwise sweep and root arcs a counterclockwise one throughout, so
            // turns at a flange tip and turns into the web bend opposite ways.
            ArcSegment arc = new ArcSegment(current, toeRadius, 90d, false, SweepDirection.Clockwise, true);
            figure.Segments.Add(arc);

            current = new System.Windows.Point(current.X - flangeLength, current.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            figure.Segments.Add(line);

            current = new System.Windows.Point(current.X - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, current.Y + ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, rootRadius, 90d, false, SweepDirection.Counterclockwise, true);
            figure.Segments.Add(arc);

            // Right face of the web, lying the toe offset, flange length and root offset inside
            // the outline's right edge.
            current = new System.Windows.Point(current.X, current.Y + webHeight);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            figure.Segments.Add(line);

            current = new System.Windows.Point(current.X + ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, current.Y + ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, rootRadius, 90d, false, SweepDirection.Counterclockwise, true);
            figure.Segments.Add(arc);

            current = new System.Windows.Point(current.X + flangeLength, current.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            figure.Segments.Add(line);

            current = new System.Windows.Point(current.X + LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, current.Y + LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, toeRadius, 90d, false, SweepDirection.Clockwise, true);
            figure.Segments.Add(arc);

            // Right edge of the bottom flange; its lower face then runs the full width back to the
            // corner's X.
            current = new System.Windows.Point(current.X, current.Y + flangeThickness);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            figure.Segments.Add(line);

            current = new System.Windows.Point(current.X - width, current.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            figure.Segments.Add(line);

            // Up the left edge of the bottom flange, after which the trace mirrors the right side
            // in reverse while climbing the web's left face.
            current = new System.Windows.Point(current.X, current.Y - flangeThickness);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            figure.Segments.Add(line);

            current = new System.Windows.Point(current.X + LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, current.Y - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, toeRadius, 90d, false, SweepDirection.Clockwise, true);
            figure.Segments.Add(arc);

            current = new System.Windows.Point(current.X + flangeLength, current.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            figure.Segments.Add(line);

            current = new System.Windows.Point(current.X + ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, current.Y - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, rootRadius, 90d, false, SweepDirection.Counterclockwise, true);
            figure.Segments.Add(arc);

            current = new System.Windows.Point(current.X, current.Y - webHeight);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            figure.Segments.Add(line);

            current = new System.Windows.Point(current.X - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, current.Y - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, rootRadius, 90d, false, SweepDirection.Counterclockwise, true);
            figure.Segments.Add(arc);

            current = new System.Windows.Point(current.X - flangeLength, current.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            line = new LineSegment(current, true);
            figure.Segments.Add(line);

            current = new System.Windows.Point(current.X - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, current.Y - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(current);
            arc = new ArcSegment(current, toeRadius, 90d, false, SweepDirection.Clockwise, true);
            figure.Segments.Add(arc);

            // Closing adds the remaining left edge of the top flange, from the last point one
            // flange thickness up to StartPoint.
            figure.IsClosed = true;

            // The two dashed axes cross at a stored centre point, each spanning half an extent to
            // either side. These are the same two extents DrawView halves to find the corner.
            System.Windows.Point horizontalStart = new System.Windows.Point(
                OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2d,
                OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y);
            System.Windows.Point horizontalEnd = new System.Windows.Point(
                OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2d,
                OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y);
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(horizontalStart, horizontalEnd);

            System.Windows.Point verticalStart = new System.Windows.Point(
                OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X,
                OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2d);
            System.Windows.Point verticalEnd = new System.Windows.Point(
                OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X,
                OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2d);
            // The vertical axis goes to a second field, so both axes are kept.
            DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC = new DashedLine(verticalStart, verticalEnd);
        }
    }
}
