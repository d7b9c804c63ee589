/*
 * Gathers small static adapters that let the rest of the calculation work through untyped object
 * references. Each one casts its argument to a concrete type from the data, helper or welding
 * model and reads or writes a single member, or it forwards to System.Math, the Units converters
 * or the resource class. Reads come from CTubeEndplateData input, Section and Material records,
 * bolt classes, ResultWelding values and a CalcHelperCTubeEndplate instance, while every write
 * goes to a CTubeEndplateResultData object. None of these methods keeps state of its own, so the
 * only shared state is the result, data or helper object the caller passes in, and a result getter
 * only returns what an earlier setter or other code stored there. A wrong argument type ends in an
 * InvalidCastException, and a null object to read from or write into ends in a
 * NullReferenceException.
 */
using EC3.Calc.CalcHelper;
using EC3.Data;
using EC3.Properties;
using BraveRex.Converters;
using BraveRex.Data;

namespace EC3.Calc
{
    internal partial class CTubeEndplateCalc : BaseCalc
    {
        /// <summary>
        /// Reads the stiffener count from the input data and returns it as a double, so callers can
        /// use it directly in floating arithmetic; the argument must be a CTubeEndplateData.
        /// </summary>
        internal static double GetStiffenersNumber(object data)
        {
            return ((CTubeEndplateData)data).StiffenersNumber;
        }

        /// <summary>
        /// Delegates to the helper's getResultStifLow and hands its result back as an untyped
        /// object; the cast requires a CalcHelperCTubeEndplate, the same helper type that
        /// GetResultWeldingLow expects.
        /// </summary>
        internal static object GetResultStifLow(object helper)
        {
            return ((CalcHelperCTubeEndplate)helper).getResultStifLow();
        }

        /// <summary>
        /// Passes straight through to Units.MilliToValue, so the scale factor lives in Units and
        /// not here; KiloToValue, ValueToSquareCenti and ValueToTetraCenti follow the same pattern.
        /// </summary>
        internal static double MilliToValue(double value)
        {
            return Units.MilliToValue(value);
        }

        /// <summary>
        /// Wraps System.Math.Pow, so its edge cases carry over: a negative base with a fractional
        /// power gives NaN (Pow(-8, 1.0/3) is NaN, not -2), and any base raised to the power 0
        /// gives 1.
        /// </summary>
        internal static double Pow(double value, double power)
        {
            return System.Math.Pow(value, power);
        }

        /// <summary>
        /// GetIz and GetIy each return one stored value from a ResultWelding without further
        /// arithmetic; passing any other type throws InvalidCastException.
        /// </summary>
        internal static double GetIz(object welding)
        {
            return ((ResultWelding)welding).Iz;
        }

        internal static double GetIy(object welding)
        {
            return ((ResultWelding)welding).Iy;
        }

        /// <summary>
        /// Returns the section's Wzp typed as object, unlike the welding getters that return
        /// double, so the caller has to cast it back before doing arithmetic; GetWyp behaves the
        /// same way.
        /// </summary>
        internal static object GetWzp(object section)
        {
            return ((Section)section).Wzp;
        }

        internal static object GetWyp(object section)
        {
            return ((Section)section).Wyp;
        }

        /// <summary>
        /// Math.Max and Math.Min return NaN when either argument is NaN, so a NaN produced earlier
        /// in a chain of checks passes through them instead of being dropped.
        /// </summary>
        internal static double Max(double first, double second)
        {
            return System.Math.Max(first, second);
        }

        internal static double Min(double first, double second)
        {
            return System.Math.Min(first, second);
        }

        /// <summary>
        /// Math.Round with only a digit count rounds midpoints to the even neighbour: Round(0.125,
        /// 2) gives 0.12 while Round(0.375, 2) gives 0.38. The digits argument must lie between 0
        /// and 15, otherwise ArgumentOutOfRangeException is thrown.
        /// </summary>
        internal static double Round(double value, int digits)
        {
            return System.Math.Round(value, digits);
        }

        /// <summary>
        /// Reads the presence flag, which is a separate field from the count returned by
        /// GetStiffenersNumber.
        /// </summary>
        internal static bool GetIsStiffenersPresent(object data)
        {
            return ((CTubeEndplateData)data).IsStiffenersPresent;
        }

        internal static double Abs(double value)
        {
            return System.Math.Abs(value);
        }

        /// <summary>
        /// Returns the bolt class name typed as object, so a caller casts it before comparing or
        /// formatting it.
        /// </summary>
        internal static object GetBoltClassName(object boltClass)
        {
            return ((BoltClass)boltClass).Name;
        }

        /// <summary>
        /// string.Equals compares ordinally and case-sensitively, so "M16" and "m16" are different.
        /// A null first argument throws NullReferenceException, a null second argument returns
        /// false, and a non-string argument throws InvalidCastException.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return ((string)first).Equals((string)second);
        }

        /// <summary>
        /// Returns the All_56 entry of the generated Resources class as an untyped object;
        /// GetResourceAll88 does the same for All_88. Neither takes an argument or touches the
        /// calculation objects.
        /// </summary>
        internal static object GetResourceAll56()
        {
            return Resources.All_56;
        }

        internal static object GetResourceAll88()
        {
            return Resources.All_88;
        }

        /// <summary>
        /// Follows the same delegation pattern as GetResultStifLow but reaches the helper's welding
        /// result. The ResultWelding getters cast their argument to ResultWelding, so any value
        /// passed on to them must be of that type.
        /// </summary>
        internal static object GetResultWeldingLow(object helper)
        {
            return ((CalcHelperCTubeEndplate)helper).getResultWeldingLow();
        }

        /// <summary>
        /// GetSqz, GetFuBwYm, GetFu09Ym, GetProp1z and GetProp2z each read one precomputed value
        /// off a ResultWelding. They do no arithmetic, so any unit scaling is left to the caller.
        /// </summary>
        internal static double GetSqz(object welding)
        {
            return ((ResultWelding)welding).Sqz;
        }

        internal static double GetFuBwYm(object welding)
        {
            return ((ResultWelding)welding).FuBwYm;
        }

        internal static double GetFu09Ym(object welding)
        {
            return ((ResultWelding)welding).Fu09Ym;
        }

        internal static double GetProp1z(object welding)
        {
            return ((ResultWelding)welding).Prop1z;
        }

        internal static double GetProp2z(object welding)
        {
            return ((ResultWelding)welding).Prop2z;
        }

        /// <summary>
        /// Returns the material's Resistance as object; as with the other object-returning getters,
        /// the caller casts it.
        /// </summary>
        internal static object GetResistance(object material)
        {
            return ((Material)material).Resistance;
        }

        internal static double KiloToValue(double value)
        {
            return Units.KiloToValue(value);
        }

        /// <summary>
        /// From here on, the setters write into CTubeEndplateResultData and cast the incoming
        /// object to the property's type first. A value of another type throws InvalidCastException
        /// before the assignment runs, so the property keeps its previous content.
        /// </summary>
        internal static void SetProfile1(object result, object value)
        {
            ((CTubeEndplateResultData)result).Profile1 = (ProfileResultData)value;
        }

        internal static void SetProfile2(object result, object value)
        {
            ((CTubeEndplateResultData)result).Profile2 = (ProfileResultData)value;
        }

        internal static void SetEndPlate(object result, object value)
        {
            ((CTubeEndplateResultData)result).EndPlate = (PlateResultData)value;
        }

        internal static void SetBolts(object result, object value)
        {
            ((CTubeEndplateResultData)result).Bolts = (BoltResultData)value;
        }

        internal static void SetE1(object result, object value)
        {
            ((CTubeEndplateResultData)result).E1 = (ResultDouble)value;
        }

        internal static void SetE2(object result, object value)
        {
            ((CTubeEndplateResultData)result).E2 = (ResultDouble)value;
        }

        /// <summary>
        /// Takes an int directly, so only the result argument is cast; SetSectionClass and
        /// SetSectionClassLow work the same way.
        /// </summary>
        internal static void SetAnchBoltNum(object result, int value)
        {
            ((CTubeEndplateResultData)result).AnchBoltNum = value;
        }

        internal static void SetBoltP1(object result, object value)
        {
            ((CTubeEndplateResultData)result).BoltP1 = (ResultDouble)value;
        }

        internal static void SetA(object result, object value)
        {
            ((CTubeEndplateResultData)result).A = (ResultDouble)value;
        }

        internal static void SetYm0(object result, object value)
        {
            ((CTubeEndplateResultData)result).ym0 = (ResultDouble)value;
        }

        internal static void SetYm1(object result, object value)
        {
            ((CTubeEndplateResultData)result).ym1 = (ResultDouble)value;
        }

        internal static void SetYm2(object result, object value)
        {
            ((CTubeEndplateResultData)result).ym2 = (ResultDouble)value;
        }

        internal static void SetFtRd(object result, object value)
        {
            ((CTubeEndplateResultData)result).FtRd = (ResultDouble)value;
        }

        internal static void SetFvRd(object result, object value)
        {
            ((CTubeEndplateResultData)result).FvRd = (ResultDouble)value;
        }

        internal static void SetMcRd(object result, object value)
        {
            ((CTubeEndplateResultData)result).McRd = (ResultDouble)value;
        }

        internal static void SetSectionClass(object result, int value)
        {
            ((CTubeEndplateResultData)result).SectionClass = value;
        }

        /// <summary>
        /// Each Low setter has an unsuffixed twin that writes a separate property on the same
        /// result object. Filling one does not fill the other, so both must be set if both are read
        /// later.
        /// </summary>
        internal static void SetFtRdLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).FtRdLow = (ResultDouble)value;
        }

        internal static void SetFvRdLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).FvRdLow = (ResultDouble)value;
        }

        internal static void SetSectionClassLow(object result, int value)
        {
            ((CTubeEndplateResultData)result).SectionClassLow = value;
        }

        internal static void SetNjRd(object result, object value)
        {
            ((CTubeEndplateResultData)result).NjRd = (ResultDouble)value;
        }

        internal static void SetFT1Rd(object result, object value)
        {
            ((CTubeEndplateResultData)result).FT1Rd = (ResultDouble)value;
        }

        internal static void SetFT2Rd(object result, object value)
        {
            ((CTubeEndplateResultData)result).FT2Rd = (ResultDouble)value;
        }

        internal static void SetFT3Rd(object result, object value)
        {
            ((CTubeEndplateResultData)result).FT3Rd = (ResultDouble)value;
        }

        internal static void SetBpRd(object result, object value)
        {
            ((CTubeEndplateResultData)result).BpRd = (ResultDouble)value;
        }

        /// <summary>
        /// This getter, like the other result getters below, reads back a property that a setter
        /// stored. Called before its setter, it returns whatever the property held when the result
        /// object was created.
        /// </summary>
        internal static void SetTensionConditionProportion(object result, object value)
        {
            ((CTubeEndplateResultData)result).TensionConditionProportion = (ResultDouble)value;
        }

        internal static object GetTensionConditionProportion(object result)
        {
            return ((CTubeEndplateResultData)result).TensionConditionProportion;
        }

        internal static void SetFT1RdLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).FT1RdLow = (ResultDouble)value;
        }

        internal static void SetFT2RdLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).FT2RdLow = (ResultDouble)value;
        }

        internal static void SetBpRdLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).BpRdLow = (ResultDouble)value;
        }

        internal static void SetTensionConditionProportionLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).TensionConditionProportionLow = (ResultDouble)value;
        }

        internal static object GetTensionConditionProportionLow(object result)
        {
            return ((CTubeEndplateResultData)result).TensionConditionProportionLow;
        }

        /// <summary>
        /// The result getters return ResultDouble properties typed as object; this casts such a
        /// value back to ResultDouble and converts it to a plain double through the conversion that
        /// ResultDouble defines.
        /// </summary>
        internal static double ToDouble(object value)
        {
            return (double)(ResultDouble)value;
        }

        internal static void SetCompressionConditionProportion(object result, object value)
        {
            ((CTubeEndplateResultData)result).CompressionConditionProportion = (ResultDouble)value;
        }

        internal static void SetNcRdLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).NcRdLow = (ResultDouble)value;
        }

        internal static void SetCompressionConditionProportionLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).CompressionConditionProportionLow = (ResultDouble)value;
        }

        internal static object GetCompressionConditionProportionLow(object result)
        {
            return ((CTubeEndplateResultData)result).CompressionConditionProportionLow;
        }

        internal static void SetNeff(object result, object value)
        {
            ((CTubeEndplateResultData)result).Neff = (ResultDouble)value;
        }

        internal static void SetNeffNRdProportion(object result, object value)
        {
            ((CTubeEndplateResultData)result).NeffNRdProportion = (ResultDouble)value;
        }

        internal static void SetNeffNRdProportionLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).NeffNRdProportionLow = (ResultDouble)value;
        }

        internal static object GetNeffNRdProportionLow(object result)
        {
            return ((CTubeEndplateResultData)result).NeffNRdProportionLow;
        }

        internal static void SetFbRd(object result, object value)
        {
            ((CTubeEndplateResultData)result).FbRd = (ResultDouble)value;
        }

        internal static void SetFvjRd(object result, object value)
        {
            ((CTubeEndplateResultData)result).FvjRd = (ResultDouble)value;
        }

        internal static void SetVjRd(object result, object value)
        {
            ((CTubeEndplateResultData)result).VjRd = (ResultDouble)value;
        }

        internal static void SetShearConditionProportion(object result, object value)
        {
            ((CTubeEndplateResultData)result).ShearConditionProportion = (ResultDouble)value;
        }

        internal static object GetShearConditionProportion(object result)
        {
            return ((CTubeEndplateResultData)result).ShearConditionProportion;
        }

        internal static void SetFbRdLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).FbRdLow = (ResultDouble)value;
        }

        internal static void SetFvjRdLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).FvjRdLow = (ResultDouble)value;
        }

        internal static void SetVjRdLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).VjRdLow = (ResultDouble)value;
        }

        internal static void SetShearConditionProportionLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).ShearConditionProportionLow = (ResultDouble)value;
        }

        internal static object GetShearConditionProportionLow(object result)
        {
            return ((CTubeEndplateResultData)result).ShearConditionProportionLow;
        }

        /// <summary>
        /// GetAw and GetAwz read stored values from the welding result. ValueToSquareCenti and
        /// ValueToTetraCenti wrap the Units converters for squared and fourth-power centi units and
        /// are separate from the welding getters.
        /// </summary>
        internal static double GetAw(object welding)
        {
            return ((ResultWelding)welding).Aw;
        }

        internal static double ValueToSquareCenti(double value)
        {
            return Units.ValueToSquareCenti(value);
        }

        /// <summary>
        /// The welding results come as a parallel set: WAw, WAwy, WIwy, WTperp, WTpar, WBw,
        /// WVarSqrt, WFuBwYm2, WFuYm2 and the two weld proportions. Each has a Low twin further
        /// down, and each setter only stores its argument.
        /// </summary>
        internal static void SetWAw(object result, object value)
        {
            ((CTubeEndplateResultData)result).WAw = (ResultDouble)value;
        }

        internal static double GetAwz(object welding)
        {
            return ((ResultWelding)welding).Awz;
        }

        internal static void SetWAwy(object result, object value)
        {
            ((CTubeEndplateResultData)result).WAwy = (ResultDouble)value;
        }

        internal static double ValueToTetraCenti(double value)
        {
            return Units.ValueToTetraCenti(value);
        }

        internal static void SetWIwy(object result, object value)
        {
            ((CTubeEndplateResultData)result).WIwy = (ResultDouble)value;
        }

        internal static double GetTperpz(object welding)
        {
            return ((ResultWelding)welding).Tperpz;
        }

        internal static void SetWTperp(object result, object value)
        {
            ((CTubeEndplateResultData)result).WTperp = (ResultDouble)value;
        }

        internal static double GetTparz(object welding)
        {
            return ((ResultWelding)welding).Tparz;
        }

        internal static void SetWTpar(object result, object value)
        {
            ((CTubeEndplateResultData)result).WTpar = (ResultDouble)value;
        }

        internal static double GetBw(object welding)
        {
            return ((ResultWelding)welding).Bw;
        }

        internal static void SetWBw(object result, object value)
        {
            ((CTubeEndplateResultData)result).WBw = (ResultDouble)value;
        }

        internal static void SetWVarSqrt(object result, object value)
        {
            ((CTubeEndplateResultData)result).WVarSqrt = (ResultDouble)value;
        }

        internal static void SetWFuBwYm2(object result, object value)
        {
            ((CTubeEndplateResultData)result).WFuBwYm2 = (ResultDouble)value;
        }

        internal static void SetWFuYm2(object result, object value)
        {
            ((CTubeEndplateResultData)result).WFuYm2 = (ResultDouble)value;
        }

        /// <summary>
        /// The two weld proportions and their Low twins are the only welding results that also have
        /// getters here, so they are the ones that can be read back through this class.
        /// </summary>
        internal static void SetWeldsConditionProportion1(object result, object value)
        {
            ((CTubeEndplateResultData)result).WeldsConditionProportion1 = (ResultDouble)value;
        }

        internal static void SetWeldsConditionProportion2(object result, object value)
        {
            ((CTubeEndplateResultData)result).WeldsConditionProportion2 = (ResultDouble)value;
        }

        internal static object GetWeldsConditionProportion1(object result)
        {
            return ((CTubeEndplateResultData)result).WeldsConditionProportion1;
        }

        internal static object GetWeldsConditionProportion2(object result)
        {
            return ((CTubeEndplateResultData)result).WeldsConditionProportion2;
        }

        internal static void SetWAwLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).WAwLow = (ResultDouble)value;
        }

        internal static void SetWAwyLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).WAwyLow = (ResultDouble)value;
        }

        internal static void SetWIwyLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).WIwyLow = (ResultDouble)value;
        }

        internal static void SetWTperpLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).WTperpLow = (ResultDouble)value;
        }

        internal static void SetWTparLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).WTparLow = (ResultDouble)value;
        }

        internal static void SetWBwLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).WBwLow = (ResultDouble)value;
        }

        internal static void SetWVarSqrtLow(object result, object value)
        {
            ((CTubeEndplateResultData)result).WVarSqrtLow = (ResultDouble)value;
        }

        internal static void SetWFuBwYm2Low(object result, object value)
        {
            ((CTubeEndplateResultData)result).WFuBwYm2Low = (ResultDouble)value;
        }

        internal static void SetWFuYm2Low(object result, object value)
        {
            ((CTubeEndplateResultData)result).WFuYm2Low = (ResultDouble)value;
        }

        internal static void SetWeldsConditionProportion1Low(object result, object value)
        {
            ((CTubeEndplateResultData)result).WeldsConditionProportion1Low = (ResultDouble)value;
        }

        internal static void SetWeldsConditionProportion2Low(object result, object value)
        {
            ((CTubeEndplateResultData)result).WeldsConditionProportion2Low = (ResultDouble)value;
        }

        internal static object GetWeldsConditionProportion1Low(object result)
        {
            return ((CTubeEndplateResultData)result).WeldsConditionProportion1Low;
        }

        internal static object GetWeldsConditionProportion2Low(object result)
        {
            return ((CTubeEndplateResultData)result).WeldsConditionProportion2Low;
        }

        /// <summary>
        /// The last group stores NtRd, VcRd and four proportion values. Unlike most proportions
        /// above, these have no matching getter in this class, so reading them back goes through
        /// the result object's own properties.
        /// </summary>
        internal static void SetNtRd(object result, object value)
        {
            ((CTubeEndplateResultData)result).NtRd = (ResultDouble)value;
        }

        internal static void SetVcRd(object result, object value)
        {
            ((CTubeEndplateResultData)result).VcRd = (ResultDouble)value;
        }

        internal static void SetNNtRdProportion(object result, object value)
        {
            ((CTubeEndplateResultData)result).NNtRdProportion = (ResultDouble)value;
        }

        internal static void SetNNcRdProportion(object result, object value)
        {
            ((CTubeEndplateResultData)result).NNcRdProportion = (ResultDouble)value;
        }

        internal static void SetMMcRdProportion(object result, object value)
        {
            ((CTubeEndplateResultData)result).MMcRdProportion = (ResultDouble)value;
        }

        internal static void SetVVcRdProportion(object result, object value)
        {
            ((CTubeEndplateResultData)result).VVcRdProportion = (ResultDouble)value;
        }
    }
}
