/*
 * Declares the data holders and small helpers of the clip connection calculation as part of
 * BBClipCalc. Nested structs and classes carry inputs, intermediate values and check results as
 * public fields, and almost none of them hold logic. The static helpers read BBClipData, ClipInput
 * and ClipGeometry, convert units through BraveRex.Converters.Units and compare bolt class names.
 * ClipCount, ForceFactor and ShearPlanes all test the same condition on the instance field
 * ClipInput, so ClipInput must be assigned before any of them is read. The cached delegates are
 * static, so every BBClipCalc instance shares them.
 */
using System;
using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class BBClipCalc
    {
        internal partial struct AngleBlock
        {
            /// <summary>
            /// Holds the values of one check on the angle as plain fields: net areas Anv and Ant,
            /// shear and tension lengths, bolt rows and columns, bolt and hole diameters,
            /// thickness, Fu, Fy and the result VeffRd. Because this is a struct, a copy handed to
            /// a method is independent, so values written there come back only through a return
            /// value or a ref parameter.
            /// </summary>
            public double Anv;
            public double BoltRows;
            public double ShearLength;
            public double BoltDiameter;
            public double Thickness;
            public double BoltColumns;
            public double Fu;
            public double TensionLength;
            public double VeffRd;
            public double Ant;
            public double HoleDiameter;
            public double Fy;
        }

        internal partial class BearingResult
        {
            /// <summary>
            /// Holds one bearing check: alpha b and k1 in both directions, edge distances e1 and
            /// e2, pitches p1 and p2, hole diameter, thickness, ultimate strength and the
            /// resistance. Because this is a class, an instance stored in BearingResults shows any
            /// later change made to its fields.
            /// </summary>
            public double AlphaB;
            public double AlphaBPerpendicular;
            public double EdgeDistanceE1;
            public double EdgeDistanceE2;
            public double HoleDiameter;
            public double K1;
            public double K1Perpendicular;
            public double PitchP1;
            public double PitchP2;
            public double Resistance;
            public double Thickness;
            public double UltimateStrength;
        }

        internal partial class BoltCheckResults
        {
            /// <summary>
            /// A new BoltCheckResults leaves its four lists null, so code must create each list
            /// before adding to it.
            /// </summary>
            public System.Collections.Generic.List<EC3.Calc.BBClipCalc.BearingResult> BearingResults;
            public double BoltColumnCount;
            public double BoltResistanceFirstDirection;
            public double BoltResistanceSecondDirection;
            public double BoltRowCount;
            public double BoltUltimateStrength;
            public System.Collections.Generic.List<EC3.Calc.BBClipCalc.BoltForceResult> ForceResults;
            public double GammaM2;
            /// <summary>
            /// ShearResult is a struct, so an element read from this list is a copy and
            /// results[i].Resistance = x does not compile. To change a stored value, write a whole
            /// new element back at that index.
            /// </summary>
            public System.Collections.Generic.List<EC3.Calc.BBClipCalc.ShearResult> ShearResults;
            public System.Collections.Generic.List<EC3.Calc.BBClipCalc.TensionResult> TensionResults;
        }

        internal partial class BoltForceResult
        {
            /// <summary>
            /// The direct and moment parts of a bolt force in X and Y sit beside TotalForceX and
            /// TotalForceY. Nothing here adds them together, so the totals hold only what the
            /// writer stored.
            /// </summary>
            public double DirectForceX;
            public double DirectForceY;
            public double DistanceSquareSum;
            public double LeverArm;
            public double LeverArmSquareSum;
            public double MaxDistance;
            public double Moment;
            public double MomentForceX;
            public double MomentForceY;
            public double SecondaryForce;
            public double SecondaryMoment;
            public double TotalForceX;
            public double TotalForceY;
        }

        internal partial class ClipChecks
        {
            /// <summary>
            /// Each limit comes with its own bool flag, for the four edges and two pitches of the
            /// main side and of the second side. The flags are separate fields, so whoever writes a
            /// limit must also set its flag, or the flag keeps its default of false.
            /// </summary>
            public double MainEdge1Max;
            public bool MainEdge1MaxOk;
            public double MainEdge1Min;
            public bool MainEdge1MinOk;
            public double MainEdge2Max;
            public bool MainEdge2MaxOk;
            public double MainEdge2Min;
            public bool MainEdge2MinOk;
            public double MainEdge3Max;
            public bool MainEdge3MaxOk;
            public double MainEdge3Min;
            public bool MainEdge3MinOk;
            public double MainEdge4Max;
            public bool MainEdge4MaxOk;
            public double MainEdge4Min;
            public bool MainEdge4MinOk;
            public double MainPitch1Max;
            public bool MainPitch1MaxOk;
            public double MainPitch1Min;
            public bool MainPitch1MinOk;
            public double MainPitch2Max;
            public bool MainPitch2MaxOk;
            public double MainPitch2Min;
            public bool MainPitch2MinOk;
            /// <summary>
            /// The welds and the plate thickness each have only a minimum and one flag, with no
            /// maximum.
            /// </summary>
            public double MainWeldMin;
            public bool MainWeldOk;
            public double MinPlateThickness;
            public bool PlateThicknessOk;
            public double SecondEdge1Max;
            public bool SecondEdge1MaxOk;
            public double SecondEdge1Min;
            public bool SecondEdge1MinOk;
            public double SecondEdge2Max;
            public bool SecondEdge2MaxOk;
            public double SecondEdge2Min;
            public bool SecondEdge2MinOk;
            public double SecondEdge3Max;
            public bool SecondEdge3MaxOk;
            public double SecondEdge3Min;
            public bool SecondEdge3MinOk;
            public double SecondEdge4Max;
            public bool SecondEdge4MaxOk;
            public double SecondEdge4Min;
            public bool SecondEdge4MinOk;
            public double SecondPitch1Max;
            public bool SecondPitch1MaxOk;
            public double SecondPitch1Min;
            public bool SecondPitch1MinOk;
            public double SecondPitch2Max;
            public bool SecondPitch2MaxOk;
            public double SecondPitch2Min;
            public bool SecondPitch2MinOk;
            public double SecondWeldMin;
            public bool SecondWeldOk;
        }

        internal partial class ClipData
        {
            /// <summary>
            /// Gathers the clip's input values and results for one calculation. The nested parts
            /// BlockTearing, MainBolts, MainSection, MainShear, SecondBolts, SecondSection,
            /// SecondShear and Weld are classes, so each is null until it is created and assigned.
            /// </summary>
            public double AngleThickness;
            public double AxialForce;
            public double BetaW;
            public ClipDataBlockTearing BlockTearing;
            public BraveRex.Data.Material ClipMaterial;
            public BraveRex.Data.Section ClipProfile;
            public EC3.Data.ResultDouble Eccentricity;
            public string ForceName;
            public EC3.Data.ResultDouble GammaM0;
            public double GammaM2;
            public double GammaM3;
            public BraveRex.Data.Material MainBeamMaterial;
            public BraveRex.Data.Section MainBeamProfile;
            public double MainBoltCount;
            public ClipDataMainBolts MainBolts;
            public double MainCount;
            public double MainEdge1;
            public double MainEdge2;
            public double MainEdge3;
            public double MainEdge4;
            public double MainHoleDiameter;
            /// <summary>
            /// On the main side the first pitch direction is a list and the second is a single
            /// value. On the second side this is reversed (SecondPitches1 single, SecondPitches2
            /// list).
            /// </summary>
            public System.Collections.Generic.List<double> MainPitches1;
            public double MainPitches2;
            public ClipDataMainSection MainSection;
            public ClipDataMainShear MainShear;
            public double MainWeldThickness;
            public double PlateThickness;
            public BraveRex.Data.Material SecondBeamMaterial;
            public BraveRex.Data.Section SecondBeamProfile;
            public ClipDataSecondBolts SecondBolts;
            public double SecondEdge1;
            public double SecondEdge2;
            public double SecondEdge3;
            public double SecondEdge4;
            public double SecondHoleDiameter;
            public double SecondPitches1;
            /// <summary>
            /// Like MainPitches1, this list is null until assigned.
            /// </summary>
            public System.Collections.Generic.List<double> SecondPitches2;
            public double SecondRowCount;
            public ClipDataSecondSection SecondSection;
            public ClipDataSecondShear SecondShear;
            public double SecondWeldThickness;
            public double ShearForce;
            public double TransverseForce;
            public double UltimateStrength;
            public double WebThickness;
            public ClipDataWeld Weld;
            public double YieldStrength;
        }

        internal partial class ClipDataWeld
        {
            /// <summary>
            /// Keeps two axial resistances and two shear resistances next to one overall
            /// Resistance, plus the weld's length, width, thickness, throat, strength and count.
            /// </summary>
            public double AxialResistance1;
            public double AxialResistance2;
            public double Length;
            public double Resistance;
            public double ShearResistance1;
            public double ShearResistance2;
            public double Strength;
            public double Thickness;
            public double Throat;
            public double WeldLength;
            public double Width;
            public double Count;
        }

        internal partial class ClipDataSecondShear
        {
            /// <summary>
            /// ClipDataSecondShear, ClipDataMainShear and ClipDataBlockTearing have the same three
            /// fields but are distinct types, so one cannot be assigned where another is expected.
            /// </summary>
            public double Resistance;
            public double ShearArea;
            public double TensionArea;
        }

        internal partial class ClipDataSecondSection
        {
            /// <summary>
            /// Unlike ClipDataMainSection, this section has a combined TauYTorsion and no Sigma.
            /// </summary>
            public double Area;
            public double Aw;
            public double Awz;
            public double Dimension;
            public double InertiaTorsion;
            public double InertiaX;
            public double InertiaY;
            public double Number;
            public double TauTorsion;
            public double TauY;
            public double TauYTorsion;
            public double TauZ;
        }

        internal partial class ClipDataSecondBolts
        {
            /// <summary>
            /// All four lists are null until assigned. ResistanceX and ResistanceZ are single
            /// values next to them.
            /// </summary>
            public System.Collections.Generic.List<double> BearingChecks;
            public System.Collections.Generic.List<double> Forces;
            public double ResistanceX;
            public double ResistanceZ;
            public System.Collections.Generic.List<double> ShearChecks;
            public System.Collections.Generic.List<double> TensionChecks;
        }

        internal partial class ClipDataMainShear
        {
            public double Resistance;
            public double ShearArea;
            public double TensionArea;
        }

        internal partial class ClipDataMainSection
        {
            /// <summary>
            /// Unlike ClipDataSecondSection, this section keeps a normal stress Sigma and no
            /// combined TauYTorsion.
            /// </summary>
            public double Area;
            public double Aw;
            public double Awz;
            public double Dimension;
            public double InertiaTorsion;
            public double InertiaX;
            public double InertiaY;
            public double Number;
            public double Sigma;
            public double TauTorsion;
            public double TauY;
            public double TauZ;
        }

        internal partial class ClipDataMainBolts
        {
            /// <summary>
            /// Same shape as ClipDataSecondBolts, with four lists that are null until assigned.
            /// </summary>
            public System.Collections.Generic.List<double> BearingChecks;
            public System.Collections.Generic.List<double> Forces;
            public double ResistanceX;
            public double ResistanceZ;
            public System.Collections.Generic.List<double> ShearChecks;
            public System.Collections.Generic.List<double> TensionChecks;
        }

        internal partial class ClipDataBlockTearing
        {
            public double Resistance;
            public double ShearArea;
            public double TensionArea;
        }

        internal partial class ClipGeometry
        {
            /// <summary>
            /// Describes the clip's layout and loads for the bolt and plate checks. The strengths
            /// ClipStrength, MainPlateStrength and SecondPlateStrength are Material objects, not
            /// numbers, so a reader must take the needed values out of them.
            /// </summary>
            public double AppliedMoment;
            public double AxialForce;
            public double ClipPlateThickness;
            public BraveRex.Data.Material ClipStrength;
            public double ClipThickness;
            public double EdgeOffset;
            public double GammaM2;
            public bool HasAngleLeg;
            public double LongLegThickness;
            public double MainBoltColumns;
            public double MainBoltDiameter;
            public double MainBoltRows;
            public double MainBoltUltimateStrength;
            /// <summary>
            /// The pitch lists of both sides are null until assigned.
            /// </summary>
            public System.Collections.Generic.List<double> MainColumnPitches;
            public double MainEccentricity;
            public double MainEdgeDistanceA;
            public double MainEdgeDistanceB;
            public double MainEdgeDistanceC;
            public double MainEdgeDistanceD;
            public double MainHoleDiameter;
            public BraveRex.Data.Material MainPlateStrength;
            public double MainPlateThickness;
            public System.Collections.Generic.List<double> MainRowPitches;
            public double MainStressArea;
            public double SecondBoltColumns;
            public double SecondBoltDiameter;
            public double SecondBoltRows;
            public double SecondBoltUltimateStrength;
            public System.Collections.Generic.List<double> SecondColumnPitches;
            public double SecondEccentricity;
            public double SecondEdgeDistanceA;
            public double SecondEdgeDistanceB;
            public double SecondEdgeOffsetB;
            public double SecondEdgeReductionA;
            public double SecondEdgeReductionB;
            public double SecondEndDistance;
            public double SecondEndDistanceLimit;
            public double SecondEndReduction;
            public double SecondHoleDiameter;
            public BraveRex.Data.Material SecondPlateStrength;
            public double SecondPlateThickness;
            public System.Collections.Generic.List<double> SecondRowPitches;
            public double SecondStressArea;
            public double ShearForce;
            public double ShortLegThickness;
            /// <summary>
            /// IsLongLegToMain reads this field directly, and GetLongLeg only returns it.
            /// </summary>
            public EC3.Data.LongLeg LongLegTo;

            public EC3.Data.LongLeg GetLongLeg() { return LongLegTo; }
        }


        internal partial struct ClipResult
        {
            /// <summary>
            /// A plain struct of bolt counts, pitch, diameter, forces and lever arms. Copies do not
            /// share changes.
            /// </summary>
            public double BoltCount;
            public double Columns;
            public double Diameter;
            public double Force;
            public double HorizontalArm;
            public double HorizontalDistance;
            public double Pitch;
            public double Rows;
            public double Scale;
            public double Shear;
            public double VerticalArm;
            public double VerticalDistance;
        }

        internal partial struct ClipWeld
        {
            /// <summary>
            /// The weld check's values as a struct: areas Aw, Awx and Awz, inertias Ix, Iy and Io,
            /// stresses (Sigma, SigmaN, SigmaM, TauN, Tmx, Tmz, Tvz), the moment and torsion with
            /// their arm and eccentricity, and the weld's lengths and throat.
            /// </summary>
            public double WeldFu;
            public double Aw;
            public double Tmx;
            public double Tvz;
            public double Throat;
            public double Offset;
            public double Sigma;
            public double Iy;
            public double Eccentricity;
            public double Ix;
            public double Torsion;
            public double Moment;
            public double SigmaN;
            public double Io;
            public double HalfLength;
            public double TauN;
            public double WeldLength;
            public double Awx;
            public double MomentArm;
            public double SigmaM;
            public double LegLength;
            public double Awz;
            public double Tmz;
        }

        internal partial class ODBHOCHGFGJCNGEDOCEBAGPKJHCODMHGPLLG
        {
        }

        internal partial class OHDCLBAHCLDLCLJCCEPAACJJHJOCMKJEABFG
        {
        }

        internal partial struct NetSection
        {
            /// <summary>
            /// The net and gross section values of the clip and web: areas, inertias and moduli,
            /// the shear, axial and bending resistances, MEd and Fy. It is a struct, so where it is
            /// held as a field (CheckState.NetSection) writes must go to that field and not to a
            /// local copy.
            /// </summary>
            public double Avn;
            public double Av;
            public double ShearAreaVRd;
            public double ClipNetArea;
            public double NetModulus;
            public double Zn;
            public double ClipVRd;
            public double Height;
            public double ClipArea;
            public double Inertia;
            public double WebNRd;
            public double ShearArea;
            public double MEd;
            public double GrossVplRd;
            public double ClipNetVRd;
            public double An;
            public double ClipGrossVRd;
            public double Thickness;
            public double ShearLeverArm;
            public double NetInertia;
            public double MnelRd;
            public double ClipNRd;
            public double VnplRd;
            public double NetVplRd;
            public double Fy;
        }

        internal partial struct ShearResult
        {
            /// <summary>
            /// Holds alpha v, the shear area and the resulting resistance of one bolt.
            /// </summary>
            public double AlphaV;
            public double Area;
            public double Resistance;
        }

        internal partial class TensionResult
        {
            /// <summary>
            /// Holds k2, the stress area and the resulting tension resistance of one bolt. As a
            /// class, its reference in TensionResults sees later changes.
            /// </summary>
            public double K2;
            public double Resistance;
            public double StressArea;
        }

        internal partial class CheckState
        {
            // How the clip is joined to the main beam and to the second beam, and which of its legs
            // is the long one (SetMainConnection, SetSecondConnection, SetLongLeg in InputAccessors).
            private EC3.Data.ConectType mainConnection;
            private EC3.Data.ConectType secondConnection;
            private EC3.Data.LongLeg longLeg;
            /// <summary>
            /// These accessors only store and return. A connection or leg never set reads back as
            /// the enum's zero value.
            /// </summary>
            public void SetMainConnection(EC3.Data.ConectType type) { mainConnection = type; }
            public EC3.Data.ConectType GetMainConnection() { return mainConnection; }
            public void SetSecondConnection(EC3.Data.ConectType type) { secondConnection = type; }
            public EC3.Data.ConectType GetSecondConnection() { return secondConnection; }
            public void SetLongLeg(EC3.Data.LongLeg leg) { longLeg = leg; }
            public EC3.Data.LongLeg GetLongLeg() { return longLeg; }
            /// <summary>
            /// The rest of the check state is public fields, readable and writable from anywhere in
            /// the assembly.
            /// </summary>
            public bool IsAngle;
            public double PlateFy;
            public double LowerCopeLength;
            public double MainWebThickness;
            public double UpperCopeLength;
            public double LongLegThickness;
            public double Ym2;
            public double BeamFu;
            public double SecondHalfLength;
            public double LongLegWidth;
            public double ShortLegThickness;
            public BraveRex.Data.Section Beam2Section;
            public double LowerCopeDepth;
            public double MainBoltRows;
            public double Beam2Width;
            public double MainBoltDistUpper;
            public double Beam2FlangeThickness;
            public double Beam2Fy;
            public double CopeDepth;
            public double MainBoltDistSide;
            /// <summary>
            /// Because NetSection is a struct held as a field, state.NetSection.Fy = x changes the
            /// stored value. Copying it to a local, changing the local and not assigning it back
            /// leaves the state unchanged.
            /// </summary>
            public EC3.Calc.BBClipCalc.NetSection NetSection;
            public double PlateThickness;
            public double C;
            public double Beam2WebThickness;
            public double Beam2Area;
            /// <summary>
            /// Null until assigned.
            /// </summary>
            public System.Collections.Generic.List<double> MainBoltSpacings;
            public double MainBoltColumns;
            public double MainWeldThroat;
            public double WebFy;
            public double PlateHeight;
            public double M;
            public double HoleFactor;
            public double MainBoltDistLower;
            public double Ym0;
            public double MainBoltDiameter;
            public double Beam2Height;
            public double MainHalfLength;
            public double ShortLegWidth;
            public double AngleHeight;
            public double SecondEccentricityX;
            public double PlateWidth;
            public double UpperCopeDepth;
            public double V;
            public double N;
            public double MainHoleDiameter;
            public double ClipFu;
            public double EccentricityX;
            public double ClipFy;
            public double SecondWeldThroat;
            public double Beam2HoleCount;
            public double SecondHoleDiameter;
        }

        // The clip's geometry as the placement checks read it (BBClipData): the cross-beam's
        // distances from the main beam's top and bottom (Du, Dl), its copes at the top (length Au,
        // depth Bu, as the drawing draws them) and bottom (Al, Bl) and its clearance from the main
        // beam's web (C).
        private static bool IsOneSideClip(BBClipData data) { return data.OneSideClip; }
        private static ProfileData GetMainBeam(BBClipData data) { return data.BeamMain; }
        private static ProfileData GetSecondBeam(BBClipData data) { return data.BeamSecond; }
        /// <summary>
        /// The argument must be a ProfileData; any other object makes the cast throw before Width
        /// or Height is read.
        /// </summary>
        private static double GetProfileWidth(object profile) { return ((ProfileData)profile).Width; }
        private static double GetProfileHeight(object profile) { return ((ProfileData)profile).Height; }
        private static double GetUpperDistance(BBClipData data) { return data.Du; }
        private static double GetLowerDistance(BBClipData data) { return data.Dl; }
        private static double GetUpperCopeDepth(BBClipData data) { return data.Bu; }
        private static double GetUpperCopeLength(BBClipData data) { return data.Au; }
        private static double GetLowerCopeDepth(BBClipData data) { return data.Bl; }
        private static double GetLowerCopeLength(BBClipData data) { return data.Al; }
        private static double GetClearance(BBClipData data) { return data.C; }

        /// <summary>The clip connection's data of the current calculation.</summary>
        private BBClipData currentClip;

        // The cached delegates of the clip's section checks (CalculateClipResistances).
        private static Func<double, double, double, double, double> cachedNetArea;
        /// <summary>
        /// As static fields these start out null and are shared by every BBClipCalc instance, so a
        /// delegate stored by one calculation is seen by all others.
        /// </summary>
        private static Func<double, double, double, double> cachedDesignResistance;
        private static Func<double, double, double, double> cachedShearResistance;
        private static Func<double, double, double, double> cachedSecondShearResistance;
        private static Func<double, double, double, double> cachedMomentResistance;
        private static Func<double, double, double, double> cachedReducedByShear;
        private static Func<double, double, double, double> cachedNetLength;

        /// <summary>The net area of a leg: thickness times its length less the holes (count times diameter).</summary>
        private static double NetArea(double thickness, double length, double holes, double holeDiameter)
        {
            // No clamping is done: with thickness 10, length 200 and 2 holes of 22 the result is
            // 10 × (200 − 44) = 1560, and holes wider in total than the length give a negative
            // area.
            return thickness * (length - holes * holeDiameter);
        }

        /// <summary>One clip, or two on both sides of the web.</summary>
        private double ClipCount { get { return IsDoubleClip(ClipInput) && GetPlateType(ClipInput) != EC3.Data.ClipAngelPlateType.ToStiffener ? 2.0 : 1.0; } }
        /// <summary>A force or stress of the data in kilo units.</summary>
        private static double ToKiloUnit(double value) { return BraveRex.Converters.Units.ValueToKilo(value); }
        private static double ToNumber(object value) { return value is DataCell ? (double)(DataCell)value : Convert.ToDouble(value); }
        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        private static double AsDouble(double value) { return value; }
        /// <summary>
        /// These return the DataCell itself; ToNumber turns it into a double.
        /// </summary>
        private static DataCell GetSectionHeight(Section section) { return section.H; }
        private static DataCell GetSectionInertia(Section section) { return section.IY; }
        /// <summary>A second moment of area of the data (m4) in mm4.</summary>
        private static double ToQuarticMilli(double value) { return value * 1e12; }

        /// <summary>The clip's input of the current calculation (its bolts and layout).</summary>
        private ClipInput ClipInput;

        /// <summary>A length in mm in the data's length (m).</summary>
        private static double ToLength(double value) { return BraveRex.Converters.Units.MilliToValue(value); }
        /// <summary>
        /// Calls the same converter as ToLength, so both give the same result for the same input.
        /// </summary>
        private static double ToLengthUnit(double value) { return BraveRex.Converters.Units.MilliToValue(value); }
        /// <summary>A strength of the data (Pa) in MPa.</summary>
        private static double ToStrength(double value) { return BraveRex.Converters.Units.ValueToMega(value); }
        private static double ToNumber(DataCell value) { return (double)value; }
        /// <summary>A force from the bolt arms (kN mm over mm) in kN.</summary>
        private static double ToForce(double value) { return value; }
        /// <summary>
        /// A null list counts as 0, so callers can loop over Count(list) without a null check.
        /// </summary>
        private static int Count(List<double> values) { return values == null ? 0 : values.Count; }
        /// <summary>
        /// Returns the count unchanged.
        /// </summary>
        private static double CountOf(double count) { return count; }
        /// <summary>
        /// The cast truncates toward zero: 2.9 gives 2 and −1.5 gives −1.
        /// </summary>
        private static int ToInt(double value) { return (int)value; }
        /// <summary>
        /// Returns the square root, for example 3 gives about 1.732; a negative argument gives NaN.
        /// </summary>
        private static double Factor(double value) { return Math.Sqrt(value); }
        /// <summary>
        /// Reads the geometry's LongLegTo, not the ClipInput's; the two are separate fields and can
        /// differ if they are set from different sources.
        /// </summary>
        private static bool IsLongLegToMain(ClipGeometry geometry) { return geometry.LongLegTo == EC3.Data.LongLeg.ToMain; }
        private static EC3.Data.LongLeg GetLongLeg(ClipInput input) { return input.LongLegTo; }
        /// <summary>
        /// These read ClipInput's fields directly, so a null input throws NullReferenceException.
        /// </summary>
        private static bool IsDoubleClip(ClipInput input) { return input.TwoSideClip; }
        private static EC3.Data.ClipAngelPlateType GetPlateType(ClipInput input) { return input.ToClipAngelPlate; }
        /// <summary>The main bolts of a clip on both sides of the web carry half the forces each.</summary>
        private double ForceFactor { get { return IsDoubleClip(ClipInput) && GetPlateType(ClipInput) != EC3.Data.ClipAngelPlateType.ToStiffener ? 0.5 : 1.0; } }
        /// <summary>The second bolts of a clip on both sides of the web are in double shear.</summary>
        private double ShearPlanes { get { return IsDoubleClip(ClipInput) && GetPlateType(ClipInput) != EC3.Data.ClipAngelPlateType.ToStiffener ? 2.0 : 1.0; } }
        /// <summary>The bolts' shear plane passes through their thread (EN 1993-1-8, table 3.4).</summary>
        private static bool IsShearPlaneThroughThread(CodeParametersData code) { return code.EffectiveAreaOfBoltForShear == EffectiveAreaOfBoltForShear.PlanePass; }
        /// <summary>
        /// The == operator compares strings ordinally and case-sensitively; two nulls are equal,
        /// and null never equals a non-null name.
        /// </summary>
        private static bool NamesEqual(string first, string second) { return first == second; }
        /// <summary>
        /// Returns the bolt class's Name, which NamesEqual can compare with the resource strings
        /// below.
        /// </summary>
        private static string GetClassName(BoltClass boltClass) { return boltClass.Name; }
        // The bolt classes whose threaded shear plane takes alpha v = 0.6 (EN 1993-1-8, table 3.4).
        private static string FirstFullShearBoltClass() { return EC3.Properties.Resources.All_46; }
        private static string SecondFullShearBoltClass() { return EC3.Properties.Resources.All_56; }
        private static string ThirdFullShearBoltClass() { return EC3.Properties.Resources.All_88; }
    }

    /// <summary>The input of a clip calculation: its bolts and the bolt layout (BBClipCalc).</summary>
    internal partial class ClipInput
    {
        /// <summary>
        /// All values are plain fields with no checks. Bolts, Rows, Columns and WebBolts are stored
        /// as doubles even though they are counts, which is why the int conversion in ToInt
        /// truncates.
        /// </summary>
        public double AngleHeight;
        public double AngleShear;
        public EC3.Data.BoltData BoltMain;
        public double Bolts;
        public EC3.Data.BoltData BoltSecond;
        public double BottomEnd;
        public double BottomExtension;
        public double BottomLimit;
        public double Clearance;
        public double Columns;
        public double Diameter;
        public double FirstLegEdge;
        public double FirstLegThickness;
        /// <summary>
        /// Gauges and Spacings are null until assigned; Count treats a null list as empty.
        /// </summary>
        public System.Collections.Generic.List<double> Gauges;
        public double HorizontalLever;
        public bool IsAngle;
        public double Moment;
        public double Offset;
        public double Pitch;
        public double PlateEdge;
        public double PlateHeight;
        public double PlateShear;
        public double PlateThickness;
        public double Rows;
        public double SecondLegEdge;
        public double SecondLegThickness;
        public System.Collections.Generic.List<double> Spacings;
        public double TopEnd;
        public double TopExtension;
        public double TopLimit;
        public double VerticalLever;
        public double WebBolts;
        public double WebOffset;
        public double WebShear;
        public double WebThickness;
        /// <summary>
        /// TwoSideClip and ToClipAngelPlate together decide ClipCount, ForceFactor and ShearPlanes
        /// in BBClipCalc, and LongLegTo is what GetLongLeg(ClipInput) returns.
        /// </summary>
        public bool TwoSideClip;
        public EC3.Data.ClipAngelPlateType ToClipAngelPlate;
        public EC3.Data.LongLeg LongLegTo;
    }
}
