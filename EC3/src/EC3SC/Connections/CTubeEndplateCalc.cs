using EC3.Calc;

namespace EC3.Calc
{
    internal partial class CTubeEndplateCalc : BaseCalc
    {
    }
}
