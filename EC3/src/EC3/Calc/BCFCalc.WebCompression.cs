/*
 * Computes a column web's transverse compression resistance in two variants, plain yielding and
 * with a buckling reduction, plus the effective lengths of a bolt row for circular and
 * non-circular patterns. Both resistance methods follow the same path. They convert section, plate
 * and weld dimensions with ToMilli and strengths with ToMega, build an effective width from them,
 * and scale it by a shear interaction factor and the partial factor. The shared m_data field
 * decides whether the end-plate spread term is added. The length methods pick a formula from the
 * row's Position, and unrecognised positions give 0.
 */
using System;
using System.Linq;
using EC3.Data;
using System.Runtime.CompilerServices;
using BraveRex.Data;
using BraveRex.Converters;

namespace EC3.Calc
{
    public partial class BCFCalc : BaseCalc
    {
        #region Global properties

        /// <summary>
        /// Calculation input shared across the partial class; here it is only read through
        /// GetIsEndPlate to decide whether the plate spread term enters the effective width.
        /// </summary>
        private BCFData m_data;
        
        #endregion

        #region Column web in transverse compression

        [MethodImpl(MethodImplOptions.NoInlining)]	
        private double WebCompressionResistance(StiffenerData sti, Section column, Section beam, Material columnMaterial, Material stiffenerMaterial, PlateData plate, double overhang, double plateWeld, double flangeWeld, bool bStiffened, double stiffenerFactor, double gammaM, double spare1, double spare2)
        {
            double tfc = ToMilli((double)(DataCell)GetSectionES(column));
            double twc = ToMilli(ToDouble(column.EA));
            double rc = ToMilli(ToDouble(column.RA));
            double columnWidth = ToMilli(ToDouble(GetSectionB(column)));
            double tfb = ToMilli(ToDouble(GetSectionES(beam)));
            double aWeld = BraveRex.Converters.Units.ValueToMilli(flangeWeld);
            // When a flange-type stiffener is present, its thickness and the plate weld replace
            // the beam flange thickness and flange weld in the effective width.
            if (sti.IsPresent && GetStiffenerIsFlange(sti))
            {
                tfb = ToMilli(GetStiffenerThickness(sti));
                aWeld = ToMilli(plateWeld);
            }

            double tp = ToMilli(GetPlateThickness(plate));
            // Plate length is the overhang less the stiffener height when a stiffener exists,
            // otherwise the full overhang.
            double plateLength;
            if (GetStiffenerIsPresent(sti))
                plateLength = ToMilli(overhang - GetStiffenerHeight(sti));
            else
                plateLength = ToMilli(overhang);

            double sp = 0.0;
            // The spread term is added only for end plates, capped at twice the plate thickness:
            // tp=20, plateLength=30, aWeld=5 gives min(45, 40) = 40.
            if (GetIsEndPlate(m_data))
                sp = Minimum(tp + plateLength - aWeld, 2.0 * tp);
            // Example with tfb=10, aWeld=5, tfc=12, rc=15 and sp=0: 10 + 14.14 + 135 = 159.14.
            double beff = tfb + 2.0 * SquareRoot(2.0) * aWeld + 5.0 * (tfc + rc) + sp;

            double fyc = ToMega(ToDouble(GetMaterialResistance(columnMaterial)));
            double fys = BraveRex.Converters.Units.ValueToMega(ToDouble(GetMaterialResistance(stiffenerMaterial)));

            double stiffenerPart = 0.0;
            // The stiffener contributes half of stiffenerFactor times columnWidth·twc as an extra
            // area, which is multiplied by the stiffener strength rather than the column strength.
            if (bStiffened)
                stiffenerPart = stiffenerFactor * 1.0 / 2.0 * (columnWidth * twc);

            double kwc = 1.0;
            double avc = ToSquareMilli((double)column.Avy);
            // Interaction factor from the ratio of loaded web area to the Avy shear area: a ratio
            // of 0.5 gives 1/sqrt(1.325) ≈ 0.869. A larger ratio lowers it.
            double omega = 1.0 / SquareRoot(1.0 + 1.3 * System.Math.Pow(beff * twc / avc, 2.0));

            // kwc is fixed at 1, so the result is the web yield resistance plus the stiffener
            // resistance, each divided by gammaM.
            return omega * kwc * beff * twc * fyc / gammaM + stiffenerPart * fys / gammaM;
        }

        /// <summary>
        /// Repeats the yielding calculation but multiplies the web part by a buckling reduction rho
        /// that depends on slenderness.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]	
        private double WebCompressionBucklingResistance(StiffenerData sti, Section column, Section beam, Material columnMaterial, Material stiffenerMaterial, PlateData plate, double overhang, double plateWeld, double flangeWeld, bool bStiffened, double stiffenerFactor, double gammaM, double spare1, double spare2)
        {
            double tfc = ToMilli((double)(DataCell)GetSectionES(column));
            double twc = ToMilli(ToDouble(GetSectionEA(column)));
            double rc = BraveRex.Converters.Units.ValueToMilli(ToDouble(GetSectionRA(column)));
            double hc = ToMilli((double)(DataCell)GetSectionH(column));
            double columnWidth = ToMilli((double)(DataCell)GetSectionB(column));
            double tfb = ToMilli(ToDouble(GetSectionES(beam)));
            double aWeld = BraveRex.Converters.Units.ValueToMilli(flangeWeld);
            if (GetStiffenerIsPresent(sti) && GetStiffenerIsFlange(sti))
            {
                tfb = ToMilli(GetStiffenerThickness(sti));
                aWeld = ToMilli(plateWeld);
            }

            double tp = BraveRex.Converters.Units.ValueToMilli(GetPlateThickness(plate));
            double plateLength;
            if (GetStiffenerIsPresent(sti))
                plateLength = BraveRex.Converters.Units.ValueToMilli(overhang - GetStiffenerHeight(sti));
            else
                plateLength = BraveRex.Converters.Units.ValueToMilli(overhang);

            double sp = 0.0;
            if (GetIsEndPlate(m_data))
                sp = Minimum(tp + plateLength - aWeld, 2.0 * tp);
            double beff = tfb + 2.0 * SquareRoot(2.0) * aWeld + 5.0 * (tfc + rc) + sp;

            // Web depth between root radii. Section type -1 instead subtracts sqrt(2)·rc from the
            // full height.
            double dwc = hc - 2.0 * (tfc + rc);
            if (GetSectionType(column) == -1)
                dwc = hc - SquareRoot(2.0) * rc;

            double fyc = ToMega(ToDouble(GetMaterialResistance(columnMaterial)));
            double fys = ToMega(ToDouble(GetMaterialResistance(stiffenerMaterial)));
            double E = ToMega(ToDouble(GetYoung(columnMaterial)));

            // Slenderness grows with effective width, web depth and yield strength, and falls with
            // Young's modulus and the square of web thickness.
            double lambda = 0.932 * SquareRoot(beff * dwc * fyc / (E * Power(twc, 2.0)));
            double rho = 1.0;
            // Up to 0.72 no reduction applies. Above it, lambda=1.0 gives rho = 0.8/1 = 0.8.
            if (lambda > 0.72)
                rho = (lambda - 0.2) / Power(lambda, 2.0);

            double stiffenerPart = 0.0;
            if (bStiffened)
                stiffenerPart = stiffenerFactor * 1.0 / 2.0 * (columnWidth * twc);

            double kwc = 1.0;
            double avc = ToSquareMilli(ToDouble(GetSectionAvy(column)));
            double omega = 1.0 / SquareRoot(1.0 + 1.3 * Power(beff * twc / avc, 2.0));

            // Only the web term carries rho. The stiffener term is the same as in the non-buckling
            // method.
            return omega * kwc * rho * beff * twc * fyc / gammaM + stiffenerPart * fys / gammaM;
        }
        #endregion

        #region Effective lengths

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double SmallerLength(int index, EffectiveLengthSet data)
        {
            return data.LEffNcG < data.LEffCpG ? data.LEffNcG : data.LEffCpG;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double FirstLength(int index, EffectiveLengthSet data)
        {
            return data.LEffNcG;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double IndividualNonCircularLength(RowGeometry data)
        {
            switch (data.Position)
            {
                case RowPosition.Auto:
                    if (data.IsActive)
                        return Minimum(4.0 * data.EffM + 1.25 * data.EffE, 2.0 * data.EffM + 0.625 * data.EffE + data.E1);
                    return 4.0 * data.EffM + 1.25 * data.EffE;
                case RowPosition.EndRow:
                    return Minimum(4.0 * data.EffM + 1.25 * data.EffE, 2.0 * data.EffM + 0.625 * data.EffE + data.E1);
                case RowPosition.EndRowAdjacentToStiffener:
                case RowPosition.RowAdjacentToStiffener:
                    // Both stiffener-adjacent positions scale EffM by the coefficient from
                    // GetCoefficientA, which also takes EffE and M2.
                    return GetCoefficientA(data.EffM, data.EffE, data.M2) * data.EffM;
                case RowPosition.InnerRow:
                    return 4.0 * data.EffM + 1.25 * data.EffE;
                default:
                    break;
            }
            return 0.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double IndividualCircularLength(RowGeometry data)
        {
            switch (data.Position)
            {
                case RowPosition.Auto:
                    if (data.IsActive)
                        return Minimum(2.0 * System.Math.PI * data.EffM, System.Math.PI * data.EffM + 2.0 * data.E1);
                    return 2.0 * System.Math.PI * data.EffM;
                case RowPosition.EndRowAdjacentToStiffener:
                case RowPosition.EndRow:
                    return Minimum(2.0 * System.Math.PI * data.EffM, System.Math.PI * data.EffM + 2.0 * data.E1);
                case RowPosition.RowAdjacentToStiffener:
                case RowPosition.InnerRow:
                    return 2.0 * System.Math.PI * data.EffM;
                default:
                    break;
            }
            return 0.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GroupNonCircularLength(RowGeometry data)
        {
            switch (data.Position)
            {
                case RowPosition.Auto:
                    if (data.IsActive)
                        return Minimum(2.0 * data.EffM + 0.625 * data.EffE + 0.5 * data.EffP, data.E1 + 0.5 * data.EffP);
                    return data.EffP;
                case RowPosition.EndRow:
                    return System.Math.Min(2.0 * data.EffM + 0.625 * data.EffE + 0.5 * data.EffP, data.E1 + 0.5 * data.EffP);
                case RowPosition.EndRowAdjacentToStiffener:
                    return 0.0;
                case RowPosition.RowAdjacentToStiffener:
                    // Half the pitch plus the stiffener-adjacent individual length, less the
                    // 2·EffM + 0.625·EffE edge term.
                    return 0.5 * data.EffP + GetCoefficientA(data.EffM, data.EffE, data.M2) * data.EffM - (2.0 * data.EffM + 0.625 * data.EffE);
                case RowPosition.InnerRow:
                    return data.EffP;
                default:
                    break;
            }
            return 0.0;
        }
        #endregion
    }
}
