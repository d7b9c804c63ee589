namespace EC3.Calc
{
    using EC3.Data;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public partial class BBClipCalc : BaseCalc
    {
        /// <summary>
        /// Casts the argument to ForcesData and reads NBarForce. A null argument ends in
        /// NullReferenceException and any other runtime type in InvalidCastException, as for every
        /// cast-and-read helper below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetNBarForce(object forces) => 
            ((ForcesData) forces).NBarForce;

        /// <summary>
        /// Same cast as GetNBarForce but reads VBarForce, so both bar forces can be taken from one
        /// ForcesData instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetVBarForce(object forces) => 
            ((ForcesData) forces).VBarForce;

        /// <summary>
        /// Third reader on the same ForcesData object; with the two bar-force getters it returns
        /// all three values that instance carries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMoment(object forces) => 
            ((ForcesData) forces).Moment;

        /// <summary>
        /// Reads BBClipRatio from an IssueData argument; unlike the three force readers it expects
        /// an issue object, not a forces object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBBClipRatio(object issue) => 
            ((IssueData) issue).BBClipRatio;

        /// <summary>
        /// Returns a constant, so any condition built on it has a fixed outcome; unlike its
        /// neighbours it carries no NoInlining attribute.
        /// </summary>
        internal static bool AlwaysTrue() => 
            true;

        /// <summary>
        /// Counterpart of AlwaysTrue with the opposite constant, likewise without NoInlining.
        /// </summary>
        internal static bool AlwaysFalse() => 
            false;

        /// <summary>
        /// Scales through the shared BraveRex unit converter so this calculation uses the same factors
        /// as the rest of the tool; a different factor here would put mixed units in the stored
        /// results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ValueToKilo(double value) => 
            BraveRex.Converters.Units.ValueToKilo(value);

        /// <summary>
        /// Returns the EffectiveAreaOfBoltForShear value held by the CodeParametersData argument,
        /// typed as that member's own type rather than object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EffectiveAreaOfBoltForShear GetEffectiveAreaOfBoltForShear(object codeParameters) => 
            ((CodeParametersData) codeParameters).EffectiveAreaOfBoltForShear;

        /// <summary>
        /// Forwards to Math.Pow, so special cases follow that method: for example Pow(2, 3) gives
        /// 8, Pow(0, -1) gives positive infinity, and a negative base with a non-integer exponent
        /// gives NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Pow(double x, double y) => 
            Math.Pow(x, y);

        /// <summary>
        /// Returns BoltClass.Name typed as object, which suits StringEquals since that helper takes
        /// object arguments and casts them back to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltClassName(object boltClass) => 
            ((BoltClass) boltClass).Name;

        /// <summary>
        /// Returns the All_46 resource as object; it is one of several resource readers here that
        /// follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceAll46() => 
            EC3.Properties.Resources.All_46;

        /// <summary>
        /// Uses string.Equals(string), which compares ordinally and case-sensitively. A null second
        /// argument gives false, while a null first argument throws NullReferenceException, so
        /// argument order matters when one side may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second) => 
            ((string) first).Equals((string) second);

        /// <summary>
        /// Same pattern as GetResourceAll46 for the All_56 resource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceAll56() => 
            EC3.Properties.Resources.All_56;

        /// <summary>
        /// Same pattern again for All_88; each resource reader returns its value untouched and
        /// typed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceAll88() => 
            EC3.Properties.Resources.All_88;

        /// <summary>
        /// Returns the material's Maximum member as object; the caller has to cast it back to the
        /// member's real type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaterialMaximum(object material) => 
            ((BraveRex.Data.Material) material).Maximum;

        /// <summary>
        /// Forwards to Math.Min, which returns NaN when either argument is NaN; for example
        /// Min(Abs(-3), 2) gives 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Min(double x, double y) => 
            Math.Min(x, y);

        /// <summary>
        /// Forwards to Math.Abs for doubles, which cannot overflow; Abs(-0.0) gives 0 and Abs(NaN)
        /// gives NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Abs(double value) => 
            Math.Abs(value);

        /// <summary>
        /// Casts to List&lt;OHDCLBAHCLDLCLJCCEPAACJJHJOCMKJEABFG&gt; exactly. Because generic types
        /// are invariant, a List of any other element type throws InvalidCastException even though
        /// it is also a list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list) => 
            ((List<OHDCLBAHCLDLCLJCCEPAACJJHJOCMKJEABFG>) list).Count;

        /// <summary>
        /// Forwards to the shared BraveRex converter in the milli-to-value direction; it reverses
        /// whatever scaling that library's ValueToMilli-style conversion would apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MilliToValue(double value) => 
            BraveRex.Converters.Units.MilliToValue(value);

        /// <summary>
        /// Delegates to CalcUtils.GetMatirealB with the material cast as BraveRex.Data.Material; the
        /// name is spelled that way in CalcUtils and must stay so to resolve.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMaterialB(object material) => 
            CalcUtils.GetMatirealB((BraveRex.Data.Material) material);

        /// <summary>
        /// Forwards to Math.Sqrt, which returns NaN for a negative input instead of throwing, so a
        /// negative intermediate value propagates as NaN into whatever result it feeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Sqrt(double value) => 
            Math.Sqrt(value);

        /// <summary>
        /// Inverse direction of ValueToKilo in the same converter, so a value scaled to kilo and
        /// passed back through here returns to its starting units.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double KiloToValue(double value) => 
            BraveRex.Converters.Units.KiloToValue(value);

        /// <summary>
        /// Returns the section's IX member as object; the member's own type is not fixed by this
        /// helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSectionIX(object section) => 
            ((BraveRex.Data.Section) section).IX;

        /// <summary>
        /// Reads the Value of a BraveRex DataCell as a double, which is the form the Math wrappers
        /// and unit converters take.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetDataCellValue(object cell) => 
            ((BraveRex.Data.DataCell) cell).Value;

        /// <summary>
        /// Converts from square-mega units back to the shared value units through the same BraveRex
        /// converter used by the other unit helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double SquareMegaToValue(double value) => 
            BraveRex.Converters.Units.SquareMegaToValue(value);

        /// <summary>
        /// Stores a ProfileResultData on the result; the value must be that type or null, since a
        /// cast of null to a reference type succeeds and clears the field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMainBeam(object result, object value)
        {
            ((BBClipResultData) result).MainBeam = (ProfileResultData) value;
        }

        /// <summary>
        /// Same as SetMainBeam but writes the Angle slot; both slots hold ProfileResultData, so
        /// passing the wrong profile compiles and runs without error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAngle(object result, object value)
        {
            ((BBClipResultData) result).Angle = (ProfileResultData) value;
        }

        /// <summary>
        /// The three flag setters IsAngle, IsPlate and IsStiff each write their own field; none of
        /// them clears the others, so setting one true leaves the rest at their earlier values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsAngle(object result, bool value)
        {
            ((BBClipResultData) result).IsAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsPlate(object result, bool value)
        {
            ((BBClipResultData) result).IsPlate = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsStiff(object result, bool value)
        {
            ((BBClipResultData) result).IsStiff = value;
        }

        /// <summary>
        /// MainBolt and SecondBolt both take BoltResultData and are written independently of each
        /// other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMainBolt(object result, object value)
        {
            ((BBClipResultData) result).MainBolt = (BoltResultData) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSecondBolt(object result, object value)
        {
            ((BBClipResultData) result).SecondBolt = (BoltResultData) value;
        }

        /// <summary>
        /// Applies the conversion from double to ResultDouble that the type defines, and returns
        /// the outcome as object so it can be passed to the object-typed setters that follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToResultDouble(double value) => 
            (ResultDouble) value;

        /// <summary>
        /// Cast-only setter: the value must already be a ResultDouble, normally from
        /// ToResultDouble. Passing a raw boxed double throws InvalidCastException, because a cast
        /// from object performs no user-defined conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAm(object result, object value)
        {
            ((BBClipResultData) result).Am = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAs(object result, object value)
        {
            ((BBClipResultData) result).As = (ResultDouble) value;
        }

        /// <summary>
        /// Writes the connection type value for MBeamConType; SBeamConType below holds a separate
        /// value of the same enum type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMBeamConType(object result, ConectType value)
        {
            ((BBClipResultData) result).MBeamConType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSBeamConType(object result, ConectType value)
        {
            ((BBClipResultData) result).SBeamConType = value;
        }

        /// <summary>
        /// Takes the LongLeg enum directly, so no runtime cast is involved and no
        /// InvalidCastException can arise here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLongLegTo(object result, LongLeg value)
        {
            ((BBClipResultData) result).LongLegTo = value;
        }

        /// <summary>
        /// Stores the TwoSideClip flag as given, without any cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTwoSideClip(object result, bool value)
        {
            ((BBClipResultData) result).TwoSideClip = value;
        }

        /// <summary>
        /// The ym0, ym1 and ym2 setters write three separate ResultDouble fields on the result;
        /// none of them touches the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetYm0(object result, object value)
        {
            ((BBClipResultData) result).ym0 = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetYm1(object result, object value)
        {
            ((BBClipResultData) result).ym1 = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetYm2(object result, object value)
        {
            ((BBClipResultData) result).ym2 = (ResultDouble) value;
        }

        /// <summary>
        /// The N, M and V setters below are cast-only like SetAm and expect a ResultDouble produced
        /// by ToResultDouble.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetN(object result, object value)
        {
            ((BBClipResultData) result).N = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetM(object result, object value)
        {
            ((BBClipResultData) result).M = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetV(object result, object value)
        {
            ((BBClipResultData) result).V = (ResultDouble) value;
        }

        /// <summary>
        /// Start of a run of _m setters; a matching run with the _s suffix appears further down,
        /// and each setter writes only its own field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFtRd_m(object result, object value)
        {
            ((BBClipResultData) result).FtRd_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFvRd_m(object result, object value)
        {
            ((BBClipResultData) result).FvRd_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFvb1xRd_m(object result, object value)
        {
            ((BBClipResultData) result).Fvb1xRd_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFvb1zRd_m(object result, object value)
        {
            ((BBClipResultData) result).Fvb1zRd_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFvb2xRd_m(object result, object value)
        {
            ((BBClipResultData) result).Fvb2xRd_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFvb2zRd_m(object result, object value)
        {
            ((BBClipResultData) result).Fvb2zRd_m = (ResultDouble) value;
        }

        /// <summary>
        /// e_ms pairs with e_ss further down; the two are stored independently on the same result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetE_ms(object result, object value)
        {
            ((BBClipResultData) result).e_ms = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetM0_m(object result, object value)
        {
            ((BBClipResultData) result).M0_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFMx_m(object result, object value)
        {
            ((BBClipResultData) result).FMx_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFMz_m(object result, object value)
        {
            ((BBClipResultData) result).FMz_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFvz_m(object result, object value)
        {
            ((BBClipResultData) result).Fvz_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFx_m(object result, object value)
        {
            ((BBClipResultData) result).Fx_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFz_m(object result, object value)
        {
            ((BBClipResultData) result).Fz_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFxRd_m(object result, object value)
        {
            ((BBClipResultData) result).FxRd_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFzRd_m(object result, object value)
        {
            ((BBClipResultData) result).FzRd_m = (ResultDouble) value;
        }

        /// <summary>
        /// Writes a proportion field for MBolt; only the SBolt-side proportions have getters in
        /// this class, so this value cannot be read back through these helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSingleBoltXProportionMBolt(object result, object value)
        {
            ((BBClipResultData) result).SingleBoltXProportionMBolt = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetE_mt(object result, object value)
        {
            ((BBClipResultData) result).e_mt = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetM0t_m(object result, object value)
        {
            ((BBClipResultData) result).M0t_m = (ResultDouble) value;
        }

        /// <summary>
        /// Ft_m is written here on its own, separately from the tension proportion stored next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFt_m(object result, object value)
        {
            ((BBClipResultData) result).Ft_m = (ResultDouble) value;
        }

        /// <summary>
        /// Tension proportion for MBolt; its SBolt counterpart is both settable and readable
        /// through GetTensionConditionProportionSBolt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTensionConditionProportionMBolt(object result, object value)
        {
            ((BBClipResultData) result).TensionConditionProportionMBolt = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFv_m(object result, object value)
        {
            ((BBClipResultData) result).Fv_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSimultaneousConditionProportionMBolt(object result, object value)
        {
            ((BBClipResultData) result).SimultaneousConditionProportionMBolt = (ResultDouble) value;
        }

        /// <summary>
        /// lx_m uses a lower-case field name on BBClipResultData, which must match exactly for this
        /// setter to resolve.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLx_m(object result, object value)
        {
            ((BBClipResultData) result).lx_m = (ResultDouble) value;
        }

        /// <summary>
        /// Converts from the shared value units into square-centi units, the reverse direction of
        /// the other area conversion, SquareMegaToValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ValueToSquareCenti(double value) => 
            BraveRex.Converters.Units.ValueToSquareCenti(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAwx_m(object result, object value)
        {
            ((BBClipResultData) result).Awx_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQ_m(object result, object value)
        {
            ((BBClipResultData) result).q_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTmx_m(object result, object value)
        {
            ((BBClipResultData) result).Tmx_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTvz_m(object result, object value)
        {
            ((BBClipResultData) result).Tvz_m = (ResultDouble) value;
        }

        /// <summary>
        /// WVarSqrt_m and WFuBwYm2_m are separate ResultDouble fields, each written only by its own
        /// setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWVarSqrt_m(object result, object value)
        {
            ((BBClipResultData) result).WVarSqrt_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWFuBwYm2_m(object result, object value)
        {
            ((BBClipResultData) result).WFuBwYm2_m = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBw(object result, object value)
        {
            ((BBClipResultData) result).Bw = (ResultDouble) value;
        }

        /// <summary>
        /// The two weld proportions for the M side are stored independently; only the S side
        /// exposes a getter for its first proportion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldsConditionProportion1M(object result, object value)
        {
            ((BBClipResultData) result).WeldsConditionProportion1M = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldsConditionProportion2M(object result, object value)
        {
            ((BBClipResultData) result).WeldsConditionProportion2M = (ResultDouble) value;
        }

        /// <summary>
        /// Start of the _s setters, which mirror the _m run above with the same field stems and the
        /// same cast-only rule on the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFtRd_s(object result, object value)
        {
            ((BBClipResultData) result).FtRd_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFvRd_s(object result, object value)
        {
            ((BBClipResultData) result).FvRd_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFvb1xRd_s(object result, object value)
        {
            ((BBClipResultData) result).Fvb1xRd_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFvb1zRd_s(object result, object value)
        {
            ((BBClipResultData) result).Fvb1zRd_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFvb2xRd_s(object result, object value)
        {
            ((BBClipResultData) result).Fvb2xRd_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFvb2zRd_s(object result, object value)
        {
            ((BBClipResultData) result).Fvb2zRd_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetE_ss(object result, object value)
        {
            ((BBClipResultData) result).e_ss = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetM0_s(object result, object value)
        {
            ((BBClipResultData) result).M0_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFMx_s(object result, object value)
        {
            ((BBClipResultData) result).FMx_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFMz_s(object result, object value)
        {
            ((BBClipResultData) result).FMz_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFvz_s(object result, object value)
        {
            ((BBClipResultData) result).Fvz_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFz_s(object result, object value)
        {
            ((BBClipResultData) result).Fz_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFxRd_s(object result, object value)
        {
            ((BBClipResultData) result).FxRd_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFzRd_s(object result, object value)
        {
            ((BBClipResultData) result).FzRd_s = (ResultDouble) value;
        }

        /// <summary>
        /// Returns the stored ResultDouble as object. If the setter has not run yet, it returns
        /// whatever the field held before, such as its default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSingleBoltXProportionSBolt(object result) => 
            ((BBClipResultData) result).SingleBoltXProportionSBolt;

        /// <summary>
        /// Setter paired with the getter above; a getter call placed before this one reads the
        /// earlier field value, not the new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSingleBoltXProportionSBolt(object result, object value)
        {
            ((BBClipResultData) result).SingleBoltXProportionSBolt = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSingleBoltZProportionSBolt(object result, object value)
        {
            ((BBClipResultData) result).SingleBoltZProportionSBolt = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSingleBoltZProportionSBolt(object result) => 
            ((BBClipResultData) result).SingleBoltZProportionSBolt;

        /// <summary>
        /// Casts the object to ResultDouble, then applies that type's conversion to double; the
        /// argument has to be an actual ResultDouble, such as a value from the getters here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDouble(object value) => 
            (double) (ResultDouble) value;

        /// <summary>
        /// Forwards to Math.Max, which returns NaN if either input is NaN; for example Max(0.4,
        /// 0.7) gives 0.7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Max(double x, double y) => 
            Math.Max(x, y);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetM0t_s(object result, object value)
        {
            ((BBClipResultData) result).M0t_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTensionConditionProportionSBolt(object result, object value)
        {
            ((BBClipResultData) result).TensionConditionProportionSBolt = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTensionConditionProportionSBolt(object result) => 
            ((BBClipResultData) result).TensionConditionProportionSBolt;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFv_s(object result, object value)
        {
            ((BBClipResultData) result).Fv_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSimultaneousConditionProportionSBolt(object result, object value)
        {
            ((BBClipResultData) result).SimultaneousConditionProportionSBolt = (ResultDouble) value;
        }

        /// <summary>
        /// Returns the simultaneous proportion for SBolt; like the other result getters, it
        /// reflects only the last value written to that field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSimultaneousConditionProportionSBolt(object result) => 
            ((BBClipResultData) result).SimultaneousConditionProportionSBolt;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLx_s(object result, object value)
        {
            ((BBClipResultData) result).lx_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLy_s(object result, object value)
        {
            ((BBClipResultData) result).ly_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAw_s(object result, object value)
        {
            ((BBClipResultData) result).Aw_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAwx_s(object result, object value)
        {
            ((BBClipResultData) result).Awx_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTmx_s(object result, object value)
        {
            ((BBClipResultData) result).Tmx_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTmz_s(object result, object value)
        {
            ((BBClipResultData) result).Tmz_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTvz_s(object result, object value)
        {
            ((BBClipResultData) result).Tvz_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWVarSqrt_s(object result, object value)
        {
            ((BBClipResultData) result).WVarSqrt_s = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWFuBwYm2_s(object result, object value)
        {
            ((BBClipResultData) result).WFuBwYm2_s = (ResultDouble) value;
        }

        /// <summary>
        /// Writes the first weld proportion for the S side; the getter that follows is the only way
        /// this class reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldsConditionProportion1S(object result, object value)
        {
            ((BBClipResultData) result).WeldsConditionProportion1S = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWeldsConditionProportion1S(object result) => 
            ((BBClipResultData) result).WeldsConditionProportion1S;

        /// <summary>
        /// Ant_a, Anv_a and VeffRd_a are written by their own setters, each with the same cast-only
        /// ResultDouble rule as the setters above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnt_a(object result, object value)
        {
            ((BBClipResultData) result).Ant_a = (ResultDouble) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnv_a(object result, object value)
        {
            ((BBClipResultData) result).Anv_a = (ResultDouble) value;
        }

        /// <summary>
        /// Final setter; like the others it casts both arguments, so a result object that is not
        /// BBClipResultData throws before any field is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVeffRd_a(object result, object value)
        {
            ((BBClipResultData) result).VeffRd_a = (ResultDouble) value;
        }
    }
}
