/*
 * Each accessor takes an untyped object, casts it to the one data type it expects (PlateData,
 * Section, ColBaseParentData, RTubeBaseData, ForcesData, BoltData, CodeParametersData and others)
 * and returns a single member of it. A few instead wrap a Units converter or a System.Math call.
 * None of them keeps state, so they can be called in any order. An object of the wrong type throws
 * InvalidCastException at the cast. The Section accessors return their member as object, so the
 * caller converts it to a number itself.
 */
using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    // The accessors that RTubeBaseCalc's pieces call under the obfuscator's names and that stand
    // under no other name in the class: each reads one member of the project's data (or converts
    // a unit) as CTubeBaseCalc's named accessors do.
    public partial class RTubeBaseCalc
    {
        internal static double GetPlateHeight(object plate) { return ((PlateData)plate).Height; }
        internal static object GetSectionB(object section) { return ((Section)section).B; }
        internal static object GetSectionH(object section) { return ((Section)section).H; }
        /// <summary>
        /// The object must be a DataCell, since the first cast requires that type. The DataCell's
        /// own conversion to double then gives the number, so a boxed double passed here throws
        /// instead of being read.
        /// </summary>
        internal static double CellToDouble(object cell) { return (double)(DataCell)cell; }
        /// <summary>
        /// This returns only the stiffener object; whether the web stiffeners exist is read
        /// separately through GetIsWebStiffenersPresent.
        /// </summary>
        internal static object GetWebStiffeners(object colBase) { return ((ColBaseParentData)colBase).WebStiffeners; }
        internal static double GetStiffenerThickness(object stiffener) { return ((StiffenerData)stiffener).Thickness; }
        /// <summary>
        /// This casts to StiffenerCutData, unlike GetStiffenerThickness and GetStiffenerHeight,
        /// which cast to StiffenerData, so these accessors take different objects unless one type
        /// derives from the other.
        /// </summary>
        internal static double GetStiffenerCutEs(object stiffener) { return ((StiffenerCutData)stiffener).Es; }
        internal static double GetPlateWidth(object plate) { return ((PlateData)plate).Width; }
        /// <summary>
        /// The element-level accessors take ElementData, while most of the others take the column
        /// base object (ColBaseParentData) that the element's data leads to.
        /// </summary>
        internal static object GetRTubeBaseData(object element) { return ((ElementData)element).RTubeBaseData; }
        internal static object GetCodeParameters(object element) { return ((ElementData)element).CodeParameters; }
        internal static object GetColumnSection(object colBase) { return ((ColBaseParentData)colBase).ColumnSection; }
        internal static object GetColumnMaterial(object colBase) { return ((ColBaseParentData)colBase).ColumnMaterial; }
        internal static double GetPlateThickness(object plate) { return ((PlateData)plate).Thickness; }
        internal static object GetPlateMaterial(object colBase) { return ((ColBaseParentData)colBase).PlateMaterial; }
        internal static double GetWeldThickWeb(object colBase) { return ((ColBaseParentData)colBase).WeldThickWeb; }
        /// <summary>
        /// The forces are read in three steps: the issue gives its RTubeBaseForces, GetForces takes
        /// that to its ForcesData, and the accessors below read the moments and forces from that
        /// last object.
        /// </summary>
        internal static object GetRTubeBaseForces(object issue) { return ((IssueData)issue).RTubeBaseForces; }
        internal static object GetForces(object forces) { return ((RTubeBaseForces)forces).Forces; }
        internal static double GetMoment(object forces) { return ((ForcesData)forces).Moment; }
        internal static double GetMomentY(object forces) { return ((ForcesData)forces).MomentY; }
        internal static double GetNBarForce(object forces) { return ((ForcesData)forces).NBarForce; }
        internal static double GetVBarForceY(object forces) { return ((ForcesData)forces).VBarForceY; }
        internal static bool GetIsWebStiffenersPresent(object colBase) { return ((ColBaseParentData)colBase).IsWebStiffenersPresent; }
        /// <summary>
        /// The trapezoidal stiffeners' flag and data are read from RTubeBaseData, the object
        /// GetRTubeBaseData returns, not from the column base that holds the web stiffeners.
        /// </summary>
        internal static bool GetIsTrapezStiffenersPresent(object tubeBase) { return ((RTubeBaseData)tubeBase).IsTrapezStiffenersPresent; }
        internal static object GetTrapezStiffeners(object tubeBase) { return ((RTubeBaseData)tubeBase).TrapezStiffeners; }
        internal static double GetWeldThickStiffHor(object colBase) { return ((ColBaseParentData)colBase).WeldThickStiffHor; }
        internal static double GetWeldThickStiffVer(object colBase) { return ((ColBaseParentData)colBase).WeldThickStiffVer; }
        internal static double GetStiffenerHeight(object stiffener) { return ((StiffenerData)stiffener).Height; }
        internal static double GetEndPlate1(object colBase) { return ((ColBaseParentData)colBase).EndPlate1; }
        internal static double GetEndPlate2(object colBase) { return ((ColBaseParentData)colBase).EndPlate2; }
        internal static object GetAnchorBolts(object colBase) { return ((ColBaseParentData)colBase).AnchorBolts; }
        /// <summary>
        /// The code parameters' typed value is returned as it stands, with no boxing, unlike the
        /// Section members.
        /// </summary>
        internal static EffectiveAreaOfBoltForShear GetEffectiveAreaOfBoltForShear(object code) { return ((CodeParametersData)code).EffectiveAreaOfBoltForShear; }
        internal static double GetPartialSafetyCoeffM0(object code) { return ((CodeParametersData)code).PartialSafetyCoeffM0; }
        internal static double GetPartialSafetyCoeffM1(object code) { return ((CodeParametersData)code).PartialSafetyCoeffM1; }
        internal static double GetPartialSafetyCoeffM2(object code) { return ((CodeParametersData)code).PartialSafetyCoeffM2; }
        internal static double GetPartialSafetyCoeffM3(object code) { return ((CodeParametersData)code).PartialSafetyCoeffM3; }
        internal static bool GetColumnRotated(object colBase) { return ((ColBaseParentData)colBase).ColumnRotated; }
        internal static double GetColumnLength(object colBase) { return ((ColBaseParentData)colBase).ColumnLength; }
        internal static object GetSectionRA(object section) { return ((Section)section).RA; }
        internal static object GetSectionES(object section) { return ((Section)section).ES; }
        internal static object GetSectionEA(object section) { return ((Section)section).EA; }
        internal static object GetSectionMSY(object section) { return ((Section)section).MSY; }
        internal static object GetSectionSX(object section) { return ((Section)section).SX; }
        internal static object GetSectionAvy(object section) { return ((Section)section).Avy; }
        internal static object GetSectionAvz(object section) { return ((Section)section).Avz; }
        internal static object GetWedgeMaterial(object colBase) { return ((ColBaseParentData)colBase).WedgeMaterial; }
        /// <summary>
        /// The section's type is returned as a plain int, so callers compare it against numbers
        /// rather than an enum.
        /// </summary>
        internal static int GetSectionType(object section) { return ((Section)section).Type; }
        internal static double GetWedgeLength(object colBase) { return ((ColBaseParentData)colBase).WedgeLength; }
        internal static object GetWedgeSection(object colBase) { return ((ColBaseParentData)colBase).WedgeSection; }
        internal static object GetFoundPlate(object colBase) { return ((ColBaseParentData)colBase).FoundPlate; }
        internal static double GetBoxThickness(object box) { return ((BoxData)box).Thickness; }
        internal static double GetBoxWidth(object box) { return ((BoxData)box).Width; }
        internal static double GetBoxHeight(object box) { return ((BoxData)box).Height; }
        internal static double GetTg(object colBase) { return ((ColBaseParentData)colBase).Tg; }
        internal static double GetCharResistFoot(object colBase) { return ((ColBaseParentData)colBase).CharResistFoot; }
        internal static double GetCharResistGrout(object colBase) { return ((ColBaseParentData)colBase).CharResistGrout; }
        internal static double GetGamma(object colBase) { return ((ColBaseParentData)colBase).Gamma; }
        internal static double GetFrictCoeffGrout(object colBase) { return ((ColBaseParentData)colBase).FrictCoeffGrout; }
        internal static double GetStiffenerCutL1(object stiffener) { return ((StiffenerCutData)stiffener).L1; }
        internal static object GetStiffMaterial(object colBase) { return ((ColBaseParentData)colBase).StiffMaterial; }
        internal static bool GetStiffenerIsPresent(object stiffener) { return ((StiffenerData)stiffener).IsPresent; }
        internal static object GetSectionMSZ(object section) { return ((Section)section).MSZ; }
        internal static double GetBoltDataDiameter(object bolts) { return ((BoltData)bolts).Diameter; }
        internal static double GetBoltSectionEff(object bolt) { return ((Data.Bolt)bolt).SectionEff; }
        internal static double GetBoltHoleDiameter(object bolt) { return ((Data.Bolt)bolt).HoleDiameter; }
        internal static int GetBoltRowsCount(object bolts) { return ((BoltData)bolts).RowsCount; }
        internal static int GetBoltColumnCount(object bolts) { return ((BoltData)bolts).ColumnCount; }
        internal static double GetBoltDistanceUpper(object bolts) { return ((BoltData)bolts).DistanceUpper; }
        internal static double GetBoltDistanceSide(object bolts) { return ((BoltData)bolts).DistanceSide; }
        /// <summary>
        /// This returns BoltData's BoltClass member, which EndPlateJoint.Bolts reads through its
        /// Selected item; GetBoltTensRes and GetBoltPlastLim cast to BoltClass, so they expect that
        /// selected item.
        /// </summary>
        internal static object GetBoltClass(object bolts) { return ((BoltData)bolts).BoltClass; }
        /// <summary>
        /// TensRes and PlastLim feed choices such as EndPlateJoint's αv. A class 8.8 bolt (800,
        /// 640) fails 640 &lt; 560 but matches TensRes == 800 and gets 0.6; a 10.9 bolt (1000, 900)
        /// matches neither and gets 0.5.
        /// </summary>
        internal static double GetBoltTensRes(object boltClass) { return ((BoltClass)boltClass).TensRes; }
        internal static double GetBoltPlastLim(object boltClass) { return ((BoltClass)boltClass).PlastLim; }
        internal static double GetReductCoeffBeta(object colBase) { return ((ColBaseParentData)colBase).ReductCoeffBeta; }
        internal static double GetAnchorHeightEffective(object anchors) { return ((AnchorBoltData)anchors).HeightEffective; }
        /// <summary>
        /// These four pass the value straight to the matching BraveRex.Converters.Units method, so
        /// their scale factors are the converter's.
        /// </summary>
        internal static double ValueToMilli(double value) { return BraveRex.Converters.Units.ValueToMilli(value); }
        internal static double ValueToCubicMilli(double value) { return BraveRex.Converters.Units.ValueToCubicMilli(value); }
        internal static double ValueToSquareMilli(double value) { return BraveRex.Converters.Units.ValueToSquareMilli(value); }
        internal static double MegaToValue(double value) { return BraveRex.Converters.Units.MegaToValue(value); }
        /// <summary>
        /// Math.Max returns NaN when either argument is NaN. In CheckCompression, an unset grout or
        /// foundation strength would therefore make fcd NaN instead of being ignored.
        /// </summary>
        internal static double Max(double first, double second) { return System.Math.Max(first, second); }
        /// <summary>
        /// This has the same body as GetSectionResistance below; both read the material's strength
        /// for a section.
        /// </summary>
        internal static double GetMaterialResistance(object material, object section) { return ((Material)material).GetResistance((Section)section); }
        /// <summary>
        /// This calls the material's GetMaximum for a thickness, a different call from
        /// GetThicknessResistance's GetResistance, so the two can give different values for the
        /// same plate.
        /// </summary>
        internal static double GetMaterialMaximum(object material, double thickness) { return ((Material)material).GetMaximum(thickness); }

        /// <summary>
        /// This returns the column base's end plate as object; the plate accessors above then cast
        /// it to PlateData.
        /// </summary>
        internal static object GetEndPlate(object colBase) { return ((ColBaseParentData)colBase).EndPlate; }
        internal static double GetSectionResistance(object material, object section) { return ((Material)material).GetResistance((Section)section); }
        internal static double GetThicknessResistance(object material, double thickness) { return ((Material)material).GetResistance(thickness); }
        /// <summary>
        /// Math.Pow gives NaN for a negative base with a fractional power, so a caller raising a
        /// negative ratio to a fractional power gets NaN.
        /// </summary>
        internal static double Pow(double value, double power) { return System.Math.Pow(value, power); }
        /// <summary>
        /// Math.Round here uses banker's rounding (to even) by default: Round(2.5, 0) gives 2 and
        /// Round(0.125, 2) gives 0.12, not 3 and 0.13.
        /// </summary>
        internal static double Round(double value, int digits) { return System.Math.Round(value, digits); }
    }
}
