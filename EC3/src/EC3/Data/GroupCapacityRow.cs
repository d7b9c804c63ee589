/*
 * Pairs a string Num with a ResultDouble Value, and TensionCapacityRow keeps lists of these rows
 * for its group capacities.
 */
namespace EC3.Data
{
	public class GroupCapacityRow
	{
		private string _num;

		private ResultDouble _value;

		public string Num
		{
			get
			{
				return this._num;
			}
			set
			{
				this._num = value;
			}
		}

		public ResultDouble Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}

		public GroupCapacityRow()
		{
		}
	}
}
