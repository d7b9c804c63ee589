using BraveRex.Data;
using EC3.Data;
using BraveRex.Converters;

namespace EC3.Calc
{
    /// <summary>
    /// Represents a class that allows running the bolted clip calculation
    /// </summary>
    public partial class BBClipCalc : BaseCalc
    {
    }
}
