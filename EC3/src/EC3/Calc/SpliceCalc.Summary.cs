using EC3.Data;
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
