using System;
using System.Collections.Generic;
using System.Linq;
using BraveRex.Data;
using BraveRex.Converters;

using EC3.Data;
using EC3.Calc;
using EC3.Calc.CalcHelper;
using EC3.Properties;

namespace EC3.Calc
{
	public partial class ApexCalc : BaseCalc
	{
		/// <summary>
		/// Checks the web of the apex stiffener flanges (DoCalc), the first beam's welds to its end
		/// plate (CalcHelperApex) and the joint (Joint) for the issue's forces, or for each of its
		/// load cases, and returns the result of the governing case, with the beams, plate, bolts
		/// and stiffeners as the note shows them; its ratio is set on the issue.
		/// </summary>
		public override BaseData Calculate(ProjectData data)
		{
			issueData = data.Issue;
			apexData = data.Element.ApexData;
			issueData.ApexRatio = 0;
			double gammaM0 = data.Element.CodeParameters.PartialSafetyCoeffM0;
			double gammaM1 = data.Element.CodeParameters.PartialSafetyCoeffM1;

			var cases = new System.Collections.Generic.List<ApexForces>(issueData.ApexCases.Cases.Items);
			// Only load cases carry a name; the issue's own forces are shown without one.
			bool named = cases.Count > 0;
			if (cases.Count == 0)
				cases.Add(issueData.ApexForces);

			ApexResultData result = null;
			foreach (ApexForces forces in cases)
			{
				var checks = new StiffenerWebCheck();
				DoCalc(ref checks, apexData, forces, gammaM0, gammaM1);
				object welds = GetResultWelding(new CalcHelperApex(WeldingInput(data.Element.CodeParameters, forces.Forces)));
				double weldRatio1 = ((ResultWelding)welds).Prop1z / 100d;
				double weldRatio2 = GetWeldProp2z(welds) / 100d;
				var joint = new ApexResultData();
				double ratio = CalcUtils.Governing(0, checks.UpperRatio, checks.LowerRatio, weldRatio1, weldRatio2,
					Joint(joint, forces.Forces, data.Element.CodeParameters));
				if (result != null && ratio <= issueData.ApexRatio)
					continue;

				issueData.ApexRatio = ratio;
				result = joint;
				result.FcWbRd1Up = (ResultDouble)GetHelperValue1(checks);
				SetFcWbRd2Up(result, (ResultDouble)GetHelperValue2(checks));
				SetFcWbRd3Up(result, (ResultDouble)GetHelperValue3(checks));
				SetFcWbRdUp(result, (ResultDouble)GetHelperValue4(checks));
				SetNcUpperRd(result, (ResultDouble)checks.UpperForce);
				SetCompressionUpperConditionProportion(result, (ResultDouble)checks.UpperRatio);
				SetFcWbRd1Low(result, (ResultDouble)GetHelperValue5(checks));
				SetFcWbRd2Low(result, (ResultDouble)GetHelperValue6(checks));
				SetFcWbRd3Low(result, (ResultDouble)GetHelperValue7(checks));
				SetFcWbRdLow(result, (ResultDouble)GetHelperValue8(checks));
				SetNcLowerRd(result, (ResultDouble)GetHelperValue9(checks));
				SetCompressionLowerConditionProportion(result, (ResultDouble)checks.LowerRatio);
				SetCompressionConditionProportion(result, (ResultDouble)CalcUtils.Governing(0, checks.UpperRatio, checks.LowerRatio));
				FillInput(result, forces, named, data.Element.CodeParameters);
				SetWAw(result, ToResultDouble(ToSquareCenti(GetWeldAw(welds))));
				SetWAwy(result, ToResultDouble(ToSquareCenti(GetWeldAwz(welds))));
				result.WIwy = BraveRex.Converters.Units.ValueToTetraCenti(GetWeldIy(welds));
				SetWTpar(result, ToResultDouble(ValueToMega(GetWeldTparz(welds))));
				SetWTperp(result, ToResultDouble(ValueToMega(GetWeldTperpz(welds))));
				SetWVarSqrt(result, ToResultDouble(ValueToMega(GetWeldSqz(welds))));
				SetWFuBwYm2(result, ToResultDouble(ValueToMega(GetWeldFuBwYm(welds))));
				SetWFuYm2(result, ToResultDouble(ValueToMega(GetWeldFu09Ym(welds))));
				SetBw(result, ToResultDouble(GetWeldBw(welds)));
				result.WeldsConditionProportion1 = weldRatio1;
				SetWeldsConditionProportion2(result, ToResultDouble(weldRatio2));
			}
			issueData.IsApexRatio = true;
			return result;
		}

		/// <summary>
		/// The forces, the beams, the end plate, its bolts, the stiffeners (at their edge angles)
		/// and the welds as the note shows them, and the partial factors.
		/// </summary>
		private void FillInput(ApexResultData result, ApexForces forces, bool named, CodeParametersData code)
		{
			ForcesData f = forces.Forces;
			SetForceName(result, named ? forces.Name : null);
			SetN(result, ToResultDouble(ValueToKilo(f.NNodalForce)));
			SetM(result, ToResultDouble(ValueToKilo(f.Moment)));
			SetT(result, ToResultDouble(ValueToKilo(f.VNodalForce)));
			SetNb(result, ToResultDouble(ValueToKilo(f.NBarForce)));
			SetMb(result, ToResultDouble(ValueToKilo(f.Moment)));
			SetVb(result, ToResultDouble(ValueToKilo(f.VBarForce)));
			SetBeam1(result, new ProfileResultData(apexData.Beam1Section.Selected, apexData.Beam1Material.Selected));
			SetBeam2(result, new ProfileResultData(apexData.Beam2Section.Selected, apexData.Beam2Material.Selected));
			SetPlates(result, new PlateResultData(apexData.Plate1, apexData.PlateMaterial.Selected));
			SetBolts(result, new BoltResultData(apexData.Bolt));
			if (apexData.StiffenerUpper.IsPresent)
				SetUpperStiffener(result, new StiffenersResultData(apexData.StiffenerUpper, (ResultDouble)ToResultDouble(GetBetaUp(apexData))));
			if (apexData.StiffenerLower.IsPresent)
				result.LowerStiffener = new StiffenersResultData(apexData.StiffenerLower, (ResultDouble)ToResultDouble(GetBetaLow(apexData)));
			result.IsUpperStiffener = apexData.StiffenerUpper.IsPresent;
			SetIsLowerStiffener(result, apexData.StiffenerLower.IsPresent);
			// The welds' throats as given (mm).
			SetAw(result, ToResultDouble(Units.ValueToMilli(apexData.WeldThickWeb)));
			SetAf(result, ToResultDouble(Units.ValueToMilli(apexData.WeldThickFlange)));
			SetAsl(result, ToResultDouble(Units.ValueToMilli(apexData.WeldThickStiffLower)));
			SetAsu(result, ToResultDouble(Units.ValueToMilli(apexData.WeldThickStiffUpper)));
			SetYm0(result, ToResultDouble(code.PartialSafetyCoeffM0));
			SetYm1(result, ToResultDouble(code.PartialSafetyCoeffM1));
			result.ym2 = code.PartialSafetyCoeffM2;
			SetYm3(result, ToResultDouble(code.PartialSafetyCoeffM3));
			SetYm3Ser(result, ToResultDouble(code.PartialSafetyCoeffM3ser));
			SetConCat(result, GetShearCategory(code));
		}

		/// <summary>
		/// The first beam's welds to its end plate as the connection's helper reads them, with the
		/// stiffeners at their edge angles (degrees).
		/// </summary>
		private CalcHelperInputApex WeldingInput(CodeParametersData code, ForcesData f)
		{
			var input = new CalcHelperInputApex();
			input.Profile1 = new Profile(apexData.Beam1Section.Selected, apexData.Beam1Material.Selected);
			input.Plate = new Plate(apexData.Plate1.Width, apexData.Plate1.Height, apexData.Plate1.Thickness, apexData.PlateMaterial.Selected);
			input.Welding = new Welding(apexData.WeldThickWeb, apexData.WeldThickFlange);
			input.Forces = new Forces(f.Moment, f.NBarForce, f.VBarForce);
			input.CodeParameters = new CodeParameters(code);
			input.UpStiffeners = Stiffeners(apexData.StiffenerUpper, apexData.WeldThickStiffUpper, GetBetaUp(apexData));
			input.BotStiffeners = Stiffeners(apexData.StiffenerLower, apexData.WeldThickStiffLower, GetBetaLow(apexData));
			return input;
		}

		/// <summary>
		/// The joint as the note shows it (EN 1993-1-8; kN, kN m, mm): the end plate's bolt rows in
		/// mm (Run), their T-stubs' effective lengths (CalculateEffectiveLengths, table 6.6: the
		/// first row between the flanges is the one next to the tension flange) and tension
		/// resistances (CalculateRowResistances, table 6.2), each row at most its two bolts'
		/// 0.9 fub As / γM2, the first beam's web in tension (6.2.6.8) limiting the rows between its
		/// flanges: summed, the joint's tension resistance NjRd (6.2.7.2); over their lever arms to
		/// the compression flange, each row limited so that the rows up to it carry no more than the
		/// beam's flange and web in compression Mc,Rd / (h - tfb) (6.2.6.7, 6.2.7.2 (7)), its moment
		/// resistance MjRd, and with the rows' stiffnesses its initial stiffness (6.3); the bolts'
		/// resistances (table 3.4) and the rows' in shear, VjRd, the slip resistance (3.9) and the
		/// first beam's own resistances. Returns the largest ratio of the joint's checks that the
		/// note verifies for these forces.
		/// </summary>
		private double Joint(ApexResultData result, ForcesData f, CodeParametersData code)
		{
			Section beam = apexData.Beam1Section.Selected;
			BoltData bolts = apexData.Bolt;
			ApexData = _apex = apexData;
			var input = new ApexInput();
			input.Moment1 = f.Moment;
			input.StiffenerUpperMoments = new System.Collections.Generic.List<double>();
			foreach (double space in bolts.ListSpaces)
				input.StiffenerUpperMoments.Add(Units.ValueToMilli(space));
			input.BeamHeight = Units.ValueToMilli(bolts.DistanceUpper);
			input.BeamThickness2 = Units.ValueToMilli(bolts.DistanceLower);
			input.BeamTypeHeight = input.Beam2Height = Units.ValueToMilli(apexData.Plate1.Height);
			input.EndPlateUpper = Units.ValueToMilli(apexData.EndPlateUpper);
			input.KappaUpper = Units.ValueToMilli(apexData.EndPlateLower);
			input.EdgePlatesHeight = Units.ValueToMilli((double)beam.ES);
			input.BeamTypeWidth = Units.ValueToMilli((double)beam.EA);
			input.Beam2EA = Units.ValueToMilli(bolts.Width);
			input.Beam2ES = Units.ValueToMilli((apexData.Plate1.Width - bolts.Width) / 2);
			input.StiffenerUpperHeight = Units.ValueToMilli(apexData.StiffenerUpper.Thickness);
			input.StiffenerUpperThickness = Units.ValueToMilli(apexData.StiffenerUpper.FlangeThickness);
			input.StiffenerLowerHeight = input.StiffenerLowerWidth = Units.ValueToMilli(apexData.StiffenerLower.Thickness);
			input.StiffenerLowerThickness = Units.ValueToMilli(apexData.StiffenerLower.FlangeThickness);
			input.Weld1 = Units.ValueToMilli(apexData.WeldThickFlange);
			input.Weld4 = Units.ValueToMilli(apexData.WeldThickStiffLower);
			input.Weld5 = Units.ValueToMilli(apexData.WeldThickStiffUpper);
			input.Weld6 = Units.ValueToMilli(apexData.WeldThickWeb);
			var apexRows = Run(input);

			var boltRows = new System.Collections.Generic.List<BoltRow>();
			foreach (ApexRow apexRow in apexRows)
			{
				ApexResult r = apexRow.Result;
				var row = new BoltRow();
				row.Input = new BoltRowInput();
				row.Input.M = r.Offset;
				row.Input.E = r.Es;
				row.Input.Mx = r.DistanceM;
				row.Input.Ex = r.EdgeLength;
				row.Input.P = r.W;
				row.Input.M2 = r.M2;
				row.Input.NextToStiffener = r.IsBetween && !boltRows.Exists(b => b.Input.NextToStiffener);
				boltRows.Add(row);
			}
			CalculateEffectiveLengths(boltRows);

			var rows = new System.Collections.Generic.List<RowData>();
			for (int i = 0; i < boltRows.Count; i++)
			{
				BoltRowInput b = boltRows[i].Input;
				RowLengths l = boltRows[i].Lengths;
				var row = new RowData();
				// A row on a plate's extension is a T-stub of mx and ex (6.2.6.5 (3)).
				row.Geometry = new RowDataGeometry();
				row.Geometry.WeldDistance = b.Mx > 0 ? b.Mx : b.M;
				row.Geometry.EdgeDistance = b.Mx > 0 ? b.Ex : b.E;
				row.Geometry.InGroup = apexRows[i].Result.IsBetween;
				row.Geometry.IsFirstInGroup = b.NextToStiffener;
				row.Lengths = new RowDataLengths();
				row.Lengths.Mode1Length = row.Lengths.WebEffectiveLength = l.Leff1;
				row.Lengths.Mode2Length = l.Leff2;
				row.Lengths.CircularGroupLength = l.GroupLeffCp;
				row.Lengths.NonCircularGroupLength = l.GroupLeffNc;
				row.Results = new RowResults();
				row.Results.GroupRows = new System.Collections.Generic.List<GroupCapacityRow>();
				row.Results.WebGroupRows = new System.Collections.Generic.List<GroupCapacityRow>();
				rows.Add(row);
			}

			var parameters = new ConnectionParameters();
			parameters.GammaM0 = code.PartialSafetyCoeffM0;
			parameters.GammaM2 = code.PartialSafetyCoeffM2;
			parameters.PlateMaterial = apexData.PlateMaterial.Selected;
			parameters.PlateThickness = Units.ValueToMilli(apexData.Plate1.Thickness);
			parameters.TensileArea = bolts.BoltDiameter.Selected.SectionEff;
			parameters.UltimateStrength = bolts.BoltClass.Selected.TensRes;
			parameters.WebThickness = Units.ValueToMilli((double)beam.EA);
			parameters.WebYieldStrength = apexData.Beam1Material.Selected.GetResistance(beam);
			// A bolt's resistances on the plate (EndPlateJoint.Bolts: e2 to the plate's side, e1 of
			// the end rows to its ends).
			double tp = parameters.PlateThickness;
			var boltResistances = new EndPlateJoint.Bolts(bolts, tp, Units.ValueToMega(GetMaterialMaximum(parameters.PlateMaterial, apexData.Plate1.Thickness)),
				input.Beam2ES, Math.Min(input.BeamHeight, input.BeamThickness2), code.PartialSafetyCoeffM2);
			boltTensionResistance = boltResistances.FtRd;
			double njRd = CalculateRowResistances(rows, parameters, boltTensionResistance);

			// The first beam's own resistances (EndPlateJoint.Member).
			Material steel = apexData.Beam1Material.Selected;
			var member = new EndPlateJoint.Member(beam, steel, code.PartialSafetyCoeffM0);
			SetSectionClass(result, ToResultDouble(member.Class));
			SetNtRd(result, ToResultDouble(member.NRd));
			SetNcRd(result, ToResultDouble(member.NRd));
			SetMbplRd(result, ToResultDouble(member.McRd));
			SetVcRd(result, ToResultDouble(member.VcRd));
			SetFtRd(result, ToResultDouble(boltTensionResistance));
			SetFvRd(result, ToResultDouble(boltResistances.FvRd));
			SetFbRd(result, ToResultDouble(boltResistances.FbRd));
			result.FtRdExt = (ResultDouble)ToResultDouble(boltResistances.FbRdEnd);
			SetBpRd(result, ToResultDouble(boltResistances.BpRd));

			// The rows' stiffness: the end plate in bending k5, twice (both plates), and the bolts
			// in tension over the two plates.
			var stiffness = new EndPlateJoint.Stiffness(bolts, 2 * tp);
			var under = new EndPlateJoint.RowsUnderMoment(member.FcfbRd);
			result.EffLengthRows = new List<EffLengthRow>();
			result.TensionCapacityRows = new List<TensionCapacityRow>();
			result.BendingCapacityRows = new List<BendingCapacityRow>();
			result.TensionForcesInRows = new List<TensionForcesInRow>();
			for (int i = 0; i < rows.Count; i++)
			{
				BoltRowInput b = boltRows[i].Input;
				RowLengths l = boltRows[i].Lengths;
				RowResults r = rows[i].Results;
				var lengths = new EffLengthRow();
				SetRowM(lengths, ToResultDouble(b.M));
				lengths.Mx = (ResultDouble)ToResultDouble(b.Mx);
				SetRowE(lengths, ToResultDouble(b.E));
				SetRowEx(lengths, ToResultDouble(b.Ex));
				SetRowP(lengths, ToResultDouble(b.P));
				SetRowLEffCp(lengths, ToResultDouble(l.LeffCp));
				SetRowLEffNc(lengths, ToResultDouble(l.LeffNc));
				SetRowLEff1(lengths, ToResultDouble(l.Leff1));
				SetRowLEff2(lengths, ToResultDouble(l.Leff2));
				SetRowLEffCpG(lengths, ToResultDouble(l.GroupLeffCp));
				SetLEffNcG(lengths, ToResultDouble(l.GroupLeffNc));
				SetLEff1G(lengths, ToResultDouble(l.GroupLeff1));
				SetLEff2G(lengths, ToResultDouble(l.GroupLeff2));
				result.EffLengthRows.Add(lengths);

				// The row's T-stub: its plastic moments, its three modes, its web in tension and its
				// groups' resistances, its bolts' punching and its resistance.
				var tension = new TensionCapacityRow();
				SetTensionMpl1epRd(tension, ToResultDouble(r.Mode1PlasticMoment));
				SetTensionMpl2epRd(tension, ToResultDouble(r.Mode2PlasticMoment));
				tension.Ft1tcRdT1 = (ResultDouble)ToResultDouble(r.Mode1Resistance);
				SetTensionFt1tcRdT2(tension, ToResultDouble(r.Mode2Resistance));
				SetTensionFt1tcRdT3(tension, ToResultDouble(r.Mode3Resistance));
				if (rows[i].Geometry.InGroup)
				{
					SetFtwbRdIsPresent(GetTensionFtwbRd(tension), true);
					SetFtwbRdValue(GetTensionFtwbRd(tension), ToResultDouble(r.WebResistance));
				}
				else
					tension.FtwbRd = null;
				tension.FtwbRdG = r.WebGroupRows;
				tension.Ft1RdG = r.GroupRows;
				SetTensionBpRd(tension, ToResultDouble(2 * boltResistances.BpRd));
				SetTensionFt1Rd(tension, ToResultDouble(r.TensionResistance));
				result.TensionCapacityRows.Add(tension);

				// Under the moment, the part of the row's resistance that the compression flange
				// still takes (Ft1RdR where it is less) at its lever arm hj.
				double leverArm = apexRows[i].Result.FlangeDistance;
				double accepted = under.Accept(r.TensionResistance, leverArm);
				var bending = new BendingCapacityRow();
				SetBendingMpl1epRd(bending, tension.Mpl1epRd);
				SetBendingMpl2epRd(bending, tension.Mpl2epRd);
				SetBendingFt1fcRdT1(bending, tension.Ft1tcRdT1);
				SetBendingFt1fcRdT2(bending, tension.Ft1tcRdT2);
				SetBendingFt1fcRdT3(bending, tension.Ft1tcRdT3);
				bending.FtwbRd = tension.FtwbRd;
				bending.FtwbRdG = tension.FtwbRdG;
				bending.Ft1RdG = tension.Ft1RdG;
				SetBendingBpRd(bending, tension.BpRd);
				SetBendingFcFbRd(bending, ToResultDouble(member.FcfbRd));
				SetBendingFt1Rd(bending, tension.Ft1Rd);
				if (accepted < r.TensionResistance)
					SetBendingFt1RdR(bending, ToResultDouble(accepted));
				result.BendingCapacityRows.Add(bending);
				var force = new TensionForcesInRow();
				SetHj(force, ToResultDouble(leverArm));
				SetFtjRd(force, ToResultDouble(accepted));
				result.TensionForcesInRows.Add(force);

				double k5 = EndPlateJoint.InBending(l.Leff1, tp, rows[i].Geometry.WeldDistance);
				SetK5(stiffness.Row(leverArm, k5, k5), ToResultDouble(k5));
			}
			result.NjRd = (ResultDouble)ToResultDouble(njRd);
			result.MjRd = under.MjRd;
			SetIsNextRow(result, under.Full);
			double betaLf, vjRd;
			result.ShearCapacityOfRows = EndPlateJoint.RowsInShear(bolts, rows.Count, boltResistances.FvRd, boltResistances.FbRdEnd, boltResistances.FbRd, out betaLf, out vjRd);
			SetBLf(result, ToResultDouble(betaLf));
			SetVjRd(result, ToResultDouble(vjRd));

			// The forces at the node, as the note shows them (kN, kN m).
			double n = Units.ValueToKilo(f.NNodalForce);
			double moment = Math.Abs(Units.ValueToKilo(f.Moment));
			double v = Math.Abs(Units.ValueToKilo(f.VNodalForce));

			// The joint's stiffness: the rows' alone.
			stiffness.Joint(0, beam, steel, moment, under.MjRd, code);
			result.RigidCoeffs = stiffness.Coefficients;
			stiffness.Fill(result, SetZeq, SetKeq, SetMikro, SetSjini, SetSj, SetSjpinn, SetSjrig);

			// Slip: two bolts a row; the plate's net section across its two holes.
			var slip = new EndPlateJoint.Slip(bolts, 2 * rows.Count, apexData.Plate1, 2, parameters.PlateMaterial, code);
			slip.Fill(result, SetSlKs, SetSlMu, SetSlFpC, SetSlVsRdSer, SetSlNnetRd, SetFsRdB, SetFsRdC);

			// The checks: the joint's (N / NjRd in tension, M / MjRd, M / MjRd + N / NjRd (NcRd in
			// compression), V / VjRd, V over the slip and the net section's resistances) and the
			// beam's (N / NtRd, N / NcRd, M / Mc,Rd, V / Vc,Rd).
			double tensionRatio = n > 0 ? n / njRd : 0;
			double bendingRatio = moment / under.MjRd;
			double interaction = EndPlateJoint.Interaction(bendingRatio, n, njRd, member.NRd);
			double shearRatio = v / vjRd;
			double slipRatio = v / slip.VsRd;
			double netRatio = v / slip.NnetRd;
			double[] beamRatios = member.Ratios(n, moment, v);
			SetTensionConditionProportion(result, ToResultDouble(tensionRatio));
			SetBendingConditionProportion(result, ToResultDouble(bendingRatio));
			SetNMConditionProportion(result, ToResultDouble(interaction));
			SetShearConditionProportion(result, ToResultDouble(shearRatio));
			SetSlipControlConditionProportion(result, ToResultDouble(slipRatio));
			SetSlipControlConditionProportionC(result, ToResultDouble(netRatio));
			SetNNtRdProportion(result, ToResultDouble(beamRatios[0]));
			SetNNcRdProportion(result, ToResultDouble(beamRatios[0]));
			SetMMcRdProportion(result, ToResultDouble(beamRatios[1]));
			result.VVcRdProportion = (ResultDouble)ToResultDouble(beamRatios[2]);
			SetColWarning(result, new System.Collections.ArrayList());

			// The note checks M + N only under both, the slip in categories B and C, the net section
			// in C.
			return CalcUtils.Governing(0, tensionRatio, bendingRatio, moment != 0 && n != 0 ? interaction : 0, shearRatio,
				code.ShearCaregory != ConnectionShearCategory.A ? slipRatio : 0, code.ShearCaregory == ConnectionShearCategory.C ? netRatio : 0);
		}

		private static BeamStiffeners Stiffeners(StiffenerData stiffener, double weld, double angle)
		{
			return new BeamStiffeners(stiffener.IsPresent, stiffener.IsFalnge, stiffener.Height, stiffener.Length, stiffener.Thickness,
				stiffener.FlangeWidth, stiffener.FlangeThickness, weld, angle);
		}
	}
}
