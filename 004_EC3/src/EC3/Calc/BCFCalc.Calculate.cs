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
        /// compression and shear and the beam's flange in compression give the moment
        /// resistance, their sum the tension resistance;
        /// the bolts carry the shear; the web at the beam's compression flanges is checked
        /// (CheckStiffeners) and the beam's welds to the plate (CalcHelperBCF). Returns the result
        /// of the governing case, with the members, plate and bolts as the note shows them; its
        /// ratio is set on the issue.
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
            // The rows' own resistances summed: the joint's resistance to a tension in the beam.
            double tensionResistance = CalculateRowsResistance(rows, rowData, 0.0);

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
            // The beam's flange and web in compression (EN 1993-1-8, 6.2.6.7): Mc,Rd / (h - tfb),
            // Mc,Rd the beam's plastic moment Wpl fy / gamma M0.
            double beamMoment = ToKilo(ToDouble(GetSectionMSY(beam)) * ToDouble(GetMaterialResistance(bcfData.BeamMaterial.Selected)) / gammaM0);
            double beamCompression = beamMoment / (ToDouble(GetSectionH(beam)) - ToDouble(GetSectionES(beam)));

            // The rows' resistances from the tension side on, each limited so that the rows up to
            // it carry no more than the column web in compression and in shear and the beam's
            // flange in compression (6.2.7.2 (7)); the moment resistance sums them over their
            // lever arms to the compression flange.
            List<TensionCapacityRow> tensionRows = new List<TensionCapacityRow>();
            List<BendingCapacityRow> bendingRows = new List<BendingCapacityRow>();
            List<TensionForcesInRow> rowForces = new List<TensionForcesInRow>();
            List<EffLengthRow> plateLengths = new List<EffLengthRow>();
            List<EffLengthRow> flangeLengths = new List<EffLengthRow>();
            double sum = 0.0;
            double momentResistance = 0.0;
            double limit = Minimum(Minimum(webCompression, webShear), beamCompression);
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
                SetFt1Rd(capacity, ToResultDouble(r.LKKPLJPDDBNAFBJKHOPGMOOMMJEPNDAPFKNJ));
                tensionRows.Add(capacity);

                // Under the moment the same row resistances, with the column web in tension where
                // the row is checked for it; the row's force is the part of it that is accepted.
                BendingCapacityRow bending = new BendingCapacityRow();
                SetBendingMpl1fcRd(bending, capacity.Mpl1fcRd);
                SetBendingMpl2fcRd(bending, capacity.Mpl2fcRd);
                SetBendingMpl1epRd(bending, capacity.Mpl1epRd);
                SetBendingMpl2epRd(bending, capacity.Mpl2epRd);
                SetFt1fcRdT1(bending, capacity.Ft1tcRdT1);
                SetFt1fcRdT2(bending, capacity.Ft1tcRdT2);
                SetFt1fcRdT3(bending, capacity.Ft1tcRdT3);
                SetBendingFt1epRdT1(bending, capacity.Ft1epRdT1);
                SetBendingFt1epRdT2(bending, capacity.Ft1epRdT2);
                SetBendingFt1epRdT3(bending, capacity.Ft1epRdT3);
                if (row.FFPOGNINHHOHAEFOIDDBDFNGEOFBKCEFACIC.PBEPLFCIFNAEJJNKKJJDCLKBDLDPEOGONENN)
                    bending.FtwcRd = (ResultDouble)ToResultDouble(r.HHICFNJGEINOKNNDIALHGOCODDLBGFKMKKKH);
                SetBendingFt1Rd(bending, capacity.Ft1Rd);
                bendingRows.Add(bending);
                TensionForcesInRow rowForce = new TensionForcesInRow();
                rowForce.Hj = (ResultDouble)ToResultDouble(leverArm);
                SetFtjRd(rowForce, ToResultDouble(accepted));
                rowForces.Add(rowForce);

                // The effective lengths of the T-stubs (EN 1993-1-8, table 6.6): the end plate's
                // on the plate's row geometry, the column flange's on the flange's.
                plateLengths.Add(EffectiveLengths(row.FFPOGNINHHOHAEFOIDDBDFNGEOFBKCEFACIC, row.IFAFEMJMNHPPNKPNDALDKOMNODMNKLGIJOMF));
                flangeLengths.Add(EffectiveLengths(row.DIEECFAOGDNELJNPLMHBIFAEBANNCBFFGCBL, row.LFHKBKMJHBNKLAIFBELEPMJEIALOLCKLDHOB));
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
            // The column web in compression takes the same flange force (EN 1993-1-8, 6.2.6.2).
            double webCompressionRatio = panelShear / webCompression;
            double axialForce = ToKilo(forces.BeamForces.NBarForce);
            double tensionRatio = axialForce > 0.0 ? axialForce / tensionResistance : 0.0;

            // The welds of the beam to the end plate, as the connection's helper works them out;
            // it gives their utilisations in percent.
            CalcHelper.CalcHelperInputBCF input = new CalcHelper.CalcHelperInputBCF();
            input.Beam = new CalcHelper.Profile(beam, bcfData.BeamMaterial.Selected);
            input.Plate = new CalcHelper.Plate(bcfData.EndPlate.Width, bcfData.EndPlate.Height, GetPlateThickness(bcfData.EndPlate), plateMaterial);
            input.Welding = new CalcHelper.Welding(bcfData.WeldThickWeb, bcfData.WeldThickFlange);
            input.Forces = new CalcHelper.Forces(moment, forces.BeamForces.NBarForce, shear);
            input.CodeParameters = new CalcHelper.CodeParameters(code);
            input.UpStiffeners = BeamStiffeners(bcfData.StiffenerUpper, bcfData.WeldThickStiffUpper, GetBetaUp(bcfData));
            input.BotStiffeners = BeamStiffeners(bcfData.StiffenerLower, bcfData.WeldThickStiffLower, GetBetaLow(bcfData));
            object welds = GetResultWelding(new CalcHelper.CalcHelperBCF(input));
            double weldRatio1 = GetWeldProp1z(welds) / 100.0;
            double weldRatio2 = GetWeldProp2z(welds) / 100.0;

            ratio = 0.0;
            foreach (double value in new double[] { bendingRatio, shearRatio, panelRatio, webCompressionRatio, tensionRatio, weldRatio1, weldRatio2, checks.UpperRatio, checks.LowerRatio })
                if (!IsNotANumber(value) && !IsInfinite(value))
                    ratio = Max(ratio, value);

            BCFResultData result = new BCFResultData();
            SetForceName(result, named ? forces.Name : null);
            SetMB(result, ToResultDouble(ToKilo(moment)));
            SetVB(result, ToResultDouble(ToKilo(shear)));
            SetNB(result, ToResultDouble(ToKilo(forces.BeamForces.NBarForce)));
            SetNCU(result, ToResultDouble(ToKilo(forces.UpForces.NBarForce)));
            SetMCU(result, ToResultDouble(ToKilo(forces.UpForces.Moment)));
            SetVCU(result, ToResultDouble(ToKilo(forces.UpForces.VBarForce)));
            SetNCL(result, ToResultDouble(ToKilo(forces.LowForces.NBarForce)));
            SetMCL(result, ToResultDouble(ToKilo(forces.LowForces.Moment)));
            SetVCL(result, ToResultDouble(ToKilo(forces.LowForces.VBarForce)));
            SetBeam(result, new ProfileResultData(beam, bcfData.BeamMaterial.Selected));
            SetColumn(result, new ProfileResultData(column, columnMaterial));
            SetPlate(result, new PlateResultData(bcfData.EndPlate, plateMaterial));
            SetBolts(result, new BoltResultData(bcfData.Bolt));
            if (bcfData.StiffenerUpper.IsPresent)
                SetUpperStiffener(result, new StiffenersResultData(bcfData.StiffenerUpper, (ResultDouble)ToResultDouble(GetBetaUp(bcfData))));
            if (bcfData.StiffenerLower.IsPresent)
                SetLowerStiffener(result, new StiffenersResultData(bcfData.StiffenerLower, (ResultDouble)ToResultDouble(GetBetaLow(bcfData))));
            // The welds' throats as given (mm).
            result.Aw = (ResultDouble)ToResultDouble(ToMilli(bcfData.WeldThickWeb));
            SetAf(result, ToResultDouble(ToMilli(bcfData.WeldThickFlange)));
            SetAsu(result, ToResultDouble(ToMilli(bcfData.WeldThickStiffUpper)));
            result.Asl = (ResultDouble)ToResultDouble(ToMilli(bcfData.WeldThickStiffLower));
            SetIsEndPlate(result, bcfData.IsEndPlate);
            SetIsDiagonalRib(result, GetIsRibDiagonal(bcfData));
            SetConnectionCategory(result, GetShearCategory(code));
            SetIsUpperStiffener(result, bcfData.StiffenerUpper.IsPresent);
            SetIsLowerStiffener(result, bcfData.StiffenerLower.IsPresent);
            SetIsUpperRib(result, bcfData.IsRibUpper);
            SetIsLowerRib(result, bcfData.IsRibLower);
            SetYm0(result, ToResultDouble(gammaM0));
            SetYm1(result, ToResultDouble(gammaM1));
            SetYm2(result, ToResultDouble(gammaM2));
            SetYm3(result, ToResultDouble(GetPartialSafetyCoeffM3(code)));
            SetYm3ser(result, ToResultDouble(GetPartialSafetyCoeffM3ser(code)));
            SetFtRd(result, ToResultDouble(boltTensionResistance));
            SetFvRd(result, ToResultDouble(boltShear));
            result.TensionCapacityRows = tensionRows;
            result.BendingCapacityRows = bendingRows;
            result.TensionForcesInRows = rowForces;
            result.EffLengthRows = plateLengths;
            result.EffLengthRowsColumn = flangeLengths;
            result.NjRd = (ResultDouble)ToResultDouble(tensionResistance);
            SetTensionConditionProportion(result, ToResultDouble(tensionRatio));
            SetFcwcRd(result, ToResultDouble(webCompression));
            result.FcwcRd1 = (ResultDouble)ToResultDouble(ToKilo(crushing));
            result.FcwcRd2 = (ResultDouble)ToResultDouble(ToKilo(buckling));
            result.Ncwc = (ResultDouble)ToResultDouble(panelShear);
            SetColumnWebCompConditionProportion(result, ToResultDouble(webCompressionRatio));
            SetFcfbRd(result, ToResultDouble(beamCompression));
            SetMcRdBeam(result, ToResultDouble(beamMoment));
            SetFminRd(result, ToResultDouble(limit));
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
            result.FcWbRdLow = (ResultDouble)ToResultDouble(GetHelperValue4(checks));
            SetCompressionLowerConditionProportion(result, ToResultDouble(GetHelperValue5(checks)));
            result.FcWbRd1Up = (ResultDouble)ToResultDouble(checks.UpperRd1);
            SetFcWbRd2Up(result, ToResultDouble(GetHelperValue7(checks)));
            SetFcWbRd3Up(result, ToResultDouble(GetHelperValue8(checks)));
            SetNcUpperRd(result, ToResultDouble(GetHelperValue9(checks)));
            SetCompressionUpperConditionProportion(result, ToResultDouble(checks.UpperRatio));
            SetCompressionConditionProportion(result, ToResultDouble(Max(IsNotANumber(checks.UpperRatio) ? 0.0 : checks.UpperRatio, IsNotANumber(checks.LowerRatio) ? 0.0 : checks.LowerRatio)));
            SetWAw(result, ToResultDouble(ToSquareCenti(GetWeldingAw(welds))));
            SetWAwy(result, ToResultDouble(ToSquareCenti(GetWeldingAwz(welds))));
            SetWeldIwy(result, ToResultDouble(ToTetraCenti(GetWeldingIy(welds))));
            SetWeldTpar(result, ToResultDouble(ToMega(GetWeldTparz(welds))));
            SetWeldTperp(result, ToResultDouble(ToMega(GetWeldTperpz(welds))));
            SetWeldVarSqrt(result, ToResultDouble(ToMega(((CalcHelper.ResultWelding)welds).Sqz)));
            SetWeldFuBwYm2(result, ToResultDouble(ToMega(GetWeldFuBwYm(welds))));
            SetWeldFuYm2(result, ToResultDouble(ToMega(((CalcHelper.ResultWelding)welds).Fu09Ym)));
            SetBw(result, ToResultDouble(GetWeldBw(welds)));
            SetWeldsConditionProportion1(result, ToResultDouble(weldRatio1));
            SetWeldsConditionProportion2(result, ToResultDouble(weldRatio2));
            return result;
        }

        /// <summary>
        /// A row's T-stub geometry and effective lengths (mm): individual circular and
        /// non-circular patterns, modes 1 and 2, then the same as part of a group.
        /// </summary>
        private static EffLengthRow EffectiveLengths(FFPOGNINHHOHAEFOIDDBDFNGEOFBKCEFACIC geometry, IFAFEMJMNHPPNKPNDALDKOMNODMNKLGIJOMF lengths)
        {
            EffLengthRow row = new EffLengthRow();
            SetEffM(row, ToResultDouble(geometry.JENEIAIACJFMINMPGFANOFCEFPCGNNDFJPGG));
            SetEffMx(row, ToResultDouble(geometry.PLDCFDONEKDBPADKNGBBAICCDOJCPGPLCKFC));
            SetEffE(row, ToResultDouble(geometry.FBHDCAFDCCGHECPKDECJCNBICBGMNLEGDGOP));
            SetEffEx(row, ToResultDouble(geometry.LELDEAJEAPOOIMIPAEMNDFGMDBIFHDLEOJNH));
            SetEffP(row, ToResultDouble(geometry.GJEGIDDCJGCJAOKLCCEKBOGHECDIJGBHLABD));
            SetLEffCp(row, ToResultDouble(lengths.AFOPBMKGPGGBMHJEMOGNLINEIAPHHBNHDPHP));
            SetLEffNc(row, ToResultDouble(lengths.ECKDCFEEIDFJLPLNGLGLFFCJAADKBHKLJJBA));
            SetLEff1(row, ToResultDouble(lengths.NDKEPPNENKNJEBBIJKBFHGGOCKONLJBKCFFA));
            SetLEff2(row, ToResultDouble(lengths.HFKMIBGFDIOANCLNBKLJFMEGGDLLKGBPHGAF));
            SetLEffCpG(row, ToResultDouble(lengths.OLGNAIMDAIDPLCMJGMFBPNPKCGGPAPLNIAEL));
            SetLEffNcG(row, ToResultDouble(lengths.DCCKGMGCPLBOJPPJMNGFDAGLCLOJNFPMLIIF));
            SetLEff1G(row, ToResultDouble(lengths.CHCFHFIILKHGCOFKNIHANCPFKMKIEDEFPPHF));
            SetLEff2G(row, ToResultDouble(lengths.KFFJJCJCJNJMANGKLONCMFLGFJBEJIIFCDOO));
            return row;
        }

        /// <summary>A stiffener as the weld calculation reads it, at the given angle (degrees).</summary>
        private static CalcHelper.BeamStiffeners BeamStiffeners(StiffenerData stiffener, double weld, double angle)
        {
            return new CalcHelper.BeamStiffeners(stiffener.IsPresent, stiffener.IsFalnge, stiffener.Height, stiffener.Length, stiffener.Thickness,
                stiffener.FlangeWidth, stiffener.FlangeThickness, weld, angle);
        }
    }
}
