/*
 * Static one-line helpers let the R-tube base calculation work with data passed as untyped object
 * references. Getters read input values from column-base, issue, forces, material, anchor-bolt and
 * bolt-class records, and thin wrappers expose Math, double checks and Units conversions. Computed
 * numbers are wrapped with ToResultDouble and written into RTubeBaseResultData and
 * AncBoltResultData through the Set methods, which cast each argument back to its field type.
 * These methods keep no state of their own: the caller owns every object and must pass one of the
 * exact type each cast expects. A wrong type throws InvalidCastException, and a null target throws
 * NullReferenceException on member access.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using BraveRex.Converters;
using BraveRex.Data;

using EC3.Data;

namespace EC3.Calc
{
  public partial class RTubeBaseCalc : BaseCalc
  {
    /// <summary>
    /// Only a ColBaseParentData, or a type derived from it, passes the cast.
    /// </summary>
    internal static double GetWeldThickWedge(object colBase)
    {
      return ((ColBaseParentData)colBase).WeldThickWedge;
    }

    /// <summary>
    /// The value is returned as object; GetCaseCount then expects it to be a
    /// Collection&lt;RTubeBaseForces&gt;.
    /// </summary>
    internal static object GetRTubeBaseCases(object issue)
    {
      return ((IssueData)issue).RTubeBaseCases;
    }

    /// <summary>
    /// An empty case collection gives 0, so a loop bounded by this count runs no iterations.
    /// </summary>
    internal static int GetCaseCount(object cases)
    {
      return ((Collection<RTubeBaseForces>)cases).Count;
    }

    /// <summary>
    /// Returned as object so it can go straight into SetForceName, which casts it back to string; a
    /// name of another type would fail there.
    /// </summary>
    internal static object GetForceName(object force)
    {
      return ((EC3.Data.ForceData)force).Name;
    }

    /// <summary>
    /// Reads VBarForce as stored, with no unit conversion; callers convert it themselves if needed.
    /// </summary>
    internal static double GetVBarForce(object forces)
    {
      return ((ForcesData)forces).VBarForce;
    }

    /// <summary>
    /// Like the other Units wrappers, this passes the value through unchanged in meaning, so the
    /// result has whatever scale Units defines for the conversion.
    /// </summary>
    internal static double CubicCentiToValue(double value)
    {
      return Units.CubicCentiToValue(value);
    }

    internal static double ValueToKilo(double value)
    {
      return Units.ValueToKilo(value);
    }

    internal static double Abs(double value)
    {
      return Math.Abs(value);
    }

    /// <summary>
    /// A plain comparison cannot detect NaN because NaN == NaN is false, so double.IsNaN is the way
    /// to test for it.
    /// </summary>
    internal static bool IsNaN(double value)
    {
      return double.IsNaN(value);
    }

    /// <summary>
    /// True for both positive and negative infinity; IsPositiveInfinity and IsNegativeInfinity
    /// below tell the two signs apart.
    /// </summary>
    internal static bool IsInfinity(double value)
    {
      return double.IsInfinity(value);
    }

    internal static double SquareMilliToValue(double value)
    {
      return Units.SquareMilliToValue(value);
    }

    /// <summary>
    /// A negative argument makes Math.Sqrt return NaN rather than throw, so IsNaN is needed to
    /// catch it.
    /// </summary>
    internal static double Sqrt(double value)
    {
      return Math.Sqrt(value);
    }

    /// <summary>
    /// Reads the same IssueData property that SetRTubeBaseRatio writes, so a read after a write
    /// returns the written value.
    /// </summary>
    internal static double GetRTubeBaseRatio(object issue)
    {
      return ((IssueData)issue).RTubeBaseRatio;
    }

    /// <summary>
    /// Overwrites any earlier ratio; nothing here keeps the previous value or compares against it.
    /// </summary>
    internal static void SetRTubeBaseRatio(object issue, double value)
    {
      ((IssueData)issue).RTubeBaseRatio = value;
    }

    internal static double MilliToValue(double value)
    {
      return Units.MilliToValue(value);
    }

    /// <summary>
    /// If either argument is NaN, Math.Min returns NaN. For example, Min(3.0, NaN) gives NaN, not
    /// 3.0.
    /// </summary>
    internal static double Min(double first, double second)
    {
      return Math.Min(first, second);
    }

    internal static double ValueToMega(double value)
    {
      return Units.ValueToMega(value);
    }

    internal static double KiloToValue(double value)
    {
      return Units.KiloToValue(value);
    }

    /// <summary>
    /// Distinguishes +∞ from -∞; IsInfinity alone cannot tell which sign occurred.
    /// </summary>
    internal static bool IsPositiveInfinity(double value)
    {
      return double.IsPositiveInfinity(value);
    }

    internal static bool IsNegativeInfinity(double value)
    {
      return double.IsNegativeInfinity(value);
    }

    /// <summary>
    /// Only a List&lt;double&gt; (a pitch list) passes the cast; another collection throws.
    /// </summary>
    internal static int GetBoltRowCount(object rows)
    {
      return ((List<double>)rows).Count;
    }

    internal static double CubicMilliToValue(double value)
    {
      return Units.CubicMilliToValue(value);
    }

    /// <summary>
    /// Returns the material's Resistance as object; its concrete type is left to the caller.
    /// </summary>
    internal static object GetResistance(object material)
    {
      return ((Material)material).Resistance;
    }

    /// <summary>
    /// Both casts must succeed: func must be a RowDistanceFunction and args a CheckState. A null
    /// func throws NullReferenceException on Invoke.
    /// </summary>
    internal static double InvokeRowResistance(object func, object args)
    {
      return ((RowDistanceFunction)func).Invoke((CheckState)args);
    }

    /// <summary>
    /// Returns -1, 0 or 1. Math.Sign throws ArithmeticException for NaN, so a NaN must be screened
    /// out before calling this.
    /// </summary>
    internal static int Sign(double value)
    {
      return Math.Sign(value);
    }

    internal static AnchorBoltType GetAnchorType(object anch)
    {
      return ((AnchorBoltData)anch).AnchorType;
    }

    /// <summary>
    /// Passes both arguments unchanged to Utils.ConvertAngle; flg selects the behaviour there.
    /// </summary>
    internal static double ConvertAngle(double ang, bool flg)
    {
      return EC3.Data.Utils.ConvertAngle(ang, flg);
    }

    /// <summary>
    /// Math.Tan takes radians. Near odd multiples of π/2 it returns very large values instead of
    /// infinity.
    /// </summary>
    internal static double Tan(double value)
    {
      return Math.Tan(value);
    }

    /// <summary>
    /// These three flags go straight onto the result record with no cast of the value, since it is
    /// already bool.
    /// </summary>
    internal static void SetIsWedge(object resultData, bool value)
    {
      ((RTubeBaseResultData)resultData).isWedge = value;
    }

    internal static void SetIsStiffT(object resultData, bool value)
    {
      ((RTubeBaseResultData)resultData).isStiffT = value;
    }

    internal static void SetIsStiffWeb(object resultData, bool value)
    {
      ((RTubeBaseResultData)resultData).isStiffWeb = value;
    }

    /// <summary>
    /// Returns the ForcesApply value held on the forces record.
    /// </summary>
    internal static ForcesApply GetForcesWebFlange(object forces)
    {
      return ((ForcesData)forces).ForcesWebFlange;
    }

    internal static void SetBeam(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Beam = (ProfileResultData)value;
    }

    /// <summary>
    /// The explicit cast invokes ResultDouble's conversion from double. The result comes back as
    /// object, the form every Set method below expects. Passing a raw boxed double to those setters
    /// instead would throw InvalidCastException, because casting from object cannot use a
    /// user-defined conversion.
    /// </summary>
    internal static object ToResultDouble(double value)
    {
      return (ResultDouble)value;
    }

    /// <summary>
    /// SectionClass is stored as a ResultDouble, so the value must come from ToResultDouble.
    /// </summary>
    internal static void SetSectionClass(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).SectionClass = (ResultDouble)value;
    }

    /// <summary>
    /// Wedge and Beam both take ProfileResultData, while Plate takes PlateResultData; a mismatched
    /// record throws at the cast.
    /// </summary>
    internal static void SetWedge(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Wedge = (ProfileResultData)value;
    }

    internal static void SetPlate(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Plate = (PlateResultData)value;
    }

    internal static void SetEp1(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Ep1 = (ResultDouble)value;
    }

    internal static void SetEp2(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Ep2 = (ResultDouble)value;
    }

    /// <summary>
    /// Returns the name as object so it can be passed into SetStiffMat, which casts it to string.
    /// </summary>
    internal static object GetMaterialName(object material)
    {
      return ((Material)material).Name;
    }

    /// <summary>
    /// StiffMat is the one stiffener field stored as string rather than ResultDouble.
    /// </summary>
    internal static void SetStiffMat(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).StiffMat = (string)value;
    }

    /// <summary>
    /// The stiffener dimensions H1, L1 and the two thicknesses follow the same pattern: each takes
    /// a value produced by ToResultDouble.
    /// </summary>
    internal static void SetStiffH1(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).StiffH1 = (ResultDouble)value;
    }

    internal static void SetStiffL1(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).StiffL1 = (ResultDouble)value;
    }

    internal static void SetStiffTThick(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).StiffTThick = (ResultDouble)value;
    }

    internal static void SetStiffWebThick(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).StiffWebThick = (ResultDouble)value;
    }

    /// <summary>
    /// The bolt count is taken as a plain int and stored without any ResultDouble wrapping.
    /// </summary>
    internal static void SetAnchBoltNum(object resultData, int value)
    {
      ((RTubeBaseResultData)resultData).AnchBoltNum = value;
    }

    /// <summary>
    /// SetBoltMat later writes into the record stored here, reached through GetBolt, so SetBolt
    /// must run first.
    /// </summary>
    internal static void SetBolt(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Bolt = (AncBoltResultData)value;
    }

    /// <summary>
    /// Returns the stored reference, so a change made through it, such as SetBoltMat, shows up on
    /// the result record.
    /// </summary>
    internal static object GetBolt(object resultData)
    {
      return ((RTubeBaseResultData)resultData).Bolt;
    }

    /// <summary>
    /// Returned as object to feed SetBoltMat, whose cast accepts only a string.
    /// </summary>
    internal static object GetBoltClassName(object boltClass)
    {
      return ((BoltClass)boltClass).Name;
    }

    /// <summary>
    /// The target here is the AncBoltResultData itself, not the RTubeBaseResultData; pass the
    /// result of GetBolt.
    /// </summary>
    internal static void SetBoltMat(object bolt, object value)
    {
      ((AncBoltResultData)bolt).Mat = (string)value;
    }

    /// <summary>
    /// Beta, A, Asv, Ash and Awd are all stored as ResultDouble values.
    /// </summary>
    internal static void SetReductCoeffBeta(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).ReductCoeffBeta = (ResultDouble)value;
    }

    internal static void SetA(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).A = (ResultDouble)value;
    }

    internal static void SetAsv(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Asv = (ResultDouble)value;
    }

    internal static void SetAsh(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Ash = (ResultDouble)value;
    }

    internal static void SetAwd(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Awd = (ResultDouble)value;
    }

    /// <summary>
    /// The foundation group (Hf, Wf, Lf, Tg, resistances, Yc, grout coefficient) is written field
    /// by field; each setter is independent, so the order among them does not matter.
    /// </summary>
    internal static void SetFundHf(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FundHf = (ResultDouble)value;
    }

    internal static void SetFundWf(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FundWf = (ResultDouble)value;
    }

    internal static void SetFundLf(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FundLf = (ResultDouble)value;
    }

    internal static void SetFundTg(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FundTg = (ResultDouble)value;
    }

    internal static void SetFundResFoot(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FundResFoot = (ResultDouble)value;
    }

    internal static void SetFundResGrout(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FundResGrout = (ResultDouble)value;
    }

    internal static void SetFundYc(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FundYc = (ResultDouble)value;
    }

    internal static void SetFundCoeffGrout(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FundCoeffGrout = (ResultDouble)value;
    }

    /// <summary>
    /// The three ym factors are stored in lowercase-named fields on the result record.
    /// </summary>
    internal static void SetYm0(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).ym0 = (ResultDouble)value;
    }

    internal static void SetYm1(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).ym1 = (ResultDouble)value;
    }

    internal static void SetYm2(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).ym2 = (ResultDouble)value;
    }

    /// <summary>
    /// Fed from GetForceName; a non-string name throws InvalidCastException here.
    /// </summary>
    internal static void SetForceName(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).ForceName = (string)value;
    }

    /// <summary>
    /// N, M, V and the Y-direction MY and VY each store one ResultDouble.
    /// </summary>
    internal static void SetN(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).N = (ResultDouble)value;
    }

    internal static void SetM(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).M = (ResultDouble)value;
    }

    internal static void SetV(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).V = (ResultDouble)value;
    }

    internal static void SetMY(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).MY = (ResultDouble)value;
    }

    internal static void SetVY(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).VY = (ResultDouble)value;
    }

    /// <summary>
    /// A plain bool, unlike the ResultDouble force values around it.
    /// </summary>
    internal static void SetIsForcesApply(object resultData, bool value)
    {
      ((RTubeBaseResultData)resultData).IsForcesApply = value;
    }

    /// <summary>
    /// The FtRd, FtRdp and FvjRd resistances share the same cast pattern as the other ResultDouble
    /// setters.
    /// </summary>
    internal static void SetFtRd(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FtRd = (ResultDouble)value;
    }

    internal static void SetFtRdp(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FtRdp = (ResultDouble)value;
    }

    internal static void SetFvjRd(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FvjRd = (ResultDouble)value;
    }

    /// <summary>
    /// The FT1Rd–FT3Rd setters and their Summ counterparts fill separate fields, so a per-mode
    /// value and its sum must each be set explicitly.
    /// </summary>
    internal static void SetFT1Rd(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FT1Rd = (ResultDouble)value;
    }

    internal static void SetFT2Rd(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FT2Rd = (ResultDouble)value;
    }

    internal static void SetFT3Rd(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FT3Rd = (ResultDouble)value;
    }

    internal static void SetSummFT1Rd(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).SummFT1Rd = (ResultDouble)value;
    }

    internal static void SetSummFT2Rd(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).SummFT2Rd = (ResultDouble)value;
    }

    internal static void SetSummFT3Rd(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).SummFT3Rd = (ResultDouble)value;
    }

    /// <summary>
    /// Mpl1Rd to Mpl3Rd follow the same pattern.
    /// </summary>
    internal static void SetMpl1Rd(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Mpl1Rd = (ResultDouble)value;
    }

    internal static void SetMpl2Rd(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Mpl2Rd = (ResultDouble)value;
    }

    internal static void SetMpl3Rd(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Mpl3Rd = (ResultDouble)value;
    }

    /// <summary>
    /// Ftpln1 and Ftpln2 have no third counterpart here, unlike the y-suffixed set that includes
    /// Ftpln3y.
    /// </summary>
    internal static void SetFtpln1(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Ftpln1 = (ResultDouble)value;
    }

    internal static void SetFtpln2(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Ftpln2 = (ResultDouble)value;
    }

    /// <summary>
    /// Fields m1, m3 and leff1–leff3 use lowercase names on the result record.
    /// </summary>
    internal static void SetM1(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).m1 = (ResultDouble)value;
    }

    internal static void SetM3(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).m3 = (ResultDouble)value;
    }

    internal static void SetLeff1(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).leff1 = (ResultDouble)value;
    }

    internal static void SetLeff2(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).leff2 = (ResultDouble)value;
    }

    internal static void SetLeff3(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).leff3 = (ResultDouble)value;
    }

    internal static void SetSumFtpln(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).sumFtpln = (ResultDouble)value;
    }

    /// <summary>
    /// The y-suffixed setters mirror the unsuffixed ones field for field and write separate fields,
    /// so setting one does not touch its partner.
    /// </summary>
    internal static void SetFT1Rdy(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FT1Rdy = (ResultDouble)value;
    }

    internal static void SetFT2Rdy(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FT2Rdy = (ResultDouble)value;
    }

    internal static void SetFT3Rdy(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).FT3Rdy = (ResultDouble)value;
    }

    internal static void SetSummFT1Rdy(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).SummFT1Rdy = (ResultDouble)value;
    }

    internal static void SetSummFT2Rdy(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).SummFT2Rdy = (ResultDouble)value;
    }

    internal static void SetSummFT3Rdy(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).SummFT3Rdy = (ResultDouble)value;
    }

    internal static void SetMpl1Rdy(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Mpl1Rdy = (ResultDouble)value;
    }

    internal static void SetMpl2Rdy(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Mpl2Rdy = (ResultDouble)value;
    }

    internal static void SetMpl3Rdy(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Mpl3Rdy = (ResultDouble)value;
    }

    internal static void SetFtpln1y(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Ftpln1y = (ResultDouble)value;
    }

    internal static void SetFtpln2y(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Ftpln2y = (ResultDouble)value;
    }

    internal static void SetFtpln3y(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).Ftpln3y = (ResultDouble)value;
    }

    /// <summary>
    /// The y-suffixed group has m2y and no leff1y, so it does not match the unsuffixed m and leff
    /// setters member for member.
    /// </summary>
    internal static void SetM1y(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).m1y = (ResultDouble)value;
    }

    internal static void SetM2y(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).m2y = (ResultDouble)value;
    }

    internal static void SetM3y(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).m3y = (ResultDouble)value;
    }

    internal static void SetLeff2y(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).leff2y = (ResultDouble)value;
    }

    internal static void SetLeff3y(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).leff3y = (ResultDouble)value;
    }

    /// <summary>
    /// NjRd and NjRdy are stored independently of each other.
    /// </summary>
    internal static void SetNjRd(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).NjRd = (ResultDouble)value;
    }

    internal static void SetNjRdy(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).NjRdy = (ResultDouble)value;
    }

    /// <summary>
    /// Holds the value read back later by GetTensionConditionProportion.
    /// </summary>
    internal static void SetTensionConditionProportion(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).TensionConditionProportion = (ResultDouble)value;
    }

    internal static void SetTensionConditionProportiony(object resultData, object value)
    {
      ((RTubeBaseResultData)resultData).TensionConditionProportiony = (ResultDouble)value;
    }

    /// <summary>
    /// Returns whatever was last stored by SetTensionConditionProportion on the same record, as
    /// object.
    /// </summary>
    internal static object GetTensionConditionProportion(object resultData)
    {
      return ((RTubeBaseResultData)resultData).TensionConditionProportion;
    }
  }
}
