namespace EC3.Calc.CalcHelper
{
    internal class CalcHelperCTubeBase : CalcHelperBase<CalcHelperInputCTubeBase>
    {
        public CalcHelperCTubeBase(CalcHelperInputCTubeBase input) : base(input)
        {
        }

        /// <summary>
        /// Worked out when first asked for (the welds of the tube and its stiffeners on the base
        /// plate), then kept.
        /// </summary>
        private ResultWelding _ResultWelding;	//焊缝结果

        //获得焊缝结果
        public ResultWelding getResultWelding()
        {
            if (this._ResultWelding == null)
                this._ResultWelding = WeldingCalc(input.Profile, input.Plate, input.Welding, input.Forces, input.CodeParameters, input.ColBaseStiffeners);
            return this._ResultWelding;
        }
    }
}
