using System.Collections.Generic;
using BraveRex.Data;
using EC3.Data;

namespace EC3.Calc
{
    public partial class ApexCalc
    {
        internal partial class ApexInput
        {
            public double Beam2EA;
            public double Beam2ES;
            public double Beam2Height;
            public double BeamHeight;
            public double BeamThickness2;
            public double BeamTypeHeight;
            public double BeamTypeWidth;
            public double EdgePlatesHeight;
            public double EndPlateUpper;
            public double KappaUpper;
            public double Moment1;
            public double StiffenerLowerHeight;
            public double StiffenerLowerThickness;
            public double StiffenerLowerWidth;
            public double StiffenerUpperHeight;
            public System.Collections.Generic.List<double> StiffenerUpperMoments;
            public double StiffenerUpperThickness;
            public double Weld1;
            public double Weld4;
            public double Weld5;
            public double Weld6;
        }

        internal partial class ApexResult
        {
            public double Alpha;
            public double DistanceM;
            public double EdgeLength;
            public double Es;
            public bool IsBetween;
            public bool IsBeyond;
            public double Offset;
            public double W;
            public bool ActsAt05;
            public double EdgeDistance;
            public double FlangeDistance;
            public bool Swap;
        }

        internal partial class ApexRow
        {
            public EC3.Calc.ApexCalc.ApexResult Result;
        }

        internal partial class BoltRow
        {
            public double Input;
            public EC3.Calc.ApexCalc.RowLengths Lengths;
        }

        internal partial class CalcMode
        {
        }

        internal partial class CalcResults
        {
            public double LowerBuckling;
            public double LowerCrushing;
            public double LowerForce;
            public double LowerRatio;
            public double LowerResistance;
            public double LowerWeb;
            public double UpperBuckling;
            public double UpperForce;
            public double UpperRatio;
            public double UpperResistance;
            public double UpperWeb;
        }

        internal partial class ConnectionParameters
        {
            public double GammaM0;
            public double GammaM2;
            public double PlateMaterial;
            public double PlateThickness;
            public double TensileArea;
            public double UltimateStrength;
            public double WebThickness;
            public double WebYieldStrength;
        }

        internal partial class Gap
        {
            public double Next;
            public double Position;
            public double Previous;
        }

        internal partial class KNMOAGNKKMBFKECJELLMMMMMOAEBFPIEIHMP
        {
        }

        internal partial class ResistanceLimits
        {
            public double Limit;
            public double Resistance;
        }

        internal partial class RowData
        {
            public double Geometry;
            public double Lengths;
            public EC3.Calc.ApexCalc.RowResults Results;
        }

        internal partial struct RowLengths
        {
            public double GroupLeff1;
            public double GroupLeff2;
            public double GroupLeffCp;
            public double GroupLeffNc;
            public double Leff1;
            public double Leff2;
            public double LeffCp;
            public double LeffNc;
        }

        internal partial class RowResults
        {
            public double GroupResistance;
            public double Mode1Resistance;
            public double Mode2Resistance;
            public double Mode3Resistance;
            public double BoltsCapacity;
            public double EffectiveTensionResistance;
            public System.Collections.Generic.List<EC3.Data.GroupCapacityRow> GroupRows;
            public double Mode1PlasticMoment;
            public double Mode2PlasticMoment;
            public double ReducedTensionResistance;
            public double TensionResistance;
            public double WebGroupResistance;
            public System.Collections.Generic.List<EC3.Data.GroupCapacityRow> WebGroupRows;
            public sbyte WebResistance;
        }

        internal partial class RowTensionData
        {
            public double CircularLength;
            public double EdgeDistance;
            public bool InGroup;
            public double NonCircularLength;
            public double TensionResistance;
            public double WeldDistance;
        }
    }
}
