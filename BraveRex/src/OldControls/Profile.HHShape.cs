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
      Point b;
      var c = new Point();
      var d = new Point();
      double e = 0, h = 0, i, n;
      Size p, r;
      ViewType w;
      if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(440))
        return;
      // Runs once per pass; any view other than Side leaves at once with b and w set for the
      // switch below.
      while (true)
      {
        b = new Point(InsertionPoint.X, InsertionPoint.Y);
        w = viewType;
        if (w != ViewType.Side)
          break;
        // In Side view the outline is built from two figures around b and added straight to the
        // geometry; the loop only goes round again when the check after them is true.
        DrawChannelProfile(figure1, figure2, figure3, b);
        AddFigure(GetFigures(pathGeometry), figure1);
        if (!AlwaysFalse())
        {
          ((PathFigureCollection)GetFigures(pathGeometry)).Add(figure2);
          AddFigure(GetFigures(pathGeometry), figure3);
          return;
        }
      }
      switch (w)
      {
        case ViewType.Section:
          // Places c at the top-left of the outline: half of one width left of the insertion point
          // and half the height above it.
          c = new Point(b.X - this.width / 2, b.Y - this.height / 2);
          // Uses half of the second width for x, so c and d are only mirror images when both
          // widths are equal.
          d = new Point(b.X + edgeOffset / 2, b.Y - this.height / 2);
          SetStartPoint(figure4, c);
          SetStartPoint(figure5, d);
          e = flangeThickness - toeRadius;
          // Half the difference of the two widths: 120 and 80 give 20.
          h = (this.width - edgeOffset) / 2;
          break;
        case ViewType.Top:
          h = (this.width - edgeOffset) / 2;
          // c and d sit above and below the insertion point, each offset by half of h plus half of
          // the second width.
          c = new Point(b.X, b.Y - h / 2 - edgeOffset / 2);
          d = new Point(b.X, b.Y + h / 2 + edgeOffset / 2);
          if (AlwaysTrue())
          {
            DrawFlatProfile(figure6, c, h);
            DrawFlatProfile(figure7, d, h);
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
      // Recomputes h from both widths only in Section; in every other view that reaches this line,
      // h is still its initial 0, so this offset goes negative.
      i = h / 2 - webThickness / 2 - rootRadius - toeRadius;
      // Height less twice tf and twice ra: for height 200, tf 10 and ra 12 this gives 200 - 20 -
      // 24 = 156.
      n = this.height - tf * 2 - ra * 2;
      p = new Size(ra, ra);
      r = new Size(rs, rs);
      // When this check fails, only the one figure is added and c, d and the sizes worked out
      // above go unused.
      if (AlwaysTrue())
      {
        DrawBeamProfile(figure4, c, e, h, i, n, p, r);
        DrawBeamProfile(figure5, d, e, h, i, n, p, r);
        AddFigure(GetFigures(pathGeometry), figure4);
        AddFigure(GetFigures(pathGeometry), figure5);
      }
      else
        AddFigure(GetFigures(pathGeometry), figure7);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void DrawAsLShape()
    {
      var b = new Point();
      var c = new Point();
      double d = 0, e = 0, h = 0, i = 0, n = 0;
      var p = new Size();
      Size r;
      // When this check fails, every size passed on below stays 0 except p, and c stays at the
      // origin.
      if (AlwaysTrue())
      {
        // b only takes the insertion point when this check is false; otherwise it stays at the
        // origin.
        if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(444))
          b = new Point(InsertionPoint.X, InsertionPoint.Y);
        else if (AlwaysTrue())
          return;
        var w = viewType;
        if (AlwaysTrue())
        {
          switch (w)
          {
            case ViewType.Section:
              c = new Point(b.X - this.width / 2, b.Y - this.height / 2);
              SetStartPoint(figure4, c);
              d = flangeThickness - toeRadius;
              break;
            case ViewType.Side:
              UpperPathRender(figure1, figure2, b);
              AddFigure(GetFigures(pathGeometry), figure1);
              AddFigure(GetFigures(pathGeometry), figure2);
              return;
            case ViewType.Top:
              // Top view needs only the insertion point and the first width, so none of the sizes
              // below are worked out for it.
              DrawSingleTopView(figure6, figure7, b, this.width);
              AddFigure(GetFigures(pathGeometry), figure6);
              AddFigure(GetFigures(pathGeometry), figure7);
              return;
            default:
              if (!AlwaysFalse())
                return;
              break;
          }
          e = this.width;
          // Full first width less the three other sizes; this variant measures from one edge
          // instead of halving the width.
          h = e - webThickness - rootRadius - toeRadius;
          i = this.height - flangeThickness - rootRadius - toeRadius;
          n = webThickness - toeRadius;
          p = new Size(ra, ra);
        }
      }
      else
        p = new Size(ra, ra);
      r = new Size(rs, rs);
      // c, d and the sizes keep their initial zeros on any path that skips the switch, so the
      // figure is then built at the origin.
      RenderPath(figure4, c, p, r, d, e, h, i, n);
      AddFigure(GetFigures(pathGeometry), figure4);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void DrawAsLLShape()
    {
      double c = 0, d, e, h, i;
      // When this check is true, at most one figure is added and the outline is never built.
      if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(448))
      {
        if (AlwaysFalse())
          AddFigure(GetFigures(pathGeometry), figure5);
        return;
      }
      var b = new Point(InsertionPoint.X, InsertionPoint.Y);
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
          d = (this.width - edgeOffset) / 2;
          DrawDoubleTopView(figure6, figure7, b, d);
          AddFigure(pathGeometry.Figures, figure6);
          AddFigure(GetFigures(pathGeometry), figure7);
          return;
        case ViewType.Side:
          UpperPathRender(figure1, figure2, b);
          if (!AlwaysFalse())
          {
            AddFigure(GetFigures(pathGeometry), figure1);
            AddFigure(GetFigures(pathGeometry), figure2);
            return;
          }
          break;
        case ViewType.Section:
          // c stays 0 for Side, so only Section shifts the figure by this difference.
          c = flangeThickness - toeRadius;
          break;
        default:
          return;
      }
      d = (this.width - edgeOffset) / 2;
      // Leaves the second size and the two subtracted sizes on each side of d; it goes negative
      // when they are wider than d.
      e = d - webThickness - rootRadius - toeRadius;
      h = this.height - flangeThickness - rootRadius - toeRadius;
      i = webThickness - toeRadius;
      DrawDoubleAngleSection(figure4, figure5, b, c, d, e, h, i);
      AddFigure(GetFigures(pathGeometry), figure4);
      AddFigure(GetFigures(pathGeometry), figure5);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void DrawAsTShape()
    {
      double d = 0, e = 0, h = 0, i = 0, n = 0;
      var p = new Size();
      Size r;
      if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(452))
        return;
      var b = new Point(InsertionPoint.X, InsertionPoint.Y);
      var w = viewType;
      switch (w)
      {
        case ViewType.Section:
          var c = new Point(b.X - this.width / 2, b.Y - this.height / 2);
          SetStartPoint(figure4, c);
          // Only the call is wanted here; its result is ignored.
          AlwaysTrue();
          // When this check is true, d, e, h, i and n stay 0 and p stays empty, yet the figure is
          // still built with r.
          if (!AlwaysFalse())
          {
            d = flangeThickness - toeRadius;
            e = this.width;
            h = e / 2 - webThickness / 2 - rootRadius - toeRadius;
            i = this.height - flangeThickness - rootRadius - toeRadius;
            // Subtracts twice the last size here, where the other methods subtract it once.
            n = webThickness - toeRadius * 2;
            p = new Size(rootRadius, rootRadius);
          }
          // Unlike the other methods, the corner size comes from a profile dimension instead of
          // rs.
          r = new Size(toeRadius, toeRadius);
          RenderPath(figure4, c, p, r, d, e, h, i, n);
          break;
        case ViewType.Side:
          UpperPathRender(figure1, figure2, b);
          AddFigure(GetFigures(pathGeometry), figure1);
          AddFigure(GetFigures(pathGeometry), figure2);
          return;
        case ViewType.Top:
          // A true check adds the Top figure and returns; otherwise the shared figure is added
          // below without being built in this call.
          FinalendRender(figure6, b);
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
