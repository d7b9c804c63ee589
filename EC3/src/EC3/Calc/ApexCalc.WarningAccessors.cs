/*
 * Static helpers that take untyped object arguments, cast them to concrete EC3 data types, and
 * read or write one member each, so callers can move values between input data, result data and
 * the apex geometry. Proportion and resistance values are read and written on ApexResultData.
 * Warning text is built from resource strings with FormatArray, Format3, Concat and GetNewLine and
 * appended through AddToList to the list read by GetColWarning. The nested ApexGeometry keeps
 * twelve double fields behind numbered accessor methods, and its constructor fills many of them
 * with NaN or 0.0. A cast on an argument of another type throws InvalidCastException.
 */
using System;
using System.Runtime.CompilerServices;

namespace EC3.Calc
{
    /// <summary>
    /// Calculation of an apex connection
    /// </summary>
    public partial class ApexCalc : BaseCalc
    {
        /// <summary>
        /// The member comes back typed as object, so the caller must cast it to its own type again.
        /// A null source passes the cast and then throws NullReferenceException at the member read,
        /// as does any accessor here that casts and then dereferences its argument.
        /// </summary>
        internal static object GetShearConditionProportion(object source)
        {
            return ((EC3.Data.ApexResultData)source).ShearConditionProportion;
        }
        /// <summary>
        /// The target is cast first and then the value; if the value is not an
        /// EC3.Data.ResultDouble, InvalidCastException is thrown before the assignment and BLf
        /// keeps its old value.
        /// </summary>
        internal static void SetBLf(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).BLf = (EC3.Data.ResultDouble)value;
        }
        internal static void SetSlKs(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).SlKs = (EC3.Data.ResultDouble)value;
        }
        /// <summary>
        /// The target property name ends in a non-ASCII letter, so any other code that reaches it
        /// must spell it exactly as written here.
        /// </summary>
        internal static void SetSlMu(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).SlΜ = (EC3.Data.ResultDouble)value;
        }
        internal static void SetSlFpC(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).SlFpC = (EC3.Data.ResultDouble)value;
        }
        internal static void SetSlVsRdSer(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).SlVsRdSer = (EC3.Data.ResultDouble)value;
        }
        internal static void SetFsRdB(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).FsRd_b = (EC3.Data.ResultDouble)value;
        }
        internal static void SetFsRdC(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).FsRd_c = (EC3.Data.ResultDouble)value;
        }
        internal static void SetSlipControlConditionProportion(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).SlipControlConditionProportion = (EC3.Data.ResultDouble)value;
        }
        internal static object GetSlipControlConditionProportion(object source)
        {
            return ((EC3.Data.ApexResultData)source).SlipControlConditionProportion;
        }
        internal static void SetSlNnetRd(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).SlNnetRd = (EC3.Data.ResultDouble)value;
        }
        internal static void SetSlipControlConditionProportionC(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).SlipControlConditionProportionC = (EC3.Data.ResultDouble)value;
        }
        internal static object GetSlipControlConditionProportionC(object source)
        {
            return ((EC3.Data.ApexResultData)source).SlipControlConditionProportionC;
        }
        /// <summary>
        /// N, M and T are handed out as object; they reach the caller without conversion and must
        /// be cast back before any arithmetic.
        /// </summary>
        internal static object GetN(object source)
        {
            return ((EC3.Data.ApexResultData)source).N;
        }
        internal static void SetNNtRdProportion(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).NNtRdProportion = (EC3.Data.ResultDouble)value;
        }
        internal static object GetNcRd(object source)
        {
            return ((EC3.Data.ApexResultData)source).NcRd;
        }
        internal static void SetNNcRdProportion(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).NNcRdProportion = (EC3.Data.ResultDouble)value;
        }
        internal static object GetM(object source)
        {
            return ((EC3.Data.ApexResultData)source).M;
        }
        internal static void SetMMcRdProportion(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).MMcRdProportion = (EC3.Data.ResultDouble)value;
        }
        internal static object GetT(object source)
        {
            return ((EC3.Data.ApexResultData)source).T;
        }
        internal static object GetNNtRdProportion(object source)
        {
            return ((EC3.Data.ApexResultData)source).NNtRdProportion;
        }
        internal static object GetNNcRdProportion(object source)
        {
            return ((EC3.Data.ApexResultData)source).NNcRdProportion;
        }
        internal static object GetMMcRdProportion(object source)
        {
            return ((EC3.Data.ApexResultData)source).MMcRdProportion;
        }
        internal static object GetVVcRdProportion(object source)
        {
            return ((EC3.Data.ApexResultData)source).VVcRdProportion;
        }
        /// <summary>
        /// Reads from CodeParametersData rather than ApexResultData and returns the enum already
        /// typed. The property name ShearCaregory is used as it stands.
        /// </summary>
        internal static EC3.Data.ConnectionShearCategory GetShearCategory(object source)
        {
            return ((EC3.Data.CodeParametersData)source).ShearCaregory;
        }
        /// <summary>
        /// The value parameter is typed as the enum, so only a target of the wrong type can make
        /// this call fail.
        /// </summary>
        internal static void SetConCat(object target, EC3.Data.ConnectionShearCategory value)
        {
            ((EC3.Data.ApexResultData)target).ConCat = value;
        }
        /// <summary>
        /// Returns the double directly, with no boxing, and is the only helper here that reads
        /// IssueData.
        /// </summary>
        internal static double GetApexRatio(object source)
        {
            return ((EC3.Data.IssueData)source).ApexRatio;
        }
        /// <summary>
        /// Replaces the whole list reference instead of adding to it. Later AddToList calls made
        /// through GetColWarning grow whichever list was stored last.
        /// </summary>
        internal static void SetColWarning(object target, object value)
        {
            ((EC3.Data.ApexResultData)target).colWarning = (System.Collections.ArrayList)value;
        }
        internal static object GetBeam1(object source)
        {
            return ((EC3.Data.ApexData)source).Beam1;
        }
        /// <summary>
        /// Reads ProfileData and returns a plain double, unlike the result getters that return
        /// object.
        /// </summary>
        internal static double GetFlangeThickness(object source)
        {
            return ((EC3.Data.ProfileData)source).FlangeThickness;
        }
        internal static object GetColWarning(object source)
        {
            return ((EC3.Data.ApexResultData)source).colWarning;
        }
        /// <summary>
        /// Resource getters hand back the text typed as object; FormatArray, Format3 and Concat
        /// cast it back to string before use.
        /// </summary>
        internal static object GetThicknessStiffenerUpperSmallerFlangeColumnText()
        {
            return EC3.Properties.Resources.ThicknessStiffenerUpperSmallerFlangeColumn;
        }
        /// <summary>
        /// ArrayList.Add returns the index given to the new item, so on a list that already holds
        /// two warnings this returns 2. An identical message added twice is stored twice.
        /// </summary>
        internal static int AddToList(object source, object other)
        {
            return ((System.Collections.ArrayList)source).Add(other);
        }
        internal static object GetThicknessStiffenerLowerSmallerFlangeColumnText()
        {
            return EC3.Properties.Resources.ThicknessStiffenerLowerSmallerFlangeColumn;
        }
        /// <summary>
        /// Passes through the bool returned by ApexData.CheckPenetrade unchanged.
        /// </summary>
        internal static bool CheckPenetrade(object source)
        {
            return ((EC3.Data.ApexData)source).CheckPenetrade();
        }
        internal static object GetBoltsInterfereBeamText()
        {
            return EC3.Properties.Resources.BoltsInterfereBeam;
        }
        internal static object GetTheConditionMaxMinText()
        {
            return EC3.Properties.Resources.All_TheConditionMaxMin;
        }
        /// <summary>
        /// Environment.NewLine is a carriage return plus line feed on Windows and a single line
        /// feed on Unix-like systems, so joined warning text follows the running platform.
        /// </summary>
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }
        internal static object GetDistEMaxText()
        {
            return EC3.Properties.Resources.All_DistEMax;
        }
        internal static object GetDuText()
        {
            return EC3.Properties.Resources.All_du;
        }
        /// <summary>
        /// Casts the format to string and the arguments to object[], then calls string.Format. For
        /// example, "{0} &lt; {1}" with {5, 8} gives "5 &lt; 8". A placeholder index past the array
        /// length throws FormatException, and a null format throws ArgumentNullException.
        /// </summary>
        internal static object FormatArray(object source, object other)
        {
            return string.Format((string)source, (object[])other);
        }
        /// <summary>
        /// string.Concat treats a null argument as an empty string, so Concat(null, "x") returns
        /// "x". Arguments that are not strings fail at the cast.
        /// </summary>
        internal static object Concat(object source, object other)
        {
            return string.Concat((string)source, (string)other);
        }
        internal static object GetDistEMinText()
        {
            return EC3.Properties.Resources.All_DistEMin;
        }
        internal static object GetDlText()
        {
            return EC3.Properties.Resources.All_dl;
        }
        internal static object GetDsText()
        {
            return EC3.Properties.Resources.All_ds;
        }
        internal static object GetDistPMaxText()
        {
            return EC3.Properties.Resources.All_DistPMax;
        }
        internal static object GetW1Text()
        {
            return EC3.Properties.Resources.All_w1;
        }
        internal static object GetDistPMinText()
        {
            return EC3.Properties.Resources.All_DistPMin;
        }
        internal static object GetAbcText()
        {
            return EC3.Properties.Resources.All_abc;
        }
        internal static object GetWeldThickMinText()
        {
            return EC3.Properties.Resources.All_WeldThickMin;
        }
        internal static object GetAfText()
        {
            return EC3.Properties.Resources.All_af;
        }
        /// <summary>
        /// Fixed three-argument form of string.Format. "{0} = {1} {2}" with 4, 5.5 and "mm" gives
        /// "4 = 5.5 mm" where the current culture uses a dot as the decimal separator, because no
        /// format provider is passed.
        /// </summary>
        internal static object Format3(object b, object c, object d, object e)
        {
            return string.Format((string)b, c, d, e);
        }
        internal static object GetAwText()
        {
            return EC3.Properties.Resources.All_aw;
        }
        internal static object GetAsuText()
        {
            return EC3.Properties.Resources.All_asu;
        }
        internal static object GetAslText()
        {
            return EC3.Properties.Resources.All_asl;
        }
        internal static object GetWarningBoltClassBCText()
        {
            return EC3.Properties.Resources.All_WarningBoltClassBC;
        }
        internal static object GetPlateThickMinText()
        {
            return EC3.Properties.Resources.All_PlateThickMin;
        }
        internal static object GetTText()
        {
            return EC3.Properties.Resources.All_t;
        }
        internal static object GetIteractionBendingCheckText()
        {
            return EC3.Properties.Resources.All_IteractionBendingCheck;
        }
        /// <summary>
        /// Reads StiffenerData and returns its Height as a double.
        /// </summary>
        internal static double GetStiffenerHeight(object source)
        {
            return ((EC3.Data.StiffenerData)source).Height;
        }
        /// <summary>
        /// The argument is an BraveRex.Data.Section, a different namespace from the EC3 data types used
        /// elsewhere in this file.
        /// </summary>
        internal static int GetSectionType(object source)
        {
            // Returns the section's Type as an int, unlike the object-returning getters above.
            return ((BraveRex.Data.Section)source).Type;
        }
        /// <summary>
        /// These forwarders cast to the private nested ApexGeometry, so the target must be an
        /// instance that ApexCalc's own code created. Each forwarder passes the double straight to
        /// the matching numbered setter.
        /// </summary>
        internal static void SetGeometryValue7(object target, double value)
        {
            ((ApexCalc.ApexGeometry)target).SetValue7(value);
        }
        internal static void SetGeometryValue8(object target, double value)
        {
            ((ApexCalc.ApexGeometry)target).SetValue8(value);
        }
        internal static void SetGeometryValue9(object target, double value)
        {
            ((ApexCalc.ApexGeometry)target).SetValue9(value);
        }
        internal static void SetGeometryValue10(object target, double value)
        {
            ((ApexCalc.ApexGeometry)target).SetValue10(value);
        }
        internal static void SetGeometryValue1(object target, double value)
        {
            ((ApexCalc.ApexGeometry)target).SetValue1(value);
        }
        internal static void SetGeometryValue11(object target, double value)
        {
            ((ApexCalc.ApexGeometry)target).SetValue11(value);
        }
        internal static void SetGeometryValue4(object target, double value)
        {
            ((ApexCalc.ApexGeometry)target).SetValue4(value);
        }
        internal static void SetGeometryValue5(object target, double value)
        {
            ((ApexCalc.ApexGeometry)target).SetValue5(value);
        }
        internal static void SetGeometryValue6(object target, double value)
        {
            ((ApexCalc.ApexGeometry)target).SetValue6(value);
        }
        internal static void SetGeometryValue2(object target, double value)
        {
            ((ApexCalc.ApexGeometry)target).SetValue2(value);
        }
        internal static void SetGeometryValue12(object target, double value)
        {
            ((ApexCalc.ApexGeometry)target).SetValue12(value);
        }
        private partial class ApexGeometry
        {
            /// <summary>
            /// The twelve fields are plain storage: the setters store any double as given,
            /// including NaN and infinities, with no range check.
            /// </summary>
            private double _value1;
            private double _value2;
            private double _value3;
            private double _value4;
            private double _value5;
            private double _value6;
            private double _value7;
            private double _value8;
            private double _value9;
            private double _value10;
            private double _value11;
            private double _value12;

            /// <summary>
            /// NoInlining stops the JIT from inlining this method into its callers, so each call
            /// stays a real call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ApexGeometry()
            {
                // Which slots receive NaN depends on AlwaysTrue(). On the first branch value1 gets
                // NaN, and value2 through value7 get NaN as well only when AlwaysFalse() returns
                // false. On the other branch only value2, value6 and value7 are set.
                if (AlwaysTrue())
                {
                    PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
                    // Runs before the setters below, so any value it writes into value1 through
                    // value7 on this path is overwritten by those assignments.
                    InitializeInstance(this);
                    SetValue1(double.NaN);
                    if (!AlwaysFalse())
                    {
                        SetValue3(double.NaN);
                        SetValue4(double.NaN);
                        SetValue5(double.NaN);
                        SetValue6(double.NaN);
                        SetValue2(double.NaN);
                        SetValue7(double.NaN);
                    }
                }
                else
                {
                    SetValue6(double.NaN);
                    SetValue2(double.NaN);
                    SetValue7(double.NaN);
                }
                // Whichever branch ran, value8 to value10 end as NaN. NaN propagates through
                // arithmetic and every ordered comparison with it is false, so a slot never set
                // later shows up as NaN in anything computed from it.
                SetValue8(double.NaN);
                SetValue9(double.NaN);
                SetValue10(double.NaN);
                // value11 and value12 start at 0.0 instead of NaN, so a sum that includes them
                // stays finite when nothing overwrites them.
                SetValue11(0.0);
                SetValue12(0.0);
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public double GetValue1()
            {
                // Returns the last value stored. Before any SetValue1 call, this is NaN if the
                // constructor took its first branch and the field default 0.0 on the other branch.
                return _value1;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public void SetValue1(double b)
            {
                // Stores b unchanged; passing NaN puts the slot back to the value the constructor
                // gives it on its first branch.
                _value1 = b;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public double GetValue2()
            {
                return _value2;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public void SetValue2(double b)
            {
                _value2 = b;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public double GetValue3()
            {
                // _value3 is set to NaN only when AlwaysTrue() returns true and AlwaysFalse()
                // returns false. On the other paths it keeps the field default 0.0 unless
                // InitializeInstance wrote it.
                return _value3;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public void SetValue3(double b)
            {
                _value3 = b;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public double GetValue4()
            {
                return _value4;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public void SetValue4(double b)
            {
                _value4 = b;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public double GetValue5()
            {
                // value4 and value5 are not set on the constructor's second branch, so there they
                // read 0.0 until a setter runs.
                return _value5;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public void SetValue5(double b)
            {
                _value5 = b;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public double GetValue6()
            {
                // value6 is set to NaN on both constructor branches unless AlwaysFalse() returns
                // true on the first, so it normally reads NaN until SetValue6 is called.
                return _value6;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public void SetValue6(double b)
            {
                _value6 = b;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public double GetValue7()
            {
                // Like value2 and value6, value7 is given NaN on both constructor branches,
                // subject to the same AlwaysFalse() check on the first.
                return _value7;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public void SetValue7(double b)
            {
                _value7 = b;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public double GetValue8()
            {
                // value8 is set to NaN after the branch, so it reads NaN on every constructor path
                // until SetValue8 or the SetGeometryValue8 forwarder writes it.
                return _value8;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public void SetValue8(double b)
            {
                // Stores b as given, with no check; it is reached from outside through the static
                // SetGeometryValue8 forwarder.
                _value8 = b;
            }
        }
    }
}
