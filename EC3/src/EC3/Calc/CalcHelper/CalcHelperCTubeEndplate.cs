namespace EC3.Calc.CalcHelper
{
    public class CalcHelperCTubeEndplate : CalcHelperBase<CalcHelperInputCTubeEndplate>
    {
        public CalcHelperCTubeEndplate(CalcHelperInputCTubeEndplate input) : base(input)
        {
        }

        /// <summary>
        /// The four results are independent; each is worked out when first asked for, then kept:
        /// the welds of the upper tube (Profile1, with its stiffeners) and of the lower one
        /// (Profile2), and the stiffeners' welds on each side.
        /// </summary>
        private ResultWelding _ResultWelding;	//焊缝结果
        /// <summary>
        /// Result for the lower weld, kept apart from the main weld result.
        /// </summary>
        private ResultWelding _ResultWeldingLow;	//低位焊缝结果
        private ResultWelding _ResultStif;	//加劲肋焊缝结果
        /// <summary>
        /// Result for the lower stiffener weld, matching ColBaseStiffenersLow in the input.
        /// </summary>
        private ResultWelding _ResultStifLow;	//下加劲肋焊缝结果

        #region 获取结果对象
        //获得焊缝结果
        public ResultWelding getResultWelding()
        {
            if (this._ResultWelding == null)
                this._ResultWelding = WeldingCalc(input.Profile1, input.Plate, input.Welding, input.Forces, input.CodeParameters, input.ColBaseStiffenersUp);
            return this._ResultWelding;
        }
        //获得低位焊缝结果
        public ResultWelding getResultWeldingLow()
        {
            if (this._ResultWeldingLow == null)
                this._ResultWeldingLow = WeldingCalc(input.Profile2, input.Plate, input.Welding, input.Forces, input.CodeParameters, input.ColBaseStiffenersLow);
            return this._ResultWeldingLow;
        }
        //获得加劲肋焊缝结果
        public ResultWelding getResultStif()
        {
            if (this._ResultStif == null)
                this._ResultStif = RoundStifCalc(input.Profile1, input.Plate, input.Welding, input.Forces, input.CodeParameters, input.ColBaseStiffenersUp);
            return this._ResultStif;
        }
        //获得下加劲肋焊缝结果
        public ResultWelding getResultStifLow()
        {
            if (this._ResultStifLow == null)
                this._ResultStifLow = RoundStifCalc(input.Profile2, input.Plate, input.Welding, input.Forces, input.CodeParameters, input.ColBaseStiffenersLow);
            return this._ResultStifLow;
        }
        #endregion
    }
}
