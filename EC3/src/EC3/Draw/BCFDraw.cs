/*
 * Lays out and draws a connection sketch across three WPF canvases: geometry, connection and
 * forces. Update keeps the given BCFData, sizes every canvas from it in CalculateLayout, and
 * copies angle values from the data into fields. It then draws parts, bolts and forces and
 * refreshes each canvas through DrawManager. The layout fields set here, namely the origins, scale
 * and canvas sizes, are shared state that the drawing methods read afterwards.
 */
namespace EC3.Draw
{
    using EC3.Data;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using BraveRex.OldControls;

    public partial class BCFDraw
    {
        /// <summary>
        /// Divisor for the canvas width when the scale factor is worked out in CalculateLayout.
        /// </summary>
        private const double ReferenceWidth = 840.0;
        /// <summary>
        /// Divisor for the canvas height when the scale factor is worked out in CalculateLayout.
        /// </summary>
        private const double ReferenceHeight = 300.0;
        private Canvas geometryCanvas;
        private Canvas connectionCanvas;
        private Canvas forcesCanvas;
        private BCFData data;
        private Point firstOrigin;
        private Point secondOrigin;
        private double drawingWidth;
        private double drawingHeight;
        private double alphaAngle;
        private double shiftValue;
        private double stiffenerDiagonal;
        private double stiffenerProjection;
        private double auxValue3;
        private double gammaUp;
        private double betaUp;
        private double gammaLow;
        private double betaLow;
        private double scaleRounded;
        private double scale;
        private Plate plate1;
        private Profile profile1;
        private Plate plate2;
        private Plate plate3;
        private Plate plate4;
        private Profile profile2;
        private Plate plate5;
        private Plate plate6;
        private Plate plate7;
        private Plate plate8;
        private Plate plate9;
        private Profile profile3;
        private Plate plate10;
        private Plate plate11;
        private Plate plate12;
        private Plate plate13;
        private Boltmap boltmap1;
        private Boltmap boltmap2;
        private Dimension dimension1;
        private Dimension dimension2;
        private Dimension dimension3;
        private BraveRex.OldControls.Marks dimensionElement1;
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
        private Dimension dimension15;
        private Dimension dimension16;
        private Dimension dimension17;
        private Dimension dimension18;
        private Dimension dimension19;
        private Dimension dimension20;
        private Dimension dimension21;
        private Dimension dimension22;
        private Dimension dimension23;
        private BraveRex.OldControls.Marks dimensionElement2;
        private BraveRex.OldControls.Marks dimensionElement3;
        private BraveRex.OldControls.Marks dimensionElement4;
        private BraveRex.OldControls.Marks dimensionElement5;
        private BraveRex.OldControls.Marks dimensionElement6;
        private double zoom;
        /// <summary>
        /// Multiplier that turns data dimensions into canvas units; it is set to 1000 in the
        /// constructor.
        /// </summary>
        private double unitFactor;
        private Point referencePoint;
        private double firstOriginX;
        /// <summary>
        /// Largest of the two stiffener lengths and one beam height, in canvas units; reserved as
        /// extra width on the drawing.
        /// </summary>
        private double sideMargin;

        /// <summary>
        /// Stores the three target canvases and starts the scale and zoom factors at 1, so nothing
        /// is drawn until Update is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BCFDraw(Canvas geom, Canvas conn, Canvas forc)
        {
            this.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
            this.scaleRounded = 1.0;
            this.scale = 1.0;
            this.zoom = 1.0;
            this.unitFactor = 1000.0;
            this.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            this.geometryCanvas = geom;
            this.connectionCanvas = conn;
            this.forcesCanvas = forc;
        }

        /// <summary>
        /// Redraws everything for new data, but does nothing if the guard check fails or the data
        /// is null; the earlier data stays stored in the null case only after being overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(BCFData apd)
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(0x470))
            {
                return;
            }
            this.data = apd;
            if (this.data == null)
            {
                return;
            }
            // These canvas sizes are replaced by the computed ones once CalculateLayout runs.
            this.drawingWidth = this.geometryCanvas.Width;
            this.drawingHeight = this.geometryCanvas.Height;
            this.alphaAngle = (180.0 - this.data.Angle) / 2.0;
            this.CalculateLayout();
            this.shiftValue = 0.0;
            this.CalculateLayout();
            this.zoom = 1.0;
            // The angle worked out from data.Angle above is used only during layout; from here on
            // alphaAngle holds data.alpha.
            this.alphaAngle = this.data.alpha;
            this.gammaUp = this.data.gammaUp;
            this.betaUp = this.data.betaUp;
            // The lower gamma is kept as a magnitude, so a negative input value has its sign
            // dropped.
            this.gammaLow = Math.Abs(this.data.gammaLow);
            this.betaLow = this.data.betaLow;
            // Drawing runs only after layout, so the origins, scale and canvas sizes are current;
            // the three canvases are then refreshed.
            this.DrawPartsBCF();
            this.DrawBoltmap();
            this.DrawForces();
            DrawManager.UpdateCanvas(this.geometryCanvas);
            DrawManager.UpdateCanvas(this.connectionCanvas);
            DrawManager.UpdateCanvas(this.forcesCanvas);
        }

        /// <summary>
        /// Needs this.data to be set, because it is read without a null check; it resizes all three
        /// canvases and sets both origins and the scale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateLayout()
        {
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(0x474))
            {
                return;
            }
            double height = 0.0;
            // The end plate height or twice the beam height, whichever is larger, plus any
            // stiffener height and flange. For example, end plate 0.4 and beam 0.3 give max(0.4,
            // 0.6) = 0.6.
            height += Math.Max(this.data.EndPlate.Height, 2.0 * this.data.Beam.Height);
            if (this.data.StiffenerUpper.IsPresent)
            {
                height += this.data.StiffenerUpper.Height + this.data.StiffenerUpper.FlangeThickness;
            }
            if (this.data.StiffenerLower.IsPresent)
            {
                height += this.data.StiffenerLower.Height + this.data.StiffenerLower.FlangeThickness;
            }
            // Divides by the cosine of the converted alpha, so the height grows as that cosine
            // shrinks.
            height /= Math.Cos(Utils.ConvertAngle(this.data.alpha, false));
            // Height 0.6 with cosine 1 gives 0.6 / 3 * 4 * 1000 + 150 = 950; the forces canvas
            // gets 70 more.
            this.drawingHeight = height / 3.0 * 4.0 * this.unitFactor + 150.0;
            this.geometryCanvas.Height = this.drawingHeight;
            this.connectionCanvas.Height = this.drawingHeight;
            this.forcesCanvas.Height = this.drawingHeight + 70.0;
            double width = 0.0;
            double x = 0.0;
            // The end plate thickness adds width only when the connection has an end plate.
            double leftWidth = this.data.IsEndPlate ? this.data.EndPlate.Thickness : 0.0;
            this.sideMargin = Math.Max(Math.Max(this.data.StiffenerUpper.Length * this.unitFactor, this.data.StiffenerLower.Length * this.unitFactor), 1.0 * this.data.Beam.Height * this.unitFactor);
            width = this.sideMargin + 100.0;
            width += 100.0;
            width += leftWidth * this.unitFactor;
            width += this.data.Column.Height * this.unitFactor;
            // Marks where the plate and beam band starts; the second origin is measured from here.
            x = width;
            width += Math.Max(this.data.EndPlate.Width, this.data.Beam.Width) * this.unitFactor;
            width += 200.0;
            // When either stiffener is present, the wider stiffener flange is added; otherwise a
            // fixed 100 is added.
            width += this.data.StiffenerUpper.IsPresent | data.StiffenerLower.IsPresent ? Math.Max(this.data.StiffenerUpper.FlangeWidth, this.data.StiffenerLower.FlangeWidth) * this.unitFactor : 100.0;
            this.drawingWidth = width;
            this.geometryCanvas.Width = this.drawingWidth;
            this.connectionCanvas.Width = this.drawingWidth;
            this.forcesCanvas.Width = this.drawingWidth;
            // The first origin sits right of the end plate and column, without the side margin.
            this.firstOriginX = 100.0 + leftWidth * this.unitFactor + this.data.Column.Height * this.unitFactor;
            // Centres the second origin on the wider of end plate and beam, 100 past that band.
            x += Math.Max(this.data.EndPlate.Width, data.Beam.Width) * this.unitFactor / 2.0 + 100.0;
            this.firstOrigin = new Point(this.firstOriginX, this.drawingHeight / 2.0);
            this.secondOrigin = new Point(x, this.drawingHeight / 2.0);
            // Takes the larger of two ratios, each rounded to two places: width 1680 / 840 = 2.0
            // and height 950 / 300 = 3.17 give 3.17.
            this.scaleRounded = Math.Max(Math.Round(this.drawingWidth / ReferenceWidth, 2), Math.Round(this.drawingHeight / ReferenceHeight, 2));
            this.scale = Math.Max(Math.Round(this.drawingWidth / ReferenceWidth, 2), Math.Round(this.drawingHeight / ReferenceHeight, 2));
        }

        /// <summary>
        /// Gives the first origin as a new Point built from its coordinates.
        /// </summary>
        private Point FirstOriginPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Point(this.firstOrigin.X, this.firstOrigin.Y);
            }
        }
    }
}
