using EC3.Calc;

namespace EC3SC.Connections
{
    internal partial class CTubeEndplateCalc : BaseCalc
    {
    }
}
