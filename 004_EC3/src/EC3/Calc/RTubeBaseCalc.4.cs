 
using EC3.Element;
using BraveRex.Calc;
using BraveRex.Bars;
using BraveRex.Converters;
 
using BraveRex;
using BraveRex.Inputs;
using BraveRex.Outputs;
using BraveRex.Calc.RTube;
using BraveRex.Lang;
using BraveRex.Views;
using BraveRex.Calc.RT;
 
namespace EC3.Calc
{
    public partial class RTubeBaseCalc : BaseCalc
    {
    }
}
