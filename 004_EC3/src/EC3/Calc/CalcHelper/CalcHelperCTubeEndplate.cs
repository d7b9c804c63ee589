namespace EC3.Calc.CalcHelper
{
    public class CalcHelperCTubeEndplate : CalcHelperBase<CalcHelperInputCTubeEndplate>
    {
        public CalcHelperCTubeEndplate(CalcHelperInputCTubeEndplate input) : base(input)
        {
        }

        /// <summary>
        /// The four results are independent and each stays null until the calculation assigns it.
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
            return this._ResultWelding;
        }
        //获得低位焊缝结果
        public ResultWelding getResultWeldingLow()
        {
            return this._ResultWeldingLow;
        }
        //获得加劲肋焊缝结果
        public ResultWelding getResultStif()
        {
            return this._ResultStif;
        }
        //获得下加劲肋焊缝结果
        public ResultWelding getResultStifLow()
        {
            return this._ResultStifLow;
        }
        #endregion
    }
}
