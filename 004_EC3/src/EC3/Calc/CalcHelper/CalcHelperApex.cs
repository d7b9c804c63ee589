using System.Windows;
using System.Windows.Forms;
using System.Xaml;

#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 108

namespace EC3.Calc.CalcHelper
{
	/// <summary>
	/// Welded apex joint calculator, fed by CalcHelperInputApex through the generic base.
	/// </summary>
	public class CalcHelperApex : CalcHelperBase<CalcHelperInputApex>
	{
		public CalcHelperApex(CalcHelperInputApex input) : base(input)
		{
		}

		private ResultWelding resultWelding;
		private Profile profile;

		/// <summary>
		/// Returns the stored weld result; nothing shown here assigns it, so callers must allow for
		/// null.
		/// </summary>
		public ResultWelding getResultWelding()
		{
			return resultWelding;
		}
	}
}
