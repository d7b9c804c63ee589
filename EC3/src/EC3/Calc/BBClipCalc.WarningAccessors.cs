/*
 * Static one-line bridges between the clip calculation and its data objects. Most take object
 * arguments, cast them to BBClipResultData, BBClipData or ProfileData, and read or write a single
 * member. Others return localized resource strings or wrap string, rounding and list calls.
 * Because the parameters are typed object, a wrong type surfaces only at run time as
 * InvalidCastException, and a null result or data argument fails with NullReferenceException when
 * the member is reached. The nested CheckState class is a bag of working fields and three
 * properties, and nothing in it computes anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EC3.Data;

namespace EC3.Calc
{
  public partial class BBClipCalc:BaseCalc
  {
      /// <summary>
      /// Every method here is marked NoInlining, so the JIT keeps each as its own call instead of
      /// folding its body into the caller. The result cast runs first, then the value cast to
      /// ResultDouble, then the store. A value of another type therefore throws
      /// InvalidCastException and leaves the member unchanged.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetAngleBlockTreadCondition(object result, object value)
      {
          ((BBClipResultData)result).AngleBlockTreadCondition = (ResultDouble)value;
      }

      /// <summary>
      /// Hands back the stored condition typed as object, so a caller must cast it back before
      /// using its members.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetAngleBlockTreadCondition(object result)
      {
          return ((BBClipResultData)result).AngleBlockTreadCondition;
      }

      /// <summary>
      /// Ant_b, Anv_b and VeffRd_b each have their own setter, and none of these methods derives
      /// one from another. The caller must supply every value already computed.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetAntB(object result, object value)
      {
          ((BBClipResultData)result).Ant_b = (ResultDouble)value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetAnvB(object result, object value)
      {
          ((BBClipResultData)result).Anv_b = (ResultDouble)value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetVeffRdB(object result, object value)
      {
          ((BBClipResultData)result).VeffRd_b = (ResultDouble)value;
      }

      /// <summary>
      /// The beam block condition has both a setter and the getter below, like the angle block
      /// condition above.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetBeamBlockTreadCondition(object result, object value)
      {
          ((BBClipResultData)result).BeamBlockTreadCondition = (ResultDouble)value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetBeamBlockTreadCondition(object result)
      {
          return ((BBClipResultData)result).BeamBlockTreadCondition;
      }

      /// <summary>
      /// The _am setters follow the same pattern as the _b setters and store the caller's value as
      /// it is.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetAntAm(object result, object value)
      {
          ((BBClipResultData)result).Ant_am = (ResultDouble)value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetAnvAm(object result, object value)
      {
          ((BBClipResultData)result).Anv_am = (ResultDouble)value;
      }

      /// <summary>
      /// Stores the angle-to-main condition, which GetAngleToMainBlockTreadCondition below reads
      /// back.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetAngleToMainBlockTreadCondition(object result, object value)
      {
          ((BBClipResultData)result).AngleToMainBlockTreadCondition = (ResultDouble)value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetAngleToMainBlockTreadCondition(object result)
      {
          return ((BBClipResultData)result).AngleToMainBlockTreadCondition;
      }

      /// <summary>
      /// An, Zn, ln and Avn are stored without checks. The target member is spelled ln in lower
      /// case even though the method is named SetLn.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetAn(object result, object value)
      {
          ((BBClipResultData)result).An = (ResultDouble)value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetZn(object result, object value)
      {
          ((BBClipResultData)result).Zn = (ResultDouble)value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetLn(object result, object value)
      {
          ((BBClipResultData)result).ln = (ResultDouble)value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetAvn(object result, object value)
      {
          ((BBClipResultData)result).Avn = (ResultDouble)value;
      }

      /// <summary>
      /// VEd is written here and read back by the VEd method further down.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetVEd(object result, object value)
      {
          ((BBClipResultData)result).VEd = (ResultDouble)value;
      }

      /// <summary>
      /// VnplRd, MnelRd and MEd are stored unchanged. No comparison between them happens here.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetVnplRd(object result, object value)
      {
          ((BBClipResultData)result).VnplRd = (ResultDouble)value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetMnelRd(object result, object value)
      {
          ((BBClipResultData)result).MnelRd = (ResultDouble)value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetMEd(object result, object value)
      {
          ((BBClipResultData)result).MEd = (ResultDouble)value;
      }

      /// <summary>
      /// Math.Round uses its default midpoint rule, which rounds to even. RoundValue(0.125, 2)
      /// gives 0.12, and RoundValue(2.5, 0) gives 2 while RoundValue(3.5, 0) gives 4. A digits
      /// value outside 0 to 15 throws ArgumentOutOfRangeException.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static double RoundValue(double value, int digits)
      {
          return Math.Round(value, digits);
      }

      /// <summary>
      /// The four proportion setters store values the caller has already computed. No range check
      /// is made here, so any ResultDouble is accepted.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetNNRdbProportion(object result, object value)
      {
          ((BBClipResultData)result).NNRdbProportion = (ResultDouble)value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetVVRdbProportion(object result, object value)
      {
          ((BBClipResultData)result).VVRdbProportion = (ResultDouble)value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetNNRdaProportion(object result, object value)
      {
          ((BBClipResultData)result).NNRdaProportion = (ResultDouble)value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetVVRdaProportion(object result, object value)
      {
          ((BBClipResultData)result).VVRdaProportion = (ResultDouble)value;
      }

      /// <summary>
      /// Each proportion getter reads the same member its matching setter above writes, typed as
      /// object for object-typed callers.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetNNRdbProportion(object result)
      {
          return ((BBClipResultData)result).NNRdbProportion;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetVVRdbProportion(object result)
      {
          return ((BBClipResultData)result).VVRdbProportion;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetNNRdaProportion(object result)
      {
          return ((BBClipResultData)result).NNRdaProportion;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetVVRdaProportion(object result)
      {
          return ((BBClipResultData)result).VVRdaProportion;
      }

      /// <summary>
      /// Replaces the whole colWarning reference rather than appending to it. Warnings already on
      /// the result are lost unless the caller passes that same list back. A null value is stored
      /// as null, and a non-ArrayList throws InvalidCastException.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void SetWarnings(object result, object value)
      {
          ((BBClipResultData)result).colWarning = (System.Collections.ArrayList)value;
      }

      /// <summary>
      /// Returns colWarning typed as object, ready to be passed as the list argument of AddToList.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetWarnings(object result)
      {
          return ((BBClipResultData)result).colWarning;
      }

      /// <summary>
      /// Text getters read the generated Resources class, so the string returned depends on the
      /// current UI culture.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetBeamPenetradeMainSecondText()
      {
          return EC3.Properties.Resources.BeamPenetradeMainSecond;
      }

      /// <summary>
      /// ArrayList.Add returns the zero-based index of the new entry, so the result is 3 when the
      /// list already held three items. A null item is accepted and counted. A fixed-size or
      /// read-only list throws NotSupportedException.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static int AddToList(object list, object item)
      {
          return ((ArrayList)list).Add(item);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetClipPenetradeSecondText()
      {
          return EC3.Properties.Resources.BBClipClipPenetradeSecond;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetClipPenetradeMainText()
      {
          return EC3.Properties.Resources.BBClipClipPenetradeMain;
      }

      /// <summary>
      /// Reads the same IsClipAngel flag as IsClipAngle below, so the two methods return identical
      /// results for the same data.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool EvaluateClipData(object data)
      {
          return ((BBClipData)data).IsClipAngel;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetBoltsInterfereBeamText()
      {
          return EC3.Properties.Resources.BoltsInterfereBeam;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetConditionMaxMinText()
      {
          return EC3.Properties.Resources.All_TheConditionMaxMin;
      }

      /// <summary>
      /// Environment.NewLine is "\r\n" on Windows and "\n" on other platforms. Text joined with it
      /// follows the host's line ending.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetNewLine()
      {
          return Environment.NewLine;
      }

      /// <summary>
      /// Both arguments must be strings or null, and any other type throws InvalidCastException.
      /// string.Concat treats null as empty, so ConcatText(null, "x") yields "x" and two nulls
      /// yield an empty string.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object ConcatText(object first, object second)
      {
          return string.Concat((string)first, (string)second);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetDistEMaxText()
      {
          return EC3.Properties.Resources.All_DistEMax;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetD1uText()
      {
          return EC3.Properties.Resources.All_d1u;
      }

      /// <summary>
      /// The args array is passed as the full argument list. It must cover every placeholder: with
      /// format "{0} &gt; {1}" and a one-element array, string.Format throws FormatException. A
      /// null format or a null array throws ArgumentNullException, and a non-array args throws
      /// InvalidCastException.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object FormatText(object format, object args)
      {
          return string.Format((string)format, (object[])args);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetDistEMinText()
      {
          return EC3.Properties.Resources.All_DistEMin;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetD1lText()
      {
          return EC3.Properties.Resources.All_d1l;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetDistPMaxText()
      {
          return EC3.Properties.Resources.All_DistPMax;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetAbc1Text()
      {
          return EC3.Properties.Resources.All_abc1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetDistPMinText()
      {
          return EC3.Properties.Resources.All_DistPMin;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetD2uText()
      {
          return EC3.Properties.Resources.All_d2u;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetD2lText()
      {
          return EC3.Properties.Resources.All_d2l;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetAbc2Text()
      {
          return EC3.Properties.Resources.All_abc2;
      }

      /// <summary>
      /// Like the other text getters, this returns only the resource text, and any placeholders in
      /// it are filled by a later FormatText call.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetWeldThickMinText()
      {
          return EC3.Properties.Resources.All_WeldThickMin;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetAmText()
      {
          return EC3.Properties.Resources.BBClip_am;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetAsText()
      {
          return EC3.Properties.Resources.BBClip_as;
      }

      /// <summary>
      /// Three-argument overload. The arguments are passed through uncast, so numbers and other
      /// objects are rendered by their own formatting. A format that refers to {3} or higher throws
      /// FormatException.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object FormatText(object format, object arg0, object arg1, object arg2)
      {
          return string.Format((string)format, arg0, arg1, arg2);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetThicknessText()
      {
          return EC3.Properties.Resources.All_t;
      }

      /// <summary>
      /// Returns VEd typed as object, so it can go straight into the object-typed FormatText
      /// overloads without a cast.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object VEd(object result)
      {
          return ((BBClipResultData)result).VEd;
      }

      /// <summary>
      /// VeffRd_a and VeffRd_b are read by separate methods. Only VeffRd_b has a setter in this
      /// class.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object VeffRd_a(object result)
      {
          return ((BBClipResultData)result).VeffRd_a;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object VeffRd_b(object result)
      {
          return ((BBClipResultData)result).VeffRd_b;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetInteractionBendingCheckText()
      {
          return EC3.Properties.Resources.All_IteractionBendingCheck;
      }

      /// <summary>
      /// IsClipAngle and IsPlate read two separate flags. Nothing here forces exactly one of them
      /// to be true.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool IsClipAngle(object data)
      {
          return ((BBClipData)data).IsClipAngel;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool IsPlate(object data)
      {
          return ((BBClipData)data).IsPlate;
      }

      /// <summary>
      /// BeamMain and BeamSecond are returned typed as object. The profile getters below cast their
      /// argument to ProfileData and throw InvalidCastException for anything else.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetBeamMain(object data)
      {
          return ((BBClipData)data).BeamMain;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object GetBeamSecond(object data)
      {
          return ((BBClipData)data).BeamSecond;
      }

      /// <summary>
      /// The four profile getters return the ProfileData value as a double and add no rounding or
      /// conversion of their own.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static double GetFlangeThickness(object profile)
      {
          return ((ProfileData)profile).FlangeThickness;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static double GetWidth(object profile)
      {
          return ((ProfileData)profile).Width;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static double GetWebThickness(object profile)
      {
          return ((ProfileData)profile).WebThickness;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static double GetHeight(object profile)
      {
          return ((ProfileData)profile).Height;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void InitializeRuntime()
      {
          PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
      }

      internal partial class CheckState
      {
          /// <summary>
          /// There are three Section and Material pairs, for the main member, the second member and
          /// the clip, as their names give. Each reference is null until a caller assigns it.
          /// </summary>
          public BraveRex.Data.Section MainSection;
          public BraveRex.Data.Material MainMaterial;
          public BraveRex.Data.Section SecondSection;
          public BraveRex.Data.Material SecondMaterial;
          public BraveRex.Data.Section ClipSection;
          public BraveRex.Data.Material ClipMaterial;
          /// <summary>
          /// Flag starts false, and the numbered doubles start at 0.0. Their meaning comes only
          /// from the code that assigns them, so trace those writers before reusing a slot.
          /// </summary>
          public bool Flag;
          public double Value1;
          public double Value2;
          public double Value3;
          public double Value4;
          public double Value5;
          public double Value6;
          public double Value7;
          public double Value8;
          public double Value9;
          public double Value10;
          public double Value11;
          public double Value12;
          public double Value13;
          public double Value14;
          public double Value15;
          public double Value16;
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
          public double Value44;
          public double Value45;
          public double Value46;
          public double Value47;
          public double Value48;
          public double Value49;
          public double Value50;
          /// <summary>
          /// CountA1 and CountA2 start at zero and are not tied to the list lengths. Nothing
          /// updates them when ListA1 or ListA2 changes.
          /// </summary>
          public int CountA1;
          public int CountA2;
          /// <summary>
          /// These lists are not created here, so they stay null until assigned. Calling Add on one
          /// before that throws NullReferenceException.
          /// </summary>
          public List<double> ListA1;
          public List<double> ListA2;
          public double ValueA1;
          public double ValueA2;
          public double ValueA3;
          public double ValueA4;
          public double ValueA5;
          public double ValueA6;
          public double ValueA7;
          public double ValueA8;
          public double ValueA9;
          public double ValueA10;
          /// <summary>
          /// The B group mirrors the A group, with two counts, two lists that start null and two
          /// doubles, and carries the same risk of a null list.
          /// </summary>
          public int CountB1;
          public int CountB2;
          public List<double> ListB1;
          public List<double> ListB2;
          public double ValueB1;
          public double ValueB2;
          /// <summary>
          /// Text starts null, so string operations on it need a value assigned first.
          /// </summary>
          public string Text;
          public double ValueC1;
          public double ValueC2;
          public double ValueC3;
          public double ValueC4;
          public double ValueC5;
          public double ValueC6;
          public double ValueC7;
          public double ValueC8;
          public double ValueC9;
          public double ValueC10;
          public double ValueC11;
          public double ValueC12;
          public double ValueC13;
          public double ValueC14;
          /// <summary>
          /// Holds helper objects of the nested calculation types: two of the first kind, two
          /// ClipWeld, three AngleBlock and one NetSection. Each stays at its default until
          /// assigned.
          /// </summary>
          public BBClipCalc.ODBHOCHGFGJCNGEDOCEBAGPKJHCODMHGPLLG ItemA1;
          public BBClipCalc.ODBHOCHGFGJCNGEDOCEBAGPKJHCODMHGPLLG ItemA2;
          public BBClipCalc.ClipWeld ItemB1;
          public BBClipCalc.ClipWeld ItemB2;
          public BBClipCalc.AngleBlock ItemC1;
          public BBClipCalc.AngleBlock ItemC2;
          public BBClipCalc.AngleBlock ItemC3;
          public BBClipCalc.NetSection ItemD;
          /// <summary>
          /// These backing fields are reached only through the three properties below. Each starts
          /// at its type's default value.
          /// </summary>
          private ConectType mainConnectType;
          private ConectType secondConnectType;
          private LongLeg longLegSide;

          /// <summary>
          /// A plain get and set with no validation or change notification, so whatever value is
          /// assigned is stored as it is.
          /// </summary>
          public ConectType MainConnectType
          {
              [MethodImpl(MethodImplOptions.NoInlining)]
              get
              {
                  return mainConnectType;
              }
              [MethodImpl(MethodImplOptions.NoInlining)]
              set
              {
                  mainConnectType = value;
              }
          }

          public ConectType SecondConnectType
          {
              [MethodImpl(MethodImplOptions.NoInlining)]
              get
              {
                  return secondConnectType;
              }
              [MethodImpl(MethodImplOptions.NoInlining)]
              set
              {
                  secondConnectType = value;
              }
          }

          /// <summary>
          /// LongLegSide follows the same plain pattern, with no link to the connect types above.
          /// </summary>
          public LongLeg LongLegSide
          {
              [MethodImpl(MethodImplOptions.NoInlining)]
              get
              {
                  return longLegSide;
              }
              [MethodImpl(MethodImplOptions.NoInlining)]
              set
              {
                  longLegSide = value;
              }
          }
      }
  }
}
