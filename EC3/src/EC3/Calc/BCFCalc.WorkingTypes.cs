/*
 * Declares three private helper types nested in BCFCalc, which its methods use to hold
 * intermediate data during a calculation. ValueSet groups twelve numbers with chosen starting
 * values. CalculationState is a flat record of two section and material pairs, two analysis-type
 * settings, many numbers, two indexes, two texts and a list. WorkData bundles two RowGeometry, two
 * EffectiveLengthSet, one RowResistances and one Acceptance. Apart from ValueSet's constructor,
 * none of them has behaviour; they only store fields for BCFCalc's methods to read and write.
 */
namespace EC3.Calc
{
    using BraveRex.Data;
    using EC3.Data;
    using System.Collections.Generic;

    public partial class BCFCalc : BaseCalc
    {
        private class ValueSet
        {
            public ValueSet()
            {
                // Ten of the twelve values start as NaN. If one is read before it is assigned, any
                // arithmetic with it yields NaN and any comparison with it is false, so the unset
                // value cannot pass as a plausible zero.
                this.Value1 = double.NaN;
                this.Value3 = double.NaN;
                this.Value4 = double.NaN;
                this.Value5 = double.NaN;
                this.Value6 = double.NaN;
                this.Value2 = double.NaN;
                this.Value7 = double.NaN;
                this.Value8 = double.NaN;
                this.Value9 = double.NaN;
                this.Value10 = double.NaN;
                // Value11 and Value12 start at 0.0 instead, so they can be added to before any
                // assignment without turning the result into NaN. For example, adding 3.5 to
                // Value11 gives 3.5.
                this.Value11 = 0.0;
                this.Value12 = 0.0;
            }

            public double Value1 { get; set; }

            public double Value2 { get; set; }

            public double Value3 { get; set; }

            public double Value4 { get; set; }

            public double Value5 { get; set; }

            public double Value6 { get; set; }

            public double Value7 { get; set; }

            public double Value8 { get; set; }

            public double Value9 { get; set; }

            public double Value10 { get; set; }

            public double Value11 { get; set; }

            public double Value12 { get; set; }
        }

        /// <summary>
        /// There is no constructor and there are no initializers. Each double and int starts at 0
        /// and each string at null, and the remaining fields start at their types' default values.
        /// A stored 0 therefore cannot be told apart from a field that was never set.
        /// </summary>
        private class CalculationState
        {
            public Section FirstSection;

            public Material FirstMaterial;

            public Section SecondSection;

            public Material SecondMaterial;

            public double Value01;

            public double Value02;

            public double Value03;

            public double Value04;

            public double Value05;

            public GlobalAnalysisType GlobalAnalysis;

            public FrameAnalysisType FrameAnalysis;

            public double Value06;

            public double Value07;

            public double Value08;

            public double Value09;

            public double Value10;

            public double Value11;

            public double Value12;

            public double Value13;

            public double Value14;

            public int Index1;

            public double Value15;

            public double Value16;

            public double Value17;

            public double Value18;

            public double Value19;

            public double Value20;

            public double Value21;

            public double Value22;

            public double Value23;

            public int Index2;

            public double Value24;

            public double Value25;

            public double Value26;

            public double Value27;

            public double Value28;

            public double Value29;

            public double Value30;

            public double Value31;

            public double Value32;

            public double Value33;

            public double Value34;

            public double Value35;

            public double Value36;

            public double Value37;

            public double Value38;

            public double Value39;

            public double Value40;

            public double Value41;

            public double Value42;

            public double Value43;

            public double Value44;

            public double Value45;

            public double Value46;

            public double Value47;

            public double Value48;

            public double Value49;

            public double Value50;

            public double Value51;

            public string Text1;

            public double Value52;

            /// <summary>
            /// This list is null until a list object is assigned, so it must be created before
            /// anything is added to it.
            /// </summary>
            public List<double> ValueList;

            public string Text2;

            public double Value53;

            public double Value54;

            public double Value55;

            public double Value56;

            public double Value57;

            public double Value58;

            public double Value59;

            public double Value60;

            public double Value61;
        }

        /// <summary>
        /// Four of these members start at their type's default value. ItemData and EntryData are
        /// constructed here, so each WorkData has its own RowResistances and Acceptance that can be
        /// filled in without first creating them.
        /// </summary>
        private class WorkData
        {
            public BCFCalc.RowGeometry FirstItem = default(BCFCalc.RowGeometry);

            public BCFCalc.RowGeometry SecondItem = default(BCFCalc.RowGeometry);

            public BCFCalc.EffectiveLengthSet FirstEntry = default(BCFCalc.EffectiveLengthSet);

            public BCFCalc.EffectiveLengthSet SecondEntry = default(BCFCalc.EffectiveLengthSet);

            public BCFCalc.RowResistances ItemData = new BCFCalc.RowResistances();

            public BCFCalc.Acceptance EntryData = new BCFCalc.Acceptance();
        }
    }
}
