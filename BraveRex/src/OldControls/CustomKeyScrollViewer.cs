/*
 * Redirects mouse-wheel scrolling to the vertical or horizontal axis depending on which modifier
 * keys are held. Two dependency properties hold the key combinations for each axis. Their coercion
 * callbacks reject a value equal to the other property, so the two combinations stay distinct.
 * OnMouseWheel compares the current Keyboard.Modifiers against both and drives the ScrollInfo
 * directly instead of calling the base wheel handling.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace BraveRex.OldControls
{
    /// <summary>
    /// A ScrollViewer that allows the scroll direction to be switched by holding down a specified key.
    /// </summary>
    public class CustomKeyScrollViewer : ScrollViewer
    {
        /// <summary>
        /// The defaults differ, so neither coercion rejects them: a plain wheel scrolls vertically
        /// and Shift+wheel scrolls horizontally.
        /// </summary>
        private const ModifierKeys DefaultVerticalKey = ModifierKeys.None;
        private const ModifierKeys DefaultHorisontalKey = ModifierKeys.Shift;

        #region Dependency Properties

        public static readonly DependencyProperty VerticalScrollModifierProperty = DependencyProperty
            .Register("VerticalScrollModifier", typeof(ModifierKeys), typeof(CustomKeyScrollViewer),
            new FrameworkPropertyMetadata(DefaultVerticalKey, CustomKeyScrollViewer.OnVerticalScrollModifierChanged, CustomKeyScrollViewer.OnCoerceVerticalScrollModifier));

        public static readonly DependencyProperty HorisontalScrollModifierProperty = DependencyProperty
            .Register("HorisontalScrollModifier", typeof(ModifierKeys), typeof(CustomKeyScrollViewer),
            new FrameworkPropertyMetadata(DefaultHorisontalKey, CustomKeyScrollViewer.OnHorisontalScrollModifierChanged, CustomKeyScrollViewer.OnCoerceHorisontalScrollModifier));

        #endregion

        #region Static members

        /// <summary>
        /// Forwards to the virtual instance method when the object is this control, so subclasses
        /// can override the rule; any other object gets the value back unchanged.
        /// </summary>
        private static object OnCoerceVerticalScrollModifier(DependencyObject obj, object value)
        {
            CustomKeyScrollViewer scrollviewer = obj as CustomKeyScrollViewer;

            if (scrollviewer != null)
                return scrollviewer.OnCoerceVerticalScrollModifier((ModifierKeys)value);
            else
                return value;
        }

        private static void OnVerticalScrollModifierChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
        }

        private static object OnCoerceHorisontalScrollModifier(DependencyObject obj, object value)
        {
            CustomKeyScrollViewer scrollviewer = obj as CustomKeyScrollViewer;

            if (scrollviewer != null)
                return scrollviewer.OnCoerceHorisontalScrollModifier((ModifierKeys)value);
            else
                return value;
        }

        private static void OnHorisontalScrollModifierChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {

        }

        #endregion

        #region Instance members

        /// <summary>
        /// Returning UnsetValue makes WPF reject the change and keep the previous value. For
        /// example, with the horizontal key at Shift, setting VerticalScrollModifier to Shift
        /// leaves it at None.
        /// </summary>
        protected virtual object OnCoerceVerticalScrollModifier(ModifierKeys value)
        {
            if (value == HorisontalScrollModifier)
                return DependencyProperty.UnsetValue;
            else
                return value;
        }

        public ModifierKeys VerticalScrollModifier
        {
            get { return (ModifierKeys)GetValue(VerticalScrollModifierProperty); }
            set { SetValue(VerticalScrollModifierProperty, value); }
        }

        /// <summary>
        /// Mirrors the vertical rule, so neither property can be set to the other's current key
        /// combination.
        /// </summary>
        protected virtual object OnCoerceHorisontalScrollModifier(ModifierKeys value)
        {
            if (value == VerticalScrollModifier)
                return DependencyProperty.UnsetValue;
            else
                return value;
        }

        public ModifierKeys HorisontalScrollModifier
        {
            get { return (ModifierKeys)GetValue(HorisontalScrollModifierProperty); }
            set { SetValue(HorisontalScrollModifierProperty, value); }
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            // Handled events and a viewer with no IScrollInfo to drive are left untouched, so the
            // event keeps bubbling to ancestors.
            if (e.Handled || ScrollInfo == null)
                return;

            // Matching uses exact equality. With the defaults, Ctrl+wheel or Ctrl+Shift+wheel
            // matches neither branch, stays unhandled and gets no scrolling here.
            ModifierKeys modifier = Keyboard.Modifiers;

            if (modifier == VerticalScrollModifier)
            {
                // A zero delta counts as wheel up.
                if (e.Delta >= 0)
                    ScrollInfo.MouseWheelUp();
                else
                    ScrollInfo.MouseWheelDown();

                // Marking the event handled keeps enclosing scroll viewers from also scrolling.
                e.Handled = true;
            }
            else if (modifier == HorisontalScrollModifier)
            {
                // Wheel up (positive delta) scrolls right and wheel down scrolls left.
                if (e.Delta >= 0)
                    ScrollInfo.MouseWheelRight();
                else
                    ScrollInfo.MouseWheelLeft();

                e.Handled = true;
            }
        }

        #endregion
    }
}
