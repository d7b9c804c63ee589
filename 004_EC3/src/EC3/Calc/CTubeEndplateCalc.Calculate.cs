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
        /// cases and once more for the governing one (EN 1993-1-8, 3.6 and 6.2.4): the bolts and
        /// the ring plate in tension (the T-stub around the bolt circle, ComputeGeometry), the
        /// bolts in shear and bearing, and the upper tube's section. Returns the result of the
        /// governing case; its ratio is set on the issue.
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
            double upperYield = GetResistance(upperMaterial, upper);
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
            JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP ring = new JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP();
            ring.OKMKJLGMLLJKCAGBIDDEDOBBIGEBOEGJOFFD = ValueToMilli(plate.Diameter);
            ring.OOPJJAJOOOHBDKJMJPIMGFHPMMNKLOEKKBJK = ValueToMilli(GetWeldThick(tubeEndplateData));
            ring.JIIPCKIJIGLGAMGLALIHOIHPPKMMAJLMLNGA = input.EdgeDistance;
            ring.JPJFAAANCKABMIEOPKEMFOEJHDFILNKHLGAG = input.PlateThickness;
            ring.ICNNHJNADKFNFCIFNIEFMFCKPFIGDIOJEEPE = ValueToMega(((Material)plateMaterial).GetResistance(GetPlateThickness(plate)));
            ring.LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE = gammaM0;
            ring.BMNBFCKIGICHAMJJJABPJNPALIOPGFJEILAC = gammaM2;
            ring.LBPIEBOBLEDIEMNGFBOJFALIJHDBCLCMCJBO = boltCount;
            ring.BCDJNAMDAJFNGFGNOBJKAOIPMEPDONAJKEAE = GetDiameter(bolts);
            ring.OEABCJMIOPGOJLBMBHMJMONIAGOFNBKEJFLD = input.BoltUltimateStrength;

            // The helper works out the tubes' welds to the plate.
            CalcHelperInputCTubeEndplate helperInput = new CalcHelperInputCTubeEndplate();
            helperInput.CodeParameters = new CodeParameters(code);
            helperInput.Profile1 = new Profile(upper, upperMaterial);
            helperInput.Profile2 = new Profile(lower, lowerMaterial);
            helperInput.Plate = new Plate(plate.Diameter, plate.Diameter, GetPlateThickness(plate), plateMaterial);
            helperInput.Welding = new Welding(GetWeldThick(tubeEndplateData));
            helperInput.Bolt = new CalcHelper.Bolt(bolts);
            CalcHelperCTubeEndplate helper = new CalcHelperCTubeEndplate(helperInput);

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

                result = new CTubeEndplateResultData();
                double ratio = CheckCase(input, formulas, ring, helper, upper, upperYield, shear, result);
                if (caseIndex < GetForcesCount(cases) && GetCTubeEndplateRatio(issueData) < ratio)
                {
                    SetCTubeEndplateRatio(issueData, ratio);
                    governingCase = caseIndex;
                }
            }
            return result;
        }

        /// <summary>
        /// One case: the resistances and ratios written into the result through its setters; returns
        /// the case's largest ratio.
        /// </summary>
        private double CheckCase(InputData input, Formulas formulas, JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP ring, CalcHelperCTubeEndplate helper,
            Section upper, double upperYield, double shear, CTubeEndplateResultData result)
        {
            SetProfile1(result, new ProfileResultData(input.Section1, input.Material1, ForcesApply.Web));
            SetProfile2(result, new ProfileResultData(input.Section2, input.Material2, ForcesApply.Web));
            SetEndPlate(result, new PlateResultData((PlateData)GetEndPlate(tubeEndplateData), input.Material3));
            SetBolts(result, new BoltResultData(tubeEndplateData.Bolts));
            SetE1(result, ToResultDouble(input.Offset));
            SetE2(result, ToResultDouble(input.EdgeDistance));
            SetAnchBoltNum(result, input.Number);
            SetA(result, ToResultDouble(ring.OOPJJAJOOOHBDKJMJPIMGFHPMMNKLOEKKBJK));
            SetYm0(result, ToResultDouble(input.GammaM0));
            SetYm2(result, ToResultDouble(input.GammaM2));
            SetSectionClass(result, CalcUtils.GetSectionClass(input.Section1, input.Material1));
            SetForceName(result, input.Label);
            SetN(result, ToResultDouble(input.AxialForce));
            SetM(result, ToResultDouble(input.BendingMoment));
            SetV(result, ToResultDouble(shear));

            // Tension: a bolt (0.9 fub As / γM2), its punching through the plate (0.6 π dm tp fu /
            // γM2), the ring plate's T-stub, and the largest bolt force that N and M give.
            double ftRd = formulas.GetBoltTensionResistance();
            double bpRd = formulas.GetPunchingShearResistance();
            ComputeGeometry(ring, input.Height);
            double ringRd = ring.DKKHNKPNFALADGFKCDAADIDACGIFIPHIECHL.CHNAAJBCAPIHFEIKFMABEDPJCOAOPNHLLDNA;
            double njRd = Min(ringRd, input.Number * Min(ftRd, bpRd));
            double area = CellToDouble(GetSX(upper));
            double modulus = CellToDouble(((Section)upper).Wyp);
            double tension = Max(formulas.GetMaxEdgeForce(area, modulus), 0d);
            SetFtRd(result, ToResultDouble(ftRd));
            SetBpRd(result, ToResultDouble(bpRd));
            SetFT1Rd(result, ToResultDouble(ringRd));
            SetFT3Rd(result, ToResultDouble(input.Number * ftRd));
            SetNjRd(result, ToResultDouble(njRd));
            SetTensionConditionProportion(result, ToResultDouble(ZeroIfNaN(tension / njRd)));

            // Shear: the bolts in shear (αv fub As / γM2) and in bearing on the plate
            // (k1 αb fu d tp / γM2).
            double alphaV = BoltShearFactor(input.BoltUltimateStrength);
            double fvRd = formulas.GetBoltShearResistance(alphaV);
            double alphaB = Min(formulas.GetAlphaD(), Min(input.BoltUltimateStrength / input.PlateUltimateStrength, 1d));
            double fbRd = formulas.GetK1() * alphaB * input.PlateUltimateStrength * ring.BCDJNAMDAJFNGFGNOBJKAOIPMEPDONAJKEAE * input.PlateThickness / (input.GammaM2 * 1000d);
            double vjRd = input.Number * Min(fvRd, fbRd);
            SetFvRd(result, ToResultDouble(fvRd));
            SetFbRd(result, ToResultDouble(fbRd));
            SetVjRd(result, ToResultDouble(vjRd));
            SetShearConditionProportion(result, ToResultDouble(ZeroIfNaN(Abs(shear) / vjRd)));

            // The upper tube's section: tension, bending and shear resistances.
            double ntRd = formulas.GetAxialResistance(area, upperYield);
            double mcRd = formulas.GetBendingResistance(modulus, upperYield);
            double vcRd = formulas.GetShearResistance(CellToDouble(GetAvy(upper)), upperYield);
            SetNtRd(result, ToResultDouble(ntRd));
            SetMcRd(result, ToResultDouble(mcRd));
            SetVcRd(result, ToResultDouble(vcRd));
            SetNNtRdProportion(result, ToResultDouble(ZeroIfNaN(Abs(input.AxialForce) / ntRd)));
            SetNNcRdProportion(result, ToResultDouble(ZeroIfNaN(Abs(input.AxialForce) / ntRd)));
            SetMMcRdProportion(result, ToResultDouble(ZeroIfNaN(Abs(input.BendingMoment) / mcRd)));
            SetVVcRdProportion(result, ToResultDouble(ZeroIfNaN(Abs(shear) / vcRd)));

            // The plate thickness that prying asks for (a warning when the plate is thinner).
            ArrayList warnings = new ArrayList();
            SetColWarning(result, warnings);
            double limit = 0d;
            if (IsLimitExceeded(result, ref limit))
                AddToList(warnings, FormatText(GetPlateThickMinLeveringText(), GetThicknessText(), input.PlateThickness, limit));

            double ratio = 0d;
            foreach (object value in new object[] {
                GetTensionConditionProportion(result), GetShearConditionProportion(result), GetNNtRdProportion(result),
                GetMMcRdProportion(result), GetVVcRdProportion(result) })
                ratio = Max(ratio, ToDouble(value));
            return ratio;
        }

        /// <summary>αv of a bolt in shear: 0.5 for fub of 1000 MPa (class 10.9) and above, else 0.6.</summary>
        private static double BoltShearFactor(double ultimateStrength)
        {
            return ultimateStrength >= 1000d ? 0.5 : 0.6;
        }

        /// <summary>
        /// A ratio of no force to no resistance (NaN) is reported as 0; a force on a zero
        /// resistance stays infinite, so its check fails.
        /// </summary>
        private static double ZeroIfNaN(double ratio)
        {
            return double.IsNaN(ratio) ? 0d : ratio;
        }
    }
}
