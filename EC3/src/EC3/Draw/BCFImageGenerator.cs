/*
 * Holds the drawing state of a partial image generator derived from ImageGeneratorBase. The state
 * covers a default picture size, two reference points and a center point, canvas size, angles,
 * lengths and offsets, text scale, stroke thickness, zoom and unit factor. It also holds twelve
 * plates, three profiles, seventeen dimensions, a marks setting and two bolt maps. Only the two
 * size constants get values here; every other field keeps its language default until it is
 * assigned.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using EC3.Data;
using BraveRex.OldControls;

namespace EC3.Draw
{
    public partial class BCFImageGenerator : ImageGeneratorBase
    {
        /// <summary>
        /// Default picture size in drawing units, used when no other size is set. Length is the
        /// longer side, 840 against a width of 360.
        /// </summary>
        private const double DefaultLength = 840d;
        private const double DefaultWidth = 360d;

        /// <summary>
        /// Point is a value type, so these fields start at (0, 0) and hold their own copies.
        /// </summary>
        private Point _firstPoint;
        private Point _secondPoint;
        private double _canvasWidth;
        private double _canvasHeight;
        /// <summary>
        /// Like the other double fields, the angles and lengths start at 0 until assigned.
        /// </summary>
        private double _alpha;
        private double _secondLine;
        private double _stiffenerDiagonal;
        private double _stiffenerProjection;
        private double _fifthLine;
        private double _gammaUp;
        private double _betaUp;
        private double _gammaLow;
        private double _betaLow;
        private double _textScale;
        private double _strokeThickness;
        private Plate _firstPlate;
        private Profile _firstProfile;
        private Plate _secondPlate;
        private Plate _thirdPlate;
        private Profile _secondProfile;
        private Plate _fourthPlate;
        private Plate _fifthPlate;
        private Plate _sixthPlate;
        private Plate _seventhPlate;
        private Plate _eighthPlate;
        private Profile _thirdProfile;
        private Plate _ninthPlate;
        private Plate _tenthPlate;
        private Plate _eleventhPlate;
        private Plate _twelfthPlate;
        private Dimension _firstDimension;
        private Dimension _secondDimension;
        private Dimension _thirdDimension;
        private BraveRex.OldControls.Marks _dimensionSettings;
        private Dimension _fourthDimension;
        private Dimension _fifthDimension;
        private Dimension _sixthDimension;
        private Dimension _seventhDimension;
        private Dimension _eighthDimension;
        private Dimension _ninthDimension;
        private Dimension _tenthDimension;
        private Dimension _eleventhDimension;
        private Dimension _twelfthDimension;
        private Dimension _thirteenthDimension;
        private Dimension _fourteenthDimension;
        private Dimension _fifteenthDimension;
        private Dimension _sixteenthDimension;
        private Dimension _seventeenthDimension;
        private double _zoom;
        private double _unitFactor;
        private Point _centerPoint;
        private double _thirdOffset;
        private double _fourthOffset;
        /// <summary>
        /// Each Boltmap has its own scale and rotate transforms, so the two maps can be scaled and
        /// rotated separately.
        /// </summary>
        private Boltmap _firstBoltmap;
        private Boltmap _secondBoltmap;
    }
}
