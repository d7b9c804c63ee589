using System;
using System.Collections.Generic;
using System.Linq;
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
        /// resistance, their sum the tension resistance; the column web at both beam flanges
        /// takes a compression; the bolts carry the shear, or their slip resistance in categories
        /// B and C; the joint's stiffness; the web at the beam's compression flanges is checked
        /// (CheckStiffeners), the beam's welds to the plate (CalcHelperBCF) and the beam's and
        /// the column's own resistances (EndPlateJoint holds what the end plate joints share).
        /// Returns the result of the governing case, with the members, plate and bolts as the
        /// note shows them; its ratio is set on the issue.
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
            Material beamMaterial = bcfData.BeamMaterial.Selected;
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

            List<BoltRowCheck> rows = BoltRowSpacing(d);
            CalcRowsEffectiveLengths(rows);

            CheckState rowData = new CheckState();
            rowData.ColumnWebThickness = d.SectionWidth;
            rowData.Ym2 = gammaM2;
            rowData.BoltAs = GetSectionEff(bolt);
            rowData.Ym0 = gammaM0;
            rowData.ColumnWebFy = ToDouble(GetMaterialResistance(columnMaterial));
            rowData.BoltFub = GetTensRes(boltClass);
            rowData.PlateThickness = ToMilli(GetPlateThickness(bcfData.EndPlate));
            rowData.PlateYieldStrength = ToMega(ToDouble(GetMaterialResistance(plateMaterial)));
            rowData.FlangeThickness = ToMilli(ToDouble(GetSectionES(column)));
            rowData.FlangeYieldStrength = ToMega(ToDouble(GetMaterialResistance(columnMaterial)));
            // A bolt's resistances (EndPlateJoint.Bolts) on the end plate (e2 to its side, e1 of the
            // end rows to its ends) and on the column flange (e2 to its side; the column runs on).
            EndPlateJoint.Bolts plateBolts = new EndPlateJoint.Bolts(bcfData.Bolt, rowData.PlateThickness, ToMega(GetMaximumByValue(plateMaterial, GetPlateThickness(bcfData.EndPlate))),
                d.FlangeThickness, Minimum(d.UpperDistance, d.LowerDistance), gammaM2);
            EndPlateJoint.Bolts flangeBolts = new EndPlateJoint.Bolts(bcfData.Bolt, rowData.FlangeThickness, ToMega(GetMaximum(columnMaterial, column)),
                (d.ColumnFlangeWidth - d.ColumnWebThickness) / 2.0, double.PositiveInfinity, gammaM2);
            boltTensionResistance = plateBolts.FtRd;
            // The rows' own resistances summed: the joint's resistance to a tension in the beam.
            double tensionResistance = CalculateRowsResistance(rows, rowData, 0.0);

            // The web of the column at the beam's flanges in compression; under the moment at the
            // compression flange: the lower one for a positive moment, the upper one for a
            // negative one.
            double[] upperWeb = ColumnWebInCompression(false, column, beam, columnMaterial, plateMaterial, gammaM0, gammaM1);
            double[] lowerWeb = ColumnWebInCompression(true, column, beam, columnMaterial, plateMaterial, gammaM0, gammaM1);
            double upperCompression = ToKilo(Minimum(upperWeb[0], upperWeb[1]));
            double lowerCompression = ToKilo(Minimum(lowerWeb[0], lowerWeb[1]));
            bool lowerInCompression = moment >= 0.0;
            double crushing = (lowerInCompression ? lowerWeb : upperWeb)[0];
            double buckling = (lowerInCompression ? lowerWeb : upperWeb)[1];
            double webCompression = lowerInCompression ? lowerCompression : upperCompression;
            bool ribbed = lowerInCompression ? bcfData.IsRibLower : bcfData.IsRibUpper;
            bool tensionRibbed = lowerInCompression ? bcfData.IsRibUpper : bcfData.IsRibLower;
            // The column web panel in shear (EN 1993-1-8, 6.2.6.1): 0.9 fy Avc / (sqrt(3) gamma M0).
            double webShear = ToKilo(0.9 * ToDouble(GetMaterialResistance(columnMaterial)) * ToDouble(GetSectionAvy(column)) / (SquareRoot(3.0) * gammaM0));
            // The beam's and the column's own resistances (EndPlateJoint.Member), with the beam's
            // flange and web in compression Mc,Rd / (h - tfb).
            EndPlateJoint.Member beamMember = new EndPlateJoint.Member(beam, beamMaterial, gammaM0);
            EndPlateJoint.Member columnMember = new EndPlateJoint.Member(column, columnMaterial, gammaM0);
            double beamCompression = beamMember.FcfbRd;

            // The rows' resistances from the tension side on, each limited so that the rows up to
            // it carry no more than the column web in compression and in shear and the beam's
            // flange in compression (6.2.7.2 (7)); the moment resistance sums them over their
            // lever arms to the compression flange. With them the joint's stiffness (table 6.11):
            // the bolts in tension through the plate and the column flange, and each row's column
            // web in tension k3 = 0.7 beff twc / dc (beff the column flange's effective length;
            // none where a rib stiffens the web at the tension flange), column flange and end plate
            // in bending, k4 and k5.
            List<TensionCapacityRow> tensionRows = new List<TensionCapacityRow>();
            List<BendingCapacityRow> bendingRows = new List<BendingCapacityRow>();
            List<TensionForcesInRow> rowForces = new List<TensionForcesInRow>();
            List<EffLengthRow> plateLengths = new List<EffLengthRow>();
            List<EffLengthRow> flangeLengths = new List<EffLengthRow>();
            double limit = Minimum(Minimum(webCompression, webShear), beamCompression);
            EndPlateJoint.RowsUnderMoment under = new EndPlateJoint.RowsUnderMoment(limit);
            EndPlateJoint.Stiffness stiffness = new EndPlateJoint.Stiffness(bcfData.Bolt, rowData.PlateThickness + rowData.FlangeThickness);
            double beff, dc;
            GetEffectiveWidth(column, ToMilli(ToDouble(GetSectionES(beam))), rowData.PlateThickness, ToMilli(lowerInCompression ? bcfData.EndPlateLower : bcfData.EndPlateUpper),
                ToMilli(bcfData.WeldThickFlange), out beff, out dc);
            foreach (BoltRowCheck row in rows)
            {
                RowResistances r = row.RowResistances;
                double leverArm = row.RowGeometry.RemainingDistance;
                double accepted = under.Accept(r.Ft1Rd, leverArm);
                row.Acceptance.Ft1Rd = accepted;

                TensionCapacityRow capacity = new TensionCapacityRow();
                capacity.Mpl1fcRd = r.Mpl1fcRd;
                capacity.Mpl2fcRd = r.Mpl2fcRd;
                capacity.Mpl1epRd = r.Mpl1Rd;
                capacity.Mpl2epRd = r.Mpl2epRd;
                SetFt1tcRdT1(capacity, ToResultDouble(r.FlangeMode1));
                SetFt1tcRdT2(capacity, ToResultDouble(r.FlangeMode2));
                SetFt1tcRdT3(capacity, ToResultDouble(r.Mode3));
                SetFt1epRdT1(capacity, ToResultDouble(r.PlateMode1));
                SetFt1epRdT2(capacity, ToResultDouble(r.PlateMode2));
                SetFt1epRdT3(capacity, ToResultDouble(r.Mode3));
                SetTensionBpRd(capacity, ToResultDouble(2.0 * Minimum(plateBolts.BpRd, flangeBolts.BpRd)));
                SetFt1Rd(capacity, ToResultDouble(r.Ft1Rd));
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
                if (row.RowGeometry.IsActive)
                    bending.FtwcRd = (ResultDouble)ToResultDouble(r.FtwcRd);
                bending.BpRd = capacity.BpRd;
                SetFcFbRd(bending, ToResultDouble(beamCompression));
                SetBendingFt1Rd(bending, capacity.Ft1Rd);
                if (accepted < r.Ft1Rd)
                    SetFt1RdR(bending, ToResultDouble(accepted));
                bendingRows.Add(bending);
                TensionForcesInRow rowForce = new TensionForcesInRow();
                rowForce.Hj = (ResultDouble)ToResultDouble(leverArm);
                SetFtjRd(rowForce, ToResultDouble(accepted));
                rowForces.Add(rowForce);

                // The effective lengths of the T-stubs (EN 1993-1-8, table 6.6): the end plate's
                // on the plate's row geometry, the column flange's on the flange's.
                plateLengths.Add(EffectiveLengths(row.RowGeometry, row.EffectiveLengthSet));
                flangeLengths.Add(EffectiveLengths(row.FlangeGeometry, row.FlangeLengths));

                double flangeLength = row.FlangeLengths.LEff1;
                double k3 = tensionRibbed ? double.PositiveInfinity : 0.7 * flangeLength * d.SectionWidth / dc;
                double k4 = EndPlateJoint.InBending(flangeLength, rowData.FlangeThickness, row.FlangeGeometry.EffM);
                double k5 = EndPlateJoint.InBending(row.EffectiveLengthSet.LEff1, rowData.PlateThickness, GetEffectiveM(row.RowGeometry));
                RigidCoefficientsRow rowStiffness = stiffness.Row(leverArm, k3, k4, k5);
                SetRowK3(rowStiffness, ToResultDouble(k3));
                SetRowK4(rowStiffness, ToResultDouble(k4));
                SetRowK5(rowStiffness, ToResultDouble(k5));
            }
            double momentResistance = under.MjRd;

            // The bolts in shear, two a row, bearing on the plate and on the column flange
            // (EndPlateJoint.RowsInShear).
            double betaLf, shearResistance;
            List<ShearCapacityOfRow> shearRows = EndPlateJoint.RowsInShear(bcfData.Bolt, rows.Count, plateBolts.FvRd,
                Minimum(plateBolts.FbRdEnd, flangeBolts.FbRdEnd), Minimum(plateBolts.FbRd, flangeBolts.FbRd), out betaLf, out shearResistance);

            // The joint's stiffness (6.3): its rows' and the column web panel in shear
            // k1 = 0.38 Avc / (β z) (β 1, z = zeq) and the column web in compression
            // k2 = 0.7 beff twc / dc, each none where a rib stiffens it (the panel a diagonal one).
            double k1 = GetIsRibDiagonal(bcfData) ? double.PositiveInfinity : 0.38 * ToSquareMilli(ToDouble(GetSectionAvy(column))) / stiffness.Zeq;
            double k2 = ribbed ? double.PositiveInfinity : 0.7 * beff * d.SectionWidth / dc;
            stiffness.Joint(1.0 / k1 + 1.0 / k2, beam, beamMaterial, ToKilo(Absolute(moment)), momentResistance, code);
            SetK1(stiffness.Coefficients, ToResultDouble(k1));
            SetK1Infinity(stiffness.Coefficients, IsInfinite(k1));
            SetK2(stiffness.Coefficients, ToResultDouble(k2));
            SetK2Infinity(stiffness.Coefficients, IsInfinite(k2));
            SetK3Infinity(stiffness.Coefficients, tensionRibbed);

            // Slip: two bolts a row; the end plate's net section across its two holes.
            EndPlateJoint.Slip slip = new EndPlateJoint.Slip(bcfData.Bolt, 2 * rows.Count, bcfData.EndPlate, 2, plateMaterial, code);

            StiffenerWebCheck checks = new StiffenerWebCheck();
            CheckStiffeners(ref checks, bcfData, forces, gammaM0, gammaM1);

            double bendingRatio = ToKilo(Absolute(moment)) / momentResistance;
            double shearRatio = ToKilo(Absolute(shear)) / shearResistance;
            // The web panel's shear force from the flange forces: M / z.
            double panelShear = 0.0;
            if (rows.Count > 0 && rows[0].RowGeometry.RemainingDistance > 0.0)
                panelShear = ToKilo(Absolute(moment)) / MilliToValue(rows[0].RowGeometry.RemainingDistance);
            double panelRatio = panelShear / webShear;
            // The column web in compression takes the same flange force (EN 1993-1-8, 6.2.6.2).
            double webCompressionRatio = panelShear / webCompression;
            double axialForce = ToKilo(forces.BeamForces.NBarForce);
            double tensionRatio = axialForce > 0.0 ? axialForce / tensionResistance : 0.0;
            // In compression the beam bears on the column web at both its flanges.
            double compressionResistance = upperCompression + lowerCompression;
            double compressionRatio = Absolute(axialForce) / compressionResistance;
            double interaction = EndPlateJoint.Interaction(bendingRatio, axialForce, tensionResistance, compressionResistance);
            double slipRatio = ToKilo(Absolute(shear)) / slip.VsRd;
            double netRatio = ToKilo(Absolute(shear)) / slip.NnetRd;
            // The members' own checks: the beam's, the column's above and below the joint.
            double[] beamRatios = beamMember.Ratios(axialForce, ToKilo(moment), ToKilo(shear));
            double[] upperRatios = columnMember.Ratios(ToKilo(forces.UpForces.NBarForce), ToKilo(forces.UpForces.Moment), ToKilo(forces.UpForces.VBarForce));
            double[] lowerRatios = columnMember.Ratios(ToKilo(forces.LowForces.NBarForce), ToKilo(forces.LowForces.Moment), ToKilo(forces.LowForces.VBarForce));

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

            // The governing ratio: every check the note makes, where it makes it (tension and
            // compression under their force, the stiffened flanges' under compression, bending and
            // M + N under the moment, the slip in categories B and C under a shear); a force on a
            // zero resistance fails.
            ConnectionShearCategory category = GetShearCategory(code);
            ratio = CalcUtils.Governing(0.0, new double[] { panelRatio, webCompressionRatio, weldRatio1, weldRatio2,
                axialForce > 0.0 ? tensionRatio : 0.0, axialForce < 0.0 ? compressionRatio : 0.0,
                axialForce < 0.0 ? checks.UpperRatio : 0.0, axialForce < 0.0 ? checks.LowerRatio : 0.0,
                moment != 0.0 ? bendingRatio : 0.0, moment != 0.0 && axialForce != 0.0 ? interaction : 0.0, shear != 0.0 ? shearRatio : 0.0,
                shear != 0.0 && category != ConnectionShearCategory.A ? slipRatio : 0.0, shear != 0.0 && category == ConnectionShearCategory.C ? netRatio : 0.0 }
                .Concat(beamRatios).Concat(upperRatios).Concat(lowerRatios));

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
            SetNtRd(result, ToResultDouble(beamMember.NRd));
            SetMbplRd(result, ToResultDouble(beamMember.McRd));
            result.VcRd = (ResultDouble)ToResultDouble(beamMember.VcRd);
            SetSectionClassBeam(result, ToResultDouble(beamMember.Class));
            SetMcRdColumn(result, ToResultDouble(columnMember.McRd));
            SetSectionClassColumn(result, ToResultDouble(columnMember.Class));
            SetFtRd(result, ToResultDouble(boltTensionResistance));
            SetFvRd(result, ToResultDouble(plateBolts.FvRd));
            SetFbRd(result, ToResultDouble(plateBolts.FbRd));
            SetFtRdExt(result, ToResultDouble(plateBolts.FbRdEnd));
            SetBpRd(result, ToResultDouble(plateBolts.BpRd));
            result.FbRdCf = (ResultDouble)ToResultDouble(flangeBolts.FbRd);
            SetBpRdCf(result, ToResultDouble(flangeBolts.BpRd));
            result.TensionCapacityRows = tensionRows;
            result.BendingCapacityRows = bendingRows;
            result.TensionForcesInRows = rowForces;
            result.EffLengthRows = plateLengths;
            result.EffLengthRowsColumn = flangeLengths;
            result.NjRd = (ResultDouble)ToResultDouble(tensionResistance);
            SetTensionConditionProportion(result, ToResultDouble(tensionRatio));
            SetNcRd(result, ToResultDouble(compressionResistance));
            SetFcwcRdup(result, ToResultDouble(upperCompression));
            SetFcwcRdlow(result, ToResultDouble(lowerCompression));
            SetFcwbRdup(result, ToResultDouble(checks.UpperRd));
            result.FcwbRdlow = (ResultDouble)ToResultDouble(checks.LowerRd);
            SetCompressionConditionProportion(result, ToResultDouble(compressionRatio));
            SetFcwcRd(result, ToResultDouble(webCompression));
            result.FcwcRd1 = (ResultDouble)ToResultDouble(ToKilo(crushing));
            result.FcwcRd2 = (ResultDouble)ToResultDouble(ToKilo(buckling));
            result.Ncwc = (ResultDouble)ToResultDouble(panelShear);
            SetColumnWebCompConditionProportion(result, ToResultDouble(webCompressionRatio));
            SetFcfbRd(result, ToResultDouble(beamCompression));
            SetMcRdBeam(result, ToResultDouble(beamMember.McRd));
            SetFminRd(result, ToResultDouble(limit));
            SetVwcRd(result, ToResultDouble(webShear));
            SetVwc(result, ToResultDouble(panelShear));
            SetColumnWebShearConditionProportion(result, ToResultDouble(panelRatio));
            SetMjRd(result, ToResultDouble(momentResistance));
            SetIsNextRow(result, under.Full);
            SetBendingConditionProportion(result, ToResultDouble(bendingRatio));
            SetNMConditionProportion(result, ToResultDouble(interaction));
            SetRigidCoeffs(result, stiffness.Coefficients);
            stiffness.Fill(result, SetZeq, SetKeq, SetMikro, SetSjini, SetSj, SetSjpinn, SetSjrig);
            result.ShearCapacityOfRows = shearRows;
            SetBLf(result, ToResultDouble(betaLf));
            SetVjRd(result, ToResultDouble(shearResistance));
            SetShearConditionProportion(result, ToResultDouble(shearRatio));
            slip.Fill(result, SetSlKs, SetSlMu, SetSlFpC, SetSlVsRdSer, SetSlNnetRd, SetFsRdB, SetFsRdC);
            SetSlipControlConditionProportion(result, ToResultDouble(slipRatio));
            SetSlipControlConditionProportionC(result, ToResultDouble(netRatio));
            SetFcWbRd1Low(result, ToResultDouble(GetHelperValue1(checks)));
            SetFcWbRd2Low(result, ToResultDouble(GetHelperValue2(checks)));
            SetFcWbRd3Low(result, ToResultDouble(GetHelperValue3(checks)));
            SetNcLowerRd(result, ToResultDouble(GetHelperValue6(checks)));
            result.FcWbRdLow = (ResultDouble)ToResultDouble(GetHelperValue4(checks));
            SetCompressionLowerConditionProportion(result, ToResultDouble(GetHelperValue5(checks)));
            result.FcWbRd1Up = (ResultDouble)ToResultDouble(checks.UpperRd1);
            SetFcWbRd2Up(result, ToResultDouble(GetHelperValue7(checks)));
            SetFcWbRd3Up(result, ToResultDouble(GetHelperValue8(checks)));
            SetNcUpperRd(result, ToResultDouble(checks.UpperEd));
            SetCompressionUpperConditionProportion(result, ToResultDouble(checks.UpperRatio));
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
            SetNbNtRdProportion(result, ToResultDouble(beamRatios[0]));
            SetNbNcRdProportion(result, ToResultDouble(beamRatios[0]));
            result.MbMcRdProportion = (ResultDouble)ToResultDouble(beamRatios[1]);
            SetVbVcRdProportion(result, ToResultDouble(beamRatios[2]));
            SetNcuNtRdProportion(result, ToResultDouble(upperRatios[0]));
            SetNcuNcRdProportion(result, ToResultDouble(upperRatios[0]));
            SetMcuMcRdProportion(result, ToResultDouble(upperRatios[1]));
            result.VcuVcRdProportion = (ResultDouble)ToResultDouble(upperRatios[2]);
            SetNclNtRdProportion(result, ToResultDouble(lowerRatios[0]));
            SetNclNcRdProportion(result, ToResultDouble(lowerRatios[0]));
            SetMclMcRdProportion(result, ToResultDouble(lowerRatios[1]));
            SetVclVcRdProportion(result, ToResultDouble(lowerRatios[2]));
            return result;
        }

        /// <summary>
        /// The column web in compression at the beam's lower or upper flange (EN 1993-1-8,
        /// 6.2.6.2), with that side's stiffener, plate overhang and rib: its crushing and its
        /// buckling resistance (N).
        /// </summary>
        private double[] ColumnWebInCompression(bool lower, Section column, Section beam, Material columnMaterial, Material plateMaterial, double gammaM0, double gammaM1)
        {
            StiffenerData stiffener = lower ? bcfData.StiffenerLower : bcfData.StiffenerUpper;
            double overhang = lower ? bcfData.EndPlateLower : bcfData.EndPlateUpper;
            double stiffenerWeld = lower ? bcfData.WeldThickStiffLower : bcfData.WeldThickStiffUpper;
            bool ribbed = lower ? bcfData.IsRibLower : bcfData.IsRibUpper;
            return new double[] {
                WebCompressionResistance(stiffener, column, beam, columnMaterial, plateMaterial, bcfData.EndPlate, overhang, stiffenerWeld, bcfData.WeldThickFlange, ribbed, 1.0, gammaM0, 0.0, 0.0),
                WebCompressionBucklingResistance(stiffener, column, beam, columnMaterial, plateMaterial, bcfData.EndPlate, overhang, stiffenerWeld, bcfData.WeldThickFlange, ribbed, 1.0, gammaM1, 0.0, 0.0) };
        }

        /// <summary>
        /// A row's T-stub geometry and effective lengths (mm): individual circular and
        /// non-circular patterns, modes 1 and 2, then the same as part of a group.
        /// </summary>
        private static EffLengthRow EffectiveLengths(RowGeometry geometry, EffectiveLengthSet lengths)
        {
            EffLengthRow row = new EffLengthRow();
            SetEffM(row, ToResultDouble(geometry.EffM));
            SetEffMx(row, ToResultDouble(geometry.EffMx));
            SetEffE(row, ToResultDouble(geometry.EffE));
            SetEffEx(row, ToResultDouble(geometry.EffEx));
            SetEffP(row, ToResultDouble(geometry.EffP));
            SetLEffCp(row, ToResultDouble(lengths.LEffCp));
            SetLEffNc(row, ToResultDouble(lengths.LEffNc));
            SetLEff1(row, ToResultDouble(lengths.LEff1));
            SetLEff2(row, ToResultDouble(lengths.LEff2));
            SetLEffCpG(row, ToResultDouble(lengths.LEffCpG));
            SetLEffNcG(row, ToResultDouble(lengths.LEffNcG));
            SetLEff1G(row, ToResultDouble(lengths.LEff1G));
            SetLEff2G(row, ToResultDouble(lengths.LEff2G));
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
