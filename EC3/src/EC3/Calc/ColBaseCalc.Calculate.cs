using System;
using System.Collections.Generic;
using BraveRex.Converters;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class ColBaseCalc : BaseCalc
    {
        /// <summary>
        /// Checks the column base for the issue's forces, or for each of its load cases (EN
        /// 1993-1-8, 6.2.6 to 6.2.8): the concrete under the plate in compression
        /// (CalculateBearingCapacity), the anchor bolts' T-stub groups in tension
        /// (CalculateTensionRatios, on the rows and groups CalcHelperColBase lays out), the moment
        /// resistance from both (CalculateGoverningResistance), the base in shear (the shear
        /// check of the bolts, the shear key and the friction), the column's own section and its
        /// welds to the plate. Returns the result of the governing case, which holds what its
        /// note prints; its ratio is set on the issue.
        /// </summary>
        public override BaseData Calculate(ProjectData data)
        {
            IssueData issue = data.Issue;
            colBaseData = data.Element.ColBaseData;
            CodeParametersData code = data.Element.CodeParameters;
            SetColBaseRatio(issue, 0.0);

            List<ColBaseForces> cases = new List<ColBaseForces>(issue.ColBaseCases.Cases.Items);
            // Only load cases carry a name; the issue's own forces are shown without one.
            bool named = cases.Count > 0;
            if (cases.Count == 0)
                cases.Add(issue.ColBaseForces);

            ColBaseResultData result = null;
            foreach (ColBaseForces forces in cases)
            {
                double ratio;
                ColBaseResultData caseResult = CalculateCase(forces, code, named, out ratio);
                if (result != null && ratio <= issue.ColBaseRatio)
                    continue;
                SetColBaseRatio(issue, ratio);
                result = caseResult;
            }
            issue.IsColBaseRatio = true;
            return result;
        }

        private ColBaseResultData CalculateCase(ColBaseForces forces, CodeParametersData code, bool named, out double ratio)
        {
            Section section = colBaseData.ColumnSection.Selected;
            Material columnMaterial = colBaseData.ColumnMaterial.Selected;
            Material plateMaterial = colBaseData.PlateMaterial.Selected;
            AnchorBoltData anchors = colBaseData.AnchorBolts;
            Bolt bolt = anchors.BoltDiameter.Selected;
            BoltClass boltClass = anchors.BoltClass.Selected;
            PlateData plate = colBaseData.EndPlate;
            ForcesData f = forces.Forces;

            // Forces in kN, the moment in kN mm (its value in N m), lengths in mm.
            double axialForce = Units.ValueToKilo(f.NBarForce);
            double shearForce = Units.ValueToKilo(f.VBarForce);
            double moment = Math.Abs(f.Moment);

            // The anchor bolts' rows and T-stub groups.
            var input = new CalcHelper.CalcHelperInputColBase();
            input.CodeParameters = new CalcHelper.CodeParameters(code);
            input.Profile = new CalcHelper.Profile(section, columnMaterial);
            input.Plate = new CalcHelper.Plate(plate.Width, plate.Height, plate.Thickness, plateMaterial);
            input.Welding = new CalcHelper.Welding(colBaseData.WeldThickWeb, colBaseData.WeldThickFlange);
            input.Forces = new CalcHelper.Forces(f.Moment, f.MomentY, f.NBarForce, f.VBarForce, f.VBarForceY);
            input.AnchorBolt = new CalcHelper.Bolt(anchors);
            input.Shiftting = new CalcHelper.Shiftting(anchors.DistanceUpper, anchors.DistanceLower, anchors.DistanceSideRight, anchors.DistanceSide);
            input.ColBaseStiffeners = new CalcHelper.ColBaseStiffeners(colBaseData.IsWebStiffenersPresent, colBaseData.IsFlangeStiffenersPresent,
                colBaseData.IsTrapezStiffenersPresent, colBaseData.WebStiffeners.Es, colBaseData.WebStiffeners.Thickness,
                colBaseData.WeldThickStiffHor, colBaseData.WeldThickStiffVer);
            groupCalculator = new CalcHelper.CalcHelperColBase(input);
            groupCalculator.Calculate();

            ColumnBaseData d = new ColumnBaseData();
            d.AxialForce = axialForce;
            d.BasePlateWidth = Units.ValueToMilli(plate.Width);
            d.BasePlateLength = Units.ValueToMilli(plate.Height);
            d.PlateThicknessInput = Units.ValueToMilli(plate.Thickness);
            d.PlateYieldStrength = plateMaterial.GetResistance(plate.Thickness);
            d.ColumnDepth = Units.ValueToMilli((double)section.H);
            d.ColumnWidth = Units.ValueToMilli((double)section.B);
            d.FlangeThickness = Units.ValueToMilli((double)section.ES);
            d.WebThickness = Units.ValueToMilli((double)section.EA);
            // The web's T-stub spans the web (its spacing) with the bearing width on both sides.
            d.WebSpacing = d.WebThickness;
            d.HasStiffeners = colBaseData.IsStiffenersPresent;
            d.ConcreteStrength = colBaseData.CharResistFoot;
            d.GroutStrength = colBaseData.CharResistGrout;
            d.ConcreteSafetyFactor = colBaseData.Gamma;
            d.GammaC = colBaseData.Gamma;
            d.SteelSafetyFactor = code.PartialSafetyCoeffM0;
            d.GammaM2 = code.PartialSafetyCoeffM2;
            d.FoundationWidth = Units.ValueToMilli(colBaseData.FoundPlate.Width);
            d.FoundationLength = Units.ValueToMilli(colBaseData.FoundPlate.Height);
            d.FoundationDepth = Units.ValueToMilli(colBaseData.FoundPlate.Thickness);
            d.AnchorBolt = anchors;
            d.BoltDiameter = bolt.Diameter;
            d.BoltStressArea = bolt.SectionEff;
            d.BoltUltimateStrength = Units.MegaToValue(boltClass.TensRes);
            d.BoltFactor = GetReductCoeffBeta(colBaseData);
            d.AnchorageLength = Units.ValueToMilli(anchors.HeightEffective);

            CalculateBearingCapacity(d);
            CalculateTensionRatios(d);

            // The column's own resistances (N, N m) as the tube bases compute theirs: A fy / γM0,
            // Wpl fy / γM0 and Av fy / (√3 γM0), and its flange and web in compression (kN).
            double columnYield = columnMaterial.GetResistance(section);
            double columnAxial = (double)section.SX * columnYield / code.PartialSafetyCoeffM0;
            double columnMoment = (double)section.MSY * columnYield / code.PartialSafetyCoeffM0;
            double columnShear = (double)section.Avy * columnYield / (Math.Sqrt(3.0) * code.PartialSafetyCoeffM0);
            double flangeInCompression = Units.ValueToKilo(CalcUtils.FlangeInCompression(columnMoment, (double)section.H, (double)section.ES));

            // The moment resistance: one side's bolts (the rows on the tension side alone, in
            // their groups) against the other side's flange in compression, the lesser of the
            // concrete under it and the column's flange and web (EN 1993-1-8, 6.2.8.3), over their
            // lever arms to the column's axis.
            d.LeverArmTension = d.BasePlateLength / 2.0 - Units.ValueToMilli(anchors.DistanceUpper);
            d.LeverArmCompression = (d.ColumnDepth - d.FlangeThickness) / 2.0;
            foreach (BoltGroupResult group in BuildBoltGroups(d, groupCalculator.GetpullSideGroupData()))
                d.TensionResistance += group.FtRd;
            d.CompressionResistance = Math.Min(d.Bearing.FlangeArea * d.Bearing.FlangeBearingStrength * 1000.0, flangeInCompression);
            d.Eccentricity = moment / axialForce;
            // Both flanges in compression (case 4 of table 6.7) is the second option, the left
            // one in compression (case 3: under no axial force e is infinite) the first; the
            // others are the least of cases 1 and 2.
            d.UseFirstOption = axialForce <= 0.0 && d.Eccentricity > d.LeverArmCompression;
            d.UseSecondOption = axialForce <= 0.0 && !d.UseFirstOption && d.Eccentricity > -d.LeverArmCompression;
            double momentResistance = CalculateGoverningResistance(1, d);

            ShearCalcParam shear = new ShearCalcParam();
            shear.AxialForce = axialForce;
            shear.ShearForce = shearForce;
            shear.BoltCount = anchors.RowsCount * anchors.ColumnCount;
            shear.BoltDiameter = bolt.Diameter;
            shear.HoleDiameter = bolt.HoleDiameter;
            shear.BoltUltimateStrength = Units.MegaToValue(boltClass.TensRes);
            shear.BoltYieldStrength = Units.MegaToValue(boltClass.PlastLim);
            shear.ShearPlane = EffectiveAreaOfBoltForShear.PlanePass;
            shear.PlateThickness = d.PlateThicknessInput;
            shear.PlateUltimateStrength = plateMaterial.GetMaximum(plate.Thickness);
            shear.EdgeDistance1 = Units.ValueToMilli(anchors.DistanceUpper);
            shear.EdgeDistance2 = Units.ValueToMilli(anchors.DistanceSide);
            shear.MajorAxisSpacings = new List<double>();
            foreach (double space in anchors.ListSpaces)
                shear.MajorAxisSpacings.Add(Units.ValueToMilli(space));
            shear.MinorAxisSpacings = new List<double>();
            foreach (double space in anchors.ListSpacesColumn)
                shear.MinorAxisSpacings.Add(Units.ValueToMilli(space));
            shear.ShearInMajorAxis = true;
            shear.FrictionCoefficient = colBaseData.FrictCoeffGrout;
            shear.GammaM2 = code.PartialSafetyCoeffM2;
            shear.ConcreteStrength = colBaseData.CharResistFoot;
            shear.ConcreteSafetyFactor = colBaseData.Gamma;
            shear.GroutThickness = Units.ValueToMilli(colBaseData.Tg);
            shear.HasShearLug = colBaseData.IsWedgePresent;
            if (shear.HasShearLug)
            {
                Section lug = colBaseData.WedgeSection.Selected;
                shear.LugProfile = lug;
                shear.IsPlateLug = false;
                shear.LugLength = Units.ValueToMilli(colBaseData.WedgeLength);
                shear.LugProfileHeight = Units.ValueToMilli((double)lug.H);
                shear.LugWidth = Units.ValueToMilli((double)lug.B);
                shear.LugFlangeThickness = Units.ValueToMilli((double)lug.ES);
                shear.LugWebThickness = Units.ValueToMilli((double)lug.EA);
                shear.LugWallThickness = Units.ValueToMilli((double)lug.EA);
                shear.LugUltimateStrength = colBaseData.WedgeMaterial.Selected.GetMaximum(lug);
            }
            Calculate(shear);

            double bendingRatio = moment / momentResistance;
            double compressionRatio = axialForce < 0.0 ? d.Utilization : 0.0;
            double tensionRatio = axialForce > 0.0 ? d.TensionRatio : 0.0;
            double webRatio = axialForce > 0.0 ? d.WebTensionRatio : 0.0;
            // The column's ratios |N| / Nt,Rd (Nc,Rd alike), |M| / Mc,Rd and |V| / Vc,Rd.
            double columnAxialRatio = Math.Abs(f.NBarForce) / columnAxial;
            double columnMomentRatio = moment / columnMoment;
            double columnShearRatio = Math.Abs(f.VBarForce) / columnShear;

            ColBaseResultData result = new ColBaseResultData();
            // The input as the note shows it (mm, MPa): the column, the wedge, the plate, the
            // stiffeners, the welds, the anchors, the foundation and the partial factors.
            SetBeam(result, new ProfileResultData(section, columnMaterial, ForcesApply.Web));
            SetSectionClass(result, (ResultDouble)CalcUtils.GetSectionClass(section, columnMaterial, f.ForcesWebFlange));
            SetIsWedge(result, colBaseData.IsWedgePresent);
            if (colBaseData.IsWedgePresent)
                SetWedge(result, new ProfileResultData(colBaseData.WedgeSection.Selected, colBaseData.WedgeMaterial.Selected, ForcesApply.Web));
            result.Awd = Units.ValueToMilli(colBaseData.WeldThickWedge);
            SetPlate(result, new PlateResultData(plate, plateMaterial));
            SetIsStiffWeb(result, colBaseData.IsWebStiffenersPresent);
            SetIsStiffFla(result, colBaseData.IsFlangeStiffenersPresent);
            SetIsStiffT(result, colBaseData.IsTrapezStiffenersPresent);
            SetStiffMat(result, colBaseData.StiffMaterial.Selected.Name);
            SetStiffH(result, (ResultDouble)Units.ValueToMilli(colBaseData.WebStiffeners.Height));
            SetStiffH1(result, (ResultDouble)Units.ValueToMilli(colBaseData.WebStiffeners.H1));
            SetStiffL1(result, (ResultDouble)Units.ValueToMilli(colBaseData.WebStiffeners.L1));
            SetStiffES(result, (ResultDouble)Units.ValueToMilli(colBaseData.WebStiffeners.Es));
            SetStiffWebThick(result, (ResultDouble)Units.ValueToMilli(colBaseData.WebStiffeners.Thickness));
            SetStiffFlaThick(result, (ResultDouble)Units.ValueToMilli(colBaseData.FlangeStiffeners.Thickness));
            result.StiffTThick = Units.ValueToMilli(colBaseData.TrapezStiffeners.Thickness);
            SetAsv(result, (ResultDouble)Units.ValueToMilli(colBaseData.WeldThickStiffVer));
            SetAsh(result, (ResultDouble)Units.ValueToMilli(colBaseData.WeldThickStiffHor));
            SetAw(result, (ResultDouble)Units.ValueToMilli(colBaseData.WeldThickWeb));
            SetAf(result, (ResultDouble)Units.ValueToMilli(colBaseData.WeldThickFlange));
            result.Bolt = new AncBoltResultData(anchors);
            SetBoltMat(result.Bolt, boltClass.Name);
            SetAnchBoltNum(result, anchors.RowsCount * anchors.ColumnCount);
            // The factor the anchors' tension resistance is taken with.
            SetReductCoeffBeta(result, (ResultDouble)d.BoltFactor);
            SetFundHf(result, (ResultDouble)d.FoundationDepth);
            SetFundWf(result, (ResultDouble)d.FoundationWidth);
            SetFundLf(result, (ResultDouble)d.FoundationLength);
            result.FundTg = shear.GroutThickness;
            SetFundResFoot(result, (ResultDouble)Units.ValueToMega(colBaseData.CharResistFoot));
            SetFundResGrout(result, (ResultDouble)Units.ValueToMega(colBaseData.CharResistGrout));
            SetFundYc(result, (ResultDouble)colBaseData.Gamma);
            SetFundCoeffGrout(result, (ResultDouble)colBaseData.FrictCoeffGrout);

            SetForceName(result, named ? forces.Name : null);
            result.N = axialForce;
            result.M = Units.ValueToKilo(f.Moment);
            result.V = shearForce;
            SetMY(result, (ResultDouble)Units.ValueToKilo(f.MomentY));
            SetVY(result, (ResultDouble)Units.ValueToKilo(f.VBarForceY));
            result.ym0 = code.PartialSafetyCoeffM0;
            result.ym1 = code.PartialSafetyCoeffM1;
            result.ym2 = code.PartialSafetyCoeffM2;
            SetYm3(result, (ResultDouble)code.PartialSafetyCoeffM3);
            result.ym3ser = code.PartialSafetyCoeffM3ser;

            // The concrete in compression, its bearing strengths over the plate and under the
            // flange's T-stub, and the T-stubs' area.
            CalcUtils.SetBearing(result, d.Bearing.ConcreteDesignStrength, d.Bearing.BearingWidth, d.Bearing.JointCoefficient, d.Bearing.YieldStrength,
                d.Bearing.BearingStrength, d.Bearing.FlangeBearingStrength, d.Bearing.PlateWidth * d.Bearing.PlateLength, d.Bearing.TotalArea);
            result.NcRd = d.BearingCapacity;
            SetCompressionConditionProportion(result, (ResultDouble)compressionRatio);

            // The T-stubs in tension and the anchors: an anchor's tension resistance
            // 0.9 fub As / γM2 and its pull-out (bond) resistance.
            CalcUtils.SetTStubs(result, groupCalculator.GetpullGroupData(), d.BoltGroups.ConvertAll(group => group.FtRd));
            SetFtRd(result, (ResultDouble)d.BoltGroups[0].Anchor.TensionResistance);
            SetFtRdp(result, (ResultDouble)d.BoltGroups[0].Anchor.BondResistance);
            result.FTRd = d.TotalTensionResistance;
            SetNjRd(result, (ResultDouble)d.TotalTensionResistance);
            result.TensionConditionProportion = tensionRatio;

            // Bending (table 6.7): the case that applies and its two sides' moments, with the
            // tension and the compressed side's resistances it takes on both sides; the flanges'
            // T-stubs (base plate in bending, with its anchors), and the column web in tension at
            // the web's rows with its beff and ω (6.2.6.3).
            BoltGroupResult web = d.BoltGroups[1];
            SetBeff(result, (ResultDouble)Units.ValueToMilli(web.BeffWc));
            result.omega = web.Omega;
            SetFtwcRd(result, (ResultDouble)web.FtWcRd);
            SetTensionConditionColumnWebProportion(result, (ResultDouble)webRatio);
            SetFtpl1(result, (ResultDouble)d.BoltGroups[0].FtRd);
            SetFtpl3(result, (ResultDouble)d.BoltGroups[2].FtRd);
            result.FTlRd = d.TensionResistance;
            SetFTrRd(result, (ResultDouble)d.TensionResistance);
            SetFCfcRd(result, (ResultDouble)flangeInCompression);
            result.FClRd = d.CompressionResistance;
            result.FCrRd = d.CompressionResistance;
            SetBendingCase(result, CalcUtils.BendingCase(axialForce, d.Eccentricity, d.LeverArmTension, d.LeverArmCompression));
            SetMRd1(result, (ResultDouble)Units.ValueToKilo(d.LeftMoment));
            result.MRd2 = Units.ValueToKilo(d.RightMoment);
            SetMRd(result, (ResultDouble)Units.ValueToKilo(momentResistance));
            SetZ(result, (ResultDouble)(d.LeverArmTension + d.LeverArmCompression));
            SetE(result, (ResultDouble)d.Eccentricity);
            SetBendingConditionProportion(result, (ResultDouble)(IsNotANumber(bendingRatio) ? 0.0 : bendingRatio));

            // Shear: an anchor in shear and in bearing, the governing one, friction, the shear
            // key (the concrete in front of it, its steel, the lesser) and the joint.
            SetFvRd(result, (ResultDouble)shear.Shear.BoltShearResistance);
            SetFbRd(result, (ResultDouble)shear.Shear.BearingResistance);
            SetFvjRd(result, (ResultDouble)shear.Shear.BoltResistance);
            SetFfRd(result, (ResultDouble)shear.Shear.FrictionResistance);
            if (shear.HasShearLug)
            {
                result.FvRd1wgy = Units.ValueToKilo(shear.Shear.LugConcreteResistance);
                SetFvRd2wgy(result, (ResultDouble)Units.ValueToKilo(shear.Shear.LugSteelResistance));
                SetFvRdwgy(result, (ResultDouble)shear.Shear.LugResistance);
            }
            SetVjRd(result, (ResultDouble)shear.ShearResistance);
            SetShearConditionProportion(result, (ResultDouble)shear.ShearRatio);

            // The column's welds to the plate (and its stiffeners').
            double weldRatio = CalcUtils.SetWelds(result, groupCalculator.GetResultWelding(),
                colBaseData.IsWebStiffenersPresent || colBaseData.IsFlangeStiffenersPresent || colBaseData.IsTrapezStiffenersPresent);

            // The column's own resistances (kN, kN m) with their ratios, the axial one under
            // tension or compression as N is.
            result.NtRd = Units.ValueToKilo(columnAxial);
            result.NcRdAdd = Units.ValueToKilo(columnAxial);
            SetMcRd(result, (ResultDouble)Units.ValueToKilo(columnMoment));
            result.VcRd = Units.ValueToKilo(columnShear);
            result.NNtRdProportion = axialForce > 0.0 ? columnAxialRatio : 0.0;
            result.NNcRdProportion = axialForce < 0.0 ? columnAxialRatio : 0.0;
            result.MMcRdProportion = columnMomentRatio;
            result.VVcRdProportion = columnShearRatio;

            ratio = CalcUtils.Governing(0.0, compressionRatio, tensionRatio, webRatio, bendingRatio, shear.ShearRatio,
                columnAxialRatio, columnMomentRatio, columnShearRatio, weldRatio);
            return result;
        }
    }
}
