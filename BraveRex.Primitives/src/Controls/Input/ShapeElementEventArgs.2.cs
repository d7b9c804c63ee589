/*
 * Carries an element name along with a WPF routed event so that handlers can tell which element
 * raised it.
 */
using System.Windows;

namespace BraveRex.Controls.Input
{
    public class ShapeElementEventArgs : RoutedEventArgs
    {
        public string DrawingName { get; private set; }
        public ShapeElementEventArgs(RoutedEvent routedEvent, object source, string elementName) :
            base(routedEvent, source)
        {
            DrawingName = elementName;
        }

        /// <summary>
        /// Chains to the three-argument constructor, passing null as the source.
        /// </summary>
        public ShapeElementEventArgs(RoutedEvent routedEvent, string elementName) : 
            this(routedEvent, null, elementName)
        {

        }

        /// <summary>
        /// Uses the parameterless base constructor, so the routed event and source stay unset here.
        /// </summary>
        public ShapeElementEventArgs(string elementName)
        {
            DrawingName = elementName;
        }
    }
}
