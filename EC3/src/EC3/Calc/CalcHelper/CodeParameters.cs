/*
 * Holds a read-only set of design settings: four partial safety coefficients, the bolt shear area
 * choice and the corrosive condition. All are copied once from a CodeParametersData in the
 * constructor and have no setters, so a changed setting needs a new instance.
 */
using EC3.Data;

namespace EC3.Calc.CalcHelper
{
    public class CodeParameters
    {

        private double _ym0;
        public double Ym0
        {
            get { return _ym0; }
        }
        private double _ym1;
        public double Ym1
        {
            get { return _ym1; }
        }
        private double _ym2;
        public double Ym2
        {
            get { return _ym2; }
        }
        private double _ym3;
        public double Ym3
        {
            get { return _ym3; }
        }
        private EffectiveAreaOfBoltForShear _effecAreaOfBoltForShear;
        public EffectiveAreaOfBoltForShear EffectiveAreaOfBoltForShear
        {
            get { return _effecAreaOfBoltForShear; }
        }
        /// <summary>
        /// The constructor overwrites this initial value with cpd.CorrosiveCondition.
        /// </summary>
        private CorrosiveCondition _corrosiveCondition = CorrosiveCondition.EN10025_5;
        public CorrosiveCondition CorrosiveCondition
        {
            get { return _corrosiveCondition; }
        }

        /// <summary>
        /// Reads cpd's members directly, so a null cpd throws NullReferenceException before any
        /// field is set.
        /// </summary>
        public CodeParameters(CodeParametersData cpd)
        {
            _ym0 = cpd.PartialSafetyCoeffM0;
            _ym1 = cpd.PartialSafetyCoeffM1;
            _ym2 = cpd.PartialSafetyCoeffM2;
            _ym3 = cpd.PartialSafetyCoeffM3;
            _effecAreaOfBoltForShear = cpd.EffectiveAreaOfBoltForShear;
            _corrosiveCondition = cpd.CorrosiveCondition;
        }
    }
}
