using EC3.Data;
using EC3.Utils;
using EC3Utils.Utils;
using System.Resources;



namespace EC3.Calc
{
    /// <summary>
    /// Class for the splice connection calculation
    /// </summary>
    public partial class SpliceCalc : BaseCalc
    {
    }
}
