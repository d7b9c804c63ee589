/*
 * Decides from eight bound values describing a tube truss node whether a forces warning applies,
 * and exposes that decision in three forms. The base multi-value converter checks the target type
 * and the count and runtime types of the bound values. It then unboxes them and passes them to a
 * private check on the node type, which yields a bool. Two subclasses reuse that result by calling
 * the base Convert with a bool target type, then map true or false onto brushes or Visibility
 * values supplied as properties. Converting back is not supported.
 */
using System;
using System.Text;
using System.Windows.Data;
using System.Windows;
using System.Windows.Media;
using EC3.Data;

namespace EC3.Converters
{
    public class ForcesTubeWarningConverter : IMultiValueConverter
    {
        /// <summary>
        /// Unusable input returns true rather than throwing: a non-bool target, too few values, or
        /// a value of the wrong runtime type.
        /// </summary>
        public virtual object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType != typeof(bool))
            {
                return true;
            }

            // A null array, or one with fewer than eight values, returns true at once. Values
            // beyond the eighth are ignored.
            if (values == null || values.Length < 8)
            {
                return true;
            }

            // A null entry gives a null type here. It then fails the exact-type check below
            // instead of throwing on the casts.
            Type[] types = new Type[8];
            types[0] = values[0]?.GetType();
            types[1] = values[1]?.GetType();
            types[2] = values[2]?.GetType();
            types[3] = values[3]?.GetType();
            types[4] = values[4]?.GetType();
            types[5] = values[5]?.GetType();
            types[6] = values[6]?.GetType();
            types[7] = values[7]?.GetType();

            Type doubleType = typeof(double);
            // The types must match exactly, so an int or float in place of a double fails the
            // check and returns true.
            if (types[0] != typeof(TubeTrussData.NodeType) || types[1] != doubleType || types[2] != doubleType || types[3] != doubleType || types[4] != doubleType || types[5] != doubleType || types[6] != doubleType || types[7] != doubleType)
                return true;

            // Position carries the meaning: index 0 is the node type, followed by DJ, DI1, DI2,
            // LI1, LI2, LJ and THJ, in the order the binding supplies them.
            TubeTrussData.NodeType col = (TubeTrussData.NodeType)values[0];
            double DJ = (double)values[1];
            double DI1 = (double)values[2];
            double DI2 = (double)values[3];
            double LI1 = (double)values[4];
            double LI2 = (double)values[5];
            double LJ = (double)values[6];
            double THJ = (double)values[7];

            return ComputeMomentWarning(col, DJ, DI1, DI2, LI1, LI2, LJ, THJ);
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Takes the unboxed node type and the seven doubles in the same order as the bound values.
        /// </summary>
        private bool ComputeMomentWarning(TubeTrussData.NodeType col, double dJ, double dI1, double dI2, double lI1, double lI2, double lJ, double tHJ)
        {
            switch (col)
            {
                case TubeTrussData.NodeType.NodeKT:
                    {
                        break;
                    }
                case TubeTrussData.NodeType.NodeK:
                    {
                        break;
                    }
                case TubeTrussData.NodeType.NodeN:
                    {
                        break;
                    }
                case TubeTrussData.NodeType.NodeX:
                    {
                        break;
                    }
                case TubeTrussData.NodeType.NodeY:
                    {
                        break;
                    }
                case TubeTrussData.NodeType.NodeT:
                    {
                        break;
                    }
            }

            return true;
        }
    }

    /// <summary>
    /// Maps the base result onto TrueColor or FalseColor. Either brush is returned as is, null
    /// included, if it was never set.
    /// </summary>
    public class ForcesTubeWarningBackgroundConverter : ForcesTubeWarningConverter
    {
        private SolidColorBrush _trueColor;
        public SolidColorBrush TrueColor
        {
            get { return _trueColor; }
            set { _trueColor = value; }
        }

        private SolidColorBrush _falseColor;
        public SolidColorBrush FalseColor
        {
            get { return _falseColor; }
            set { _falseColor = value; }
        }

        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A target type other than Brush returns a white brush without looking at the values.
            if (targetType != typeof(Brush))
            {
                return Brushes.White;
            }

            // Asks the base for a bool explicitly, because the caller's target type here is Brush,
            // and the base answers any non-bool target with true.
            bool visible = (bool)base.Convert(values, typeof(bool), parameter, culture);
            if (visible)
            {
                return TrueColor;
            }
            return FalseColor;
        }
    }

    /// <summary>
    /// Maps the base result onto TrueVisibility or FalseVisibility. Both default to Visible, the
    /// first enum member, until they are set.
    /// </summary>
    public class ForcesTubeWarningVisibilityConverter : ForcesTubeWarningConverter
    {
        private Visibility _trueVisibility;
        public Visibility TrueVisibility
        {
            get { return _trueVisibility; }
            set { _trueVisibility = value; }
        }

        private Visibility _falseVisibility;
        public Visibility FalseVisibility
        {
            get { return _falseVisibility; }
            set { _falseVisibility = value; }
        }

        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType != typeof(Visibility))
            {
                return Brushes.White;
            }

            // Requests a bool target from the base, for the same reason as the background
            // converter.
            bool visible = (bool)base.Convert(values, typeof(bool), parameter, culture);
            if (visible)
            {
                return TrueVisibility;
            }
            return FalseVisibility;
        }
    }
}
