using System.Windows;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using BraveRex.Common;

namespace BraveRex.OldControls
{
    public partial class Profile : IDraw
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawAsCShape()
        {
            // When the runtime check returns true, nothing is drawn for any view.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(456))
            {
                return;
            }

            // Copies the coordinates into a new Point, so later shifts never change
            // InsertionPoint.
            Point basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);

            switch (MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB)
            {
                case Profile.ViewType.Section:
                    {
                        // The top-left corner puts the outline's centre on the insertion point.
                        // For an insertion point of (100, 50), a width of 40 and a height of 20,
                        // the corner is (80, 40).
                        Point start = new Point(basePoint.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2.0, basePoint.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2.0);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP, start);
                        double depth = GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
                        double width = ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP;
                        // A non-positive result is not guarded against here and goes straight to
                        // the figure builder.
                        double innerWidth = width - KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
                        // Subtracts the outer height's deductions twice, once for each end: a
                        // height of 20 with deductions of 3 and 1 gives 20 - 6 - 2 = 12.
                        double innerHeight = IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF - GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG * 2.0 - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI * 2.0;
                        DrawDownwardProfile(ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ, start, depth, width, innerWidth, innerHeight);
                        ((PathFigureCollection)tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK)).Add(ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ);
                        break;
                    }

                case Profile.ViewType.Side:
                    {
                        // One call lays out all three Side figures from the same base point, so it
                        // has to run before any of them is added.
                        BuildChannelOutline(AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG, HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD, EBMHEBGDKLHAFECFCBCAKJCKPODKLONHJLNA, basePoint);
                        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG);
                        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD);
                        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), EBMHEBGDKLHAFECFCBCAKJCKPODKLONHJLNA);
                        break;
                    }

                case Profile.ViewType.Top:
                    {
                        BuildSizedFlatOutline(HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG, basePoint, ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP);
                        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG);
                        break;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawAsJCShape()
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(460))
            {
                return;
            }

            Point basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);

            switch (MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB)
            {
                case Profile.ViewType.Section:
                    {
                        Point leftStart = new Point(basePoint.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2.0, basePoint.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2.0);
                        // The right half starts half the gap to the right of the insertion point,
                        // so the two halves sit symmetrically around it.
                        Point rightStart = new Point(basePoint.X + ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF / 2.0, basePoint.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2.0);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP, leftStart);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ, rightStart);
                        double depth = GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
                        // The outer extent minus the gap, split over two sides: 40 outer and a 10
                        // gap give (40 - 10) / 2 = 15 per side.
                        double sideWidth = (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP - ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF) / 2.0;
                        double innerWidth = sideWidth - KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
                        // This inner height subtracts twice tf and twice ra. The single-figure
                        // Section view uses other fields for the same step.
                        double innerHeight = IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF - tf * 2.0 - ra * 2.0;
                        // Here the left half is built by GOLALJDPKOOAOCNECIFOLAOLBKFOKLICBDJO and
                        // the right half by FLJMIIFGCENGPKOBMDMNMCKHNJGMKHEDLCCH. The routine
                        // further down assigns them the other way round, so swapping the calls
                        // changes which outline each side gets.
                        DrawUpwardProfile(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP, leftStart, depth, sideWidth, innerWidth, innerHeight);
                        DrawDownwardProfile(ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ, rightStart, depth, sideWidth, innerWidth, innerHeight);
                        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP);
                        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ);
                        break;
                    }

                case Profile.ViewType.Side:
                    {
                        BuildChannelOutline(AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG, HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD, EBMHEBGDKLHAFECFCBCAKJCKPODKLONHJLNA, basePoint);
                        ((PathFigureCollection)tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK)).Add(AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG);
                        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), HJNADBAKEADALIMCOEEMKOELGOOFKIEGKKOD);
                        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), EBMHEBGDKLHAFECFCBCAKJCKPODKLONHJLNA);
                        break;
                    }

                case Profile.ViewType.Top:
                    {
                        double sideWidth = (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP - ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF) / 2.0;
                        // The upper figure is centred half a side plus half the gap above the
                        // insertion point. With a side of 15 and a gap of 10, that is 7.5 + 5 =
                        // 12.5 above it, and the lower point is the same distance below.
                        Point upperPoint = new Point(basePoint.X, basePoint.Y - sideWidth / 2.0 - ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF / 2.0);
                        Point lowerPoint = new Point(basePoint.X, basePoint.Y + sideWidth / 2.0 + ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF / 2.0);
                        // The upper and lower figures use different builders. The routine further
                        // down swaps them, which mirrors the Top view.
                        BuildSizedBoxOutline(POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE, upperPoint, sideWidth);
                        BuildSizedFlatOutline(HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG, lowerPoint, sideWidth);
                        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE);
                        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG);
                        break;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawAsCJShape()
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(464))
            {
                return;
            }

            Point basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);

            switch (MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB)
            {
                case Profile.ViewType.Side:
                    {
                        // In this routine the Side view builds and adds only a single figure.
                        BuildBoxOutline(AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG, basePoint);
                        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG);
                        break;
                    }

                case Profile.ViewType.Section:
                    {
                        Point leftStart = new Point(basePoint.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2.0, basePoint.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2.0);
                        Point rightStart = new Point(basePoint.X + ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF / 2.0, basePoint.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2.0);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP, leftStart);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ, rightStart);
                        double depth = GDFLFKAJNKNFCKGMJNFKNKIGJIJPNLCJHNHG - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
                        double sideWidth = (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP - ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF) / 2.0;
                        double innerWidth = sideWidth - KHNJBFGAFPEEDFBPPKNPDPPKEDMCGCCPDPEG - ICJBJPPEKANHLLFEAHKFHMABDLJNNGIFHDMI - LCPKNJLJCOEPPMMOFKDCHMMOPDDJAMDFGCKN;
                        double innerHeight = IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF - tf * 2.0 - ra * 2.0;
                        // The builders are assigned to the halves in the opposite way from the
                        // routine above.
                        DrawDownwardProfile(GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP, leftStart, depth, sideWidth, innerWidth, innerHeight);
                        DrawUpwardProfile(ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ, rightStart, depth, sideWidth, innerWidth, innerHeight);
                        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), GFAFGNHMABMPLFKHEALDHGEBBLCDJFEOOJFP);
                        ue(tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK), ABNMOBDOHOHOCFPAILIKGGNFKCAANEIDMAOJ);
                        break;
                    }

                case Profile.ViewType.Top:
                    {
                        double sideWidth = (ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP - ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF) / 2.0;
                        Point upperPoint = new Point(basePoint.X, basePoint.Y - sideWidth / 2.0 - ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF / 2.0);
                        Point lowerPoint = new Point(basePoint.X, basePoint.Y + sideWidth / 2.0 + ECMNDBLIGGAONMBIMFCPIIKJLGPGHBGPBAJF / 2.0);
                        BuildSizedFlatOutline(POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE, upperPoint, sideWidth);
                        BuildSizedBoxOutline(HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG, lowerPoint, sideWidth);
                        ((PathFigureCollection)tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK)).Add(POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE);
                        ((PathFigureCollection)tj(ECFIHFHFGMFFAMKANFPAFLALJJMLNPALOLLK)).Add(HDIDBDBILHFEMOGNCPNAHHHNGEPNCDNNPDJG);
                        break;
                    }
            }
        }

        /// <summary>
        /// This routine has no runtime check, so it always runs and hands the insertion point to
        /// one of two routines chosen by view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawAsOShape()
        {
            Point basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);

            switch (MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB)
            {
                // Side and Top share one routine; only Section goes to the other.
                case Profile.ViewType.Side:
                case Profile.ViewType.Top:
                    PrepareSide(basePoint);
                    break;

                case Profile.ViewType.Section:
                    BuildRoundOutline(basePoint);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawAsDShape()
        {
            // Unlike the other routines, this one draws only when the check returns true and
            // returns early otherwise.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(468))
            {
                return;
            }

            Point basePoint = new Point(InsertionPoint.X, InsertionPoint.Y);

            switch (MHJFGPNLMIAOLIPHCLAOHCGHNFPJCFLFEJMB)
            {
                case Profile.ViewType.Section:
                    // The same centred top-left corner as the Section drawing, so this output
                    // lines up with the outline.
                    PrepareBox(new Point(basePoint.X - ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP / 2.0, basePoint.Y - IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF / 2.0));
                    break;

                case Profile.ViewType.Side:
                    // In the Side view the Section height is passed as the extent, and in the Top
                    // view the width is passed.
                    PrepareSideFigure(AGPGDIJGEIJNHHGEMBDAGMDJOAOIAKHGPJLG, basePoint, IECOAPEGMPEFOMAOBPGJGEOACPHGGLOMCLJF);
                    break;

                case Profile.ViewType.Top:
                    PrepareSideFigure(POJDPJBHJILBFPIAEIMIKBCHLKCELIBBPDLE, basePoint, ALLAIDIFJGOCNEAMPGJKEBMIFBAAAPMKDCMP);
                    break;
            }
        }
    }
}
