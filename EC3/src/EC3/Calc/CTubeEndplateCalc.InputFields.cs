/*
 * Holds two private data fields that this partial calculation class shares.
 */
using EC3;
using EC3.Data;

namespace EC3.Calc
{
	internal partial class CTubeEndplateCalc : EC3.Calc.BaseCalc
	{
		private EC3.Data.CTubeEndplateData tubeEndplateData;

		private EC3.Data.IssueData issueData;
	}
}
