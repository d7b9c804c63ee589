/*
 * Holds the constants and per-instance state of the partial TubeTrussCalc class. The state covers
 * joint classification flags, chord section properties and stresses, arrays named for diagonal
 * properties, and a list of geometry messages.
 */
namespace EC3.Calc
{
    public partial class TubeTrussCalc : BaseCalc
    {
        /// <summary>
        /// Multiplying degrees by this value, which equals pi divided by 180, gives radians; for
        /// example, 60 degrees becomes about 1.047.
        /// </summary>
        public const double Deg2Rad = 0.017453292519943295;
        public const byte DIAG1 = 1;
        public const byte DIAG2 = 0;
        public const byte DIAG3 = 2;
        private const double Tolerance = 0.001;
        private const double Epsilon = 1E-12;
        private EC3.Data.TubeTrussData.NodeType nodeType;

        private EC3.Data.TubeTrussData.DiagOverlapType diagOverlapType;
        private bool isGapJoint;
        private bool isOverlapJoint;
        private bool isCircularChord;
        private double beta;
        private double gamma;
        private double eta;
        private double gap;
        private double overlap;
        private double eccentricity;
        private double chordArea;
        private double chordModulus;
        private double chordYieldStrength;
        private double chordStressN0;
        private double chordStressM0;
        private double kn;
        private double kp;
        /// <summary>
        /// None of these arrays has an initializer, so each stays null until it is assigned.
        /// </summary>
        private double[] diagAngles;
        private double[] diagWidths;
        private double[] diagHeights;
        private double[] diagThicknesses;
        private double[] diagDiameters;
        private double[] diagYieldStrengths;
        private double[] diagAxialForces;
        private double[] diagResistances;
        private double[] diagEffectiveWidths;
        private double[] diagUtilizations;
        private double chordWidth;
        private double chordHeight;
        private double chordThickness;
        private double chordDiameter;
        private double chordRadius;
        private double chordAxialForce;
        private double chordMoment;
        private double maxUtilization;
        /// <summary>
        /// This list has no initializer either, so it is null until it is created.
        /// </summary>
        private System.Collections.Generic.List<GeometryMessage> geometryMessages;
    }
}
