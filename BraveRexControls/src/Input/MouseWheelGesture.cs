/*
 * A mouse gesture that matches wheel events by modifier keys and an optional wheel direction, so
 * input bindings can fire on wheel up or down.
 */
namespace BraveRex.Controls.Input
{
    using System.Runtime.CompilerServices;
    using System.Windows.Input;

    // --------------------------------------------------

    public class MouseWheelGesture : MouseGesture
    {
        private MouseWheelDirection mouseWheelDirection;

        // --------------------

        public MouseWheelGesture()
        {
        }

        public MouseWheelGesture(MouseWheelDirection direction)
        {
            mouseWheelDirection = direction;
        }

        // --------------------

        public MouseWheelDirection MouseWheelDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mouseWheelDirection; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mouseWheelDirection = value; }
        }

        // --------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Matches(object targetElement,
                                     InputEventArgs inputEventArgs)
        {
            var mouseWheelEventArgs = inputEventArgs as MouseWheelEventArgs;

            if (mouseWheelEventArgs == null) return false;
            // The inherited Modifiers must equal the held keys exactly; holding any extra key
            // makes the match fail.
            if (Keyboard.Modifiers != Modifiers) return false;
            // None accepts any wheel event, including one with a zero Delta; WheelDown needs a
            // negative Delta and WheelUp a positive one, so a Delta of 0 matches only None. Any
            // other direction value returns false.
            if (MouseWheelDirection == MouseWheelDirection.None) return true;
            if (MouseWheelDirection == MouseWheelDirection.WheelDown &&
                mouseWheelEventArgs.Delta < 0) return true;
            if (MouseWheelDirection == MouseWheelDirection.WheelUp &&
                mouseWheelEventArgs.Delta > 0) return true;
            return false;
        }
    }
}
