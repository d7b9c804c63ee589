/*
 * Computes two end-plate checks and supplies the typed access they rely on. IsLimitExceeded
 * derives a thickness limit from the bolt count, bolt tension resistance, Ym0, plate strength and
 * two radii, then compares the plate thickness with it. ComputeGeometry converts raw plate, weld
 * and bolt inputs into the TStub record of a CheckState and derives the effective lengths, plastic
 * moment and tension resistance from them, each step reading fields set by earlier steps. The
 * remaining static members cast untyped object arguments to concrete data types, read or write one
 * member, or pass a value to Units for conversion.
 */
using System;
using System.Collections.ObjectModel;
using BraveRex.Converters;
using EC3.Calc;
using EC3.Data;

namespace EC3.Calc
{
  internal partial class CTubeEndplateCalc : BaseCalc
  {
    /// <summary>
    /// Returns whether the plate thickness is above the computed limit, and writes that limit to
    /// the ref parameter rounded to two decimals. The ref value on entry is never read.
    /// </summary>
    internal bool IsLimitExceeded(CTubeEndplateResultData result, ref double limit)
    {
      double actualValue = 0d, scaledLength = 0d, firstFactor = 0d, innerRadius = 0d, outerRadius = 0d, count = 0d, spacing = 0d;
      // The inputs are read only when this guard call returns false. Otherwise every one of them
      // stays at zero.
      if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(588))
      {
        actualValue = (double) ToDouble(GetPlateTp(GetResultEndPlate(result)));
        scaledLength = 0.001 * (double) ToDouble(GetPlateFyp(GetResultEndPlate(result)));
        firstFactor = (double) ToDouble(GetFtRd(result));
        innerRadius = 0.5 * (double) ToDouble(GetProfileHb1(GetProfile1(result)));
        outerRadius = 0.5 * (double) ToDouble(GetProfileHb1(GetProfile1(result))) + (double) (ResultDouble) GetResultE1(result);
        count = GetAnchBoltNum(result);
        spacing = (double) ToDouble(GetBoltD(GetResultBolts(result)));
      }
      // Ym0 is read even when the guard skipped the other inputs.
      double secondFactor = (double) ToDouble(GetYm0(result));
      double reduction = 1d + 1d / Log(outerRadius / innerRadius);
      // The reduction is applied only while the radius ratio exceeds the share of the outer
      // circumference taken up by count × spacing. With inner 50, outer 80, count 4 and spacing
      // 20, that share is 80 / 502.65 ≈ 0.159. The ratio of 1.6 is larger, so the reduction is
      // multiplied by 1 − 0.159 ≈ 0.841.
      if (outerRadius / innerRadius > count * spacing / (6.283185307179586 * outerRadius))
      {
        reduction *= 1d - count * spacing / (6.283185307179586 * outerRadius);
      }
      limit = 0.35 * Math.Sqrt(count * firstFactor * secondFactor / (scaledLength * reduction));
      // The comparison uses the unrounded limit. Rounding afterwards changes only the reported
      // value, so a thickness equal to the rounded limit can still count as exceeded. Math.Round
      // here rounds midpoints to even.
      bool exceeded = actualValue > limit;
      limit = Math.Round(limit, 2);
      return exceeded;
    }

    /// <summary>
    /// Overwrites the TStub fields of the passed CheckState in place. The value argument becomes
    /// the column diameter, and everything later is derived from the converted fields rather than
    /// from the raw inputs.
    /// </summary>
    private void ComputeGeometry(CheckState data, double value)
    {
      // When this guard returns true, TStub keeps whatever values it held before.
      if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(592))
      {
        return;
      }
      // Lengths are converted from millimetres before any geometry is derived, so every later
      // length shares one unit.
      data.TStub.Height = MilliToValue(data.PlateDiameter);
      data.TStub.ColumnDiameter = MilliToValue(value);
      data.TStub.Throat = MilliToValue(data.WeldThroat);
      data.TStub.EdgeDistance = MilliToValue(data.E1);
      data.TStub.Thickness = MilliToValue(data.PlateThickness);
      // Plate strength goes from mega units to the base value and then to kilo units. The same
      // chain must be kept wherever Fy is compared with other strengths.
      data.TStub.Fy = ValueToKilo(MegaToValue(data.PlateFy));
      data.TStub.Ym0 = data.Ym0;
      data.TStub.BoltCount = data.BoltCount;
      // This is the circumference at radius (first diameter / 2 − EdgeDistance) divided by twice BoltCount.
      // For example, 200 / 2 − 30 = 70 and BoltCount = 4 give 2π·70 / 8 ≈ 54.98.
      data.TStub.HalfPitch = 6.283185307179586 * (data.TStub.Height / 2d - data.TStub.EdgeDistance) / (2d * data.TStub.BoltCount);
      data.TStub.M2 = data.TStub.HalfPitch;
      // For Height 200, ColumnDiameter 100, EdgeDistance 30 and Throat 6, the first argument is
      // 100/2 − 30 − 3 = 17, set against M2 ≈ 54.98. EffM then takes the smaller of M2 and EffMx.
      data.TStub.EffMx = Min((data.TStub.Height - data.TStub.ColumnDiameter) / 2d - data.TStub.EdgeDistance - data.TStub.Throat / 2d, data.TStub.M2);
      data.TStub.EffM = Math.Min(data.TStub.M2, data.TStub.EffMx);
      // The non-circular effective length scales EffM by a coefficient from GetCoefficientA, which
      // depends on EffM, EdgeDistance and M2.
      data.TStub.LEffNc = data.TStub.EffM * GetCoefficientA(data.TStub.EffM, data.TStub.EdgeDistance, data.TStub.M2);
      // With EffM 17 and EdgeDistance 30, the two candidates are 2π·17 ≈ 106.8 and π·17 + 60 ≈
      // 113.4.
      data.TStub.LEffCp = Min(6.283185307179586 * data.TStub.EffM, 3.141592653589793 * data.TStub.EffM + 2d * data.TStub.EdgeDistance);
      data.TStub.LEff1 = Min(data.TStub.LEffCp, data.TStub.LEffNc);
      // Divides by Ym0, which is copied straight from input at 52. In double arithmetic a zero
      // there gives infinity or NaN rather than an exception.
      data.TStub.Mpl1Rd = 0.25 * data.TStub.LEff1 * Pow(data.TStub.Thickness, 2d) * data.TStub.Fy / data.TStub.Ym0;
      // Tension resistance is BoltCount × 2 × Mpl1Rd / EffM, so it depends on every earlier TStub
      // step having run first.
      data.TStub.TensionResistance = data.TStub.BoltCount * 2d * data.TStub.Mpl1Rd / data.TStub.EffM;
    }

    public CTubeEndplateCalc()
    {
      InitializeRuntime();
    }

    /// <summary>
    /// Caps value at 1.25 times factor.
    /// </summary>
    private static double ScaledBound(double factor, double value)
    {
      return Min(value, 1.25 * factor);
    }

    /// <summary>
    /// Halves the gap between total and value converted to millimetres. For example, total 200 and
    /// a value converting to 100 mm give 50.
    /// </summary>
    private static double HalfDifferenceMilli(double total, double value)
    {
      return (total - ValueToMilli(value)) / 2d;
    }

    /// <summary>
    /// The denominator comes first in the parameter list. A zero denominator yields infinity or
    /// NaN, not an exception.
    /// </summary>
    private static double Ratio(double denominator, double numerator)
    {
      return numerator / denominator;
    }

    internal static void SetCTubeEndplateRatio(object issue, double value)
    {
      ((IssueData) issue).CTubeEndplateRatio = value;
    }

    /// <summary>
    /// Accessors from here on cast their object argument to one concrete type. An argument of
    /// another type throws InvalidCastException before any member is read.
    /// </summary>
    internal static object GetCodeParameters(object element)
    {
      return ((ElementData) element).CodeParameters;
    }

    internal static double GetPartialSafetyCoeffM0(object parameters)
    {
      return ((CodeParametersData) parameters).PartialSafetyCoeffM0;
    }

    internal static double GetPartialSafetyCoeffM1(object parameters)
    {
      return ((CodeParametersData) parameters).PartialSafetyCoeffM1;
    }

    internal static double GetPartialSafetyCoeffM2(object parameters)
    {
      return ((CodeParametersData) parameters).PartialSafetyCoeffM2;
    }

    internal static double GetPartialSafetyCoeffM3(object parameters)
    {
      return ((CodeParametersData) parameters).PartialSafetyCoeffM3;
    }

    internal static object GetColumnLowSection(object endplate)
    {
      return ((CTubeEndplateData) endplate).ColumnLowSection;
    }

    internal static object GetColumnUpSection(object endplate)
    {
      return ((CTubeEndplateData) endplate).ColumnUpSection;
    }

    internal static object GetColumnUpMaterial(object endplate)
    {
      return ((CTubeEndplateData) endplate).ColumnUpMaterial;
    }

    /// <summary>
    /// Converts the cell through the cast operators of DataCell.
    /// </summary>
    internal static double CellToDouble(object cell)
    {
      return (double) (BraveRex.Data.DataCell) cell;
    }

    internal static object GetH(object section)
    {
      return ((BraveRex.Data.Section) section).H;
    }

    internal static object GetColumnLowMaterial(object endplate)
    {
      return ((CTubeEndplateData) endplate).ColumnLowMaterial;
    }

    /// <summary>
    /// Passes the section to the material to get the resistance.
    /// </summary>
    internal static double GetResistance(object material, object section)
    {
      return ((BraveRex.Data.Material) material).GetResistance((BraveRex.Data.Section) section);
    }

    internal static double ValueToMega(double value)
    {
      return Units.ValueToMega(value);
    }

    internal static double ValueToMilli(double value)
    {
      return Units.ValueToMilli(value);
    }

    internal static object GetEA(object section)
    {
      return ((BraveRex.Data.Section) section).EA;
    }

    internal static object GetB(object section)
    {
      return ((BraveRex.Data.Section) section).B;
    }

    internal static object GetRA(object section)
    {
      return ((BraveRex.Data.Section) section).RA;
    }

    internal static object GetES(object section)
    {
      return ((BraveRex.Data.Section) section).ES;
    }

    internal static object GetSX(object section)
    {
      return ((BraveRex.Data.Section) section).SX;
    }

    internal static object GetAvy(object section)
    {
      return ((BraveRex.Data.Section) section).Avy;
    }

    internal static double GetPlateHeight(object plate)
    {
      return ((PlateData) plate).Height;
    }

    internal static object GetEndPlate(object endplate)
    {
      return ((CTubeEndplateData) endplate).EndPlate;
    }

    internal static double GetPlateWidth(object plate)
    {
      return ((PlateData) plate).Width;
    }

    internal static double GetPlateThickness(object plate)
    {
      return ((PlateData) plate).Thickness;
    }

    internal static object GetPlateMaterial(object endplate)
    {
      return ((CTubeEndplateData) endplate).PlateMaterial;
    }

    internal static double GetMaximum(object material, double value)
    {
      return ((BraveRex.Data.Material) material).GetMaximum(value);
    }

    internal static double GetE1(object endplate)
    {
      return ((CTubeEndplateData) endplate).E1;
    }

    internal static double GetE2(object endplate)
    {
      return ((CTubeEndplateData) endplate).E2;
    }

    internal static object GetBolts(object endplate)
    {
      return ((CTubeEndplateData) endplate).Bolts;
    }

    internal static object GetBoltDiameter(object bolts)
    {
      return ((BoltData) bolts).BoltDiameter;
    }

    internal static double GetSectionEff(object bolt)
    {
      return ((Bolt) bolt).SectionEff;
    }

    internal static object GetBoltClass(object bolts)
    {
      return ((BoltData) bolts).BoltClass;
    }

    internal static double GetTensRes(object boltClass)
    {
      return ((BoltClass) boltClass).TensRes;
    }

    internal static int GetBoltCount(object endplate)
    {
      return ((CTubeEndplateData) endplate).BoltCount;
    }

    internal static double GetHeadMidDiameter(object bolt, object boltClass)
    {
      return ((Bolt) bolt).GetHeadMidDiameter((BoltClass) boltClass);
    }

    internal static object GetMSY(object section)
    {
      return ((BraveRex.Data.Section) section).MSY;
    }

    internal static double ValueToCubicCenti(double value)
    {
      return Units.ValueToCubicCenti(value);
    }

    internal static double GetDiameter(object bolts)
    {
      return ((BoltData) bolts).Diameter;
    }

    internal static double ValueToSquareMilli(double value)
    {
      return Units.ValueToSquareMilli(value);
    }

    internal static double GetWeldThick(object endplate)
    {
      return ((CTubeEndplateData) endplate).WeldThick;
    }

    internal static double GetWeldThickStiffHor(object endplate)
    {
      return ((CTubeEndplateData) endplate).WeldThickStiffHor;
    }

    internal static double GetWeldThickStiffVer(object endplate)
    {
      return ((CTubeEndplateData) endplate).WeldThickStiffVer;
    }

    internal static double GetBoltMapDiam(object endplate)
    {
      return ((CTubeEndplateData) endplate).BoltMapDiam;
    }

    internal static double GetBoltArcLength(object endplate)
    {
      return ((CTubeEndplateData) endplate).BoltArcLength;
    }

    internal static object GetCTubeEndPlateCases(object issue)
    {
      return ((IssueData) issue).CTubeEndPlateCases;
    }

    /// <summary>
    /// Expects the collection type itself, not any other enumerable of forces.
    /// </summary>
    internal static int GetForcesCount(object forces)
    {
      return ((Collection<CTubeEndplateForces>) forces).Count;
    }

    internal static object GetCTubeEndplateForces(object issue)
    {
      return ((IssueData) issue).CTubeEndplateForces;
    }

    internal static object GetForceName(object force)
    {
      return ((ForceData) force).Name;
    }

    internal static double GetNBarForce(object forces)
    {
      return ((ForcesData) forces).NBarForce;
    }

    internal static object GetForces(object endplateForces)
    {
      return ((CTubeEndplateForces) endplateForces).Forces;
    }

    internal static double GetMoment(object forces)
    {
      return ((ForcesData) forces).Moment;
    }

    internal static double GetVBarForce(object forces)
    {
      return ((ForcesData) forces).VBarForce;
    }

    /// <summary>
    /// The name must be a string or null, or the cast throws.
    /// </summary>
    internal static void SetForceName(object result, object name)
    {
      ((CTubeEndplateResultData) result).ForceName = (string) name;
    }

    /// <summary>
    /// Expects a boxed ResultDouble, such as the one ToResultDouble returns. A boxed double would
    /// fail this cast.
    /// </summary>
    internal static void SetN(object result, object value)
    {
      ((CTubeEndplateResultData) result).N = (ResultDouble) value;
    }

    internal static double ValueToKilo(double value)
    {
      return Units.ValueToKilo(value);
    }

    /// <summary>
    /// Boxes the converted ResultDouble so SetN, SetM and SetV can cast it back.
    /// </summary>
    internal static object ToResultDouble(double value)
    {
      return (ResultDouble) value;
    }

    internal static void SetM(object result, object value)
    {
      ((CTubeEndplateResultData) result).M = (ResultDouble) value;
    }

    internal static void SetV(object result, object value)
    {
      ((CTubeEndplateResultData) result).V = (ResultDouble) value;
    }

    internal static bool GetIsWebStiffenersPresent(object endplate)
    {
      return ((CTubeEndplateData) endplate).IsWebStiffenersPresent;
    }

    internal static object GetWebStiffeners(object endplate)
    {
      return ((CTubeEndplateData) endplate).WebStiffeners;
    }

    internal static double GetStiffenerEs(object stiffener)
    {
      return ((StiffenerCutData) stiffener).Es;
    }

    internal static double GetStiffenerThickness(object stiffener)
    {
      return ((StiffenerData) stiffener).Thickness;
    }
  }
}
