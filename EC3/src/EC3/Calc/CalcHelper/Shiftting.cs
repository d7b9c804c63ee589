/*
 * Stores four bolt-to-edge distances, each given once in the constructor and read back through
 * getters.
 */
namespace EC3.Calc.CalcHelper
{
    public class Shiftting
    {
        /// <summary>
        /// 螺栓距板边距离upper
        /// </summary>
        private double _Upper;

        /// <summary>
        /// 螺 栓距板边距离lower
        /// </summary>
        private double _Lower;

        /// <summary>
        /// 螺栓距板边距离right
        /// </summary>
        private double _Right;

        /// <summary>
        /// 螺栓距板边距离left
        /// </summary>
        private double _Left;

        /// <summary>
        /// The parameters come in the order upper, lower, right, left. Because all four are
        /// doubles, passing them in another order, such as left before right, is not caught and
        /// silently moves the bolts.
        /// </summary>
        public Shiftting(double upper, double lower, double right, double left)
        {
            this._Upper = upper;
            this._Lower = lower;
            this._Right = right;
            this._Left = left;
        }

        public double Upper
        {
            get
            {
                return this._Upper;
            }
        }


        public double Lower
        {
            get
            {
                return this._Lower;
            }
        }


        public double Right
        {
            get
            {
                return this._Right;
            }
        }


        public double Left
        {
            get
            {
                return this._Left;
            }
        }
    }
}
