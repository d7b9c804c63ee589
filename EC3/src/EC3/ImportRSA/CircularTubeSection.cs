namespace EC3.ImportRSA
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Represents a tube section.
    /// </summary>
    internal class CircularTubeSection : TubeEndplateImport
    {
        /// <summary>
        /// Returns a value that specifies whether the profile corresponds to the type.
        /// </summary>
        /// <param name="shapeType">Type of profile shape.</param>
        /// <returns>True if the current profile corresponds to the type, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsCorrectShapeType(RobotOM.IRobotBarSectionShapeType shapeType)
        {
            // The result starts as false, so the empty default branch leaves every shape other
            // than I_BSST_TUBE and I_BSST_TRON reported as not circular.
            bool result = false;
            RobotOM.IRobotBarSectionShapeType shape = shapeType;
            switch (shape)
            {
                // Only I_BSST_TUBE and I_BSST_TRON count as circular, and they overlap none of the
                // types the rectangular matcher accepts, so no shape matches both classes.
                case RobotOM.IRobotBarSectionShapeType.I_BSST_TUBE:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_TRON:
                    result = true;
                    break;
                default:
                    {
                    }

                    break;
            }

            return result;
        }

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CircularTubeSection()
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
