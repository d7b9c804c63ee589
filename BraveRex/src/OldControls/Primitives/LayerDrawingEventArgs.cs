/*
 * Routed event data that carries a drawing name, which only the constructors can set. Constructors
 * cover a routed event with or without an explicit source, plus a bare form that leaves the event
 * unset.
 */
using System.Windows;
using System.Runtime.CompilerServices;

namespace BraveRex.OldControls.Primitives
{
    public class LayerDrawingEventArgs : RoutedEventArgs
    {
        private string _drawingName;
        public string DrawingName
        {
            get
            {
                return _drawingName;
            }

            private set
            {
                _drawingName = value;
            }
        }

        public LayerDrawingEventArgs(RoutedEvent routedEvent, object source, string drawingName)
            : base(routedEvent, source)
        {
            DrawingName = drawingName;
        }

        public LayerDrawingEventArgs(RoutedEvent routedEvent, string drawingName)
            : this(routedEvent, null, drawingName)
        {
        }

        /// <summary>
        /// RoutedEvent stays null here, so it must be assigned before these args are raised.
        /// </summary>
        public LayerDrawingEventArgs(string drawingName)
        {
            DrawingName = drawingName;
        }
    }
}
