using System;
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
		/// Checks the web of the apex stiffener flanges (DoCalc) and the first beam's welds to its
		/// end plate (CalcHelperApex) for the issue's forces, or for each of its load cases, and
		/// returns the result of the governing case, with the beams, plate, bolts and stiffeners
		/// as the note shows them; its ratio is set on the issue.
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
				double ratio = Math.Max(RatioOf(checks.UpperRatio, checks.LowerRatio), RatioOf(weldRatio1, weldRatio2));
				if (result != null && ratio <= issueData.ApexRatio)
					continue;

				issueData.ApexRatio = ratio;
				result = new ApexResultData();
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
				SetNtRd(result, ToResultDouble(TensionResistance(forces.Forces.Moment, data.Element.CodeParameters)));
				SetNNtRdProportion(result, ToResultDouble((double)result.N / (double)result.NtRd));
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
		/// The joint's resistance to a tension in the beams (kN, EN 1993-1-8, 6.2.7.2): the end
		/// plate's bolt rows in mm (Run), their T-stubs' effective lengths (CalculateEffectiveLengths,
		/// table 6.6: the first row between the flanges is the one next to the tension flange), and
		/// the rows' tension resistances summed (CalculateRowResistances, table 6.2), each row at
		/// most its two bolts' 0.9 fub As / γM2, the first beam's web in tension (6.2.6.8) limiting
		/// the rows between its flanges.
		/// </summary>
		private double TensionResistance(double moment, CodeParametersData code)
		{
			Section beam = apexData.Beam1Section.Selected;
			BoltData bolts = apexData.Bolt;
			ApexData = _apex = apexData;
			var input = new ApexInput();
			input.Moment1 = moment;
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
			return CalculateRowResistances(rows, parameters, boltTensionResistance);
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
