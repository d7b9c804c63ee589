using System.Runtime.Serialization.Json;

using EC3.Data;
using EC3.Data.Code;
using Welvidex.Platform.BIM.Data.Common;
using Welvidex.Multimap.Model.Data;
using Welvidex.Tools.MultiLanguageConversion.Data;
using EC3.Components;

namespace EC3.Calc
{
    /// <summary>
    /// Splice check calculation built on BaseCalc, holding one joint's data and its issue record.
    /// </summary>
    public class SpliceCalc : BaseCalc
    {
        /// <summary>
        /// Issue record for this check.
        /// </summary>
        private IssueData m_Issue;
        private SpliceData m_Data;
    }
}
