using System.Collections;
using System.Collections.ObjectModel;
using BraveRex.Data;
using EC3.Calc.CalcHelper;
using EC3.Data;

namespace EC3.Calc
{
    public partial class CTubeBaseCalc : BaseCalc
    {
        /// <summary>
        /// Checks the circular tube column base for the issue's forces, or for each of its load
        /// cases and once more for the governing one (EN 1993-1-8, 6.2.5 to 6.2.8): the base
        /// under compression (CheckCompression), the anchor bolts and plate in tension
        /// (ComputeSectionRatio), the column wall in tension (ComputeBucklingRatio), the base
        /// under bending (Calc), the shear and the column section. Returns the result of the
        /// governing case; its ratio is set on the issue.
        /// </summary>
        public override BaseData Calculate(ProjectData data)
        {
            issueData = data.Issue;
            SetCTubeBaseRatio(issueData, 0d);
            this.data = (CTubeBaseData)GetCTubeBaseData(data.Element);
            CodeParametersData code = (CodeParametersData)GetCodeParameters(data.Element);
            Section column = ((Selector<Section>)GetColumnSection(this.data)).Selected;
            Material columnMaterial = ((Selector<Material>)GetColumnMaterial(this.data)).Selected;
            PlateData plate = (PlateData)GetEndPlate(this.data);
            Material plateMaterial = ((Selector<Material>)GetPlateMaterial(this.data)).Selected;
            AnchorBoltData anchors = (AnchorBoltData)GetAnchorBolts(this.data);
            StiffenerCutData stiffeners = (StiffenerCutData)GetWebStiffeners(this.data);
            BoxData foundation = (BoxData)GetFoundPlate(this.data);
            ForcesData issueForces = (ForcesData)GetForces(GetCTubeBaseForces(issueData));

            // The helper works out the column-to-plate welds.
            CalcHelperInputCTubeBase helperInput = new CalcHelperInputCTubeBase();
            helperInput.CodeParameters = new CodeParameters(code);
            helperInput.Profile = new Profile(column, columnMaterial);
            helperInput.Plate = new Plate(plate.Diameter, plate.Diameter, GetPlateThickness(plate), plateMaterial);
            helperInput.Welding = new Welding(GetWeldThickWeb(this.data));
            helperInput.Forces = new Forces(issueForces.Moment, 0d, issueForces.NBarForce, issueForces.VBarForce, 0d);
            helperInput.ColBaseStiffeners = new ColBaseStiffeners(GetIsWebStiffenersPresent(this.data), false, false,
                GetStiffenerCutEs(stiffeners), GetStiffenerThickness(stiffeners), 0d, 0d, GetWeldThickStiffHor(this.data),
                GetWeldThickStiffVer(this.data), GetStiffenerHeight(stiffeners), 0d, 0d, GetCountOrOne());
            CalcHelperCTubeBase helper = new CalcHelperCTubeBase(helperInput);

            CheckState d = new CheckState();
            // Partial factors.
            d.ShearPlane = GetEffectiveAreaOfBoltForShear(code);
            d.Ym0 = GetPartialSafetyCoeffM0(code);
            d.Ym1 = GetPartialSafetyCoeffM1(code);
            d.Ym2 = GetPartialSafetyCoeffM2(code);
            d.Ym3 = GetPartialSafetyCoeffM3(code);

            // Column (mm, mm², mm³, Pa): the tube's diameter, wall and section values.
            d.Column = column;
            d.ColumnMat = columnMaterial;
            d.ColumnRotated = GetColumnRotated(this.data);
            d.ColumnH = ValueToMilli(GetCellValue(GetSectionH(column)));
            d.ColumnB = ValueToMilli(GetCellValue(GetSectionB(column)));
            d.ColumnLength = ValueToMilli(GetColumnLength(this.data));
            d.ColumnRA = ValueToMilli(GetCellValue(GetSectionRA(column)));
            d.ColumnES = ValueToMilli(GetCellValue(GetSectionES(column)));
            d.ColumnEA = ValueToMilli(GetCellValue(GetSectionEA(column)));
            d.ColumnFy = GetSectionResistance(columnMaterial, column);
            d.SectionClass = CalcUtils.GetSectionClass(column, columnMaterial, issueForces.ForcesWebFlange);
            // The web stiffeners (mm, Pa) and what they add to the column's section.
            d.StiffMat = ((Selector<Material>)GetStiffMaterial(this.data)).Selected;
            d.IsStiffWeb = GetIsWebStiffenersPresent(this.data);
            d.StiffH = ValueToMilli(GetStiffenerHeight(stiffeners));
            d.StiffH1 = ValueToMilli(stiffeners.H1);
            d.StiffES = ValueToMilli(GetStiffenerCutEs(stiffeners));
            d.StiffL1 = ValueToMilli(stiffeners.L1);
            d.StiffWebThick = ValueToMilli(GetStiffenerThickness(stiffeners));
            d.StiffFy = GetThicknessResistance(d.StiffMat, GetStiffenerThickness(stiffeners));
            d.SectionIncrease = ComputeSectionIncrease(d);
            d.ColumnArea = ValueToSquareMilli(GetCellValue(GetSectionSX(column)) + d.SectionIncrease.Area);
            d.ColumnAvy = ValueToSquareMilli(GetCellValue(GetSectionAvy(column)) + d.SectionIncrease.ShearAreaY);
            d.ColumnMSY = ValueToCubicMilli(GetCellValue(GetSectionMSY(column)) + d.SectionIncrease.ModulusY);

            // Shear key (wedge) under the plate (mm, Pa).
            d.IsWedge = GetIsWedgePresent(this.data);
            d.Wedge = ((Selector<Section>)GetWedgeSection(this.data)).Selected;
            d.WedgeMat = this.data.WedgeMaterial.Selected;
            d.WedgeH = ValueToMilli(GetCellValue(GetSectionH(d.Wedge)));
            d.WedgeB = ValueToMilli(GetCellValue(GetSectionB(d.Wedge)));
            d.WedgeLength = ValueToMilli(GetWedgeLength(this.data));
            d.WedgeRA = ValueToMilli(GetCellValue(GetSectionRA(d.Wedge)));
            d.WedgeES = ValueToMilli(GetCellValue(GetSectionES(d.Wedge)));
            d.WedgeEA = ValueToMilli(GetCellValue(GetSectionEA(d.Wedge)));
            d.WedgeFu = GetSectionMaximum(d.WedgeMat, d.Wedge);

            // Foundation and grout (mm, Pa).
            d.FundHf = ValueToMilli(foundation.Thickness);
            d.FundWf = ValueToMilli(GetBoxWidth(foundation));
            d.FundLf = ValueToMilli(GetBoxHeight(foundation));
            d.FundTg = ValueToMilli(this.data.Tg);
            d.FundResFoot = GetCharResistFoot(this.data);
            d.FundResGrout = GetCharResistGrout(this.data);
            d.FundYc = GetGamma(this.data);
            d.FundCoeffGrout = this.data.FrictCoeffGrout;

            // Base plate (mm, Pa).
            d.PlateMat = plateMaterial;
            d.PlateDiameter = ValueToMilli(GetPlateDiameter(plate));
            d.Ep1 = ValueToMilli(GetEndPlate1(this.data));
            d.Ep2 = ValueToMilli(this.data.EndPlate2);
            d.PlateThickness = ValueToMilli(GetPlateThickness(plate));
            d.PlateFy = GetThicknessResistance(plateMaterial, GetPlateThickness(plate));
            d.PlateFu = GetThicknessMaximum(plateMaterial, GetPlateThickness(plate));

            // Anchor bolts on a circle (mm, Pa): their number, the distances from the column face
            // to a bolt and from a bolt to the plate edge.
            Data.Bolt bolt = ((Selector<Data.Bolt>)GetBoltDiameter(anchors)).Selected;
            BoltClass boltClass = ((Selector<BoltClass>)GetBoltClass(anchors)).Selected;
            d.Anchors = anchors;
            d.AnchBoltNum = GetBoltRowsCount(anchors);
            d.BoltDiameter = anchors.Diameter;
            d.BoltAs = GetBoltSectionEff(bolt);
            d.HoleDiameter = GetBoltHoleDiameter(bolt);
            d.BoltFub = MegaToValue(GetBoltClassTensRes(boltClass));
            d.BoltFyb = MegaToValue(boltClass.PlastLim);
            d.ReductCoeffBeta = GetReductCoeffBeta(this.data);
            d.AnchorHef = ValueToMilli(GetAnchorBoltHeightEffective(anchors));
            d.BoltDistUpper = ValueToMilli(GetBoltDistanceUpper(anchors));
            d.BoltDistLower = ValueToMilli(GetBoltDistanceLower(anchors));

            // Welds (mm).
            d.A = ValueToMilli(GetWeldThickWeb(this.data));
            d.Asv = ValueToMilli(GetWeldThickStiffVer(this.data));
            d.Ash = ValueToMilli(GetWeldThickStiffHor(this.data));
            d.Awd = ValueToMilli(GetWeldThickWedge(this.data));

            // With no load cases the issue's own forces are checked once (index -1); with cases,
            // one more pass after the last recomputes the governing case, so the result returned
            // holds its values.
            Collection<CTubeBaseForces> cases = ((CTubeBaseLoadCasesList)GetCTubeBaseCases(issueData)).Cases.Items;
            int first = -1;
            int end = GetForcesCount(cases);
            if (end > 0)
            {
                first = 0;
                end++;
            }
            int governingCase = 0;
            CTubeBaseResultData result = null;
            for (int caseIndex = first; caseIndex < end; caseIndex++)
            {
                object forcesCase = caseIndex == -1 ? GetCTubeBaseForces(issueData) : cases[caseIndex < GetForcesCount(cases) ? caseIndex : governingCase];
                object forces = GetForces(forcesCase);
                // As in the other connections' checks, only load cases give the result a name (a lone force set's default name is made from a hidden text).
                d.ForceName = caseIndex == -1 ? null : (string)GetForceName(forcesCase);
                d.N = GetNBarForce(forces);
                d.V = GetVBarForce(forces);
                d.M = GetMoment(forces);

                // Each case's resistances and ratios start from zero.
                d.FTRd = 0d;
                d.TensionConditionProportion = 0d;
                d.NcRd = 0d;
                d.CompressionConditionProportion = 0d;
                d.MRd = 0d;
                d.BendingConditionProportion = 0d;
                d.TensionConditionColumnWebProportion = 0d;
                d.VjRd = 0d;
                d.ShearConditionProportion = 0d;

                // Compression first: the bearing width c it finds is read by the other checks.
                CheckCompression(d);
                ComputeSectionRatio(d);
                ComputeBucklingRatio(d);
                Calc(d);
                CalculateShearResistance(d);

                // The column section: tension, shear and bending resistances and their ratios.
                d.NRd = SquareMilliToValue(d.ColumnArea) * ValueToKilo(d.ColumnFy) / d.Ym0;
                d.NNRdProportion = CalcUtils.ZeroIfNaN(Abs(ValueToKilo(d.N) / d.NRd));
                d.VcRd = SquareMilliToValue(d.ColumnAvy) * ValueToKilo(d.ColumnFy / Sqrt(3d)) / d.Ym0;
                d.VVcRdProportion = CalcUtils.ZeroIfNaN(Abs(ValueToKilo(d.V) / d.VcRd));
                d.McRd = d.Bending.McRd;
                d.MMcRdProportion = CalcUtils.ZeroIfNaN(Abs(ValueToKilo(d.M) / d.McRd));

                result = new CTubeBaseResultData();
                double ratio = FillResult(d, helper, result);
                // Only a real case can govern; ties keep the earlier case.
                if (caseIndex < GetForcesCount(cases) && GetCTubeBaseRatio(issueData) < ratio)
                {
                    SetCTubeBaseRatio(issueData, ratio);
                    governingCase = caseIndex;
                }
            }
            return result;
        }


        /// <summary>
        /// Writes one case's input, resistances and ratios into the result through its setters
        /// and returns the case's largest ratio.
        /// </summary>
        private double FillResult(CheckState d, CalcHelperCTubeBase helper, CTubeBaseResultData result)
        {
            // Geometry and materials.
            SetIsWedge(result, d.IsWedge);
            SetIsStiffWeb(result, d.IsStiffWeb);
            SetBeam(result, new ProfileResultData(d.Column, d.ColumnMat, ForcesApply.Web));
            SetSectionClass(result, ToResultDouble(d.SectionClass));
            if (d.IsWedge)
                SetWedge(result, new ProfileResultData(d.Wedge, d.WedgeMat, ForcesApply.Web));
            SetPlate(result, new PlateResultData((PlateData)GetEndPlate(data), d.PlateMat));
            SetEp1(result, ToResultDouble(d.Ep1));
            SetStiffMat(result, GetMaterialName(d.StiffMat));
            SetStiffH(result, ToResultDouble(d.StiffH));
            SetStiffH1(result, ToResultDouble(d.StiffH1));
            SetStiffL1(result, ToResultDouble(d.StiffL1));
            SetStiffES(result, ToResultDouble(d.StiffES));
            SetStiffWebThick(result, ToResultDouble(d.StiffWebThick));
            SetAnchBoltNum(result, d.AnchBoltNum);
            // The anchors stand evenly on their circle (the bending and shear steps take half
            // their angle, 180/n degrees): the angle between two of them.
            SetAngelAnchBolt(result, ToResultDouble(360d / d.AnchBoltNum));
            SetBolt(result, new AncBoltResultData(d.Anchors));
            SetBoltMat(GetBolt(result), GetBoltClassName(((Selector<BoltClass>)GetBoltClass(d.Anchors)).Selected));
            SetReductCoeffBeta(result, ToResultDouble(d.ReductCoeffBeta));
            result.A = (ResultDouble)d.A;
            SetAsv(result, ToResultDouble(d.Asv));
            SetAsh(result, ToResultDouble(d.Ash));
            SetAwd(result, ToResultDouble(d.Awd));
            SetFundHf(result, ToResultDouble(d.FundHf));
            SetFundWf(result, ToResultDouble(d.FundWf));
            SetFundLf(result, ToResultDouble(d.FundLf));
            SetFundTg(result, ToResultDouble(d.FundTg));
            result.FundResFoot = (ResultDouble)ValueToMega(d.FundResFoot);
            SetFundResGrout(result, ToResultDouble(ValueToMega(d.FundResGrout)));
            SetFundYc(result, ToResultDouble(d.FundYc));
            SetFundCoeffGrout(result, ToResultDouble(d.FundCoeffGrout));
            SetYm0(result, ToResultDouble(d.Ym0));
            SetYm1(result, ToResultDouble(d.Ym1));
            SetYm2(result, ToResultDouble(d.Ym2));
            SetYm3(result, ToResultDouble(d.Ym3));

            // Forces (kN, kNm).
            SetForceName(result, d.ForceName);
            SetN(result, ToResultDouble(ValueToKilo(d.N)));
            SetM(result, ToResultDouble(ValueToKilo(d.M)));
            SetV(result, ToResultDouble(ValueToKilo(d.V)));

            // Tension: the T-stub of the ring plate in its three modes and the anchor bolts.
            SetFtRd(result, ToResultDouble(d.Mode2.FtRd));
            SetFtRdp(result, ToResultDouble(d.Mode3.FtRdp));
            SetF1TRd(result, ToResultDouble(d.Mode1.TensionResistance));
            SetF2TRd(result, ToResultDouble(d.Mode2.TensionResistance));
            SetF3TRd(result, ToResultDouble(d.Mode3.TensionResistance));
            SetF12TRd(result, ToResultDouble(d.TStub.TensionResistance));
            SetF3(result, ToResultDouble(d.Mode1.F3));
            SetK1(result, ToResultDouble(d.Mode1.K1));
            SetK3(result, ToResultDouble(d.Mode1.K3));
            SetR1(result, ToResultDouble(d.Mode1.R1));
            SetR2(result, ToResultDouble(d.Mode2.R2));
            SetR3(result, ToResultDouble(d.Mode1.R3));
            SetEeff(result, ToResultDouble(d.Mode2.Eeff));
            SetBpRd(result, ToResultDouble(d.Mode3.BpRd));
            // The plate's plastic resistance over its anchor rows: the lesser of its two yield
            // modes (the stiffened ring's when it governs); NjRd is the lesser of it and mode 3.
            SetSumFtpln(result, ToResultDouble(Min(d.Mode1.TensionResistance, d.Mode2.TensionResistance)));
            SetNjRd(result, ToResultDouble(d.FTRd));
            SetTensionConditionProportion(result, ToResultDouble(d.TensionConditionProportion));
            // The column wall in tension.
            SetIsFtwcRd(result, true);
            SetFtwcRd(result, ToResultDouble(d.WebTension.FtwcRd));
            SetBeff(result, ToResultDouble(d.WebTension.Beff));
            SetOmega(result, ToResultDouble(d.WebTension.Omega));
            SetTensionConditionColumnWebProportion(result, ToResultDouble(d.TensionConditionColumnWebProportion));

            // Compression: the bearing width c, the joint coefficient, the bearing strengths and
            // the effective ring.
            SetC(result, ToResultDouble(d.Compression.C));
            SetBj(result, ToResultDouble(d.Compression.Bj));
            SetFy(result, ToResultDouble(d.Compression.Fy));
            SetFj(result, ToResultDouble(d.Compression.Fj));
            SetFjd(result, ToResultDouble(d.Compression.Fjd));
            result.fcd = (ResultDouble)d.Compression.Fcd;
            // The bearing resistance FRdu (MN, in kN as the bending step gives its own).
            result.Frdu = (ResultDouble)KiloToValue(d.Compression.Frdu);
            SetAcn(result, ToResultDouble(d.Compression.Acn));
            SetDeffmin(result, ToResultDouble(d.Compression.Deffmin));
            SetDp1eff(result, ToResultDouble(d.Compression.Dp1eff));
            // The ring's outer diameter d + 2c before the plate's diameter limits it to dp1eff.
            result.deffmax = (ResultDouble)(d.Compression.ColumnDiameter + 2d * d.Compression.C);
            SetNcRd(result, ToResultDouble(d.NcRd));
            SetCompressionConditionProportion(result, ToResultDouble(d.CompressionConditionProportion));

            // Bending: the T-stubs on the tension side, the compressed parts, the lever arm and
            // the joint's moment resistance.
            SetFTlRd(result, ToResultDouble(d.Bending.FTlRd));
            SetFTrRd(result, ToResultDouble(d.Bending.FTrRd));
            SetFClRd(result, ToResultDouble(d.Bending.FClRd));
            SetFCrRd(result, ToResultDouble(d.Bending.FCrRd));
            SetFCfcRd(result, ToResultDouble(d.Bending.FCfcRd));
            SetMcRd(result, ToResultDouble(d.Bending.McRd));
            SetMRd1(result, ToResultDouble(d.Bending.MRd1));
            SetMRd2(result, ToResultDouble(d.Bending.MRd2));
            SetZ(result, ToResultDouble(d.Bending.Z));
            SetE(result, ToResultDouble(d.Bending.E));
            SetZc(result, ToResultDouble(d.Bending.Zc));
            // The compressed half ring: its radii, first moment of area (mm, mm³), area and
            // bearing resistance.
            SetCapitalR(result, ToResultDouble(d.Bending.CapitalR));
            SetSmallR(result, ToResultDouble(d.Bending.SmallR));
            SetSx(result, ToResultDouble(d.Bending.Sx));
            SetAcnb(result, ToResultDouble(d.Bending.Acn));
            SetFrdub(result, ToResultDouble(d.Bending.Frdub));
            // The joint's moment resistance, the smaller of the tension and compression sides'.
            result.MRd = (ResultDouble)d.Bending.MRd;
            SetBendingCase(result, (byte)d.Bending.BendingCase);
            SetBendingConditionProportion(result, ToResultDouble(d.BendingConditionProportion));

            // Shear: friction, the anchor bolts in shear and bearing, the shear key's concrete
            // bearing, welds and resistance, and the joint's resistance.
            SetFvjRd1(result, ToResultDouble(d.Shear.BoltShearResistance));
            SetFvjRd(result, ToResultDouble(d.Shear.BoltShearResistance));
            SetFvRd(result, ToResultDouble(d.Shear.FvRd));
            SetFbRd(result, ToResultDouble(d.Shear.FbRd));
            SetFfRd(result, ToResultDouble(d.Shear.FfRd));
            SetFvRd1wgy(result, ToResultDouble(d.Shear.FvRd1wgy));
            result.FvRd2wgy = (ResultDouble)d.Shear.FvRd2wgy;
            SetFvRdwgy(result, ToResultDouble(d.Shear.FvRdwgy));
            SetVjRd(result, ToResultDouble(d.VjRd));
            SetShearConditionProportion(result, ToResultDouble(d.ShearConditionProportion));

            // Welds of the column to the plate, as the helper works them out. The helper gives
            // their utilisations in percent; the result holds ratios, as the note reads them (it
            // shows them times 100 and checks them against 1).
            object welds = GetResultWelding(helper);
            if (welds != null)
            {
                SetWAw(result, ToResultDouble(ValueToSquareCenti(GetWeldAw(welds))));
                SetWAwy(result, ToResultDouble(ValueToSquareCenti(GetWeldAwz(welds))));
                SetWIwy(result, ToResultDouble(GetWeldIy(welds)));
                SetWTpar(result, ToResultDouble(ValueToMega(((ResultWelding)welds).Tparz)));
                SetWTperp(result, ToResultDouble(ValueToMega(GetWeldTperpz(welds))));
                result.WeldsConditionProportion1 = (ResultDouble)(GetWeldProp1z(welds) / 100d);
                SetWeldsConditionProportion2(result, ToResultDouble(GetWeldProp2z(welds) / 100d));
                SetWVarSqrt(result, ToResultDouble(ValueToMega(GetWeldSqz(welds))));
                SetWFuBwYm2(result, ToResultDouble(ValueToMega(GetWeldFuBwYm(welds))));
                SetWFuYm2(result, ToResultDouble(ValueToMega(GetWeldFu09Ym(welds))));
                result.Bw = (ResultDouble)GetWeldBw(welds);
            }

            // The column section.
            SetNtRd(result, ToResultDouble(d.NRd));
            SetNNtRdProportion(result, ToResultDouble(d.NNRdProportion));
            SetNcRdAdd(result, ToResultDouble(d.NRd));
            SetNNcRdProportion(result, ToResultDouble(d.NNRdProportion));
            SetMMcRdProportion(result, ToResultDouble(d.MMcRdProportion));
            SetVcRd(result, ToResultDouble(d.VcRd));
            SetVVcRdProportion(result, ToResultDouble(d.VVcRdProportion));
            SetColWarning(result, new ArrayList());

            // The case's governing ratio.
            double ratio = 0d;
            foreach (double value in new double[] {
                d.CompressionConditionProportion, d.TensionConditionProportion,
                d.TensionConditionColumnWebProportion, d.BendingConditionProportion,
                d.ShearConditionProportion, d.NNRdProportion,
                d.VVcRdProportion, d.MMcRdProportion })
                ratio = Max(ratio, value);
            if (welds != null)
                ratio = Max(ratio, Max(ToDouble(GetWeldsConditionProportion1(result)), ToDouble(GetWeldsConditionProportion2(result))));
            return ratio;
        }
    }
}
