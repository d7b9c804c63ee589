using BraveRex.Data;
using BraveRex.Helpers;
using EC3.Data;
using BraveRex.Analysis;
using BraveRex.Analysis.Vectors;
using BraveRex.Analysis.Beams;
using BraveRex.Memoryzer;
using BraveRex.Converters;
using BraveRex.Calculus;

namespace EC3.Calc
{
    /// <summary>
    /// Represents a class that allows running the bolted clip calculation
    /// </summary>
    public partial class BBClipCalc : BaseCalc
    {
    }
}
