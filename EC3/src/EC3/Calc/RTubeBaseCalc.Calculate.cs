/*
 * Runs the design check of a column base on a tube column. It reads the base data from the
 * project, builds mCalcHelper from a helper input, and then fills two CheckState objects with the
 * same column, wedge, foundation, plate, stiffener, anchor-bolt and weld values: the first is
 * flagged as the major axis and the second is not. Each pass sets both states' forces, clears
 * their results, runs the compression, anchor-row, bending and shear checks, and fills a fresh
 * RTubeBaseResultData through FillCaseResult. Whenever the running maxRatio exceeds the ratio held
 * on the issue, that ratio and its case index are stored. The last pass's result is returned.
 */
using System;
using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;
using BraveRex;
using CommonComponentsEC3;
using System.Xml.Serialization;
using EC3.Calc.CalcHelper;
using System.Runtime.CompilerServices;

namespace EC3.Calc
{
    /// <summary>
    /// RTubeBaseCalc.
    /// </summary>
    public partial class RTubeBaseCalc : BaseCalc
    {
        /// <summary>
        /// Calculate.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining )]
        public override BaseData Calculate(ProjectData data)
        {
            // Starts as default(EBEFNDHABOKIIJALIFGFONDAECKILLCGDNAA) and is passed to every
            // FillCaseResult call. This method never reassigns it.
            EBEFNDHABOKIIJALIFGFONDAECKILLCGDNAA state;
            EC3.Calc.CalcHelper.CalcHelperInputRTubeBase helperInput;
            CheckState primary, secondary;
            EC3.Data.RTubeBaseResultData result;
            // governingCase, firstCase and caseEnd control the load-case loop below. boltCount
            // holds the anchor count shared by both states.
            int boltCount, governingCase, firstCase, caseEnd;
            double maxRatio;

            // mIssue and mRTubeBase are fields, and nearly every later getter reads them. They
            // must therefore be set before anything else in this method.
            mIssue = data.Issue;
            // Zeroing the stored ratio means the comparison after each pass starts from 0 for this
            // run. Without it, a ratio left from an earlier call could stop any case from being
            // recorded.
            mIssue.RTubeBaseRatio = 0d;
            mRTubeBase = (EC3.Data.RTubeBaseData)GetRTubeBaseData(data.Element);
            state = default(EBEFNDHABOKIIJALIFGFONDAECKILLCGDNAA);

            // The helper input collects code parameters, profile, plate, welding, forces,
            // stiffeners, shifting and anchor bolts. It is then handed to a new
            // CalcHelperRTubeBase, which replaces mCalcHelper on every call.
            helperInput = new EC3.Calc.CalcHelper.CalcHelperInputRTubeBase();
            helperInput.CodeParameters = new EC3.Calc.CalcHelper.CodeParameters((EC3.Data.CodeParametersData)GetCodeParameters(mIssue.Element));
            helperInput.Profile = new EC3.Calc.CalcHelper.Profile(((BraveRex.Data.Selector<BraveRex.Data.Section>)GetColumnSection(mRTubeBase)).Selected, ((BraveRex.Data.Selector<BraveRex.Data.Material>)GetColumnMaterial(mRTubeBase)).Selected);
            helperInput.Plate = new EC3.Calc.CalcHelper.Plate(GetPlateWidth(mRTubeBase.EndPlate), GetPlateHeight(GetEndPlate(mRTubeBase)), GetPlateThickness(mRTubeBase.EndPlate), ((BraveRex.Data.Selector<BraveRex.Data.Material>)GetPlateMaterial(mRTubeBase)).Selected);
            helperInput.Welding = new EC3.Calc.CalcHelper.Welding(GetWeldThickWeb(mRTubeBase));
            // The helper receives the forces of the lone force set from GetRTubeBaseForces, not
            // those of any load case.
            helperInput.Forces = new EC3.Calc.CalcHelper.Forces(GetMoment(GetForces(GetRTubeBaseForces(mIssue))), GetMomentY(GetForces(GetRTubeBaseForces(mIssue))), GetNBarForce(GetForces(GetRTubeBaseForces(mIssue))), ((EC3.Data.ForcesData)GetForces(GetRTubeBaseForces(mIssue))).VBarForce, GetVBarForceY(GetForces(mIssue.RTubeBaseForces)));
            helperInput.ColBaseStiffeners = new EC3.Calc.CalcHelper.ColBaseStiffeners(GetIsWebStiffenersPresent(mRTubeBase), GetIsTrapezStiffenersPresent(mRTubeBase), GetIsTrapezStiffenersPresent(mRTubeBase), GetStiffenerCutEs(GetWebStiffeners(mRTubeBase)), GetStiffenerThickness(GetWebStiffeners(mRTubeBase)), GetStiffenerThickness(GetTrapezStiffeners(mRTubeBase)), GetStiffenerThickness(GetTrapezStiffeners(mRTubeBase)), GetWeldThickStiffHor(mRTubeBase), GetWeldThickStiffVer(mRTubeBase), GetStiffenerHeight(GetWebStiffeners(mRTubeBase)), GetStiffenerHeight(GetTrapezStiffeners(mRTubeBase)), GetStiffenerHeight(GetTrapezStiffeners(mRTubeBase)), 1d);
            helperInput.Shiftting = new EC3.Calc.CalcHelper.Shiftting(GetEndPlate1(mRTubeBase), GetEndPlate2(mRTubeBase), 0d, 0d);
            helperInput.AnchorBolt = new EC3.Calc.CalcHelper.Bolt((EC3.Data.BoltData)GetAnchorBolts(mRTubeBase));
            mCalcHelper = new EC3.Calc.CalcHelper.CalcHelperRTubeBase(helperInput);

            primary = new CheckState();
            secondary = new CheckState();

            // Both states get the same shear-plane value and the same partial safety coefficients
            // Ym0 to Ym3. Only primary reads the code parameters; secondary copies from it.
            primary.ShearPlane = GetEffectiveAreaOfBoltForShear(GetCodeParameters(data.Element));
            secondary.ShearPlane = primary.ShearPlane;
            primary.Ym0 = GetPartialSafetyCoeffM0(GetCodeParameters(mIssue.Element));
            primary.Ym1 = GetPartialSafetyCoeffM1(GetCodeParameters(mIssue.Element));
            primary.Ym2 = GetPartialSafetyCoeffM2(GetCodeParameters(mIssue.Element));
            primary.Ym3 = GetPartialSafetyCoeffM3(mIssue.Element.CodeParameters);
            secondary.Ym0 = primary.Ym0;
            secondary.Ym1 = primary.Ym1;
            secondary.Ym2 = primary.Ym2;
            secondary.Ym3 = primary.Ym3;

            primary.Column = mRTubeBase.ColumnSection.Selected;
            primary.ColumnMat = ((BraveRex.Data.Selector<BraveRex.Data.Material>)GetColumnMaterial(mRTubeBase)).Selected;
            primary.ColumnRotated = GetColumnRotated(mRTubeBase);
            // Lengths go through ValueToMilli, areas through ValueToSquareMilli and section moduli
            // through ValueToCubicMilli, so each CheckState field holds millimetre-based units.
            primary.ColumnH = ValueToMilli((double)(BraveRex.Data.DataCell)GetSectionH(primary.Column));
            primary.ColumnB = ValueToMilli(CellToDouble(GetSectionB(primary.Column)));
            primary.ColumnLength = ValueToMilli(GetColumnLength(mRTubeBase));
            primary.ColumnRA = ValueToMilli(CellToDouble(GetSectionRA(primary.Column)));
            primary.ColumnES = ValueToMilli(CellToDouble(GetSectionES(primary.Column)));
            primary.ColumnEA = ValueToMilli(CellToDouble(GetSectionEA(primary.Column)));
            primary.ColumnMSY = ValueToCubicMilli((double)(BraveRex.Data.DataCell)GetSectionMSY(primary.Column));
            // These bare-section areas are in place when ComputeSectionIncrease(primary) runs
            // further down. Right after that call, they are replaced by values that include
            // SectionIncrease.
            primary.ColumnArea = ValueToSquareMilli(CellToDouble(GetSectionSX(primary.Column)));
            primary.ColumnAvy = ValueToSquareMilli(CellToDouble(GetSectionAvy(primary.Column)));
            primary.ColumnAvz = ValueToSquareMilli(CellToDouble(GetSectionAvz(primary.Column)));
            // ColumnFy comes from GetSectionResistance, which takes both the material and the
            // section. It is therefore not a fixed value for the material alone.
            primary.ColumnFy = GetSectionResistance(((BraveRex.Data.Selector<BraveRex.Data.Material>)GetColumnMaterial(mRTubeBase)).Selected, ((BraveRex.Data.Selector<BraveRex.Data.Section>)GetColumnSection(mRTubeBase)).Selected);
            // Primary's section class uses the ForcesWebFlange setting of the lone force set.
            // Secondary's section class at the end of this block is always computed with
            // ForcesApply.Flange, so the two states can end up in different classes.
            primary.SectionClass = CalcUtils.GetSectionClass(primary.Column, primary.ColumnMat, ((EC3.Data.ForcesData)GetForces(GetRTubeBaseForces(mIssue))).ForcesWebFlange);
            secondary.Column = primary.Column;
            secondary.ColumnMat = primary.ColumnMat;
            secondary.ColumnRotated = primary.ColumnRotated;
            secondary.ColumnH = primary.ColumnH;
            secondary.ColumnB = primary.ColumnB;
            secondary.ColumnLength = primary.ColumnLength;
            secondary.ColumnRA = primary.ColumnRA;
            secondary.ColumnES = primary.ColumnES;
            secondary.ColumnEA = primary.ColumnEA;
            secondary.ColumnMSY = primary.ColumnMSY;
            secondary.ColumnArea = primary.ColumnArea;
            secondary.ColumnAvy = primary.ColumnAvy;
            secondary.ColumnAvz = primary.ColumnAvz;
            secondary.ColumnFy = primary.ColumnFy;
            secondary.SectionClass = CalcUtils.GetSectionClass(primary.Column, primary.ColumnMat, EC3.Data.ForcesApply.Flange);

            primary.Wedge = mRTubeBase.WedgeSection.Selected;
            primary.WedgeMat = ((BraveRex.Data.Selector<BraveRex.Data.Material>)GetWedgeMaterial(mRTubeBase)).Selected;
            // A GetSectionType value from 1 to 4 selects the first mapping of wedge dimensions, which takes
            // the length from WedgeLength. Any other value, including 0 or negative, takes the
            // dimensions from the wedge section itself.
            if (GetSectionType(primary.Wedge) >= 1 && GetSectionType(primary.Wedge) <= 4)
            {
                // In this branch the section's B feeds WedgeH, its H feeds WedgeLength, and
                // GetWedgeLength's data (mRTubeBase.WedgeLength) feeds WedgeB.
                primary.WedgeH = ValueToMilli(CellToDouble(GetSectionB(primary.Wedge)));
                primary.WedgeLength = ValueToMilli(CellToDouble(GetSectionH(primary.Wedge)));
                primary.WedgeB = ValueToMilli(mRTubeBase.WedgeLength);
            }
            else
            {
                // Here the section's H feeds WedgeH, its B feeds WedgeB, and the base's wedge
                // length feeds WedgeLength.
                primary.WedgeH = ValueToMilli(CellToDouble(GetSectionH(primary.Wedge)));
                primary.WedgeLength = ValueToMilli(GetWedgeLength(mRTubeBase));
                primary.WedgeB = ValueToMilli(CellToDouble(GetSectionB(primary.Wedge)));
            }
            primary.WedgeRA = ValueToMilli(CellToDouble(GetSectionRA(primary.Wedge)));
            primary.WedgeES = ValueToMilli(CellToDouble(GetSectionES(primary.Wedge)));
            primary.WedgeEA = ValueToMilli(CellToDouble(GetSectionEA(primary.Wedge)));
            // WedgeFu uses GetMaterialResistance, while the column used GetSectionResistance. The
            // two are different resistance lookups.
            primary.WedgeFu = GetMaterialResistance(((BraveRex.Data.Selector<BraveRex.Data.Material>)GetWedgeMaterial(mRTubeBase)).Selected, ((BraveRex.Data.Selector<BraveRex.Data.Section>)GetWedgeSection(mRTubeBase)).Selected);
            primary.IsWedge = mRTubeBase.IsWedgePresent;
            secondary.Wedge = primary.Wedge;
            secondary.WedgeMat = primary.WedgeMat;
            secondary.WedgeH = primary.WedgeH;
            secondary.WedgeLength = primary.WedgeLength;
            secondary.WedgeB = primary.WedgeB;
            secondary.WedgeRA = primary.WedgeRA;
            secondary.WedgeES = primary.WedgeES;
            secondary.WedgeEA = primary.WedgeEA;
            secondary.WedgeFu = primary.WedgeFu;
            secondary.IsWedge = primary.IsWedge;

            // The foundation block supplies its thickness, width and height as FundHf, FundWf and
            // FundLf, all converted to millimetres.
            primary.FundHf = ValueToMilli(GetBoxThickness(GetFoundPlate(mRTubeBase)));
            primary.FundWf = ValueToMilli(GetBoxWidth(GetFoundPlate(mRTubeBase)));
            primary.FundLf = ValueToMilli(GetBoxHeight(GetFoundPlate(mRTubeBase)));
            primary.FundTg = ValueToMilli(GetTg(mRTubeBase));
            primary.FundResFoot = GetCharResistFoot(mRTubeBase);
            primary.FundResGrout = GetCharResistGrout(mRTubeBase);
            primary.FundYc = GetGamma(mRTubeBase);
            primary.FundCoeffGrout = GetFrictCoeffGrout(mRTubeBase);
            secondary.FundHf = primary.FundHf;
            secondary.FundWf = primary.FundWf;
            secondary.FundLf = primary.FundLf;
            secondary.FundTg = primary.FundTg;
            secondary.FundResFoot = primary.FundResFoot;
            secondary.FundResGrout = primary.FundResGrout;
            secondary.FundYc = primary.FundYc;
            secondary.FundCoeffGrout = primary.FundCoeffGrout;

            primary.PlateMat = ((BraveRex.Data.Selector<BraveRex.Data.Material>)GetPlateMaterial(mRTubeBase)).Selected;
            primary.PlateHeight = BraveRex.Converters.Units.ValueToMilli(GetPlateHeight(GetEndPlate(mRTubeBase)));
            primary.PlateWidth = ValueToMilli(GetPlateWidth(GetEndPlate(mRTubeBase)));
            primary.Ep1 = ValueToMilli(GetEndPlate1(mRTubeBase));
            primary.Ep2 = ValueToMilli(mRTubeBase.EndPlate2);
            primary.PlateThickness = ValueToMilli(((EC3.Data.PlateData)GetEndPlate(mRTubeBase)).Thickness);
            // PlateFy depends on the plate thickness passed in. A thicker plate of the same
            // material can therefore yield a different strength.
            primary.PlateFy = GetThicknessResistance(mRTubeBase.PlateMaterial.Selected, ((EC3.Data.PlateData)GetEndPlate(mRTubeBase)).Thickness);
            primary.PlateFu = GetMaterialMaximum(((BraveRex.Data.Selector<BraveRex.Data.Material>)GetPlateMaterial(mRTubeBase)).Selected, GetPlateThickness(GetEndPlate(mRTubeBase)));
            secondary.PlateMat = primary.PlateMat;
            secondary.PlateHeight = primary.PlateHeight;
            secondary.PlateWidth = primary.PlateWidth;
            secondary.Ep1 = primary.Ep1;
            secondary.Ep2 = primary.Ep2;
            secondary.PlateThickness = primary.PlateThickness;
            secondary.PlateFy = primary.PlateFy;
            secondary.PlateFu = primary.PlateFu;

            primary.StiffMat = mRTubeBase.StiffMaterial.Selected;
            primary.StiffH = ValueToMilli(GetStiffenerHeight(GetWebStiffeners(mRTubeBase)));
            primary.StiffH1 = ValueToMilli(((EC3.Data.StiffenerCutData)GetWebStiffeners(mRTubeBase)).H1);
            primary.StiffES = ValueToMilli(GetStiffenerCutEs(GetWebStiffeners(mRTubeBase)));
            primary.StiffL1 = ValueToMilli(GetStiffenerCutL1(GetWebStiffeners(mRTubeBase)));
            // The stiffener strength is looked up at the larger of the web and trapezoidal
            // stiffener thicknesses. Both stiffener kinds then share a single StiffFy.
            primary.StiffFy = GetThicknessResistance(((BraveRex.Data.Selector<BraveRex.Data.Material>)GetStiffMaterial(mRTubeBase)).Selected, Max(GetStiffenerThickness(GetWebStiffeners(mRTubeBase)), GetStiffenerThickness(GetTrapezStiffeners(mRTubeBase))));
            primary.IsStiffWeb = GetStiffenerIsPresent(mRTubeBase.WebStiffeners);
            primary.StiffWebThick = ValueToMilli(GetStiffenerThickness(GetWebStiffeners(mRTubeBase)));
            primary.IsStiffT = GetStiffenerIsPresent(GetTrapezStiffeners(mRTubeBase));
            primary.StiffTThick = ValueToMilli(GetStiffenerThickness(GetTrapezStiffeners(mRTubeBase)));
            // ComputeSectionIncrease reads the stiffener fields set just above, so it must follow
            // them. The five lines after it add the increase to the bare section values before
            // unit conversion. For example, a section area of 40 plus an increase of 5 gives
            // ValueToSquareMilli(45).
            primary.SectionIncrease = ComputeSectionIncrease(primary);
            primary.ColumnArea = ValueToSquareMilli(CellToDouble(GetSectionSX(primary.Column)) + primary.SectionIncrease.Area);
            primary.ColumnAvy = ValueToSquareMilli(CellToDouble(GetSectionAvy(primary.Column)) + primary.SectionIncrease.ShearAreaY);
            primary.ColumnAvz = ValueToSquareMilli(CellToDouble(GetSectionAvz(primary.Column)) + primary.SectionIncrease.ShearAreaZ);
            primary.ColumnMSY = ValueToCubicMilli((double)(BraveRex.Data.DataCell)GetSectionMSY(primary.Column) + primary.SectionIncrease.ModulusY);
            primary.ColumnMSZ = ValueToCubicMilli(CellToDouble(GetSectionMSZ(primary.Column)) + primary.SectionIncrease.ModulusZ);
            secondary.StiffMat = primary.StiffMat;
            secondary.StiffH = primary.StiffH;
            secondary.StiffH1 = primary.StiffH1;
            secondary.StiffES = primary.StiffES;
            secondary.StiffL1 = primary.StiffL1;
            secondary.StiffFy = primary.StiffFy;
            secondary.IsStiffWeb = primary.IsStiffWeb;
            secondary.StiffWebThick = primary.StiffWebThick;
            secondary.IsStiffT = primary.IsStiffT;
            secondary.StiffTThick = primary.StiffTThick;
            // Secondary's increase is computed only after its stiffener fields are copied, so that
            // it sees the same stiffener data as primary.
            secondary.SectionIncrease = ComputeSectionIncrease(secondary);
            secondary.ColumnArea = BraveRex.Converters.Units.ValueToSquareMilli((double)(BraveRex.Data.DataCell)GetSectionSX(secondary.Column) + secondary.SectionIncrease.Area);
            secondary.ColumnAvy = ValueToSquareMilli(CellToDouble(secondary.Column.Avy) + secondary.SectionIncrease.ShearAreaY);
            secondary.ColumnAvz = ValueToSquareMilli(CellToDouble(GetSectionAvz(secondary.Column)) + secondary.SectionIncrease.ShearAreaZ);
            secondary.ColumnMSY = ValueToCubicMilli((double)(BraveRex.Data.DataCell)GetSectionMSY(secondary.Column) + secondary.SectionIncrease.ModulusY);
            secondary.ColumnMSZ = ValueToCubicMilli(CellToDouble(GetSectionMSZ(secondary.Column)) + secondary.SectionIncrease.ModulusZ);

            primary.Anchors = (EC3.Data.AnchorBoltData)GetAnchorBolts(mRTubeBase);
            primary.BoltDiameter = GetBoltDataDiameter(mRTubeBase.AnchorBolts);
            // BoltAs and HoleDiameter are both looked up from the selected bolt diameter, not from
            // BoltDiameter above.
            primary.BoltAs = GetBoltSectionEff(((EC3.Data.BoltData)GetAnchorBolts(mRTubeBase)).BoltDiameter.Selected);
            primary.HoleDiameter = GetBoltHoleDiameter(((EC3.Data.BoltData)GetAnchorBolts(mRTubeBase)).BoltDiameter.Selected);
            primary.BoltRows = GetBoltRowsCount(GetAnchorBolts(mRTubeBase));
            primary.BoltColumns = GetBoltColumnCount(GetAnchorBolts(mRTubeBase));
            // Both bolt edge distances are rounded to one decimal place after conversion to
            // millimetres. For example, 35.26 becomes 35.3.
            primary.BoltDistUpper = Round(ValueToMilli(GetBoltDistanceUpper(GetAnchorBolts(mRTubeBase))), 1);
            primary.BoltDistSide = Round(ValueToMilli(GetBoltDistanceSide(GetAnchorBolts(mRTubeBase))), 1);
            // MegaToValue converts the selected bolt class's tensile and plastic limits before
            // they are stored as BoltFub and BoltFyb.
            primary.BoltFub = MegaToValue(GetBoltTensRes(((BraveRex.Data.Selector<EC3.Data.BoltClass>)GetBoltClass(GetAnchorBolts(mRTubeBase))).Selected));
            primary.BoltFyb = MegaToValue(GetBoltPlastLim(((BraveRex.Data.Selector<EC3.Data.BoltClass>)GetBoltClass(GetAnchorBolts(mRTubeBase))).Selected));
            primary.ReductCoeffBeta = GetReductCoeffBeta(mRTubeBase);
            primary.AnchorHef = ValueToMilli(GetAnchorHeightEffective(GetAnchorBolts(mRTubeBase)));
            secondary.Anchors = primary.Anchors;
            secondary.BoltDiameter = primary.BoltDiameter;
            secondary.BoltAs = primary.BoltAs;
            secondary.HoleDiameter = primary.HoleDiameter;
            secondary.BoltRows = primary.BoltRows;
            secondary.BoltColumns = primary.BoltColumns;
            secondary.BoltDistUpper = primary.BoltDistUpper;
            secondary.BoltDistSide = primary.BoltDistSide;
            secondary.BoltFub = primary.BoltFub;
            secondary.BoltFyb = primary.BoltFyb;
            secondary.ReductCoeffBeta = primary.ReductCoeffBeta;
            secondary.AnchorHef = primary.AnchorHef;

            // Each state gets its own list instance filled with the same converted spacings. A
            // check that changes one state's list therefore leaves the other's untouched.
            primary.RowSpacings = new List<double>();
            secondary.RowSpacings = new List<double>();
            for (int spaceIndex = 0; spaceIndex < ((EC3.Data.BoltData)GetAnchorBolts(mRTubeBase)).ListSpaces.Count; spaceIndex++)
            {
                primary.RowSpacings.Add(ValueToMilli(((EC3.Data.BoltData)GetAnchorBolts(mRTubeBase)).ListSpaces[spaceIndex]));
                secondary.RowSpacings.Add(ValueToMilli(((EC3.Data.BoltData)GetAnchorBolts(mRTubeBase)).ListSpaces[spaceIndex]));
            }

            primary.ColumnSpacings = new List<double>();
            secondary.ColumnSpacings = new List<double>();
            // This loop's bound comes from GetBoltRowCount over ListSpacesColumn, while the row
            // loop above uses ListSpaces.Count directly.
            for (int columnIndex = 0; columnIndex < GetBoltRowCount(((EC3.Data.BoltData)GetAnchorBolts(mRTubeBase)).ListSpacesColumn); columnIndex++)
            {
                primary.ColumnSpacings.Add(ValueToMilli(((EC3.Data.BoltData)GetAnchorBolts(mRTubeBase)).ListSpacesColumn[columnIndex]));
                secondary.ColumnSpacings.Add(BraveRex.Converters.Units.ValueToMilli(((EC3.Data.BoltData)GetAnchorBolts(mRTubeBase)).ListSpacesColumn[columnIndex]));
            }

            // A single line in one direction means the bolt count is the count in the other
            // direction. Otherwise bolts are counted around a perimeter: 2 * GetBoltColumnCount + 2 * (GetBoltRowsCount - 2).
            // For example, 3 and 4 give 6 + 4 = 10. Counts of 0 or 2 are not guarded, and the cast
            // truncates any fractional value.
            if (primary.BoltRows == 1d)
            {
                boltCount = (int)primary.BoltColumns;
            }
            else if (primary.BoltColumns == 1d)
            {
                boltCount = (int)primary.BoltRows;
            }
            else
            {
                boltCount = (int)(2d * primary.BoltColumns + 2d * (primary.BoltRows - 2d));
            }
            // Both states share the same anchor count.
            primary.AnchBoltNum = boltCount;
            secondary.AnchBoltNum = boltCount;

            primary.A = ValueToMilli(GetWeldThickWeb(mRTubeBase));
            primary.Asv = ValueToMilli(GetWeldThickStiffVer(mRTubeBase));
            primary.Ash = ValueToMilli(GetWeldThickStiffHor(mRTubeBase));
            primary.Awd = BraveRex.Converters.Units.ValueToMilli(GetWeldThickWedge(mRTubeBase));
            secondary.A = primary.A;
            secondary.Asv = primary.Asv;
            secondary.Ash = primary.Ash;
            secondary.Awd = primary.Awd;

            // This flag picks the shear area in the shear resistance below: Avy when true, Avz
            // when false. Primary is paired with GetVBarForce and GetMoment, secondary with
            // GetVBarForceY and GetMomentY.
            primary.IsMajorAxis = true;
            secondary.IsMajorAxis = false;

            governingCase = 0;
            maxRatio = 0d;
            // A value of -1 marks the single pass over the lone force set. It is used only when
            // there are no load cases, because then the loop runs from -1 to 0.
            firstCase = -1;
            // With 3 load cases, caseEnd becomes 4 and the loop visits 0, 1, 2 and 3, where 3 is
            // the governing pass. With none, the loop visits only -1.
            caseEnd = GetCaseCount(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items);
            if (caseEnd > 0)
            {
                firstCase = 0;
                // one extra pass recomputes the governing load case
                caseEnd++;
            }
            result = null;

            // Any pass within the case range, or the -1 pass, can update governingCase. The pass
            // at index equal to the case count only reads it.
            for (int caseIndex = firstCase; caseIndex < caseEnd; caseIndex++)
            {
                if (caseIndex == -1)
                {
                    // As in the other connections' checks, only load cases give the result a name (a lone force set's default name is made from a hidden text).
                    primary.ForceName = null;
                    primary.N = GetNBarForce(GetForces(GetRTubeBaseForces(mIssue)));
                    primary.V = GetVBarForce(GetForces(GetRTubeBaseForces(mIssue)));
                    primary.M = GetMoment(GetForces(GetRTubeBaseForces(mIssue)));
                    secondary.N = GetNBarForce(GetForces(GetRTubeBaseForces(mIssue)));
                    secondary.V = GetVBarForceY(GetForces(GetRTubeBaseForces(mIssue)));
                    secondary.M = GetMomentY(GetForces(GetRTubeBaseForces(mIssue)));
                }
                else if (caseIndex < GetCaseCount(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items))
                {
                    primary.ForceName = (string)GetForceName(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items[caseIndex]);
                    primary.N = GetNBarForce(GetForces(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items[caseIndex]));
                    primary.V = GetVBarForce(GetForces(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items[caseIndex]));
                    primary.M = ((EC3.Data.ForcesData)GetForces(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items[caseIndex])).Moment;
                    secondary.N = GetNBarForce(GetForces(mIssue.RTubeBaseCases.Cases.Items[caseIndex]));
                    secondary.V = GetVBarForceY(GetForces(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items[caseIndex]));
                    secondary.M = GetMomentY(GetForces(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items[caseIndex]));
                }
                else
                {
                    primary.ForceName = (string)GetForceName(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items[governingCase]);
                    primary.N = GetNBarForce(GetForces(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items[governingCase]));
                    primary.V = GetVBarForce(GetForces(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items[governingCase]));
                    primary.M = GetMoment(GetForces(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items[governingCase]));
                    secondary.N = GetNBarForce(GetForces(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items[governingCase]));
                    secondary.V = ((EC3.Data.ForcesData)GetForces(mIssue.RTubeBaseCases.Cases.Items[governingCase])).VBarForceY;
                    secondary.M = GetMomentY(GetForces(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items[governingCase]));
                }

                // Every resistance and proportion is cleared at the start of each pass. This keeps
                // values from the previous case out of this case's checks and result.
                primary.FTRd = 0d;
                primary.TensionConditionProportion = 0d;
                primary.NcRd = 0d;
                primary.CompressionConditionProportion = 0d;
                primary.MRd = 0d;
                primary.BendingConditionProportion = 0d;
                primary.NRd = 0d;
                primary.NNRdProportion = 0d;
                primary.VcRd = 0d;
                primary.VVcRdProportion = 0d;
                primary.McRd = 0d;
                primary.MMcRdProportion = 0d;
                secondary.FTRd = 0d;
                secondary.TensionConditionProportion = 0d;
                secondary.NcRd = 0d;
                secondary.CompressionConditionProportion = 0d;
                secondary.MRd = 0d;
                secondary.BendingConditionProportion = 0d;
                secondary.NRd = 0d;
                secondary.NNRdProportion = 0d;
                secondary.VcRd = 0d;
                secondary.VVcRdProportion = 0d;
                secondary.McRd = 0d;
                secondary.MMcRdProportion = 0d;

                // Order matters here. McRd is read from primary.Bending below, so CheckBending
                // must have run on primary before the resistance lines that follow.
                CheckCompression(primary);
                CheckCompression(secondary);
                CalculateAnchorRows(primary);
                CalculateAnchorRows(secondary);
                CheckBending(primary);
                CalculateShearResistance(primary);
                CheckBending(secondary);
                CalculateShearResistance(secondary);

                // NRd, VcRd and McRd are computed here for primary only. Secondary keeps whatever
                // its check methods left in these fields after the reset.
                primary.NRd = CubicCentiToValue(primary.ColumnArea) * BraveRex.Converters.Units.ValueToKilo(primary.ColumnFy) / primary.Ym0;
                // The proportion is the absolute value of N in kilo units divided by NRd. For
                // example, 200 over 800 gives 0.25. A zero NRd gives Infinity or NaN, which is
                // replaced by 0.
                primary.NNRdProportion = Abs(ValueToKilo(primary.N) / primary.NRd);
                if (IsNaN(primary.NNRdProportion) || IsInfinity(primary.NNRdProportion))
                    primary.NNRdProportion = 0d;

                // The shear resistance uses the shear area times ColumnFy divided by the square
                // root of 3, in kilo units, over Ym0. Because IsMajorAxis is always true for
                // primary in this method, Avy is the area used.
                primary.VcRd = SquareMilliToValue(primary.IsMajorAxis ? primary.ColumnAvy : primary.ColumnAvz) * ValueToKilo(primary.ColumnFy / Sqrt(3d)) / primary.Ym0;
                primary.VVcRdProportion = System.Math.Abs(ValueToKilo(primary.V) / primary.VcRd);
                if (IsNaN(primary.VVcRdProportion) || IsInfinity(primary.VVcRdProportion))
                    primary.VVcRdProportion = 0d;

                primary.McRd = primary.Bending.McRd;
                // Bending uses the same pattern: the absolute value of M in kilo units over McRd,
                // with 0 substituted when McRd is zero and the quotient is not finite.
                primary.MMcRdProportion = Abs(ValueToKilo(primary.M) / primary.McRd);
                if (double.IsNaN(primary.MMcRdProportion) || IsInfinity(primary.MMcRdProportion))
                    primary.MMcRdProportion = 0d;

                // Each pass gets a new result object. Only the one from the final pass survives to
                // be returned, which is the governing case's result when load cases exist.
                result = new EC3.Data.RTubeBaseResultData();
                // FillCaseResult receives maxRatio by reference. The comparison right after reads
                // whatever value it leaves there.
                FillCaseResult(primary, secondary, result, state, ref maxRatio);

                // The index test excludes only the closing pass, so the -1 pass of a lone force
                // set can still store its ratio. A case is recorded only if maxRatio is strictly
                // above the stored ratio, so a tie keeps the earlier case.
                if (caseIndex < GetCaseCount(((EC3.Data.LoadCasesList<EC3.Data.RTubeBaseForces>)GetRTubeBaseCases(mIssue)).Cases.Items)
                    && GetRTubeBaseRatio(mIssue) < maxRatio)
                {
                    SetRTubeBaseRatio(mIssue, maxRatio);
                    governingCase = caseIndex;
                }
            }

            // The returned result is from the lone force set when there are no cases, and from the
            // governing-case pass otherwise.
            return result;
        }
     }
}
