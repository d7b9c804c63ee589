/*
 * Declares a private value type nested in the partial CalcUtils class, grouping five numbers, four
 * flags and ten factors so that only CalcUtils code can use them together.
 */
namespace EC3.Calc
{
	public partial class CalcUtils
	{
		/// <summary>
		/// Being a struct, assignment copies every field, and a default instance holds zero in each
		/// number and false in each flag.
		/// </summary>
		private struct CheckValues
		{
			public double Value1;

			public double Value2;

			public double Value3;

			public double Value4;

			public double Value5;

			public bool Option1;

			public bool Option2;

			public bool Option3;

			public bool Option4;

			public double Factor1;

			public double Factor2;

			public double Factor3;

			public double Factor4;

			public double Factor5;

			public double Factor6;

			public double Factor7;

			public double Factor8;

			public double Factor9;

			public double Factor10;
		}
	}
}
