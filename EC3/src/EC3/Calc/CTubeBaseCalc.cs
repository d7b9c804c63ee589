/*
 * Part of a calculation class that holds its input data, issue data and a three-argument formula.
 */
using BIMCommonUtils;
using EC3.Data;
using System;

namespace EC3.Calc
{
    public partial class CTubeBaseCalc : BaseCalc
    {
        private EC3.Data.CTubeBaseData data;
        private EC3.Data.IssueData issueData;

        private Func<double, double, double, double> formula;
    }
}
