/*
 * Pairs a ResultDouble with an IsPresent flag. ToString formats only Value, so Value must be
 * assigned first.
 */
namespace EC3.Data
{
	public class FtwbRdValue
	{
		public ResultDouble Value
		{
			get;
			set;
		}

		public bool IsPresent
		{
			get;
			set;
		}

		public override string ToString()
		{
			return Value.ToString();
		}
	}
}
