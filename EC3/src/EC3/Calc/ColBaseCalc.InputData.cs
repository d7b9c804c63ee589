/*
 * Declares private data holders nested in the partial ColBaseCalc class, with no methods.
 * InputData is a class of public fields that groups sections, materials, bolt and anchor data,
 * enum-typed kinds, flags, counts, lists and many numbered doubles. Two structs hold further sets
 * of doubles, and a delegate type reads one double from an InputData.
 */
using System.Collections.Generic;
using System.Windows;
using EC3.Data;
using BraveRex.Data;

using EC3.Calc;

namespace EC3.Calc
{
    public partial class ColBaseCalc : BaseCalc
    {
        /// <summary>
        /// Any method that takes one InputData and returns a double fits this type, so a caller can
        /// pass the choice of which value to read as an argument.
        /// </summary>
        private delegate double ValueGetter(InputData iDat);

        /// <summary>
        /// As a class, an instance is shared by reference, so a change made through any holder is
        /// seen by all others; unassigned fields default to null, zero or false.
        /// </summary>
        private class InputData
        {
            public Section Section1;
            public Material Material1;
            public Section Section2;
            public Material Material2;
            public Material Material3;
            public Material Material4;
            public EffectiveAreaOfBoltForShear BoltShearArea;
            public double Value01, Value02, Value03, Value04;
            public double Value05, Value06, Value07, Value08;
            public double Value09, Value10, Value11, Value12;
            public double Value13, Value14, Value15, Value16;
            public bool Flag1;
            public int Count1;
            public bool Flag2;
            public double Value17, Value18, Value19, Value20;
            public double Value21, Value22, Value23, Value24;
            public double Value25, Value26, Value27, Value28;
            public double Value29, Value30;
            public double Value31, Value32, Value33, Value34;
            public double Value35, Value36, Value37, Value38;
            public double Value39, Value40, Value41, Value42;
            public double Value43;
            public bool Flag3;
            public double Value44;
            public bool Flag4;
            public double Value45;
            public bool Flag5;
            public double Value46;
            public SectionIncrease Kind1;
            public double Value47, Value48, Value49, Value50;
            public double Value51;
            public AnchorBoltData AnchorBolt;
            public double Value52, Value53, Value54, Value55;
            public double Value56, Value57, Value58, Value59;
            public double Value60, Value61;
            public int Count2;
            public double Value62;
            /// <summary>
            /// Neither list is created here, so both stay null until assigned.
            /// </summary>
            public List<double> Values1, Values2;
            public string Text;
            public double Value63, Value64, Value65;
            public bool Flag6, Flag7;
            public List<AnchorRow> Items;
            public double Value66, Value67;
            public CompressionCheck Kind2;
            public double Value68, Value69;
            public BendingCheck Kind3;
            public double Value70, Value71, Value72;
            public ShearCheck Kind4;
            public double Value73, Value74, Value75, Value76;
            public double Value77, Value78, Value79, Value80;
        }

        /// <summary>
        /// Holds fourteen doubles and fourteen bools; as a struct it is copied on assignment, so
        /// changes made to a copy leave the source unchanged.
        /// </summary>
        private struct CheckValues
        {
            public double Value01, Value02, Value03, Value04, Value05, Value06, Value07, Value08, Value09, Value10, Value11, Value12, Value13, Value14;
            public bool Flag01, Flag02, Flag03, Flag04, Flag05, Flag06, Flag07, Flag08, Flag09, Flag10, Flag11, Flag12, Flag13, Flag14;
        }

        /// <summary>
        /// A value type of ten doubles, all zero until set.
        /// </summary>
        private struct ExtraValues
        {
            public double Value01, Value02, Value03, Value04, Value05, Value06, Value07, Value08, Value09, Value10;
        }
    }
}
