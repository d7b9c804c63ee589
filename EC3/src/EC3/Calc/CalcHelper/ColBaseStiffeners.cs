/*
 * Describes the stiffeners of a column base. It records which kinds are present (web, flange,
 * trapezoidal), the plate thickness and height of each kind, the horizontal and vertical weld
 * thicknesses, Es and a count. All values are fixed at construction and exposed read-only. The
 * short constructor forwards to the full one, using one thickness for all three kinds and zero for
 * every height.
 */
namespace EC3.Calc.CalcHelper
{
    public class ColBaseStiffeners
    {
        private double _thicknessW;
        public double ThicknessWeb
        {
            get { return _thicknessW; }
        }
        private double _thicknessF;
        public double ThicknessFlange
        {
            get { return _thicknessF; }
        }
        /// <summary>
        /// Backs ThicknessTrapez, not a shared thickness; the full constructor fills it from
        /// thicknessT.
        /// </summary>
        private double _thickness;
        public double ThicknessTrapez
        {
            get { return _thickness; }
        }

        private double _thicknessWeldHor;
        public double ThicknessWeldHor
        {
            get { return _thicknessWeldHor; }
        }
        private double _thicknessWeldVer;
        public double ThicknessWeldVer
        {
            get { return _thicknessWeldVer; }
        }

        private double _heightW;
        public double HeightWeb
        {
            get { return _heightW; }
        }
        private double _heightF;
        public double HeightFlange
        {
            get { return _heightF; }
        }
        private double _heightT;
        public double HeightTrapez
        {
            get { return _heightT; }
        }

        private bool _isTrapez;
        public bool IsTrapez
        {
            get { return _isTrapez; }
        }
        private bool _isFlange;
        public bool IsFlange
        {
            get { return _isFlange; }
        }
        private bool _isWeb;
        public bool IsWeb
        {
            get { return _isWeb; }
        }

        private double _es;
        public double Es
        {
            get { return _es; }
        }
        /// <summary>
        /// Held as a double; both constructors default it to 1.
        /// </summary>
        private double _count;
        public double Count
        {
            get { return _count; }
        }

        /// <summary>
        /// Example: (true, false, false, es, 10, 6, 6) gives ThicknessWeb, ThicknessFlange and
        /// ThicknessTrapez all 10, the three heights 0 and Count 1.
        /// </summary>
        public ColBaseStiffeners(bool isweb, bool isflange, bool istrapez,
            double es, double thickness, double thicknessWeldH, double thicknessWeldV, double count = 1)
            : this(isweb, isflange, istrapez, es, thickness, thickness, thickness,
            thicknessWeldH, thicknessWeldV, 0, 0, 0, count)
        {
        }
        /// <summary>
        /// Stores each argument as given, with no check that the flags agree with nonzero
        /// thicknesses or heights.
        /// </summary>
        public ColBaseStiffeners(bool isweb, bool isflange, bool istrapez,
            double es, double thicknessW, double thicknessF, double thicknessT,
            double thicknessWeldH, double thicknessWeldV, 
            double heightW, double heightF, double heightT, double count = 1)
        {
            _isWeb = isweb;
            _isFlange = isflange;
            _isTrapez = istrapez;

            _es = es;
            _thicknessW = thicknessW;
            _thicknessF = thicknessF;
            _thickness = thicknessT;
            _thicknessWeldHor = thicknessWeldH;
            _thicknessWeldVer = thicknessWeldV;
            _heightW = heightW;
            _heightF = heightF;
            _heightT = heightT;
            _count = count;
        }
    }
}
