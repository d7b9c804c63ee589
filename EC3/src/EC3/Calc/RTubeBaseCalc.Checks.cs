using System;
using System.Collections;
using System.Collections.Generic;
using BraveRex.Converters;
using EC3.Data;

namespace EC3.Calc
{
    // The checks of the rectangular tube base that Calculate runs for each direction and that no
    // piece of the class holds: the base in compression and in bending, the stiffeners' share of
    // the column section, the bolt rows' distance functions and the shear key's formulas, and
    // the result of a case. They follow CTubeBaseCalc's checks for the rectangular section.
    public partial class RTubeBaseCalc : BaseCalc
    {
        private static Func<double, double, double, double, double> cachedKeyBearingResistance;
        private static Func<double, double, double, double, double> cachedProfileKeyBearingResistance;
        private static Func<double, double, double, double, double> cachedKeyWeldShearResistance;

        /// <summary>The obfuscator's start-up call for a new calculation; it does nothing.</summary>
        private void InitElementData()
        {
            InitializeRuntime();
        }

        /// <summary>
        /// The smallest pitch between the anchor bolts, taken over the pitch list (the closure of
        /// the shear check's k1, EN 1993-1-8 table 3.4).
        /// </summary>
        private sealed class PitchSearch
        {
            public double Pitch;

            public void Update(double pitch)
            {
                Pitch = Math.Min(Pitch, pitch);
            }
        }

        /// <summary>
        /// The dispersed width held between the loaded width (its lower bound) and the foundation's
        /// size (its upper bound).
        /// </summary>
        private static double ClampWidth(double limit, double value, double lower)
        {
            return Math.Min(limit, Math.Max(value, lower));
        }

        /// <summary>
        /// Bearing resistance of the concrete in front of the shear key: its embedded depth times
        /// its width times fck / gammaC (N).
        /// </summary>
        private static double KeyBearingResistance(double depth, double width, double fck, double gammaC)
        {
            return depth * width * fck / gammaC;
        }

        /// <summary>
        /// Bearing resistance of the concrete in front of a profile key: the same bearing over the
        /// profile's width.
        /// </summary>
        private static double ProfileKeyBearingResistance(double depth, double width, double fck, double gammaC)
        {
            return KeyBearingResistance(depth, width, fck, gammaC);
        }

        /// <summary>
        /// Shear resistance of the key's welds: fu · a · L / (√3 · gammaM2) (N).
        /// </summary>
        private static double KeyWeldShearResistance(double fu, double throat, double length, double gammaM2)
        {
            return fu * throat * length / (Math.Sqrt(3d) * gammaM2);
        }

        /// <summary>The distance from the column face to the bolt rows along the major axis (mm).</summary>
        private static double BoltDistanceMajor(CheckState c)
        {
            return (c.PlateHeight - c.ColumnH) / 2d - c.BoltDistUpper;
        }

        /// <summary>The distance from the column face to the bolt rows along the minor axis (mm).</summary>
        private static double BoltDistanceMinor(CheckState c)
        {
            return (c.PlateWidth - c.ColumnB) / 2d - c.BoltDistSide;
        }

        /// <summary>
        /// What the web and trapezoidal stiffeners add to the column's section (m², m³): a pair of
        /// plates of each kind, standing out from the column to the plate edge less their offset.
        /// </summary>
        private SectionIncrease ComputeSectionIncrease(CheckState data)
        {
            SectionIncrease result = default(SectionIncrease);
            double offset = MilliToValue(data.StiffES);
            if (data.IsStiffWeb)
            {
                double length = Math.Max(0d, MilliToValue(data.PlateHeight - data.ColumnH) / 2d - offset);
                double thickness = MilliToValue(data.StiffWebThick);
                result.ShearAreaY = 2d * length * thickness;
                result.ModulusY = 2d * thickness * length * length / 6d;
            }
            if (data.IsStiffT)
            {
                double length = Math.Max(0d, MilliToValue(data.PlateWidth - data.ColumnB) / 2d - offset);
                double thickness = MilliToValue(data.StiffTThick);
                result.ShearAreaZ = 2d * length * thickness;
                result.ModulusZ = 2d * thickness * length * length / 6d;
            }
            result.Area = result.ShearAreaY + result.ShearAreaZ;
            return result;
        }

        /// <summary>
        /// The base in compression (EN 1993-1-8, 6.2.5): the bearing strength fjd of the concrete
        /// and grout under the plate (ComputeBearingStrength), the additional bearing width
        /// c = tp·√(fy / (3 fjd γM0)) and the ring of T-stubs that c spreads around the tube's
        /// walls, held within the plate. Nc,Rd = Aeff · fjd; the ratio is |N| / Nc,Rd.
        /// </summary>
        private void CheckCompression(CheckState data)
        {
            data.Compression = default(CompressionCheck);
            double factor = ((CodeParametersData)GetCodeParameters(mIssue.Element)).NadAnex == NadionalAnex.BS_Anex ? 0.85 : 1d;
            data.Compression.Bj = 2d / 3d;
            data.Compression.Fcd = factor * ValueToMega(Max(data.FundResGrout, data.FundResFoot) / data.FundYc);

            double plateLength = MilliToValue(data.PlateHeight);
            double plateWidth = MilliToValue(data.PlateWidth);
            double height = MilliToValue(data.ColumnH);
            double width = MilliToValue(data.ColumnB);
            double wall = MilliToValue(data.ColumnES);

            data.Compression.PlateThickness = MilliToValue(data.PlateThickness);
            data.Compression.Fy = ValueToMega(data.PlateFy);
            data.Compression.Fj = ComputeBearingStrength(data, plateWidth, plateLength);
            data.Compression.C = data.Compression.PlateThickness
                * Sqrt(data.Compression.Fy / (3d * data.Compression.Fj * data.Ym0));
            double c = data.Compression.C;

            // The effective area: the outline of the tube widened by c, held within the plate,
            // less the inside that c does not reach.
            double outerLength = Min(height + 2d * c, plateLength);
            double outerWidth = Min(width + 2d * c, plateWidth);
            double innerLength = Math.Max(height - 2d * wall - 2d * c, 0d);
            double innerWidth = Math.Max(width - 2d * wall - 2d * c, 0d);
            data.Compression.Dp1eff = outerLength;
            data.Compression.Deffmin = innerLength;
            data.Compression.Acn = outerLength * outerWidth - innerLength * innerWidth;
            data.Compression.Fjd = ComputeBearingStrength(data, outerWidth, outerLength);
            data.NcRd = KiloToValue(data.Compression.Acn * data.Compression.Fjd);
            data.CompressionConditionProportion = CalcUtils.ZeroIfNaN(Abs(ValueToKilo(data.N) / data.NcRd));
        }

        /// <summary>
        /// The base in bending about the direction's axis (EN 1993-1-8, 6.2.8 and table 6.7): the
        /// bolt rows in tension (FT,Rd, the sum of the rows on the tension side alone, as the
        /// tension check sums them all) with the lever arm zT from the column's axis to the outer
        /// row, the flange in compression (FC,Rd, the flange widened by c on the bearing strength
        /// fjd, no more than the column's flange and web in compression Mc,Rd / (h - t), 6.2.8.3
        /// (3)) with zC at the flange's middle, the eccentricity e = M / N and the table's case.
        /// The column's own moment resistance Mc,Rd = W fy / γM0 is kept with it.
        /// </summary>
        private void CheckBending(CheckState data)
        {
            data.Bending = default(BendingCheck);
            bool major = data.IsMajorAxis;
            double height = MilliToValue(major ? data.ColumnH : data.ColumnB);
            double width = MilliToValue(major ? data.ColumnB : data.ColumnH);
            double plate = MilliToValue(major ? data.PlateHeight : data.PlateWidth);
            double edge = MilliToValue(major ? data.BoltDistUpper : data.BoltDistSide);
            double flange = MilliToValue(data.ColumnES);
            double c = data.Compression.C;

            data.Bending.Height = height;
            data.Bending.FlangeThickness = flange;
            data.Bending.ZTension = plate / 2d - edge;
            data.Bending.ZCompression = (height - flange) / 2d;
            data.Bending.Z = data.Bending.ZTension + data.Bending.ZCompression;
            // A zero axial force leaves e infinite: pure bending.
            data.Bending.E = data.M / data.N;

            foreach (AnchorRow row in FillDetailStatus(data, mCalcHelper.FillBaseTensionCapacitySide(!major)))
                data.Bending.FTlRd += row.Ftpl1;
            data.Bending.McRd = CubicMilliToValue(major ? data.ColumnMSY : data.ColumnMSZ) * ValueToKilo(data.ColumnFy) / data.Ym0;
            data.Bending.FCfcRd = CalcUtils.FlangeInCompression(data.Bending.McRd, height, flange);
            data.Bending.FClRd = Min(KiloToValue((width + 2d * c) * (flange + 2d * c) * data.Compression.Fjd), data.Bending.FCfcRd);

            // Table 6.7: the case that the axial force and e give, and its two sides' moments.
            double e = data.Bending.E, zT = data.Bending.ZTension, zC = data.Bending.ZCompression;
            data.Bending.BendingCase = CalcUtils.BendingCase(data.N, e, zT, zC);
            double[] moments = CalcUtils.MomentResistances(data.Bending.BendingCase, e, zT, zC, data.Bending.FTlRd, data.Bending.FClRd);
            data.Bending.MRd1 = moments[0];
            data.Bending.MRd2 = moments[1];
            data.Bending.MRd = Min(moments[0], moments[1]);
            data.MRd = data.Bending.MRd;
            data.BendingConditionProportion = CalcUtils.ZeroIfNaN(Abs(ValueToKilo(data.M) / data.MRd));
        }


        /// <summary>
        /// Writes one case into the result: the input, the major axis's resistances and ratios
        /// (primary) with their minor-axis twins (secondary, the members ending in y), and raises
        /// maxRatio to the case's largest ratio, of all the checks its note prints (both axes',
        /// their biaxial sums and the welds').
        /// </summary>
        private void FillCaseResult(CheckState primary, CheckState secondary, RTubeBaseResultData result, EBEFNDHABOKIIJALIFGFONDAECKILLCGDNAA state, ref double maxRatio)
        {
            SetIsWedge(result, primary.IsWedge);
            SetIsStiffWeb(result, primary.IsStiffWeb);
            SetIsStiffT(result, primary.IsStiffT);
            SetBeam(result, new ProfileResultData(primary.Column, primary.ColumnMat, ForcesApply.Web));
            SetSectionClass(result, ToResultDouble(primary.SectionClass));
            if (primary.IsWedge)
                SetWedge(result, new ProfileResultData(primary.Wedge, primary.WedgeMat, ForcesApply.Web));
            SetPlate(result, new PlateResultData(mRTubeBase.EndPlate, primary.PlateMat));
            SetEp1(result, ToResultDouble(primary.Ep1));
            SetEp2(result, ToResultDouble(primary.Ep2));
            SetStiffMat(result, GetMaterialName(primary.StiffMat));
            result.StiffH = (ResultDouble)primary.StiffH;
            result.StiffES = (ResultDouble)primary.StiffES;
            SetStiffH1(result, ToResultDouble(primary.StiffH1));
            SetStiffL1(result, ToResultDouble(primary.StiffL1));
            SetStiffWebThick(result, ToResultDouble(primary.StiffWebThick));
            SetStiffTThick(result, ToResultDouble(primary.StiffTThick));
            SetAnchBoltNum(result, primary.AnchBoltNum);
            SetBolt(result, new AncBoltResultData(primary.Anchors));
            SetBoltMat(GetBolt(result), GetBoltClassName(primary.Anchors.BoltClass.Selected));
            SetReductCoeffBeta(result, ToResultDouble(primary.ReductCoeffBeta));
            SetA(result, ToResultDouble(primary.A));
            SetAsv(result, ToResultDouble(primary.Asv));
            SetAsh(result, ToResultDouble(primary.Ash));
            SetAwd(result, ToResultDouble(primary.Awd));
            SetFundHf(result, ToResultDouble(primary.FundHf));
            SetFundWf(result, ToResultDouble(primary.FundWf));
            SetFundLf(result, ToResultDouble(primary.FundLf));
            SetFundTg(result, ToResultDouble(primary.FundTg));
            SetFundResFoot(result, ToResultDouble(ValueToMega(primary.FundResFoot)));
            SetFundResGrout(result, ToResultDouble(ValueToMega(primary.FundResGrout)));
            SetFundYc(result, ToResultDouble(primary.FundYc));
            SetFundCoeffGrout(result, ToResultDouble(primary.FundCoeffGrout));
            SetYm0(result, ToResultDouble(primary.Ym0));
            SetYm1(result, ToResultDouble(primary.Ym1));
            SetYm2(result, ToResultDouble(primary.Ym2));
            result.ym3 = (ResultDouble)primary.Ym3;
            result.ym3ser = (ResultDouble)mIssue.Element.CodeParameters.PartialSafetyCoeffM3ser;

            // Forces (kN, kNm): the major axis's, then the minor axis's.
            SetForceName(result, primary.ForceName);
            SetN(result, ToResultDouble(ValueToKilo(primary.N)));
            SetM(result, ToResultDouble(ValueToKilo(primary.M)));
            SetV(result, ToResultDouble(ValueToKilo(primary.V)));
            SetMY(result, ToResultDouble(ValueToKilo(secondary.M)));
            SetVY(result, ToResultDouble(ValueToKilo(secondary.V)));

            // Tension of the bolt rows' T-stubs, and an anchor's own tension resistance
            // 0.9 fub As / γM2 and its pull-out (bond) resistance (each row's, from the tension
            // check).
            List<AnchorRow> rows = primary.AnchorRows, rowsy = secondary.AnchorRows;
            CalcUtils.SetTStubs(result, mCalcHelper.FillBaseTensionCapacity(), rows.ConvertAll(row => row.Ftpl1));
            SetFtRd(result, ToResultDouble(rows[0].TensionResistance.FtRd));
            SetFtRdp(result, ToResultDouble(rows[0].TensionResistance.FtRdp));
            result.FTRd = (ResultDouble)primary.FTRd;
            SetNjRd(result, ToResultDouble(primary.FTRd));
            SetNjRdy(result, ToResultDouble(secondary.FTRd));
            SetTensionConditionProportion(result, ToResultDouble(primary.TensionConditionProportion));
            SetTensionConditionProportiony(result, ToResultDouble(secondary.TensionConditionProportion));
            result.TensionConditionColumnWebProportion = (ResultDouble)primary.TensionConditionColumnWebProportion;
            result.TensionConditionColumnWebProportiony = (ResultDouble)secondary.TensionConditionColumnWebProportion;

            // Compression, bending and shear of the base: the concrete's strengths over the plate
            // and under the walls' T-stubs, whose area is Acn.
            CompressionCheck bearing = primary.Compression;
            CalcUtils.SetBearing(result, bearing.Fcd, Units.ValueToMilli(bearing.C), bearing.Bj, bearing.Fy,
                bearing.Fj, bearing.Fjd, MilliToValue(primary.PlateHeight) * MilliToValue(primary.PlateWidth), bearing.Acn);
            result.NcRd = (ResultDouble)primary.NcRd;
            result.CompressionConditionProportion = (ResultDouble)primary.CompressionConditionProportion;
            result.CompressionConditionProportiony = (ResultDouble)secondary.CompressionConditionProportion;
            result.MRd = (ResultDouble)primary.MRd;
            result.MRdy = (ResultDouble)secondary.MRd;
            result.McRd = (ResultDouble)primary.McRd;
            result.McRdy = (ResultDouble)secondary.Bending.McRd;
            result.BendingConditionProportion = (ResultDouble)primary.BendingConditionProportion;
            result.BendingConditionProportiony = (ResultDouble)secondary.BendingConditionProportion;
            result.BiaxialBendingConditionProportion = (ResultDouble)(primary.BendingConditionProportion + secondary.BendingConditionProportion);
            // The bending cases of table 6.7 with their e and z (mm), the two sides' moments, the
            // rows in tension and the compressed walls, the flanges' T-stubs (the first and the
            // last row group: the base plate in bending with its anchors), and the web's rows with
            // the wall in tension, its beff (mm) and ω.
            BendingCheck bending = primary.Bending, bendingy = secondary.Bending;
            result.bendingCase = bending.BendingCase;
            result.bendingCasey = bendingy.BendingCase;
            result.e = (ResultDouble)Units.ValueToMilli(bending.E);
            result.ey = (ResultDouble)Units.ValueToMilli(bendingy.E);
            result.Z = (ResultDouble)Units.ValueToMilli(bending.Z);
            result.Zy = (ResultDouble)Units.ValueToMilli(bendingy.Z);
            result.MRd1 = (ResultDouble)bending.MRd1;
            result.MRd1y = (ResultDouble)bendingy.MRd1;
            result.MRd2 = (ResultDouble)bending.MRd2;
            result.MRd2y = (ResultDouble)bendingy.MRd2;
            result.FTlRd = (ResultDouble)bending.FTlRd;
            result.FTlRdy = (ResultDouble)bendingy.FTlRd;
            result.FTrRd = (ResultDouble)bending.FTlRd;
            result.FTrRdy = (ResultDouble)bendingy.FTlRd;
            result.Ftpl1 = (ResultDouble)rows[0].Ftpl1;
            result.Ftpl1y = (ResultDouble)rowsy[0].Ftpl1;
            result.Ftpl3 = (ResultDouble)rows[2].Ftpl1;
            result.Ftpl3y = (ResultDouble)rowsy[2].Ftpl1;
            result.FClRd = (ResultDouble)bending.FClRd;
            result.FCrRd = (ResultDouble)bending.FClRd;
            result.FClRdy = (ResultDouble)bendingy.FClRd;
            result.FCrRdy = (ResultDouble)bendingy.FClRd;
            result.FCfcRd = (ResultDouble)bending.FCfcRd;
            result.FCfcRdy = (ResultDouble)bendingy.FCfcRd;
            result.FtwcRd = (ResultDouble)rows[1].FtwcRd;
            result.FtwcRdy = (ResultDouble)rowsy[1].FtwcRd;
            result.beff = (ResultDouble)Units.ValueToMilli(rows[1].BeffWc);
            result.beffy = (ResultDouble)Units.ValueToMilli(rowsy[1].BeffWc);
            result.omega = (ResultDouble)rows[1].Omega;
            result.omegay = (ResultDouble)rowsy[1].Omega;
            // Shear: an anchor in shear, in bearing and the lesser, friction, the shear key (the
            // concrete in front of it, its welds, the lesser) and the joint.
            ShearCheck shear = primary.Shear, sheary = secondary.Shear;
            result.FvRd = (ResultDouble)shear.BoltShearResistance;
            result.FvRdy = (ResultDouble)sheary.BoltShearResistance;
            result.FbRd = (ResultDouble)shear.FbRd;
            result.FbRdy = (ResultDouble)sheary.FbRd;
            SetFvjRd(result, ToResultDouble(shear.FvjRd));
            result.FvjRd1y = (ResultDouble)sheary.FvjRd;
            result.FfRd = (ResultDouble)shear.FfRd;
            result.FfRdy = (ResultDouble)sheary.FfRd;
            result.FvRd1wgy = (ResultDouble)shear.FvRd1wgy;
            result.FvRd1wgyy = (ResultDouble)sheary.FvRd1wgy;
            result.FvRd2wgy = (ResultDouble)shear.FvRd2wgy;
            result.FvRd2wgyy = (ResultDouble)sheary.FvRd2wgy;
            result.FvRdwgy = (ResultDouble)shear.FvRdwgy;
            result.FvRdwgyy = (ResultDouble)sheary.FvRdwgy;
            result.VjRd = (ResultDouble)primary.VjRd;
            result.VjRdy = (ResultDouble)secondary.VjRd;
            result.ShearConditionProportion = (ResultDouble)primary.ShearConditionProportion;
            result.ShearConditionProportiony = (ResultDouble)secondary.ShearConditionProportion;
            result.BiaxialShearConditionProportion = (ResultDouble)(primary.ShearConditionProportion + secondary.ShearConditionProportion);

            // The column section.
            SetNtRd(result, ToResultDouble(primary.NRd));
            SetNNtRdProportion(result, ToResultDouble(primary.NNRdProportion));
            SetNcRdAdd(result, ToResultDouble(primary.NRd));
            SetNNcRdProportion(result, ToResultDouble(primary.NNRdProportion));
            SetVcRd(result, ToResultDouble(primary.VcRd));
            SetVVcRdProportion(result, ToResultDouble(primary.VVcRdProportion));
            result.MMcRdProportion = (ResultDouble)primary.MMcRdProportion;
            SetColumnWarnings(result, new ArrayList());

            // The tube's welds to the plate (and its stiffeners').
            double weldRatio = CalcUtils.ZeroIfNaN(CalcUtils.SetWelds(result, mCalcHelper.getResultWelding(), primary.IsStiffWeb || primary.IsStiffT));

            foreach (double ratio in new double[] {
                primary.CompressionConditionProportion, primary.TensionConditionProportion,
                primary.TensionConditionColumnWebProportion, primary.BendingConditionProportion,
                primary.ShearConditionProportion, primary.NNRdProportion,
                primary.VVcRdProportion, primary.MMcRdProportion,
                secondary.CompressionConditionProportion, secondary.TensionConditionProportion,
                secondary.TensionConditionColumnWebProportion, secondary.BendingConditionProportion,
                secondary.ShearConditionProportion, result.BiaxialBendingConditionProportion, result.BiaxialShearConditionProportion, weldRatio })
                maxRatio = Math.Max(maxRatio, ratio);
        }
    }
}
