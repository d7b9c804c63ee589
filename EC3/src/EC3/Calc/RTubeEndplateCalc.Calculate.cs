/*
 * Checks a splice of two rectangular tubes joined by an end plate and returns the result for the
 * issue. Calculate first reads the sections, materials, plate, bolts, stiffeners and code factors
 * once into a shared helper input, and works out each tube's own resistances. It then loops over
 * the force sets: each pass builds a new helper, copies its resistances and weld values into a
 * fresh result, divides the forces by them and takes the largest ratio. The issue's ratio is reset
 * to zero first and raised as cases run, and a last pass repeats the governing case so that its
 * result is the one returned. TakenInFull walks the helper's bolt rows for the moment check.
 */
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
        /// their ratios to the forces, the bolts' slip (EndPlateJoint.Slip), the rows' capacities
        /// and whether the moment takes every row in full go into the result. Returns the
        /// result of the governing case; its ratio is set on the issue.
        /// </summary>
        public override BraveRex.Data.BaseData Calculate(ProjectData data)
        {
            issueData = data.Issue;
            tubeEndplateData = (RTubeEndplateData)GetRTubeEndplateData(data.Element);
            // Zeroing first matters because the governing case is picked by a strict greater-than
            // against this value. A higher ratio left over from an earlier run would stop every
            // case from being recorded and would leave governingCase at 0.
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

            // One input object serves every pass, and only its Forces are replaced per case. The
            // geometry, material and stiffener data set here are therefore shared by all the
            // helpers built in the loop.
            CalcHelperInputRTubeEndplate input = new CalcHelperInputRTubeEndplate();
            input.CodeParameters = new CodeParameters(code);
            input.Profile1 = new Profile(upper, upperMaterial);
            input.Profile2 = new Profile(lower, lowerMaterial);
            input.Plate = new Plate(GetPlateWidth(plate), GetPlateHeight(plate), GetPlateThickness(plate), plateMaterial);
            input.Welding = new Welding(GetWeldThick(tubeEndplateData));
            input.Bolt = new CalcHelper.Bolt((BoltData)GetBolts(tubeEndplateData));
            // The side distance fills both of the last two arguments, so both sides of the plate
            // get the same distance.
            input.Shiftting = new Shiftting(GetBoltDistanceUpper(GetBolts(tubeEndplateData)), GetBoltDistanceLower(GetBolts(tubeEndplateData)), GetBoltDistanceSide(GetBolts(tubeEndplateData)), GetBoltDistanceSide(GetBolts(tubeEndplateData)));
            input.ColBaseStiffeners = new ColBaseStiffeners(IsWebStiffenersPresent(tubeEndplateData), false, IsTrapezStiffenersPresent(tubeEndplateData),
                GetStiffenerCutEs(webStiffeners), GetStiffenerThickness(webStiffeners), 0d, GetStiffenerThickness(trapezStiffeners),
                GetWeldThickStiffHor(tubeEndplateData), GetWeldThickStiffVer(tubeEndplateData), GetStiffenerHeight(webStiffeners), 0d, GetStiffenerHeight(trapezStiffeners));

            // The tubes' own resistances (kN, kNm): A fy / γM0, Wpl fy / γM0, Av fy / (√3 γM0).
            CapacityContext capacity = new CapacityContext();
            // Only γM0 is set on the capacity input. The tube resistances below do not depend on
            // the forces, so they are worked out once, before the case loop.
            capacity.Input = new InputData();
            capacity.Input.GammaM0 = code.PartialSafetyCoeffM0;
            double upperYield = GetMaterialResistanceForSection(upperMaterial, upper);
            double upperAxial = capacity.AxialResistance(DataCellToDouble(GetSectionSX(upper)), upperYield);
            double upperBending = capacity.BendingResistance(DataCellToDouble(GetSectionMSY(upper)), upperYield);
            double upperShear = capacity.ShearResistance(DataCellToDouble(GetSectionAvy(upper)), upperYield);
            double lowerYield = GetMaterialResistanceForSection(lowerMaterial, lower);
            double lowerAxial = capacity.AxialResistance(DataCellToDouble(GetSectionSX(lower)), lowerYield);
            double lowerBending = capacity.BendingResistance(DataCellToDouble(GetSectionMSY(lower)), lowerYield);

            Collection<RTubeEndplateForces> cases = ((RTubeEndPlateLoadCasesList)GetRTubeEndPlateCases(issueData)).Cases.Items;
            // With no load cases, first stays -1 and end stays 0, so the loop runs once on the
            // issue's own forces. With N cases the range is 0 to N inclusive. For N = 3 the passes
            // are 0, 1 and 2 for the cases, plus a fourth pass with index 3 that reruns the
            // governing case.
            int first = -1;
            int end = GetForcesCollectionCount(cases);
            if (end > 0)
            {
                first = 0;
                // The extra pass past the last case makes the returned result, which is always the
                // last one built, belong to the governing case rather than to whichever case came
                // last.
                end++;
            }
            int governingCase = 0;
            RTubeEndplateResultData result = null;
            for (int caseIndex = first; caseIndex < end; caseIndex++)
            {
                // Index -1 reads the issue's single force set, and an index past the last case
                // falls back to governingCase. Example: ratios 0.4, 0.9 and 0.7 leave
                // governingCase at 1, so pass 3 recomputes case 1.
                object forcesCase = caseIndex == -1 ? GetRTubeEndplateForces(issueData) : cases[caseIndex < GetForcesCollectionCount(cases) ? caseIndex : governingCase];
                object forces = GetForces(forcesCase);
                double axial = GetNBarForce(forces);
                double moment = GetMoment(forces);
                double shear = GetVBarForce(forces);
                // The forces are set on the shared input before the helper is built from it, so
                // each helper sees this case's moment, axial force and shear, in that argument
                // order.
                input.Forces = new Forces(moment, axial, shear);
                CalcHelperRTubeEndplate helper = new CalcHelperRTubeEndplate(input);

                // Each pass starts a fresh result. Earlier passes' results are dropped, and only
                // the last one is still held after the loop.
                result = new RTubeEndplateResultData();
                SetProfile1(result, new ProfileResultData(upper, upperMaterial, ForcesApply.Web));
                SetProfile2(result, new ProfileResultData(lower, lowerMaterial, ForcesApply.Web));
                SetEndPlate(result, new PlateResultData(plate, plateMaterial));
                SetBolts(result, new BoltResultData((BoltData)GetBolts(tubeEndplateData)));
                SetA(result, ToResultDouble(ToMilli(GetWeldThick(tubeEndplateData))));
                SetYm0(result, ToResultDouble(code.PartialSafetyCoeffM0));
                SetYm1(result, ToResultDouble(GetPartialSafetyCoeffM1(code)));
                SetYm2(result, ToResultDouble(GetPartialSafetyCoeffM2(code)));
                result.ym3 = (ResultDouble)GetPartialSafetyCoeffM3(code);
                result.ym3ser = (ResultDouble)code.PartialSafetyCoeffM3ser;
                // The stiffeners as given (mm).
                SetIsStiffWeb(result, GetStiffenerIsPresent(webStiffeners));
                SetIsStiffT(result, GetStiffenerIsPresent(trapezStiffeners));
                SetStiffMat(result, GetMaterialName(((Selector<Material>)GetStiffMaterial(tubeEndplateData)).Selected));
                result.StiffH = (ResultDouble)ToMilli(GetStiffenerHeight(webStiffeners));
                SetStiffH1(result, ToResultDouble(ToMilli(GetStiffenerCutH1(webStiffeners))));
                SetStiffL1(result, ToResultDouble(ToMilli(GetStiffenerCutL1(webStiffeners))));
                SetStiffES(result, ToResultDouble(ToMilli(GetStiffenerCutEs(webStiffeners))));
                SetStiffWebThick(result, ToResultDouble(ToMilli(GetStiffenerThickness(webStiffeners))));
                SetStiffTThick(result, ToResultDouble(ToMilli(GetStiffenerThickness(trapezStiffeners))));
                SetAsv(result, ToResultDouble(ToMilli(GetWeldThickStiffVer(tubeEndplateData))));
                SetAsh(result, ToResultDouble(ToMilli(GetWeldThickStiffHor(tubeEndplateData))));
                // Section classes are worked out per tube from its own section and material, so
                // the two sides can differ.
                SetSectionClass(result, CalcUtils.GetSectionClass(upper, upperMaterial));
                SetSectionClassLow(result, CalcUtils.GetSectionClass(lower, lowerMaterial));
                // As in the other connections' checks, only load cases give the result a name (a lone force set's default name is made from a hidden text).
                SetResultForceName(result, caseIndex == -1 ? null : GetForceName(forcesCase));
                // The stored N, M and V go through ToKilo, the same conversion every ratio below
                // applies to the forces before dividing.
                SetResultN(result, ToResultDouble(ToKilo(axial)));
                SetResultM(result, ToResultDouble(ToKilo(moment)));
                SetResultV(result, ToResultDouble(ToKilo(shear)));

                // The helper's resistances (kN, kNm) against the case's forces.
                SetBpRd(result, ToResultDouble(GetBpRd(helper)));
                SetFbRd(result, ToResultDouble(GetFbRd(helper)));
                SetFtRdExt(result, ToResultDouble(helper.FbRdExt));
                result.FtRd = (ResultDouble)GetFtRd(helper);
                result.FvRd = (ResultDouble)GetFvRd(helper);
                SetNjRd(result, ToResultDouble(GetNjRd(helper)));
                // Every ratio divides the force's magnitude, so the sign is ignored: a compressive
                // N is checked against NjRd here as well as against NcRd below. In double
                // arithmetic, a nonzero force over a zero resistance divides to infinity.
                SetTensionConditionProportion(result, ToResultDouble(CalcUtils.ZeroIfNaN(AbsValue(ToKilo(axial)) / GetNjRd(helper))));
                SetMjRd(result, ToResultDouble(GetMjRd(helper)));
                result.BendingConditionProportion = (ResultDouble)CalcUtils.ZeroIfNaN(AbsValue(ToKilo(moment)) / GetMjRd(helper));
                // The tension and bending ratios are added as a linear interaction, e.g. 0.30 +
                // 0.45 = 0.75. The tension term is read back from the result, so both terms are
                // the values after ZeroIfNaN.
                result.NMConditionProportion = (ResultDouble)(ToDouble(GetTensionConditionProportion(result)) + (double)result.BendingConditionProportion);
                result.VjRd = (ResultDouble)GetVjRd(helper);
                SetShearConditionProportion(result, ToResultDouble(CalcUtils.ZeroIfNaN(AbsValue(ToKilo(shear)) / GetVjRd(helper))));
                SetBLf(result, ToResultDouble(helper.Blf));
                // Slip (EndPlateJoint.Slip) of all the bolts; the end plate's net section across its
                // columns of bolts.
                BoltData bolts = (BoltData)GetBolts(tubeEndplateData);
                // The slip check is given the total bolt count, rows times columns (2 rows by 2
                // columns gives 4), and the column count for the plate's net section.
                EndPlateJoint.Slip slip = new EndPlateJoint.Slip(bolts, bolts.RowsCount * bolts.ColumnCount, plate, bolts.ColumnCount, plateMaterial, code);
                SetConCat(result, GetShearCategory(code));
                // Fill hands its values to the result through the setters passed in, so the
                // resistances used by the next two ratios come from the same slip object.
                slip.Fill(result, SetSlKs, SetSlMu, SetSlFpC, SetSlVsRdSer, SetSlNnetRd);
                // The first ratio divides the shear by the slip resistance, and the second divides
                // it by the plate's net-section resistance. Which of them count toward the
                // governing ratio depends on the shear category set just above.
                SetSlipControlConditionProportion(result, ToResultDouble(CalcUtils.ZeroIfNaN(AbsValue(ToKilo(shear)) / slip.VsRd)));
                SetSlipControlConditionProportionC(result, ToResultDouble(CalcUtils.ZeroIfNaN(AbsValue(ToKilo(shear)) / slip.NnetRd)));
                // The lower tube's side: the same checks against its own resistances.
                SetNjRdLow(result, ToResultDouble(GetNjRdLow(helper)));
                // The lower side divides the same case forces by the lower tube's resistances, all
                // taken from the same helper.
                result.TensionConditionProportionLow = (ResultDouble)CalcUtils.ZeroIfNaN(AbsValue(ToKilo(axial)) / GetNjRdLow(helper));
                result.MjRdLow = (ResultDouble)helper.MjRdLow;
                SetBendingConditionProportionLow(result, ToResultDouble(CalcUtils.ZeroIfNaN(AbsValue(ToKilo(moment)) / helper.MjRdLow)));
                SetNMConditionProportionLow(result, ToResultDouble(ToDouble(GetTensionConditionProportionLow(result)) + ToDouble(GetBendingConditionProportionLow(result))));
                SetVjRdLow(result, ToResultDouble(GetVjRdLow(helper)));
                // The lower side records the same Blf as the upper side, because the helper
                // exposes a single Blf.
                SetBLfLow(result, ToResultDouble(helper.Blf));
                SetShearConditionProportionLow(result, ToResultDouble(CalcUtils.ZeroIfNaN(AbsValue(ToKilo(shear)) / GetVjRdLow(helper))));

                // In compression the tubes bear on the plate: each side takes its tube's A fy / γM0.
                SetNcRd(result, ToResultDouble(upperAxial));
                SetCompressionConditionProportion(result, ToResultDouble(CalcUtils.ZeroIfNaN(AbsValue(ToKilo(axial)) / upperAxial)));
                SetNcRdLow(result, ToResultDouble(lowerAxial));
                SetCompressionConditionProportionLow(result, ToResultDouble(CalcUtils.ZeroIfNaN(AbsValue(ToKilo(axial)) / lowerAxial)));
                // The upper tube's own resistances to the forces at the joint.
                SetNtRd(result, ToResultDouble(upperAxial));
                SetMcRd(result, ToResultDouble(upperBending));
                SetVcRd(result, ToResultDouble(upperShear));
                SetMcRdLow(result, ToResultDouble(lowerBending));
                SetNNtRdProportion(result, ToResultDouble(CalcUtils.ZeroIfNaN(AbsValue(ToKilo(axial)) / upperAxial)));
                // The tube's tension and compression ratios share one divisor, A fy / γM0, so they
                // come out equal.
                SetNNcRdProportion(result, ToResultDouble(CalcUtils.ZeroIfNaN(AbsValue(ToKilo(axial)) / upperAxial)));
                SetMMcRdProportion(result, ToResultDouble(CalcUtils.ZeroIfNaN(AbsValue(ToKilo(moment)) / upperBending)));
                SetVVcRdProportion(result, ToResultDouble(CalcUtils.ZeroIfNaN(AbsValue(ToKilo(shear)) / upperShear)));

                // The welds of each tube to the plate (and of the stiffeners), as the helper works
                // them out (cm², cm⁴, MPa); it gives their utilisations in percent, the note reads
                // ratios.
                ResultWelding welds = helper.getResultWelding();
                result.WAw = (ResultDouble)ToSquareCenti(GetWeldAw(welds));
                SetWAwy(result, ToResultDouble(ToSquareCenti(GetWeldAwz(welds))));
                SetWIwy(result, ToResultDouble(ToTetraCenti(GetWeldIy(welds))));
                SetWTperp(result, ToResultDouble(ToMega(GetWeldTperpz(welds))));
                SetWTpar(result, ToResultDouble(ToMega(GetWeldTparz(welds))));
                SetBw(result, ToResultDouble(GetWeldBw(welds)));
                SetWVarSqrt(result, ToResultDouble(ToMega(welds.Sqz)));
                SetWFuBwYm2(result, ToResultDouble(ToMega(welds.FuBwYm)));
                SetWFuYm2(result, ToResultDouble(ToMega(welds.Fu09Ym)));
                // Percent becomes a ratio by dividing by 100, so a Prop1z of 85 is stored as 0.85.
                SetWeldsConditionProportion1(result, ToResultDouble(welds.Prop1z / 100d));
                result.WeldsConditionProportion2 = (ResultDouble)(welds.Prop2z / 100d);
                SetWAver(result, ToResultDouble(ToSquareCenti(GetWeldAverz(welds))));
                SetWNf(result, ToResultDouble(ToKilo(GetWeldNfz(welds))));
                SetWTperpColStif(result, ToResultDouble(ToMega(GetWeldTperpColStifz(welds))));
                SetWTparColStif(result, ToResultDouble(ToMega(GetWeldTparColStifz(welds))));
                SetWVarSqrtColStif(result, ToResultDouble(ToMega(welds.SqColStifz)));
                SetWeldsConditionProportionColStif1(result, ToResultDouble(welds.PropColStif1z / 100d));
                SetWeldsConditionProportionColStif2(result, ToResultDouble(welds.PropColStif2z / 100d));
                // The lower tube's welds come from a separate call and fill the Low fields in the
                // same order as the upper ones.
                ResultWelding lowWelds = helper.getResultWeldingLow();
                SetWAwLow(result, ToResultDouble(ToSquareCenti(GetWeldAw(lowWelds))));
                SetWAwyLow(result, ToResultDouble(ToSquareCenti(GetWeldAwz(lowWelds))));
                SetWIwyLow(result, ToResultDouble(ToTetraCenti(GetWeldIy(lowWelds))));
                SetWTperpLow(result, ToResultDouble(ToMega(GetWeldTperpz(lowWelds))));
                SetWTparLow(result, ToResultDouble(ToMega(GetWeldTparz(lowWelds))));
                result.BwLow = (ResultDouble)GetWeldBw(lowWelds);
                SetWVarSqrtLow(result, ToResultDouble(ToMega(lowWelds.Sqz)));
                SetWFuBwYm2Low(result, ToResultDouble(ToMega(lowWelds.FuBwYm)));
                SetWFuYm2Low(result, ToResultDouble(ToMega(lowWelds.Fu09Ym)));
                SetWeldsConditionProportion1Low(result, ToResultDouble(lowWelds.Prop1z / 100d));
                SetWeldsConditionProportion2Low(result, ToResultDouble(lowWelds.Prop2z / 100d));
                SetWAverLow(result, ToResultDouble(ToSquareCenti(GetWeldAverz(lowWelds))));
                SetWNfLow(result, ToResultDouble(ToKilo(GetWeldNfz(lowWelds))));
                SetWTperpColStifLow(result, ToResultDouble(ToMega(GetWeldTperpColStifz(lowWelds))));
                SetWTparColStifLow(result, ToResultDouble(ToMega(GetWeldTparColStifz(lowWelds))));
                SetWVarSqrtColStifLow(result, ToResultDouble(ToMega(lowWelds.SqColStifz)));
                SetWeldsConditionProportionColStif1Low(result, ToResultDouble(lowWelds.PropColStif1z / 100d));
                SetWeldsConditionProportionColStif2Low(result, ToResultDouble(lowWelds.PropColStif2z / 100d));
                // The warning list starts empty on every pass, and nothing in this method adds to
                // it.
                SetColWarning(result, new ArrayList());

                // The bolt rows' tension capacities as the helper lists them.
                System.Collections.Generic.List<BoltRowCapacity> capacities = helper.FillcapacityOfRows();
                System.Collections.Generic.List<BoltRowData> rows = helper.FillBoltsTableProfile1();
                // Rows are paired by index, and the loop stops at the shorter of the two lists, so
                // a row without a matching capacity is not listed.
                for (int row = 0; row < capacities.Count && row < rows.Count; row++)
                    result.TensionCapacityRows.Add(CreateTensionCapacityRow(capacities, rows, row));
                // Whether under the moment every row in tension is taken in full, on each side.
                SetIsNextRow(result, TakenInFull(capacities, rows));
                // The lower side repeats the check on the helper's second pair of capacity and
                // bolt tables.
                result.isNextRowLow = TakenInFull(helper.FillcapacityOfRowsLow(), helper.FillBoltsTableProfile2());

                // The case's governing ratio: every check its note makes (the upper stiffeners' welds
                // where there are stiffeners).
                double ratio = 0d;
                foreach (ResultDouble check in new ResultDouble[] {
                    result.TensionConditionProportion, result.BendingConditionProportion, result.NMConditionProportion, result.ShearConditionProportion,
                    result.TensionConditionProportionLow, result.BendingConditionProportionLow, result.NMConditionProportionLow, result.ShearConditionProportionLow,
                    result.CompressionConditionProportion, result.CompressionConditionProportionLow, result.NNtRdProportion, result.MMcRdProportion, result.VVcRdProportion,
                    result.WeldsConditionProportion1, result.WeldsConditionProportion2, result.WeldsConditionProportion1Low, result.WeldsConditionProportion2Low })
                    ratio = Max(ratio, check);
                // Stiffener weld ratios count only when either stiffener type is present;
                // otherwise they are left out.
                if (result.isStiffWeb || result.isStiffT)
                    ratio = Max(ratio, Max(ToDouble(GetWeldsConditionProportionColStif1(result)), ToDouble(GetWeldsConditionProportionColStif2(result))));
                // Category A adds no slip ratio, B adds the slip ratio, and C adds both the slip
                // and net-section ratios. Example: category B with a slip ratio of 0.6 and a
                // net-section ratio of 1.2 adds only 0.6.
                if (result.ConCat != ConnectionShearCategory.A)
                    ratio = Max(ratio, Max(ToDouble(result.SlipControlConditionProportion),
                        result.ConCat == ConnectionShearCategory.C ? ToDouble(GetSlipControlConditionProportionC(result)) : 0d));
                // The rerun pass has caseIndex equal to the count, so it never updates the issue.
                // With no cases, index -1 is below the count of 0, so the single force set's ratio
                // is recorded. Ties keep the earlier case because the test is strict.
                if (caseIndex < GetForcesCollectionCount(cases) && issueData.RTubeEndplateRatio < ratio)
                {
                    SetRTubeEndplateRatio(issueData, ratio);
                    governingCase = caseIndex;
                }
            }
            // The loop always runs at least once, so result is set. It holds the last pass: the
            // governing case's result when there are cases, otherwise the result for the issue's
            // single force set.
            return result;
        }

        /// <summary>
        /// Whether the helper's bolt rows in tension (hj &gt; 0) each take their whole resistance
        /// FtRd under the moment (FtjRdM, which the compression flange and the rows above may cut).
        /// </summary>
        private static bool TakenInFull(System.Collections.Generic.List<BoltRowCapacity> capacities, System.Collections.Generic.List<BoltRowData> rows)
        {
            // Rows are paired by index up to the shorter list, and the check returns false on the
            // first row that fails. With no rows it returns true. Each call gets the row's Hj, its
            // capacity under the moment and its full resistance.
            for (int row = 0; row < capacities.Count && row < rows.Count; row++)
                if (!EndPlateJoint.TakenInFull(rows[row].Hj, capacities[row].FtjRdM, capacities[row].FtRd))
                    return false;
            return true;
        }

    }
}
