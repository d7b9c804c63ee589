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
        w = MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB;
        if (w != ViewType.Side)
          break;
        // In Side view the outline is built from two figures around b and added straight to the
        // geometry; the loop only goes round again when the check after them is true.
        DrawChannelProfile(AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG, HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD, EBMHEBGDKLHAFECFCBCAKJCKPODKLONHJLNA, b);
        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG);
        if (!HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
        {
          ((PathFigureCollection)tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK)).Add(HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD);
          ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), EBMHEBGDKLHAFECFCBCAKJCKPODKLONHJLNA);
          return;
        }
      }
      switch (w)
      {
        case ViewType.Section:
          // Places c at the top-left of the outline: half of one width left of the insertion point
          // and half the height above it.
          c = new Point(b.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2, b.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
          // Uses half of the second width for x, so c and d are only mirror images when both
          // widths are equal.
          d = new Point(b.X + ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF / 2, b.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
          AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP, c);
          AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ, d);
          e = GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
          // Half the difference of the two widths: 120 and 80 give 20.
          h = (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP - ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF) / 2;
          break;
        case ViewType.Top:
          h = (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP - ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF) / 2;
          // c and d sit above and below the insertion point, each offset by half of h plus half of
          // the second width.
          c = new Point(b.X, b.Y - h / 2 - ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF / 2);
          d = new Point(b.X, b.Y + h / 2 + ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF / 2);
          if (DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
          {
            DrawFlatProfile(POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE, c, h);
            DrawFlatProfile(HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG, d, h);
          }
          // Both Top figures are added whether or not the check above built them, and the method
          // ends here.
          ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE);
          ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG);
          return;
        default:
          // Only the call is wanted here; its result is ignored.
          DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM();
          if (!HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
            return;
          break;
      }
      // Recomputes h from both widths only in Section; in every other view that reaches this line,
      // h is still its initial 0, so this offset goes negative.
      i = h / 2 - KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG / 2 - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
      // Height less twice tf and twice ra: for height 200, tf 10 and ra 12 this gives 200 - 20 -
      // 24 = 156.
      n = IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF - tf * 2 - ra * 2;
      p = new Size(ra, ra);
      r = new Size(rs, rs);
      // When this check fails, only the one figure is added and c, d and the sizes worked out
      // above go unused.
      if (DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
      {
        DrawBeamProfile(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP, c, e, h, i, n, p, r);
        DrawBeamProfile(ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ, d, e, h, i, n, p, r);
        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP);
        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ);
      }
      else
        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG);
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
      if (DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
      {
        // b only takes the insertion point when this check is false; otherwise it stays at the
        // origin.
        if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(444))
          b = new Point(InsertionPoint.X, InsertionPoint.Y);
        else if (DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
          return;
        var w = MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB;
        if (DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
        {
          switch (w)
          {
            case ViewType.Section:
              c = new Point(b.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2, b.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
              AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP, c);
              d = GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
              break;
            case ViewType.Side:
              UpperPathRender(AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG, HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD, b);
              ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG);
              ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD);
              return;
            case ViewType.Top:
              // Top view needs only the insertion point and the first width, so none of the sizes
              // below are worked out for it.
              DrawSingleTopView(POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE, HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG, b, ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP);
              ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE);
              ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG);
              return;
            default:
              if (!HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
                return;
              break;
          }
          e = ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP;
          // Full first width less the three other sizes; this variant measures from one edge
          // instead of halving the width.
          h = e - KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
          i = IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF - GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
          n = KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
          p = new Size(ra, ra);
        }
      }
      else
        p = new Size(ra, ra);
      r = new Size(rs, rs);
      // c, d and the sizes keep their initial zeros on any path that skips the switch, so the
      // figure is then built at the origin.
      RenderPath(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP, c, p, r, d, e, h, i, n);
      ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void DrawAsLLShape()
    {
      double c = 0, d, e, h, i;
      // When this check is true, at most one figure is added and the outline is never built.
      if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(448))
      {
        if (HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
          ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ);
        return;
      }
      var b = new Point(InsertionPoint.X, InsertionPoint.Y);
      // A true result here adds one figure and skips every view.
      if (HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
      {
        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG);
        return;
      }
      switch (MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB)
      {
        case ViewType.Top:
          // Top works from half the difference of the widths alone; the later sizes are only for
          // Section and Side.
          d = (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP - ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF) / 2;
          DrawDoubleTopView(POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE, HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG, b, d);
          ue(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK.Figures, POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE);
          ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG);
          return;
        case ViewType.Side:
          UpperPathRender(AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG, HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD, b);
          if (!HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
          {
            ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG);
            ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD);
            return;
          }
          break;
        case ViewType.Section:
          // c stays 0 for Side, so only Section shifts the figure by this difference.
          c = GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
          break;
        default:
          return;
      }
      d = (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP - ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF) / 2;
      // Leaves the second size and the two subtracted sizes on each side of d; it goes negative
      // when they are wider than d.
      e = d - KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
      h = IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF - GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
      i = KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
      DrawDoubleAngleSection(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP, ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ, b, c, d, e, h, i);
      ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP);
      ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ);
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
      var w = MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB;
      switch (w)
      {
        case ViewType.Section:
          var c = new Point(b.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2, b.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2);
          AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP, c);
          // Only the call is wanted here; its result is ignored.
          DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM();
          // When this check is true, d, e, h, i and n stay 0 and p stays empty, yet the figure is
          // still built with r.
          if (!HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
          {
            d = GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
            e = ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP;
            h = e / 2 - KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG / 2 - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
            i = IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF - GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
            // Subtracts twice the last size here, where the other methods subtract it once.
            n = KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN * 2;
            p = new Size(ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI, ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI);
          }
          // Unlike the other methods, the corner size comes from a profile dimension instead of
          // rs.
          r = new Size(LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN, LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN);
          RenderPath(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP, c, p, r, d, e, h, i, n);
          break;
        case ViewType.Side:
          UpperPathRender(AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG, HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD, b);
          ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG);
          ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD);
          return;
        case ViewType.Top:
          // A true check adds the Top figure and returns; otherwise the shared figure is added
          // below without being built in this call.
          FinalendRender(POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE, b);
          if (DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
          {
            ue(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK.Figures, POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE);
            HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL();
            return;
          }
          break;
        default:
          return;
      }
      ((PathFigureCollection)tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK)).Add(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP);
    }
  }
}
