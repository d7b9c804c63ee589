/*
 * Builds the outlines of U-shaped profiles and channels as WPF path geometry. Each method appends
 * line and arc segments to caller-supplied PathFigure objects and records each computed vertex in
 * the point list BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ. It then calls leb on each finished figure
 * and stores one or two DashedLine objects in fields, placed from the recorded points or from
 * OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO. Each method first checks
 * MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL with a fixed argument and can return before touching the
 * figure or the list. Y grows downward, so subtracting from Y moves a point up.
 */
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using System.Windows;
using BraveRex.OldControls;

namespace EC3.Draw
{
    /// <summary>
    /// Rajzelem
    /// </summary>
    public partial class Profile : IDraw
    {
        #region Rajzélemk
        /// <summary>
        /// U profil rajzának kialakítása
        /// </summary>
        /// <param name="figure">figure</param>
        /// <param name="origin">origin</param>
        /// <param name="height">height</param>
        #region UProfil
        private void DrawUProfile(PathFigure figure, Point origin, double height)
        {
            // When this check fails, the method returns with the figure, the point list and the
            // dashed-line field all left unchanged.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2400))
            {
                return;
            }

            // Az ESZ alapján leolvasott adatpontok mennek ettől kezdve
            Point start = new Point(origin.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, origin.Y - height / 2.0);

            // The top edge runs leftward from origin.X plus IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN
            // back to origin.X, at half the height above the origin. Example: origin (0,0),
            // IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN 10, height 40 gives start (10,-20) and istart
            // (0,-20).
            Point istart = new Point(start.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, start.Y);

            LineSegment ls = new LineSegment(istart, true);

            // The figure starts at the outer end of the top edge, so the first segment draws that
            // edge from right to left.
            figure.StartPoint = start;

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(start);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(istart);

            figure.Segments.Add(ls);

            // The web drops the full height straight down from istart, so in the example lower is
            // (0,20).
            Point lower = new Point(istart.X, istart.Y + height);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(lower);

            ls = new LineSegment(lower, true);

            figure.Segments.Add(ls);

            // The bottom edge runs right by Length from the web. With Length 100, end is (100,20),
            // and the figure is left open there.
            Point end = new Point(lower.X + Length, lower.Y);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(end);

            ls = new LineSegment(end, true);

            figure.Segments.Add(ls);

            leb(figure, false);

            // nulladik pont
            Point p0 = this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0];
            // elso pont
            Point p1 = this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1];

            // Indices 0 and 1 are start and istart only when the point list held nothing before
            // this call. The dashed line runs along the top edge, moved down by half of
            // ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP. With a value of 6 in the example, it runs from
            // (0,-17) to (10,-17).
            Point i = new Point(p1.X, p1.Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2.0);
            Point l = new Point(p0.X, p0.Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2.0);
            this.EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(i, l);
        }
        #endregion
        /// <summary>
        /// U belsoprofil rajzának kialakítása
        /// </summary>
        /// <param name="figure">figure</param>
        /// <param name="origin">origin</param>
        /// <param name="arcSize">arcSize</param>
        /// <param name="innerArcSize">innerArcSize</param>
        /// <param name="firstHeight">firstHeight</param>
        /// <param name="extraHeight">extraHeight</param>
        /// <param name="width">width</param>
        /// <param name="secondHeight">secondHeight</param>
        /// <param name="extraWidth">extraWidth</param>
        #region UBelsoProfil
        private void DrawInnerUProfile(PathFigure figure, Point origin, Size arcSize, Size innerArcSize, double firstHeight, double extraHeight, double width, double secondHeight, double extraWidth)
        {
            // When this check fails, nothing is drawn and neither dashed-line field is replaced.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2404))
            {
                return;
            }

            // Az ESZ alapján leolvasott adatpontok mennek ettől kezdve
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(figure.StartPoint);

            // The figure's StartPoint was recorded just above and must already be set by the
            // caller, because this path continues from it. The first new vertex lies
            // IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF below the origin.
            Point lastPoint = new Point(
                    origin.X,
                    origin.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(lastPoint);

            LineSegment ls = new LineSegment(lastPoint, true);

            figure.Segments.Add(ls);

            // Moves right by ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP, then rises by firstHeight.
            // Example: origin (0,0), 40 and 6 give (0,40), then (6,40), then (6,20) with
            // firstHeight 20.
            lastPoint = new Point(lastPoint.X + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP, lastPoint.Y);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(lastPoint);

            ls = new LineSegment(lastPoint, true);

            figure.Segments.Add(ls);

            lastPoint = new Point(lastPoint.X, lastPoint.Y - firstHeight);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(lastPoint);

            ls = new LineSegment(lastPoint, true);

            figure.Segments.Add(ls);

            // The arc end is offset equally left and up by LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN.
            // With 2, the arc runs from (6,20) to (4,18).
            lastPoint = new Point(
                    lastPoint.X - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN,
                    lastPoint.Y - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(lastPoint);

            // The arguments after the size are rotation angle, large-arc flag, sweep direction and
            // stroked flag. This arc bends counterclockwise, while the next one bends clockwise.
            ArcSegment ars = new ArcSegment(
                    lastPoint,
                    innerArcSize,
                    90.0,
                    false,
                    SweepDirection.Counterclockwise,
                    true);

            figure.Segments.Add(ars);

            // Runs left by width along the inner flat before the second corner.
            lastPoint = new Point(lastPoint.X - width, lastPoint.Y);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(lastPoint);

            ls = new LineSegment(lastPoint, true);

            figure.Segments.Add(ls);

            // This corner uses ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI as its diagonal offset and
            // arcSize as its radii, so its size can differ from the two innerArcSize corners.
            lastPoint = new Point(
                    lastPoint.X - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI,
                    lastPoint.Y - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(lastPoint);

            ars = new ArcSegment(
                lastPoint,
                arcSize,
                90.0,
                false,
                SweepDirection.Clockwise,
                true);

            figure.Segments.Add(ars);

            // Rises by secondHeight, then closes with a third counterclockwise arc, offset up and
            // left by LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN like the first.
            lastPoint = new Point(lastPoint.X, lastPoint.Y - secondHeight);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(lastPoint);

            LineSegment lastLine = new LineSegment(
                lastPoint,
                true);

            figure.Segments.Add(lastLine);

            lastPoint = new Point(
                    lastPoint.X - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN,
                    lastPoint.Y - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(lastPoint);

            ArcSegment arstop = new ArcSegment(
                lastPoint,
                innerArcSize,
                90.0,
                false,
                SweepDirection.Counterclockwise,
                true);

            figure.Segments.Add(arstop);

            // leb receives true here, while the other three methods pass false.
            leb(figure, true);

            // Builds a horizontal dashed line of length ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP,
            // centred on OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO and one sixth of that value below
            // it. With the point (0,0) and a value of 6, it runs from (-3,1) to (3,1).
            Point isw = new Point(
                    OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2.0,
                    OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 3.0 / 2.0);

            Point ise = new Point(
                    OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2.0,
                    OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 3.0 / 2.0);

            this.EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(isw, ise);

            // The vertical dashed line sits one sixth of ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP left
            // of the same point. It spans IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF, centred on it.
            Point highLine = new Point(
                OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 3.0 / 2.0,
                OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2.0);
            Point lowLine = new Point(
                OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 3.0 / 2.0,
                OIIOMPFPNMHMHAJNPMEKIIHKGCNEHCOAPNCO.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2.0);

            this.DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC = new DashedLine(lowLine, highLine);
        }
        #endregion
        /// <summary>
        /// Csatorna rajzának kialakítása
        /// </summary>
        /// <param name="firstFigure">firstFigure</param>
        /// <param name="secondFigure">secondFigure</param>
        /// <param name="origin">origin</param>
        /// <param name="height">height</param>
        #region Csatorna
        private void DrawChannel(PathFigure firstFigure, PathFigure secondFigure, Point origin, double height)
        {
            // When this branch returns, neither figure nor the point list is changed.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2408))
            {
                return;
            }

            // The first figure repeats the U outline: a top edge, the web down by height, then the
            // bottom edge right by Length.
            Point eend = new Point(
                    origin.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN,
                    origin.Y - height / 2.0);

            Point istart = new Point(
                    eend.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN,
                    eend.Y);

            LineSegment ls = new LineSegment(
                istart,
                true);

            firstFigure.StartPoint = eend;

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(eend);

            firstFigure.Segments.Add(ls);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(istart);

            Point limit = new Point(
                    istart.X,
                    istart.Y + height);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(limit);

            ls = new LineSegment(
                limit,
                true);

            firstFigure.Segments.Add(ls);

            limit = new Point(
                    limit.X + Length,
                    limit.Y);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(limit);

            ls = new LineSegment(
                limit,
                true);

            firstFigure.Segments.Add(ls);

            leb(firstFigure, false);

            // The second figure is a single horizontal line of the same width as the top edge,
            // KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG below it. Both of its points are appended after
            // the first figure's four points.
            Point ijwstart = new Point(
                    eend.X,
                    eend.Y + KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(ijwstart);

            secondFigure.StartPoint = ijwstart;

            Point ijwend = new Point(
                    ijwstart.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN,
                    ijwstart.Y);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(ijwend);

            ls = new LineSegment(
                ijwend,
                true);

            secondFigure.Segments.Add(ls);

            leb(secondFigure, false);

            // Index 1 is istart and index 0 is eend only if the list started empty. The dashed
            // line is two thirds of ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP below the top edge. With
            // 6, that is 4 units lower.
            Point p = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1];
            Point p2 = new Point(p.X, p.Y + 2.0 * ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 3.0);

            p = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0];
            Point p3 = new Point(p.X, p.Y + 2.0 * ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 3.0);

            this.EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(p2, p3);
        }
        #endregion
        /// <summary>
        /// Csatorna rajzának kialakítása
        /// </summary>
        /// <param name="firstFigure">firstFigure</param>
        /// <param name="secondFigure">secondFigure</param>
        /// <param name="origin">origin</param>
        #region Csatorna2
        private void DrawChannel2(PathFigure firstFigure, PathFigure secondFigure, Point origin)
        {
            // When this check fails, neither figure nor the point list is changed.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2412))
            {
                return;
            }

            // Like DrawChannel, except the height is IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF rather
            // than a parameter. Example: origin (0,0), height 40 and
            // IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN 10 give eend (10,-20) and istart (0,-20).
            Point eend = new Point(
                origin.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN,
                origin.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2.0);

            Point istart = new Point(
                    eend.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN,
                    eend.Y);

            LineSegment ls = new LineSegment(
                istart,
                true);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(eend);

            firstFigure.StartPoint = eend;

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(istart);

            firstFigure.Segments.Add(ls);

            Point limit = new Point(
                    istart.X,
                    istart.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(limit);

            ls = new LineSegment(
                limit,
                true);

            firstFigure.Segments.Add(ls);

            limit = new Point(
                    limit.X + Length,
                    limit.Y);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(limit);

            ls = new LineSegment(
                limit,
                true);

            firstFigure.Segments.Add(ls);

            leb(firstFigure, false);

            // The second line is placed GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG above the bottom
            // edge, not measured from the top. With 3, it runs from (10,17) to (0,17).
            Point ijwstart = new Point(
                    eend.X,
                    eend.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF - GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(ijwstart);

            secondFigure.StartPoint = ijwstart;

            Point ijwend = new Point(
                    ijwstart.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN,
                    ijwstart.Y);

            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(ijwend);

            ls = new LineSegment(
                ijwend,
                true);

            secondFigure.Segments.Add(ls);

            leb(secondFigure, false);

            // The points at indices 1 and 0 are istart and eend when the list began empty. The
            // dashed line lies two thirds of the height below the top edge. In the example, Y =
            // -20 + 80/3, about 6.67.
            Point p = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1];
            double x = p.X;
            Point p2 = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1];
            Point i = new Point(x, p2.Y + 2.0 * IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 3.0);
            Point p3 = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0];
            double x2 = p3.X;
            Point p4 = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0];
            Point l = new Point(x2, p4.Y + 2.0 * IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 3.0);

            this.EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(i, l);
        }
        #endregion
        #endregion
    }
}
