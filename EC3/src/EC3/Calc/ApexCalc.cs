/*
 * Declares ApexCalc's stored state: two data inputs, a mode, a flag and a result value.
 */
namespace EC3.Calc
{
	public partial class ApexCalc : BaseCalc
	{
		private EC3.Data.ApexData apexData;
		private EC3.Data.IssueData issueData;
		private ApexCalc.CalcMode calcMode;
		private bool isComputed;
		private double resultValue;
	}
}
