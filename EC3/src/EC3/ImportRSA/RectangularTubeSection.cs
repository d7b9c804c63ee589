namespace EC3.ImportRSA
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Represents a rectangular tube section.
    /// </summary>
    internal class RectangularTubeSection : TubeEndplateImport
    {
        /// <summary>
        /// Returns a value that specifies whether the profile corresponds to the type.
        /// </summary>
        /// <param name="shapeType">Type of profile shape.</param>
        /// <returns>True if the current profile corresponds to the type, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsCorrectShapeType(RobotOM.IRobotBarSectionShapeType shapeType)
        {
            // The rectangular matcher accepts I_BSST_TREC, I_BSST_TCAR, I_BSST_TRND and
            // I_BSST_RECT; every other shape, including the circular tube shapes, returns false.
            bool result;
            RobotOM.IRobotBarSectionShapeType shape = shapeType;
            switch (shape)
            {
                case RobotOM.IRobotBarSectionShapeType.I_BSST_TREC:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_TCAR:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_TRND:
                // These four shape types share one branch, so adding a rectangular variant means
                // adding one more case label here.
                case RobotOM.IRobotBarSectionShapeType.I_BSST_RECT:
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RectangularTubeSection()
        {
            // The constructor runs the shared static initializer before the instance is used.
            InitializeRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }
    }
}
