/*
 * Holds working fields shared across this partial class's other parts.
 */
using EC3.Data;

namespace EC3.Calc
{
	public partial class BCFCalc : BaseCalc
	{
		/// <summary>
		/// Created with each instance, so it starts non-null.
		/// </summary>
		private BCFData bcfData = new BCFData();

		private IssueData currentIssue;

		private BCFCalc.StiffenerWebCheck currentState;

		private double currentValue;
	}
}
