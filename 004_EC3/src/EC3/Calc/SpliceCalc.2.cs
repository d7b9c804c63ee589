using BraveRex.Converters;
using BraveRex.Data;
using System.Windows.Forms;
using EC3.Data;
using BraveRex.Properties;

namespace EC3.Calc
{
    public partial class SpliceCalc : BaseCalc
    {
    }
}
