/*
 * Builds WPF drawing shapes for a Profile. Four methods trace the same open three-sided outline
 * into caller-supplied PathFigure objects, and one sets up an elliptical ring in a
 * combined-geometry field. Every corner or centre used is appended to the shared list
 * BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ. The straight-edged methods differ in which value sets the
 * outline height, and CreateGeometryIPEplat also fills two leg figures. Each method then builds
 * its dashed line or lines from the first one or two entries of that list.
 */
using System.Windows;
using System.Windows.Media;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class Profile : IDraw
    {

        #region Priveted Methods

        #region Draw Custom Fonctions
        /// <summary>
        /// Fills three figures. myBodyPath gets the open outline, and legsFrom and legsTo each get
        /// one horizontal stroke running left from PropPoint.X by
        /// IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN. The points land in the shared list in order: 0
        /// start, 1 top-left, 2 bottom-left, 3 bottom-right, 4–5 first leg, 6–7 second leg.
        /// </summary>
        private void CreateGeometryIPEplat(PathFigure myBodyPath, PathFigure legsFrom, PathFigure legsTo, Point position)
        {
            Point PropPoint, BodyPoint;
            LineSegment myBody;

            // With position (10,50), IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN 5 and
            // IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF 20, PropPoint is (15,40) and the first segment
            // runs left to (10,40).
            PropPoint = new Point(position.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, position.Y - (IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2));
            BodyPoint = new Point(PropPoint.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, PropPoint.Y);
            myBody = new LineSegment(BodyPoint, true);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(PropPoint);
            myBodyPath.StartPoint = PropPoint;
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(new Point(BodyPoint.X, BodyPoint.Y));
            myBodyPath.Segments.Add(myBody);

            // Goes straight down by the full height, so the left edge in the example runs from
            // (10,40) to (10,60).
            BodyPoint = new Point(BodyPoint.X, BodyPoint.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(BodyPoint);
            myBody = new LineSegment(BodyPoint, true);
            myBodyPath.Segments.Add(myBody);

            // The bottom edge extends right by Length from the left edge, not from PropPoint. In
            // the example it ends at (10+Length,60).
            BodyPoint = new Point(BodyPoint.X + Length, BodyPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(BodyPoint);
            myBody = new LineSegment(BodyPoint, true);
            myBodyPath.Segments.Add(myBody);
            // The figure is left open, so no top-right or right edge is drawn back to PropPoint.
            myBodyPath.IsClosed = false;

            // The first leg sits GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG below the top edge.
            Point legPoint = new Point(PropPoint.X, PropPoint.Y + GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(legPoint);
            BodyPoint = new Point(legPoint.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, legPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(BodyPoint);
            myBody = new LineSegment(BodyPoint, true);
            legsFrom.StartPoint = legPoint;
            legsFrom.Segments.Add(myBody);
            legsFrom.IsClosed = false;

            // The second leg mirrors the first, sitting GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG above
            // the bottom edge, because it is measured from PropPoint.Y plus the full height.
            legPoint = new Point(PropPoint.X, PropPoint.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF - GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(legPoint);
            BodyPoint = new Point(legPoint.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, legPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(BodyPoint);
            myBody = new LineSegment(BodyPoint, true);
            legsTo.StartPoint = legPoint;
            legsTo.Segments.Add(myBody);
            legsTo.IsClosed = false;

            // Entries 1 and 0 are shifted down by half the height, which gives a horizontal line
            // at position.Y from position.X to PropPoint.X. In the example that is (10,50) to
            // (15,50). This matches the drawing only if the list was empty before the call, since
            // the indexes assume these are the first points added.
            Point startPoint = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].Y + (IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2));
            Point endPoint = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y + (IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2));
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(startPoint, endPoint);
        }

        /// <summary>
        /// Traces the same open outline as CreateGeometryIPEplat, with no legs. Its height is
        /// IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF and the outline is centred vertically on
        /// position.Y.
        /// </summary>
        private void CreateGeometryPlatU(PathFigure myBodyPath, Point position)
        {
            Point PropPoint, BodyPoint;
            LineSegment myBody;

            PropPoint = new Point(position.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, position.Y - (IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2));
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(PropPoint);
            BodyPoint = new Point(PropPoint.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, PropPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(BodyPoint);
            myBody = new LineSegment(BodyPoint, true);
            myBodyPath.StartPoint = PropPoint;
            myBodyPath.Segments.Add(myBody);

            BodyPoint = new Point(BodyPoint.X, BodyPoint.Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(BodyPoint);
            myBody = new LineSegment(BodyPoint, true);
            myBodyPath.Segments.Add(myBody);

            BodyPoint = new Point(BodyPoint.X + Length, BodyPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(BodyPoint);
            myBody = new LineSegment(BodyPoint, true);
            myBodyPath.Segments.Add(myBody);
            myBodyPath.IsClosed = false;

            // The dashed line runs from entry 1 to entry 0, both dropped by half the outline
            // height, so it lies on position.Y. Like the other methods, this depends on the list
            // starting empty.
            PropPoint = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].Y + (IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2));
            BodyPoint = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y + (IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2));
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(PropPoint, BodyPoint);
        }

        /// <summary>
        /// Uses tailleY rather than a field for the outline height. The top is at position.Y minus
        /// tailleY/2.
        /// </summary>
        private void CreateGeometryRectangle(PathFigure myBodyPath, Point position, double tailleY)
        {
            Point PropPoint, BodyPoint;
            LineSegment myBody;

            PropPoint = new Point(position.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, position.Y - (tailleY / 2));
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(PropPoint);
            BodyPoint = new Point(PropPoint.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, PropPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(BodyPoint);
            myBody = new LineSegment(BodyPoint, true);
            myBodyPath.StartPoint = PropPoint;
            myBodyPath.Segments.Add(myBody);

            BodyPoint = new Point(BodyPoint.X, BodyPoint.Y + tailleY);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(BodyPoint);
            myBody = new LineSegment(BodyPoint, true);
            myBodyPath.Segments.Add(myBody);

            BodyPoint = new Point(BodyPoint.X + Length, BodyPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(BodyPoint);
            myBody = new LineSegment(BodyPoint, true);
            myBodyPath.Segments.Add(myBody);
            myBodyPath.IsClosed = false;

            // The dashed line is offset by half of ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP, not of
            // tailleY. It lands on position.Y only when the two are equal. For example, with
            // tailleY 20 and that field 10, the top is position.Y−10 and the line is at
            // position.Y−5.
            PropPoint = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].Y + (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2));
            BodyPoint = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y + (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2));
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(PropPoint, BodyPoint);
        }

        /// <summary>
        /// Same outline as CreateGeometryRectangle, with the height given by width.
        /// </summary>
        private void CreateGeometryPlatC(PathFigure myBodyPath, Point position, double width)
        {
            Point PropPoint, BodyPoint;
            LineSegment myBody;

            PropPoint = new Point(position.X + IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, position.Y - width / 2);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(PropPoint);
            BodyPoint = new Point(PropPoint.X - IFKFBGBJMAMAJGLMICKNNFPMOFENHOFMGMEN, PropPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(BodyPoint);
            myBody = new LineSegment(BodyPoint, true);
            myBodyPath.StartPoint = PropPoint;
            myBodyPath.Segments.Add(myBody);

            BodyPoint = new Point(BodyPoint.X, BodyPoint.Y + width);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(BodyPoint);
            myBody = new LineSegment(BodyPoint, true);
            myBodyPath.Segments.Add(myBody);

            BodyPoint = new Point(BodyPoint.X + Length, BodyPoint.Y);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(BodyPoint);
            myBody = new LineSegment(BodyPoint, true);
            myBodyPath.Segments.Add(myBody);
            myBodyPath.IsClosed = false;

            // As in CreateGeometryRectangle, the line's vertical place comes from
            // ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP/2 below the top edge, not from width.
            PropPoint = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[1].Y + (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2));
            BodyPoint = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y + (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2));
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(PropPoint, BodyPoint);
        }

        /// <summary>
        /// Builds a ring centred on position and two dashed lines through it. position is the
        /// single point added to the shared list, and it is read back as entry 0.
        /// </summary>
        private void CreateGeometryPlatround(Point position)
        {
            // A zero value is replaced with IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF, which makes both
            // ellipse radii equal. The assignment changes the field itself, so it persists after
            // the call.
            if (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP == 0)
            {
                ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP = IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF;
            }

            // Likewise defaults GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG to
            // KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG when zero, writing the field permanently.
            if (GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG == 0)
            {
                GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG = KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG;
            }

            // The outer ellipse has X radius IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF/2 and Y radius
            // ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP/2. The inner ellipse shrinks both radii by
            // KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG. With 40, 40 and 3, the radii are 20 and 17.
            EllipseGeometry outerGeometry = new EllipseGeometry(position, IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2, ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2);
            EllipseGeometry innerGeometry = new EllipseGeometry(position, IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2 - KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG, ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2 - KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG);
            BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ.Add(position);

            // Xor keeps the area covered by exactly one ellipse. When the inner ellipse lies
            // inside the outer, the result is the band between them.
            this.OAMBFJBHEMDIIGIAOEJGFNHGKHJKMGFJJFNF.GeometryCombineMode = GeometryCombineMode.Xor;
            this.OAMBFJBHEMDIIGIAOEJGFNHGKHJKMGFJJFNF.Geometry1 = outerGeometry;
            this.OAMBFJBHEMDIIGIAOEJGFNHGKHJKMGFJJFNF.Geometry2 = innerGeometry;

            // The horizontal dashed line spans ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP/2 to each side
            // of the centre.
            Point startPoint = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y);
            Point endPoint = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X + ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y);
            EOLOBBNLNIKBLGLHDEBIOKDKMBIKILDHBCOE = new DashedLine(startPoint, endPoint);

            // The vertical dashed line spans IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF/2 above and
            // below the centre, and it is stored in a second field so that both lines are kept.
            startPoint = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
            endPoint = new Point(BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].X, BELJIIEFMMDNFBBNKKBJKOKCNIPGNCJGMFPJ[0].Y + IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
            DNDIFGDADPFNPOJNJPPPGGCLNIBDBLCINOMC = new DashedLine(startPoint, endPoint);
        }
        #endregion

        #endregion Priveted Methods
    }
}
