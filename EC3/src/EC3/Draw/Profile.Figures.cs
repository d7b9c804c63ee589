/*
 * Builds closed outlines into a WPF PathFigure by moving a cursor point through a fixed series of
 * straight moves and quarter-circle arcs sized from D_Side, OPE, H, R1 and radius fields. Each
 * vertex goes into the shared list BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ in drawing order, paired
 * with a segment that ends at it. The first method walks downward from the start point. The second
 * goes down by a field height, comes back, then climbs. Both end by calling leb and placing two
 * dashed lines that cross at the list's first entry.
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
		/// Traces right, down, through an outer and an inner corner, down R1, back out through
		/// mirrored corners, and then closes along the bottom. For example, with pnt (0,0), OPE 10,
		/// D_Side 5, outer radius 2, H 6, ra and inner radius 1 and R1 4, the vertices are (10,0),
		/// (10,5), (8,7), (2,7), (1,8), (1,12), (2,13), (8,13), (10,15), (10,20) and (0,20).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FLJMIIFGCENGPKOBMDMNMCKHNJGMKHEDLCCH(PathFigure figure, System.Windows.Point pnt, double D_Side, double OPE, double H, double R1)
		{
			// Returns before touching the figure or the list when the check is false; the second
			// method exits on true instead.
			if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2440))
			{
				return;
			}
			// Both sizes are circular: size is the outer corner radius and size2 the inner one,
			// each used with a 90-degree, small-arc, stroked ArcSegment.
			Size size = new Size(this.LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, this.LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
			Size size2 = new Size(this.ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, this.ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
			// The start point is recorded as the first vertex from this call, so it sits at index
			// 0 only if the list was empty on entry.
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(figure, pnt);
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pnt);

			// Point is a struct, so later changes to point never alter vertices already stored in
			// the list.
			System.Windows.Point point = new System.Windows.Point(pnt.X + OPE, pnt.Y);
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			LineSegment lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			lds(lcv(figure), lineSegment);

			// WPF's Y axis grows downward, so adding D_Side moves the cursor down the right edge.
			point.Y += D_Side;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			lds(lcv(figure), lineSegment);

			// The outer corner moves the cursor left and down by the same radius, which makes the
			// clockwise arc a true quarter circle.
			point.X -= this.LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
			point.Y += this.LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			ArcSegment arcSegment = new ArcSegment(new System.Windows.Point(point.X, point.Y), size, 90.0, false, SweepDirection.Clockwise, true);
			lds(lcv(figure), arcSegment);

			point.X -= H;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			lds(lcv(figure), lineSegment);

			// The inner corner steps by ra on both axes and is drawn counterclockwise, so it bends
			// the opposite way to the outer corners.
			point.X -= this.ra;
			point.Y += this.ra;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			arcSegment = new ArcSegment(new System.Windows.Point(point.X, point.Y), size2, 90.0, false, SweepDirection.Counterclockwise, true);
			((PathSegmentCollection)lcv(figure)).Add(arcSegment);

			// R1 is the straight vertical run between the two inner corners.
			point.Y += R1;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			lds(lcv(figure), lineSegment);

			// This mirrors the upper inner corner, heading back toward larger X.
			point.X += this.ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI;
			point.Y += this.ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			arcSegment = new ArcSegment(new System.Windows.Point(point.X, point.Y), size2, 90.0, false, SweepDirection.Counterclockwise, true);
			lds(lcv(figure), arcSegment);

			// H is added here after being subtracted above, so the lower part lines up with the
			// upper part horizontally.
			point.X += H;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			lds(lcv(figure), lineSegment);

			// This mirrors the first outer corner, bringing X back to pnt.X + OPE.
			point.X += this.LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
			point.Y += this.LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			arcSegment = new ArcSegment(new System.Windows.Point(point.X, point.Y), size, 90.0, false, SweepDirection.Clockwise, true);
			lds(figure.Segments, arcSegment);

			point.Y += D_Side;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			((PathSegmentCollection)lcv(figure)).Add(lineSegment);

			// Subtracting OPE returns X to pnt.X, which leaves the last vertex directly below the
			// start.
			point.X -= OPE;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			((PathSegmentCollection)lcv(figure)).Add(lineSegment);

			// leb runs only after every segment has been added.
			leb(figure, true);
			// Both dashed lines are centred on this first list entry.
			System.Windows.Point first = this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0];
			// The horizontal line is ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP long and the vertical
			// one IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF long, each split evenly about that point.
			this.EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(new System.Windows.Point(first.X - this.ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2.0, first.Y), new System.Windows.Point(first.X + this.ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2.0, first.Y));
			this.DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC = new DashedLine(new System.Windows.Point(first.X, first.Y - this.IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2.0), new System.Windows.Point(first.X, first.Y + this.IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2.0));
		}

		/// <summary>
		/// Same construction, but it starts with a rectangle-like leg and then climbs upward. With
		/// pnt (0,0), OPE 10, height field 20, D_Side 5, outer radius 2 and H 6, the first vertices
		/// are (10,0), (10,20), (0,20), (0,15), (2,13) and (8,13).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GOLALJDPKOOAOCNECIFOLAOLBKFOKLICBDJO(PathFigure figure, System.Windows.Point pnt, double D_Side, double OPE, double H, double R1)
		{
			// Unlike the first method, this one returns when the check is true.
			if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(2444))
			{
				return;
			}
			Size size = new Size(this.LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, this.LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
			Size size2 = new Size(this.ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, this.ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(figure, pnt);
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(pnt);

			System.Windows.Point point = new System.Windows.Point(pnt.X + OPE, pnt.Y);
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			LineSegment lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			lds(lcv(figure), lineSegment);

			// The drop uses the IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF field instead of a parameter;
			// that same field sets the vertical dashed line's length.
			point.Y += this.IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			lds(lcv(figure), lineSegment);

			point.X -= OPE;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			((PathSegmentCollection)lcv(figure)).Add(lineSegment);

			// Y decreases from here on, so the rest of the outline is built upward toward the
			// start.
			point.Y -= D_Side;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			lds(figure.Segments, lineSegment);

			// The outer corner goes right and up by its radius, clockwise.
			point.X += this.LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
			point.Y -= this.LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			ArcSegment arcSegment = new ArcSegment(new System.Windows.Point(point.X, point.Y), size, 90.0, false, SweepDirection.Clockwise, true);
			lds(lcv(figure), arcSegment);

			point.X += H;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			lds(lcv(figure), lineSegment);

			// Both inner corners move by ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI and turn
			// counterclockwise.
			point.X += this.ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI;
			point.Y -= this.ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			arcSegment = new ArcSegment(new System.Windows.Point(point.X, point.Y), size2, 90.0, false, SweepDirection.Counterclockwise, true);
			lds(lcv(figure), arcSegment);

			// R1 is the vertical run between the two inner corners.
			point.Y -= R1;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			lds(lcv(figure), lineSegment);

			point.X -= this.ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI;
			point.Y -= this.ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			arcSegment = new ArcSegment(new System.Windows.Point(point.X, point.Y), size2, 90.0, false, SweepDirection.Counterclockwise, true);
			lds(lcv(figure), arcSegment);

			point.X -= H;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			lineSegment = new LineSegment(new System.Windows.Point(point.X, point.Y), true);
			lds(lcv(figure), lineSegment);

			// The last outer corner ends the outline; no segment back to pnt is added here.
			point.X -= this.LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
			point.Y -= this.LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
			this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new System.Windows.Point(point.X, point.Y));
			arcSegment = new ArcSegment(new System.Windows.Point(point.X, point.Y), size, 90.0, false, SweepDirection.Clockwise, true);
			((PathSegmentCollection)lcv(figure)).Add(arcSegment);

			// The closing steps match the first method: leb, then dashed lines centred on list
			// index 0.
			leb(figure, true);
			System.Windows.Point first = this.BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0];
			this.EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(new System.Windows.Point(first.X - this.ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2.0, first.Y), new System.Windows.Point(first.X + this.ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2.0, first.Y));
			this.DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC = new DashedLine(new System.Windows.Point(first.X, first.Y - this.IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2.0), new System.Windows.Point(first.X, first.Y + this.IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2.0));
		}
	}
}
