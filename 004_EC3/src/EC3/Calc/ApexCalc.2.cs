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
				var checks = new GBHEEGGNFKNDIKCEINAEPELJJDOMFFHNJDFI();
				DoCalc(ref checks, apexData, forces, gammaM0, gammaM1);
				object welds = GetResultWelding(new CalcHelperApex(WeldingInput(data.Element.CodeParameters, forces.Forces)));
				double weldRatio1 = ((ResultWelding)welds).Prop1z / 100d;
				double weldRatio2 = GetWeldProp2z(welds) / 100d;
				var joint = new ApexResultData();
				double ratio = Math.Max(Math.Max(RatioOf(checks.UpperRatio, checks.LowerRatio), RatioOf(weldRatio1, weldRatio2)),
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
				SetCompressionConditionProportion(result, (ResultDouble)RatioOf(checks.UpperRatio, checks.LowerRatio));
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
			boltTensionResistance = Units.ValueToKilo(0.9 * parameters.UltimateStrength * parameters.TensileArea / parameters.GammaM2);
			double njRd = CalculateRowResistances(rows, parameters, boltTensionResistance);

			// The first beam's own resistances: A fy / γM0 in tension and compression (EN 1993-1-1,
			// 6.2.3, 6.2.4), its class's Mc,Rd (Wpl or Wel fy / γM0, 6.2.5) and Av fy / (√3 γM0) in
			// shear (6.2.6).
			Material steel = apexData.Beam1Material.Selected;
			double fy = steel.GetResistance(beam);
			double ntRd = Units.ValueToKilo((double)beam.SX * fy / code.PartialSafetyCoeffM0);
			double mbplRd = Units.ValueToKilo(CalcUtils.GetMcRdClass(beam, steel, code.PartialSafetyCoeffM0));
			double vcRd = Units.ValueToKilo((double)beam.Avy * fy / (Math.Sqrt(3.0) * code.PartialSafetyCoeffM0));
			SetSectionClass(result, ToResultDouble(CalcUtils.GetSectionClass(beam, steel)));
			SetNtRd(result, ToResultDouble(ntRd));
			SetNcRd(result, ToResultDouble(ntRd));
			SetMbplRd(result, ToResultDouble(mbplRd));
			SetVcRd(result, ToResultDouble(vcRd));

			// A bolt's resistances (table 3.4): in tension 0.9 fub As / γM2, in shear αv fub As / γM2
			// (αv 0.6 for classes 4.6, 5.6 and 8.8, else 0.5), in bearing on the plate
			// k1 αb fu d tp / γM2 (k1 from e2 to the plate's side; αb from e1 to the plate's end for a
			// bolt of an end row, FbRdext, from p1 for one of an inner row, FbRd) and in punching
			// 0.6 π dm tp fu / γM2.
			EC3.Data.Bolt bolt = bolts.BoltDiameter.Selected;
			BoltClass boltClass = bolts.BoltClass.Selected;
			double tp = parameters.PlateThickness;
			double fu = Units.ValueToMega(GetMaterialMaximum(parameters.PlateMaterial, apexData.Plate1.Thickness));
			double d0 = bolt.HoleDiameter;
			double alphaV = boltClass.PlastLim < 0.7 * boltClass.TensRes || boltClass.TensRes == 800 ? 0.6 : 0.5;
			double fvRd = Units.ValueToKilo(alphaV * boltClass.TensRes * bolt.SectionEff / code.PartialSafetyCoeffM2);
			Func<double, double> bearing = alphaD => Units.ValueToKilo(Math.Min(2.8 * input.Beam2ES / d0 - 1.7, 2.5)
				* Math.Min(Math.Min(alphaD, boltClass.TensRes / fu), 1.0) * fu * bolt.Diameter * tp / code.PartialSafetyCoeffM2);
			double fbRdEnd = bearing(Math.Min(input.BeamHeight, input.BeamThickness2) / (3 * d0));
			double fbRd = input.StiffenerUpperMoments.Count > 1 ? bearing(input.StiffenerUpperMoments.Min() / (3 * d0) - 0.25) : fbRdEnd;
			double bpRd = Units.ValueToKilo(0.6 * Math.PI * bolt.GetHeadMidDiameter(boltClass) * tp * fu / code.PartialSafetyCoeffM2);
			SetFtRd(result, ToResultDouble(boltTensionResistance));
			SetFvRd(result, ToResultDouble(fvRd));
			SetFbRd(result, ToResultDouble(fbRd));
			result.FtRdExt = (ResultDouble)ToResultDouble(fbRdEnd);
			SetBpRd(result, ToResultDouble(bpRd));

			// The rows in shear, their bolts' shear resistance reduced for a long joint by βLf (3.8),
			// Lj the rows' span.
			double d = bolt.Diameter;
			double betaLf = Math.Max(0.75, Math.Min(1.0, 1 - (input.StiffenerUpperMoments.Sum() - 15 * d) / (200 * d)));
			// A row's stiffnesses (table 6.11): the end plate in bending k5 = 0.9 leff tp³ / m³, twice
			// (both plates), and its bolts in tension k10 = 1.6 As / Lb, Lb the two plates, a washer and
			// half the head and nut.
			double k10 = 1.6 * bolt.SectionEff / (2 * tp + bolts.CleatThick + (bolts.HeadHeight + bolts.NutHeight) / 2);
			var coefficients = new RigidCoefficients();
			coefficients.CoefficientsRow = new List<RigidCoefficientsRow>();
			SetK10(coefficients, ToResultDouble(k10));
			double fcfbRd = mbplRd / ((double)beam.H - (double)beam.ES);
			double compression = 0, mjRd = 0, vjRd = 0, keffH = 0, keffHh = 0;
			bool full = true;
			result.EffLengthRows = new List<EffLengthRow>();
			result.TensionCapacityRows = new List<TensionCapacityRow>();
			result.BendingCapacityRows = new List<BendingCapacityRow>();
			result.TensionForcesInRows = new List<TensionForcesInRow>();
			result.ShearCapacityOfRows = new List<ShearCapacityOfRow>();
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
				SetTensionBpRd(tension, ToResultDouble(2 * bpRd));
				SetTensionFt1Rd(tension, ToResultDouble(r.TensionResistance));
				result.TensionCapacityRows.Add(tension);

				// Under the moment, the part of the row's resistance that the compression flange
				// still takes (Ft1RdR where it is less) at its lever arm hj.
				double leverArm = apexRows[i].Result.FlangeDistance;
				double accepted = leverArm > 0 ? Math.Max(0, Math.Min(r.TensionResistance, fcfbRd - compression)) : 0;
				// isNextRow: every row in tension taken in full, the compression flange cutting none.
				full &= leverArm <= 0 || accepted >= r.TensionResistance;
				compression += accepted;
				mjRd += accepted * Math.Max(leverArm, 0) / 1000;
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
				SetBendingFcFbRd(bending, ToResultDouble(fcfbRd));
				SetBendingFt1Rd(bending, tension.Ft1Rd);
				if (accepted < r.TensionResistance)
					SetBendingFt1RdR(bending, ToResultDouble(accepted));
				result.BendingCapacityRows.Add(bending);
				var force = new TensionForcesInRow();
				SetHj(force, ToResultDouble(leverArm));
				SetFtjRd(force, ToResultDouble(accepted));
				result.TensionForcesInRows.Add(force);

				// The row's effective stiffness keff = 1 / Σ 1/ki (6.3.3.1), for a row in tension.
				double m = rows[i].Geometry.WeldDistance;
				double k5 = 0.9 * l.Leff1 * Math.Pow(tp, 3) / Math.Pow(m, 3);
				double keff = leverArm > 0 ? 1 / (2 / k5 + 1 / k10) : 0;
				var stiffness = new RigidCoefficientsRow();
				SetK5(stiffness, ToResultDouble(k5));
				SetKeff(stiffness, ToResultDouble(keff));
				SetKeffH(stiffness, ToResultDouble(keff * leverArm));
				SetKeffHh(stiffness, ToResultDouble(keff * leverArm * leverArm));
				coefficients.CoefficientsRow.Add(stiffness);
				keffH += keff * leverArm;
				keffHh += keff * leverArm * leverArm;

				// The row's two bolts in shear and in bearing (of an end row or an inner one), and
				// the lesser.
				var shear = new ShearCapacityOfRow();
				double rowShear = 2 * betaLf * fvRd;
				double rowBearing = 2 * (i == 0 || i == rows.Count - 1 ? fbRdEnd : fbRd);
				SetFvnRd1(shear, ToResultDouble(rowShear));
				SetFvnRd2(shear, ToResultDouble(rowBearing));
				SetFvnRd3(shear, ToResultDouble(Math.Min(rowShear, rowBearing)));
				result.ShearCapacityOfRows.Add(shear);
				vjRd += Math.Min(rowShear, rowBearing);
			}
			result.NjRd = (ResultDouble)ToResultDouble(njRd);
			result.MjRd = mjRd;
			SetIsNextRow(result, full);
			SetBLf(result, ToResultDouble(betaLf));
			SetVjRd(result, ToResultDouble(vjRd));

			// The forces at the node, as the note shows them (kN, kN m).
			double n = Units.ValueToKilo(f.NNodalForce);
			double moment = Math.Abs(Units.ValueToKilo(f.Moment));
			double v = Math.Abs(Units.ValueToKilo(f.VNodalForce));

			// The joint's initial stiffness Sj,ini = E zeq² keq (6.3.1, 6.3.3.1), zeq = Σ keff h² /
			// Σ keff h, keq = Σ keff h / zeq; its secant stiffness Sj,ini / μ, μ = (1.5 Mj,Ed / Mj,Rd)^2.7
			// above 2/3 Mj,Rd (table 6.8); the bounds of a pinned joint 0.5 E Ib / Lb and a rigid one
			// kb E Ib / Lb (5.2.2.5, kb 8 in a braced frame, else 25).
			double zeq = keffHh / keffH;
			double keq = keffH / zeq;
			double sjini = Units.ValueToMega((double)steel.Young) * zeq * zeq * keq / 1e6;
			double mikro = moment > 2.0 / 3 * mjRd ? Math.Pow(1.5 * moment / mjRd, 2.7) : 1;
			double beamStiffness = Units.ValueToKilo((double)steel.Young * (double)beam.IY / code.BeamLength);
			result.RigidCoeffs = coefficients;
			SetZeq(result, ToResultDouble(zeq));
			SetKeq(result, ToResultDouble(keq));
			SetMikro(result, ToResultDouble(mikro));
			SetSjini(result, ToResultDouble(sjini));
			SetSj(result, ToResultDouble(sjini / mikro));
			SetSjpinn(result, ToResultDouble(0.5 * beamStiffness));
			SetSjrig(result, ToResultDouble((code.FrameType == FrameAnalysisType.Braced ? 8 : 25) * beamStiffness));

			// Slip (3.9.1, one friction surface): ks μ Fp,C / γM3,ser a bolt in category B, / γM3
			// in C, Fp,C = 0.7 fub As; in category C the plate's net section across its width
			// (bp - 2 d0) tp fy / γM0 (table 3.2).
			double fpC = Units.ValueToKilo(0.7 * boltClass.TensRes * bolt.SectionEff);
			double fsRdSer = code.KsCoeff * code.FricttionCoeff * fpC / code.PartialSafetyCoeffM3ser;
			double fsRd = code.KsCoeff * code.FricttionCoeff * fpC / code.PartialSafetyCoeffM3;
			double vsRd = 2 * rows.Count * (code.ShearCaregory == ConnectionShearCategory.B ? fsRdSer : fsRd);
			double nnetRd = Units.ValueToKilo((Units.ValueToMilli(apexData.Plate1.Width) - 2 * d0) * tp
				* Units.ValueToMega(parameters.PlateMaterial.GetResistance(apexData.Plate1.Thickness)) / code.PartialSafetyCoeffM0);
			SetSlKs(result, ToResultDouble(code.KsCoeff));
			SetSlMu(result, ToResultDouble(code.FricttionCoeff));
			SetSlFpC(result, ToResultDouble(fpC));
			SetFsRdB(result, ToResultDouble(fsRdSer));
			SetFsRdC(result, ToResultDouble(fsRd));
			SetSlVsRdSer(result, ToResultDouble(vsRd));
			SetSlNnetRd(result, ToResultDouble(nnetRd));

			// The checks: the joint's (N / NjRd in tension, M / MjRd, M / MjRd + N / NjRd (6.2.7.1
			// (3), NcRd in compression), V / VjRd, V over the slip and the net section's
			// resistances) and the beam's (N / NtRd, N / NcRd, M / Mc,Rd, V / Vc,Rd).
			double tensionRatio = n > 0 ? n / njRd : 0;
			double bendingRatio = moment / mjRd;
			double interaction = bendingRatio + Math.Abs(n) / (n > 0 ? njRd : ntRd);
			double shearRatio = v / vjRd;
			double slipRatio = v / vsRd;
			double netRatio = v / nnetRd;
			SetTensionConditionProportion(result, ToResultDouble(tensionRatio));
			SetBendingConditionProportion(result, ToResultDouble(bendingRatio));
			SetNMConditionProportion(result, ToResultDouble(interaction));
			SetShearConditionProportion(result, ToResultDouble(shearRatio));
			SetSlipControlConditionProportion(result, ToResultDouble(slipRatio));
			SetSlipControlConditionProportionC(result, ToResultDouble(netRatio));
			SetNNtRdProportion(result, ToResultDouble(Math.Abs(n) / ntRd));
			SetNNcRdProportion(result, ToResultDouble(Math.Abs(n) / ntRd));
			SetMMcRdProportion(result, ToResultDouble(moment / mbplRd));
			result.VVcRdProportion = (ResultDouble)ToResultDouble(v / vcRd);
			SetColWarning(result, new System.Collections.ArrayList());

			// The note checks M + N only under both, the slip in categories B and C, the net section
			// in C.
			return Math.Max(Math.Max(RatioOf(tensionRatio, bendingRatio), RatioOf(moment != 0 && n != 0 ? interaction : 0, shearRatio)),
				RatioOf(code.ShearCaregory != ConnectionShearCategory.A ? slipRatio : 0, code.ShearCaregory == ConnectionShearCategory.C ? netRatio : 0));
		}

		private static BeamStiffeners Stiffeners(StiffenerData stiffener, double weld, double angle)
		{
			return new BeamStiffeners(stiffener.IsPresent, stiffener.IsFalnge, stiffener.Height, stiffener.Length, stiffener.Thickness,
				stiffener.FlangeWidth, stiffener.FlangeThickness, weld, angle);
		}

		/// <summary>
		/// The larger of the two side ratios; a side that is not checked leaves its ratio at 0 (NaN),
		/// and a force on a resistance of 0 (infinite) governs, so its check fails.
		/// </summary>
		private static double RatioOf(double upper, double lower)
		{
			double ratio = 0;
			if (!double.IsNaN(upper))
				ratio = Math.Max(ratio, upper);
			if (!double.IsNaN(lower))
				ratio = Math.Max(ratio, lower);
			return ratio;
		}
	}
}
