/*
 * Static helpers on the partial SpliceCalc class give splice calculation code a flat, untyped way
 * to reach its data: each takes object arguments, casts them to a concrete EC3 or BraveRex type,
 * and reads or writes one member. Input flows from an element (splice data and code parameters),
 * through the splice's bolts, plates, materials and sections, and from an issue to its splice
 * forces and force values. Results flow back through the Set helpers into a SpliceResultData. The
 * helpers hold no fields; all state lives in the objects passed in, and a wrong argument type
 * fails at the cast with InvalidCastException. A few wrappers over Math and BraveRex unit
 * conversion complete the set.
 */
namespace EC3.Calc
{
    using EC3.Data;
    using EC3.Calc.CalcHelper;
    using EC3.Properties;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// 拼接连接计算
    /// </summary>
    public partial class SpliceCalc : BaseCalc
    {
        /// <summary>
        /// Public parameterless constructor; every other member here is static, so none of them
        /// depends on this constructor having run.
        /// </summary>
        public SpliceCalc() : base()
        {
PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        /// <summary>
        /// Entry point for input data: the object returned here is what the splice-level getters
        /// below (bolts, plates, materials, connect types) expect as their splice argument.
        /// </summary>
        internal static object GetSpliceData(object element)
        {
            return ((ElementData)element).SpliceData;
        }

        /// <summary>
        /// Writes the ratio onto the IssueData itself, so the value stays visible through
        /// GetSpliceRatio on the same issue after the call.
        /// </summary>
        internal static void SetSpliceRatio(object issue, double value)
        {
            ((IssueData)issue).SpliceRatio = value;
        }

        internal static double GetWeldThickWeb(object splice)
        {
            return ((SpliceData)splice).WeldThickWeb;
        }

        internal static double GetWeldThickFlange(object splice)
        {
            return ((SpliceData)splice).WeldThickFlange;
        }

        /// <summary>
        /// The returned object is the argument expected by the GetPartialSafetyCoeffM0 to M3
        /// getters and GetEffectiveAreaOfBoltForShear.
        /// </summary>
        internal static object GetCodeParameters(object element)
        {
            return ((ElementData)element).CodeParameters;
        }

        internal static double GetPartialSafetyCoeffM0(object codeParameters)
        {
            return ((CodeParametersData)codeParameters).PartialSafetyCoeffM0;
        }

        internal static double GetPartialSafetyCoeffM1(object codeParameters)
        {
            return ((CodeParametersData)codeParameters).PartialSafetyCoeffM1;
        }

        internal static double GetPartialSafetyCoeffM2(object codeParameters)
        {
            return ((CodeParametersData)codeParameters).PartialSafetyCoeffM2;
        }

        internal static double GetPartialSafetyCoeffM3(object codeParameters)
        {
            return ((CodeParametersData)codeParameters).PartialSafetyCoeffM3;
        }

        /// <summary>
        /// The four SplTo getters each read a separate ConnectType, one per flange or web side, and
        /// return the enum directly rather than boxed as object.
        /// </summary>
        internal static SpliceData.ConnectType GetSplToFlange1(object splice)
        {
            return ((SpliceData)splice).SplToFlange1;
        }

        internal static SpliceData.ConnectType GetSplToFlange2(object splice)
        {
            return ((SpliceData)splice).SplToFlange2;
        }

        internal static SpliceData.ConnectType GetSplToWeb1(object splice)
        {
            return ((SpliceData)splice).SplToWeb1;
        }

        internal static SpliceData.ConnectType GetSplToWeb2(object splice)
        {
            return ((SpliceData)splice).SplToWeb2;
        }

        internal static object GetBoltWeb(object splice)
        {
            return ((SpliceData)splice).BoltWeb;
        }

        /// <summary>
        /// The result is the argument type GetBoltClassName and GetTensRes cast to, so it must be a
        /// BoltClass.
        /// </summary>
        internal static object GetBoltClass(object bolt)
        {
            return ((BoltData)bolt).BoltClass;
        }

        internal static object GetBoltClassName(object boltClass)
        {
            return ((BoltClass)boltClass).Name;
        }

        /// <summary>
        /// Uses string.Equals(string), an ordinal, case-sensitive comparison; a null second
        /// argument gives false, while a null first argument throws NullReferenceException, and a
        /// non-string argument throws InvalidCastException.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return ((string)first).Equals((string)second);
        }

        /// <summary>
        /// Returned untyped; StringEquals can compare it only if the resource value is a string.
        /// </summary>
        internal static object GetResourceAll56()
        {
            return Resources.All_56;
        }

        internal static object GetResourceAll88()
        {
            return Resources.All_88;
        }

        internal static double GetDiameter(object bolt)
        {
            return ((BoltData)bolt).Diameter;
        }

        internal static object GetBoltDiameter(object bolt)
        {
            return ((BoltData)bolt).BoltDiameter;
        }

        /// <summary>
        /// Casts to EC3.Data.Bolt rather than BoltData, so an argument that is a BoltData but not a
        /// Bolt is rejected here with InvalidCastException even though GetDiameter would accept it.
        /// </summary>
        internal static double GetHoleDiameter(object bolt)
        {
            return ((EC3.Data.Bolt)bolt).HoleDiameter;
        }

        internal static double GetSectionEff(object bolt)
        {
            return ((EC3.Data.Bolt)bolt).SectionEff;
        }

        /// <summary>
        /// Thin Math.Pow wrapper, so its edge cases apply: for example, Power(-8, 1.0 / 3) is NaN
        /// rather than -2, because a negative base with a non-integer exponent has no real result
        /// there.
        /// </summary>
        internal static double Power(double value, double exponent)
        {
            return Math.Pow(value, exponent);
        }

        internal static double GetDistanceSide(object bolt)
        {
            return ((BoltData)bolt).DistanceSide;
        }

        internal static double GetDistanceUpper(object bolt)
        {
            return ((BoltData)bolt).DistanceUpper;
        }

        /// <summary>
        /// Unit conversions go through BraveRex.Converters.Units. ValueTo... and MilliToValue run in
        /// opposite directions, so a value passed through both should come back to its start.
        /// </summary>
        internal static double ValueToMilli(double value)
        {
            return BraveRex.Converters.Units.ValueToMilli(value);
        }

        internal static double GetDistanceLower(object bolt)
        {
            return ((BoltData)bolt).DistanceLower;
        }

        /// <summary>
        /// Accepts only a List&lt;double&gt;; other list types throw InvalidCastException even if
        /// they hold doubles.
        /// </summary>
        internal static int GetListCount(object list)
        {
            return ((List<double>)list).Count;
        }

        internal static object GetBoltFlange(object splice)
        {
            return ((SpliceData)splice).BoltFlange;
        }

        internal static object GetResourceAll46()
        {
            return Resources.All_46;
        }

        internal static double GetDistanceSideRight(object bolt)
        {
            return ((BoltData)bolt).DistanceSideRight;
        }

        internal static object GetBeamSection(object splice)
        {
            return ((SpliceData)splice).BeamSection;
        }

        /// <summary>
        /// Selects the Material.GetMaximum overload that takes a Section; GetMaximumForThickness
        /// selects the overload that takes a thickness value.
        /// </summary>
        internal static double GetMaximumForSection(object material, object section)
        {
            return ((BraveRex.Data.Material)material).GetMaximum((BraveRex.Data.Section)section);
        }

        internal static object GetBeamMaterial(object splice)
        {
            return ((SpliceData)splice).BeamMaterial;
        }

        /// <summary>
        /// Selects the Material.GetResistance overload that takes a Section;
        /// GetResistanceForThickness selects the overload that takes a thickness, such as a value
        /// from GetPlateThickness.
        /// </summary>
        internal static double GetResistanceForSection(object material, object section)
        {
            return ((BraveRex.Data.Material)material).GetResistance((BraveRex.Data.Section)section);
        }

        /// <summary>
        /// H, B, ES and EA are returned as object, so callers must convert them before doing
        /// arithmetic.
        /// </summary>
        internal static object GetSectionH(object section)
        {
            return ((BraveRex.Data.Section)section).H;
        }

        /// <summary>
        /// Casts the object to DataCell first and then converts that to double, so a boxed double
        /// passed in directly fails the first cast.
        /// </summary>
        internal static double DataCellToDouble(object cell)
        {
            return (double)(BraveRex.Data.DataCell)cell;
        }

        internal static object GetSectionB(object section)
        {
            return ((BraveRex.Data.Section)section).B;
        }

        /// <summary>
        /// Delegates to CalcUtils.GetMatirealB with the material cast to BraveRex.Data.Material.
        /// </summary>
        internal static double GetMaterialB(object material)
        {
            return CalcUtils.GetMatirealB((BraveRex.Data.Material)material);
        }

        internal static object GetSectionES(object section)
        {
            return ((BraveRex.Data.Section)section).ES;
        }

        internal static object GetSectionEA(object section)
        {
            return ((BraveRex.Data.Section)section).EA;
        }

        internal static double ValueToMega(double value)
        {
            return BraveRex.Converters.Units.ValueToMega(value);
        }

        internal static double GetPlateThickness(object plate)
        {
            return ((PlateData)plate).Thickness;
        }

        internal static object GetWebSpliceMaterial(object splice)
        {
            return ((SpliceData)splice).WebSpliceMaterial;
        }

        internal static object GetFlangeSpliceMaterial(object splice)
        {
            return ((SpliceData)splice).FlangeSpliceMaterial;
        }

        internal static double GetResistanceForThickness(object material, double thickness)
        {
            return ((BraveRex.Data.Material)material).GetResistance(thickness);
        }

        /// <summary>
        /// SplicesWeb and SplicesFlange are separate members, so web and flange plates are read
        /// independently.
        /// </summary>
        internal static object GetSplicesWeb(object splice)
        {
            return ((SpliceData)splice).SplicesWeb;
        }

        internal static double GetMaximumForThickness(object material, double thickness)
        {
            return ((BraveRex.Data.Material)material).GetMaximum(thickness);
        }

        internal static object GetSplicesFlange(object splice)
        {
            return ((SpliceData)splice).SplicesFlange;
        }

        internal static object GetSpliceCases(object issue)
        {
            return ((IssueData)issue).SpliceCases;
        }

        internal static object GetForceName(object force)
        {
            return ((ForceData)force).Name;
        }

        /// <summary>
        /// First step of the force path: issue to SpliceForces, then GetForces to a ForcesData,
        /// then the N, V and moment getters.
        /// </summary>
        internal static object GetSpliceForces(object issue)
        {
            return ((IssueData)issue).SpliceForces;
        }

        internal static object GetForces(object spliceForces)
        {
            return ((SpliceForces)spliceForces).Forces;
        }

        internal static double GetNBarForce(object forces)
        {
            return ((ForcesData)forces).NBarForce;
        }

        internal static double ValueToKilo(double value)
        {
            return BraveRex.Converters.Units.ValueToKilo(value);
        }

        internal static double GetVBarForce(object forces)
        {
            return ((ForcesData)forces).VBarForce;
        }

        internal static double GetMoment(object forces)
        {
            return ((ForcesData)forces).Moment;
        }

        /// <summary>
        /// Counts a Collection&lt;SpliceForces&gt;; any other collection type throws
        /// InvalidCastException.
        /// </summary>
        internal static int GetSpliceForcesCount(object collection)
        {
            return ((Collection<SpliceForces>)collection).Count;
        }

        internal static double GetSpliceA(object splice)
        {
            return ((SpliceData)splice).A;
        }

        internal static double GetPlateWidth(object plate)
        {
            return ((PlateData)plate).Width;
        }

        internal static double GetPlateHeight(object plate)
        {
            return ((PlateData)plate).Height;
        }

        /// <summary>
        /// Returns the EffectiveAreaOfBoltForShear value from the code parameters directly, not
        /// boxed as object.
        /// </summary>
        internal static EffectiveAreaOfBoltForShear GetEffectiveAreaOfBoltForShear(object codeParameters)
        {
            return ((CodeParametersData)codeParameters).EffectiveAreaOfBoltForShear;
        }

        internal static object GetBeams(object splice)
        {
            return ((SpliceData)splice).Beams;
        }

        /// <summary>
        /// Math.Min returns NaN when either argument is NaN, so one NaN result carries through any
        /// chain of Min or Max calls.
        /// </summary>
        internal static double Min(double first, double second)
        {
            return Math.Min(first, second);
        }

        internal static bool GetIsFlangeSlices(object splice)
        {
            return ((SpliceData)splice).IsFlangeSlices;
        }

        internal static double MilliToValue(double value)
        {
            return BraveRex.Converters.Units.MilliToValue(value);
        }

        internal static double ValueToCenti(double value)
        {
            return BraveRex.Converters.Units.ValueToCenti(value);
        }

        /// <summary>
        /// A negative argument gives NaN rather than an exception, and Min and Max pass that NaN
        /// on.
        /// </summary>
        internal static double Sqrt(double value)
        {
            return Math.Sqrt(value);
        }

        internal static double Max(double first, double second)
        {
            return Math.Max(first, second);
        }

        /// <summary>
        /// Thin Math.Abs wrapper.
        /// </summary>
        internal static double Abs(double value)
        {
            return Math.Abs(value);
        }

        internal static double GetSpliceRatio(object issue)
        {
            return ((IssueData)issue).SpliceRatio;
        }

        /// <summary>
        /// The three result setters cast to ProfileResultData or PlateResultData, so the objects
        /// passed in must already be those types.
        /// </summary>
        internal static void SetBeams(object result, object beams)
        {
            ((SpliceResultData)result).Beams = (ProfileResultData)beams;
        }

        internal static void SetWebSplices(object result, object plate)
        {
            ((SpliceResultData)result).WebSplices = (PlateResultData)plate;
        }

        internal static void SetFlangeSplices(object result, object plate)
        {
            ((SpliceResultData)result).FlangeSplices = (PlateResultData)plate;
        }

        /// <summary>
        /// Returns a constant; it reads no state and gives the same value on every call.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// Returns a constant false on every call.
        /// </summary>
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Property read, not a method call; the thickness- and section-based GetResistance
        /// overloads are reached through the helpers above.
        /// </summary>
        internal static object GetMaterialResistance(object material)
        {
            return ((BraveRex.Data.Material)material).Resistance;
        }

        internal static double ValueToGiga(double value)
        {
            return BraveRex.Converters.Units.ValueToGiga(value);
        }

        internal static object GetMaterialMaximum(object material)
        {
            return ((BraveRex.Data.Material)material).Maximum;
        }

        /// <summary>
        /// AddRectangle, AddHole and GetJy0 all act on the CSection instance passed in, so code
        /// that builds a section and then reads GetJy0 must pass the same object to each call.
        /// </summary>
        internal static void AddRectangle(object section, double h, double b, double z0)
        {
            ((CSection)section).AddRectangle(h, b, z0);
        }

        /// <summary>
        /// The hole must already be a RectangleShape; other shape types throw InvalidCastException.
        /// </summary>
        internal static void AddHole(object section, object hole)
        {
            ((CSection)section).AddHole((RectangleShape)hole);
        }

        internal static double GetJy0(object section)
        {
            return ((CSection)section).GetJy0();
        }

        internal static double GetTensRes(object boltClass)
        {
            return ((BoltClass)boltClass).TensRes;
        }

        /// <summary>
        /// Delegates to CalcUtils.GetEccentricityX unchanged, keeping the argument order length,
        /// then width.
        /// </summary>
        internal static double GetEccentricityX(double length, double width)
        {
            return CalcUtils.GetEccentricityX(length, width);
        }

        internal static double GetWebThickness(object profile)
        {
            return ((ProfileData)profile).WebThickness;
        }

        internal static void SetBoltFlange(object result, object bolt)
        {
            ((SpliceResultData)result).BoltFlange = (BoltResultData)bolt;
        }

        internal static void SetBoltWeb(object result, object bolt)
        {
            ((SpliceResultData)result).BoltWeb = (BoltResultData)bolt;
        }

        /// <summary>
        /// Converts a double to ResultDouble and returns it as object; the result setters below
        /// need a value built this way.
        /// </summary>
        internal static object ToResultDouble(double value)
        {
            return (ResultDouble)value;
        }

        /// <summary>
        /// This setter, like the other ResultDouble setters, casts its object argument back to
        /// ResultDouble; a cast from object does not apply the double conversion, so passing a
        /// boxed double throws InvalidCastException instead of converting.
        /// </summary>
        internal static void SetAsw(object result, object value)
        {
            ((SpliceResultData)result).Asw = (ResultDouble)value;
        }

        internal static void SetAsf(object result, object value)
        {
            ((SpliceResultData)result).Asf = (ResultDouble)value;
        }

        /// <summary>
        /// ym0 to ym3 hold the four partial safety coefficients; each needs a ResultDouble from
        /// ToResultDouble, not the raw double from GetPartialSafetyCoeffM0 to M3.
        /// </summary>
        internal static void SetYm0(object result, object value)
        {
            ((SpliceResultData)result).ym0 = (ResultDouble)value;
        }

        internal static void SetYm1(object result, object value)
        {
            ((SpliceResultData)result).ym1 = (ResultDouble)value;
        }

        internal static void SetYm2(object result, object value)
        {
            ((SpliceResultData)result).ym2 = (ResultDouble)value;
        }

        internal static void SetYm3(object result, object value)
        {
            ((SpliceResultData)result).ym3 = (ResultDouble)value;
        }

        /// <summary>
        /// The name must be a string, such as the object returned by GetForceName; any other type
        /// throws InvalidCastException.
        /// </summary>
        internal static void SetForceName(object result, object name)
        {
            ((SpliceResultData)result).ForceName = (string)name;
        }

        internal static void SetN(object result, object value)
        {
            ((SpliceResultData)result).N = (ResultDouble)value;
        }

        /// <summary>
        /// Math.Round with its default MidpointRounding.ToEven: Round(2.5, 0) gives 2 and
        /// Round(3.5, 0) gives 4; digits outside 0 to 15 throw ArgumentOutOfRangeException.
        /// </summary>
        internal static double Round(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        internal static void SetV(object result, object value)
        {
            ((SpliceResultData)result).V = (ResultDouble)value;
        }

        /// <summary>
        /// Takes a plain bool, unlike the ResultDouble setters, so no ToResultDouble call is
        /// needed.
        /// </summary>
        internal static void SetIsFlangeSplice(object result, bool value)
        {
            ((SpliceResultData)result).isFlangeSplice = value;
        }

        /// <summary>
        /// The six ConnectType setters store enum values directly, so results of GetSplToFlange1,
        /// GetSplToFlange2, GetSplToWeb1 or GetSplToWeb2 can be passed without conversion.
        /// </summary>
        internal static void SetFlangeUpSpliceConTypeBr(object result, SpliceData.ConnectType value)
        {
            ((SpliceResultData)result).FlangeUpSpliceConTypeBr = value;
        }

        internal static void SetFlangeUpSpliceConTypeBl(object result, SpliceData.ConnectType value)
        {
            ((SpliceResultData)result).FlangeUpSpliceConTypeBl = value;
        }

        internal static void SetFlangeLowSpliceConTypeBr(object result, SpliceData.ConnectType value)
        {
            ((SpliceResultData)result).FlangeLowSpliceConTypeBr = value;
        }

        internal static void SetFlangeLowSpliceConTypeBl(object result, SpliceData.ConnectType value)
        {
            ((SpliceResultData)result).FlangeLowSpliceConTypeBl = value;
        }

        internal static void SetWebSpliceConTypeBr(object result, SpliceData.ConnectType value)
        {
            ((SpliceResultData)result).WebSpliceConTypeBr = value;
        }

        internal static void SetWebSpliceConTypeBl(object result, SpliceData.ConnectType value)
        {
            ((SpliceResultData)result).WebSpliceConTypeBl = value;
        }

        internal static void SetBwf(object result, object value)
        {
            ((SpliceResultData)result).Bwf = (ResultDouble)value;
        }

        internal static void SetBww(object result, object value)
        {
            ((SpliceResultData)result).Bww = (ResultDouble)value;
        }

        /// <summary>
        /// Each _BWR setter writes a separate ResultDouble field, so setting one leaves the others
        /// as they were.
        /// </summary>
        internal static void SetFvRd(object result, object value)
        {
            ((SpliceResultData)result).FvRd_BWR = (ResultDouble)value;
        }

        internal static void SetFvb1xRd(object result, object value)
        {
            ((SpliceResultData)result).Fvb1xRd_BWR = (ResultDouble)value;
        }

        internal static void SetFvb2xRd(object result, object value)
        {
            ((SpliceResultData)result).Fvb2xRd_BWR = (ResultDouble)value;
        }

        internal static void SetFvb1zRd(object result, object value)
        {
            ((SpliceResultData)result).Fvb1zRd_BWR = (ResultDouble)value;
        }

        internal static void SetFvb2zRd(object result, object value)
        {
            ((SpliceResultData)result).Fvb2zRd_BWR = (ResultDouble)value;
        }

        internal static void SetFx(object result, object value)
        {
            ((SpliceResultData)result).Fx_BWR = (ResultDouble)value;
        }

        internal static void SetFz(object result, object value)
        {
            ((SpliceResultData)result).Fz_BWR = (ResultDouble)value;
        }

        internal static void SetE(object result, object value)
        {
            ((SpliceResultData)result).e_BWR = (ResultDouble)value;
        }

        /// <summary>
        /// Stores M0_BWR, a separate field from the ym0 coefficient set by SetYm0.
        /// </summary>
        internal static void SetM0(object result, object value)
        {
            ((SpliceResultData)result).M0_BWR = (ResultDouble)value;
        }

        internal static void SetFMx(object result, object value)
        {
            ((SpliceResultData)result).FMx_BWR = (ResultDouble)value;
        }

        internal static void SetFMz(object result, object value)
        {
            ((SpliceResultData)result).FMz_BWR = (ResultDouble)value;
        }

        internal static void SetFvz(object result, object value)
        {
            ((SpliceResultData)result).Fvz_BWR = (ResultDouble)value;
        }

        internal static void SetFvx(object result, object value)
        {
            ((SpliceResultData)result).Fvx_BWR = (ResultDouble)value;
        }

        internal static void SetFxRd(object result, object value)
        {
            ((SpliceResultData)result).FxRd_BWR = (ResultDouble)value;
        }

        /// <summary>
        /// Last of the _BWR setters; like the others it needs a ResultDouble built by
        /// ToResultDouble.
        /// </summary>
        internal static void SetFzRd(object result, object value)
        {
            ((SpliceResultData)result).FzRd_BWR = (ResultDouble)value;
        }
    }
}
