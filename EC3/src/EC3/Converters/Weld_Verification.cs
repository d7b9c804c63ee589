using System;
using System.Text;
using System.Windows.Data;
using BraveRex.Converters;

namespace EC3.Converters
{
    /// <summary>
    /// Comprueba si el espesor mínimo del cordón de soldadura es suficiente.
    /// </summary>
    public class WeldWarningConverters : IMultiValueConverter
    {
        /// <summary>
        /// Comprueba si la soldadura es suficiente o no.
        /// </summary>
        /// <param name="values">Listado de parámetros necesarios. 1: Activar comprobación (bool). 2, 3, 4 y 5: Valores numéricos (double). 6: Selector de material.</param>
        /// <param name="targetType">Tipo de destino. Solo se comprueba si es booleano.</param>
        /// <param name="parameter">Parámetro del enlace.</param>
        /// <param name="culture">Cultura</param>
        /// <returns>Devuelve falso en caso de que la soldadura no sea suficiente. Verdadero el resto de casos.</returns>
        public virtual object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any input that cannot be checked returns true, so the form never shows a warning for
            // missing or incomplete bindings.
            if (values == null)
                return true;

            if (targetType != typeof(bool))
                return true;

            // Six values are required: the enable flag, four doubles and the material selector, in
            // that order.
            if (values.Length < 6)
                return true;

            //Obtener todas las casuísticas posibles.
            Type[] Tipos;
            Type Booleano = typeof(bool);
            Type Numero = typeof(double);
            Type Selector = typeof(BraveRex.Data.MaterialSelector);

            // The types must match exactly, so an int or float in a numeric slot counts as invalid
            // input and the seam is reported as sufficient; so does a null value, which has no type.
            Tipos = new Type[6] { values[0]?.GetType(), values[1]?.GetType(), values[2]?.GetType(), values[3]?.GetType(), values[4]?.GetType(), values[5]?.GetType() };

            if (Booleano != Tipos[0])
            {
                return true;
            }
            else if (Numero != Tipos[1])
            {
                return true;
            }
            else if (Numero != Tipos[2])
            {
                return true;
            }
            else if (Numero != Tipos[3])
            {
                return true;
            }
            else if (Numero != Tipos[4])
            {
                return true;
            }
            else if (Selector != Tipos[5])
            {
                return true;
            }
            else if (!(bool)values[0])
            {
                return true;
            }
            else
            {
                BraveRex.Data.MaterialSelector nSelector = (BraveRex.Data.MaterialSelector)values[5];

                // The first two numbers are scaled to milli units and the material values to mega
                // units before the check, so all arguments reach the check in one consistent unit
                // scale.
                double nGold = Units.ValueToMilli((double)values[1]);
                double nLng = Units.ValueToMilli((double)values[2]);
                double nImp = Units.ValueToMega(nSelector.Selected.GetResistance((double)values[2]));

                //Se obtiene la máxima resistencia permitida por el material
                double nMaxResist = Units.ValueToMega(nSelector.Selected.GetMaximum((double)values[2]));
                double nValor3 = (double)values[3];
                double nValor4 = (double)values[4];
                // Receives the computed seam thickness through the ref argument, but only the
                // boolean result is returned.
                double nEspCordon = 0;

                return EC3.Data.Utils.CheckMinWeldThick(nGold, nLng, nImp, nMaxResist, nValor3, nValor4, ref nEspCordon);
            }
        }

        /// <summary>
        /// No se admite la conversión inversa.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings are supported, because the inputs cannot be rebuilt from the
            // result.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Maps the seam check result to TrueColor or FalseColor for a brush property.
    /// </summary>
    public class WeldWarBackgroundComverter : WeldWarningConverters
    {
        /// <summary>
        /// Stays null until set, so an unset color returns no brush.
        /// </summary>
        private System.Windows.Media.SolidColorBrush nTrueColor;

        /// <summary>
        /// Opción positiva
        /// </summary>
        public System.Windows.Media.SolidColorBrush TrueColor
        {
            get { return nTrueColor; }
            set { nTrueColor = value; }
        }

        private System.Windows.Media.SolidColorBrush nFalseColor;

        /// <summary>
        /// Opción negativa
        /// </summary>
        public System.Windows.Media.SolidColorBrush FalseColor
        {
            get { return nFalseColor; }
            set { nFalseColor = value; }
        }

        /// <summary>
        /// Comprobación del color del componente.
        /// </summary>
        /// <param name="values">Listado de parámetros para saber si es suficiente o no.</param>
        /// <param name="targetType">Tipo</param>
        /// <param name="parameter">Parámetros</param>
        /// <param name="culture">Cultura</param>
        /// <returns>Devulve el color del componente en caso de que sea insuficiente la soldadura.</returns>
        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType != typeof(System.Windows.Media.Brush))
                return System.Windows.Media.Brushes.White;

            // Passes typeof(bool) instead of the brush target type so the base type check
            // succeeds. Invalid input therefore yields true and shows TrueColor.
            bool nbValor = (bool)base.Convert(values, typeof(bool), parameter, culture);
            if (nbValor)
            {
                return nTrueColor;
            }
            else
            {
                return nFalseColor;
            }
        }
    }

    /// <summary>
    /// Maps the seam check result to TrueVisibility or FalseVisibility, for example to show a
    /// warning only when the seam is too thin.
    /// </summary>
    public class WeldWarVisibilityConverter : WeldWarningConverters
    {
        /// <summary>
        /// With no value assigned, both visibility properties hold the enum default, Visible.
        /// </summary>
        private System.Windows.Visibility nTrueVisiblity;

        public System.Windows.Visibility TrueVisibility
        {
            get { return nTrueVisiblity; }
            set { nTrueVisiblity = value;}
        }

        private System.Windows.Visibility nFalseVisibility;

        public System.Windows.Visibility FalseVisibility
        {
            get { return nFalseVisibility; }
            set { nFalseVisibility = value; }
        }

        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType != typeof(System.Windows.Visibility))
                return System.Windows.Media.Brushes.White;

            // Passes typeof(bool) for the same reason as the brush converter, so unchecked input
            // maps to TrueVisibility.
            bool nbValor = (bool)base.Convert(values, typeof(bool), parameter, culture);
            if (nbValor)
            {
                return nTrueVisiblity;
            }
            else
            {
                return nFalseVisibility;
            }
        }
    }
}
