/*
 * Derives bolt-spacing quantities for a rectangular-tube base calculation from a BoltLayout:
 * clamped and clear edge distances, a count of bolts on either side of a position, and
 * reduction-coefficient ratios. The layout's IsHorizontal flag decides which spacing list and
 * per-line bolt count the counting uses.
 */
using System;
using EC3.Data;
using BraveRex.Converters;
using BraveRex.Data;
using Math = System.Math;


namespace EC3.Calc
{
    public partial class RTubeBaseCalc : BaseCalc
    {
        public RTubeBaseCalc()
        {
            InitElementData();
        }

        /// <summary>
        /// Limits c first to 3.3 times d, then to b; for b=50, c=40, d=10 the result is 33.
        /// </summary>
        private double ClosestDistHor(double b, double c, double d)
        {
            if (c > 3.3 * d)
            {
                c = 3.3 * d;
            }

            if (c > b)
            {
                c = b;
            }

            return c;
        }

        /// <summary>
        /// Half the gap between the outer and inner dimensions, less the offset; outer 200, inner
        /// 100 and offset 10 give 40.
        /// </summary>
        private double ClosestDistVer(BoltLayout b)
        {
            return (b.OuterVer -
                    b.InnerVer) / 2 - b.OffsetVer;
        }

        private double ClosestDistDia(BoltLayout b)
        {
            return (b.OuterDia -
                    b.InnerDia) / 2 - b.OffsetDia;
        }

        /// <summary>
        /// Adds spacings to c while the total stays below position b, once from the front of the
        /// list and once from the back; d=0 returns the front count, d=2 the back count, and any
        /// other value the bolts left over.
        /// </summary>
        private int NumBoltsInLine(double b, double c, int d, BoltLayout e)
        {
            int first = 0;
            int last = 0;
            double dist = c;
            int count = e.IsHorizontal
                ? e.HorSpacings.Count
                : e.VerSpacings.Count;

            // If b does not exceed c, both counts stay zero.
            if (b > dist)
            {
                int boltsInLine = e.IsHorizontal ? (int)e.BoltsPerColumn : (int)e.BoltsPerRow;
                first += boltsInLine;
                last += boltsInLine;

                int i = 0;
                while (b > dist && i < count)
                {
                    dist += e.IsHorizontal
                        ? e.HorSpacings[i]
                        : e.VerSpacings[i];
                    // One full line counts first; each further spacing passed adds two bolts.
                    if (b > dist && i != 0)
                    {
                        first += 2;
                    }

                    i++;
                }

                dist = c;
                i = count - 1;
                while (b > dist && i >= 0)
                {
                    dist += e.IsHorizontal
                        ? e.HorSpacings[i]
                        : e.VerSpacings[i];
                    if (b > dist && i != count - 1)
                    {
                        last += 2;
                    }

                    i--;
                }
            }

            if (d == 0)
            {
                return first;
            }

            if (d == 2)
            {
                return last;
            }

            return e.TotalBolts - first - last;
        }

        private static double ReductCoeffBeta(double b, double c, double d, double e)
        {
            return 1.4 * b * c * d / e;
        }

        private static double ReductCoeffBeta1(double b, double c, double d, double e)
        {
            return b * c * d / (2 * e);
        }

        private static double ReductCoeffBeta2(double b, double c, double d, double e)
        {
            // Sqrt(3d) is the square root of 3.
            return b * c * d / (Sqrt(3d) * e);
        }
    }
}
