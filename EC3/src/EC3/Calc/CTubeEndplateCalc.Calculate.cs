using System;
using System.Collections;
using System.Collections.ObjectModel;
using BraveRex.Data;
using EC3.Calc.CalcHelper;
using EC3.Data;

namespace EC3.Calc
{
    internal partial class CTubeEndplateCalc : BaseCalc
    {
        /// <summary>
        /// Checks the circular tube end plate splice for the issue's forces, or for each of its load
        /// cases and once more for the governing one (EN 1993-1-8, 3.6 and 6.2.4): for each tube,
        /// the bolts and the ring plate in tension (the T-stub around the bolt circle,
        /// ComputeGeometry), the bolts in shear and bearing, the tube's welds and its section.
        /// Returns the result of the governing case; its ratio is set on the issue.
        /// </summary>
        public override BraveRex.Data.BaseData Calculate(ProjectData data)
        {
            issueData = data.Issue;
            tubeEndplateData = data.Element.CTubeEndplateData;
            SetCTubeEndplateRatio(issueData, 0d);
            CodeParametersData code = (CodeParametersData)GetCodeParameters(data.Element);
            Section upper = ((Selector<Section>)GetColumnUpSection(tubeEndplateData)).Selected;
            Section lower = ((Selector<Section>)GetColumnLowSection(tubeEndplateData)).Selected;
            Material upperMaterial = ((Selector<Material>)GetColumnUpMaterial(tubeEndplateData)).Selected;
            Material lowerMaterial = ((Selector<Material>)GetColumnLowMaterial(tubeEndplateData)).Selected;
            PlateData plate = (PlateData)GetEndPlate(tubeEndplateData);
            Material plateMaterial = ((Selector<Material>)GetPlateMaterial(tubeEndplateData)).Selected;
            BoltData bolts = (BoltData)GetBolts(tubeEndplateData);
            Data.Bolt bolt = ((Selector<Data.Bolt>)GetBoltDiameter(bolts)).Selected;
            BoltClass boltClass = ((Selector<BoltClass>)GetBoltClass(bolts)).Selected;
            double gammaM0 = GetPartialSafetyCoeffM0(code);
            double gammaM2 = GetPartialSafetyCoeffM2(code);
            int boltCount = GetBoltCount(tubeEndplateData);

            // The formulas' input (mm, MPa, kN): the upper tube, the plate and the bolts.
            InputData input = new InputData();
            input.Section1 = upper;
            input.Material1 = upperMaterial;
            input.Section2 = lower;
            input.Material2 = lowerMaterial;
            input.Material3 = plateMaterial;
            input.GammaM0 = gammaM0;
            input.GammaM2 = gammaM2;
            input.Height = ValueToMilli(CellToDouble(GetH(upper)));
            input.Offset = ValueToMilli(GetE1(tubeEndplateData));
            input.EdgeDistance = ValueToMilli(GetE2(tubeEndplateData));
            input.PlateThickness = ValueToMilli(GetPlateThickness(plate));
            input.PlateUltimateStrength = ValueToMega(GetMaximum(plateMaterial, GetPlateThickness(plate)));
            input.BoltTensileArea = GetSectionEff(bolt);
            input.BoltUltimateStrength = GetTensRes(boltClass);
            input.Number = boltCount;
            input.MeanDiameter = GetHeadMidDiameter(bolt, boltClass);
            input.HoleDiameter = bolt.HoleDiameter;
            Formulas formulas = new Formulas();
            formulas.IDat = input;

            // The ring plate's T-stub (mm, MPa).
            CheckState ring = new CheckState();
            ring.PlateDiameter = ValueToMilli(plate.Diameter);
            ring.WeldThroat = ValueToMilli(GetWeldThick(tubeEndplateData));
            ring.E1 = input.EdgeDistance;
            ring.PlateThickness = input.PlateThickness;
            ring.PlateFy = ValueToMega(plateMaterial.GetResistance(GetPlateThickness(plate)));
            ring.Ym0 = gammaM0;
            ring.Ym2 = gammaM2;
            ring.BoltCount = boltCount;
            ring.BoltDiameter = GetDiameter(bolts);
            ring.BoltFub = input.BoltUltimateStrength;

            // The helper works out the tubes' welds to the plate (with the web stiffeners round each
            // tube) for each case's forces.
            StiffenerCutData stiffeners = (StiffenerCutData)GetWebStiffeners(tubeEndplateData);
            CalcHelperInputCTubeEndplate helperInput = new CalcHelperInputCTubeEndplate();
            helperInput.CodeParameters = new CodeParameters(code);
            helperInput.Profile1 = new Profile(upper, upperMaterial);
            helperInput.Profile2 = new Profile(lower, lowerMaterial);
            helperInput.Plate = new Plate(plate.Diameter, plate.Diameter, GetPlateThickness(plate), plateMaterial);
            helperInput.Welding = new Welding(GetWeldThick(tubeEndplateData));
            helperInput.Bolt = new CalcHelper.Bolt(bolts);
            helperInput.ColBaseStiffenersUp = new ColBaseStiffeners(GetIsWebStiffenersPresent(tubeEndplateData), false, false, GetStiffenerEs(stiffeners),
                GetStiffenerThickness(stiffeners), 0d, 0d, GetWeldThickStiffHor(tubeEndplateData), GetWeldThickStiffVer(tubeEndplateData),
                stiffeners.Height, 0d, 0d, GetStiffenersNumber(tubeEndplateData));
            helperInput.ColBaseStiffenersLow = helperInput.ColBaseStiffenersUp;

            Collection<CTubeEndplateForces> cases = ((CTubeEndPlateLoadCasesList)GetCTubeEndPlateCases(issueData)).Cases.Items;
            int first = -1;
            int end = GetForcesCount(cases);
            if (end > 0)
            {
                first = 0;
                end++;
            }
            int governingCase = 0;
            CTubeEndplateResultData result = null;
            for (int caseIndex = first; caseIndex < end; caseIndex++)
            {
                object forcesCase = caseIndex == -1 ? GetCTubeEndplateForces(issueData) : cases[caseIndex < GetForcesCount(cases) ? caseIndex : governingCase];
                object forces = GetForces(forcesCase);
                // As in the other connections' checks, only load cases give the result a name (a lone force set's default name is made from a hidden text).
                input.Label = caseIndex == -1 ? null : (string)GetForceName(forcesCase);
                input.AxialForce = ValueToKilo(GetNBarForce(forces));
                input.BendingMoment = ValueToKilo(GetMoment(forces));
                double shear = ValueToKilo(GetVBarForce(forces));
                helperInput.Forces = new Forces(GetMoment(forces), GetNBarForce(forces), GetVBarForce(forces));

                result = new CTubeEndplateResultData();
                SetYm1(result, ToResultDouble(GetPartialSafetyCoeffM1(code)));
                result.ym3 = (ResultDouble)GetPartialSafetyCoeffM3(code);
                result.ym3ser = (ResultDouble)code.PartialSafetyCoeffM3ser;
                double ratio = CheckCase(input, formulas, ring, new CalcHelperCTubeEndplate(helperInput), shear, result);
                if (caseIndex < GetForcesCount(cases) && GetCTubeEndplateRatio(issueData) < ratio)
                {
                    SetCTubeEndplateRatio(issueData, ratio);
                    governingCase = caseIndex;
                }
            }
            return result;
        }

        /// <summary>
        /// One case: the resistances and ratios written into the result through its setters, for
        /// each tube's side of the joint (CheckTube) and the upper tube's own checks; returns the
        /// case's largest ratio, of the checks that its note makes.
        /// </summary>
        private double CheckCase(InputData input, Formulas formulas, CheckState ring, CalcHelperCTubeEndplate helper,
            double shear, CTubeEndplateResultData result)
        {
            SetProfile1(result, new ProfileResultData(input.Section1, input.Material1, ForcesApply.Web));
            SetProfile2(result, new ProfileResultData(input.Section2, input.Material2, ForcesApply.Web));
            SetEndPlate(result, new PlateResultData((PlateData)GetEndPlate(tubeEndplateData), input.Material3));
            SetBolts(result, new BoltResultData(tubeEndplateData.Bolts));
            SetE1(result, ToResultDouble(input.Offset));
            SetE2(result, ToResultDouble(input.EdgeDistance));
            SetAnchBoltNum(result, input.Number);
            SetA(result, ToResultDouble(ring.WeldThroat));
            SetYm0(result, ToResultDouble(input.GammaM0));
            SetYm2(result, ToResultDouble(input.GammaM2));
            SetForceName(result, input.Label);
            SetN(result, ToResultDouble(input.AxialForce));
            SetM(result, ToResultDouble(input.BendingMoment));
            SetV(result, ToResultDouble(shear));
            double ratio = Max(CheckTube(input, formulas, ring, helper, shear, false, result), CheckTube(input, formulas, ring, helper, shear, true, result));
            // The bolts' spacing on their circle (mm).
            SetBoltP1(result, ToResultDouble(ValueToMilli(2d * ring.TStub.HalfPitch)));

            // The plate thickness that prying asks for (a warning when the plate is thinner).
            ArrayList warnings = new ArrayList();
            SetColWarning(result, warnings);
            double limit = 0d;
            if (IsLimitExceeded(result, ref limit))
                AddToList(warnings, FormatText(GetPlateThickMinLeveringText(), GetThicknessText(), input.PlateThickness, limit));

            // The upper tube's own resistances, as the note checks them: N / NtRd in tension or
            // N / NcRd in compression, M with N where there is a moment, V, and the stress.
            foreach (double value in new double[] {
                ToDouble(input.AxialForce < 0 ? result.NNcRdProportion : GetNNtRdProportion(result)), ToDouble(GetMMcRdProportion(result)),
                input.BendingMoment != 0 ? ToDouble(GetMMcNNxRdProportion(result)) : 0d, ToDouble(GetVVcRdProportion(result)), ToDouble(result.SigmaProportion) })
                ratio = Max(ratio, value);
            return ratio;
        }

        /// <summary>
        /// One tube's side of the joint: the upper tube's, or with low the lower tube's, written into
        /// the Low twins. Returns the largest ratio of the side's checks that the note makes: the
        /// plate in tension (N > 0) or the tube in compression (N < 0), the axial force Neff, the
        /// bolts in shear and the welds.
        /// </summary>
        private double CheckTube(InputData input, Formulas formulas, CheckState ring, CalcHelperCTubeEndplate helper,
            double shear, bool low, CTubeEndplateResultData result)
        {
            Section section = low ? input.Section2 : input.Section1;
            Material material = low ? input.Material2 : input.Material1;
            double yield = GetResistance(material, section);
            int sectionClass = CalcUtils.GetSectionClass(section, material);
            if (low)
                SetSectionClassLow(result, sectionClass);
            else
                SetSectionClass(result, sectionClass);

            // Tension: a bolt (0.9 fub As / γM2), its punching through the plate (0.6 π dm tp fu /
            // γM2) and the ring plate's T-stub round the tube (EN 1993-1-8, table 6.2): mode 1, the
            // plate's yield lines; mode 2, (2 Mpl + n ΣFt,Rd) / (m + n) for each pair of bolts with
            // n = min(e, 1.25 m); mode 3, the bolts. The plate takes the axial force of the tube's
            // most stressed fibre, Neff = (|N| / A + |M| / W) A.
            double ftRd = formulas.GetBoltTensionResistance();
            double bpRd = formulas.GetPunchingShearResistance();
            ComputeGeometry(ring, ValueToMilli(CellToDouble(GetH(section))));
            TStub tStub = ring.TStub;
            double n = ScaledBound(tStub.EffM, tStub.EdgeDistance);
            double ft1Rd = tStub.TensionResistance;
            double ft2Rd = input.Number * (tStub.Mpl1Rd + n * ftRd) / (tStub.EffM + n);
            double njRd = Min(Min(ft1Rd, ft2Rd), input.Number * Min(ftRd, bpRd));
            double area = CellToDouble(GetSX(section));
            double modulus = CellToDouble(section.Wyp);
            double neff = formulas.GetMaxEdgeForce(area, modulus);
            double tension = CalcUtils.ZeroIfNaN(neff / njRd);
            Set(result, low, SetFtRd, SetFtRdLow, ftRd);
            Set(result, low, SetBpRd, SetBpRdLow, bpRd);
            Set(result, low, SetFT1Rd, SetFT1RdLow, ft1Rd);
            Set(result, low, SetFT2Rd, SetFT2RdLow, ft2Rd);
            Set(result, low, SetFT3Rd, (r, v) => result.FT3RdLow = (ResultDouble)v, input.Number * ftRd);
            Set(result, low, SetNjRd, (r, v) => result.NjRdLow = (ResultDouble)v, njRd);
            Set(result, low, SetTensionConditionProportion, SetTensionConditionProportionLow, tension);

            // The tube bears on the plate and takes Neff as a whole: its Nt,Rd = Nc,Rd = A fy / γM0
            // (EN 1993-1-1, 6.2.3 and 6.2.4), with the stresses |N| / A, |M| / W and fy / γM2 (MPa).
            double nRd = formulas.GetAxialResistance(area, yield);
            double nRatio = CalcUtils.ZeroIfNaN(Abs(input.AxialForce) / nRd);
            double neffRatio = CalcUtils.ZeroIfNaN(neff / nRd);
            double axialStress = ValueToMega(KiloToValue(Abs(input.AxialForce) / area));
            double bendingStress = ValueToMega(KiloToValue(Abs(input.BendingMoment) / modulus));
            Set(result, low, (r, v) => result.NcRd = (ResultDouble)v, SetNcRdLow, nRd);
            Set(result, low, SetCompressionConditionProportion, SetCompressionConditionProportionLow, nRatio);
            Set(result, low, (r, v) => result.NAProportion = (ResultDouble)v, SetNAProportionLow, axialStress);
            Set(result, low, SetMWProportion, SetMWProportionLow, bendingStress);
            Set(result, low, SetFyYm2Proportion, SetFyYm2ProportionLow, ValueToMega(yield / input.GammaM2));
            Set(result, low, SetNeff, (r, v) => result.NeffLow = (ResultDouble)v, neff);
            Set(result, low, SetNeffNRdProportion, SetNeffNRdProportionLow, neffRatio);

            // Shear: the bolts in shear (αv fub As / γM2) and in bearing on the plate
            // (k1 αb fu d tp / γM2), the lesser for each bolt.
            double alphaV = BoltShearFactor(input.BoltUltimateStrength);
            double fvRd = formulas.GetBoltShearResistance(alphaV);
            double alphaB = Min(formulas.GetAlphaD(), Min(input.BoltUltimateStrength / input.PlateUltimateStrength, 1d));
            double fbRd = formulas.GetK1() * alphaB * input.PlateUltimateStrength * ring.BoltDiameter * input.PlateThickness / (input.GammaM2 * 1000d);
            double vjRd = input.Number * Min(fvRd, fbRd);
            double shearRatio = CalcUtils.ZeroIfNaN(Abs(shear) / vjRd);
            Set(result, low, SetFvRd, SetFvRdLow, fvRd);
            Set(result, low, SetFbRd, SetFbRdLow, fbRd);
            Set(result, low, SetFvjRd, SetFvjRdLow, Min(fvRd, fbRd));
            Set(result, low, SetVjRd, SetVjRdLow, vjRd);
            Set(result, low, SetShearConditionProportion, SetShearConditionProportionLow, shearRatio);

            // The tube's welds to the plate, as the helper works them out (cm², cm⁴, MPa); it gives
            // their utilisations in percent, the note reads ratios.
            ResultWelding welds = low ? (ResultWelding)GetResultWeldingLow(helper) : helper.getResultWelding();
            double welds1 = GetProp1z(welds) / 100d;
            double welds2 = GetProp2z(welds) / 100d;
            Set(result, low, SetWAw, SetWAwLow, ValueToSquareCenti(GetAw(welds)));
            Set(result, low, SetWAwy, SetWAwyLow, ValueToSquareCenti(GetAwz(welds)));
            Set(result, low, SetWIwy, SetWIwyLow, ValueToTetraCenti(GetIy(welds)));
            Set(result, low, SetWTperp, SetWTperpLow, ValueToMega(GetTperpz(welds)));
            Set(result, low, SetWTpar, SetWTparLow, ValueToMega(GetTparz(welds)));
            Set(result, low, SetWBw, SetWBwLow, GetBw(welds));
            Set(result, low, SetWVarSqrt, SetWVarSqrtLow, ValueToMega(GetSqz(welds)));
            Set(result, low, SetWFuBwYm2, SetWFuBwYm2Low, ValueToMega(GetFuBwYm(welds)));
            Set(result, low, SetWFuYm2, SetWFuYm2Low, ValueToMega(GetFu09Ym(welds)));
            Set(result, low, SetWeldsConditionProportion1, SetWeldsConditionProportion1Low, welds1);
            Set(result, low, SetWeldsConditionProportion2, SetWeldsConditionProportion2Low, welds2);

            // The tube's section: tension, bending and shear resistances, M with N (EN 1993-1-1,
            // 6.2.1 (7)) and the stress |N| / A + |M| / W against fy / γM0.
            double mcRd = formulas.GetBendingResistance(modulus, yield);
            double vcRd = formulas.GetShearResistance(CellToDouble(GetAvy(section)), yield);
            double mRatio = CalcUtils.ZeroIfNaN(Abs(input.BendingMoment) / mcRd);
            Set(result, low, SetNtRd, SetNtRdLow, nRd);
            Set(result, low, SetMcRd, (r, v) => result.McRdLow = (ResultDouble)v, mcRd);
            Set(result, low, SetVcRd, SetVcRdLow, vcRd);
            Set(result, low, SetNNtRdProportion, SetNNtRdProportionLow, nRatio);
            Set(result, low, SetNNcRdProportion, SetNNcRdProportionLow, nRatio);
            Set(result, low, SetMMcRdProportion, SetMMcRdProportionLow, mRatio);
            Set(result, low, SetVVcRdProportion, SetVVcRdProportionLow, CalcUtils.ZeroIfNaN(Abs(shear) / vcRd));
            Set(result, low, (r, v) => result.MMcNNxRdProportion = (ResultDouble)v, SetMMcNNxRdProportionLow, mRatio + nRatio);
            Set(result, low, SetSigma, SetSigmaLow, axialStress + bendingStress);
            Set(result, low, SetSigmaProportion, SetSigmaProportionLow, CalcUtils.ZeroIfNaN((axialStress + bendingStress) / ValueToMega(yield / input.GammaM0)));

            double ratio = 0d;
            foreach (double value in new double[] { input.AxialForce > 0 ? tension : nRatio, neffRatio, shearRatio, welds1, welds2 })
                ratio = Max(ratio, value);
            return ratio;
        }

        /// <summary>Writes a value of the upper tube's side, or with low its lower tube's twin.</summary>
        private static void Set(object result, bool low, Action<object, object> upper, Action<object, object> lower, double value)
        {
            (low ? lower : upper)(result, ToResultDouble(value));
        }

        /// <summary>αv of a bolt in shear: 0.5 for fub of 1000 MPa (class 10.9) and above, else 0.6.</summary>
        private static double BoltShearFactor(double ultimateStrength)
        {
            return ultimateStrength >= 1000d ? 0.5 : 0.6;
        }

    }
}
