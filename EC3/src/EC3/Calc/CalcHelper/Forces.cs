/*
 * Holds one load case as five values that are set only through a constructor and read through
 * getters, so a Forces object never changes after it is made.
 */
namespace EC3.Calc.CalcHelper
{
    public class Forces
    {
        private double _Mz; //绕z轴弯矩
        private double _My; //绕y轴弯矩
        private double _N; //轴力
        private double _Vz; //剪力z方向
        private double _Vy; //剪力y方向

        /// <summary>
        /// Three-value form: m goes to Mz and v to Vz, while My and Vy are set to zero. For
        /// example, Forces(10, 5, 3) reads back as Mz=10, N=5, Vz=3, My=0 and Vy=0.
        /// </summary>
        public Forces(double m, double n, double v)
        {
            this._Mz = m;
            this._My = 0;
            this._N = n;
            this._Vz = v;
            this._Vy = 0;
        }

        /// <summary>
        /// Full form. The argument order m, my, n, v, vy mixes moments and shears, and since every
        /// argument is a double, a swapped pair still compiles.
        /// </summary>
        public Forces(double m, double my, double n, double v, double vy)
        {
            this._Mz = m;
            this._My = my;
            this._N = n;
            this._Vz = v;
            this._Vy = vy;
        }

        /// <summary>
        /// 绕z轴弯矩Mz
        /// </summary>
        public double Mz
        {
            get
            {
                return this._Mz;
            }
        }
        /// <summary>
        /// 绕y轴弯矩My
        /// </summary>
        public double My
        {
            get
            {
                return this._My;
            }
        }
        /// <summary>
        /// 轴力N
        /// </summary>
        public double N
        {
            get
            {
                return this._N;
            }
        }


        /// <summary>
        /// 剪力z方向Vz
        /// </summary>
        public double Vz
        {
            get
            {
                return this._Vz;
            }
        }


        /// <summary>
        /// 剪力y方向Vy
        /// </summary>
        public double Vy
        {
            get
            {
                return this._Vy;
            }
        }
    }
}
