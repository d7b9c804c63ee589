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
		/// Checks the web of the apex stiffener flanges (DoCalc) for the issue's forces, or for
		/// each of its load cases, and returns the result of the governing case; its ratio is set
		/// on the issue.
		/// </summary>
		public override BaseData Calculate(ProjectData data)
		{
			issueData = data.Issue;
			apexData = data.Element.ApexData;
			issueData.ApexRatio = 0;
			double gammaM0 = data.Element.CodeParameters.PartialSafetyCoeffM0;
			double gammaM1 = data.Element.CodeParameters.PartialSafetyCoeffM1;

			var cases = new System.Collections.Generic.List<ApexForces>(issueData.ApexCases.Cases.Items);
			if (cases.Count == 0)
				cases.Add(issueData.ApexForces);

			ApexResultData result = null;
			foreach (ApexForces forces in cases)
			{
				var checks = new GBHEEGGNFKNDIKCEINAEPELJJDOMFFHNJDFI();
				DoCalc(ref checks, apexData, forces, gammaM0, gammaM1);
				double ratio = RatioOf(checks.UpperRatio, checks.LowerRatio);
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
				SetCompressionConditionProportion(result, (ResultDouble)ratio);
			}
			issueData.IsApexRatio = true;
			return result;
		}

		/// <summary>
		/// The larger of the two side ratios; a side that is not checked leaves its ratio at 0, and
		/// a resistance of 0 gives no ratio either.
		/// </summary>
		private static double RatioOf(double upper, double lower)
		{
			double ratio = 0;
			if (!double.IsNaN(upper) && !double.IsInfinity(upper))
				ratio = Math.Max(ratio, upper);
			if (!double.IsNaN(lower) && !double.IsInfinity(lower))
				ratio = Math.Max(ratio, lower);
			return ratio;
		}
	}
}
