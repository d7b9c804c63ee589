namespace EC3.Calc.CalcHelper
{
    internal class CalcHelperCTubeBase : CalcHelperBase<CalcHelperInputCTubeBase>
    {
        public CalcHelperCTubeBase(CalcHelperInputCTubeBase input) : base(input)
        {
        }

        /// <summary>
        /// Only read through getResultWelding; it stays null until the base class fills it.
        /// </summary>
        private ResultWelding _ResultWelding;	//焊缝结果

        //获得焊缝结果
        public ResultWelding getResultWelding()
        {
            return this._ResultWelding;
        }
    }
}
