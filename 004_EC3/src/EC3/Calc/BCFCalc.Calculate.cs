using System;
using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class BCFCalc : BaseCalc
    {
        /// <summary>
        /// Checks the beam-to-column end plate joint for the issue's forces, or for each of its
        /// load cases (EN 1993-1-8, 6.2.7): the bolt rows' tension resistances (BoltRowSpacing,
        /// CalcRowsEffectiveLengths, CalculateRowsResistance) limited by the column web in
        /// compression and shear give the moment resistance; the bolts carry the shear; the web
        /// at the beam's compression flanges is checked (CheckStiffeners). Returns the result of
        /// the governing case; its ratio is set on the issue.
        /// </summary>
        public override BaseData Calculate(ProjectData data)
        {
            currentIssue = data.Issue;
            bcfData = data.Element.BCFData;
            calcData = m_data = BCFData = bcfData;
            CodeParametersData code = data.Element.CodeParameters;
            currentIssue.BCFRatio = 0;

            List<BCFForces> cases = new List<BCFForces>(currentIssue.BCFCases.Cases.Items);
            // Only load cases carry a name; the issue's own forces are shown without one.
            bool named = cases.Count > 0;
            if (cases.Count == 0)
                cases.Add(currentIssue.BCFForces);

            BCFResultData result = null;
            foreach (BCFForces forces in cases)
            {
                double ratio;
                BCFResultData caseResult = CalculateCase(forces, code, named, out ratio);
                if (result != null && ratio <= currentIssue.BCFRatio)
                    continue;
                currentIssue.BCFRatio = ratio;
                result = caseResult;
            }
            currentIssue.IsBCFRatio = true;
            return result;
        }

        private BCFResultData CalculateCase(BCFForces forces, CodeParametersData code, bool named, out double ratio)
        {
            Section column = bcfData.ColumnSection.Selected;
            Section beam = bcfData.BeamSection.Selected;
            Material columnMaterial = bcfData.ColumnMaterial.Selected;
            Material plateMaterial = bcfData.PlateMaterial.Selected;
            Bolt bolt = bcfData.Bolt.BoltDiameter.Selected;
            BoltClass boltClass = bcfData.Bolt.BoltClass.Selected;
            double gammaM0 = code.PartialSafetyCoeffM0;
            double gammaM1 = code.PartialSafetyCoeffM1;
            double gammaM2 = code.PartialSafetyCoeffM2;
            double moment = forces.BeamForces.Moment;
            double shear = forces.BeamForces.VBarForce;

            // The rows' geometry in mm, as BoltRowSpacing reads it.
            CalcData d = new CalcData();
            d.BoltPitches = new List<double>();
            foreach (double space in bcfData.Bolt.ListSpaces)
                d.BoltPitches.Add(ToMilli(space));
            d.Moment = moment;
            d.Height = ToMilli(bcfData.EndPlate.Height);
            d.ConnectionHeight = ToMilli(bcfData.EndPlate.Height);
            d.UpperDistance = ToMilli(bcfData.Bolt.DistanceUpper);
            d.LowerDistance = ToMilli(bcfData.Bolt.DistanceLower);
            d.UpperEdge = ToMilli(bcfData.EndPlateUpper);
            d.LowerEdge = ToMilli(bcfData.EndPlateLower);
            // BoltRowSpacing takes the beam flange's thickness as WebThickness (the distance from
            // a flange face to the next row and the flange's half thickness at the lever arm), the
            // beam web's thickness as PlateWidth, the bolts' gauge as ColumnWebThickness, the
            // column web's as SectionWidth and the plate's edge distance as FlangeThickness.
            d.WebThickness = ToMilli(ToDouble(GetSectionES(beam)));
            d.PlateWidth = ToMilli(ToDouble(GetSectionEA(beam)));
            d.PlateWeld = ToMilli(bcfData.WeldThickWeb);
            d.WebWeld = ToMilli(bcfData.WeldThickFlange);
            d.ColumnWebThickness = ToMilli(bcfData.Bolt.Width);
            d.ColumnFlangeWidth = ToMilli(ToDouble(GetSectionB(column)));
            d.SectionWidth = ToMilli(ToDouble(GetSectionEA(column)));
            d.SectionRadius = ToMilli(ToDouble(GetSectionRA(column)));
            d.FlangeThickness = ToMilli((bcfData.EndPlate.Width - bcfData.Bolt.Width) / 2.0);
            d.UpperFlangeThickness = ToMilli(bcfData.StiffenerUpper.FlangeThickness);
            d.LowerFlangeThickness = ToMilli(bcfData.StiffenerLower.FlangeThickness);
            d.UpperStiffenerThickness = ToMilli(bcfData.StiffenerUpper.Thickness);
            d.LowerStiffenerThickness = ToMilli(bcfData.StiffenerLower.Thickness);
            d.LowerStiffenerSize = ToMilli(bcfData.StiffenerLower.Thickness);
            d.UpperStiffenerWeld = ToMilli(bcfData.WeldThickStiffUpper);
            d.LowerStiffenerWeld = ToMilli(bcfData.WeldThickStiffLower);

            List<KNMOAGNKKMBFKECJELLMMMMMOAEBFPIEIHMP> rows = BoltRowSpacing(d);
            CalcRowsEffectiveLengths(rows);

            JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP rowData = new JLIOMEOHMHNOEDMPAJCPOJEGMGLEAFJENAHP();
            rowData.BHKILIACDMOJIJBMJKOGFLDKBOLIOKLGOGCF = d.SectionWidth;
            rowData.BMNBFCKIGICHAMJJJABPJNPALIOPGFJEILAC = gammaM2;
            rowData.FBCIEAPHKEGNKCHNAGDEOIKONKKFENGMOFNI = GetSectionEff(bolt);
            rowData.LMNBNDODKDCDHHANBDKLCHEGLFPHLJOMOJGE = gammaM0;
            rowData.OADNBCHCLAFNALPACLMNEHEKFCBBOBFDNEOG = ToDouble(GetMaterialResistance(columnMaterial));
            rowData.OEABCJMIOPGOJLBMBHMJMONIAGOFNBKEJFLD = GetTensRes(boltClass);
            rowData.PlateThickness = ToMilli(GetPlateThickness(bcfData.EndPlate));
            rowData.PlateYieldStrength = ToMega(ToDouble(GetMaterialResistance(plateMaterial)));
            rowData.FlangeThickness = ToMilli(ToDouble(GetSectionES(column)));
            rowData.FlangeYieldStrength = ToMega(ToDouble(GetMaterialResistance(columnMaterial)));
            // One bolt's tension resistance (EN 1993-1-8, table 3.4: 0.9 fub As / gamma M2), kN.
            boltTensionResistance = ToKilo(0.9 * rowData.OEABCJMIOPGOJLBMBHMJMONIAGOFNBKEJFLD * rowData.FBCIEAPHKEGNKCHNAGDEOIKONKKFENGMOFNI / gammaM2);
            CalculateRowsResistance(rows, rowData, 0.0);

            // The web of the column at the beam's compression flange: the lower one for a
            // positive moment, the upper one for a negative one.
            bool lowerInCompression = moment >= 0.0;
            StiffenerData stiffener = lowerInCompression ? bcfData.StiffenerLower : bcfData.StiffenerUpper;
            double overhang = lowerInCompression ? bcfData.EndPlateLower : bcfData.EndPlateUpper;
            double stiffenerWeld = lowerInCompression ? bcfData.WeldThickStiffLower : bcfData.WeldThickStiffUpper;
            bool ribbed = lowerInCompression ? bcfData.IsRibLower : bcfData.IsRibUpper;
            double crushing = WebCompressionResistance(stiffener, column, beam, columnMaterial, plateMaterial, bcfData.EndPlate, overhang, stiffenerWeld, bcfData.WeldThickFlange, ribbed, 1.0, gammaM0, 0.0, 0.0);
            double buckling = WebCompressionBucklingResistance(stiffener, column, beam, columnMaterial, plateMaterial, bcfData.EndPlate, overhang, stiffenerWeld, bcfData.WeldThickFlange, ribbed, 1.0, gammaM1, 0.0, 0.0);
            double webCompression = ToKilo(Minimum(crushing, buckling));
            // The column web panel in shear (EN 1993-1-8, 6.2.6.1): 0.9 fy Avc / (sqrt(3) gamma M0).
            double webShear = ToKilo(0.9 * ToDouble(GetMaterialResistance(columnMaterial)) * ToDouble(GetSectionAvy(column)) / (SquareRoot(3.0) * gammaM0));

            // The rows' resistances from the tension side on, each limited so that the rows up to
            // it carry no more than the web in compression and in shear (6.2.7.2 (7)); the moment
            // resistance sums them over their lever arms to the compression flange.
            List<TensionCapacityRow> tensionRows = new List<TensionCapacityRow>();
            double sum = 0.0;
            double momentResistance = 0.0;
            double limit = Minimum(webCompression, webShear);
            foreach (KNMOAGNKKMBFKECJELLMMMMMOAEBFPIEIHMP row in rows)
            {
                JIMOIPBKPJLHDLMGOCCIJGKHKIEPJFAPJKAB r = row.JIMOIPBKPJLHDLMGOCCIJGKHKIEPJFAPJKAB;
                double leverArm = row.FFPOGNINHHOHAEFOIDDBDFNGEOFBKCEFACIC.RemainingDistance;
                double accepted = 0.0;
                if (leverArm > 0.0 && !IsNotANumber(r.LKKPLJPDDBNAFBJKHOPGMOOMMJEPNDAPFKNJ))
                    accepted = Max(0.0, Minimum(r.LKKPLJPDDBNAFBJKHOPGMOOMMJEPNDAPFKNJ, limit - sum));
                row.KHCLJBLEJJDECPGGHHKBNLABANNEOCIACCJE.LKKPLJPDDBNAFBJKHOPGMOOMMJEPNDAPFKNJ = accepted;
                sum += accepted;
                momentResistance += accepted * Max(leverArm, 0.0);

                TensionCapacityRow capacity = new TensionCapacityRow();
                capacity.Mpl1fcRd = r.FBHDBLLPHEGGHBOEBLHABHJAOGOLGAKEKGFJ;
                capacity.Mpl2fcRd = r.ICDPMEGBJNDIIALEMCGAOGHNPPCHNFIOGJOI;
                capacity.Mpl1epRd = r.PNMLDIIAGMPEABPHDDKHFGJONNOJFMKAKPDK;
                capacity.Mpl2epRd = r.BMHOHODLFJOGMALGCBHNPMPFNKHJEEOEEPPE;
                SetFt1tcRdT1(capacity, ToResultDouble(r.PEDPPKFHKNNDGLMHPBBIJGKDBJMDHEDLDKFD));
                SetFt1tcRdT2(capacity, ToResultDouble(r.EIBJGIIBNLGJKFOKCJHECGHAGPNLJANKPFOC));
                SetFt1tcRdT3(capacity, ToResultDouble(r.GDCOABEHOIIDHJEKAOCEDAKCPNPDPEIBCMOB));
                SetFt1epRdT1(capacity, ToResultDouble(r.IKLHBNNGIMEEJGPFGGHNPDJILJIIMHAIGMGK));
                SetFt1epRdT2(capacity, ToResultDouble(r.HAMAPMEJNJKOHAIEKPNACEKNDGDCLKEFIMKE));
                SetFt1epRdT3(capacity, ToResultDouble(r.GDCOABEHOIIDHJEKAOCEDAKCPNPDPEIBCMOB));
                SetFt1Rd(capacity, ToResultDouble(accepted));
                tensionRows.Add(capacity);
            }
            // kN mm to kN m.
            momentResistance /= 1000.0;

            // The bolts in shear (EN 1993-1-8, table 3.4: 0.6 fub As / gamma M2), two a row.
            double boltShear = ToKilo(0.6 * GetTensRes(boltClass) * GetSectionEff(bolt) / gammaM2);
            double shearResistance = 2.0 * rows.Count * boltShear;

            GBHEEGGNFKNDIKCEINAEPELJJDOMFFHNJDFI checks = new GBHEEGGNFKNDIKCEINAEPELJJDOMFFHNJDFI();
            CheckStiffeners(ref checks, bcfData, forces, gammaM0, gammaM1);

            double bendingRatio = ToKilo(Absolute(moment)) / momentResistance;
            double shearRatio = ToKilo(Absolute(shear)) / shearResistance;
            // The web panel's shear force from the flange forces: M / z.
            double panelShear = 0.0;
            if (rows.Count > 0 && rows[0].FFPOGNINHHOHAEFOIDDBDFNGEOFBKCEFACIC.RemainingDistance > 0.0)
                panelShear = ToKilo(Absolute(moment)) / MilliToValue(rows[0].FFPOGNINHHOHAEFOIDDBDFNGEOFBKCEFACIC.RemainingDistance);
            double panelRatio = panelShear / webShear;

            ratio = 0.0;
            foreach (double value in new double[] { bendingRatio, shearRatio, panelRatio, checks.UpperRatio, checks.LowerRatio })
                if (!IsNotANumber(value) && !IsInfinite(value))
                    ratio = Max(ratio, value);

            BCFResultData result = new BCFResultData();
            SetForceName(result, named ? forces.Name : null);
            SetMB(result, ToResultDouble(ToKilo(moment)));
            SetVB(result, ToResultDouble(ToKilo(shear)));
            SetNB(result, ToResultDouble(ToKilo(forces.BeamForces.NBarForce)));
            SetIsEndPlate(result, bcfData.IsEndPlate);
            SetIsUpperStiffener(result, bcfData.StiffenerUpper.IsPresent);
            SetIsLowerStiffener(result, bcfData.StiffenerLower.IsPresent);
            SetIsUpperRib(result, bcfData.IsRibUpper);
            SetIsLowerRib(result, bcfData.IsRibLower);
            SetYm0(result, ToResultDouble(gammaM0));
            SetYm1(result, ToResultDouble(gammaM1));
            SetYm2(result, ToResultDouble(gammaM2));
            SetFtRd(result, ToResultDouble(boltTensionResistance));
            SetFvRd(result, ToResultDouble(boltShear));
            result.TensionCapacityRows = tensionRows;
            SetFcwcRd(result, ToResultDouble(webCompression));
            SetVwcRd(result, ToResultDouble(webShear));
            SetVwc(result, ToResultDouble(panelShear));
            SetColumnWebShearConditionProportion(result, ToResultDouble(panelRatio));
            SetMjRd(result, ToResultDouble(momentResistance));
            SetBendingConditionProportion(result, ToResultDouble(bendingRatio));
            SetVjRd(result, ToResultDouble(shearResistance));
            SetShearConditionProportion(result, ToResultDouble(shearRatio));
            SetFcWbRd1Low(result, ToResultDouble(GetHelperValue1(checks)));
            SetFcWbRd2Low(result, ToResultDouble(GetHelperValue2(checks)));
            SetFcWbRd3Low(result, ToResultDouble(GetHelperValue3(checks)));
            SetNcLowerRd(result, ToResultDouble(GetHelperValue4(checks)));
            SetCompressionLowerConditionProportion(result, ToResultDouble(GetHelperValue5(checks)));
            SetFcWbRd2Up(result, ToResultDouble(GetHelperValue7(checks)));
            SetFcWbRd3Up(result, ToResultDouble(GetHelperValue8(checks)));
            SetNcUpperRd(result, ToResultDouble(GetHelperValue9(checks)));
            SetCompressionUpperConditionProportion(result, ToResultDouble(checks.UpperRatio));
            SetCompressionConditionProportion(result, ToResultDouble(Max(IsNotANumber(checks.UpperRatio) ? 0.0 : checks.UpperRatio, IsNotANumber(checks.LowerRatio) ? 0.0 : checks.LowerRatio)));
            return result;
        }
    }
}
