/*
 * Holds a plate's width, length and thickness together with a strength, a maximum and a
 * description taken from a Material when the plate is built. Nothing can be set afterwards,
 * because each property has only a getter.
 */
using BraveRex.Data;

namespace EC3.Calc.CalcHelper
{
    public class Plate
    {
        /// <summary>
        /// 端板宽度方向
        /// </summary>
        private double _W;

        /// <summary>
        /// 端板长度方向n
        /// </summary>
        private double _L;

        /// <summary>
        /// 端板厚度t
        /// </summary>
        private double _T;

        /// <summary>
        /// 端板材料强度
        /// </summary>
        private double _Resistance;

        /// <summary>
        /// 端板材料最大厚度值
        /// </summary>
        private double _Maximum;

        /// <summary>
        /// 端板材料描述
        /// </summary>
        private string _MaterialDescription = "";

        /// <summary>
        /// The material's Resistance and Maximum are cast to double and copied here once, so the
        /// plate keeps the values it had at construction. W, L and T are stored as given, with no
        /// check on sign or zero.
        /// </summary>
        public Plate(double w, double l, double t, Material material)
        {
            this._W = w;
            this._L = l;
            this._T = t;

            this._Resistance = (double)material.Resistance;

            this._Maximum = (double)material.Maximum;

            this._MaterialDescription = material.Description;
        }

        public double W
        {
            get
            {
                return this._W;
            }
        }


        public double L
        {
            get
            {
                return this._L;
            }
        }


        public double T
        {
            get
            {
                return this._T;
            }
        }


        public double Resistance
        {
            get
            {
                return this._Resistance;
            }
        }


        /// <summary>
        /// T is not compared with this value anywhere in this class, so any limit on plate
        /// thickness has to be checked by the code that uses the plate.
        /// </summary>
        public double Maximum
        {
            get
            {
                return this._Maximum;
            }
        }


        public string MaterialDescription
        {
            get
            {
                return this._MaterialDescription;
            }
        }
    }
}
