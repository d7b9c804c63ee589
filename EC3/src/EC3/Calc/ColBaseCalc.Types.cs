/*
 * Holds the nested data types that the column base calculation passes between its steps: per-axis
 * results, check inputs, bearing, bolt group, shear and stiffener values. It also holds small
 * helpers for units, rounding, clamping and casting, and the choice among the moment resistance
 * cases of the base. CalcResistance1 to 4 each read the eccentricity, lever arms and side
 * resistances already stored on one ColumnBaseData. Each returns positive infinity unless its own
 * condition on the eccentricity holds; otherwise it calls Governing, which gets a pair of moments
 * from CalcUtils.MomentResistances, writes them back onto that same ColumnBaseData and returns the
 * smaller. Those inputs must therefore be set before any case is evaluated, and each applicable
 * case overwrites LeftMoment and RightMoment.
 */
using System;
using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class ColBaseCalc
    {
        internal partial class AHEPMLPOEDILPLAFHKNIBNAAKOGMAEIFGNMJ
        {
        }

        internal partial struct AnchorBoltResult
        {
            /// <summary>
            /// AnchorBoltResult is a struct, so assigning it, for example into
            /// BoltGroupResult.Anchor, copies all four values; later changes to one copy leave the
            /// other unchanged.
            /// </summary>
            public double AnchorResistance;
            public double BoltFactor;
            public double BondResistance;
            public double TensionResistance;
        }

        internal partial class AxisResult
        {
            public EC3.Data.ResultDouble AnchorageLength;
            public EC3.Data.AnchorBoltData AnchorBolt;
            public EC3.Data.ResultDouble AnchorEmbedment;
            public EC3.Data.ResultDouble AnchorLength;
            public double AnchorRatio;
            public double AnchorRows;
            public double AnchorType;
            public double AnchorUltimateStrength;
            public double AxialForce;
            /// <summary>
            /// AxisResultBearing, AxisResultJoint and AxisResultShear are classes, so Bearing,
            /// Joint and Shear stay null until an instance is assigned, and two AxisResult objects
            /// given the same instance share it.
            /// </summary>
            public AxisResultBearing Bearing;
            public EC3.Data.ResultDouble BearingLength;
            public EC3.Data.ResultDouble BearingWidth;
            public double BendingMoment;
            public EC3.Data.ResultDouble BendingRatio;
            public EC3.Data.ResultDouble BetaW;
            public double CalculationType;
            public EC3.Data.ResultDouble ColumnHeight;
            public BraveRex.Data.Material ColumnMaterial;
            public double ColumnName;
            public BraveRex.Data.Section ColumnProfile;
            public EC3.Data.ResultDouble ColumnWebTensionRatio;
            public double Combination;
            public EC3.Data.ResultDouble CompressionForce;
            public EC3.Data.ResultDouble ConcreteArea;
            public BraveRex.Data.Material ConcreteClass;
            public EC3.Data.ResultDouble ConcreteFactor;
            public EC3.Data.ResultDouble ConcreteHeight;
            public double ConcreteStrength;
            public double DesignCode;
            public EC3.Data.ResultDouble Eccentricity;
            public double EdgeDistance1;
            public double EdgeDistance2;
            public EC3.Data.ResultDouble EdgeFactor;
            public EC3.Data.ResultDouble FlangeWeld;
            public EC3.Data.ResultDouble FoundationFactor;
            public EC3.Data.ResultDouble FoundationLength;
            public EC3.Data.ResultDouble FoundationWidth;
            public EC3.Data.ResultDouble GammaC;
            public EC3.Data.ResultDouble GammaM2;
            public EC3.Data.ResultDouble GammaMb;
            public EC3.Data.ResultDouble GroutThickness;
            public double HoleDiameter;
            public EC3.Data.ResultDouble InteractionRatio;
            public AxisResultJoint Joint;
            /// <summary>
            /// Modes, Pitches1 and Pitches2 are reference fields with no initializer, so each is
            /// null until a list is assigned; a caller reading them must assign first.
            /// </summary>
            public System.Collections.Generic.List<double> Modes;
            public double NodeName;
            public System.Collections.Generic.List<double> Pitches1;
            public System.Collections.Generic.List<double> Pitches2;
            public EC3.Data.ResultDouble PlateLength;
            public BraveRex.Data.Material PlateMaterial;
            public double PlateRatio;
            public double PlateThickness;
            public double PlateUltimateStrength;
            public EC3.Data.ResultDouble PlateWidth;
            public double PlateYieldStrength;
            public double RequiredPlateThickness;
            public EC3.Data.ResultDouble RibThickness;
            public EC3.Data.ResultDouble RibWeld;
            public AxisResultShear Shear;
            public double ShearForce;
            public EC3.Data.ResultDouble ShearRatio;
            public EC3.Data.ResultDouble StiffenerHeight;
            public EC3.Data.ResultDouble StiffenerLength;
            public BraveRex.Data.Material StiffenerMaterial;
            public BraveRex.Data.Section StiffenerProfile;
            public EC3.Data.ResultDouble StiffenerThickness;
            public EC3.Data.ResultDouble StiffenerWeld;
            public EC3.Data.ResultDouble TensionRatio;
            public EC3.Data.ResultDouble WebWeld;
            public double WeldRatio;
            public EC3.Data.ResultDouble WeldStress;
            public EC3.Data.ResultDouble WingWeld;
        }

        internal partial class AxisResultShear
        {
            /// <summary>
            /// These shear resistances are reached through AxisResult.Shear, so they can only be
            /// read or set once that field holds an instance.
            /// </summary>
            public EC3.Data.ResultDouble F2vbRd;
            public EC3.Data.ResultDouble FbRd;
            public EC3.Data.ResultDouble FfRd;
            public EC3.Data.ResultDouble Fvb1Rd;
            public EC3.Data.ResultDouble FvjRd;
            public EC3.Data.ResultDouble FvRd;
            public EC3.Data.ResultDouble FvRdWg;
        }

        internal partial class AxisResultJoint
        {
            /// <summary>
            /// Reached through AxisResult.Joint; LeverArm and Mode are plain doubles, while the
            /// resistances and moments are ResultDouble values.
            /// </summary>
            public EC3.Data.ResultDouble FClRd;
            public EC3.Data.ResultDouble FcRd;
            public EC3.Data.ResultDouble FCrRd;
            public EC3.Data.ResultDouble FTlRd;
            public EC3.Data.ResultDouble FtRd;
            public EC3.Data.ResultDouble FTrRd;
            public double LeverArm;
            public double Mode;
            public EC3.Data.ResultDouble MRd;
            public EC3.Data.ResultDouble MRd1;
            public EC3.Data.ResultDouble MRd2;
        }

        internal partial class AxisResultBearing
        {
            /// <summary>
            /// Reached through AxisResult.Bearing; Fcd is the only plain double in the group.
            /// </summary>
            public EC3.Data.ResultDouble AdditionalWidth;
            public EC3.Data.ResultDouble Alpha;
            public EC3.Data.ResultDouble BetaJ;
            public EC3.Data.ResultDouble EffectiveArea;
            public double Fcd;
            public EC3.Data.ResultDouble Fj;
            public EC3.Data.ResultDouble Fjd;
        }

        internal partial struct BearingData
        {
            /// <summary>
            /// BearingData is a struct held in the ColumnBaseData.Bearing field, so
            /// data.Bearing.PlateWidth = x changes the stored value in place, but a copy taken into
            /// a local variable must be assigned back to take effect.
            /// </summary>
            public double BearingStrength;
            public double BearingStrengthSum;
            public double BearingWidth;
            public double ConcreteDesignStrength;
            public double ExtensionArea;
            public double ExtensionBearingStrength;
            public double ExtensionLength;
            public double ExtensionWidth;
            public double ExtraArea;
            public double ExtraBearingStrength;
            public double FlangeArea;
            public double FlangeBearingStrength;
            public double FlangeStubLength;
            public double FlangeStubWidth;
            public double JointCoefficient;
            public double PlateLength;
            public double PlateThickness;
            public double PlateWidth;
            public double SecondFlangeArea;
            public double SecondFlangeBearingStrength;
            public double StubWidth;
            public double TotalArea;
            public double WebArea;
            public double WebBearingStrength;
            public double WebLength;
            public double WebStubLength;
            public double WebStubWidth;
            public double YieldStrength;
        }

        internal partial struct BoltGroupResult
        {
            /// <summary>
            /// Anchor is a struct inside a struct, so it is copied along with the BoltGroupResult
            /// that holds it.
            /// </summary>
            public EC3.Calc.ColBaseCalc.AnchorBoltResult Anchor;
            public double BeffWc;
            public double BoltCount;
            public double Ft12Rd;
            public double Ft3Rd;
            public double FtRd;
            public double FtWcRd;
            public double GroupType;
            public double LeffTstub;
            public double Meff;
            public double Mpl1Rd;
            public double Omega;
        }

        internal partial struct CaseOptions
        {
        }

        internal partial class CheckArgument
        {
        }

        internal partial class CheckData
        {
            /// <summary>
            /// Every numeric and bool field starts at zero or false; BaseSection, ColumnSection,
            /// ColumnSteel, the two spacing lists, BoltDiameter, Resistances and
            /// StiffenerIncrements start null.
            /// </summary>
            public double AnchorageOption;
            public double AnchorBolts;
            public EC3.Data.AnchorBoltType AnchorType;
            public double Area;
            public double AxialRatio;
            public double AxialResistance;
            public double BaseFlangeThickness;
            public double BaseLength;
            public double BaseMaterial;
            public double BaseOffset;
            public double BaseRootRadius;
            public BraveRex.Data.Section BaseSection;
            public double BaseSetting;
            public double BaseWebThickness;
            public double BaseWidth;
            public double BaseYieldStrength;
            public double BendingModulus;
            public double BoltColumns;
            /// <summary>
            /// BoltColumnSpacings and ColumnSpacings are separate list fields; filling one leaves
            /// the other null.
            /// </summary>
            public System.Collections.Generic.List<double> BoltColumnSpacings;
            /// <summary>
            /// BoltCount is an int while BoltColumns and BoltRows are doubles, so dividing
            /// BoltCount by another int truncates: 5 / 2 gives 2.
            /// </summary>
            public int BoltCount;
            /// <summary>
            /// Declared as object, so a number stored here is boxed, and it must be unboxed as its
            /// exact type: a boxed double read as (int) throws InvalidCastException.
            /// </summary>
            public object BoltDiameter;
            public double BoltEdgeDistance;
            public double BoltRows;
            public double BoltSideDistance;
            public System.Collections.Generic.List<double> ColumnSpacings;
            public double BoltStressArea;
            public double BoltUltimateStrength;
            public double BoltYieldStrength;
            public double BoxHeight;
            public double BoxLength;
            public double BoxWidth;
            public double CaseName;
            public double Clearance;
            public double CodeFactorA;
            public double CodeFactorB;
            public double CodeFactorC;
            public double CodeFactorD;
            public double ColumnDistance;
            public double ColumnFlangeThickness;
            public double ColumnHeight;
            public double ColumnRootRadius;
            public BraveRex.Data.Section ColumnSection;
            public double ColumnSetting;
            public BraveRex.Data.Material ColumnSteel;
            public double ColumnWebThickness;
            public double ColumnWidth;
            public double Cover;
            public double CutStiffenerActive;
            public double CutStiffenerHeight;
            public double CutStiffenerL1;
            public double CutStiffenerLength;
            public double CutStiffenerThickness;
            public double CutStiffenerWidth;
            public double Depth;
            public double EmbedmentLength;
            public double GammaM0;
            public double HorizontalStiffenerActive;
            public double HorizontalStiffenerThickness;
            public double LoadingValue;
            public double Modulus;
            public double Moment;
            public double MomentRatio;
            /// <summary>
            /// A separate field from Resistances.MomentResistance; writing one does not update the
            /// other.
            /// </summary>
            public double MomentResistance;
            public double NormalForce;
            public double OptionA;
            public double OptionB;
            public double OptionC;
            public double OptionD;
            public double PlateLength;
            public double PlateMaterial;
            public double PlateMaximumStrength;
            public double PlateThickness;
            public double PlateWidth;
            public double PlateYieldStrength;
            /// <summary>
            /// A class reference, null until assigned, so Resistances.MomentResistance throws
            /// NullReferenceException before that.
            /// </summary>
            public CheckDataResistances Resistances;
            public int SectionClass;
            public double ShearAreaY;
            public double ShearAreaZ;
            public double ShearForce;
            public double ShearRatio;
            public double ShearResistance;
            public double ShiftLength;
            public double ShiftWidth;
            /// <summary>
            /// A class whose members repeat the names of Area, BendingModulus, Modulus, ShearAreaY
            /// and ShearAreaZ on CheckData but are stored separately; null until assigned.
            /// </summary>
            public CheckDataStiffenerIncrements StiffenerIncrements;
            public double StiffenerMaterial;
            public double StiffenerYieldStrength;
            public double SupplyValue;
            public double TopStiffenerActive;
            public double TopStiffenerThickness;
            public bool UseShearAreaY;
            public double WeldThickness;
            public double WorkValue1;
            public double WorkValue2;
            public double WorkValue3;
            public double WorkValue4;
            public double WorkValue5;
            public double WorkValue6;
            public double YieldStrength;
        }

        internal partial class CheckDataStiffenerIncrements
        {
            public double Area;
            public double BendingModulus;
            public double Modulus;
            public double ShearAreaY;
            public double ShearAreaZ;
        }

        internal partial class CheckDataResistances
        {
            public double MomentResistance;
        }

        /// <summary>
        /// Signature for checks that map one CheckArgument to a single double.
        /// </summary>
        internal delegate double CheckFunction(CheckArgument argument);

        internal partial class CheckItem
        {
        }

        internal partial class CMJMMOBOCLPACCOHPMFMPBPOMIMFIEPEBFFB
        {
        }

        internal partial class ColBaseVerification
        {
        }

        internal partial class ColumnBaseData
        {
            public double AnchorageLength;
            public EC3.Data.AnchorBoltData AnchorBolt;
            public double AxialForce;
            public double BasePlateLength;
            public double BasePlateWidth;
            /// <summary>
            /// A struct field on a class, so the bearing values can be set in place through
            /// data.Bearing.
            /// </summary>
            public EC3.Calc.ColBaseCalc.BearingData Bearing;
            public double BearingCapacity;
            public double BoltDiameter;
            public double BoltFactor;
            /// <summary>
            /// BoltGroupResult is a struct, so the list indexer returns a copy:
            /// data.BoltGroups[i].FtRd = x does not compile, and a changed group must be written
            /// back as a whole element.
            /// </summary>
            public System.Collections.Generic.List<EC3.Calc.ColBaseCalc.BoltGroupResult> BoltGroups;
            public double BoltStressArea;
            public double BoltUltimateStrength;
            public double ColumnDepth;
            public double ColumnWidth;
            public double ConcreteSafetyFactor;
            public double ConcreteStrength;
            public double EdgeOffset;
            public double FlangeThickness;
            public double FoundationDepth;
            public double FoundationLength;
            public double FoundationWidth;
            public double GammaC;
            public double GammaM2;
            public double GroupType;
            public double GroutStrength;
            public bool HasExtensions;
            public bool HasSingleExtension;
            public bool HasStiffeners;
            public bool IsAlternativeLayout;
            public double PlateThicknessInput;
            public double PlateYieldStrength;
            public double ReductionMajor;
            public double ReductionMinor;
            public double SteelSafetyFactor;
            public double TensionRatio;
            public double TotalTensionResistance;
            public bool UseFirstOption;
            public bool UseSecondOption;
            public bool UseThirdOption;
            public double Utilization;
            public double WebSpacing;
            public double WebTensionRatio;
            public double WebThickness;
            // The moment resistance of the joint (CalcResistance1 to 4): the lever arms from the
            // column's axis to the tension and compression sides, each side's resistance and the
            // eccentricity M/N.
            public double LeverArmTension;
            public double LeverArmCompression;
            public double TensionResistance;
            public double CompressionResistance;
            /// <summary>
            /// The four CalcResistance methods read it as e; with N &gt; 0, a positive e leads to
            /// case 1 or 2 and a negative one to case 3.
            /// </summary>
            public double Eccentricity;
            // The two moments of the case that applies: its left side's and its right side's.
            public double LeftMoment;
            /// <summary>
            /// Written by Governing each time an applicable case is evaluated, so after the cases
            /// are tried it holds the pair from whichever applicable case ran last.
            /// </summary>
            public double RightMoment;
        }

        internal partial class DetailingChecks
        {
            /// <summary>
            /// Each limit pairs with a bool of the same stem; they are independent fields, so
            /// changing a limit does not recompute its flag.
            /// </summary>
            public double EdgeDistance1Max;
            public bool EdgeDistance1MaxOk;
            public double EdgeDistance1Min;
            public bool EdgeDistance1MinOk;
            public double EdgeDistance2Max;
            public bool EdgeDistance2MaxOk;
            public double EdgeDistance2Min;
            public bool EdgeDistance2MinOk;
            public double FlangeWeldMin;
            public bool FlangeWeldOk;
            public double Pitch1Max;
            public bool Pitch1MaxOk;
            public double Pitch1Min;
            public bool Pitch1MinOk;
            public double Pitch2Max;
            public bool Pitch2MaxOk;
            public double Pitch2Min;
            public bool Pitch2MinOk;
            public double PlateThicknessMin;
            public bool PlateThicknessOk;
            public double RibWeldMin;
            public bool RibWeldOk;
            public double StiffenerWeldMin;
            public bool StiffenerWeldOk;
            public double WebWeldMin;
            public bool WebWeldOk;
            public double WingWeldMin;
            public bool WingWeldOk;
        }

        internal partial class ShearCheck
        {
        }

        internal partial class BendingCheck
        {
        }

        internal partial class AnchorRow
        {
        }

        internal partial class CheckState
        {
            /// <summary>
            /// AnchBoltNum is an int while BoltColumns is a double; ColumnSpacings is a reference
            /// and is null until assigned.
            /// </summary>
            public double ColumnEA;
            public double ColumnB;
            public int AnchBoltNum;
            public double ColumnH;
            public double BoltDistUpper;
            public double BoltDistSide;
            public double PlateHeight;
            public double PlateWidth;
            public double BoltColumns;
            public System.Collections.Generic.List<double> ColumnSpacings;
        }

        internal partial class SectionIncrease
        {
        }

        internal partial class CompressionCheck
        {
        }

        /// <summary>The smallest of the bolt pitches seen (Update).</summary>
        internal partial class PitchSearch
        {
            /// <summary>
            /// Starts at the double default of zero unless the caller sets it, and Update only
            /// lowers it from that value.
            /// </summary>
            public double Pitch;

            /// <summary>
            /// Keeps the smaller of the stored and given pitch: with Pitch 80, Update(60) leaves 60
            /// and a following Update(75) still leaves 60.
            /// </summary>
            public void Update(double pitch)
            {
                // Math.Min returns NaN when either argument is NaN, so one NaN pitch leaves Pitch
                // at NaN for every later update.
                Pitch = Math.Min(Pitch, pitch);
            }
        }

        internal partial class ShearCalcParam
        {
            /// <summary>
            /// Reference fields LugProfile, both spacing lists and ShearPlane, if it is a class,
            /// default to null; Shear is a struct and is always present.
            /// </summary>
            public double AxialForce;
            public double BoltCount;
            public double BoltDiameter;
            public double BoltUltimateStrength;
            public double BoltYieldStrength;
            public double ConcreteSafetyFactor;
            public double ConcreteStrength;
            public double EdgeDistance1;
            public double EdgeDistance2;
            public double FrictionCoefficient;
            public double GammaM2;
            public double GroutThickness;
            public bool HasShearLug;
            public double HoleDiameter;
            public bool IsPlateLug;
            public double LugFlangeThickness;
            public double LugLength;
            public BraveRex.Data.Section LugProfile;
            public double LugProfileHeight;
            public double LugUltimateStrength;
            public double LugWallThickness;
            public double LugWebThickness;
            public double LugWidth;
            public System.Collections.Generic.List<double> MajorAxisSpacings;
            public System.Collections.Generic.List<double> MinorAxisSpacings;
            public double PlateThickness;
            public double PlateUltimateStrength;
            /// <summary>
            /// ShearResult is a struct held as a field, so param.Shear.BoltResistance = x changes
            /// it in place, unlike a copy held in a local variable.
            /// </summary>
            public EC3.Calc.ColBaseCalc.ShearResult Shear;
            public double ShearForce;
            public bool ShearInMajorAxis;
            public EC3.Data.EffectiveAreaOfBoltForShear ShearPlane;
            public double ShearRatio;
            public double ShearResistance;
        }

        internal partial struct ShearResult
        {
            /// <summary>
            /// As a struct, copying a ShearResult copies every value, so results written into a
            /// copy do not reach the original.
            /// </summary>
            public double AlphaB;
            public double AlphaV;
            public double BearingResistance;
            public double BoltArea;
            public double BoltDiameter;
            public double BoltResistance;
            public double BoltShearResistance;
            public double BoltUltimateStrength;
            public double CompressionForce;
            public double ConcreteFactor;
            public double ConcreteStrength;
            public double FrictionCoefficient;
            public double FrictionResistance;
            public double GammaM2;
            public double K1;
            public double LugConcreteResistance;
            public double LugEffectiveDepth;
            public double LugEffectiveWidth;
            public double LugResistance;
            public double LugSteelResistance;
            public double PlateThickness;
            public double ShearResistance;
            public double ShearResistance1;
            public double ShearResistance2;
            public double UltimateStrength;
        }

        internal partial class StiffenerInput
        {
            /// <summary>
            /// The three Include flags are independent; Section is null until assigned.
            /// </summary>
            public bool IncludeLengthStiffeners;
            public bool IncludeWebStiffeners;
            public bool IncludeWidthStiffeners;
            public double Length;
            public BraveRex.Data.Section Section;
        }

        internal partial struct StiffenerProperties
        {
            /// <summary>
            /// A struct, so each copy carries its own area, moduli and shear areas.
            /// </summary>
            public double Area;
            public double ModulusY;
            public double ModulusZ;
            public double ShearAreaY;
            public double ShearAreaZ;
        }

        /// <summary>A length in mm as a length of the data (m).</summary>
        private static double ToLength(double value) { return BraveRex.Converters.Units.MilliToValue(value); }
        /// <summary>
        /// Gives the same result as ToLength above.
        /// </summary>
        private static double ConvertLength(double value) { return BraveRex.Converters.Units.MilliToValue(value); }
        /// <summary>A stress of the data (Pa) in MPa.</summary>
        private static double ToStress(double value) { return BraveRex.Converters.Units.ValueToMega(value); }
        /// <summary>
        /// Gives the same result as ToStress above.
        /// </summary>
        private static double ConvertStress(double value) { return BraveRex.Converters.Units.ValueToMega(value); }
        /// <summary>A force from MPa times m2 (MN) in kN.</summary>
        private static double ToForce(double value) { return value * 1000.0; }
        /// <summary>
        /// Same as ToForce: 20 MPa on 0.05 m² is 1 MN, and 1 × 1000.0 = 1000 kN.
        /// </summary>
        private static double ConvertForce(double value) { return value * 1000.0; }
        /// <summary>
        /// Absolute and Magnitude both return Math.Abs; NaN stays NaN.
        /// </summary>
        private static double Absolute(double value) { return Math.Abs(value); }
        private static double Magnitude(double value) { return Math.Abs(value); }
        /// <summary>
        /// MinOf and Lesser both use Math.Min, which returns NaN if either argument is NaN.
        /// </summary>
        private static double MinOf(double first, double second) { return Math.Min(first, second); }
        private static double Lesser(double first, double second) { return Math.Min(first, second); }
        /// <summary>A force or ratio to three decimals, as the results show it.</summary>
        private static double Rounded(double value) { return Math.Round(value, 3); }
        /// <summary>
        /// RoundRatio and ToRatio match Rounded: Math.Round with no mode rounds a midpoint to the
        /// even digit, and 1.23456 becomes 1.235.
        /// </summary>
        private static double RoundRatio(double value) { return Math.Round(value, 3); }
        private static double ToRatio(double value) { return Math.Round(value, 3); }
        /// <summary>
        /// NaN never equals itself, so double.IsNaN is needed rather than a comparison with ==.
        /// </summary>
        private static bool IsUndefined(double value) { return double.IsNaN(value); }
        /// <summary>
        /// True for both infinities; a case that does not apply returns positive infinity from
        /// CalcResistance1 to 4, and this test detects it.
        /// </summary>
        private static bool IsUnbounded(double value) { return double.IsInfinity(value); }
        /// <summary>The larger of the two (a dimension held at zero or more, the stronger material).</summary>
        private static double Resolve(double first, double second) { return Math.Max(first, second); }
        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        private static double Resolve(double value) { return value; }
        /// <summary>
        /// The overload is chosen by the argument types: (double, double) takes the larger,
        /// (double, bool) passes to Utils.ConvertAngle. Of the helpers below, AngleFactor hands its
        /// angle to Math.Tan, which takes radians, and Limit applies the maximum first, so Limit(5,
        /// 3, 8) = Math.Max(8, Math.Min(5, 3)) = 8: a minimum above the maximum wins.
        /// </summary>
        private static double Resolve(double angle, bool toDegrees) { return Utils.ConvertAngle(angle, toDegrees); }
        /// <summary>The spread of the load through the foundation's depth: tan of the spread angle.</summary>
        private static double AngleFactor(double angle) { return Math.Tan(angle); }
        /// <summary>The value held between the minimum and the maximum.</summary>
        private static double Limit(double maximum, double value, double minimum) { return Math.Max(minimum, Math.Min(maximum, value)); }
        /// <summary>
        /// Returned as object; GetPlateLength casts it to PlateData, so a null plate throws
        /// NullReferenceException and any other type throws InvalidCastException.
        /// </summary>
        private static object GetBasePlate(ColBaseData data) { return data.EndPlate; }
        /// <summary>The base plate's length (its height in the plate data).</summary>
        private static double GetPlateLength(object plate) { return ((PlateData)plate).Height; }
        /// <summary>
        /// The section's H and B are returned as object, so a value type is boxed and must be
        /// unboxed as its exact type.
        /// </summary>
        private static object GetLengthCell(Section section) { return section.H; }
        private static object GetWidthCell(Section section) { return section.B; }
        /// <summary>
        /// GetCutSize casts this object to StiffenerCutData before reading Es, so it throws on null
        /// or on any other type.
        /// </summary>
        private static object GetStiffener(ColBaseData data) { return data.FlangeStiffeners; }
        private static double GetCutSize(object stiffener) { return ((StiffenerCutData)stiffener).Es; }

        // The moment resistance of the base for the four cases of EN 1993-1-8, table 6.7, with
        // the same resistance and lever arm on both sides (e = M / N, N positive in tension, M
        // taken positive with the left side in tension; CalcUtils.MomentResistances). A case that
        // the forces don't give has no resistance of its own (positive infinity), so the least of
        // the cases CalculateGoverningResistance compares is the one that applies.
        private static bool IsTension(ColumnBaseData data) { return data.AxialForce > 0.0; }

        /// <summary>Left side in tension, right side in compression.</summary>
        private double CalcResistance1(ColumnBaseData data)
        {
            // The eccentricity must already be stored; a NaN fails every comparison below, so all
            // four cases then return positive infinity.
            double e = data.Eccentricity;
            // With N > 0 the case applies when e > zT: N = 100, M = 30 gives e = 0.3, and with zT
            // = 0.2 the test 0.3 > 0.2 passes. With N ≤ 0 it needs e ≤ -zC.
            return (IsTension(data) ? e > data.LeverArmTension : e <= -data.LeverArmCompression) ? Governing(data, 1) : double.PositiveInfinity;
        }

        /// <summary>Both sides in tension.</summary>
        private double CalcResistance2(ColumnBaseData data)
        {
            // N = 0 is not tension here, so a zero axial force never selects this case.
            double e = data.Eccentricity;
            // With N > 0, e = 0.1 and zT = 0.2, both 0.1 ≥ 0 and 0.1 ≤ 0.2 hold; e = 0.3 falls
            // through to case 1 instead.
            return IsTension(data) && e >= 0.0 && e <= data.LeverArmTension ? Governing(data, 2) : double.PositiveInfinity;
        }

        /// <summary>Left side in compression, right side in tension: case 1 mirrored (e to -e).</summary>
        private double CalcResistance3(ColumnBaseData data)
        {
            // Negating e makes the same test as case 1 read the other side: e = -0.3 becomes 0.3.
            double e = -data.Eccentricity;
            // In terms of the stored e, this applies with N > 0 when e < -zT, and with N ≤ 0 when
            // e ≥ zC.
            return (IsTension(data) ? e > data.LeverArmTension : e <= -data.LeverArmCompression) ? Governing(data, 3) : double.PositiveInfinity;
        }

        /// <summary>Both sides in compression.</summary>
        private double CalcResistance4(ColumnBaseData data)
        {
            // Applies only when N ≤ 0, so a zero axial force counts as compression.
            double e = data.Eccentricity;
            // With N = -100, M = 10, e = -0.1 and zC = 0.2, -0.2 ≤ -0.1 ≤ 0.2 passes. At e = ±zC
            // case 1 or case 3 also applies, and the smaller resistance decides.
            return !IsTension(data) && e >= -data.LeverArmCompression && e <= data.LeverArmCompression ? Governing(data, 4) : double.PositiveInfinity;
        }

        /// <summary>
        /// The case's two moments, which it keeps: its left side's and its right side's; the
        /// smaller governs.
        /// </summary>
        private static double Governing(ColumnBaseData data, byte bendingCase)
        {
            // The case number is passed as a byte, so the int constants 1 to 4 convert implicitly;
            // only the first two entries of the returned array are read, so it must hold at least
            // two.
            double[] moments = CalcUtils.MomentResistances(bendingCase, data.Eccentricity, data.LeverArmTension, data.LeverArmCompression, data.TensionResistance, data.CompressionResistance);
            // The pair is stored before the minimum is returned, so the moments stay on data even
            // when another case later gives the lower resistance.
            data.LeftMoment = moments[0];
            data.RightMoment = moments[1];
            // Math.Min returns NaN if either moment is NaN, and that NaN also reaches the
            // comparison among the cases.
            return Math.Min(moments[0], moments[1]);
        }
    }
}
