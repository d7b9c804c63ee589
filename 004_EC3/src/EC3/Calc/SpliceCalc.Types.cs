using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class SpliceCalc
    {
        internal partial class CellDef
        {
        }

        internal partial class ConnectionData
        {
        }

        internal partial class ConnectionResultData
        {
        }

        internal partial class GFGGMJFFOHDBONEHALBNIBBHPPJKFBMPKDHH
        {
        }

        internal partial class IFALPECECNJJMNJBHNABBCFOLMCAEBDJBBOE
        {
        }

        internal partial class MHBIGDLEGEFJHMDJNLFIGNHIHAALCCBFKBDE
        {
        }

        internal partial class SpliceBendingIF
        {
            public double ElasticModulus;
            public double GrossArea;
            public double MomentResistance;
            public double MomentUtilization;
            public double NetArea;
            public double NetInertia;
            public double NetModulus;
            public double NetMomentResistance;
            public double NetMomentUtilization;
            public double NetShearArea;
            public double ShearArea;
            public double ShearResistance;
            public double ShearUtilization;
        }

        internal partial class SpliceIF
        {
            public double AxialForce;
            public double FractureUtilization;
            public double GrossArea;
            public double GrossYieldResistance;
            public double NetArea;
            public double NetFractureResistance;
            public double YieldUtilization;
        }
    }
}
