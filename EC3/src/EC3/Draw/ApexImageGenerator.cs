/*
 * Renders an apex connection onto a WPF Canvas, keeping the drawing state in instance fields
 * rather than passing it between methods. DrawApexConnection first stores the angles alpha,
 * gammaUp, betaUp, gammaLow and betaLow from the ApexData. It then hands the same canvas and data
 * to the profile, apex, dimension and graphic steps, in that order. Those steps receive no angles
 * as arguments, so any step that needs them reads these fields.
 */
using System.Windows;
using System.Windows.Controls;
using EC3.Data;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class ApexImageGenerator : ImageGeneratorBase
    {
        private const double DefaultWidth = 840d;
        private const double DefaultHeight = 360d;

        private Point startPoint;
        private Point endPoint;
        private double canvasWidth;
        private double canvasHeight;
        private double scaleX;
        private double stiffenerDiagonal;
        private double stiffenerProjection;
        private double rightLength;
        private double depth;
        private double alpha;
        private double gammaUp;
        private double betaUp;
        private double gammaLow;
        private double betaLow;
        private double textScale;
        private double strokeThickness;
        private Plate leftPlate;
        private Profile leftProfile;
        private Plate rightPlate;
        private Profile rightProfile;
        private Plate extraPlate1;
        private Plate extraPlate2;
        private Plate extraPlate3;
        private Plate extraPlate4;
        private Plate extraPlate5;
        private Plate extraPlate6;
        private Plate extraPlate7;
        private Plate extraPlate8;
        private Plate extraPlate9;
        private Profile apexProfile;
        private Plate cornerPlate1;
        private Plate cornerPlate2;
        private Plate cornerPlate3;
        private Plate cornerPlate4;
        private Dimension dimension1;
        private Dimension dimension2;
        private Dimension dimension3;
        private Dimension dimension4;
        private Marks levelSymbol;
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
        private double zoom;
        private double unitFactor;
        private Point referencePoint;
        private double labelWidth;
        private double labelHeight;
        private Boltmap leftBoltmap;
        private Boltmap rightBoltmap;
        // Clip width and sloped canvas height of the beams (SetProfilesPositionAndClipping).
        private double clipWidth;
        private double slopedCanvasHeight;

        /// <summary>
        /// Every field not set here keeps its default: null for the plates, profiles, dimensions,
        /// marks and boltmaps, and zero for the numbers and points.
        /// </summary>
        public ApexImageGenerator()
        {
            // Unit zoom and stroke scales and 1000 drawing units to the metre, until the canvas is
            // sized (ComputeCanvasSize).
            textScale = 1d;
            strokeThickness = 1d;
            zoom = 1d;
            unitFactor = 1000d;
        }

        /// <summary>
        /// Each call overwrites the five angle fields, so the values from an earlier drawing do not
        /// carry over into this one.
        /// </summary>
        private void DrawApexConnection(Canvas canvas, ApexData data)
        {
            // The angles are stored before any drawing call because the later steps are given only
            // the canvas and the data.
            alpha = GetAlpha(data);
            // Unlike the other four angles, gammaUp is copied straight from the data without a
            // getter.
            gammaUp = data.gammaUp;
            betaUp = GetBetaUp(data);
            // The lower stiffener's angle is kept as a magnitude.
            gammaLow = GetAbs(GetGammaLow(data));
            betaLow = GetBetaLow(data);
            // Profiles, then apex, then dimensions, then the final graphic all draw onto the same
            // canvas in this fixed order.
            DrawProfiles(canvas, data);
            DrawApex(canvas, data);
            AddDimensions(canvas, data);
            GenerateGraphic(canvas, data);
        }
    }
}
