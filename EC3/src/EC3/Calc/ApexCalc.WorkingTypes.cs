/*
 * Declares the private working types ApexCalc uses to carry inputs, intermediate row and plate
 * values, check outcomes and results through a calculation. They hold data only, with no logic
 * beyond four pass-through properties. CalculationState ties three of them together. It holds a
 * RowValues and a PlateValues by value and a ResultData by reference. Code that passes the state
 * object around therefore shares the results, but it must write struct members through the state's
 * own fields for those changes to stick.
 */
namespace EC3.Calc
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using EC3.Data;
    using BraveRex.Data;

    public partial class ApexCalc : BaseCalc
    {
        private partial class StiffenerWebCheck
        {
            /// <summary>
            /// Each of the four properties reads and writes its field directly with no range check,
            /// so any double is stored as given, including NaN or a negative value.
            /// </summary>
            public double First
            {
                get { return first; }
                set { first = value; }
            }

            public double Second
            {
                get { return second; }
                set { second = value; }
            }

            public double Third
            {
                get { return third; }
                set { third = value; }
            }

            public double Fourth
            {
                get { return fourth; }
                set { fourth = value; }
            }
        }

        /// <summary>
        /// All numeric fields start at zero and Section, Material, Label, Values and Description
        /// start null. Nothing here fills them, so code that reads Values must expect null until a
        /// list is assigned.
        /// </summary>
        private class InputData
        {
            public BraveRex.Data.Section Section;
            public BraveRex.Data.Material Material;
            public double Dimension1;
            public double Dimension2;
            public double Dimension3;
            public double Dimension4;
            public double Dimension5;
            public EC3.Data.GlobalAnalysisType GlobalAnalysis;
            public EC3.Data.FrameAnalysisType FrameAnalysis;
            public double Parameter1;
            public double Parameter2;
            public double Parameter3;
            public double Parameter4;
            public double Parameter5;
            public double Parameter6;
            public double Parameter7;
            public double Parameter8;
            public double Parameter9;
            public double Parameter10;
            public double Parameter11;
            public double Parameter12;
            public double Parameter13;
            public double Parameter14;
            public double Parameter15;
            public double Parameter16;
            public double Parameter17;
            public double Parameter18;
            public double Parameter19;
            public double Parameter20;
            public double Parameter21;
            public double Parameter22;
            public double Parameter23;
            public double Parameter24;
            public double Parameter25;
            public double Parameter26;
            public double Parameter27;
            public double Parameter28;
            public double Parameter29;
            public double Parameter30;
            public double Parameter31;
            public double Parameter32;
            public double Parameter33;
            public double Parameter34;
            public double Parameter35;
            public double Parameter36;
            public double Parameter37;
            public double Parameter38;
            public double Parameter39;
            public double Parameter40;
            public double Parameter41;
            public string Label;
            public List<double> Values;
            public string Description;
            public double Factor1;
            public double Factor2;
            public double Factor3;
        }

        /// <summary>
        /// Rows and Plates are fields of struct type, so state.Rows.Value1 = x updates the stored
        /// value in place. Copying state.Rows to a local and changing that copy leaves the state
        /// unchanged. Turning these fields into properties would make the in-place form stop
        /// compiling.
        /// </summary>
        private class CalculationState
        {
            public RowValues Rows;
            public PlateValues Plates;
            public ResultData Results;

            public CalculationState()
            {
                // Both structs start with every double at zero and every flag false. Results gets
                // a fresh object, so each state has its own results rather than one shared
                // instance.
                this.Rows = default(RowValues);
                this.Plates = default(PlateValues);
                this.Results = new ResultData();
            }
        }

        private class ResultData
        {
            public double Result1;
            public double Result2;
            public double Result3;
            public double Result4;
            public double Result5;
            public double Result6;
            public double Result7;
            public double Result8;
            public double Result9;
            public double Result10;
            public double Result11;
            public double Result12;
            public double Result13;
            /// <summary>
            /// The three group lists have no initializer, so they stay null until assigned and must
            /// be created before Add is called on them.
            /// </summary>
            public List<EC3.Data.GroupCapacityRow> GroupRows1;
            public List<EC3.Data.GroupCapacityRow> GroupRows2;
            public List<EC3.Data.GroupCapacityRow> GroupRows3;
            public double Result14;
            public double Result15;
            public double Result16;
            public double Result17;
            public double Result18;
            public double Result19;
            public double Result20;
        }

        /// <summary>
        /// This is a class rather than a struct, so an instance placed in several collections is
        /// shared, and a change made through one reference shows through all of them.
        /// </summary>
        private class BoltRowData
        {
            public int Index;
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
            public bool Flag;
        }

        /// <summary>
        /// Like BoltRowData, this is held by reference, and a new instance has all three components
        /// at zero.
        /// </summary>
        private class ForceComponents
        {
            public double Component1;
            public double Component2;
            public double Component3;
        }

        /// <summary>
        /// Assigning a CheckValues copies all fifteen doubles and fifteen flags, so a check filled
        /// in on a copy does not reach the original. A new value has every number zero and every
        /// flag false.
        /// </summary>
        private struct CheckValues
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
            public bool Check1;
            public bool Check2;
            public bool Check3;
            public bool Check4;
            public bool Check5;
            public bool Check6;
            public bool Check7;
            public bool Check8;
            public bool Check9;
            public bool Check10;
            public bool Check11;
            public bool Check12;
            public bool Check13;
            public bool Check14;
            public bool Check15;
        }

        /// <summary>
        /// A default RowValues reads as six zero doubles, four false flags and two more zero
        /// doubles, so an unset flag cannot be told apart from one deliberately set to false.
        /// </summary>
        private struct RowValues
        {
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
            public double Value6;
            public bool Flag1;
            public bool Flag2;
            public bool Flag3;
            public bool Flag4;
            public double Value7;
            public double Value8;
        }

        /// <summary>
        /// Like RowValues, PlateValues is copied on assignment. A method that takes it by value and
        /// changes it leaves the caller's copy as it was, unless the value is passed by ref or
        /// returned.
        /// </summary>
        private struct PlateValues
        {
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
            public double Value6;
            public double Value7;
            public double Value8;
        }
    }
}
