/*
 * Holds three ResultDouble shear results for a row. The constructor creates all three, so none of
 * them starts null.
 */
namespace EC3.Data
{
	public class ShearCapacityOfRow
	{
		public ResultDouble FvnRd1
		{
			get;
			set;
		}

		public ResultDouble FvnRd2
		{
			get;
			set;
		}

		public ResultDouble FvnRd3
		{
			get;
			set;
		}

		public ShearCapacityOfRow()
		{
			FvnRd1 = new ResultDouble();
			FvnRd2 = new ResultDouble();
			FvnRd3 = new ResultDouble();
		}
	}
}
