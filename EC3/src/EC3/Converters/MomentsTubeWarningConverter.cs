/*
 * Checks whether the moments bound to a tube truss node sum to about zero for its node type.
 * Convert checks the first six bound values and passes them to Compute. The two derived converters
 * call it with a Boolean target and turn the result into a brush or a visibility.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using EC3.Data;

namespace EC3.Converters
{
    /// <summary>
    /// Computes if the applied moment values are conformed with the <see cref="TubeTrussData.NodeType"/>
    /// </summary>
    public class MomentsTubeWarningConverter : IMultiValueConverter
    {
        public virtual object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Each guard here returns true, so bad input reads as balanced and raises no warning.
            if (targetType != typeof(Boolean)) return true;
            if (values == null) return true;

            Type[] types = new Type[6]; //for types of values
            // Values past the sixth are ignored.
            if (values.Length < types.Length) return true;

            for (int index = 0; index < types.Length; index++)
            {
                types[index] = values[index] == null ? null : values[index].GetType();
            }

            if (types[0] != typeof(TubeTrussData.NodeType)) return true;

            for (int index = 1; index < types.Length; index++)
            {
                // Values 1 to 5 must be boxed doubles; an int, a float or a null gives true here.
                if (types[index] != typeof(double)) return true;
            }

            return Compute((TubeTrussData.NodeType)values[0], (double)values[1], (double)values[2], (double)values[3], (double)values[4], (double)values[5]);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Starts from moment1 minus moment2 and adds the node type's own terms; moment3 enters
        /// only with a minus sign, and NodeK and NodeX use the same terms. Example for NodeY: 5 - 3
        /// + (-2) = 0, so the result is true.
        /// </summary>
        private bool Compute(TubeTrussData.NodeType nodeType, double moment1, double moment2, double moment3, double moment4, double moment5)
        {
            double sum = moment1 - moment2;

            switch (nodeType)
            {
                case TubeTrussData.NodeType.NodeKT:
                    sum += -moment3 + moment4 + moment5;
                    break;

                case TubeTrussData.NodeType.NodeK:
                    sum += -moment3 + moment4;
                    break;

                case TubeTrussData.NodeType.NodeN:
                    sum += moment5 + moment4;
                    break;

                case TubeTrussData.NodeType.NodeX:
                    sum += -moment3 + moment4;
                    break;

                case TubeTrussData.NodeType.NodeY:
                    sum += moment4;
                    break;

                case TubeTrussData.NodeType.NodeT:
                    sum += moment5;
                    break;

                // Any other node type compares moment1 with moment2 alone.
                default:
                    break;
            }

            // The tolerance is 0.1 on the absolute sum, so a sum of 0.1 gives false.
            return Math.Abs(sum) < 0.1;
        }

        public MomentsTubeWarningConverter()
        {

        }
    }
}
