using BraveRex.Data;
using BraveRex.Converters;

using EC3.Data;
using EC3.Calc;
using EC3.Calc.CalcHelper;
using EC3.Properties;

namespace EC3.Calc
{
	public partial class ApexCalc : BaseCalc
	{
	}
}
