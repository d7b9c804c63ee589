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
        internal static double cvp(object plate) { return ((PlateData)plate).Height; }
        internal static object cvq(object section) { return ((Section)section).B; }
        internal static object cvr(object section) { return ((Section)section).H; }
        internal static double cvt(object cell) { return (double)(DataCell)cell; }
        internal static object cvu(object colBase) { return ((ColBaseParentData)colBase).WebStiffeners; }
        internal static double cvv(object stiffener) { return ((StiffenerData)stiffener).Thickness; }
        internal static double cvw(object stiffener) { return ((StiffenerCutData)stiffener).Es; }
        internal static double cvx(object plate) { return ((PlateData)plate).Width; }
        internal static object cvy(object element) { return ((ElementData)element).RTubeBaseData; }
        internal static object cvz(object element) { return ((ElementData)element).CodeParameters; }
        internal static object cwa(object colBase) { return ((ColBaseParentData)colBase).ColumnSection; }
        internal static object cwb(object colBase) { return ((ColBaseParentData)colBase).ColumnMaterial; }
        internal static double cwc(object plate) { return ((PlateData)plate).Thickness; }
        internal static object cwd(object colBase) { return ((ColBaseParentData)colBase).PlateMaterial; }
        internal static double cwe(object colBase) { return ((ColBaseParentData)colBase).WeldThickWeb; }
        internal static object cwf(object issue) { return ((IssueData)issue).RTubeBaseForces; }
        internal static object cwg(object forces) { return ((RTubeBaseForces)forces).Forces; }
        internal static double cwh(object forces) { return ((ForcesData)forces).Moment; }
        internal static double cwi(object forces) { return ((ForcesData)forces).MomentY; }
        internal static double cwj(object forces) { return ((ForcesData)forces).NBarForce; }
        internal static double cwk(object forces) { return ((ForcesData)forces).VBarForceY; }
        internal static bool cwl(object colBase) { return ((ColBaseParentData)colBase).IsWebStiffenersPresent; }
        internal static bool cwm(object tubeBase) { return ((RTubeBaseData)tubeBase).IsTrapezStiffenersPresent; }
        internal static object cwn(object tubeBase) { return ((RTubeBaseData)tubeBase).TrapezStiffeners; }
        internal static double cwo(object colBase) { return ((ColBaseParentData)colBase).WeldThickStiffHor; }
        internal static double cwp(object colBase) { return ((ColBaseParentData)colBase).WeldThickStiffVer; }
        internal static double cwq(object stiffener) { return ((StiffenerData)stiffener).Height; }
        internal static double cwr(object colBase) { return ((ColBaseParentData)colBase).EndPlate1; }
        internal static double cws(object colBase) { return ((ColBaseParentData)colBase).EndPlate2; }
        internal static object cwt(object colBase) { return ((ColBaseParentData)colBase).AnchorBolts; }
        internal static EffectiveAreaOfBoltForShear cwu(object code) { return ((CodeParametersData)code).EffectiveAreaOfBoltForShear; }
        internal static double cwv(object code) { return ((CodeParametersData)code).PartialSafetyCoeffM0; }
        internal static double cww(object code) { return ((CodeParametersData)code).PartialSafetyCoeffM1; }
        internal static double cwx(object code) { return ((CodeParametersData)code).PartialSafetyCoeffM2; }
        internal static double cwy(object code) { return ((CodeParametersData)code).PartialSafetyCoeffM3; }
        internal static bool cwz(object colBase) { return ((ColBaseParentData)colBase).ColumnRotated; }
        internal static double cxa(object colBase) { return ((ColBaseParentData)colBase).ColumnLength; }
        internal static object cxb(object section) { return ((Section)section).RA; }
        internal static object cxc(object section) { return ((Section)section).ES; }
        internal static object cxd(object section) { return ((Section)section).EA; }
        internal static object cxe(object section) { return ((Section)section).MSY; }
        internal static object cxf(object section) { return ((Section)section).SX; }
        internal static object cxg(object section) { return ((Section)section).Avy; }
        internal static object cxh(object section) { return ((Section)section).Avz; }
        internal static object cxi(object colBase) { return ((ColBaseParentData)colBase).WedgeMaterial; }
        internal static int cxj(object section) { return ((Section)section).Type; }
        internal static double cxk(object colBase) { return ((ColBaseParentData)colBase).WedgeLength; }
        internal static object cxl(object colBase) { return ((ColBaseParentData)colBase).WedgeSection; }
        internal static object cxm(object colBase) { return ((ColBaseParentData)colBase).FoundPlate; }
        internal static double cxn(object box) { return ((BoxData)box).Thickness; }
        internal static double cxo(object box) { return ((BoxData)box).Width; }
        internal static double cxp(object box) { return ((BoxData)box).Height; }
        internal static double cxq(object colBase) { return ((ColBaseParentData)colBase).Tg; }
        internal static double cxr(object colBase) { return ((ColBaseParentData)colBase).CharResistFoot; }
        internal static double cxs(object colBase) { return ((ColBaseParentData)colBase).CharResistGrout; }
        internal static double cxt(object colBase) { return ((ColBaseParentData)colBase).Gamma; }
        internal static double cxu(object colBase) { return ((ColBaseParentData)colBase).FrictCoeffGrout; }
        internal static double cxv(object stiffener) { return ((StiffenerCutData)stiffener).L1; }
        internal static object cxw(object colBase) { return ((ColBaseParentData)colBase).StiffMaterial; }
        internal static bool cxx(object stiffener) { return ((StiffenerData)stiffener).IsPresent; }
        internal static object cxy(object section) { return ((Section)section).MSZ; }
        internal static double cxz(object bolts) { return ((BoltData)bolts).Diameter; }
        internal static double cya(object bolt) { return ((Data.Bolt)bolt).SectionEff; }
        internal static double cyb(object bolt) { return ((Data.Bolt)bolt).HoleDiameter; }
        internal static int cyc(object bolts) { return ((BoltData)bolts).RowsCount; }
        internal static int cyd(object bolts) { return ((BoltData)bolts).ColumnCount; }
        internal static double cye(object bolts) { return ((BoltData)bolts).DistanceUpper; }
        internal static double cyf(object bolts) { return ((BoltData)bolts).DistanceSide; }
        internal static object cyg(object bolts) { return ((BoltData)bolts).BoltClass; }
        internal static double cyh(object boltClass) { return ((BoltClass)boltClass).TensRes; }
        internal static double cyi(object boltClass) { return ((BoltClass)boltClass).PlastLim; }
        internal static double cyj(object colBase) { return ((ColBaseParentData)colBase).ReductCoeffBeta; }
        internal static double cyk(object anchors) { return ((AnchorBoltData)anchors).HeightEffective; }
        internal static double dbc(double value) { return BraveRex.Converters.Units.ValueToMilli(value); }
        internal static double dbd(double value) { return BraveRex.Converters.Units.ValueToCubicMilli(value); }
        internal static double dbe(double value) { return BraveRex.Converters.Units.ValueToSquareMilli(value); }
        internal static double dbf(double value) { return BraveRex.Converters.Units.MegaToValue(value); }
        internal static double dbx(double first, double second) { return System.Math.Max(first, second); }
        internal static double dbz(object material, object section) { return ((Material)material).GetResistance((Section)section); }
        internal static double djb(object material, double thickness) { return ((Material)material).GetMaximum(thickness); }

        internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object colBase) { return ((ColBaseParentData)colBase).EndPlate; }
        internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object material, object section) { return ((Material)material).GetResistance((Section)section); }
        internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object material, double thickness) { return ((Material)material).GetResistance(thickness); }
        internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(double value, double power) { return System.Math.Pow(value, power); }
        internal static double AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(double value, int digits) { return System.Math.Round(value, digits); }
    }
}
