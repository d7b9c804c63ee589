using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using EC3.Data;
using BraveRex.Converters;

namespace EC3.Calc
{
    public partial class CTubeBaseCalc : BaseCalc
    {
        #region Forces

        /// <summary>
        /// Counts the entries of the collection that GetCTubeBaseForces returns. The argument must
        /// be a Collection&lt;CTubeBaseForces&gt; or a subclass; any other object throws
        /// InvalidCastException. Null passes the cast but then fails on Count with
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetForcesCount(object forces)
        {
            return ((Collection<CTubeBaseForces>)forces).Count;
        }

        /// <summary>
        /// Returns IssueData.CTubeBaseForces boxed as object, in the form GetForcesCount casts
        /// back; a non-IssueData argument throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCTubeBaseForces(object issue)
        {
            return ((IssueData)issue).CTubeBaseForces;
        }

        /// <summary>
        /// Casts to ForceData, not the ForcesData used by GetNBarForce, GetVBarForce and GetMoment.
        /// The name comes back as object, and SetForceName casts its value to string, so it takes
        /// the name only when that is a string or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetForceName(object force)
        {
            return ((ForceData)force).Name;
        }

        /// <summary>
        /// Reads NBarForce from a ForcesData and returns it as a double with no unit conversion;
        /// any scaling is left to the Units helpers below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetNBarForce(object forces)
        {
            return ((ForcesData)forces).NBarForce;
        }

        /// <summary>
        /// Unwraps one CTubeBaseForces entry to its Forces member as object. The three ForcesData
        /// getters cast that object, so it must be a ForcesData for them to succeed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetForces(object baseForces)
        {
            return ((CTubeBaseForces)baseForces).Forces;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetVBarForce(object forces)
        {
            return ((ForcesData)forces).VBarForce;
        }

        /// <summary>
        /// Returns the moment exactly as stored, sign included; a caller that needs the magnitude
        /// passes it through Abs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMoment(object forces)
        {
            return ((ForcesData)forces).Moment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetCTubeBaseRatio(object issue)
        {
            return ((IssueData)issue).CTubeBaseRatio;
        }

        #endregion

        #region Units and math

        /// <summary>
        /// Forwards to Units.CubicCentiToValue and adds nothing, so any scale factor or rounding
        /// comes from Units alone. The same holds for every Units wrapper in this region.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CubicCentiToValue(double value)
        {
            return Units.CubicCentiToValue(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ValueToKilo(double value)
        {
            return Units.ValueToKilo(value);
        }

        /// <summary>
        /// Math.Abs maps -0.0 to 0.0 and leaves NaN as NaN, so a NaN input is still caught by IsNaN
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Abs(double value)
        {
            return Math.Abs(value);
        }

        /// <summary>
        /// Needed because NaN == NaN is false, so an equality check cannot find NaN. Sqrt(-4) and
        /// 0.0/0.0 both produce a NaN that this reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNaN(double value)
        {
            return double.IsNaN(value);
        }

        /// <summary>
        /// True for both positive and negative infinity and false for NaN. IsPositiveInfinity
        /// narrows this to the positive case: 1.0/0.0 passes both tests, while -1.0/0.0 passes only
        /// this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInfinity(double value)
        {
            return double.IsInfinity(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double SquareMilliToValue(double value)
        {
            return Units.SquareMilliToValue(value);
        }

        /// <summary>
        /// Math.Sqrt returns NaN for a negative input instead of throwing, so a negative radicand
        /// shows up later as NaN that IsNaN can detect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Sqrt(double value)
        {
            return Math.Sqrt(value);
        }

        /// <summary>
        /// This method and IsFalse are the only members without NoInlining, so the JIT may fold
        /// this constant true into its callers.
        /// </summary>
        internal static bool IsTrue()
        {
            return true;
        }

        /// <summary>
        /// Constant-false counterpart of IsTrue, also without NoInlining.
        /// </summary>
        internal static bool IsFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MilliToValue(double value)
        {
            return Units.MilliToValue(value);
        }

        /// <summary>
        /// Math.Pow returns 1 for any base raised to 0, NaN included. A negative base with a
        /// fractional power gives NaN: Pow(-8, 1.0/3) is NaN, not -2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Pow(double value, double power)
        {
            return Math.Pow(value, power);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ValueToMega(double value)
        {
            return Units.ValueToMega(value);
        }

        /// <summary>
        /// Forwards to Units.KiloToValue. Whether it exactly reverses ValueToKilo is decided inside
        /// Units, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double KiloToValue(double value)
        {
            return Units.KiloToValue(value);
        }

        /// <summary>
        /// Math.Min returns NaN when either argument is NaN, so a NaN input wins over a finite
        /// bound instead of being ignored: Min(3, NaN) is NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Min(double first, double second)
        {
            return Math.Min(first, second);
        }

        /// <summary>
        /// Matches positive infinity only. A NaN or negative-infinity result therefore needs IsNaN
        /// or IsInfinity to be caught.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPositiveInfinity(double value)
        {
            return double.IsPositiveInfinity(value);
        }

        /// <summary>
        /// Math.Sin takes radians. An angle held in degrees must first be multiplied by
        /// Math.PI/180: 30 degrees becomes about 0.5236 radians, whose sine is 0.5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Sin(double value)
        {
            return Math.Sin(value);
        }

        /// <summary>
        /// Also in radians. Cos(Math.PI/2) gives about 6.1e-17 rather than exactly 0, so
        /// comparisons against zero need a tolerance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Cos(double value)
        {
            return Math.Cos(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CubicMilliToValue(double value)
        {
            return Units.CubicMilliToValue(value);
        }

        /// <summary>
        /// Same NaN rule as Min: Max(5, NaN) is NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Max(double first, double second)
        {
            return Math.Max(first, second);
        }

        /// <summary>
        /// Applies ResultDouble's own conversion from double and returns the result as object. This
        /// wrapping must happen before a double reaches any ResultDouble setter below. A cast from
        /// object to ResultDouble does not use user-defined conversions, so a plain boxed double
        /// passed there throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToResultDouble(double value)
        {
            return (ResultDouble)value;
        }

        /// <summary>
        /// With a digit count, Math.Round sends midpoints to the even neighbour: Round(0.125, 2)
        /// gives 0.12 and Round(0.375, 2) gives 0.38. Digits outside 0 to 15 throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Round(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        /// <summary>
        /// Reverses ToResultDouble in two steps: it first casts the object back to ResultDouble,
        /// then applies ResultDouble's conversion to double. It therefore accepts what
        /// ToResultDouble or the proportion getters return, but a boxed double throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDouble(object value)
        {
            return (double)(ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ValueToSquareCenti(double value)
        {
            return Units.ValueToSquareCenti(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CentiToValue(double value)
        {
            return Units.CentiToValue(value);
        }

        #endregion

        #region Input data

        /// <summary>
        /// Returns NadAnex typed as NadionalAnex rather than object, so callers can compare or
        /// switch on it without a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static NadionalAnex GetNadAnex(object codeParameters)
        {
            return ((CodeParametersData)codeParameters).NadAnex;
        }

        /// <summary>
        /// The stiffener flag is read from ColBaseParentData, while GetStiffenersNumber reads the
        /// count from CTubeBaseData. The flag and the count therefore come from two different
        /// objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsStiffenersPresent(object colBase)
        {
            return ((ColBaseParentData)colBase).IsStiffenersPresent;
        }

        /// <summary>
        /// Returns the material's resistance data as object; its concrete type is set by
        /// BraveRex.Data.Material.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResistance(object material)
        {
            return ((BraveRex.Data.Material)material).Resistance;
        }

        /// <summary>
        /// Returns AnchorType already typed as AnchorBoltType, unlike most getters here, which hand
        /// out object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AnchorBoltType GetAnchorType(object anchorBolt)
        {
            return ((AnchorBoltData)anchorBolt).AnchorType;
        }

        /// <summary>
        /// Returns the column from the same ColBaseParentData that holds the stiffener flag, as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumn(object colBase)
        {
            return ((ColBaseParentData)colBase).Column;
        }

        /// <summary>
        /// Height is returned exactly as stored in ProfileData, with no unit conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetHeight(object profile)
        {
            return ((ProfileData)profile).Height;
        }

        /// <summary>
        /// Result type is double, so the count is handed out in floating point even when it is used
        /// as a whole number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStiffenersNumber(object tubeBase)
        {
            return ((CTubeBaseData)tubeBase).StiffenersNumber;
        }

        /// <summary>
        /// Hands the material name out as object. SetStiffMat and SetBoltMat cast their value to
        /// string, so the name is usable there only if it is a string or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaterialName(object material)
        {
            return ((BraveRex.Data.Material)material).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltClassName(object boltClass)
        {
            return ((BoltClass)boltClass).Name;
        }

        #endregion

        #region Result data

        /// <summary>
        /// From here on, each setter casts its first argument to CTubeBaseResultData and assigns
        /// one field. That type must be a class, because C# rejects assigning a field through a
        /// cast to a struct, so each write lands on the caller's shared object. Boolean and int
        /// setters take their value uncast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsWedge(object result, bool value)
        {
            ((CTubeBaseResultData)result).isWedge = value;
        }

        /// <summary>
        /// Writes the lower-case field isStiffWeb, so a search for the setter's name alone will not
        /// find the field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsStiffWeb(object result, bool value)
        {
            ((CTubeBaseResultData)result).isStiffWeb = value;
        }

        /// <summary>
        /// The value must be a ProfileResultData or null; SetWedge below takes the same type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBeam(object result, object value)
        {
            ((CTubeBaseResultData)result).Beam = (ProfileResultData)value;
        }

        /// <summary>
        /// SectionClass is stored as ResultDouble, so a numeric class must first pass through
        /// ToResultDouble.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSectionClass(object result, object value)
        {
            ((CTubeBaseResultData)result).SectionClass = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWedge(object result, object value)
        {
            ((CTubeBaseResultData)result).Wedge = (ProfileResultData)value;
        }

        /// <summary>
        /// The value must be a PlateResultData or null; any other object throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPlate(object result, object value)
        {
            ((CTubeBaseResultData)result).Plate = (PlateResultData)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEp1(object result, object value)
        {
            ((CTubeBaseResultData)result).Ep1 = (ResultDouble)value;
        }

        /// <summary>
        /// A string or null is stored as given; any other object throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStiffMat(object result, object value)
        {
            ((CTubeBaseResultData)result).StiffMat = (string)value;
        }

        /// <summary>
        /// StiffH, StiffH1, StiffL1, StiffES and StiffWebThick all follow the same rule: they
        /// accept only values already wrapped as ResultDouble.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStiffH(object result, object value)
        {
            ((CTubeBaseResultData)result).StiffH = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStiffH1(object result, object value)
        {
            ((CTubeBaseResultData)result).StiffH1 = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStiffL1(object result, object value)
        {
            ((CTubeBaseResultData)result).StiffL1 = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStiffES(object result, object value)
        {
            ((CTubeBaseResultData)result).StiffES = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStiffWebThick(object result, object value)
        {
            ((CTubeBaseResultData)result).StiffWebThick = (ResultDouble)value;
        }

        /// <summary>
        /// Takes an int directly, so no wrapping or cast is involved, unlike the ResultDouble
        /// setters around it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchBoltNum(object result, int value)
        {
            ((CTubeBaseResultData)result).AnchBoltNum = value;
        }

        /// <summary>
        /// Stores the AncBoltResultData reference itself; GetBolt hands back that same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBolt(object result, object value)
        {
            ((CTubeBaseResultData)result).Bolt = (AncBoltResultData)value;
        }

        /// <summary>
        /// Returns the bolt object last stored by SetBolt, as object, so it can be passed on to
        /// SetBoltMat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBolt(object result)
        {
            return ((CTubeBaseResultData)result).Bolt;
        }

        /// <summary>
        /// Writes Mat on an AncBoltResultData. Like CTubeBaseResultData, it must be a class for
        /// this assignment to compile, so calling this on the object from GetBolt changes the bolt
        /// held by the result, and SetBolt has to come first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBoltMat(object boltResult, object value)
        {
            ((AncBoltResultData)boltResult).Mat = (string)value;
        }

        /// <summary>
        /// The field is named AngelAnchBolt; the setter keeps that spelling, and a search must use
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAngelAnchBolt(object result, object value)
        {
            ((CTubeBaseResultData)result).AngelAnchBolt = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReductCoeffBeta(object result, object value)
        {
            ((CTubeBaseResultData)result).ReductCoeffBeta = (ResultDouble)value;
        }

        /// <summary>
        /// Asv, Ash and Awd each take a ResultDouble, so raw doubles go through ToResultDouble
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAsv(object result, object value)
        {
            ((CTubeBaseResultData)result).Asv = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAsh(object result, object value)
        {
            ((CTubeBaseResultData)result).Ash = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAwd(object result, object value)
        {
            ((CTubeBaseResultData)result).Awd = (ResultDouble)value;
        }

        /// <summary>
        /// The Fund setters, from FundHf to FundCoeffGrout, all expect ResultDouble values and
        /// write one field each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFundHf(object result, object value)
        {
            ((CTubeBaseResultData)result).FundHf = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFundWf(object result, object value)
        {
            ((CTubeBaseResultData)result).FundWf = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFundLf(object result, object value)
        {
            ((CTubeBaseResultData)result).FundLf = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFundTg(object result, object value)
        {
            ((CTubeBaseResultData)result).FundTg = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFundResGrout(object result, object value)
        {
            ((CTubeBaseResultData)result).FundResGrout = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFundYc(object result, object value)
        {
            ((CTubeBaseResultData)result).FundYc = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFundCoeffGrout(object result, object value)
        {
            ((CTubeBaseResultData)result).FundCoeffGrout = (ResultDouble)value;
        }

        /// <summary>
        /// The fields ym0 to ym3 start in lower case, while their setters are named SetYm0 to
        /// SetYm3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetYm0(object result, object value)
        {
            ((CTubeBaseResultData)result).ym0 = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetYm1(object result, object value)
        {
            ((CTubeBaseResultData)result).ym1 = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetYm2(object result, object value)
        {
            ((CTubeBaseResultData)result).ym2 = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetYm3(object result, object value)
        {
            ((CTubeBaseResultData)result).ym3 = (ResultDouble)value;
        }

        /// <summary>
        /// Writes the string ForceName, the counterpart of what GetForceName reads from a
        /// ForceData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForceName(object result, object value)
        {
            ((CTubeBaseResultData)result).ForceName = (string)value;
        }

        /// <summary>
        /// N, M and V are stored as ResultDouble, while GetNBarForce, GetMoment and GetVBarForce
        /// return plain doubles. Those values must pass through ToResultDouble, after any unit
        /// conversion, before reaching these setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetN(object result, object value)
        {
            ((CTubeBaseResultData)result).N = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetM(object result, object value)
        {
            ((CTubeBaseResultData)result).M = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetV(object result, object value)
        {
            ((CTubeBaseResultData)result).V = (ResultDouble)value;
        }

        /// <summary>
        /// FtRd, FtRdp, FvjRd and F12TRd to F3TRd each take a ResultDouble and write one field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFtRd(object result, object value)
        {
            ((CTubeBaseResultData)result).FtRd = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFtRdp(object result, object value)
        {
            ((CTubeBaseResultData)result).FtRdp = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFvjRd(object result, object value)
        {
            ((CTubeBaseResultData)result).FvjRd = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetF12TRd(object result, object value)
        {
            ((CTubeBaseResultData)result).F12TRd = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetF1TRd(object result, object value)
        {
            ((CTubeBaseResultData)result).F1TRd = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetF2TRd(object result, object value)
        {
            ((CTubeBaseResultData)result).F2TRd = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetF3TRd(object result, object value)
        {
            ((CTubeBaseResultData)result).F3TRd = (ResultDouble)value;
        }

        /// <summary>
        /// Writes the lower-case field f3. The same casing split holds for k1, k3, r1, r2, r3 and
        /// eeff below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetF3(object result, object value)
        {
            ((CTubeBaseResultData)result).f3 = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetK1(object result, object value)
        {
            ((CTubeBaseResultData)result).k1 = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetK3(object result, object value)
        {
            ((CTubeBaseResultData)result).k3 = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetR1(object result, object value)
        {
            ((CTubeBaseResultData)result).r1 = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetR2(object result, object value)
        {
            ((CTubeBaseResultData)result).r2 = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetR3(object result, object value)
        {
            ((CTubeBaseResultData)result).r3 = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEeff(object result, object value)
        {
            ((CTubeBaseResultData)result).eeff = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBpRd(object result, object value)
        {
            ((CTubeBaseResultData)result).BpRd = (ResultDouble)value;
        }

        /// <summary>
        /// Writes the lower-case field sumFtpln.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSumFtpln(object result, object value)
        {
            ((CTubeBaseResultData)result).sumFtpln = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNjRd(object result, object value)
        {
            ((CTubeBaseResultData)result).NjRd = (ResultDouble)value;
        }

        /// <summary>
        /// One of three result members that also has a getter, alongside
        /// CompressionConditionProportion and Bolt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTensionConditionProportion(object result, object value)
        {
            ((CTubeBaseResultData)result).TensionConditionProportion = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTensionConditionProportion(object result)
        {
            return ((CTubeBaseResultData)result).TensionConditionProportion;
        }

        /// <summary>
        /// The fields c, bj, fy, fj and fjd are lower case; all of them take ResultDouble.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetC(object result, object value)
        {
            ((CTubeBaseResultData)result).c = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBj(object result, object value)
        {
            ((CTubeBaseResultData)result).bj = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFy(object result, object value)
        {
            ((CTubeBaseResultData)result).fy = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFj(object result, object value)
        {
            ((CTubeBaseResultData)result).fj = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFjd(object result, object value)
        {
            ((CTubeBaseResultData)result).fjd = (ResultDouble)value;
        }

        /// <summary>
        /// Acn and NcRd follow the same ResultDouble rule as the other numeric results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAcn(object result, object value)
        {
            ((CTubeBaseResultData)result).Acn = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNcRd(object result, object value)
        {
            ((CTubeBaseResultData)result).NcRd = (ResultDouble)value;
        }

        /// <summary>
        /// Writes deffmin; SetDp1eff below writes dp1eff, both in lower case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDeffmin(object result, object value)
        {
            ((CTubeBaseResultData)result).deffmin = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDp1eff(object result, object value)
        {
            ((CTubeBaseResultData)result).dp1eff = (ResultDouble)value;
        }

        /// <summary>
        /// Stored as ResultDouble and read back through GetCompressionConditionProportion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCompressionConditionProportion(object result, object value)
        {
            ((CTubeBaseResultData)result).CompressionConditionProportion = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompressionConditionProportion(object result)
        {
            return ((CTubeBaseResultData)result).CompressionConditionProportion;
        }

        /// <summary>
        /// FTlRd, FTrRd, FClRd, FCrRd and FCfcRd each take a ResultDouble.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFTlRd(object result, object value)
        {
            ((CTubeBaseResultData)result).FTlRd = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFTrRd(object result, object value)
        {
            ((CTubeBaseResultData)result).FTrRd = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFClRd(object result, object value)
        {
            ((CTubeBaseResultData)result).FClRd = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFCrRd(object result, object value)
        {
            ((CTubeBaseResultData)result).FCrRd = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFCfcRd(object result, object value)
        {
            ((CTubeBaseResultData)result).FCfcRd = (ResultDouble)value;
        }

        /// <summary>
        /// McRd, MRd1 and MRd2 all take values already wrapped by ToResultDouble.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMcRd(object result, object value)
        {
            ((CTubeBaseResultData)result).McRd = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMRd1(object result, object value)
        {
            ((CTubeBaseResultData)result).MRd1 = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMRd2(object result, object value)
        {
            ((CTubeBaseResultData)result).MRd2 = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetZ(object result, object value)
        {
            ((CTubeBaseResultData)result).Z = (ResultDouble)value;
        }

        /// <summary>
        /// Writes the lower-case field e, while SetZ, SetSx and SetZc write upper-case or
        /// mixed-case fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetE(object result, object value)
        {
            ((CTubeBaseResultData)result).e = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSx(object result, object value)
        {
            ((CTubeBaseResultData)result).Sx = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetZc(object result, object value)
        {
            ((CTubeBaseResultData)result).Zc = (ResultDouble)value;
        }

        #endregion
    }
}
