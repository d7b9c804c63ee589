/*
 * Declares two private fields that every part of this partial calculator class can use.
 */
using EC3.Calc;
using EC3.Data;

namespace EC3.Calc
{
    partial class RTubeEndplateCalc : BaseCalc
    {
        #region Private Fields
        private RTubeEndplateData tubeEndplateData;
        private IssueData issueData;
        #endregion
    }
}
