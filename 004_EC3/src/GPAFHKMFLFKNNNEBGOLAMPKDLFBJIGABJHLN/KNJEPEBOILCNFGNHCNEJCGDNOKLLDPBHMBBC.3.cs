using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EC3.Draw;
using Profile = BraveRex.OldControls.Profile;

namespace GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN 
{ 
  internal partial class KNJEPEBOILCNFGNHCNEJCGDNOKLLDPBHMBBC 
  { 
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LACPKPCHLCCMBHEEMODHKLEMBEAENHBHCEHG(Canvas canvas, SolidColorBrush brush, double offsetX, double offsetY) 
    { 
      // When this check on 1692 fails, nothing is drawn and no fields are updated.
      if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1692))
        return;

      // Each size is multiplied by DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH, so every later offset
      // mixes these canvas-unit values with fixed pixel margins such as 40, 70 and 80.
      double mainHeight = ijx(ijw(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
      double mainWidth = ijz(ijw(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
      double mainWeb = ikt(ijw(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
      double mainFlange = ilg(ijw(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
      double secondHeight = ijx(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
      double secondWidth = ijz(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
      double secondWeb = ikt(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
      double secondFlange = ilg(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
      double angleHeight = ((EC3.Data.ProfileData)ikb(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Height * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
      double angleWidth = ijz(ikb(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
      double angleWeb = ikt(ikb(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
      double angleFlange = ilg(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.ClipAngle) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
      double rotation = 0;
      double verticalOffset = 0;
      double lowerOffset = 0;
      double horizontalOffset = 0;

      // The main beam sits left of the anchor by half the secondary width plus 80. For example, a
      // secondary width of 200 puts it 180 to the left.
      Point mainOrigin = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X + offsetX - secondWidth / 2 - 80, BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.Y + offsetY);
      // This aligns the top of the secondary beam with the top of the main beam. With a main
      // height of 400 and a secondary height of 300, the centre ends up 200 - 150 = 50 above
      // mainOrigin.Y.
      Point secondOrigin = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X + offsetX, mainOrigin.Y - mainHeight / 2 + secondHeight / 2);
      // Both angle anchors start on the secondary web faces, level with the main beam's top edge.
      // Each is then lowered by its own gap, ilk on the left and Du on the right.
      Point leftPoint = new Point(secondOrigin.X - secondWeb / 2, mainOrigin.Y - mainHeight / 2);
      Point rightPoint = new Point(secondOrigin.X + secondWeb / 2, mainOrigin.Y - mainHeight / 2);
      leftPoint.Y += ilk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
      rightPoint.Y += BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Du * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;

      EC3.Data.LongLeg longLeg = ikp(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA);
      // The default branch repeats ToSecond, so any other LongLeg value is drawn like ToSecond.
      // ToMain fills lowerOffset, which moves the left point. The other cases fill verticalOffset,
      // which moves the right point. The rotation sign flips to match.
      switch (longLeg)
      {
        case EC3.Data.LongLeg.ToMain:
          horizontalOffset += AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(angleWidth, angleHeight) / 2;
          lowerOffset = ikk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
          rotation = 90;
          break;
        case EC3.Data.LongLeg.ToSecond:
          horizontalOffset += ima(angleWidth, angleHeight) / 2;
          verticalOffset = ikk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
          rotation = -90;
          break;
        default:
          horizontalOffset += ima(angleWidth, angleHeight) / 2;
          verticalOffset = ikk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
          rotation = -90;
          break;
      }
      // The offsets are applied only after the switch. horizontalOffset pushes the two points
      // outward by the same amount, keeping the angles symmetric about the web.
      leftPoint.Y += lowerOffset;
      leftPoint.X -= horizontalOffset;
      rightPoint.Y += verticalOffset;
      rightPoint.X += horizontalOffset;

      // In the stiffener layout the label anchor moves 40 to the left. All other types use the
      // anchor unchanged.
      if (BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.ToClipAngelPlate != EC3.Data.ClipAngelPlateType.ToStiffener)
        GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X, BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.Y);
      else
        GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X - 40, BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.Y);

      // The label sits half the main beam height plus 40 above the anchor, which places it just
      // over the main profile.
      BraveRex.OldControls.Marks mainLabel = new BraveRex.OldControls.Marks(new Point(GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH.X, GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH.Y - ijx(ijw(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2 - 40), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14934));
      inq(mainLabel, canvas);

      // With no section selected the main profile is skipped, but the label above is still drawn.
      if (((BraveRex.Data.Selector<BraveRex.Data.Section>)ilo(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected != null)
      {
        BNPKNACIGLLFOPGFDMHJMJJLLIGLMBBLFNGF = new Profile(mainOrigin, ((BraveRex.Data.Selector<BraveRex.Data.Section>)ilo(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected.Type, mainHeight, mainWidth, mainWeb, mainFlange);
        // 160 is twice the 80 margin used for mainOrigin, so the side view extends by the same
        // amount on both sides of the secondary width.
        imm(BNPKNACIGLLFOPGFDMHJMJJLLIGLMBBLFNGF, secondWidth + 160);
        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(BNPKNACIGLLFOPGFDMHJMJJLLIGLMBBLFNGF, Profile.ViewType.Side);
        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(BNPKNACIGLLFOPGFDMHJMJJLLIGLMBBLFNGF, Profile.Direction.Right);
        inv(BNPKNACIGLLFOPGFDMHJMJJLLIGLMBBLFNGF, brush);
        iml(BNPKNACIGLLFOPGFDMHJMJJLLIGLMBBLFNGF, EHPMEBKEDBLJGEOLCPEDMGGHMCIPLEHOOGGL);
        iml(BNPKNACIGLLFOPGFDMHJMJJLLIGLMBBLFNGF, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
        ioe(BNPKNACIGLLFOPGFDMHJMJJLLIGLMBBLFNGF, true);
        inx(BNPKNACIGLLFOPGFDMHJMJJLLIGLMBBLFNGF, canvas);
      }

      if (ika(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) == EC3.Data.ClipAngelPlateType.ToStiffener)
      {
        // The stiffener is centred on the secondary height less its own iki size. It is lowered by
        // the main flange thickness and moved right by half its ild size, off the right web face.
        GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH = new Point(secondOrigin.X + secondWeb / 2, secondOrigin.Y - (secondHeight - iki(ikh(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH) / 2);
        GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH.Y += mainFlange;
        GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH.X += ild(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Stiffener) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2;
        EHLHGBLDIJPOPFBNILKAPKAPCLJFPBLCICFN = new Plate(GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH, iki(ikh(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH, ikg(ikh(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH, ild(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Stiffener) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH, Plate.PlateType.Rectangle);
        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(EHLHGBLDIJPOPFBNILKAPKAPCLJFPBLCICFN, Plate.ViewType.Left);
        iny(EHLHGBLDIJPOPFBNILKAPKAPCLJFPBLCICFN, brush);
        iod(EHLHGBLDIJPOPFBNILKAPKAPCLJFPBLCICFN, false);
        imo(EHLHGBLDIJPOPFBNILKAPKAPCLJFPBLCICFN, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
        inz(EHLHGBLDIJPOPFBNILKAPKAPCLJFPBLCICFN, canvas);
      }

      if (((BraveRex.Data.Selector<BraveRex.Data.Section>)ilp(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected != null)
      {
        // The type here comes from Beam2Section through ilq, while the null check above is made on
        // ilp.
        OLJNEGFCIFJOFOAICHAODIGLHDIJBGEAGMHG = new Profile(secondOrigin, ilq(((BraveRex.Data.Selector<BraveRex.Data.Section>)BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Beam2Section).Selected), secondHeight, secondWidth, secondWeb, secondFlange);
        imm(OLJNEGFCIFJOFOAICHAODIGLHDIJBGEAGMHG, mainWidth / 2 + 50);
        OLJNEGFCIFJOFOAICHAODIGLHDIJBGEAGMHG.StrokeColor = brush;
        iml(OLJNEGFCIFJOFOAICHAODIGLHDIJBGEAGMHG, EHPMEBKEDBLJGEOLCPEDMGGHMCIPLEHOOGGL);
        iml(OLJNEGFCIFJOFOAICHAODIGLHDIJBGEAGMHG, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
        inw(OLJNEGFCIFJOFOAICHAODIGLHDIJBGEAGMHG, imx());
        inx(OLJNEGFCIFJOFOAICHAODIGLHDIJBGEAGMHG, canvas);
      }

      EC3.Data.ClipAngelPlateType plateType = ika(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA);
      switch (plateType)
      {
        case EC3.Data.ClipAngelPlateType.ToClipAngel:
          // Both angles depend on this selection. The outline points below are rebuilt even when
          // it is null.
          if (((BraveRex.Data.Selector<BraveRex.Data.Section>)ilt(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected != null)
          {
            KAIMJMCCNCPNLCGOBMFGJHMBCKPDMGDHCGEB = new Profile(rightPoint, ((BraveRex.Data.Selector<BraveRex.Data.Section>)ilt(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected.Type, angleHeight, angleWidth, angleWeb, angleFlange);
            imm(KAIMJMCCNCPNLCGOBMFGJHMBCKPDMGDHCGEB, ikk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH);
            inv(KAIMJMCCNCPNLCGOBMFGJHMBCKPDMGDHCGEB, brush);
            iml(KAIMJMCCNCPNLCGOBMFGJHMBCKPDMGDHCGEB, EHPMEBKEDBLJGEOLCPEDMGGHMCIPLEHOOGGL);
            IOGHKCGKFAKEIEBDIMFKHFJKOIMLDALEMHHI = new Profile(leftPoint, ilq(((BraveRex.Data.Selector<BraveRex.Data.Section>)ilt(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Selected), angleHeight, angleWidth, angleWeb, angleFlange);
            imm(IOGHKCGKFAKEIEBDIMFKHFJKOIMLDALEMHHI, ikk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH);
            inv(IOGHKCGKFAKEIEBDIMFKHFJKOIMLDALEMHHI, brush);
            iml(IOGHKCGKFAKEIEBDIMFKHFJKOIMLDALEMHHI, EHPMEBKEDBLJGEOLCPEDMGGHMCIPLEHOOGGL);
            // The angles show their top view unless the long leg is on the main beam, in which
            // case both show their side view.
            if (ikp(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) != EC3.Data.LongLeg.ToMain)
            {
              KAIMJMCCNCPNLCGOBMFGJHMBCKPDMGDHCGEB.View = Profile.ViewType.Top;
              AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(IOGHKCGKFAKEIEBDIMFKHFJKOIMLDALEMHHI, Profile.ViewType.Top);
            }
            else
            {
              AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(KAIMJMCCNCPNLCGOBMFGJHMBCKPDMGDHCGEB, Profile.ViewType.Side);
              AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(IOGHKCGKFAKEIEBDIMFKHFJKOIMLDALEMHHI, Profile.ViewType.Side);
            }
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(KAIMJMCCNCPNLCGOBMFGJHMBCKPDMGDHCGEB, Profile.Direction.Right);
            imn(KAIMJMCCNCPNLCGOBMFGJHMBCKPDMGDHCGEB, rotation);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(IOGHKCGKFAKEIEBDIMFKHFJKOIMLDALEMHHI, Profile.Direction.Right);
            // The left angle turns by the opposite angle to the right one, so the pair are mirror
            // images.
            imn(IOGHKCGKFAKEIEBDIMFKHFJKOIMLDALEMHHI, rotation * -1);
            iml(KAIMJMCCNCPNLCGOBMFGJHMBCKPDMGDHCGEB, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(KAIMJMCCNCPNLCGOBMFGJHMBCKPDMGDHCGEB, false);
            // Only the right angle depends on iky. The left angle is always drawn once this block
            // is reached.
            if (iky(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))
              inx(KAIMJMCCNCPNLCGOBMFGJHMBCKPDMGDHCGEB, canvas);
            iml(IOGHKCGKFAKEIEBDIMFKHFJKOIMLDALEMHHI, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(IOGHKCGKFAKEIEBDIMFKHFJKOIMLDALEMHHI, false);
            inx(IOGHKCGKFAKEIEBDIMFKHFJKOIMLDALEMHHI, canvas);
          }

          // The outline corners start from the angle anchors and are moved back inward by half the
          // leg size, undoing the outward shift made earlier.
          Point rightOutline = new Point(rightPoint.X, rightPoint.Y);
          Point leftOutline = new Point(leftPoint.X, leftPoint.Y);
          EC3.Data.LongLeg outlineLeg = ikp(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA);
          switch (outlineLeg)
          {
            // This branch sets lowerOffset, which the ToSecond case left at 0 above. Without it
            // the left outline would have no height.
            case EC3.Data.LongLeg.ToSecond:
              rightOutline.X -= Math.Min(angleWidth, angleHeight) / 2;
              leftOutline.X += Math.Min(angleWidth, angleHeight) / 2;
              lowerOffset = ikk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
              rightOutline.Y -= verticalOffset;
              break;
            // In the same way, verticalOffset is set here because the ToMain case above left it at
            // 0.
            case EC3.Data.LongLeg.ToMain:
              rightOutline.X -= AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(angleWidth, angleHeight) / 2;
              leftOutline.X += AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(angleWidth, angleHeight) / 2;
              verticalOffset = ikk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
              leftOutline.Y -= lowerOffset;
              break;
            default:
              rightOutline.X -= ima(angleWidth, angleHeight) / 2;
              rightOutline.Y -= verticalOffset;
              leftOutline.X += ima(angleWidth, angleHeight) / 2;
              leftOutline.Y -= lowerOffset;
              break;
          }

          // Both point lists are emptied first, so redrawing does not add corners to those left
          // over from the previous pass.
          ilu(BJBAPGFCDFDCGILDBDJIIINEINLLCHGGIMMI);
          ilu(CDBNJOKBMBCPIEFPDHBOJONLJBNGLBCPHFMH);
          // Each list gets four corners traced in order around a rectangle that is 2 *
          // horizontalOffset wide. The rectangle's height is verticalOffset on the right and
          // lowerOffset on the left.
          BJBAPGFCDFDCGILDBDJIIINEINLLCHGGIMMI.Add(new Point(rightOutline.X, rightOutline.Y));
          rightOutline.X += horizontalOffset * 2;
          BJBAPGFCDFDCGILDBDJIIINEINLLCHGGIMMI.Add(new Point(rightOutline.X, rightOutline.Y));
          rightOutline.Y += verticalOffset;
          BJBAPGFCDFDCGILDBDJIIINEINLLCHGGIMMI.Add(new Point(rightOutline.X, rightOutline.Y));
          rightOutline.X -= horizontalOffset * 2;
          BJBAPGFCDFDCGILDBDJIIINEINLLCHGGIMMI.Add(new Point(rightOutline.X, rightOutline.Y));
          CDBNJOKBMBCPIEFPDHBOJONLJBNGLBCPHFMH.Add(new Point(leftOutline.X, leftOutline.Y));
          leftOutline.X -= horizontalOffset * 2;
          CDBNJOKBMBCPIEFPDHBOJONLJBNGLBCPHFMH.Add(new Point(leftOutline.X, leftOutline.Y));
          leftOutline.Y += lowerOffset;
          CDBNJOKBMBCPIEFPDHBOJONLJBNGLBCPHFMH.Add(new Point(leftOutline.X, leftOutline.Y));
          leftOutline.X += horizontalOffset * 2;
          CDBNJOKBMBCPIEFPDHBOJONLJBNGLBCPHFMH.Add(new Point(leftOutline.X, leftOutline.Y));
          break;

        case EC3.Data.ClipAngelPlateType.ToPlate:
          // The first plate sits on the left web face, moved out by half its ild size and lowered
          // by the ilk gap. The matching plate on the right face is added only when iky is true.
          GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH = new Point(secondOrigin.X - secondWeb / 2, secondOrigin.Y - (secondHeight - iki(ikf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH) / 2);
          GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH.Y += ilk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
          GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH.X -= ild(ikf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2;
          JMMJKOBFAJOEHLLGCNADLHCEJEFJKKKKCPII = new Plate(GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH, iki(ikf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH, ikg(ikf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH, ild(ikf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH, Plate.PlateType.Rectangle);
          AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(JMMJKOBFAJOEHLLGCNADLHCEJEFJKKKKCPII, Plate.ViewType.Left);
          iny(JMMJKOBFAJOEHLLGCNADLHCEJEFJKKKKCPII, brush);
          iod(JMMJKOBFAJOEHLLGCNADLHCEJEFJKKKKCPII, false);
          JMMJKOBFAJOEHLLGCNADLHCEJEFJKKKKCPII.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
          inz(JMMJKOBFAJOEHLLGCNADLHCEJEFJKKKKCPII, canvas);
          if (iky(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))
          {
            GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH = new Point(secondOrigin.X + secondWeb / 2, secondOrigin.Y - (secondHeight - iki(ikf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH) / 2);
            GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH.Y += ilk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH;
            GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH.X += ((EC3.Data.PlateData)ikf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Thickness * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2;
            CKNNFOOGGNOBNAFODMKBIIBNODGPOAKNMBCO = new Plate(GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH, iki(ikf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH, ikg(ikf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH, ild(ikf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH, Plate.PlateType.Rectangle);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(CKNNFOOGGNOBNAFODMKBIIBNODGPOAKNMBCO, Plate.ViewType.Left);
            iny(CKNNFOOGGNOBNAFODMKBIIBNODGPOAKNMBCO, brush);
            iod(CKNNFOOGGNOBNAFODMKBIIBNODGPOAKNMBCO, false);
            imo(CKNNFOOGGNOBNAFODMKBIIBNODGPOAKNMBCO, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            inz(CKNNFOOGGNOBNAFODMKBIIBNODGPOAKNMBCO, canvas);
          }
          break;
      }

      // This dimension runs 70 beyond the right edge of the secondary beam. It spans from the
      // inside face of the top flange, which is half of (height - 2 * flange), up to 40 above the
      // beam top.
      Point dimStart = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X + secondWidth / 2 + 70, secondOrigin.Y - (ijx(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) - 2 * ((EC3.Data.ProfileData)ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).FlangeThickness) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2);
      Point dimEnd = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X + secondWidth / 2 + 70, secondOrigin.Y - ijx(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2 - 40);
      // This label is tied to cmbSectionMainBeam, although the dimension measures the secondary
      // beam.
      BraveRex.OldControls.Marks secondDimension = new BraveRex.OldControls.Marks(dimStart, dimEnd, (string)ini());
      inp(secondDimension, EC3.App.BBClipGeometryPage.cmbSectionMainBeam);
      inq(secondDimension, canvas);

      double dimOffset;
      string dimText;
      EC3.Data.ClipAngelPlateType dimPlateType = ika(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA);
      switch (dimPlateType)
      {
        case EC3.Data.ClipAngelPlateType.ToPlate:
          dimOffset = ((EC3.Data.PlateData)ikf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).Thickness;
          dimText = (string)ink();
          // The dimension is set left of the web by 0.8 of the plate thickness after scaling. It
          // starts at the flange inside face, lowered by the ilk gap.
          dimStart = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X - dimOffset * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH * 0.8 - ikt(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2, secondOrigin.Y - (ijx(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) - 2 * ilg(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2 + ilk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH);
          // The end point's X differs from the start by 1, so the two ends are never at exactly
          // the same X.
          dimEnd = new Point(dimStart.X - 1, secondOrigin.Y - ijx(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2 - 40);
          break;
        case EC3.Data.ClipAngelPlateType.ToClipAngel:
          // The clip angle's ijx value is used unless the long leg goes to the secondary beam, in
          // which case the ijz value of ikb is used.
          if (BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.LongLegTo != EC3.Data.LongLeg.ToSecond)
            dimOffset = ijx(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.ClipAngle);
          else
            dimOffset = ijz(ikb(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA));
          dimText = (string)inj();
          dimStart = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X - dimOffset * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH * 0.8 - ikt(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2, secondOrigin.Y - (ijx(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) - 2 * ilg(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2 + ilk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH);
          dimEnd = new Point(dimStart.X - 1, secondOrigin.Y - ijx(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.BeamSecond) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2 - 40);
          break;
        // The remaining layout places this dimension to the right of the web instead of the left,
        // with the same 0.8 scaling and a +1 end offset.
        default:
          dimOffset = ild(ikh(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA));
          dimText = (string)inl();
          dimStart = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X + dimOffset * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH * 0.8 + ((EC3.Data.ProfileData)ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).WebThickness * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2, secondOrigin.Y - (ijx(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) - 2 * ilg(ijy(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2 + ilk(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH);
          dimEnd = new Point(dimStart.X + 1, secondOrigin.Y - ijx(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.BeamSecond) * DJMEIGIDMHAJOLIFEHCKDEGNIAIKFMNEGJBH / 2 - 40);
          break;
      }

      BraveRex.OldControls.Marks angleDimension = new BraveRex.OldControls.Marks(dimStart, dimEnd, dimText);
      inp(angleDimension, EC3.App.BBClipGeometryPage.cmbSectionClipAngel);
      inq(angleDimension, canvas);
    } 
  }
}
