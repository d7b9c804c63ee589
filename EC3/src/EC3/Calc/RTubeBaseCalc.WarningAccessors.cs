/*
 * Static accessor helpers and two small nested types for the RTubeBaseCalc partial class. Each
 * accessor takes or returns `object` and casts it to a concrete type: welding values are read from
 * CalcHelper.ResultWelding as doubles and written into RTubeBaseResultData as ResultDouble, while
 * localized texts come from Resources. The string helpers (concatenate, newline, format) and the
 * ArrayList add helper let warning messages be built and appended to the result's column warning
 * list. InputData is a plain holder of public fields, read through the InputValueGetter delegate
 * shape, and MaxTracker keeps a running maximum. Every cast is unchecked, so passing the wrong
 * runtime type throws InvalidCastException at the call.
 */
using BraveRex.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EC3.Data;
using EC3.Properties;

namespace EC3.Calc
{
    public partial class RTubeBaseCalc : BaseCalc
    {
        /// <summary>
        /// Signature for a function that pulls one double out of an InputData, so a caller can pick
        /// which field to read without a switch on field names.
        /// </summary>
        private delegate double InputValueGetter(InputData iDat);

        /// <summary>
        /// Mutable bag of public fields with no validation or invariants of its own; whatever code
        /// fills it decides which fields matter. Numeric fields start at 0, bools at false, and
        /// reference fields (sections, materials, lists, text) at null until assigned.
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

            public double Value01;

            public double Value02;

            public double Value03;

            public double Value04;

            public double Value05;

            public double Value06;

            public double Value07;

            public double Value08;

            public double Value09;

            public double Value10;

            public double Value11;

            public double Value12;

            public double Value13;

            public double Value14;

            public double Value15;

            public double Value16;

            public bool Flag1;

            public int Count1;

            public bool Flag2;

            public double Value17;

            public double Value18;

            public double Value19;

            public double Value20;

            public double Value21;

            public double Value22;

            public double Value23;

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

            public bool Flag3;

            public double Value44;

            public bool Flag4;

            public double Value45;

            public SectionIncrease Option1;

            public double Value46;

            public double Value47;

            public double Value48;

            public double Value49;

            public AnchorBoltData AnchorBolt;

            public double Value50;

            public double Value51;

            public double Value52;

            public double Value53;

            public double Value54;

            public double Value55;

            public double Value56;

            public double Value57;

            public double Value58;

            public double Value59;

            public int Count2;

            public double Value60;

            /// <summary>
            /// Values1 and Values2 are not created by the constructor, so they stay null until
            /// assigned; indexing or enumerating them before then throws.
            /// </summary>
            public List<double> Values1;

            public List<double> Values2;

            public string Text;

            public double Value61;

            public double Value62;

            public double Value63;

            public bool Flag5;

            public bool Flag6;

            /// <summary>
            /// Items is likewise null after construction, not an empty list.
            /// </summary>
            public List<AnchorRow> Items;

            public double Value64;

            public double Value65;

            public CompressionCheck Option2;

            public double Value66;

            public double Value67;

            public BendingCheck Option3;

            public double Value68;

            public double Value69;

            public double Value70;

            public ShearCheck Option4;

            public double Value71;

            public double Value72;

            public double Value73;

            public double Value74;

            public double Value75;

            public double Value76;

            public double Value77;

            public double Value78;

            /// <summary>
            /// NoInlining keeps this constructor as its own call frame.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public InputData()
            {
                // The nested InitializeRuntime and the outer RTubeBaseCalc.InitializeRuntime call
                // the same external static method, so each construction calls it twice, nested
                // first, then outer.
                InitializeRuntime();
                RTubeBaseCalc.InitializeRuntime();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeRuntime()
            {
                PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            }

            /// <summary>
            /// Returns the constant true and has no side effects.
            /// </summary>
            internal static bool AlwaysTrue()
            {
                return true;
            }

            /// <summary>
            /// Returns the constant false and has no side effects.
            /// </summary>
            internal static bool AlwaysFalse()
            {
                return false;
            }
        }

        /// <summary>
        /// Reads Aw from a welding result. The source must be a CalcHelper.ResultWelding: a null
        /// source passes the cast and then throws NullReferenceException on member access, and any
        /// other type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldAw(object source)
        {
            return ((CalcHelper.ResultWelding)source).Aw;
        }

        /// <summary>
        /// Stores a ResultDouble in the result's WAw; the value arrives as object and is cast
        /// before assignment, so a wrong type fails here rather than later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldAw(object target, object value)
        {
            ((RTubeBaseResultData)target).WAw = (ResultDouble)value;
        }

        /// <summary>
        /// Same read pattern as GetWeldAw, for FuBwYm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldFuBwYm(object source)
        {
            return ((CalcHelper.ResultWelding)source).FuBwYm;
        }

        /// <summary>
        /// Writes the WFuBwYm2 member, whose name differs from the FuBwYm getter above; each getter
        /// and setter pairs with its counterpart only through the calling code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldFuBwYm2(object target, object value)
        {
            ((RTubeBaseResultData)target).WFuBwYm2 = (ResultDouble)value;
        }

        /// <summary>
        /// Reads Fu09Ym as a double from the welding result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldFu09Ym(object source)
        {
            return ((CalcHelper.ResultWelding)source).Fu09Ym;
        }

        /// <summary>
        /// Reads Bw from the welding result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldBw(object source)
        {
            return ((CalcHelper.ResultWelding)source).Bw;
        }

        /// <summary>
        /// Unlike its neighbours, the target member here is Bw with no W prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldBw(object target, object value)
        {
            ((RTubeBaseResultData)target).Bw = (ResultDouble)value;
        }

        /// <summary>
        /// Reads Averz from the welding result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldAverz(object source)
        {
            return ((CalcHelper.ResultWelding)source).Averz;
        }

        /// <summary>
        /// Writes WNfz on the result data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldNfz(object target, object value)
        {
            ((RTubeBaseResultData)target).WNfz = (ResultDouble)value;
        }

        /// <summary>
        /// Reads TparColStifz from the welding result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldTparColStifz(object source)
        {
            return ((CalcHelper.ResultWelding)source).TparColStifz;
        }

        /// <summary>
        /// Reads TperpColStifz from the welding result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldTperpColStifz(object source)
        {
            return ((CalcHelper.ResultWelding)source).TperpColStifz;
        }

        /// <summary>
        /// Writes WTperpColStifz.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldTperpColStifz(object target, object value)
        {
            ((RTubeBaseResultData)target).WTperpColStifz = (ResultDouble)value;
        }

        /// <summary>
        /// Writes WVarSqrtColStifz, taking the value ready-made as a ResultDouble rather than
        /// reading it from a welding result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldVarSqrtColStifz(object target, object value)
        {
            ((RTubeBaseResultData)target).WVarSqrtColStifz = (ResultDouble)value;
        }

        /// <summary>
        /// Reads PropColStif1z from the welding result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldPropColStif1z(object source)
        {
            return ((CalcHelper.ResultWelding)source).PropColStif1z;
        }

        /// <summary>
        /// Stores the first z proportion condition on the result data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldsConditionProportionColStif1z(object target, object value)
        {
            ((RTubeBaseResultData)target).WeldsConditionProportionColStif1z = (ResultDouble)value;
        }

        /// <summary>
        /// Reads PropColStif2z from the welding result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldPropColStif2z(object source)
        {
            return ((CalcHelper.ResultWelding)source).PropColStif2z;
        }

        /// <summary>
        /// Stores the second z proportion condition on the result data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldsConditionProportionColStif2z(object target, object value)
        {
            ((RTubeBaseResultData)target).WeldsConditionProportionColStif2z = (ResultDouble)value;
        }

        /// <summary>
        /// Reads back from RTubeBaseResultData rather than ResultWelding, returning the stored
        /// value boxed as object so it can be inspected after SetWeldsConditionProportionColStif2z
        /// has run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWeldsConditionProportionColStif2z(object source)
        {
            return ((RTubeBaseResultData)source).WeldsConditionProportionColStif2z;
        }

        /// <summary>
        /// The y-suffixed group below mirrors the z group: Avery is read here as a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldAvery(object source)
        {
            return ((CalcHelper.ResultWelding)source).Avery;
        }

        /// <summary>
        /// Writes WAvery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldAvery(object target, object value)
        {
            ((RTubeBaseResultData)target).WAvery = (ResultDouble)value;
        }

        /// <summary>
        /// Reads Nfy from the welding result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldNfy(object source)
        {
            return ((CalcHelper.ResultWelding)source).Nfy;
        }

        /// <summary>
        /// Writes WNfy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldNfy(object target, object value)
        {
            ((RTubeBaseResultData)target).WNfy = (ResultDouble)value;
        }

        /// <summary>
        /// Reads TparColStify from the welding result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldTparColStify(object source)
        {
            return ((CalcHelper.ResultWelding)source).TparColStify;
        }

        /// <summary>
        /// Writes WTparColStify.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldTparColStify(object target, object value)
        {
            ((RTubeBaseResultData)target).WTparColStify = (ResultDouble)value;
        }

        /// <summary>
        /// Reads TperpColStify from the welding result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldTperpColStify(object source)
        {
            return ((CalcHelper.ResultWelding)source).TperpColStify;
        }

        /// <summary>
        /// Writes WTperpColStify.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldTperpColStify(object target, object value)
        {
            ((RTubeBaseResultData)target).WTperpColStify = (ResultDouble)value;
        }

        /// <summary>
        /// Reads SqColStify from the welding result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldSqColStify(object source)
        {
            return ((CalcHelper.ResultWelding)source).SqColStify;
        }

        /// <summary>
        /// Writes WVarSqrtColStify.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldVarSqrtColStify(object target, object value)
        {
            ((RTubeBaseResultData)target).WVarSqrtColStify = (ResultDouble)value;
        }

        /// <summary>
        /// Reads PropColStif2y from the welding result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetWeldPropColStif2y(object source)
        {
            return ((CalcHelper.ResultWelding)source).PropColStif2y;
        }

        /// <summary>
        /// Stores the second y proportion condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeldsConditionProportionColStif2y(object target, object value)
        {
            ((RTubeBaseResultData)target).WeldsConditionProportionColStif2y = (ResultDouble)value;
        }

        /// <summary>
        /// Returns the stored first y proportion condition as object, read from the result data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWeldsConditionProportionColStif1y(object source)
        {
            return ((RTubeBaseResultData)source).WeldsConditionProportionColStif1y;
        }

        /// <summary>
        /// Returns the stored second y proportion condition as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWeldsConditionProportionColStif2y(object source)
        {
            return ((RTubeBaseResultData)source).WeldsConditionProportionColStif2y;
        }

        /// <summary>
        /// The setters from here to SetVVcRdProportion each cast the value to ResultDouble and
        /// store it on one result member, following the same pattern as the weld setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNtRd(object target, object value)
        {
            ((RTubeBaseResultData)target).NtRd = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNNtRdProportion(object target, object value)
        {
            ((RTubeBaseResultData)target).NNtRdProportion = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNcRdAdd(object target, object value)
        {
            ((RTubeBaseResultData)target).NcRdAdd = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNNcRdProportion(object target, object value)
        {
            ((RTubeBaseResultData)target).NNcRdProportion = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVcRd(object target, object value)
        {
            ((RTubeBaseResultData)target).VcRd = (ResultDouble)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVVcRdProportion(object target, object value)
        {
            ((RTubeBaseResultData)target).VVcRdProportion = (ResultDouble)value;
        }

        /// <summary>
        /// Replaces the whole column warning list with the given ArrayList instead of appending to
        /// it, so earlier warnings held by the old list are no longer reachable through the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWarnings(object target, object value)
        {
            ((RTubeBaseResultData)target).colWarning = (ArrayList)value;
        }

        /// <summary>
        /// Returns the Column of a ColBaseParentData as object; callers cast it, for example to
        /// ProfileData before GetFlangeThickness.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumn(object source)
        {
            return ((ColBaseParentData)source).Column;
        }

        /// <summary>
        /// Returns the current column warning list, which is the same ArrayList instance, so adding
        /// to it changes the result's warnings directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnWarnings(object source)
        {
            return ((RTubeBaseResultData)source).colWarning;
        }

        /// <summary>
        /// Localized warning texts are read from the strongly typed Resources class, so the
        /// returned string follows the resource culture in effect at the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetThicknessStiffenerWebSmallerWebColumnText()
        {
            return Resources.ThicknessStiffenerWebSmallerWebColumn;
        }

        /// <summary>
        /// ArrayList.Add appends at the end and returns the new item's index, e.g. 0 for the first
        /// warning added to an empty list; duplicates are kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToList(object source, object other)
        {
            return ((ArrayList)source).Add(other);
        }

        /// <summary>
        /// Reads the flange thickness from a ProfileData passed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFlangeThickness(object source)
        {
            return ((ProfileData)source).FlangeThickness;
        }

        /// <summary>
        /// Resource text for the trapezoid stiffener thickness warning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetThicknessStiffenerTrapezSmallerFlangeColumnText()
        {
            return Resources.ThicknessStiffenerTrapezSmallerFlangeColumn;
        }

        /// <summary>
        /// Resource text used when factors equal zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFactorsEqualZeroText()
        {
            return Resources.FactorsEqualZero;
        }

        /// <summary>
        /// Delegates to ColBaseParentData.CheckPenetrade and passes its bool result through
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckPenetration(object source)
        {
            return ((ColBaseParentData)source).CheckPenetrade();
        }

        /// <summary>
        /// Resource text for bolts interfering with the beam.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoltsInterfereBeamText()
        {
            return Resources.BoltsInterfereBeam;
        }

        /// <summary>
        /// Resource text for the max/min condition message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConditionMaxMinText()
        {
            return Resources.All_TheConditionMaxMin;
        }

        /// <summary>
        /// Environment.NewLine depends on the platform, e.g. "\r\n" on Windows, so messages joined
        /// with it differ in length across platforms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        /// <summary>
        /// string.Concat treats a null argument as an empty string, so Concat("a", null) gives "a";
        /// a non-string argument throws InvalidCastException at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object source, object other)
        {
            return string.Concat((string)source, (string)other);
        }

        /// <summary>
        /// Resource text for the maximum edge distance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDistEMaxText()
        {
            return Resources.All_DistEMax;
        }

        /// <summary>
        /// Resource text labelled d1 for the column base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseD1Text()
        {
            return Resources.ColBase_d1;
        }

        /// <summary>
        /// The second argument is cast to object[] and used as the format argument array, so new
        /// object[] { 3, 7 } with "{0}&lt;{1}" gives "3&lt;7"; a placeholder index beyond the array
        /// length throws FormatException, and a null format throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithArgs(object source, object other)
        {
            return string.Format((string)source, (object[])other);
        }

        /// <summary>
        /// Resource text for the minimum edge distance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDistEMinText()
        {
            return Resources.All_DistEMin;
        }

        /// <summary>
        /// Resource text for the maximum pitch distance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDistPMaxText()
        {
            return Resources.All_DistPMax;
        }

        /// <summary>
        /// Resource text labelled abc1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAbc1Text()
        {
            return Resources.All_abc1;
        }

        /// <summary>
        /// Resource text for the minimum pitch distance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDistPMinText()
        {
            return Resources.All_DistPMin;
        }

        /// <summary>
        /// Resource text labelled d2 for the column base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseD2Text()
        {
            return Resources.ColBase_d2;
        }

        /// <summary>
        /// Resource text labelled abc2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAbc2Text()
        {
            return Resources.All_abc2;
        }

        /// <summary>
        /// Resource text for the minimum weld thickness.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWeldThickMinText()
        {
            return Resources.All_WeldThickMin;
        }

        /// <summary>
        /// Resource text labelled aw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAwText()
        {
            return Resources.All_aw;
        }

        /// <summary>
        /// Formats with exactly three arguments, so the format may use {0} to {2}; "{0} {1} {2}"
        /// with 5, "mm", 10 gives "5 mm 10", while {3} throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithThreeArgs(object b, object c, object d, object e)
        {
            return string.Format((string)b, c, d, e);
        }

        /// <summary>
        /// Resource text labelled ash for the column base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseAshText()
        {
            return Resources.ColBase_ash;
        }

        /// <summary>
        /// Resource text labelled awd for the column base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColBaseAwdText()
        {
            return Resources.ColBase_awd;
        }

        /// <summary>
        /// Resource text for the minimum plate thickness.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlateThickMinText()
        {
            return Resources.All_PlateThickMin;
        }

        /// <summary>
        /// The four getters below return the result's V, VjRd, VY and VjRdy as object, without
        /// converting them to double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetV(object source)
        {
            return ((RTubeBaseResultData)source).V;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVjRd(object source)
        {
            return ((RTubeBaseResultData)source).VjRd;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVY(object source)
        {
            return ((RTubeBaseResultData)source).VY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVjRdy(object source)
        {
            return ((RTubeBaseResultData)source).VjRdy;
        }

        /// <summary>
        /// Resource text for the interaction bending check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInteractionBendingCheckText()
        {
            return Resources.All_IteractionBendingCheck;
        }

        /// <summary>
        /// Calls the same external static method as the nested InitializeRuntime methods; the
        /// nested constructors call this one after their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        /// <summary>
        /// Tracks the largest value passed to Update.
        /// </summary>
        private sealed class MaxTracker
        {
            /// <summary>
            /// Starts at 0, the default for double, so after only negative updates such as -3 and
            /// -1 Max is still 0, not -1.
            /// </summary>
            public double Max;

            /// <summary>
            /// Like the InputData constructor, this calls the shared external method twice per
            /// instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MaxTracker()
            {
                InitializeRuntime();
                RTubeBaseCalc.InitializeRuntime();
            }

            /// <summary>
            /// Only ever raises Max, except for NaN: Max &gt; NaN is false, so Update(NaN) sets Max
            /// to NaN. The next Update then replaces it with whatever value is passed, because NaN
            /// &gt; value is also false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Update(double value)
            {
                // Worked example: starting from 0, Update(4) makes Max 4, Update(2) keeps 4, and
                // Update(9) makes 9.
                Max = Max > value ? Max : value;
            }

            /// <summary>
            /// Same external call as RTubeBaseCalc.InitializeRuntime.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeRuntime()
            {
                PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            }

            /// <summary>
            /// Constant true with no side effects.
            /// </summary>
            internal static bool AlwaysTrue()
            {
                return true;
            }

            /// <summary>
            /// Constant false with no side effects.
            /// </summary>
            internal static bool AlwaysFalse()
            {
                return false;
            }
        }
    }
}
