/*
 * Declares the private working types that SpliceCalc uses to hold numbers and flags. None of them
 * contains logic, and their constructors have empty bodies, so every field starts at its default:
 * 0.0 for doubles and false for bools. SpliceContext is partial, so its other members are declared
 * elsewhere in the class. The classes are reference types, so holders of the same instance see
 * each other's changes. SpliceResults is a struct, so it is copied on assignment and when passed
 * by value.
 */
using EC3.Calc;

using System.Runtime.CompilerServices;

namespace EC3.Calc
{
    public partial class SpliceCalc : BaseCalc
    {
        private partial class SpliceContext
        {
            /// <summary>
            /// NoInlining stops the runtime from inlining this constructor into its callers;
            /// because the body is empty, construction only allocates and zeroes the object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SpliceContext()
            {
            }
        }

        /// <summary>
        /// Holds five doubles that stay 0.0 until a caller assigns them; a fresh instance is needed
        /// for each independent set of values, since sharing one shares every write.
        /// </summary>
        private class SpliceValues
        {
            public double Value1;

            public double Value2;

            public double Value3;

            public double Value4;

            public double Value5;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SpliceValues()
            {
            }
        }

        /// <summary>
        /// A change made to a copy of this struct does not reach the original, so callers must
        /// write the modified copy back. default(SpliceResults) gives all twenty-eight values 0.0
        /// and all twenty-eight flags false.
        /// </summary>
        private struct SpliceResults
        {
            public double Value1;

            public double Value2;

            public double Value3;

            public double Value4;

            public double Value5;

            public double Value6;

            public double Value7;

            public double Value8;

            public double Value9;

            public double Value10;

            public double Value11;

            public double Value12;

            public double Value13;

            public double Value14;

            public double Value15;

            public double Value16;

            public double Value17;

            public double Value18;

            public double Value19;

            public double Value20;

            public double Value21;

            public double Value22;

            public double Value23;

            public double Value24;

            public double Value25;

            public double Value26;

            public double Value27;

            public double Value28;

            public bool Flag1;

            public bool Flag2;

            public bool Flag3;

            public bool Flag4;

            public bool Flag5;

            public bool Flag6;

            public bool Flag7;

            public bool Flag8;

            public bool Flag9;

            public bool Flag10;

            public bool Flag11;

            public bool Flag12;

            public bool Flag13;

            public bool Flag14;

            public bool Flag15;

            public bool Flag16;

            public bool Flag17;

            public bool Flag18;

            public bool Flag19;

            public bool Flag20;

            public bool Flag21;

            public bool Flag22;

            public bool Flag23;

            public bool Flag24;

            public bool Flag25;

            public bool Flag26;

            public bool Flag27;

            public bool Flag28;
        }

        /// <summary>
        /// Seven doubles; code holding only a SpliceDataValues reference cannot reach the eleven
        /// extra fields without a cast to ExtendedSpliceData.
        /// </summary>
        private class SpliceDataValues
        {
            public double Value1;

            public double Value2;

            public double Value3;

            public double Value4;

            public double Value5;

            public double Value6;

            public double Value7;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SpliceDataValues()
            {
            }
        }

        /// <summary>
        /// Instances carry the seven base values plus eleven more, and can be passed wherever
        /// SpliceDataValues is expected. The base constructor runs before this one.
        /// </summary>
        private class ExtendedSpliceData : SpliceDataValues
        {
            public double ExtraValue1;

            public double ExtraValue2;

            public double ExtraValue3;

            public double ExtraValue4;

            public double ExtraValue5;

            public double ExtraValue6;

            public double ExtraValue7;

            public double ExtraValue8;

            public double ExtraValue9;

            public double ExtraValue10;

            public double ExtraValue11;

            /// <summary>
            /// After construction, all eighteen doubles read 0.0, the seven inherited ones and the
            /// eleven declared here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ExtendedSpliceData()
            {
            }
        }
    }
}
