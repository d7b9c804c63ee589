/*
 * Holds private base data, issue data and helper state for this partial BaseCalc subclass.
 */
using BraveRex.Data;

using EC3.Calc.CalcHelper;
using EC3.Calc;
using EC3.Data;

namespace EC3.Calc
{
    public partial class RTubeBaseCalc : BaseCalc
    {

        private RTubeBaseData mRTubeBase;
        private IssueData mIssue;

        private CalcHelperRTubeBase mCalcHelper;

    }
}
