using System.Windows;

namespace BraveRex.Controls.Input
{
    public class ShapeElementEventArgs : RoutedEventArgs
    {
        public string DrawingName { get; private set; }
        public ShapeElementEventArgs(RoutedEvent routedEvent, object source, string elementName)
            : base(routedEvent, source)
        {
            this.DrawingName = elementName;
        }
        /// <summary>
        /// Source stays null here; RaiseEvent fills it with the raising element.
        /// </summary>
        /// <summary>
        /// Raised by a shape for one of its parts: source is the shape, element the visual that was
        /// hit.
        /// </summary>
        public ShapeElementEventArgs(RoutedEvent routedEvent, object source, object element, string elementName)
            : this(routedEvent, source, elementName)
        {
            this.Element = element;
        }

        public object Element { get; private set; }

        public ShapeElementEventArgs(RoutedEvent routedEvent, string elementName)
            : this(routedEvent, null, elementName)
        {
        }
        /// <summary>
        /// RoutedEvent stays unset and must be assigned before raising.
        /// </summary>
        public ShapeElementEventArgs(string elementName)
            : base()
        {
            this.DrawingName = elementName;
        }
    }
}
