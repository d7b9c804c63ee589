using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace BraveRex.OldControls
{
  public partial class Profile : IDraw
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    void DrawAsHHShape()
    {
      Point basePoint;
      var leftStart = new Point();
      var rightStart = new Point();
      double depth = 0, sideWidth = 0, innerWidth, innerHeight;
      Size outerArc, innerArc;
      ViewType currentView;
      if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(440))
        return;
      // Runs once per pass; any view other than Side leaves at once with basePoint and currentView set for the
      // switch below.
      while (true)
      {
        basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);
        currentView = viewType;
        if (currentView != ViewType.Side)
          break;
        // In Side view the outline is built from two figures around basePoint and added straight to the
        // geometry; the loop only goes round again when the check after them is true.
        DrawChannelProfile(figure1, figure2, figure3, basePoint);
        AddFigure(GetFigures(pathGeometry), figure1);
        if (!AlwaysFalse())
        {
          ((PathFigureCollection)GetFigures(pathGeometry)).Add(figure2);
          AddFigure(GetFigures(pathGeometry), figure3);
          return;
        }
      }
      switch (currentView)
      {
        case ViewType.Section:
          // Places leftStart at the top-left of the outline: half of one width left of the insertion point
          // and half the height above it.
          leftStart = new Point(basePoint.X - this.width / 2, basePoint.Y - this.height / 2);
          // Uses half of the second width for x, so leftStart and rightStart are only mirror images when both
          // widths are equal.
          rightStart = new Point(basePoint.X + edgeOffset / 2, basePoint.Y - this.height / 2);
          SetStartPoint(figure4, leftStart);
          SetStartPoint(figure5, rightStart);
          depth = flangeThickness - toeRadius;
          // Half the difference of the two widths: 120 and 80 give 20.
          sideWidth = (this.width - edgeOffset) / 2;
          break;
        case ViewType.Top:
          sideWidth = (this.width - edgeOffset) / 2;
          // leftStart and rightStart sit above and below the insertion point, each offset by half of sideWidth plus half of
          // the second width.
          leftStart = new Point(basePoint.X, basePoint.Y - sideWidth / 2 - edgeOffset / 2);
          rightStart = new Point(basePoint.X, basePoint.Y + sideWidth / 2 + edgeOffset / 2);
          if (AlwaysTrue())
          {
            DrawFlatProfile(figure6, leftStart, sideWidth);
            DrawFlatProfile(figure7, rightStart, sideWidth);
          }
          // Both Top figures are added whether or not the check above built them, and the method
          // ends here.
          AddFigure(GetFigures(pathGeometry), figure6);
          AddFigure(GetFigures(pathGeometry), figure7);
          return;
        default:
          // Only the call is wanted here; its result is ignored.
          AlwaysTrue();
          if (!AlwaysFalse())
            return;
          break;
      }
      // Recomputes sideWidth from both widths only in Section; in every other view that reaches this line,
      // sideWidth is still its initial 0, so this offset goes negative.
      innerWidth = sideWidth / 2 - webThickness / 2 - rootRadius - toeRadius;
      // Height less twice tf and twice ra: for height 200, tf 10 and ra 12 this gives 200 - 20 -
      // 24 = 156.
      innerHeight = this.height - tf * 2 - ra * 2;
      outerArc = new Size(ra, ra);
      innerArc = new Size(rs, rs);
      // When this check fails, only the one figure is added and leftStart, rightStart and the sizes worked out
      // above go unused.
      if (AlwaysTrue())
      {
        DrawBeamProfile(figure4, leftStart, depth, sideWidth, innerWidth, innerHeight, outerArc, innerArc);
        DrawBeamProfile(figure5, rightStart, depth, sideWidth, innerWidth, innerHeight, outerArc, innerArc);
        AddFigure(GetFigures(pathGeometry), figure4);
        AddFigure(GetFigures(pathGeometry), figure5);
      }
      else
        AddFigure(GetFigures(pathGeometry), figure7);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void DrawAsLShape()
    {
      var basePoint = new Point();
      var start = new Point();
      double flangeDepth = 0, legWidth = 0, innerWidth = 0, innerHeight = 0, webDepth = 0;
      var outerArc = new Size();
      Size innerArc;
      // When this check fails, every size passed on below stays 0 except outerArc, and start stays at the
      // origin.
      if (AlwaysTrue())
      {
        // basePoint only takes the insertion point when this check is false; otherwise it stays at the
        // origin.
        if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(444))
          basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);
        else if (AlwaysTrue())
          return;
        var currentView = viewType;
        if (AlwaysTrue())
        {
          switch (currentView)
          {
            case ViewType.Section:
              start = new Point(basePoint.X - this.width / 2, basePoint.Y - this.height / 2);
              SetStartPoint(figure4, start);
              flangeDepth = flangeThickness - toeRadius;
              break;
            case ViewType.Side:
              UpperPathRender(figure1, figure2, basePoint);
              AddFigure(GetFigures(pathGeometry), figure1);
              AddFigure(GetFigures(pathGeometry), figure2);
              return;
            case ViewType.Top:
              // Top view needs only the insertion point and the first width, so none of the sizes
              // below are worked out for it.
              DrawSingleTopView(figure6, figure7, basePoint, this.width);
              AddFigure(GetFigures(pathGeometry), figure6);
              AddFigure(GetFigures(pathGeometry), figure7);
              return;
            default:
              if (!AlwaysFalse())
                return;
              break;
          }
          legWidth = this.width;
          // Full first width less the three other sizes; this variant measures from one edge
          // instead of halving the width.
          innerWidth = legWidth - webThickness - rootRadius - toeRadius;
          innerHeight = this.height - flangeThickness - rootRadius - toeRadius;
          webDepth = webThickness - toeRadius;
          outerArc = new Size(ra, ra);
        }
      }
      else
        outerArc = new Size(ra, ra);
      innerArc = new Size(rs, rs);
      // start, flangeDepth and the sizes keep their initial zeros on any path that skips the switch, so the
      // figure is then built at the origin.
      RenderPath(figure4, start, outerArc, innerArc, flangeDepth, legWidth, innerWidth, innerHeight, webDepth);
      AddFigure(GetFigures(pathGeometry), figure4);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void DrawAsLLShape()
    {
      double flangeDepth = 0, legWidth, innerWidth, innerHeight, webDepth;
      // When this check is true, at most one figure is added and the outline is never built.
      if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(448))
      {
        if (AlwaysFalse())
          AddFigure(GetFigures(pathGeometry), figure5);
        return;
      }
      var basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);
      // A true result here adds one figure and skips every view.
      if (AlwaysFalse())
      {
        AddFigure(GetFigures(pathGeometry), figure7);
        return;
      }
      switch (viewType)
      {
        case ViewType.Top:
          // Top works from half the difference of the widths alone; the later sizes are only for
          // Section and Side.
          legWidth = (this.width - edgeOffset) / 2;
          DrawDoubleTopView(figure6, figure7, basePoint, legWidth);
          AddFigure(pathGeometry.Figures, figure6);
          AddFigure(GetFigures(pathGeometry), figure7);
          return;
        case ViewType.Side:
          UpperPathRender(figure1, figure2, basePoint);
          if (!AlwaysFalse())
          {
            AddFigure(GetFigures(pathGeometry), figure1);
            AddFigure(GetFigures(pathGeometry), figure2);
            return;
          }
          break;
        case ViewType.Section:
          // flangeDepth stays 0 for Side, so only Section shifts the figure by this difference.
          flangeDepth = flangeThickness - toeRadius;
          break;
        default:
          return;
      }
      legWidth = (this.width - edgeOffset) / 2;
      // Leaves the second size and the two subtracted sizes on each side of legWidth; it goes negative
      // when they are wider than legWidth.
      innerWidth = legWidth - webThickness - rootRadius - toeRadius;
      innerHeight = this.height - flangeThickness - rootRadius - toeRadius;
      webDepth = webThickness - toeRadius;
      DrawDoubleAngleSection(figure4, figure5, basePoint, flangeDepth, legWidth, innerWidth, innerHeight, webDepth);
      AddFigure(GetFigures(pathGeometry), figure4);
      AddFigure(GetFigures(pathGeometry), figure5);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void DrawAsTShape()
    {
      double flangeDepth = 0, legWidth = 0, innerWidth = 0, innerHeight = 0, webDepth = 0;
      var outerArc = new Size();
      Size innerArc;
      if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(452))
        return;
      var basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);
      switch (viewType)
      {
        case ViewType.Section:
          var start = new Point(basePoint.X - this.width / 2, basePoint.Y - this.height / 2);
          SetStartPoint(figure4, start);
          // Only the call is wanted here; its result is ignored.
          AlwaysTrue();
          // When this check is true, flangeDepth, legWidth, innerWidth, innerHeight and webDepth stay 0 and outerArc stays empty, yet the figure is
          // still built with innerArc.
          if (!AlwaysFalse())
          {
            flangeDepth = flangeThickness - toeRadius;
            legWidth = this.width;
            innerWidth = legWidth / 2 - webThickness / 2 - rootRadius - toeRadius;
            innerHeight = this.height - flangeThickness - rootRadius - toeRadius;
            // Subtracts twice the last size here, where the other methods subtract it once.
            webDepth = webThickness - toeRadius * 2;
            outerArc = new Size(rootRadius, rootRadius);
          }
          // Unlike the other methods, the corner size comes from a profile dimension instead of
          // rs.
          innerArc = new Size(toeRadius, toeRadius);
          RenderPath(figure4, start, outerArc, innerArc, flangeDepth, legWidth, innerWidth, innerHeight, webDepth);
          break;
        case ViewType.Side:
          UpperPathRender(figure1, figure2, basePoint);
          AddFigure(GetFigures(pathGeometry), figure1);
          AddFigure(GetFigures(pathGeometry), figure2);
          return;
        case ViewType.Top:
          // A true check adds the Top figure and returns; otherwise the shared figure is added
          // below without being built in this call.
          FinalendRender(figure6, basePoint);
          if (AlwaysTrue())
          {
            AddFigure(pathGeometry.Figures, figure6);
            AlwaysFalse();
            return;
          }
          break;
        default:
          return;
      }
      ((PathFigureCollection)GetFigures(pathGeometry)).Add(figure4);
    }
  }
}
