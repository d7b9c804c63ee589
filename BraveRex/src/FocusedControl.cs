using System.Windows;
using System.Windows.Data;

namespace BraveRex
{
    /// <summary>
    /// Гарантированное обновление значений посредством изменения размера (принудительная генерация события)
    /// Позволяет решать проблемы с постоянно меняющимся именем файла графика, вычисляемые значения в источнике данных
    /// , которые не изменяеют свое конечное значение несмотря на изменения их составляющих
    /// Может быть решено размещением элемента внутрь других элементов управления на которых привязаные свойства
    /// (например, заголовок окна) не изменятся при принудительной генерации события
    /// </summary>
    public static class FocusedControl
    {
        /// <summary>
        /// Returns null when keyboard focus is on nothing or on an input element that is not a
        /// FrameworkElement, such as a ContentElement.
        /// </summary>
        public static System.Windows.FrameworkElement FocusedElement
        {
            get
            {
                return System.Windows.Input.Keyboard.FocusedElement as System.Windows.FrameworkElement;

            }
            set
            {
                // Moving keyboard focus can be refused, so the returned element may differ from
                // the value that was assigned.
                System.Windows.IInputElement elementInFocus = System.Windows.Input.Keyboard.Focus(value);
            }
        }

        /// <summary>
        /// Включить/выключить возможность обновления источника данных привязанных свойств
        /// </summary>
        public static bool EnableDataContextSwiching { get; set; } = true;

        /// <summary>
        /// Увеличение/уменьшение размеров или переключения элемента вверх/вниз или влево/вправо с последующим возвращением
        /// На любом свойстве содержащим привязку генерируется событие изменения, которое обновляет привязанные значения
        /// </summary>
        public static bool Refresh(RefreshDirection direction = RefreshDirection.Vertical, double step = 0.5)
        {
            return Refresh(FocusedElement, direction, step);
        }

        /// <summary>
        /// Увеличение/уменьшение размеров или переключения элемента вверх/вниз или влево/вправо с последующим возвращением
        /// На любом свойстве содержащим привязку генерируется событие изменения, которое обновляет привязанные значения
        /// </summary>
        public static bool Refresh(System.Windows.FrameworkElement element, RefreshDirection direction = RefreshDirection.Vertical, double step = 0.5)
        {
            bool result = false;

            // A null element is skipped and reported as false. Any other element returns true,
            // even for a direction that matches no case and so changes nothing.
            if (element != null)
            {
                switch (direction)
                {
                    case RefreshDirection.Vertical:
                        // Growing and then shrinking by the same step raises two change
                        // notifications on the property yet leaves the size where it started,
                        // which makes bindings that depend on it re-read their values.
                        element.Height += step;
                        element.Height -= step;
                        break;
                    case RefreshDirection.Horizontal:
                        element.Width += step;
                        element.Width -= step;
                        break;
                    case RefreshDirection.Both:
                        // Both sizes are enlarged before either is restored. With a step of 0.5
                        // and a height of 100, the height goes 100, 100.5, 100.
                        element.Height += step;
                        element.Width += step;
                        element.Height -= step;
                        element.Width -= step;
                        break;
                    default:
                        break;
                }

                result = true;
            }

            return result;
        }

        public static int UpdateBindingSource()
        {
            int result = 0;

            // While the switch is off, nothing is written back and 0 is returned.
            if (!EnableDataContextSwiching) return result;

            FrameworkElement element = FocusedElement;

            bool result_ = element != null;

            if (result_)
            {
                var enumerator = element.GetLocalValueEnumerator();

                while (enumerator.MoveNext())
                {
                    LocalValueEntry entry = enumerator.Current;
                    // Only properties with a local value are visited, so a binding set through a
                    // style is never pushed to its source.
                    result_ = BindingOperations.IsDataBound(element, entry.Property);
                    if (result_)
                    {
                        // A multi-binding or priority binding counts as data-bound but yields no
                        // BindingExpression, so it is skipped and not counted.
                        BindingExpression expression = element.GetBindingExpression(entry.Property);
                        result_ = expression != null;
                        if (result_)
                        {
                            expression.UpdateSource();
                            // The count includes every expression that was updated, even if the
                            // write to the source failed validation.
                            result++;
                        }
                    }
                }

            }

            return result;
        }
    }

    /// <summary>
    /// Which size Refresh changes and restores.
    /// </summary>
    public enum RefreshDirection
    {
        Vertical,
        Horizontal,
        Both
    }
}
