/*
 * Holds the state that the node drawing's parts share: the three canvases, the data, the scaled
 * sizes and angle functions, and the profiles, plates, dimensions and force mark that were drawn.
 * The constructor stores the canvases. ApplyEdata stores new data and, when it is not null,
 * recomputes the layout, redraws the views and refreshes the canvases.
 */
using static EC3.Shape.TubeTrussAccessors;
namespace EC3.Draw
{
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using EC3.Data;
    using EC3.Draw;
    using Profile = BraveRex.OldControls.Profile;
    using Forces = BraveRex.OldControls.Forces;

    internal partial class TubeTrussDraw
    {
        // Fields
        private Point nodePoint;
        /// <summary>
        /// Set by ApplyEdata. When it is null, nothing is laid out or drawn.
        /// </summary>
        private TubeTrussData tubeTrussData;
        /// <summary>
        /// These reference sizes are the canvas size at which textScale comes out as 1.
        /// </summary>
        private const double ReferenceWidth = 840.0;
        private const double ReferenceHeight = 300.0;
        /// <summary>
        /// Equals pi / 180 and turns the data angles Q1 and Q2 into radians.
        /// </summary>
        private const double DegreesToRadians = 0.017453292519943295;
        /// <summary>
        /// Multiplies every size read from the data, so the size fields below are in drawn units.
        /// </summary>
        private const double UnitFactor = 1000.0;
        /// <summary>
        /// Sets the space between the chord side view's end and the chord section.
        /// </summary>
        private const double SectionGap = 30.0;
        /// <summary>
        /// Each of the three canvases gets the same size from ComputeLayout.
        /// </summary>
        private Canvas geometryCanvas;
        private Canvas diagonalsCanvas;
        private Canvas forcesCanvas;
        private Profile chordProfile;
        private Profile diag1Profile;
        private Profile diag2Profile;
        private Profile diag3Profile;
        private Profile chordSectionProfile;
        private Profile MNDFCMPNMPKDPJMGFAEMKKHFPOFEDPBIHDOF;
        private Profile NEMGEOEPGMHFEEDMBGJEFNFCKNANHEJHAGCN;
        private Profile GANLKIAEEBGEKDNBNIHODPPPPOCBMOAINFGK;
        private Plate hPlate;
        private Plate vPlate;
        private Plate hPlateSection;
        private Plate vPlateSection;
        private Dimension hPlateThicknessDimension;
        private Dimension hPlateLengthDimension;
        private Dimension hPlateWidthDimension;
        private Dimension vPlateThicknessDimension;
        private Dimension vPlateLengthDimension;
        private Dimension vPlateWidthDimension;
        private Dimension e0Dimension;
        private Dimension gDimension;
        private Dimension g1Dimension;
        private Dimension g2Dimension;
        private double textScale;
        private double strokeScale;
        /// <summary>
        /// The plate thicknesses are zero when the matching plate is absent.
        /// </summary>
        private double hPlateThickness;
        private double hPlateHeight;
        private double hPlateWidth;
        private double vPlateThickness;
        private double vPlateHeight;
        private double vPlateWidth;
        private double chordHeight;
        private double chordWidth;
        private double OMDGDKHPLNFDINFEOIMJNGGJKJHFFIHHNBAJ;
        private double diag1Height;
        private double FJIJOLFKOABIJLEAJHIKPGMNLHHHFPOHNOAG;
        private double MKBHKIOPOOLGKEPOEPILGJJMGBJMABMIOADK;
        private double diag1Length;
        private double diag2Height;
        private double ILFICPIEGMHNAIKLFOJEBPHHLAAJDAGDINFD;
        private double MOBKGJBDBAFNMDJMENIHLBPLMGBHJMHOLDGP;
        private double diag2Length;
        private double diag3Height;
        private double LPBGOJNIAKDEJFJJJDOIOEJHIHAGFFEILMGA;
        private double LFJGFBEMNAKOEHCMPNBJNHGDFEODFMAHICFM;
        private double diag3Length;
        private double IAGNLBOOGNNIEMHOGOFAFGDDNJNBPLLBOLLB;
        private double NNBAPGIHCCPKLHPHEOIHBOFIGIOACNNHLIOE;
        private double e0Length;
        private double gapLength;
        private double gap1Length;
        private double gap2Length;
        private double tan1;
        private double tan2;
        private double sin2;
        private double cos2;
        private double sin1;
        private double cos1;
        /// <summary>
        /// Holds only the axial mark of the most recent DrawMemberForces call.
        /// </summary>
        private Forces memberForces;
        private double EEKPHOHOABLMCKBGCMNEFENGILKLBIICKOHF;
        /// <summary>
        /// Half the length of the chord side view; nodePoint.X is halfWidth + 100.
        /// </summary>
        private double halfWidth;
        /// <summary>
        /// Shifts the horizontal plate along the chord from nodePoint. ComputeLayout sets it and
        /// vPlateOffset to zero.
        /// </summary>
        private double hPlateOffset;
        private double HGLKMKEFFBCAEOIEEOPCIPFJKDOALCGBOEAG;
        private double vPlateOffset;
        private double CMODILEEHCFLIFONICFOFKFKBKMFHBPGIAGC;
        
        // Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TubeTrussDraw(Canvas firstCanvas, Canvas secondCanvas, Canvas thirdCanvas)
        {
            // When both checks let it through, textScale and strokeScale start at 1 until a layout
            // sets them from the canvas size.
            AlwaysFalse();
            if (AlwaysTrue())
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
                textScale = 1.0;
                if (!AlwaysFalse())
                {
                    strokeScale = 1.0;
                    AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
                }
            }
            else
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            }
            // The order of the arguments matters: the first canvas holds the geometry view, the
            // second the diagonals view and the third the forces view.
            geometryCanvas = firstCanvas;
            diagonalsCanvas = secondCanvas;
            while (!AlwaysTrue())
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
                geometryCanvas = firstCanvas;
                diagonalsCanvas = secondCanvas;
            }
            forcesCanvas = thirdCanvas;
        }
        
        // Public Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyEdata(TubeTrussData trussData)
        {
            // The data is stored before the null check, so null drops the old data and returns
            // with the canvases left as they were.
            tubeTrussData = trussData;
            if (tubeTrussData == null)
            {
                return;
            }
            while (true)
            {
                // ComputeLayout must run first, because each draw reads the sizes, angles and
                // nodePoint it sets.
                ComputeLayout();
                DrawGeometryView();
                DrawDiagonalsView();
                AlwaysTrue();
                // The loop exits here and skips the forces view, or exits after the forces view
                // and the geometry refresh below. It runs again only when neither check exits, and
                // then stops if the data has become null.
                if (AlwaysFalse())
                {
                    break;
                }
                DrawForcesView();
                if (!AlwaysFalse())
                {
                    RefreshCanvas(geometryCanvas);
                    break;
                }
                if (tubeTrussData == null)
                {
                    return;
                }
            }
            // After the loop, the diagonals canvas is refreshed, and the forces canvas is updated
            // through DrawManager when the check below allows it.
            RefreshCanvas(diagonalsCanvas);
            if (!AlwaysFalse())
            {
                EC3.Draw.DrawManager.UpdateCanvas(forcesCanvas);
            }
        }
    }
}
