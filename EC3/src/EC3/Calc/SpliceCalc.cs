/*
 * Declares the issue and splice data fields, which every part of this partial calculator class can
 * reach.
 */
using System.Runtime.Serialization.Json;

using EC3.Data;

namespace EC3.Calc
{
    public partial class SpliceCalc : BaseCalc
    {
        private IssueData m_Issue;
        private SpliceData m_Data;
    }
}
