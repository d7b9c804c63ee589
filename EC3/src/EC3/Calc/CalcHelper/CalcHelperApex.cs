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
		/// The welds of the first beam to its end plate, with the stiffeners, worked out when
		/// first asked for, then kept.
		/// </summary>
		public ResultWelding getResultWelding()
		{
			if (resultWelding == null)
				resultWelding = WeldingCalc(input.Profile1, input.Plate, input.Welding, input.Forces, input.CodeParameters, input.UpStiffeners, input.BotStiffeners);
			return resultWelding;
		}
	}
}
