/*
 * Provides the splice calculation with static helpers that read and write fields of a
 * SpliceResultData passed in as object, fetch resource strings, and build warning text. The texts
 * come back as object; ConcatText, FormatText and FormatText3 cast them back to string, and
 * AddToList appends the finished text to an ArrayList. That list is the state the helpers share:
 * SetWarnings stores a list on the result and GetWarnings hands the same reference back. So
 * SetWarnings must run with a non-null list before AddToList is used on what GetWarnings returns.
 * The nested classes that follow are plain field holders whose values start at zero, false or null
 * until a caller assigns them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveRex.Data;
using System.Collections;
using EC3.Data;

namespace EC3.Calc
{
    public partial class SpliceCalc : BaseCalc
    {
        /// <summary>
        /// Both arguments arrive as object and are cast back. A result of another type throws
        /// InvalidCastException, and a null result throws NullReferenceException on the field
        /// write. The same cast rule and the same failures apply to every result accessor in this
        /// class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVeffRdBtr(object result, object value)
        {
            ((EC3.Data.SpliceResultData)result).VeffRd_BTR = (EC3.Data.ResultDouble)value;
        }

        /// <summary>
        /// The value must be a ResultDouble, or the cast throws before V2effRd_BTR changes. The
        /// result keeps the object it is given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetV2effRdBtr(object result, object value)
        {
            ((EC3.Data.SpliceResultData)result).V2effRd_BTR = (EC3.Data.ResultDouble)value;
        }

        /// <summary>
        /// Pairs with GetConditionTtearBtr below: what is stored here is what that getter later
        /// returns, typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConditionTtearBtr(object result, object value)
        {
            ((EC3.Data.SpliceResultData)result).ConditionTtear_BTR = (EC3.Data.ResultDouble)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConditionTtearBtr(object result)
        {
            // The caller gets an object and must cast it back to ResultDouble before using it as a
            // number.
            return ((EC3.Data.SpliceResultData)result).ConditionTtear_BTR;
        }

        /// <summary>
        /// Returns whatever the result holds for the right-hand web plate holes. That value can be
        /// passed to ResetHoleResults, which requires a TensionPlateWithHolesResults.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlateWebHolesRight(object result)
        {
            return ((EC3.Data.SpliceResultData)result).PlateWebHolesRight;
        }

        /// <summary>
        /// Calls Reset on the given holes object itself and does not touch any result field.
        /// Anything other than a TensionPlateWithHolesResults throws InvalidCastException, and null
        /// throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetHoleResults(object holes)
        {
            ((EC3.Data.TensionPlateWithHolesResults)holes).Reset();
        }

        /// <summary>
        /// Left-hand counterpart of GetPlateWebHolesRight, with the same casting rules and the same
        /// use with ResetHoleResults.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlateWebHolesLeft(object result)
        {
            return ((EC3.Data.SpliceResultData)result).PlateWebHolesLeft;
        }

        /// <summary>
        /// The four flange hole getters here and below cover upper or lower combined with left or
        /// right. Each returns its field untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlateFlangeUpperHolesLeft(object result)
        {
            return ((EC3.Data.SpliceResultData)result).PlateFlangeUpperHolesLeft;
        }

        /// <summary>
        /// Right-hand upper flange holes. A null result throws NullReferenceException, as in the
        /// other getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlateFlangeUpperHolesRight(object result)
        {
            return ((EC3.Data.SpliceResultData)result).PlateFlangeUpperHolesRight;
        }

        /// <summary>
        /// Lower flange, left side. The return value is typed object, so callers cast before using
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlateFlangeLowerHolesLeft(object result)
        {
            return ((EC3.Data.SpliceResultData)result).PlateFlangeLowerHolesLeft;
        }

        /// <summary>
        /// Lower flange, right side. This completes the four flange hole slots read from the
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlateFlangeLowerHolesRight(object result)
        {
            return ((EC3.Data.SpliceResultData)result).PlateFlangeLowerHolesRight;
        }

        /// <summary>
        /// Replaces the result's colWarning reference with the given list. A null argument passes
        /// the cast and leaves colWarning null, so a later AddToList on GetWarnings output would
        /// throw NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWarnings(object result, object warnings)
        {
            ((EC3.Data.SpliceResultData)result).colWarning = (System.Collections.ArrayList)warnings;
        }

        /// <summary>
        /// Returns one resource string as object. The text is not changed here; ConcatText or the
        /// format helpers cast it back to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConditionMaxMinText()
        {
            return EC3.Properties.Resources.All_TheConditionMaxMin;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            // Environment.NewLine is "\r\n" on Windows and "\n" on Unix-like systems. Warning text
            // joined with this value therefore differs by platform.
            return System.Environment.NewLine;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatText(object first, object second)
        {
            // string.Concat treats a null string as empty, so ConcatText(null, "x") yields "x". An
            // argument that is not a string throws InvalidCastException at the cast.
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// The d1u through d4l and abc1 through abc4 getters each return one resource string
        /// unchanged. They differ only in which resource property they read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetD1uText()
        {
            return EC3.Properties.Resources.All_d1u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDistEMinText()
        {
            return EC3.Properties.Resources.All_DistEMin;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object args)
        {
            // args must be an object[]; it is passed as the whole params array. For example,
            // format "{0}/{1}" with new object[] { 3.0, 5.0 } yields "3/5". A null format throws
            // ArgumentNullException, and a placeholder index at or beyond args.Length throws
            // FormatException.
            return string.Format((string)format, (object[])args);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDistEMaxText()
        {
            // Resource text read the same way as GetDistEMinText above, typed object for the
            // string helpers.
            return EC3.Properties.Resources.All_DistEMax;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetD1lText()
        {
            return EC3.Properties.Resources.All_d1l;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDistPMaxText()
        {
            // Returns a resource string. Its content is only cast to string later, by ConcatText
            // or a format helper.
            return EC3.Properties.Resources.All_DistPMax;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAbc1Text()
        {
            return EC3.Properties.Resources.All_abc1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDistPMinText()
        {
            // Resource string counterpart of GetDistPMaxText, with the same object typing.
            return EC3.Properties.Resources.All_DistPMin;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetD2uText()
        {
            return EC3.Properties.Resources.All_d2u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetD2lText()
        {
            return EC3.Properties.Resources.All_d2l;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAbc2Text()
        {
            return EC3.Properties.Resources.All_abc2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetD3uText()
        {
            return EC3.Properties.Resources.All_d3u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetD3lText()
        {
            return EC3.Properties.Resources.All_d3l;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAbc3Text()
        {
            return EC3.Properties.Resources.All_abc3;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetD4uText()
        {
            return EC3.Properties.Resources.All_d4u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetD4lText()
        {
            return EC3.Properties.Resources.All_d4l;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAbc4Text()
        {
            return EC3.Properties.Resources.All_abc4;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWarnings(object result)
        {
            // Returns the same ArrayList reference that SetWarnings stored, or null if none was
            // set. Items added to it through AddToList are therefore visible on the result.
            return ((EC3.Data.SpliceResultData)result).colWarning;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWeldThickMinText()
        {
            // Resource text for warnings, typically paired with FormatText3 or ConcatText.
            return EC3.Properties.Resources.All_WeldThickMin;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSpliceAswText()
        {
            // Splice resource string, returned as object like the shared texts.
            return EC3.Properties.Resources.Splice_asw;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatText3(object format, object arg0, object arg1, object arg2)
        {
            // Passes exactly three arguments to string.Format, so the format may use only indices
            // 0 to 2. A {3} placeholder throws FormatException. Null arguments are formatted as
            // empty text.
            return string.Format((string)format, arg0, arg1, arg2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddToList(object list, object item)
        {
            // ArrayList.Add returns the index of the new item. Adding to a list that already holds
            // two items returns 2. Nulls and duplicates are accepted, and a null list throws
            // NullReferenceException.
            return ((System.Collections.ArrayList)list).Add(item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSpliceAsfText()
        {
            // Second splice resource string, read like GetSpliceAswText.
            return EC3.Properties.Resources.Splice_asf;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlateThickMinAtWebText()
        {
            // Returns a resource string. Callers combine it with values through the format
            // helpers.
            return EC3.Properties.Resources.All_PlateThickMinAtWeb;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTText()
        {
            return EC3.Properties.Resources.All_t;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlateThickMinText()
        {
            // Another plate thickness resource text, distinct from GetPlateThickMinAtWebText,
            // returned unchanged.
            return EC3.Properties.Resources.All_PlateThickMin;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetV(object result)
        {
            // Reads V from the result as object. Its type is not visible from here, so callers
            // must know which type to cast to.
            return ((EC3.Data.SpliceResultData)result).V;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVeffRdBtl(object result)
        {
            // Reads the BTL field. Only the BTR variants have setters in this class.
            return ((EC3.Data.SpliceResultData)result).VeffRd_BTL;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInteractionBendingCheckText()
        {
            // Returns the resource named All_IteractionBendingCheck, spelled as the resource
            // property is.
            return EC3.Properties.Resources.All_IteractionBendingCheck;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnsureRuntime()
        {
            // Forwards to a parameterless static method of another type and returns nothing. It
            // adds no logic of its own.
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        private partial class SpliceState
        {
            /// <summary>
            /// Three material slots, null until assigned. Reading a member of one before it is set
            /// throws NullReferenceException.
            /// </summary>
            public BraveRex.Data.Material Material1;
            public BraveRex.Data.Material Material2;
            public BraveRex.Data.Material Material3;
            /// <summary>
            /// Two section slots. Like the materials, they start as null.
            /// </summary>
            public BraveRex.Data.Section Section1;
            public BraveRex.Data.Section Section2;
            /// <summary>
            /// Thirteen numeric inputs, each 0.0 until written, since the class has no
            /// initializers.
            /// </summary>
            public double Input01;
            public double Input02;
            public double Input03;
            public double Input04;
            public double Input05;
            public double Input06;
            public double Input07;
            public double Input08;
            public double Input09;
            public double Input10;
            public double Input11;
            public double Input12;
            public double Input13;

            /// <summary>
            /// Twenty-five numeric result slots, all 0.0 on construction.
            /// </summary>
            public double Result01;
            public double Result02;
            public double Result03;
            public double Result04;
            public double Result05;
            public double Result06;
            public double Result07;
            public double Result08;
            public double Result09;
            public double Result10;
            public double Result11;
            public double Result12;
            public double Result13;
            public double Result14;
            public double Result15;
            public double Result16;
            public double Result17;
            public double Result18;
            public double Result19;
            public double Result20;
            public double Result21;
            public double Result22;
            public double Result23;
            public double Result24;
            public double Result25;

            /// <summary>
            /// Flag starts false and Message starts null. Code that concatenates Message gets empty
            /// text from a null, because string.Concat treats null as empty.
            /// </summary>
            public bool Flag;
            public string Message;

            /// <summary>
            /// Six ConnectType slots. Each starts at the enum's zero value, not at a chosen
            /// default.
            /// </summary>
            public EC3.Data.SpliceData.ConnectType ConnectType1;
            public EC3.Data.SpliceData.ConnectType ConnectType2;
            public EC3.Data.SpliceData.ConnectType ConnectType3;
            public EC3.Data.SpliceData.ConnectType ConnectType4;
            public EC3.Data.SpliceData.ConnectType ConnectType5;
            public EC3.Data.SpliceData.ConnectType ConnectType6;
            /// <summary>
            /// Fourteen distance slots, each 0.0 until assigned.
            /// </summary>
            public double Distance01;
            public double Distance02;
            public double Distance03;
            public double Distance04;
            public double Distance05;
            public double Distance06;
            public double Distance07;
            public double Distance08;
            public double Distance09;
            public double Distance10;
            public double Distance11;
            public double Distance12;
            public double Distance13;
            public double Distance14;

            /// <summary>
            /// The four lists are null until a caller creates them. Calling Add before that throws
            /// NullReferenceException.
            /// </summary>
            public System.Collections.Generic.List<double> List1;
            public System.Collections.Generic.List<double> List2;
            public System.Collections.Generic.List<double> List3;
            public System.Collections.Generic.List<double> List4;

            /// <summary>
            /// The constructor reaches the same external static call twice: once through this
            /// class's EnsureRuntime and once directly. No fields are set here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SpliceState()
            {
                EnsureRuntime();
                PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            }

            /// <summary>
            /// Inside SpliceState, an unqualified EnsureRuntime resolves to this nested method
            /// rather than SpliceCalc.EnsureRuntime. Both forward to the same target.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EnsureRuntime()
            {
                PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            }
            /// <summary>
            /// Returns the constant true. AlwaysFalse below returns the constant false, and neither
            /// reads any state.
            /// </summary>
            internal static bool AlwaysTrue()
            {
                return true;
            }
            internal static bool AlwaysFalse()
            {
                return false;
            }
        }

        private partial class SpliceParts
        {
            /// <summary>
            /// Two FlangeData and two LoadData slots, null until assigned.
            /// </summary>
            public FlangeData Flange1;
            public LoadData Load1;
            public FlangeData Flange2;
            public LoadData Load2;
            /// <summary>
            /// FlangeSubset and WebData slots, four of each type in this class, all starting as
            /// null.
            /// </summary>
            public FlangeSubset Subset1;
            public FlangeSubset Subset2;
            public WebData Web1;
            public WebData Web2;
            public FlangeSubset Subset3;
            public FlangeSubset Subset4;
            public WebData Web3;
            public WebData Web4;
            /// <summary>
            /// Holders of three further types whose code is not defined here. Like every reference
            /// field, they start as null.
            /// </summary>
            public GFGGMJFFOHDBONEHALBNIBBHPPJKFBMPKDHH GroupA1;
            public GFGGMJFFOHDBONEHALBNIBBHPPJKFBMPKDHH GroupA2;
            public GFGGMJFFOHDBONEHALBNIBBHPPJKFBMPKDHH GroupA3;
            public GFGGMJFFOHDBONEHALBNIBBHPPJKFBMPKDHH GroupA4;
            public IFALPECECNJJMNJBHNABBCFOLMCAEBDJBBOE GroupB1;
            public IFALPECECNJJMNJBHNABBCFOLMCAEBDJBBOE GroupB2;
            public IFALPECECNJJMNJBHNABBCFOLMCAEBDJBBOE GroupB3;
            public IFALPECECNJJMNJBHNABBCFOLMCAEBDJBBOE GroupB4;
            public MHBIGDLEGEFJHMDJNLFIGNHIHAALCCBFKBDE GroupC1;
            public MHBIGDLEGEFJHMDJNLFIGNHIHAALCCBFKBDE GroupC2;

            /// <summary>
            /// Starts at 0.0. A Factor that is never set and then used as a divisor would give
            /// infinity or NaN for doubles, not an exception.
            /// </summary>
            public double Factor;

            /// <summary>
            /// Same construction as SpliceState: the external static call runs through
            /// EnsureRuntime and then again directly.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SpliceParts()
            {
                EnsureRuntime();
                PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            }

            /// <summary>
            /// Hides the outer EnsureRuntime within SpliceParts and forwards to the same static
            /// method.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EnsureRuntime()
            {
                PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            }
            internal static bool AlwaysTrue()
            {
                return true;
            }
            internal static bool AlwaysFalse()
            {
                return false;
            }
        }

        private partial class FlangeData
        {
            /// <summary>
            /// Sixteen numeric values, ValueA through ValueP, each 0.0 at construction.
            /// </summary>
            public double ValueA;
            public double ValueB;
            public double ValueC;
            public double ValueD;
            public double ValueE;
            public double ValueF;
            public double ValueG;
            public double ValueH;
            public double ValueI;
            public double ValueJ;
            public double ValueK;
            public double ValueL;
            public double ValueM;
            public double ValueN;
            public double ValueO;
            public double ValueP;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public FlangeData()
            {
                // Makes the same pair of external calls as the other state constructors. No field
                // is given a value.
                EnsureRuntime();
                PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EnsureRuntime()
            {
                PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            }
            internal static bool AlwaysTrue()
            {
                return true;
            }
            internal static bool AlwaysFalse()
            {
                return false;
            }
        }

        private partial class FlangeSubset
        {
            /// <summary>
            /// Holds only the ValueA, ValueB, ValueC, ValueF and ValueO names that FlangeData also
            /// has. No copying between the two types is defined here.
            /// </summary>
            public double ValueA;
            public double ValueB;
            public double ValueC;
            public double ValueF;
            public double ValueO;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public FlangeSubset()
            {
                // Same two external calls as the FlangeData constructor.
                EnsureRuntime();
                PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EnsureRuntime()
            {
                PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            }
            internal static bool AlwaysTrue()
            {
                return true;
            }
            internal static bool AlwaysFalse()
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the other nested classes, LoadData is not partial.
        /// </summary>
        private class LoadData
        {
            /// <summary>
            /// Thirteen numeric values starting at 0.0. ValueH, ValueS, ValueAA and ValueAB share
            /// names with fields of FlangeData or WebData, but they are separate storage.
            /// </summary>
            public double ValueH;
            public double ValueQ;
            public double ValueR;
            public double ValueS;
            public double ValueT;
            public double ValueU;
            public double ValueV;
            public double ValueW;
            public double ValueX;
            public double ValueY;
            public double ValueZ;
            public double ValueAA;
            public double ValueAB;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public LoadData()
            {
                // Only this constructor makes the external call once; the others call it twice.
                EnsureRuntime();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EnsureRuntime()
            {
                PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            }
            internal static bool AlwaysTrue()
            {
                return true;
            }
            internal static bool AlwaysFalse()
            {
                return false;
            }
        }

        private partial class WebData
        {
            /// <summary>
            /// WebData declares no constructor, so the default one runs and its four values start
            /// at 0.0 without any external call.
            /// </summary>
            public double ValueS;
            public double ValueAC;
            public double ValueAA;
            public double ValueAB;
        }
    }

}
