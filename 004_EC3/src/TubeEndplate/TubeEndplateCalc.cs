using EC3.Calc;
using EC3.Data;

namespace TubeEndplate
{
    partial class TubeEndplateCalc : BaseCalc
    {
        #region Private Fields
        /// <summary>
        /// Input data for the end-plate connection being checked.
        /// </summary>
        private RTubeEndplateData tubeEndplateData;
        /// <summary>
        /// Issues collected while the check runs.
        /// </summary>
        private IssueData issueData;
        #endregion
    }
}
