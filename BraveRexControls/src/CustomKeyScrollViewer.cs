/*
 * Replaces the scroll viewer's mouse-wheel handling so that the held modifier keys choose the
 * scroll axis: with the vertical modifier held the wheel scrolls up or down, and with the
 * horizontal one it scrolls left or right. Both modifiers are dependency properties whose coerce
 * callbacks refuse any value equal to the other one, so one key combination cannot map to both
 * axes. On each wheel event the handler reads the two properties and calls the ScrollInfo
 * line-scroll methods directly.
 */
namespace BraveRex.Controls
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Input;

    // --------------------------------------------------

    public class CustomKeyScrollViewer : System.Windows.Controls.ScrollViewer
    {
        /// <summary>
        /// Defaults are the plain wheel for vertical scrolling and Shift+wheel for horizontal; they
        /// differ, so the coerce callbacks accept both at start.
        /// </summary>
        private const ModifierKeys VERTICAL_SCROLL_MODIFIER_PROPERTY = ModifierKeys.None;
        private const ModifierKeys HORISONTAL_SCROLL_MODIFIER_PROPERTY = ModifierKeys.Shift;

        // --------------------

        public static readonly DependencyProperty VerticalScrollModifierProperty =
            DependencyProperty.Register(
                "VerticalScrollModifier",
                typeof(ModifierKeys),
                typeof(CustomKeyScrollViewer),
                new FrameworkPropertyMetadata(VERTICAL_SCROLL_MODIFIER_PROPERTY,
                                              OnVerticalScrollModifierChanged,
                                              OnCoerceVerticalScrollModifier));
        public static readonly DependencyProperty HorisontalScrollModifierProperty =
            DependencyProperty.Register(
                "HorisontalScrollModifier",
                typeof(ModifierKeys),
                typeof(CustomKeyScrollViewer),
                new FrameworkPropertyMetadata(HORISONTAL_SCROLL_MODIFIER_PROPERTY,
                                              OnHorisontalScrollModifierChanged,
                                              OnCoerceHorisontalScrollModifier));

        // --------------------

        private static void OnVerticalScrollModifierChanged(DependencyObject e,
                                                            DependencyPropertyChangedEventArgs args)
        {
        }
        /// <summary>
        /// Static coerce entry point: for an object other than this class, or a null value, it
        /// returns the value untouched, otherwise it defers to the overridable instance method.
        /// </summary>
        private static object OnCoerceVerticalScrollModifier(DependencyObject e,
                                                             Object value)
        {
            var scrollViewer = e as CustomKeyScrollViewer;

            if (scrollViewer == null) return value;
            if (value == null) return value;
            return ((CustomKeyScrollViewer)e).OnCoerceVerticalScrollModifier((ModifierKeys)value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual object OnCoerceVerticalScrollModifier(ModifierKeys value)
        {
            // Returning UnsetValue makes WPF reject the new value and keep the current one, e.g.
            // setting Vertical to Shift while Horisontal is Shift leaves Vertical unchanged.
            if (value == HorisontalScrollModifier) return DependencyProperty.UnsetValue;
            else return value;
        }
        [Category("Behavior")]
        [Bindable(true)]
        public ModifierKeys VerticalScrollModifier
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (ModifierKeys)GetValue(VerticalScrollModifierProperty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(VerticalScrollModifierProperty, value); }
        }

        // --------------------

        private static void OnHorisontalScrollModifierChanged(DependencyObject e,
                                                              DependencyPropertyChangedEventArgs args)
        {
        }
        private static object OnCoerceHorisontalScrollModifier(DependencyObject e,
                                                               Object value)
        {
            var scrollViewer = e as CustomKeyScrollViewer;

            if (scrollViewer == null) return value;
            if (value == null) return value;
            return ((CustomKeyScrollViewer)e).OnCoerceHorisontalScrollModifier((ModifierKeys)value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual object OnCoerceHorisontalScrollModifier(ModifierKeys value)
        {
            // Mirror of the vertical rule, so whichever property is set second cannot take the
            // other's key combination.
            if (value == VerticalScrollModifier) return DependencyProperty.UnsetValue;
            else return value;
        }
        [Category("Behavior")]
        [Bindable(true)]
        public ModifierKeys HorisontalScrollModifier
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (ModifierKeys)GetValue(HorisontalScrollModifierProperty); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetValue(HorisontalScrollModifierProperty, value); }
        }

        // --------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            ModifierKeys modifiers;

            // An event that is already handled is left alone, and without a ScrollInfo there is
            // nothing to scroll.
            if (e.Handled) return;
            if (ScrollInfo == null) return;

            // Compared by exact equality, so Ctrl+Shift matches neither default; an unmatched
            // combination returns without setting Handled, letting the event keep routing.
            modifiers = Keyboard.Modifiers;
            // A negative Delta means the wheel turned toward the user; a zero Delta falls into the
            // up/right branch.
            if (e.Delta < 0)
            {
                if (modifiers == VerticalScrollModifier)
                {
                    ScrollInfo.MouseWheelDown();
                }
                else
                    if (modifiers == HorisontalScrollModifier)
                {
                    // With the horizontal modifier held, wheel down scrolls left and wheel up
                    // scrolls right.
                    ScrollInfo.MouseWheelLeft();
                }
                else
                    return;
            }
            else
            {
                if (modifiers == VerticalScrollModifier)
                {
                    ScrollInfo.MouseWheelUp();
                }
                else
                    if (modifiers == HorisontalScrollModifier)
                {
                    ScrollInfo.MouseWheelRight();
                }
                else
                    return;

            }

            // Reached only after one of the four scroll calls has run.
            e.Handled = true;
        }

    }
}
