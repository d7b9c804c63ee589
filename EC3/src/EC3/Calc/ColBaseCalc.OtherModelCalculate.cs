/*
 * Runs the design check of a column base for one issue and returns the result of the last check
 * pass. It copies the issue's geometry, materials, stiffeners, anchor bolts and welds into two
 * CheckData objects, check and crossCheck, with lengths in milli units. Both objects take
 * identical inputs except for the force components and the bending modulus source. The loop then
 * runs one pass per load case and a final pass that recomputes the governing case, or a single
 * pass on the issue's global forces when there are no cases. Each pass resets the working values,
 * runs the prepare and resistance steps, computes the ratios and hands both objects to
 * MethodLastPart1.
 */
using System;
using System.Collections.Generic;
using EC3.Data;
using EC3.Calc.CalcHelper;
using BraveRex.Converters;

namespace EC3.Calc
{
    public partial class ColBaseCalc : BaseCalc
    {
        /// <summary>
        /// Sets _issue, _colBaseData and _calculation as fields, so they keep this call's values
        /// after it returns. The method returns the result of the last pass only: the rerun of the
        /// governing case, or the single global-forces pass when the issue has no cases.
        /// </summary>
        public override BraveRex.Data.BaseData Calculate(ProjectData data)
        {
            _issue = data.Issue;
            // The ratio is reset because the case loop only raises it when a pass produces a
            // larger value. Without the reset, a previous run's ratio could hide every case of
            // this run.
            _issue.ColBaseRatio = 0;
            _colBaseData = data.Element.ColBaseData;
            // Left at its default and passed unchanged to every MethodLastPart1 call.
            var options = default(CaseOptions);

            #region Données de calcul
            // Builds the input of ColBaseVerification.Context from the same column-base data used
            // for the checks below. The resulting context is stored in _calculation and is not
            // read again in this method.
            var dataCalcul = new CalcHelperInputColBase();
            dataCalcul.CodeParameters = new CodeParameters(GetCodeParameters(_issue.Element));
            dataCalcul.Profile = new Profile(GetProfileSection(_colBaseData).Selected, _colBaseData.ColumnMaterial.Selected);
            dataCalcul.Plate = new Plate(GetPlateLength(GetBasePlate(_colBaseData)), GetPlateWidth(GetBasePlate(_colBaseData)),
                GetPlateThickness(GetBasePlate(_colBaseData)), GetPlateMaterial(_colBaseData).Selected);
            dataCalcul.Welding = new Welding(GetWeldThickness(_colBaseData));

            // These are the issue's global forces, independent of the load cases listed in
            // ColBaseCases.
            var issueForces = _issue.ColBaseForces.Forces;
            dataCalcul.Forces = new CalcHelper.Forces(issueForces.Moment, issueForces.HBarForceX, issueForces.HBarForceY,
                issueForces.AxialForce, issueForces.VBarForceY);

            dataCalcul.ColBaseStiffeners = new ColBaseStiffeners(GetColumnSection(_colBaseData),
                _colBaseData.IsFlangeStiffenersPresent, GetColumnMaterial(_colBaseData),
                _colBaseData.StiffenerCut.Es, _colBaseData.StiffenerCut.Thickness, _colBaseData.TopStiffeners.Thickness, _colBaseData.HorizontalStiffeners.Thickness,
                _colBaseData.SupplyType, _colBaseData.TypeOfLoading, GetStiffenerHeight(_colBaseData.StiffenerCut),
                GetStiffenerHeight(_colBaseData.TopStiffeners), GetStiffenerHeight(_colBaseData.HorizontalStiffeners), 1d);

            // MuValue and ShearForce are also used as ShiftLength and ShiftWidth in the plate
            // region. The last two arguments are fixed at zero.
            dataCalcul.Shiftting = new Shiftting(_colBaseData.MuValue, _colBaseData.ShearForce, 0d, 0d);
            dataCalcul.AnchorBolt = new CalcHelper.Bolt(_colBaseData.AnchorBolts);

            _calculation = new ColBaseVerification.Context(dataCalcul);
            #endregion

            // The two objects receive the same coefficients, geometry and materials. They differ
            // in the force components assigned in the case loop, in the UseShearAreaY flag and in
            // the bending modulus that includes stiffener increments.
            var check = new CheckData();
            var crossCheck = new CheckData();

            #region Coefficients
            check.CodeFactorA = GetFactorA(GetCodeParameters(data.Element));
            // Each coefficient is computed once for check and then copied to crossCheck, so the
            // two objects never disagree on code factors.
            crossCheck.CodeFactorA = check.CodeFactorA;
            check.GammaM0 = GetGammaM0(GetCodeParameters(_issue.Element));
            check.CodeFactorB = GetFactorB(GetCodeParameters(_issue.Element));
            check.CodeFactorC = GetFactorC(GetCodeParameters(_issue.Element));
            check.CodeFactorD = GetFactorD(GetCodeParameters(_issue.Element));
            crossCheck.GammaM0 = check.GammaM0;
            crossCheck.CodeFactorB = check.CodeFactorB;
            crossCheck.CodeFactorC = check.CodeFactorC;
            crossCheck.CodeFactorD = check.CodeFactorD;
            #endregion

            #region Calcul profil
            check.ColumnSection = _colBaseData.ColumnSection.Selected;
            check.ColumnSteel = GetColumnSteel(_colBaseData).Selected;
            check.ColumnSetting = GetColumnSetting(_colBaseData);
            check.ColumnHeight = Units.ValueToMilli((double)GetSectionHeight(check.ColumnSection));
            check.ColumnWidth = Units.ValueToMilli((double)CellValue(GetSectionWidth(check.ColumnSection)));
            check.ColumnDistance = Units.ValueToMilli(GetColumnDistance(_colBaseData));
            check.ColumnWebThickness = Units.ValueToMilli((double)CellValue(GetWebThickness(check.ColumnSection)));
            check.ColumnFlangeThickness = Units.ValueToMilli((double)CellValue(GetFlangeThickness(check.ColumnSection)));
            check.ColumnRootRadius = Units.ValueToMilli((double)CellValue(GetRootRadius(check.ColumnSection)));
            check.BendingModulus = Units.ValueToCubicMilli((double)CellValue(check.ColumnSection.MSY));
            check.Modulus = Units.ValueToCubicMilli((double)CellValue(GetModulus(check.ColumnSection)));
            check.Area = Units.ValueToSquareMilli((double)CellValue(GetArea(check.ColumnSection)));
            check.ShearAreaY = Units.ValueToSquareMilli((double)CellValue(check.ColumnSection.Avy));
            check.ShearAreaZ = Units.ValueToSquareMilli((double)CellValue(GetShearAreaZ(check.ColumnSection)));
            check.YieldStrength = GetYieldStrength(_colBaseData.ColumnMaterial.Selected, GetProfileSection(_colBaseData).Selected);
            // The section class is derived from the issue's global forces. It is computed once
            // here and stays the same in every case pass.
            check.SectionClass = CalcUtils.GetSectionClass(check.ColumnSection, check.ColumnSteel, GetClassificationForce(_issue.ColBaseForces.Forces));

            // Only these profile values are copied here; crossCheck's Modulus is first assigned in
            // the stiffener region.
            crossCheck.ColumnSection = check.ColumnSection;
            crossCheck.ColumnSteel = check.ColumnSteel;
            crossCheck.ColumnSetting = check.ColumnSetting;
            crossCheck.ColumnHeight = check.ColumnHeight;
            crossCheck.ColumnWidth = check.ColumnWidth;
            crossCheck.ColumnDistance = check.ColumnDistance;
            crossCheck.ColumnWebThickness = check.ColumnWebThickness;
            crossCheck.ColumnFlangeThickness = check.ColumnFlangeThickness;
            crossCheck.ColumnRootRadius = check.ColumnRootRadius;
            crossCheck.BendingModulus = check.BendingModulus;
            crossCheck.Area = check.Area;
            crossCheck.ShearAreaY = check.ShearAreaY;
            crossCheck.ShearAreaZ = check.ShearAreaZ;
            crossCheck.YieldStrength = check.YieldStrength;
            crossCheck.SectionClass = check.SectionClass;
            #endregion

            #region Calcul embase
            check.BaseSection = GetBaseSection(_colBaseData).Selected;
            check.BaseMaterial = GetBaseMaterial(_colBaseData).Selected;
            // For section kinds 1 to 4, the section width becomes the base length, the height
            // becomes the base width and the offset comes from the base length setting. For any
            // other kind, the section H gives the length, the base length setting gives the width
            // and the section width gives the offset.
            if (GetSectionKind(check.BaseSection) >= 1 && GetSectionKind(check.BaseSection) <= 4)
            {
                check.BaseLength = Units.ValueToMilli((double)CellValue(GetSectionWidth(check.BaseSection)));
                check.BaseWidth = Units.ValueToMilli((double)CellValue(GetSectionHeight(check.BaseSection)));
                check.BaseOffset = Units.ValueToMilli(GetBaseLength(_colBaseData));
            }
            else
            {
                check.BaseLength = Units.ValueToMilli((double)check.BaseSection.H);
                check.BaseWidth = Units.ValueToMilli(GetBaseLength(_colBaseData));
                check.BaseOffset = Units.ValueToMilli((double)CellValue(GetSectionWidth(check.BaseSection)));
            }

            check.BaseWebThickness = Units.ValueToMilli((double)GetWebThickness(check.BaseSection));
            check.BaseFlangeThickness = Units.ValueToMilli((double)CellValue(GetFlangeThickness(check.BaseSection)));
            check.BaseRootRadius = Units.ValueToMilli((double)CellValue(GetRootRadius(check.BaseSection)));
            check.BaseYieldStrength = GetBaseYieldStrength(GetBaseMaterial(_colBaseData).Selected, GetBaseSection(_colBaseData).Selected);
            check.BaseSetting = GetBaseSetting(_colBaseData);

            crossCheck.BaseSection = check.BaseSection;
            crossCheck.BaseMaterial = check.BaseMaterial;
            crossCheck.BaseLength = check.BaseLength;
            crossCheck.BaseWidth = check.BaseWidth;
            crossCheck.BaseOffset = check.BaseOffset;
            crossCheck.BaseWebThickness = check.BaseWebThickness;
            crossCheck.BaseFlangeThickness = check.BaseFlangeThickness;
            crossCheck.BaseRootRadius = check.BaseRootRadius;
            crossCheck.BaseYieldStrength = check.BaseYieldStrength;
            crossCheck.BaseSetting = check.BaseSetting;

            // The box dimensions and clearance are converted to milli units. The four options are
            // copied as returned.
            check.BoxLength = Units.ValueToMilli(GetBoxLength(GetBox(_colBaseData)));
            check.BoxWidth = Units.ValueToMilli(GetBoxWidth(GetBox(_colBaseData)));
            check.BoxHeight = Units.ValueToMilli(GetBox(_colBaseData).Height);
            check.Clearance = Units.ValueToMilli(GetClearance(_colBaseData));
            check.OptionA = GetOptionA(_colBaseData);
            check.OptionB = GetOptionB(_colBaseData);
            check.OptionC = GetOptionC(_colBaseData);
            check.OptionD = GetOptionD(_colBaseData);

            crossCheck.BoxLength = check.BoxLength;
            crossCheck.BoxWidth = check.BoxWidth;
            crossCheck.BoxHeight = check.BoxHeight;
            crossCheck.Clearance = check.Clearance;
            crossCheck.OptionA = check.OptionA;
            crossCheck.OptionB = check.OptionB;
            crossCheck.OptionC = check.OptionC;
            crossCheck.OptionD = check.OptionD;
            #endregion

            #region Calcul bâche
            check.PlateMaterial = GetPlateMaterial(_colBaseData).Selected;
            check.PlateWidth = Units.ValueToMilli(GetPlateWidth(GetBasePlate(_colBaseData)));
            check.PlateLength = Units.ValueToMilli(GetPlateLength(GetBasePlate(_colBaseData)));
            check.ShiftLength = Units.ValueToMilli(_colBaseData.MuValue);
            check.ShiftWidth = Units.ValueToMilli(_colBaseData.ShearForce);
            check.PlateThickness = Units.ValueToMilli(GetPlateThickness(GetBasePlate(_colBaseData)));
            // Both strengths are looked up from the plate material with the raw plate thickness,
            // not the milli-converted value stored in PlateThickness.
            check.PlateYieldStrength = GetPlateYieldStrength(GetPlateMaterial(_colBaseData).Selected, GetPlateThickness(GetBasePlate(_colBaseData)));
            check.PlateMaximumStrength = GetPlateMaterial(_colBaseData).Selected.GetMaximum(GetPlateThickness(GetBasePlate(_colBaseData)));

            crossCheck.PlateMaterial = check.PlateMaterial;
            crossCheck.PlateWidth = check.PlateWidth;
            crossCheck.PlateLength = check.PlateLength;
            crossCheck.ShiftLength = check.ShiftLength;
            crossCheck.ShiftWidth = check.ShiftWidth;
            crossCheck.PlateThickness = check.PlateThickness;
            crossCheck.PlateYieldStrength = check.PlateYieldStrength;
            crossCheck.PlateMaximumStrength = check.PlateMaximumStrength;
            #endregion

            #region Calcul des raidisseurs
            check.StiffenerMaterial = GetStiffenerMaterial(_colBaseData).Selected;
            check.CutStiffenerHeight = Units.ValueToMilli(GetStiffenerHeight(_colBaseData.StiffenerCut));
            check.CutStiffenerLength = Units.ValueToMilli(GetStiffenerLength(_colBaseData.StiffenerCut));
            check.CutStiffenerWidth = Units.ValueToMilli(GetStiffenerWidth(_colBaseData.StiffenerCut));
            check.CutStiffenerL1 = Units.ValueToMilli(_colBaseData.StiffenerCut.L1);
            // A single yield strength serves all stiffeners. It is read for the thickest of the
            // cut, top and horizontal stiffeners, e.g. thicknesses 10, 12 and 8 give the
            // resistance at 12.
            check.StiffenerYieldStrength = GetStiffenerMaterial(_colBaseData).Selected.GetResistance(Math.Max(_colBaseData.StiffenerCut.Thickness,
                Math.Max(_colBaseData.TopStiffeners.Thickness, _colBaseData.HorizontalStiffeners.Thickness)));
            check.CutStiffenerActive = IsActive(_colBaseData.StiffenerCut);
            check.CutStiffenerThickness = Units.ValueToMilli(_colBaseData.StiffenerCut.Thickness);
            check.TopStiffenerActive = IsActive(_colBaseData.TopStiffeners);
            check.TopStiffenerThickness = Units.ValueToMilli(_colBaseData.TopStiffeners.Thickness);
            check.HorizontalStiffenerActive = IsActive(_colBaseData.HorizontalStiffeners);
            check.HorizontalStiffenerThickness = Units.ValueToMilli(_colBaseData.HorizontalStiffeners.Thickness);

            // Must run after every stiffener field above is set, since the increments are computed
            // from check. The following lines overwrite the section properties set in the profile
            // region by adding each increment to the bare section value before conversion, e.g. a
            // section area of 50 plus an increment of 10 is converted as 60.
            check.StiffenerIncrements = GetStiffenerIncrements(check);
            check.Area = Units.ValueToSquareMilli((double)CellValue(GetArea(check.ColumnSection)) + check.StiffenerIncrements.Area);
            check.ShearAreaY = Units.ValueToSquareMilli((double)CellValue(check.ColumnSection.Avy) + check.StiffenerIncrements.ShearAreaY);
            check.ShearAreaZ = Units.ValueToSquareMilli((double)CellValue(GetShearAreaZ(check.ColumnSection)) + check.StiffenerIncrements.ShearAreaZ);
            check.BendingModulus = Units.ValueToCubicMilli((double)CellValue(check.ColumnSection.MSY) + check.StiffenerIncrements.BendingModulus);
            check.Modulus = Units.ValueToCubicMilli((double)CellValue(GetModulus(check.ColumnSection)) + check.StiffenerIncrements.Modulus);

            crossCheck.StiffenerMaterial = check.StiffenerMaterial;
            crossCheck.CutStiffenerHeight = check.CutStiffenerHeight;
            crossCheck.CutStiffenerLength = check.CutStiffenerLength;
            crossCheck.CutStiffenerWidth = check.CutStiffenerWidth;
            crossCheck.CutStiffenerL1 = check.CutStiffenerL1;
            crossCheck.StiffenerYieldStrength = check.StiffenerYieldStrength;
            crossCheck.CutStiffenerActive = check.CutStiffenerActive;
            crossCheck.CutStiffenerThickness = check.CutStiffenerThickness;
            crossCheck.TopStiffenerActive = check.TopStiffenerActive;
            crossCheck.TopStiffenerThickness = check.TopStiffenerThickness;
            crossCheck.HorizontalStiffenerActive = check.HorizontalStiffenerActive;
            crossCheck.HorizontalStiffenerThickness = check.HorizontalStiffenerThickness;

            // crossCheck's increments are computed from its own copied fields rather than reused
            // from check. Its bending modulus below starts from GetModulusZ instead of MSY.
            crossCheck.StiffenerIncrements = GetStiffenerIncrements(crossCheck);
            crossCheck.Area = Units.ValueToSquareMilli((double)CellValue(GetArea(crossCheck.ColumnSection)) + crossCheck.StiffenerIncrements.Area);
            crossCheck.ShearAreaY = Units.ValueToSquareMilli((double)CellValue(crossCheck.ColumnSection.Avy) + crossCheck.StiffenerIncrements.ShearAreaY);
            crossCheck.ShearAreaZ = Units.ValueToSquareMilli((double)CellValue(GetShearAreaZ(crossCheck.ColumnSection)) + crossCheck.StiffenerIncrements.ShearAreaZ);
            crossCheck.BendingModulus = Units.ValueToCubicMilli((double)CellValue(GetModulusZ(crossCheck.ColumnSection)) + crossCheck.StiffenerIncrements.BendingModulus);
            crossCheck.Modulus = Units.ValueToCubicMilli((double)CellValue(GetModulus(crossCheck.ColumnSection)) + crossCheck.StiffenerIncrements.Modulus);
            #endregion

            #region Calcul du boulon d'ancrage
            check.AnchorBolts = _colBaseData.AnchorBolts;
            check.AnchorType = GetAnchorType(_colBaseData.AnchorBolts);
            check.BoltDiameter = GetBoltDiameter(GetBoltSelector(_colBaseData.AnchorBolts).Selected);
            check.BoltStressArea = GetBoltStressArea(GetBoltSelector(_colBaseData.AnchorBolts).Selected);
            check.BoltRows = GetRowCount(_colBaseData.AnchorBolts);
            check.BoltColumns = GetColumnCount(_colBaseData.AnchorBolts);
            // Both distances are rounded to one decimal after conversion, e.g. 42.56 becomes 42.6.
            check.BoltEdgeDistance = Math.Round(Units.ValueToMilli(GetEdgeDistance(_colBaseData.AnchorBolts)), 1);
            check.BoltSideDistance = Math.Round(Units.ValueToMilli(_colBaseData.AnchorBolts.DistanceSide), 1);
            // Yield and ultimate strengths come from the selected bolt class and are converted
            // with ToStress.
            check.BoltYieldStrength = ToStress(GetBoltClassYield(GetBoltClassSelector(_colBaseData.AnchorBolts).Selected));
            check.BoltUltimateStrength = ToStress(GetBoltClassUltimate(GetBoltClassSelector(_colBaseData.AnchorBolts).Selected));
            check.AnchorageOption = GetAnchorageOption(_colBaseData);
            check.EmbedmentLength = Units.ValueToMilli(GetEmbedmentLength(_colBaseData.AnchorBolts));

            crossCheck.AnchorBolts = check.AnchorBolts;
            crossCheck.AnchorType = check.AnchorType;
            crossCheck.BoltDiameter = check.BoltDiameter;
            crossCheck.BoltStressArea = check.BoltStressArea;
            crossCheck.BoltRows = check.BoltRows;
            crossCheck.BoltColumns = check.BoltColumns;
            crossCheck.BoltEdgeDistance = check.BoltEdgeDistance;
            crossCheck.BoltSideDistance = check.BoltSideDistance;
            crossCheck.BoltYieldStrength = check.BoltYieldStrength;
            crossCheck.BoltUltimateStrength = check.BoltUltimateStrength;
            crossCheck.AnchorageOption = check.AnchorageOption;
            crossCheck.EmbedmentLength = check.EmbedmentLength;

            // Each object gets its own list filled with the same converted spacings, so changes to
            // one list do not show in the other.
            check.BoltSpacings = new List<double>();
            crossCheck.BoltSpacings = new List<double>();
            for (var g = 0; g < _colBaseData.AnchorBolts.ListSpaces.Count; g++)
            {
                check.BoltSpacings.Add(Units.ValueToMilli(_colBaseData.AnchorBolts.ListSpaces[g]));
                crossCheck.BoltSpacings.Add(Units.ValueToMilli(_colBaseData.AnchorBolts.ListSpaces[g]));
            }

            check.BoltColumnSpacings = new List<double>();
            crossCheck.BoltColumnSpacings = new List<double>();
            for (var h = 0; h < _colBaseData.AnchorBolts.ListSpacesColumn.Count; h++)
            {
                check.BoltColumnSpacings.Add(Units.ValueToMilli(_colBaseData.AnchorBolts.ListSpacesColumn[h]));
                crossCheck.BoltColumnSpacings.Add(Units.ValueToMilli(_colBaseData.AnchorBolts.ListSpacesColumn[h]));
            }

            int boltCount;
            // A single row or a single column counts every bolt in that line. Otherwise only the
            // bolts on the perimeter of the grid are counted: both full columns-wise lines plus
            // the two end bolts of each inner row. For example, 3 rows by 4 columns gives 2×4 +
            // 2×(3−2) = 10 bolts, and 2 by 2 gives 4.
            if (check.BoltRows == 1d)
            {
                boltCount = (int)check.BoltColumns;
            }
            else if (check.BoltColumns == 1d)
            {
                boltCount = (int)check.BoltRows;
            }
            else
            {
                boltCount = (int)(2d * check.BoltColumns + 2d * (check.BoltRows - 2d));
            }
            check.BoltCount = boltCount;
            crossCheck.BoltCount = check.BoltCount;
            #endregion

            #region Calcul des soudures
            // Weld depth, throat and cover are converted to milli units; loading and supply types
            // are turned into numbers with ToNumber.
            check.Depth = Units.ValueToMilli(GetDepth(_colBaseData));
            check.WeldThickness = Units.ValueToMilli(GetWeldThickness(_colBaseData));
            check.LoadingValue = ToNumber(_colBaseData.TypeOfLoading);
            check.SupplyValue = ToNumber(_colBaseData.SupplyType);
            check.Cover = Units.ValueToMilli(GetCover(_colBaseData));

            crossCheck.Depth = check.Depth;
            crossCheck.WeldThickness = check.WeldThickness;
            crossCheck.LoadingValue = check.LoadingValue;
            crossCheck.SupplyValue = check.SupplyValue;
            crossCheck.Cover = check.Cover;
            #endregion

            // The shear ratio of check below uses ShearAreaY because this flag is true. crossCheck
            // carries the opposite setting.
            check.UseShearAreaY = true;
            crossCheck.UseShearAreaY = false;

            // governingCase starts at 0, so the final pass reruns the first case when no case ever
            // raises the stored ratio.
            var governingCase = 0;
            double ratio = 0;
            var firstIndex = -1;
            // With no cases the range is -1 to 0, which gives one pass on the global forces. With
            // N cases it is 0 to N+1, which gives N case passes plus one final pass at i == N. For
            // example, 3 cases run i = 0, 1, 2 and then 3.
            var lastIndex = _issue.ColBaseCases.Cases.Items.Count;
            if (lastIndex > 0)
            {
                firstIndex = 0;
                lastIndex++;
            }

            ColBaseResultData result = null;

            // check and crossCheck are reused across passes, so every per-pass field is reassigned
            // or reset inside the loop.
            for (var i = firstIndex; i < lastIndex; i++)
            {
                // Reached only when the issue has no load cases. CaseName is left unset on this
                // pass.
                if (i == -1)
                {
                    check.NormalForce = _issue.ColBaseForces.Forces.HBarForceY;
                    check.ShearForce = _issue.ColBaseForces.Forces.AxialForce;
                    check.Moment = _issue.ColBaseForces.Forces.Moment;
                    crossCheck.NormalForce = _issue.ColBaseForces.Forces.HBarForceY;
                    crossCheck.ShearForce = _issue.ColBaseForces.Forces.VBarForceY;
                    crossCheck.Moment = _issue.ColBaseForces.Forces.HBarForceX;
                }
                else if (i < _issue.ColBaseCases.Cases.Items.Count)
                {
                    // check and crossCheck read different components of the same case forces, so
                    // they test different force combinations.
                    check.CaseName = _issue.ColBaseCases.Cases.Items[i].Name;
                    check.NormalForce = _issue.ColBaseCases.Cases.Items[i].Forces.HBarForceY;
                    check.ShearForce = _issue.ColBaseCases.Cases.Items[i].Forces.AxialForce;
                    check.Moment = _issue.ColBaseCases.Cases.Items[i].Forces.Moment;
                    crossCheck.NormalForce = _issue.ColBaseCases.Cases.Items[i].Forces.HBarForceY;
                    crossCheck.ShearForce = _issue.ColBaseCases.Cases.Items[i].Forces.VBarForceY;
                    crossCheck.Moment = _issue.ColBaseCases.Cases.Items[i].Forces.HBarForceX;
                }
                else
                {
                    // Nouveau calcul du cas dimensionnant.
                    check.CaseName = _issue.ColBaseCases.Cases.Items[governingCase].Name;
                    // Rerunning the governing case makes the returned result describe that case
                    // rather than whichever case happened to be last in the list.
                    check.NormalForce = _issue.ColBaseCases.Cases.Items[governingCase].Forces.HBarForceY;
                    check.ShearForce = _issue.ColBaseCases.Cases.Items[governingCase].Forces.AxialForce;
                    check.Moment = _issue.ColBaseCases.Cases.Items[governingCase].Forces.Moment;
                    crossCheck.NormalForce = _issue.ColBaseCases.Cases.Items[governingCase].Forces.HBarForceY;
                    crossCheck.ShearForce = _issue.ColBaseCases.Cases.Items[governingCase].Forces.VBarForceY;
                    crossCheck.Moment = _issue.ColBaseCases.Cases.Items[governingCase].Forces.HBarForceX;
                }

                // Zeroing the working values and resistances keeps values from the previous pass
                // from feeding into this pass's preparation and resistance steps.
                check.WorkValue1 = 0d;
                check.WorkValue2 = 0d;
                check.WorkValue3 = 0d;
                check.WorkValue4 = 0d;
                check.WorkValue5 = 0d;
                check.WorkValue6 = 0d;
                check.AxialResistance = 0d;
                check.AxialRatio = 0d;
                check.ShearResistance = 0d;
                check.ShearRatio = 0d;
                check.MomentResistance = 0d;
                check.MomentRatio = 0d;

                crossCheck.WorkValue1 = 0d;
                crossCheck.WorkValue2 = 0d;
                crossCheck.WorkValue3 = 0d;
                crossCheck.WorkValue4 = 0d;
                crossCheck.WorkValue5 = 0d;
                crossCheck.WorkValue6 = 0d;
                crossCheck.AxialResistance = 0d;
                crossCheck.AxialRatio = 0d;
                crossCheck.ShearResistance = 0d;
                crossCheck.ShearRatio = 0d;
                crossCheck.MomentResistance = 0d;
                crossCheck.MomentRatio = 0d;

                // check is fully prepared before crossCheck. Within each object the three prepare
                // steps run before ComputeResistances, whose Resistances value the moment ratio
                // reads below.
                PrepareGeometry(check);
                PrepareBolts(check);
                PrepareStiffeners(check);
                ComputeResistances(check);

                PrepareGeometry(crossCheck);
                PrepareBolts(crossCheck);
                PrepareStiffeners(crossCheck);
                ComputeResistances(crossCheck);

                #region Ratios
                // Axial resistance is area × yield strength ÷ γM0, with the milli area converted
                // back first. The ratio is the normal force over that resistance passed through
                // RatioValue; for example, a resistance of 1000 and a force of 250 give a quotient
                // of 0.25.
                check.AxialResistance = Units.SquareMilliToValue(check.Area) * Magnitude(check.YieldStrength) / check.GammaM0;
                check.AxialRatio = RatioValue(Magnitude(check.NormalForce) / check.AxialResistance);
                // A zero resistance makes the quotient NaN (0/0) or infinite. Either case is
                // recorded as a zero ratio instead of a failure.
                if (double.IsNaN(check.AxialRatio) || double.IsInfinity(check.AxialRatio))
                {
                    check.AxialRatio = 0d;
                }

                // The shear strength is the yield strength divided by √3, e.g. 235 gives about
                // 135.7. This is multiplied by the shear area selected by UseShearAreaY and
                // divided by γM0.
                check.ShearResistance = Units.SquareMilliToValue(check.UseShearAreaY ? check.ShearAreaY : check.ShearAreaZ) *
                                        Magnitude(check.YieldStrength / Math.Sqrt(3d)) / check.GammaM0;
                check.ShearRatio = RatioValue(Magnitude(check.ShearForce) / check.ShearResistance);
                if (double.IsNaN(check.ShearRatio) || double.IsInfinity(check.ShearRatio))
                {
                    check.ShearRatio = 0d;
                }

                // Unlike axial and shear, the moment resistance is taken from the Resistances
                // computed by ComputeResistances for this pass.
                check.MomentResistance = check.Resistances.MomentResistance;
                check.MomentRatio = RatioValue(Magnitude(check.Moment) / check.MomentResistance);
                if (double.IsNaN(check.MomentRatio) || double.IsInfinity(check.MomentRatio))
                {
                    check.MomentRatio = 0d;
                }
                #endregion

                // A new result object is created on each pass. Earlier ones are dropped, so only
                // the final pass's result is returned.
                result = new ColBaseResultData();
                // MethodLastPart1 receives both objects and sets ratio through the ref argument.
                // That value drives the governing-case test below.
                MethodLastPart1(check, crossCheck, result, options, ref ratio);

                // Only passes with i below the case count can update the stored ratio and
                // governing case, so the final rerun never changes them. For example, case ratios
                // 0.4, 0.9 and 0.7 leave a stored ratio of 0.9 and governingCase 1. On the single
                // no-case pass, i is -1 and still passes this test.
                if (i < _issue.ColBaseCases.Cases.Items.Count && _issue.ColBaseRatio < ratio)
                {
                    _issue.ColBaseRatio = ratio;
                    governingCase = i;
                }

                // Cleared so a ratio left over from this pass is not what the next pass starts
                // from.
                ratio = 0d;
            }

            // Null is never returned, because the loop always runs at least once.
            return result;
        }
    }
}
