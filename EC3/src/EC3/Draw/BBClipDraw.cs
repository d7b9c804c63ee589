/*
 * Holds the drawing state for the beam-to-beam clip connection and runs a full redraw. The
 * constructor keeps the three target canvases, sets every scale to 1 and creates the point and
 * polyline lists. Draw stores the data and returns at once on null. Otherwise it computes the
 * layout, draws the geometry, connectors and forces views, and refreshes all three canvases.
 * CalculateLayout gives the canvases one common size and fixes the origins, stroke scales and
 * vertical offsets that the view methods read, so it runs before them on each call.
 */
namespace EC3.Draw
{
    using EC3.Data;
    using EC3.Draw;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Shapes;
    
    
    internal partial class BBClipDraw
    {
        
        /// <summary>
        /// ReferenceWidth and ReferenceHeight are the canvas sizes at which the stroke scale is 1;
        /// larger drawings get proportionally thicker strokes and larger text.
        /// </summary>
        private const double ReferenceWidth = 840;
        
        private const double ReferenceHeight = 300;
        
        /// <summary>
        /// Multiplies every length from the data into drawing units, so 0.3 becomes 300.
        /// </summary>
        private const double UnitScale = 1000;
        
        private System.Windows.Controls.Canvas frontCanvas;
        
        private System.Windows.Controls.Canvas sideCanvas;
        
        private System.Windows.Controls.Canvas topCanvas;
        
        private EC3.Data.BBClipData clipData;
        
        /// <summary>
        /// Centre of the main beam in the views before any per-view offset.
        /// </summary>
        private System.Windows.Point origin;
        
        /// <summary>
        /// Reference point for the main beam's bolt group in the connectors view.
        /// </summary>
        private System.Windows.Point boltOrigin;
        
        private System.Windows.Point secondaryOrigin;
        
        private double drawingWidth;
        
        private double drawingHeight;
        
        /// <summary>
        /// Used as the stroke thickness and the text scale for profiles, plates, dimensions and
        /// bolt maps.
        /// </summary>
        private double frontScale;
        
        private double sideScale;
        
        private double topScale;
        
        private BraveRex.OldControls.Profile profile1;
        
        private BraveRex.OldControls.Profile profile2;
        
        private BraveRex.OldControls.Profile profile3;
        
        private BraveRex.OldControls.Profile profile4;
        
        private BraveRex.OldControls.Profile profile5;
        
        private BraveRex.OldControls.Profile profile6;
        
        private BraveRex.OldControls.Profile profile7;
        
        private EC3.Draw.Plate plate1;
        
        private EC3.Draw.Plate plate2;
        
        private EC3.Draw.Plate plate3;
        
        private EC3.Draw.Plate plate4;
        
        private EC3.Draw.Plate plate5;
        
        private EC3.Draw.Dimension dimension1;
        
        private EC3.Draw.Dimension dimension2;
        
        private EC3.Draw.Dimension dimension3;
        
        private EC3.Draw.Dimension dimension4;
        
        private EC3.Draw.Dimension dimension5;
        
        private EC3.Draw.Dimension dimension6;
        
        private EC3.Draw.Dimension dimension7;
        
        private EC3.Draw.Dimension dimension8;
        
        private EC3.Draw.Dimension dimension9;
        
        private EC3.Draw.Dimension dimension10;
        
        private EC3.Draw.Dimension dimension11;
        
        private EC3.Draw.Dimension dimension12;
        
        private EC3.Draw.Dimension dimension13;
        
        private EC3.Draw.Dimension dimension14;
        
        private EC3.Draw.Dimension dimension15;
        
        private EC3.Draw.Dimension dimension16;
        
        private EC3.Draw.Dimension dimension17;
        
        private EC3.Draw.Dimension dimension18;
        
        private EC3.Draw.Dimension dimension19;
        
        private EC3.Draw.Dimension dimension20;
        
        private EC3.Draw.Dimension dimension21;
        
        private BraveRex.OldControls.Marks label1;

        private BraveRex.OldControls.Marks label2;

        private BraveRex.OldControls.Forces forces1;

        private BraveRex.OldControls.Forces forces2;

        private BraveRex.OldControls.Forces forces3;

        private System.Windows.Shapes.Polyline polyline1;
        
        private System.Windows.Shapes.Polyline polyline2;
        
        private System.Windows.Shapes.Polyline polyline3;
        
        private System.Collections.Generic.List<System.Windows.Shapes.Polyline> polylines1;
        
        private System.Collections.Generic.List<System.Windows.Shapes.Polyline> polylines2;
        
        private double offsetX;
        
        private double clipHalfWidth;
        
        /// <summary>
        /// Cope points read by the side view's lines and by the geometry dimensions, which need at
        /// least six.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Point> points1;
        
        private System.Collections.Generic.List<System.Windows.Point> points2;
        
        private System.Collections.Generic.List<System.Windows.Point> points3;
        
        /// <summary>
        /// Corners of the clip outline written by the side view: top web-side, top far, bottom far,
        /// bottom web-side.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Point> points4;
        
        private double auxiliaryOffset;
        
        /// <summary>
        /// Vertical shift applied to the front view when the secondary beam is taller than the main
        /// one.
        /// </summary>
        private double frontOffsetY;
        
        private double sideOffsetY;
        
        private double topOffsetY;
        
        private double profileHeight;
        
        private double boltSpan;
        
        private System.Windows.Point Origin
        {
            get
            {
                return new System.Windows.Point(this.origin.X, this.origin.Y);
            }
        }
        
        /// <summary>
        /// The scales start at 1 so strokes have a usable thickness before any layout. The lists
        /// are created here because the views read and clear them without null checks.
        /// </summary>
        public BBClipDraw(System.Windows.Controls.Canvas frontCanvas, System.Windows.Controls.Canvas sideCanvas, System.Windows.Controls.Canvas topCanvas)
        {
            this.frontCanvas = frontCanvas;
            this.sideCanvas = sideCanvas;
            this.topCanvas = topCanvas;
            this.frontScale = 1;
            this.sideScale = 1;
            this.topScale = 1;
            this.polyline1 = new System.Windows.Shapes.Polyline();
            this.polyline2 = new System.Windows.Shapes.Polyline();
            this.polyline3 = new System.Windows.Shapes.Polyline();
            this.polylines1 = new System.Collections.Generic.List<System.Windows.Shapes.Polyline>();
            this.polylines2 = new System.Collections.Generic.List<System.Windows.Shapes.Polyline>();
            this.points2 = new System.Collections.Generic.List<System.Windows.Point>();
            this.points1 = new System.Collections.Generic.List<System.Windows.Point>();
            this.points3 = new System.Collections.Generic.List<System.Windows.Point>();
            this.points4 = new System.Collections.Generic.List<System.Windows.Point>();
        }
        
        /// <summary>
        /// Each call redraws everything from the data. The order matters because each view reads
        /// the layout, and the side-view state, set before it.
        /// </summary>
        public void Draw(EC3.Data.BBClipData data)
        {
            this.clipData = data;
            // Null data leaves the canvases as they were.
            if ((null == this.clipData))
            {
                return;
            }
            this.CalculateLayout();
            this.DrawGeometryView();
            this.DrawConnectorsView();
            this.DrawForcesView();
            RefreshCanvas(this.frontCanvas);
            RefreshCanvas(this.sideCanvas);
            RefreshCanvas(this.topCanvas);
        }
        
        /// <summary>
        /// Derives the canvas size, origins and scales from the section sizes.
        /// </summary>
        private void CalculateLayout()
        {
            double height;
            double width;
            double boltOffset;
            // When this call returns true nothing below runs. The canvases keep their size, and
            // the views draw with the previous origins and scales, or with the constructor's
            // scales of 1 on the first call.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1672))
            {
                return;
            }
            height = 0;
            // The height is the taller beam plus a 200-unit margin; main 0.3 and secondary 0.2
            // give 500.
            height += Maximum((GetSectionHeight(GetBeamMain(this.clipData)) * UnitScale), (GetSectionHeight(GetBeamSecond(this.clipData)) * UnitScale));
            height += 200;
            this.drawingHeight = height;
            SetHeight(this.frontCanvas, this.drawingHeight);
            SetHeight(this.sideCanvas, this.drawingHeight);
            SetHeight(this.topCanvas, this.drawingHeight);
            width = 0;
            boltOffset = 0;
            // Half the main beam's width plus 25 becomes origin.X, keeping the main section off
            // the left edge; a main beam 0.15 wide gives 100.
            this.clipHalfWidth = (((GetSectionWidth(GetBeamMain(this.clipData)) * UnitScale) 
                        / 2) 
                        + 25);
            // The width adds 50, the clip's larger leg, both beam widths and a 410-unit margin. A
            // 0.1 by 0.08 clip, a main beam 0.15 wide and a secondary 0.1 wide give 50 + 100 + 150
            // + 100 + 410 = 810.
            width += (50 
                        + (Maximum(GetSectionHeight(GetClipAngle(this.clipData)), GetSectionWidth(GetClipAngle(this.clipData))) 
                        * UnitScale));
            width += (GetSectionWidth(GetBeamMain(this.clipData)) * UnitScale);
            width += (GetSectionWidth(GetBeamSecond(this.clipData)) * UnitScale);
            width += 410;
            this.drawingWidth = width;
            SetWidth(this.frontCanvas, this.drawingWidth);
            SetWidth(this.sideCanvas, this.drawingWidth);
            SetWidth(this.topCanvas, this.drawingWidth);
            this.offsetX = this.clipHalfWidth;
            // The main bolt group's reference x lies half the secondary width plus 160 in from the
            // right edge: 810 - (50 + 160) = 600.
            boltOffset += (this.drawingWidth 
                        - (((GetSectionWidth(GetBeamSecond(this.clipData)) * UnitScale) 
                        / 2) 
                        + 160));
            // origin sits at mid-height; with the numbers above it is (100, 250).
            this.origin = new System.Windows.Point(this.offsetX, (this.drawingHeight / 2));
            this.boltOrigin = new System.Windows.Point(boltOffset, (this.drawingHeight / 2));
            // The scale is the larger of the two ratios to the reference size; 810/840 ≈ 0.96 and
            // 500/300 ≈ 1.67 give about 1.67.
            this.frontScale = Maximum(RoundTo((this.drawingWidth / ReferenceWidth), 2), RoundTo((this.drawingHeight / ReferenceHeight), 2));
            this.topScale = Maximum(RoundTo((this.drawingWidth / ReferenceWidth), 2), RoundTo((this.drawingHeight / ReferenceHeight), 2));
            this.sideScale = this.frontScale;
            // The offsets are reset on each layout, so a taller secondary beam from an earlier
            // call leaves no shift behind.
            this.frontOffsetY = 0;
            this.topOffsetY = 0;
            this.profileHeight = (((EC3.Data.ProfileData)(GetBeamMain(this.clipData))).Height 
                        * UnitScale);
            this.boltSpan = (GetSectionHeight(GetBeamSecond(this.clipData)) * UnitScale);
            // When the secondary beam is taller, the views move up by half the height difference,
            // and the secondary, level at the top with the main beam, ends up centred. Main 200
            // and secondary 300 give -50.
            if ((this.profileHeight < this.boltSpan))
            {
                this.frontOffsetY = ((((this.boltSpan / 2) 
                            - (this.profileHeight / 2)) 
                            * -1));
                this.topOffsetY = ((((this.boltSpan / 2) 
                            - (this.profileHeight / 2)) 
                            * -1));
            }
        }
    }
}
