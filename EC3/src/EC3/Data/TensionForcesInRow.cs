/*
 * Holds two ResultDouble results for a row, both created non-null by the constructor.
 */
namespace EC3.Data
{
	public class TensionForcesInRow
	{
		public ResultDouble Hj
		{
			get;
			set;
		}

		public ResultDouble FtjRd
		{
			get;
			set;
		}

		public TensionForcesInRow()
		{
			Hj = new ResultDouble();
			FtjRd = new ResultDouble();
		}
	}
}
