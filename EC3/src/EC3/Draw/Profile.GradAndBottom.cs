/*
 * Builds three profile outlines as WPF path figures. DrawGrad traces a stepped outline of straight
 * runs and 90-degree arcs from a start point, while DrawUpr and DrawBottom trace three-sided
 * outlines whose width is Length. Each method appends every vertex it produces, in drawing order,
 * to the shared list BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ. It then reads the first one or two
 * entries of that list to place its dashed lines in EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE, and for
 * DrawGrad also in DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC. Because those reads use fixed indices,
 * the list must hold no earlier points when a method starts, or the dashed lines land on another
 * shape's vertices.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class Profile : IDraw
    {
        /// <summary>
        /// Each corner moves pn by equal X and Y offsets (LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN or
        /// ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI) and joins it with a 90-degree arc; sOut arcs sweep
        /// clockwise and sIn arcs counterclockwise. For example, with pntCntr (0,0), hDst 50, d1 5
        /// and an LCPK offset of 2, the points run (50,0), (50,5), (48,7), then move left by wOut.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawGrad(PathFigure pth, Point pntCntr, Size sIn, Size sOut, double d1, double hDst, double wOut, double wIn, double hIn)
        {
            // The figure's start point is stored first, so it is the index-0 entry the dashed
            // lines are centred on below.
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(ldd(pth));

            Point pn = new Point(pntCntr.X + hDst, pntCntr.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            LineSegment lsg = new LineSegment(pn, true);
            lds(lcv(pth), lsg);

            pn = new Point(pn.X, pn.Y + d1);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            lsg = new LineSegment(pn, true);
            lds(lcv(pth), lsg);

            pn = new Point(pn.X - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, pn.Y + LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            ArcSegment asg = new ArcSegment(pn, sOut, 90, false, SweepDirection.Clockwise, true);
            lds(lcv(pth), asg);

            pn = new Point(pn.X - wOut, pn.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            lsg = new LineSegment(pn, true);
            lds(lcv(pth), lsg);

            pn = new Point(pn.X - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, pn.Y + ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            asg = new ArcSegment(pn, sIn, 90, false, SweepDirection.Counterclockwise, true);
            lds(lcv(pth), asg);

            // This wIn run descends, and it is the deepest straight stretch before the bottom
            // turn.
            pn = new Point(pn.X, pn.Y + wIn);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            lsg = new LineSegment(pn, true);
            lds(lcv(pth), lsg);

            pn = new Point(pn.X - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, pn.Y + LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            asg = new ArcSegment(pn, sOut, 90, false, SweepDirection.Clockwise, true);
            lds(pth.Segments, asg);

            // The hIn run is the only horizontal step that the climb back does not mirror.
            pn = new Point(pn.X - hIn, pn.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            lsg = new LineSegment(pn, true);
            lds(lcv(pth), lsg);

            // From here the corners move up and left, so the outline climbs back by the same wIn
            // and wOut it used on the way down.
            pn = new Point(pn.X - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, pn.Y - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            asg = new ArcSegment(pn, sOut, 90, false, SweepDirection.Clockwise, true);
            lds(lcv(pth), asg);

            pn = new Point(pn.X, pn.Y - wIn);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            lsg = new LineSegment(pn, true);
            lds(pth.Segments, lsg);

            pn = new Point(pn.X - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, pn.Y - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            asg = new ArcSegment(pn, sIn, 90, false, SweepDirection.Counterclockwise, true);
            pth.Segments.Add(asg);

            pn = new Point(pn.X - wOut, pn.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            lsg = new LineSegment(pn, true);
            lds(lcv(pth), lsg);

            pn = new Point(pn.X - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, pn.Y - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            asg = new ArcSegment(pn, sOut, 90, false, SweepDirection.Clockwise, true);
            lds(lcv(pth), asg);

            leb(pth, true);

            // The horizontal line spans ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP and the vertical line
            // spans IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF, both centred on the start point. For
            // example, a width of 20 gives x from pt.X-10 to pt.X+10.
            Point pt = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0];
            Point pntHrzntl0 = new Point(pt.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2, pt.Y);
            Point pntHrzntl1 = new Point(pt.X + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2, pt.Y);
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(pntHrzntl0, pntHrzntl1);

            Point pntVrtcl0 = new Point(pt.X, pt.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
            Point pntVrtcl1 = new Point(pt.X, pt.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
            DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC = new DashedLine(pntVrtcl0, pntVrtcl1);
        }

        /// <summary>
        /// For example, with pntCntr (0,0), IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN 10, ALLAI 20 and
        /// Length 100, the points are (10,-10), (0,-10), (0,10) and (100,10).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawUpr(PathFigure pth, Point pntCntr)
        {
            Point pnStart = new Point(pntCntr.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, pntCntr.Y - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pnStart);

            Point pn = new Point(pnStart.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, pnStart.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            LineSegment lsg = new LineSegment(pn, true);
            // pnStart is already at index 0 and the left point at index 1 before any segment is
            // added.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(pth, pnStart);
            lds(lcv(pth), lsg);

            pn = new Point(pn.X, pn.Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            lsg = new LineSegment(pn, true);
            lds(lcv(pth), lsg);

            pn = new Point(pn.X + Length, pn.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            lsg = new LineSegment(pn, true);
            ((PathSegmentCollection)lcv(pth)).Add(lsg);

            leb(pth, false);

            // Shifting both entries down by half the height puts them at pntCntr.Y. With the
            // example numbers, this gives a horizontal dashed line from (0,0) to (10,0).
            Point pt = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1];
            Point pnt1 = new Point(pt.X, pt.Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2);
            pt = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0];
            Point pnt0 = new Point(pt.X, pt.Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2);
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(pnt1, pnt0);
        }

        /// <summary>
        /// Draws the same outline as DrawUpr, using IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF as the
        /// height. It also draws a second figure, pth2, which is a single line starting
        /// GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG below pnStart and running left by IFKF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawBottom(PathFigure pth, PathFigure pth2, Point pntStart)
        {
            Point pnStart = new Point(pntStart.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, pntStart.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pnStart);

            Point pn = new Point(pnStart.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, pnStart.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            LineSegment lsg = new LineSegment(pn, true);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(pth, pnStart);
            lds(lcv(pth), lsg);

            pn = new Point(pn.X, pn.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            lsg = new LineSegment(pn, true);
            lds(lcv(pth), lsg);

            pn = new Point(pn.X + Length, pn.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            lsg = new LineSegment(pn, true);
            lds(lcv(pth), lsg);

            leb(pth, false);

            // This point is offset from pnStart, not from the last pn. Because it is appended
            // after indices 0 and 1, the dashed-line reads below still find the outline's own
            // points.
            pn = new Point(pnStart.X, pnStart.Y + GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(pth2, pn);

            pn = new Point(pn.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, pn.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pn);
            lsg = new LineSegment(pn, true);
            lds(lcv(pth2), lsg);

            // Leaving pth2 open keeps it a single stroke, with no segment back to its start.
            pth2.IsClosed = false;

            // This step repeats DrawUpr's placement and sets only
            // EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE, so DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC keeps
            // whatever value it already had.
            Point pt = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1];
            Point pnt1 = new Point(pt.X, pt.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
            pt = BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0];
            Point pnt0 = new Point(pt.X, pt.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(pnt1, pnt0);
        }
    }
}
