/*
 * Holds the web and flange weld sizes and works out an effective size for each. System is used
 * here only for Math.Sqrt.
 */
using System;

namespace EC3.Calc.CalcHelper
{
    public class Welding
    {
        private double _Web;
        private double _Flange;

        /// <summary>
        /// One value serves both welds, so Welding(6) gives Web = Flange = 6.
        /// </summary>
        public Welding(double one)
        {
            this._Web = one;
            this._Flange = one;
        }

        public Welding(double web, double flange)
        {
            this._Web = web;
            this._Flange = flange;
        }


        public double Web
        {
            get 
            {
                return this._Web;
            }
        }

        public double Flange
        {
            get 
            {
                return this._Flange;
            }
        }

        /// <summary>
        /// 腹板焊缝有效尺寸
        /// </summary>
        public double RealWeb
        {
            // The given web size is multiplied by 0.8 and by the square root of two. For Web = 5
            // that is 0.8 * 5 * 1.4142 ≈ 5.66, and the value is worked out again on every read.
            get
            {
                return 0.8 * this._Web * Math.Sqrt(2.0);
            }
        }

        /// <summary>
        /// 翼缘焊缝有效尺寸
        /// </summary>
        public double RealFlange
        {
            // Same formula applied to the flange size, so with the one-value constructor
            // RealFlange equals RealWeb.
            get
            {
                return 0.8 * this._Flange * Math.Sqrt(2.0);
            }
        }
    }
}
