using System.Collections;
using System.Collections.ObjectModel;
using BraveRex.Data;
using EC3.Calc.CalcHelper;
using EC3.Data;

namespace EC3.Calc
{
    internal partial class RTubeEndplateCalc : EC3.Calc.BaseCalc
    {
        /// <summary>
        /// Checks the rectangular tube end plate splice for the issue's forces, or for each of its
        /// load cases and once more for the governing one: the class's helper
        /// (CalcHelperRTubeEndplate) works out the joint's resistances to the case's forces (EN
        /// 1993-1-8, 6.2.7: the bolt rows' T-stubs, the bolts in shear and bearing, the welds);
        /// their ratios to the forces and the rows' capacities go into the result. Returns the
        /// result of the governing case; its ratio is set on the issue.
        /// </summary>
        public override BraveRex.Data.BaseData Calculate(ProjectData data)
        {
            issueData = data.Issue;
            tubeEndplateData = (RTubeEndplateData)GetRTubeEndplateData(data.Element);
            SetRTubeEndplateRatio(issueData, 0d);
            CodeParametersData code = (CodeParametersData)GetCodeParameters(data.Element);
            Section upper = ((Selector<Section>)GetColumnUpSection(tubeEndplateData)).Selected;
            Section lower = ((Selector<Section>)GetColumnLowSection(tubeEndplateData)).Selected;
            Material upperMaterial = ((Selector<Material>)GetColumnUpMaterial(tubeEndplateData)).Selected;
            Material lowerMaterial = ((Selector<Material>)GetColumnLowMaterial(tubeEndplateData)).Selected;
            PlateData plate = (PlateData)GetEndPlate(tubeEndplateData);
            Material plateMaterial = ((Selector<Material>)GetPlateMaterial(tubeEndplateData)).Selected;
            StiffenerCutData webStiffeners = (StiffenerCutData)GetWebStiffeners(tubeEndplateData);
            StiffenerCutData trapezStiffeners = (StiffenerCutData)GetTrapezStiffeners(tubeEndplateData);

            CalcHelperInputRTubeEndplate input = new CalcHelperInputRTubeEndplate();
            input.CodeParameters = new CodeParameters(code);
            input.Profile1 = new Profile(upper, upperMaterial);
            input.Profile2 = new Profile(lower, lowerMaterial);
            input.Plate = new Plate(GetPlateWidth(plate), GetPlateHeight(plate), GetPlateThickness(plate), plateMaterial);
            input.Welding = new Welding(GetWeldThick(tubeEndplateData));
            input.Bolt = new CalcHelper.Bolt((BoltData)GetBolts(tubeEndplateData));
            input.Shiftting = new Shiftting(GetBoltDistanceUpper(GetBolts(tubeEndplateData)), GetBoltDistanceLower(GetBolts(tubeEndplateData)), GetBoltDistanceSide(GetBolts(tubeEndplateData)), GetBoltDistanceSide(GetBolts(tubeEndplateData)));
            input.ColBaseStiffeners = new ColBaseStiffeners(IsWebStiffenersPresent(tubeEndplateData), false, IsTrapezStiffenersPresent(tubeEndplateData),
                GetStiffenerCutEs(webStiffeners), GetStiffenerThickness(webStiffeners), 0d, GetStiffenerThickness(trapezStiffeners),
                GetWeldThickStiffHor(tubeEndplateData), GetWeldThickStiffVer(tubeEndplateData), GetStiffenerHeight(webStiffeners), 0d, GetStiffenerHeight(trapezStiffeners));

            Collection<RTubeEndplateForces> cases = ((RTubeEndPlateLoadCasesList)GetRTubeEndPlateCases(issueData)).Cases.Items;
            int first = -1;
            int end = GetForcesCollectionCount(cases);
            if (end > 0)
            {
                first = 0;
                end++;
            }
            int governingCase = 0;
            RTubeEndplateResultData result = null;
            for (int caseIndex = first; caseIndex < end; caseIndex++)
            {
                object forcesCase = caseIndex == -1 ? GetRTubeEndplateForces(issueData) : cases[caseIndex < GetForcesCollectionCount(cases) ? caseIndex : governingCase];
                object forces = GetForces(forcesCase);
                double axial = GetNBarForce(forces);
                double moment = GetMoment(forces);
                double shear = GetVBarForce(forces);
                input.Forces = new Forces(moment, axial, shear);
                CalcHelperRTubeEndplate helper = new CalcHelperRTubeEndplate(input);

                result = new RTubeEndplateResultData();
                SetProfile1(result, new ProfileResultData(upper, upperMaterial, ForcesApply.Web));
                SetProfile2(result, new ProfileResultData(lower, lowerMaterial, ForcesApply.Web));
                SetEndPlate(result, new PlateResultData(plate, plateMaterial));
                SetBolts(result, new BoltResultData((BoltData)GetBolts(tubeEndplateData)));
                SetA(result, ToResultDouble(ToMilli(GetWeldThick(tubeEndplateData))));
                SetYm1(result, ToResultDouble(GetPartialSafetyCoeffM1(code)));
                SetYm2(result, ToResultDouble(GetPartialSafetyCoeffM2(code)));
                SetSectionClass(result, CalcUtils.GetSectionClass(upper, upperMaterial));
                SetSectionClassLow(result, CalcUtils.GetSectionClass(lower, lowerMaterial));
                // As in the other connections' checks, only load cases give the result a name (a lone force set's default name is made from a hidden text).
                SetResultForceName(result, caseIndex == -1 ? null : GetForceName(forcesCase));
                SetResultN(result, ToResultDouble(ToKilo(axial)));
                SetResultM(result, ToResultDouble(ToKilo(moment)));
                SetResultV(result, ToResultDouble(ToKilo(shear)));

                // The helper's resistances (kN, kNm) against the case's forces.
                SetBpRd(result, ToResultDouble(GetBpRd(helper)));
                SetFbRd(result, ToResultDouble(GetFbRd(helper)));
                result.FtRd = (ResultDouble)GetFtRd(helper);
                result.FvRd = (ResultDouble)GetFvRd(helper);
                SetNjRd(result, ToResultDouble(GetNjRd(helper)));
                SetTensionConditionProportion(result, ToResultDouble(ZeroIfNotFinite(AbsValue(ToKilo(axial)) / GetNjRd(helper))));
                SetMjRd(result, ToResultDouble(GetMjRd(helper)));
                result.BendingConditionProportion = (ResultDouble)ZeroIfNotFinite(AbsValue(ToKilo(moment)) / GetMjRd(helper));
                result.NMConditionProportion = (ResultDouble)(ToDouble(GetTensionConditionProportion(result)) + (double)result.BendingConditionProportion);
                result.VjRd = (ResultDouble)GetVjRd(helper);
                SetShearConditionProportion(result, ToResultDouble(ZeroIfNotFinite(AbsValue(ToKilo(shear)) / GetVjRd(helper))));
                SetNjRdLow(result, ToResultDouble(GetNjRdLow(helper)));
                SetVjRdLow(result, ToResultDouble(GetVjRdLow(helper)));
                result.colWarning = new ArrayList();

                // The bolt rows' tension capacities as the helper lists them.
                System.Collections.Generic.List<BoltRowCapacity> capacities = helper.FillcapacityOfRows();
                System.Collections.Generic.List<BoltRowData> rows = helper.FillBoltsTableProfile1();
                for (int row = 0; row < capacities.Count && row < rows.Count; row++)
                    result.TensionCapacityRows.Add(CreateTensionCapacityRow(capacities, rows, row));

                double ratio = Max(Max(ToDouble(GetTensionConditionProportion(result)), (double)result.BendingConditionProportion),
                    Max((double)result.NMConditionProportion, ToDouble(GetShearConditionProportion(result))));
                if (caseIndex < GetForcesCollectionCount(cases) && issueData.RTubeEndplateRatio < ratio)
                {
                    SetRTubeEndplateRatio(issueData, ratio);
                    governingCase = caseIndex;
                }
            }
            return result;
        }

        /// <summary>A ratio that came out NaN or infinite (a zero resistance) is reported as 0.</summary>
        private static double ZeroIfNotFinite(double ratio)
        {
            return double.IsNaN(ratio) || double.IsInfinity(ratio) ? 0d : ratio;
        }
    }
}
