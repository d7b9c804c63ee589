/*
 * Plain data types and small helpers nested in ApexCalc for the apex connection calculation.
 * ApexInput gathers heights, thicknesses, welds and moments, and ConnectionParameters gathers the
 * plate, web, bolt area and partial factors. Each ApexRow holds an ApexResult and each BoltRow a
 * BoltRowInput and a RowLengths, while RowData joins a row's geometry, lengths and results. The
 * types hold public fields and keep no invariants of their own, so whoever fills them decides what
 * is valid. The helpers reduce two values with Math.Min or read a material's yield strength.
 */
using System;
using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class ApexCalc
    {
        internal partial class ApexInput
        {
            /// <summary>
            /// Fields with no initializers: a new ApexInput has every double at 0.
            /// </summary>
            public double Beam2EA;
            public double Beam2ES;
            public double Beam2Height;
            public double BeamHeight;
            public double BeamThickness2;
            public double BeamTypeHeight;
            public double BeamTypeWidth;
            public double EdgePlatesHeight;
            public double EndPlateUpper;
            public double KappaUpper;
            public double Moment1;
            public double StiffenerLowerHeight;
            public double StiffenerLowerThickness;
            public double StiffenerLowerWidth;
            public double StiffenerUpperHeight;
            /// <summary>
            /// A reference field with no initializer, so it is null on a new ApexInput until a list
            /// is assigned; reading Count before that throws.
            /// </summary>
            public System.Collections.Generic.List<double> StiffenerUpperMoments;
            public double StiffenerUpperThickness;
            public double Weld1;
            public double Weld4;
            public double Weld5;
            public double Weld6;
        }

        internal partial class ApexResult
        {
            public double M2;
            public double DistanceM;
            public double EdgeLength;
            public double Es;
            public bool IsBetween;
            public bool IsBeyond;
            public double Offset;
            public double W;
            public bool ActsAt05;
            public double EdgeDistance;
            public double FlangeDistance;
            public bool Swap;
        }

        internal partial class ApexRow
        {
            /// <summary>
            /// Null on a new ApexRow until an ApexResult is assigned.
            /// </summary>
            public EC3.Calc.ApexCalc.ApexResult Result;
        }

        internal partial class BoltRow
        {
            public BoltRowInput Input;
            /// <summary>
            /// Being a struct, Lengths needs no allocation: a new BoltRow starts with all eight
            /// lengths at zero, while Input starts null.
            /// </summary>
            public EC3.Calc.ApexCalc.RowLengths Lengths;
        }

        internal partial class BoltRowInput
        {
            /// <summary>
            /// Plain doubles and a flag with no checks; all start at zero or false on a new
            /// instance.
            /// </summary>
            public double E;
            public double Ex;
            public double M;
            public double M2;
            public double Mx;
            public bool NextToStiffener;
            public double P;
        }

        internal partial class CalcMode
        {
        }

        internal partial class ConnectionParameters
        {
            public double GammaM0;
            public double GammaM2;
            public Material PlateMaterial;
            public double PlateThickness;
            public double TensileArea;
            public double UltimateStrength;
            public double WebThickness;
            public double WebYieldStrength;
        }

        internal partial class Gap
        {
            public double Next;
            public double Position;
            public double Previous;

            /// <summary>
            /// Takes the values as given, with no check that Previous ≤ Position ≤ Next; all three
            /// are doubles, so arguments passed in the wrong order still compile.
            /// </summary>
            public Gap(double previous, double position, double next)
            {
                Previous = previous;
                Position = position;
                Next = next;
            }
        }

        internal partial class BoltRowCheck
        {
        }

        internal partial class ResistanceLimits
        {
            public double Limit;
            public double Resistance;
        }

        internal partial class RowData
        {
            public RowDataGeometry Geometry;
            public RowDataLengths Lengths;
            public EC3.Calc.ApexCalc.RowResults Results;
        }

        internal partial class RowDataLengths
        {
            public double CircularGroupLength;
            public double Mode1Length;
            public double Mode2Length;
            public double NonCircularGroupLength;
            public double WebEffectiveLength;
        }

        internal partial class RowDataGeometry
        {
            public double EdgeDistance;
            /// <summary>
            /// Both flags start false on a new RowDataGeometry until set.
            /// </summary>
            public bool InGroup;
            public bool IsFirstInGroup;
            public double WeldDistance;
        }

        internal partial struct RowLengths
        {
            /// <summary>
            /// RowLengths is a struct: assigning it to a local copies all eight values, so changes
            /// made to the copy don't reach the BoltRow it came from.
            /// </summary>
            public double GroupLeff1;
            public double GroupLeff2;
            public double GroupLeffCp;
            public double GroupLeffNc;
            public double Leff1;
            public double Leff2;
            public double LeffCp;
            public double LeffNc;
        }

        internal partial class RowResults
        {
            public double GroupResistance;
            public double Mode1Resistance;
            public double Mode2Resistance;
            public double Mode3Resistance;
            public double BoltsCapacity;
            public double EffectiveTensionResistance;
            /// <summary>
            /// GroupRows and WebGroupRows start null on a new RowResults; the doubles start at zero
            /// until set.
            /// </summary>
            public System.Collections.Generic.List<EC3.Data.GroupCapacityRow> GroupRows;
            public double Mode1PlasticMoment;
            public double Mode2PlasticMoment;
            public double ReducedTensionResistance;
            public double TensionResistance;
            public double WebGroupResistance;
            public System.Collections.Generic.List<EC3.Data.GroupCapacityRow> WebGroupRows;
            public double WebResistance;
        }

        internal partial class RowTensionData
        {
            public double CircularLength;
            public double EdgeDistance;
            public bool InGroup;
            public int Index;
            public double NonCircularLength;
            public double TensionResistance;
            public double WeldDistance;

            /// <summary>
            /// The parameter order differs from the field order; circularLength, nonCircularLength,
            /// weldDistance and edgeDistance are all doubles, so a swap compiles unnoticed. Nothing
            /// is checked or derived.
            /// </summary>
            public RowTensionData(bool inGroup, int index, double tensionResistance, double circularLength, double nonCircularLength, double weldDistance, double edgeDistance)
            {
                InGroup = inGroup;
                Index = index;
                TensionResistance = tensionResistance;
                CircularLength = circularLength;
                NonCircularLength = nonCircularLength;
                WeldDistance = weldDistance;
                EdgeDistance = edgeDistance;
            }
        }

        /// <summary>
        /// The web checks of the apex stiffener flanges: the crushing, buckling and web
        /// resistances, the resistance that governs, the force and the ratio of each side.
        /// </summary>
        private partial class StiffenerWebCheck
        {
            private double first;
            private double second;
            private double third;
            private double fourth;

            /// <summary>
            /// Upper values belong to the upper flange and Lower values to the lower; every field
            /// starts at zero, so an unset resistance reads as zero, not NaN.
            /// </summary>
            public double UpperCrushing;
            public double UpperBuckling;
            public double UpperWeb;
            public double UpperResistance;
            public double UpperForce;
            public double UpperRatio;
            public double LowerCrushing;
            public double LowerBuckling;
            public double LowerWeb;
            public double LowerResistance;
            public double LowerForce;
            public double LowerRatio;

            /// <summary>
            /// Only the upper crushing value has a setter; the other results are public fields and
            /// are set directly.
            /// </summary>
            public void SetUpperCrushing(double value)
            {
                UpperCrushing = value;
            }

            /// <summary>
            /// The getters return the public fields unchanged, so reading a field directly gives
            /// the same value.
            /// </summary>
            public double GetUpperCrushing() { return UpperCrushing; }
            public double GetUpperBuckling() { return UpperBuckling; }
            public double GetUpperWeb() { return UpperWeb; }
            public double GetUpperResistance() { return UpperResistance; }
            public double GetLowerCrushing() { return LowerCrushing; }
            public double GetLowerBuckling() { return LowerBuckling; }
            public double GetLowerWeb() { return LowerWeb; }
            public double GetLowerResistance() { return LowerResistance; }
            public double GetLowerForce() { return LowerForce; }
        }

        private partial class ApexGeometry
        {
            /// <summary>
            /// Each setter stores its value as given, NaN included, with no range check.
            /// </summary>
            public void SetValue9(double value) { _value9 = value; }
            public void SetValue10(double value) { _value10 = value; }
            public void SetValue11(double value) { _value11 = value; }
            public void SetValue12(double value) { _value12 = value; }

            // The two checks that choose which values start as NaN: all ten do.
            private static bool AlwaysTrue() { return true; }
            private static bool AlwaysFalse() { return false; }

            // The obfuscator's start-up call for an instance, which does nothing.
            private static void InitializeInstance(ApexGeometry geometry) { }
        }

        /// <summary>Leff,1 of a row: the smaller of its circular and non-circular lengths.</summary>
        private double GetLeff1(double circular, double nonCircular)
        {
            // E.g. circular 250 and non-circular 210 give 210; a NaN in either gives NaN, as
            // Math.Min does.
            return Math.Min(circular, nonCircular);
        }

        private double GetWeldDistance(RowDataGeometry geometry)
        {
            // A null geometry throws NullReferenceException; otherwise the stored value is
            // returned unchanged.
            return geometry.WeldDistance;
        }

        /// <summary>All three T-stub modes are checked (EN 1993-1-8, 6.2.4).</summary>
        private bool CheckAllModes()
        {
            // Returns a constant, so every caller gets the same answer whatever the row or data.
            return true;
        }

        /// <summary>The plate width limits of the effective lengths apply.</summary>
        private bool IgnoresWidthLimits()
        {
            return false;
        }

        private double Lesser(double a, double b)
        {
            // Same as Math.Min: Lesser(3, 5) is 3, and a NaN on either side makes the result NaN.
            return Math.Min(a, b);
        }

        /// <summary>Yield strength of a material in MPa.</summary>
        private double YieldStrength(Material material)
        {
            // A null material ends in a NullReferenceException, as Resistance is read with no
            // check.
            return BraveRex.Converters.Units.ValueToMega((double)material.Resistance);
        }

        /// <summary>
        /// m2 of a row between the flanges: the smaller of its distances to them (EN 1993-1-8,
        /// fig. 6.11).
        /// </summary>
        private double RowM2(double first, double second)
        {
            // E.g. distances of 40 and 55 from the two flanges give m2 = 40.
            return Math.Min(first, second);
        }
    }
}
