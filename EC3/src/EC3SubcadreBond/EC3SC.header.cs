using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows;
using BraveRex.Data;
using EC3.Data;
using BraveRex.Converters;
using EC3.Properties;
using EC3.Calc;
using EC3.Calc.CalcHelper;
namespace EC3.Calc
{
	internal partial class RTubeEndplateCalc : BaseCalc
	{
	}
}
