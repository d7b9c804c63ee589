/*
 * Declares three private data and helper fields of a partial class deriving BaseCalc.
 */
namespace EC3.Calc
{
    using EC3.Data;

    public partial class ColBaseCalc : BaseCalc
    {
        private ColBaseData baseData;
        private IssueData issueData;
        private CMJMMOBOCLPACCOHPMFMPBPOMIMFIEPEBFFB calcHelper;
    }
}
