using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using EC3.Data;
using GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class BCFDraw
    {
        #region Drawing Methods

        /// <summary>
        /// Renders the connection on the canvas
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Draw(Canvas canvas)
        {
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1164))
                return;

            // A zero value here is treated as unset and is filled from the beam's own value before
            // the offset is computed, so the offset below comes out as zero instead of a negative
            // half-size.
            if (gce(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) == 0.0)
                gdd(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA, gai(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Beam));

            // Half the difference between the two heights, scaled to canvas units; for example 400
            // and 300 at scale 0.5 give (400 - 300) / 2 * 0.5 = 25.
            double offset = (gce(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) - gai(gah(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))) / 2.0 * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM;
            // Above 90 degrees the beam slopes the other way, so the shift is mirrored upward
            // instead of downward.
            if (BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.Angle > 90)
                offset *= -1.0;

            // Every part drawn below is scaled about this shifted origin, so moving it moves the
            // whole drawing.
            Point origin = new Point(MOBEHJJHEEHDHEDMIJPAIAGBNNKCAOEOBLFO().X, MOBEHJJHEEHDHEDMIJPAIAGBNNKCAOEOBLFO().Y + offset);

            // Centres the plate vertically about the reference point: the point sits half of the
            // difference between the two scaled heights above it.
            GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X, BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.Y - (gbg(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM - gbh(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM) / 2.0);
            // The label is lifted by three fifths of the scaled plate size above the plate's top
            // corner, so it clears the plate outline.
            BraveRex.OldControls.Marks label = new BraveRex.OldControls.Marks(new Point(GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH.X, GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH.Y - gag(gaf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM / 5.0 * 3.0), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14710));
            gdu(label, canvas);

            if (gap(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA))
            {
                // The end plate uses the lower extension here rather than the value used for the
                // label, so the label and the plate can start at different heights.
                GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X, BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.Y - (gbg(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM - BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.EndPlateLower * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM) / 2.0);
                // The plate gets the same angle offset as the origin; without it the plate would
                // stay put while the profile moves.
                GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH.Y += offset;

                EFMJFGGHECFGDMEHFIJBMOBLHDAOHLIBCCLA = new Plate(GFIBABFDOHPEKJIJBNKDMNPKKFBGAGMPPNGH, gag(gaf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gat(gaf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gaq(gaf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, Plate.PlateType.Rectangle);
                gdq(EFMJFGGHECFGDMEHFIJBMOBLHDAOHLIBCCLA, origin);
                gdi(EFMJFGGHECFGDMEHFIJBMOBLHDAOHLIBCCLA, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
                geb(EFMJFGGHECFGDMEHFIJBMOBLHDAOHLIBCCLA, canvas);

                // The text starts one plate thickness inside the plate's third path point; the
                // plate must already be drawn so PathPoints holds its placed corners.
                Point textStart = new Point(EFMJFGGHECFGDMEHFIJBMOBLHDAOHLIBCCLA.PathPoints[2].X - EFMJFGGHECFGDMEHFIJBMOBLHDAOHLIBCCLA.Thick, gca(CDDPBECKNOAFOCLBFGPELDNAFCAAGPOHCAJB).Y - gbc(CDDPBECKNOAFOCLBFGPELDNAFCAAGPOHCAJB) / 2.0 + 2.0 * gbe(CDDPBECKNOAFOCLBFGPELDNAFCAAGPOHCAJB));
                // The end height uses the larger of the two sizes so the annotation line clears
                // whichever element is taller.
                Point textEnd = new Point(EFMJFGGHECFGDMEHFIJBMOBLHDAOHLIBCCLA.PathPoints[2].X - gby(EFMJFGGHECFGDMEHFIJBMOBLHDAOHLIBCCLA), gca(CDDPBECKNOAFOCLBFGPELDNAFCAAGPOHCAJB).Y - 2.0 * Math.Max(gbc(CDDPBECKNOAFOCLBFGPELDNAFCAAGPOHCAJB), gbf(PIDBBAHLIDPFNCDNJPFGCJNOHPPNJPDEINNN)) / 3.0);
                BraveRex.OldControls.Marks materialLabel = new BraveRex.OldControls.Marks(textStart, textEnd, (string)fzy());
                gdt(materialLabel, App.ApexGeometryPage.cmbMaterialEndplats);
                gdu(materialLabel, canvas);
            }

            // The profile is drawn after the end plate, so it is painted over the plate where they
            // overlap.
            HMMPKFJLGKGHFBBPLAFADBBHNJODDDDLGDBH = new Profile(new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X, BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.Y + offset), Profile.ProfileType.H_Shape, BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.BeamHeightAngle * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gau(gah(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gbz(gah(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gbn(gah(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM);
            gec(HMMPKFJLGKGHFBBPLAFADBBHNJODDDDLGDBH, fzz());
            HMMPKFJLGKGHFBBPLAFADBBHNJODDDDLGDBH.ScaleTransOrigin = origin;
            gdg(HMMPKFJLGKGHFBBPLAFADBBHNJODDDDLGDBH, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            gea(HMMPKFJLGKGHFBBPLAFADBBHNJODDDDLGDBH, canvas);

            if (gak(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)))
            {
                Point upperPoint = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X, BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.Y);
                // The upper stiffener is moved by twice the offset only above 90 degrees, the
                // mirror of the lower stiffener rule further down.
                if (gab(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) > 90)
                    upperPoint.Y += offset * 2.0;
                upperPoint.Y -= gbc(CDDPBECKNOAFOCLBFGPELDNAFCAAGPOHCAJB) / 2.0;

                // In this case the stiffener is split into a main plate and a second, square plate
                // whose side is the value subtracted here, so the main plate is shortened by that
                // amount and centred on what remains.
                if (gbi(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)))
                {
                    upperPoint.Y -= (gal(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM - gam(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM) / 2.0;
                    DNCGNAPPNHIFHGOMGBILPPBIECHNFAGCDELF = new Plate(upperPoint, gal(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM - gam(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gar(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gcg(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, Plate.PlateType.Rectangle);
                }
                else
                {
                    upperPoint.Y -= gal(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM / 2.0;
                    DNCGNAPPNHIFHGOMGBILPPBIECHNFAGCDELF = new Plate(upperPoint, gal(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gar(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.StiffenerUpper) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gcg(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, Plate.PlateType.Rectangle);
                }

                // Plates are set to the left view before fill, scale origin and stroke, and only
                // then added to the canvas.
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(DNCGNAPPNHIFHGOMGBILPPBIECHNFAGCDELF, Plate.ViewType.Left);
                ged(DNCGNAPPNHIFHGOMGBILPPBIECHNFAGCDELF, fzz());
                gdq(DNCGNAPPNHIFHGOMGBILPPBIECHNFAGCDELF, MOBEHJJHEEHDHEDMIJPAIAGBNNKCAOEOBLFO());
                gdi(DNCGNAPPNHIFHGOMGBILPPBIECHNFAGCDELF, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
                geb(DNCGNAPPNHIFHGOMGBILPPBIECHNFAGCDELF, canvas);

                if (gbi(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)))
                {
                    // The second plate is placed half a stiffener length further up, following on
                    // from the main plate.
                    upperPoint.Y -= gal(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM / 2.0;
                    // Width and height are both taken from the same value, so this plate is always
                    // square.
                    DGOJOEOAPPFKAAHPBPEHGPDEIFOBOKBHHNDB = new Plate(upperPoint, gam(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gam(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gav(gaj(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, Plate.PlateType.Rectangle);
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(DGOJOEOAPPFKAAHPBPEHGPDEIFOBOKBHHNDB, Plate.ViewType.Left);
                    DGOJOEOAPPFKAAHPBPEHGPDEIFOBOKBHHNDB.FillColor = (SolidColorBrush)fzz();
                    gdq(DGOJOEOAPPFKAAHPBPEHGPDEIFOBOKBHHNDB, MOBEHJJHEEHDHEDMIJPAIAGBNNKCAOEOBLFO());
                    gdi(DGOJOEOAPPFKAAHPBPEHGPDEIFOBOKBHHNDB, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
                    geb(DGOJOEOAPPFKAAHPBPEHGPDEIFOBOKBHHNDB, canvas);
                }
                else
                {
                    // The fields are cleared whenever a part is not drawn, so nothing left from an
                    // earlier draw is kept.
                    DGOJOEOAPPFKAAHPBPEHGPDEIFOBOKBHHNDB = null;
                }
            }
            else
            {
                DNCGNAPPNHIFHGOMGBILPPBIECHNFAGCDELF = null;
                DGOJOEOAPPFKAAHPBPEHGPDEIFOBOKBHHNDB = null;
            }

            // If there is no lower stiffener, both lower plate fields are cleared and drawing
            // stops here; everything after this applies only to the lower stiffener.
            if (!((StiffenerData)gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).IsPresent)
            {
                MGJMHLHAGHDLNLFMNJIAKMHLMJJAMLPDMOJL = null;
                FJEGMJOHFGPJIAPFHLBCHLCGNJJOPDLFHPJF = null;
                return;
            }

            Point lowerPoint = new Point(BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.X, BFBJCEOIHMNBAAFAMHFMLDAGNKNNKKMFPGJK.Y);
            // The lower stiffener is moved by twice the offset only below 90 degrees; exactly 90
            // moves neither stiffener.
            if (gab(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA) < 90)
                lowerPoint.Y += offset * 2.0;
            lowerPoint.Y += gbc(CDDPBECKNOAFOCLBFGPELDNAFCAAGPOHCAJB) / 2.0;

            if (gbi(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)))
            {
                // This shortening uses the flange thickness, while the plate length below
                // subtracts a different value; the two only line up when those values are equal.
                lowerPoint.Y += (gal(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM - ((StiffenerData)gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)).FlangeThickness * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM) / 2.0;
                MGJMHLHAGHDLNLFMNJIAKMHLMJJAMLPDMOJL = new Plate(lowerPoint, gal(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM - gam(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gar(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gcg(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA.StiffenerLower) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, Plate.PlateType.Rectangle);
            }
            else
            {
                lowerPoint.Y += gal(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM / 2.0;
                MGJMHLHAGHDLNLFMNJIAKMHLMJJAMLPDMOJL = new Plate(lowerPoint, gal(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gar(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gcg(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, Plate.PlateType.Rectangle);
            }

            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(MGJMHLHAGHDLNLFMNJIAKMHLMJJAMLPDMOJL, Plate.ViewType.Left);
            ged(MGJMHLHAGHDLNLFMNJIAKMHLMJJAMLPDMOJL, fzz());
            MGJMHLHAGHDLNLFMNJIAKMHLMJJAMLPDMOJL.ScaleTransOrigin = MOBEHJJHEEHDHEDMIJPAIAGBNNKCAOEOBLFO();
            MGJMHLHAGHDLNLFMNJIAKMHLMJJAMLPDMOJL.StrockeThickness = LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK;
            geb(MGJMHLHAGHDLNLFMNJIAKMHLMJJAMLPDMOJL, canvas);

            // Without a split the lower stiffener is a single plate, so the second plate is
            // cleared and drawing ends.
            if (!gbi(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)))
            {
                FJEGMJOHFGPJIAPFHLBCHLCGNJJOPDLFHPJF = null;
                return;
            }

            lowerPoint.Y += gal(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM / 2.0;
            FJEGMJOHFGPJIAPFHLBCHLCGNJJOPDLFHPJF = new Plate(lowerPoint, gam(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gam(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, gav(gan(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM, Plate.PlateType.Rectangle);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(FJEGMJOHFGPJIAPFHLBCHLCGNJJOPDLFHPJF, Plate.ViewType.Left);
            // The second lower plate is filled gray, not with the shared fill brush used for the
            // other plates.
            ged(FJEGMJOHFGPJIAPFHLBCHLCGNJJOPDLFHPJF, Brushes.Gray);
            gdq(FJEGMJOHFGPJIAPFHLBCHLCGNJJOPDLFHPJF, MOBEHJJHEEHDHEDMIJPAIAGBNNKCAOEOBLFO());
            gdi(FJEGMJOHFGPJIAPFHLBCHLCGNJJOPDLFHPJF, LIDPOHCMNJGBPLHPEGDCNEKGGKBLEODGMGCK);
            geb(FJEGMJOHFGPJIAPFHLBCHLCGNJJOPDLFHPJF, canvas);
        }

        #endregion Drawing Methods

        #region Private Methods

        /// <summary>
        /// The flag picks the direction: true converts radians to degrees, false converts degrees
        /// to radians; for example PI with true gives 180.
        /// </summary>
        private double Radian2Degree(double value, bool radianToDegree)
        {
            if (radianToDegree)
                return value * 180.0 / System.Math.PI;
            else
                return value * System.Math.PI / 180.0;
        }

        private RectangleGeometry Clipping(Point ptStart)
        {
            double plateWidth = gaq(gaf(BMLDCEOEAIIFMLJFNGFJLLPJMHGEIDFOCHGA)) * ELBIGBEOIGDKKGCODKJHEINJGABAEBCMPGEM;
            Point ptEnd = MOBEHJJHEEHDHEDMIJPAIAGBNNKCAOEOBLFO();
            new Point(ptEnd.X + plateWidth, MOBEHJJHEEHDHEDMIJPAIAGBNNKCAOEOBLFO().Y);

            // The clip width is the stored width plus a fixed margin of 120 canvas units.
            JEAIKLFNPMGKODHMNMFFIKMAAGFABIAEIJIM = HCLKIAEKALFLAGACDNCLLNKENCKPCLMEFOGB + 120.0;
            // The clip starts at ptStart.X and spans a fixed height from -1000 to 4000, so in
            // practice only the horizontal extent limits what is shown.
            return new RectangleGeometry(new Rect(ptStart.X, -1000, JEAIKLFNPMGKODHMNMFFIKMAAGFABIAEIJIM, 5000), 0, 0);
        }

        private double ProjectedDistance(double beamWidth, double depth)
        {
            // Two thirds of the product; the angle is converted with false before use.
            return 2.0 * gck(EC3.Data.Utils.ConvertAngle(EBIEHEGIGBCLEEMHFHIPNHHPCPIGLJOADOED, false)) * AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(beamWidth, depth) / 3.0;
        }

        private double Radian2Boss(double beamWidth, double depth)
        {
            return (gbc(CDDPBECKNOAFOCLBFGPELDNAFCAAGPOHCAJB) / 2.0 - 2.0 * gbe(CDDPBECKNOAFOCLBFGPELDNAFCAAGPOHCAJB)) * gck(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(EBIEHEGIGBCLEEMHFHIPNHHPCPIGLJOADOED, false));
        }

        #endregion Private Methods
    }
}
