using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class GeometryMessage
    {
        internal partial class LimitType
        {
            public double Limit_GE;
            public double Limit_GT;
            public double Limit_LE;
            public double Limit_LT;
            public EC3.Calc.GeometryMessage.LimitType Limit_NONE;
        }

        internal partial class UnitType
        {
            public double Unit_Angle;
            public double Unit_None;
            public double Unit_Number;
            public double Unit_Percent;
            public double Unit_SteelConnect;
        }
    }
}
