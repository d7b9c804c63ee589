/*
 * Private numeric helpers: an in-place clamp to an absolute difference, and a saturating curve.
 */
using System;

namespace EC3.Calc
{
    /// <summary>
    /// 计算工具
    /// </summary>
    public partial class CalcUtils
    {
        /// <summary>
        /// 限制 b 小于等于 Math.Abs(a - c)
        /// </summary>
        /// <returns>修改了 true</returns>
        private static bool Limit(ref double b, double a, double c)
        {
            if (b > Math.Abs(a - c))
            {
                // For example, b=5, a=1, c=3 sets b to 2 and returns true.
                b = Math.Abs(a - c);
                return true;
            }
            else
            {
                return false;
            }
        }

        private static double Limit726(double a, double b, double c, double d, double n)
        {
            // With a=2, b=1, c=3, d=0.5, n=1 this gives 1 + 6/(1+1) = 4.
            return b + c * a / Math.Pow(1 + Math.Pow(d * a, n), 1 / n);
        }
    }
}
