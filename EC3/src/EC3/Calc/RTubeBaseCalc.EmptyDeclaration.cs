using BraveRex;

namespace EC3.Calc
{
    public partial class RTubeBaseCalc : BaseCalc
    {
    }
}
