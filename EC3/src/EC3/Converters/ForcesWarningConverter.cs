/*
 * Decides whether a set of bound force values is in equilibrium, for use in a WPF MultiBinding.
 * Convert checks the requested type, then checks that the first seven bound values are all boxed
 * doubles, and only then hands them by position to AreForcesBalanced. Every other case returns
 * true, so missing or non-numeric input never signals imbalance. ConvertBack is not supported.
 */
#pragma warning disable 1591

namespace EC3.Converters
{
    using System;
    using System.Windows.Data;
    using System.Windows;
    using System.Globalization;


    public class ForcesWarningConverter : IMultiValueConverter
    {
        public virtual object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-bool targets get true without any test, so derived converters must ask for bool.
            if (targetType != typeof(bool))
            {
                return true;
            }

            //1. Test If sollicitation !=null
            if (values != null && values.Length >= 7)
            {
                // The values are read by position, in the order passed to AreForcesBalanced.
                Type[] types = new Type[7];

                // The ?. operator keeps a null binding value from throwing; its type becomes null
                // and fails the Double test below.
                types[0] = values[0]?.GetType();
                types[1] = values[1]?.GetType();
                types[2] = values[2]?.GetType();
                types[3] = values[3]?.GetType();
                types[4] = values[4]?.GetType();
                types[5] = values[5]?.GetType();
                types[6] = values[6]?.GetType();


                //2. the balance is only tested when all sollicitation results are doubles
                if (types[0] != typeof(Double))
                {
                    return true;
                }
                if (types[1] != typeof(Double))
                {
                    return true;
                }
                if (types[2] != typeof(Double))
                {
                    return true;
                }
                if (types[3] != typeof(Double))
                {
                    return true;
                }
                if (types[4] != typeof(Double))
                {
                    return true;
                }
                if (types[5] != typeof(Double))
                {
                    return true;
                }
                if (types[6] != typeof(Double))
                {
                    return true;
                }

                double n = (double)values[0];
                double m = (double)values[1];
                double p = (double)values[2];
                double q = (double)values[3];
                double r = (double)values[4];
                double s = (double)values[5];
                double t = (double)values[6];

                return AreForcesBalanced(n, m, p, q, r, s, t);
            }
            else
            {
                return true;
            }
        }

        public object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }


        //For Fn calculations
        private bool AreForcesBalanced(double angle_Rx, double cos_Bending, double normal_Bending, double Dx, double Nx, double normal_Compression, double normal_Tension)
        {
            double i = 0, j = 0, k = 0, l = 0;
            // The angle is shifted by 90 before i and j are taken from it through
            // Units.DegreeToRadian. The variable k is then reused for the first sum.
            k = angle_Rx - 90;
            i = Math.Sin(BraveRex.Converters.Units.DegreeToRadian(k));
            j = Math.Cos(BraveRex.Converters.Units.DegreeToRadian(k));

            // k and l are the two residuals. The two bending terms are weighted by i and j, with
            // the roles of i and j swapped between the two sums.
            k = Nx + normal_Tension + cos_Bending * j + normal_Bending * i;

            l = Dx - normal_Compression + cos_Bending * i - normal_Bending * j;
            // Both residuals must be strictly under 0.1 in magnitude: k = 0.05 with l = -0.08
            // passes, while k = 0.1 fails.
            return (Math.Abs(k) < 0.1 && Math.Abs(l) < 0.1);
        }
    }
}
#pragma warning restore 1591
