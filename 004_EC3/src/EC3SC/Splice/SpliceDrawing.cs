using EC3.Draw;
using EC3.Data;
using System.Windows;
using System;
using System.Windows.Controls;
using EC3;
using Profile = BraveRex.OldControls.Profile;

namespace GPAFHKMFLFKNNNEBGOLAMPKDLFBJIGABJHLN
{
    internal partial class KGAKAMHHKEEEGFAOHBPGENDHGFCIBAGLCMEJ
    {
        private const double ReferenceWidth = 840;
        private const double ReferenceHeight = 300;
        private Canvas mainCanvas;
        private Canvas secondCanvas;
        private Canvas sideCanvas;
        private SpliceData spliceData;
        private Point mainOrigin;
        private Point secondOrigin;
        private Point thirdOrigin;
        private double unitScale;
        private double zoomFactor;
        private double scaleFactor;
        private double profileOffset;
        private double halfWidth;
        private double canvasWidth;
        private double canvasHeight;
        private Profile profile1;
        private Profile profile2;
        private Profile profile3;
        private Profile profile4;
        private Plate plate1;
        private Plate plate2;
        private Plate plate3;
        private Plate plate4;
        private Dimension dimension1;
        private Dimension dimension2;
        private Dimension dimension3;
        private Dimension dimension4;
        private Dimension dimension5;
        private Dimension dimension6;
        private Dimension dimension7;
        private Dimension dimension8;
        private Dimension dimension9;
        private Dimension dimension10;
        private Dimension dimension11;
        private Dimension dimension12;
        private Dimension dimension13;
        private Dimension dimension14;
        private Boltmap boltmap1;
        private Boltmap boltmap2;
        private Boltmap boltmap3;
        private Boltmap boltmap4;
        private Boltmap boltmap5;
        private Boltmap boltmap6;
        private Boltmap boltmap7;
        private Boltmap boltmap8;
        private Dimension dimension15;
        private Dimension dimension16;
        private Dimension dimension17;
        private Dimension dimension18;
        private Dimension dimension19;
        private Dimension dimension20;
        private Dimension dimension21;
        private Dimension dimension22;
        private Dimension dimension23;
        private Dimension dimension24;
        private Dimension dimension25;
        private Dimension dimension26;
        private BraveRex.OldControls.Marks drawHelper;
        private BraveRex.OldControls.Marks secondDrawHelper;

        public KGAKAMHHKEEEGFAOHBPGENDHGFCIBAGLCMEJ(Canvas mainView, Canvas secondView, Canvas sideView)
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            unitScale = 1000;
            zoomFactor = 1;
            scaleFactor = 1;
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            mainCanvas = mainView;
            secondCanvas = secondView;
            sideCanvas = sideView;
        }

        private Point MainPosition
        {
            get
            {
                return new Point(mainOrigin.X, mainOrigin.Y);
            }
        }

        /// <summary>
        /// Does nothing when splice is null; otherwise the layout is computed before any drawing
        /// step, since the steps that follow rely on the canvas sizes, origins and scale factors it
        /// sets.
        /// </summary>
        public void DrawSplice(SpliceData splice)
        {
            spliceData = splice;
            if (spliceData == null)
            {
                return;
            }
            ComputeLayout();
            GIMHADABHPBGHAKCGHEOIFMLMAKCCBCDCLKG();
            BAEEEIELJNALHMLDDHKHHIIFFCLFIIONGKCE();
            EEOIKKGCJIOHGOAMHLHFFCGOPOANHJCKCNKJ();
            igf(mainCanvas);
            igf(secondCanvas);
            igf(sideCanvas);
        }

        /// <summary>
        /// Sizes all three canvases from the splice data and places the view origins. Lengths in
        /// the data are multiplied by unitScale (1000), so a value of 0.3 becomes 300 drawing
        /// units.
        /// </summary>
        private void ComputeLayout()
        {
            double height = 0;
            double width = 0;
            double sideStart = 0;
            // When this check fails, the canvases keep their old size and the origins and scale
            // factors keep their previous values.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1648))
            {
                return;
            }
            // Only when this condition holds does the height get two extra plate thicknesses, one
            // for each side of the profile.
            if (igg(spliceData))
            {
                height += 2 * igi(igh(spliceData)) * unitScale;
            }
            height += AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(((ProfileData)igj(spliceData)).Height, igl(igk(spliceData))) * unitScale;
            // Fixed margin of 160 units that is added on top of the scaled geometry.
            height += 160;
            height += igm(spliceData) * unitScale + 2 * igi(igk(spliceData)) * unitScale + ign(igj(spliceData)) * unitScale;
            // The same height is used for all three canvases, so the views line up vertically.
            canvasHeight = height;
            mainCanvas.Height = canvasHeight;
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(secondCanvas, canvasHeight);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(sideCanvas, canvasHeight);

            if (igg(spliceData))
            {
                halfWidth = AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(((PlateData)igh(spliceData)).Width, igo(igk(spliceData))), igp(igj(spliceData))) * unitScale / 2 + 30;
            }
            else
            {
                halfWidth = System.Math.Max(igo(igk(spliceData)), igp(igj(spliceData))) * unitScale / 2 + 30;
            }
            // Half of spliceData.A is subtracted, so a gap of 0.01 takes 5 units off halfWidth.
            halfWidth -= spliceData.A * unitScale / 2;
            width += 2 * halfWidth;
            width += igq(spliceData) * unitScale;
            width += 200;
            width += AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(30 + igq(spliceData) * unitScale / 2, igo(igh(spliceData)) * unitScale / 2) + 30;
            width += AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(((ProfileData)igj(spliceData)).Height * unitScale, 200);
            // The side view starts at this point, after everything the main view needs and before
            // the side view's own extent.
            sideStart = width;
            width += AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(30 + igq(spliceData) * unitScale / 2, igo(igh(spliceData)) * unitScale / 2);
            width += 270;
            canvasWidth = width;
            ihq(mainCanvas, canvasWidth);
            ihq(secondCanvas, canvasWidth);
            // The side canvas gets two thirds of the width, so a width of 1260 gives 840.
            ihq(sideCanvas, canvasWidth * 2 / 3);

            // The profile starts 130 units beyond halfWidth; the main origin sits a further 30
            // units plus half of the scaled igq value to the right, at mid-height.
            profileOffset = halfWidth + 130;
            mainOrigin = new Point(profileOffset + 30 + igq(spliceData) * unitScale / 2, canvasHeight / 2);
            secondOrigin = new Point(sideStart + 30, canvasHeight / 2);
            // The width and height ratios are taken against the 840 by 300 reference size.
            // zoomFactor and scaleFactor are built the same way from these ratios and the constant
            // 2.
            zoomFactor = AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(canvasWidth / ReferenceWidth, 2), AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(canvasHeight / ReferenceHeight, 2));
            scaleFactor = AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(canvasWidth / ReferenceWidth, 2), AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(canvasHeight / ReferenceHeight, 2));
        }
    }
}
