using System.Windows;
using System.Windows.Media;
using BraveRex.Common;

namespace BraveRex.OldControls
{
	public partial class Profile : IDraw
	{
		/// <summary>
		/// Draws an open outline that starts at the top of the far edge, runs left, then down the
		/// full height, then right by Length. Two inner lines are added, each
		/// GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG in from the top and bottom edges.
		/// </summary>
		private void BuildChannelOutline(PathFigure outline, PathFigure upperLine, PathFigure lowerLine, Point origin)
		{
			// The outline is centred on origin.Y. With IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF = 100
			// and origin.Y = 0, the top edge is at -50 and the bottom edge at 50.
			Point corner = new Point(origin.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, origin.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
			Point point = new Point(corner.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, corner.Y);
			LineSegment segment = new LineSegment(point, true);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(corner);
			outline.StartPoint = corner;
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			outline.Segments.Add(segment);

			point = new Point(point.X, point.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			segment = new LineSegment(point, true);
			outline.Segments.Add(segment);

			point = new Point(point.X + Length, point.Y);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			segment = new LineSegment(point, true);
			outline.Segments.Add(segment);
			// The figure is left open so the fourth side is not drawn.
			outline.IsClosed = false;

			Point upperStart = new Point(corner.X, corner.Y + GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(upperStart);
			point = new Point(upperStart.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, upperStart.Y);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			segment = new LineSegment(point, true);
			upperLine.StartPoint = upperStart;
			upperLine.Segments.Add(segment);
			upperLine.IsClosed = false;

			// This line is measured up from the bottom edge, so it mirrors the upper line around
			// the centre.
			Point lowerStart = new Point(corner.X, corner.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF - GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(lowerStart);
			point = new Point(lowerStart.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, lowerStart.Y);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			segment = new LineSegment(point, true);
			lowerLine.StartPoint = lowerStart;
			lowerLine.Segments.Add(segment);
			lowerLine.IsClosed = false;

			// This reads indices 0 and 1 of BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ as the first
			// corner and the point after it, so the list must be empty when this method starts.
			// Otherwise the centre line is drawn from earlier points.
			Point lineStart = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
			Point lineEnd = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
			EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(lineStart, lineEnd);
		}

		/// <summary>
		/// Draws the same three-sided open outline as the channel shape, without the inner lines.
		/// The point list must be empty here too, because the centre line reads indices 0 and 1.
		/// </summary>
		private void BuildBoxOutline(PathFigure figure, Point origin)
		{
			Point corner = new Point(origin.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, origin.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(corner);
			Point point = new Point(corner.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, corner.Y);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			LineSegment segment = new LineSegment(point, true);
			figure.StartPoint = corner;
			figure.Segments.Add(segment);

			point = new Point(point.X, point.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			segment = new LineSegment(point, true);
			figure.Segments.Add(segment);

			point = new Point(point.X + Length, point.Y);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			segment = new LineSegment(point, true);
			figure.Segments.Add(segment);
			figure.IsClosed = false;

			// The centre line runs horizontally at origin.Y across the width, between the first
			// two recorded corners.
			Point lineStart = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
			Point lineEnd = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
			EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(lineStart, lineEnd);
		}

		/// <summary>
		/// The outline height comes from the height argument. The centre line offset below uses
		/// ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP instead.
		/// </summary>
		private void BuildSizedBoxOutline(PathFigure figure, Point origin, double height)
		{
			Point corner = new Point(origin.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, origin.Y - height / 2);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(corner);
			Point point = new Point(corner.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, corner.Y);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			LineSegment segment = new LineSegment(point, true);
			figure.StartPoint = corner;
			figure.Segments.Add(segment);

			point = new Point(point.X, point.Y + height);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			segment = new LineSegment(point, true);
			figure.Segments.Add(segment);

			point = new Point(point.X + Length, point.Y);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			segment = new LineSegment(point, true);
			figure.Segments.Add(segment);
			figure.IsClosed = false;

			Point lineStart = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2);
			Point lineEnd = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2);
			EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(lineStart, lineEnd);
		}

		/// <summary>
		/// This builds the same geometry as BuildSizedBoxOutline.
		/// </summary>
		private void BuildSizedFlatOutline(PathFigure figure, Point origin, double height)
		{
			Point corner = new Point(origin.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, origin.Y - height / 2);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(corner);
			Point point = new Point(corner.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, corner.Y);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			LineSegment segment = new LineSegment(point, true);
			figure.StartPoint = corner;
			figure.Segments.Add(segment);

			point = new Point(point.X, point.Y + height);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			segment = new LineSegment(point, true);
			figure.Segments.Add(segment);

			point = new Point(point.X + Length, point.Y);
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(point);
			segment = new LineSegment(point, true);
			figure.Segments.Add(segment);
			figure.IsClosed = false;

			Point lineStart = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2);
			Point lineEnd = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2);
			EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(lineStart, lineEnd);
		}

		private void BuildRoundOutline(Point center)
		{
			// A zero here is replaced, so a round section with only one size given is drawn as a
			// circle.
			if (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP == 0)
				ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP = IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF;
			// A zero here falls back to KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG.
			if (GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG == 0)
				GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG = KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG;

			EllipseGeometry outer = new EllipseGeometry(center, IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2, ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2);
			// The inner ellipse shrinks each radius by KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG. For
			// example, radii of 50 and 30 with a value of 5 give inner radii of 45 and 25.
			EllipseGeometry inner = new EllipseGeometry(center, IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2 - KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG, ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2 - KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG);
			// The centre must land at index 0, so the list must be empty on entry. Both centre
			// lines below are read from this point.
			BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(center);
			// Xor keeps only the area between the two ellipses, which leaves a hollow ring.
			OAMBFJBHEMDIIGIAOEJGFNHGKHJKMGFJJFNF.GeometryCombineMode = GeometryCombineMode.Xor;
			OAMBFJBHEMDIIGIAOEJGFNHGKHJKMGFJJFNF.Geometry1 = outer;
			OAMBFJBHEMDIIGIAOEJGFNHGKHJKMGFJJFNF.Geometry2 = inner;

			// The horizontal centre line spans ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP, the radius
			// used for the Y axis of the ellipse. The vertical line spans
			// IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF.
			Point left = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y);
			Point right = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y);
			EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(left, right);

			Point top = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
			Point bottom = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
			DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC = new DashedLine(top, bottom);
		}
	}
}
