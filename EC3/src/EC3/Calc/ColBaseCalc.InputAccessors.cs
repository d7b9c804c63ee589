/*
 * Provides geometry helpers and untyped data accessors for the ColBaseCalc column base
 * calculation. Private instance helpers turn a CheckState's plate, column and bolt dimensions into
 * distances, cap a value by thickness and a maximum, and count bolts on either side of a limit
 * line. Three static helpers build quotients from three factors and a divisor. Most remaining
 * internal static members cast an object argument to a concrete data type and return one member,
 * or forward to Units or Math, so callers can pass issue, parent data, forces, sections, materials
 * and bolts around as object. None of the members shown here reads or writes fields of the class.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using EC3;
using EC3.Data;
using BraveRex.Data;
using BraveRex.Converters;

namespace EC3.Calc
{
    public partial class ColBaseCalc : BaseCalc
    {
        /// <summary>
        /// Returns the smallest of value, 3.3 × thickness and maximum, applying the thickness cap
        /// first. For example, thickness 10, value 40 and maximum 30 gives 33 after the first cap
        /// and then 30. With value 20, neither cap applies and 20 is returned unchanged.
        /// </summary>
        private double LimitValue(double maximum, double value, double thickness)
        {
            if (value > 3.3 * thickness)
                value = 3.3 * thickness;

            if (value > maximum)
                value = maximum;

            return value;
        }

        /// <summary>
        /// Treats the horizontal and vertical offsets as the two legs of a right triangle and
        /// returns the length of its hypotenuse. The legs are the same values that
        /// GetHorizontalDistance and GetVerticalDistance compute. Example: plate 400 × 300, ColumnH
        /// 200, ColumnB 150, BoltDistUpper 40 and BoltDistSide 35 give legs 60 and 40, so the
        /// result is √5200 ≈ 72.1. Squaring discards the sign of a negative leg.
        /// </summary>
        private double GetDiagonalDistance(
            EC3.Calc.ColBaseCalc.CheckState geometry)
        {
            double num1 = (geometry.PlateHeight - geometry.ColumnH) / 2.0 -
                         geometry.BoltDistUpper;
            double num2 = (geometry.PlateWidth - geometry.ColumnB) / 2.0 -
                         geometry.BoltDistSide;
            return Math.Sqrt(Math.Pow(num1, 2.0) + Math.Pow(num2, 2.0));
        }

        /// <summary>
        /// Uses the same formula as GetVerticalDistance, but subtracts ColumnEA from the plate
        /// width instead of ColumnB. The plate overhang on one side is (width − ColumnEA) / 2, and
        /// BoltDistSide is then taken off it.
        /// </summary>
        private double GetVerticalEdgeDistance(
            EC3.Calc.ColBaseCalc.CheckState geometry)
        {
            return (geometry.PlateWidth - geometry.ColumnEA) / 2.0 -
                   geometry.BoltDistSide;
        }

        /// <summary>
        /// Half of the plate height left beyond ColumnH, minus BoltDistUpper. The result is
        /// negative when the bolt distance exceeds that overhang.
        /// </summary>
        private double GetHorizontalDistance(
            EC3.Calc.ColBaseCalc.CheckState geometry)
        {
            return (geometry.PlateHeight - geometry.ColumnH) / 2.0 -
                   geometry.BoltDistUpper;
        }

        /// <summary>
        /// Half of the plate width left beyond ColumnB, minus BoltDistSide. The result is negative
        /// when the bolt distance exceeds that overhang.
        /// </summary>
        private double GetVerticalDistance(
            EC3.Calc.ColBaseCalc.CheckState geometry)
        {
            return (geometry.PlateWidth - geometry.ColumnB) / 2.0 -
                   geometry.BoltDistSide;
        }

        /// <summary>
        /// Counts the bolts that lie before limit, starting from position and stepping through
        /// ColumnSpacings. For an odd side it returns the complement, AnchBoltNum minus that count.
        /// Because position is passed by value, the caller's variable is not changed.
        /// </summary>
        private int CountBoltsBeyond(
            double limit,
            double position,
            int side,
            EC3.Calc.ColBaseCalc.CheckState geometry)
        {
            int count = 0;
            // When limit does not exceed position, count stays 0. An even side then returns 0, and
            // an odd side returns AnchBoltNum.
            if (limit > position)
            {
                // The first line of bolts adds BoltColumns, cast to int. Each later spacing that
                // still stays under limit adds 2 bolts, not a full line.
                count += (int) geometry.BoltColumns;
                // The loop stops as soon as position reaches limit or the spacings run out.
                // Example: limit 100, position 20, BoltColumns 2 and spacings [50, 50] give count
                // 2. After the first spacing, position is 70 and count becomes 4. After the
                // second, position is 120 and nothing is added. Side 0 returns 4; side 1 with
                // AnchBoltNum 10 returns 6.
                for (int index = 0;
                     limit > position && index < geometry.ColumnSpacings.Count;
                     index++)
                {
                    position += geometry.ColumnSpacings[index];
                    if (limit > position)
                        count += 2;
                }
            }

            if (side % 2 != 0)
                return geometry.AnchBoltNum - count;

            return count;
        }

        public ColBaseCalc()
        {
        }

        /// <summary>
        /// Returns 1.4 · first · second · third / divisor. Example: factors 1, 2, 3 and divisor
        /// 1.25 give 1.4 · 6 / 1.25 = 6.72. A zero divisor gives infinity or NaN under double
        /// arithmetic rather than an exception.
        /// </summary>
        private static double ComputeFactoredResistance(
            double first,
            double second,
            double third,
            double divisor)
        {
            return 1.4 * first * second * third / divisor;
        }

        /// <summary>
        /// Returns the product of the three factors divided by twice the divisor. Example: factors
        /// 1, 2, 3 and divisor 1.25 give 6 / 2.5 = 2.4.
        /// </summary>
        private static double ComputeHalfResistance(
            double first,
            double second,
            double third,
            double divisor)
        {
            return first * second * third / (2.0 * divisor);
        }

        /// <summary>
        /// Returns the product of the three factors divided by √3 times the divisor. Example:
        /// factors 1, 2, 3 and divisor 1.25 give 6 / 2.165 ≈ 2.77.
        /// </summary>
        private static double ComputeShearResistance(
            double first,
            double second,
            double third,
            double divisor)
        {
            return first * second * third / (Math.Sqrt(3.0) * divisor);
        }

        /// <summary>
        /// The only writer among these accessors: it stores the ratio on the IssueData passed in.
        /// Like every cast accessor here, passing an object of another type throws
        /// InvalidCastException, and passing null fails when the member is accessed.
        /// </summary>
        internal static void SetColBaseRatio(object issue, double value)
        {
            ((IssueData) issue).ColBaseRatio = value;
        }

        internal static object GetCodeParameters(object element)
        {
            return ((ElementData) element).CodeParameters;
        }

        /// <summary>
        /// Returns the section as object. Callers cast it back or pass it to the Section accessors
        /// further down, such as GetSectionH and GetSectionB.
        /// </summary>
        internal static object GetColumnSection(
            object data)
        {
            return ((ColBaseParentData) data).ColumnSection;
        }

        internal static object GetEndPlate(object data)
        {
            return ((ColBaseParentData) data).EndPlate;
        }

        internal static double GetPlateWidth(object plate)
        {
            return ((PlateData) plate).Width;
        }

        internal static double GetPlateHeight(object plate)
        {
            return ((PlateData) plate).Height;
        }

        internal static double GetPlateThickness(object plate)
        {
            return ((PlateData) plate).Thickness;
        }

        internal static object GetPlateMaterial(object data)
        {
            return ((ColBaseParentData) data).PlateMaterial;
        }

        internal static double GetWeldThickWeb(object data)
        {
            return ((ColBaseParentData) data).WeldThickWeb;
        }

        internal static object GetColBaseForces(object issue)
        {
            return ((IssueData) issue).ColBaseForces;
        }

        /// <summary>
        /// Takes the object returned by GetColBaseForces, not the issue itself. The result feeds
        /// GetMoment, GetNBarForce and the other ForcesData accessors.
        /// </summary>
        internal static object GetForces(
            object forces)
        {
            return ((ColBaseForces) forces).Forces;
        }

        internal static double GetMoment(object forces)
        {
            return ((ForcesData) forces).Moment;
        }

        internal static double GetMomentY(object forces)
        {
            return ((ForcesData) forces).MomentY;
        }

        internal static double GetNBarForce(object forces)
        {
            return ((ForcesData) forces).NBarForce;
        }

        internal static double GetVBarForce(object forces)
        {
            return ((ForcesData) forces).VBarForce;
        }

        internal static double GetVBarForceY(object forces)
        {
            return ((ForcesData) forces).VBarForceY;
        }

        internal static bool GetIsWebStiffenersPresent(
            object data)
        {
            return ((ColBaseParentData) data).IsWebStiffenersPresent;
        }

        /// <summary>
        /// Reads from ColBaseData, unlike the web stiffener accessor, which reads from
        /// ColBaseParentData. An argument of the parent type alone fails this cast. The same
        /// applies to GetFlangeStiffeners, GetTrapezStiffeners and GetWeldThickFlange.
        /// </summary>
        internal static bool GetIsTrapezStiffenersPresent(object data)
        {
            return ((ColBaseData) data).IsTrapezStiffenersPresent;
        }

        internal static object GetWebStiffeners(object data)
        {
            return ((ColBaseParentData) data).WebStiffeners;
        }

        internal static double GetStiffenerThickness(object stiffener)
        {
            return ((StiffenerData) stiffener).Thickness;
        }

        internal static object GetFlangeStiffeners(object data)
        {
            return ((ColBaseData) data).FlangeStiffeners;
        }

        internal static object GetTrapezStiffeners(object data)
        {
            return ((ColBaseData) data).TrapezStiffeners;
        }

        internal static double GetWeldThickStiffHor(object data)
        {
            return ((ColBaseParentData) data).WeldThickStiffHor;
        }

        internal static double GetWeldThickStiffVer(object data)
        {
            return ((ColBaseParentData) data).WeldThickStiffVer;
        }

        internal static double GetStiffenerHeight(object stiffener)
        {
            return ((StiffenerData) stiffener).Height;
        }

        /// <summary>
        /// Despite the plate naming, EndPlate1 and EndPlate2 are read as double values. EndPlate,
        /// by contrast, returns an object accepted by the PlateData accessors.
        /// </summary>
        internal static double GetEndPlate1(object data)
        {
            return ((ColBaseParentData) data).EndPlate1;
        }

        internal static double GetEndPlate2(object data)
        {
            return ((ColBaseParentData) data).EndPlate2;
        }

        internal static object GetAnchorBolts(object data)
        {
            return ((ColBaseParentData) data).AnchorBolts;
        }

        internal static EffectiveAreaOfBoltForShear GetEffectiveAreaOfBoltForShear(object parameters)
        {
            return ((CodeParametersData) parameters).EffectiveAreaOfBoltForShear;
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

        internal static object GetColumnMaterial(object data)
        {
            return ((ColBaseParentData) data).ColumnMaterial;
        }

        internal static bool GetColumnRotated(object data)
        {
            return ((ColBaseParentData) data).ColumnRotated;
        }

        /// <summary>
        /// The section members are returned as object rather than as numbers. Callers that need a
        /// double can use GetCellValue when the value is a DataCell.
        /// </summary>
        internal static object GetSectionH(
            object section)
        {
            return ((Section) section).H;
        }

        internal static object GetSectionB(object section)
        {
            return ((Section) section).B;
        }

        /// <summary>
        /// Casts the argument to DataCell and then applies that type's explicit conversion to
        /// double. An argument of any other type throws InvalidCastException.
        /// </summary>
        internal static double GetCellValue(object cell)
        {
            return (double) (DataCell) cell;
        }

        /// <summary>
        /// Like the other Value/Mega/Centi wrappers below, this forwards to the matching Units
        /// method and adds no scaling of its own.
        /// </summary>
        internal static double ValueToMilli(double value)
        {
            return Units.ValueToMilli(value);
        }

        internal static double GetColumnLength(object data)
        {
            return ((ColBaseParentData) data).ColumnLength;
        }

        internal static object GetSectionRA(object section)
        {
            return ((Section) section).RA;
        }

        internal static object GetSectionES(
            object section)
        {
            return ((Section) section).ES;
        }

        internal static object GetSectionEA(object section)
        {
            return ((Section) section).EA;
        }

        internal static double ValueToCubicMilli(double value)
        {
            return Units.ValueToCubicMilli(value);
        }

        internal static object GetSectionMSZ(object section)
        {
            return ((Section) section).MSZ;
        }

        internal static object GetSectionSX(object section)
        {
            return ((Section) section).SX;
        }

        internal static double ValueToSquareMilli(double value)
        {
            return Units.ValueToSquareMilli(value);
        }

        internal static object GetSectionAvy(object section)
        {
            return ((Section) section).Avy;
        }

        internal static object GetSectionAvz(object section)
        {
            return ((Section) section).Avz;
        }

        /// <summary>
        /// Calls the Material.GetResistance overload that takes a Section. GetThicknessResistance
        /// further down calls the overload that takes a plate thickness.
        /// </summary>
        internal static double GetSectionResistance(
            object material,
            object section)
        {
            return ((Material) material).GetResistance((Section) section);
        }

        internal static ForcesApply GetForcesWebFlange(object forces)
        {
            return ((ForcesData) forces).ForcesWebFlange;
        }

        internal static object GetWedgeSection(object data)
        {
            return ((ColBaseParentData) data).WedgeSection;
        }

        internal static object GetWedgeMaterial(object data)
        {
            return ((ColBaseParentData) data).WedgeMaterial;
        }

        internal static int GetSectionType(object section)
        {
            return ((Section) section).Type;
        }

        internal static double GetWedgeLength(object data)
        {
            return ((ColBaseParentData) data).WedgeLength;
        }

        /// <summary>
        /// Passes the section to the material's GetMaximum and returns the resulting double. Both
        /// arguments are cast, so each must be of its expected type.
        /// </summary>
        internal static double GetSectionMaximum(
            object material,
            object section)
        {
            return ((Material) material).GetMaximum((Section) section);
        }

        internal static bool GetIsWedgePresent(object data)
        {
            return ((ColBaseParentData) data).IsWedgePresent;
        }

        internal static object GetFoundPlate(object data)
        {
            return ((ColBaseParentData) data).FoundPlate;
        }

        internal static double GetBoxThickness(object box)
        {
            return ((BoxData) box).Thickness;
        }

        internal static double GetBoxWidth(object box)
        {
            return ((BoxData) box).Width;
        }

        internal static double GetTg(object data)
        {
            return ((ColBaseParentData) data).Tg;
        }

        internal static double GetCharResistFoot(object data)
        {
            return ((ColBaseParentData) data).CharResistFoot;
        }

        internal static double GetCharResistGrout(object data)
        {
            return ((ColBaseParentData) data).CharResistGrout;
        }

        internal static double GetGamma(object data)
        {
            return ((ColBaseParentData) data).Gamma;
        }

        internal static double GetFrictCoeffGrout(object data)
        {
            return ((ColBaseParentData) data).FrictCoeffGrout;
        }

        /// <summary>
        /// Calls the thickness-based overload of GetResistance, for plates and stiffeners whose
        /// thickness is known as a number rather than as a section.
        /// </summary>
        internal static double GetThicknessResistance(object material, double thickness)
        {
            return ((Material) material).GetResistance(thickness);
        }

        internal static object GetStiffMaterial(
            object data)
        {
            return ((ColBaseParentData) data).StiffMaterial;
        }

        internal static double GetCutH1(object cut)
        {
            return ((StiffenerCutData) cut).H1;
        }

        internal static double GetCutEs(object cut)
        {
            return ((StiffenerCutData) cut).Es;
        }

        /// <summary>
        /// Math.Max returns NaN if either argument is NaN, so a NaN input propagates instead of
        /// being ignored.
        /// </summary>
        internal static double Max(
            double first,
            double second)
        {
            return Math.Max(first, second);
        }

        internal static bool GetStiffenerIsPresent(object stiffener)
        {
            return ((StiffenerData) stiffener).IsPresent;
        }

        internal static object GetSectionMSY(object section)
        {
            return ((Section) section).MSY;
        }

        /// <summary>
        /// Diameter is read as a double. GetBoltDiameter, in contrast, returns the BoltDiameter
        /// member as object, which GetBoltSectionEff and GetBoltHoleDiameter then cast to Bolt.
        /// </summary>
        internal static double GetBoltDataDiameter(object bolts)
        {
            return ((BoltData) bolts).Diameter;
        }

        internal static object GetBoltDiameter(object bolts)
        {
            return ((BoltData) bolts).BoltDiameter;
        }

        internal static double GetBoltSectionEff(object bolt)
        {
            return ((Bolt) bolt).SectionEff;
        }

        internal static double GetBoltHoleDiameter(object bolt)
        {
            return ((Bolt) bolt).HoleDiameter;
        }

        internal static int GetBoltColumnCount(object bolts)
        {
            return ((BoltData) bolts).ColumnCount;
        }

        internal static int GetBoltRowsCount(object bolts)
        {
            return ((BoltData) bolts).RowsCount;
        }

        internal static double GetBoltDistanceUpper(object bolts)
        {
            return ((BoltData) bolts).DistanceUpper;
        }

        /// <summary>
        /// Math.Round defaults to rounding half to even, so Round(2.5, 0) gives 2 and Round(3.5, 0)
        /// gives 4. A digits value outside 0 to 15 throws ArgumentOutOfRangeException.
        /// </summary>
        internal static double Round(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        internal static object GetBoltClass(object bolts)
        {
            return ((BoltData) bolts).BoltClass;
        }

        /// <summary>
        /// Takes the object returned by GetBoltClass, not the BoltData. The same holds for
        /// GetBoltPlastLim.
        /// </summary>
        internal static double GetBoltTensRes(object boltClass)
        {
            return ((BoltClass) boltClass).TensRes;
        }

        internal static double MegaToValue(double value)
        {
            return Units.MegaToValue(value);
        }

        internal static double GetBoltPlastLim(object boltClass)
        {
            return ((BoltClass) boltClass).PlastLim;
        }

        internal static double GetReductCoeffBeta(object data)
        {
            return ((ColBaseParentData) data).ReductCoeffBeta;
        }

        internal static double GetHeightEffective(object anchorBolts)
        {
            return ((AnchorBoltData) anchorBolts).HeightEffective;
        }

        /// <summary>
        /// Only a List&lt;double&gt; is accepted. Another list element type or collection type
        /// throws InvalidCastException rather than returning a count.
        /// </summary>
        internal static int GetListCount(object list)
        {
            return ((List<double>) list).Count;
        }

        internal static double GetWeldThickFlange(object data)
        {
            return ((ColBaseData) data).WeldThickFlange;
        }

        internal static double GetWeldThickWedge(object data)
        {
            return ((ColBaseParentData) data).WeldThickWedge;
        }

        internal static object GetColBaseCases(
            object issue)
        {
            return ((IssueData) issue).ColBaseCases;
        }

        /// <summary>
        /// Expects a Collection&lt;ColBaseForces&gt;, as an object from GetColBaseCases is expected
        /// to be. A plain List fails the cast.
        /// </summary>
        internal static int GetCaseCount(object cases)
        {
            return ((Collection<ColBaseForces>) cases).Count;
        }

        internal static object GetForceName(object force)
        {
            return ((ForceData) force).Name;
        }

        internal static double CubicCentiToValue(double value)
        {
            return Units.CubicCentiToValue(value);
        }

        internal static double ValueToKilo(double value)
        {
            return Units.ValueToKilo(value);
        }

        /// <summary>
        /// Returns the magnitude of the value. The sign of forces or moments is lost, so it should
        /// be read beforehand if it matters.
        /// </summary>
        internal static double Abs(double value)
        {
            return Math.Abs(value);
        }
    }
}
