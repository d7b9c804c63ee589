namespace BraveRex.OldControls
{
    using System;
    using System.ComponentModel;
    using System.Linq;

    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Controls.Primitives;
    using System.Windows.Automation.Peers;
    using System.Windows.Data;

    using BraveRex.OldControls.Input;

    /// <summary>
    /// Custom Control that represents a spin control that inherits RangeBase.
    /// It has a labels-up-down look and adds the keyboard support.
    /// </summary>
    [TemplatePart(Name = ButtonUpPartName, Type = typeof(RepeatButton))]
    [TemplatePart(Name = ButtonDownPartName, Type = typeof(RepeatButton))]
    [TemplatePart(Name = TextBoxPartName, Type = typeof(TextBox))]
    [DefaultProperty("Value")]
    [DefaultEvent("ValueChanged")]
    public class SpinTextBox : RangeBase
    {
        /// <summary>
        /// The up button is the primary or default spin button.
        /// </summary>
        private const string ButtonUpPartName = "PART_ButtonUp";

        /// <summary>
        /// The down button is the secondary spin button.
        /// </summary>
        private const string ButtonDownPartName = "PART_ButtonDown";

        /// <summary>
        /// The text field includes the edit field, inside which the
        /// text box lives.
        /// </summary>
        private const string TextBoxPartName = "PART_TextBox";

        /// <summary>
        /// The name of the command for the increasing the value.
        /// </summary>
        private const string IncreaseCommandName = "IncreaseCommand";

        /// <summary>
        /// The name of the command for the decreasing the value.
        /// </summary>
        private const string DecreaseCommandName = "DecreaseCommand";

        /// <summary>
        /// The default minimum value of zero for our SpinTextBox.
        /// </summary>
        private const double DefaultMinimum = 0.0;

        /// <summary>
        /// The default value.
        /// </summary>
        private const double DefaultValue = 0.0;

        /// <summary>
        /// The default maximum for our SpinTextBox, the largest double value.
        /// </summary>
        private const double DefaultMaximum = double.MaxValue;

        /// <summary>
        /// The default amount of change to take place when
        /// performing a small change.
        /// </summary>
        private const double DefaultSmallChange = 1.0;

        /// <summary>
        /// The default amount of change to take place when
        /// performing a large change.
        /// </summary>
        private const double DefaultLargeChange = 100.0;

        /// <summary>
        /// The default decimal places.
        /// </summary>
        private const int DefaultDecimalPlaces = 0;

        /// <summary>
        /// The spin up button.
        /// </summary>
        private RepeatButton buttonUp;

        /// <summary>
        /// The spin down button.
        /// </summary>
        private RepeatButton buttonDown;

        /// <summary>
        /// The text box inside the control.
        /// </summary>
        private TextBox textBox;

        /// <summary>
        /// The last text that has been handled, to check if the text has changed.
        /// </summary>
        private string textValue;

        /// <summary>
        /// The flag to indicate that a text change is being handled.
        /// </summary>
        private bool textValueRestored;

        /// <summary>
        /// A dependency property that marks the text as read-only. It is false by default.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            TextBoxBase.IsReadOnlyProperty.AddOwner(typeof(SpinTextBox));

        /// <summary>
        /// A dependency property for setting the number of decimal places 
        /// to be displayed. It is 0 by default.
        /// </summary>
        public static readonly DependencyProperty DecimalPlacesProperty =
            DependencyProperty.Register(
            "DecimalPlaces",
            typeof(int),
            typeof(SpinTextBox),
            new FrameworkPropertyMetadata(DefaultDecimalPlaces, DecimalPlacesChanged),
            IsValidDecimalPlace);

        /// <summary>
        /// The command for the increase operation.
        /// </summary>
        private static RoutedCommand increaseCommand;

        /// <summary>
        /// The command for the decrease operation.
        /// </summary>
        private static RoutedCommand decreaseCommand;

        /// <summary>
        /// Gets or sets a value indicating whether the text is read-only.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return (bool)GetValue(IsReadOnlyProperty);
            }

            set
            {
                SetValue(IsReadOnlyProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the number of decimal places to be displayed.
        /// </summary>
        public int DecimalPlaces
        {
            get
            {
                return (int)GetValue(DecimalPlacesProperty);
            }

            set
            {
                SetValue(DecimalPlacesProperty, value);
            }
        }

        /// <summary>
        /// Handles the DecimalPlacesChanged event.
        /// </summary>
        /// <param name="d">The union in which the decimal places were changed.</param>
        /// <param name="e">Event arguments.</param>
        private static void DecimalPlacesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Checks the parameter to be valid (not negative).
        /// </summary>
        /// <param name="o">The parameter to check.</param>
        /// <returns>True if valid.</returns>
        private static bool IsValidDecimalPlace(object o)
        {
            int dp = (int)o;
            // The value must lie from DefaultDecimalPlaces, which is 0, to 15, the most digits
            // Math.Round takes.
            return dp >= DefaultDecimalPlaces && dp <= 15;
        }

        /// <summary>
        /// Gets the increase command.
        /// </summary>
        public static RoutedCommand IncreaseCommand
        {
            get
            {
                return increaseCommand;
            }
        }

        /// <summary>
        /// Gets the decrease command.
        /// </summary>
        public static RoutedCommand DecreaseCommand
        {
            get
            {
                return decreaseCommand;
            }
        }

        /// <summary>
        /// Increases the value by the SmallChange amount.
        /// </summary>
        protected virtual void OnIncreaseSmall()
        {
            double smallChangeNorm = NormalizeChange(SmallChange);
            // Snaps upward to the next whole multiple of the step rather than adding the step. For
            // example, with a step of 1, a value of 2.3 becomes 3 and a value of 3 becomes 4. The
            // Maximum caps the result, and Value coercion then rounds it to the decimal places.
            double next = (Math.Floor(Value / smallChangeNorm) + 1) * smallChangeNorm;
            if (Math.Round(next, DecimalPlaces) <= Value)
            {
                next += smallChangeNorm;
            }

            Value = Math.Min(next, Maximum);
        }

        /// <summary>
        /// Decreases the value by the SmallChange amount.
        /// </summary>
        protected virtual void OnDecreaseSmall()
        {
            double smallChangeNorm = NormalizeChange(SmallChange);
            // Snaps downward to the previous whole multiple of the step, mirroring the increase.
            // For example, with a step of 1, a value of 2.3 becomes 2 and a value of 2 becomes 1.
            // The Minimum then limits the result.
            Value = Math.Max(((Math.Ceiling(Value / smallChangeNorm) - 1) * smallChangeNorm), Minimum);
        }

        /// <summary>
        /// Increase the value by the LargeChange amount.
        /// </summary>
        protected virtual void OnIncreaseLarge()
        {
            double largeChangeNorm = NormalizeChange(LargeChange);
            // Same snapping as the small increase, using the large step. For example, with a step
            // of 100, a value of 250 becomes 300.
            Value = Math.Min(((Math.Floor(Value / largeChangeNorm) + 1) * largeChangeNorm), Maximum);
        }

        /// <summary>
        /// Decrease the value by the LargeChange amount.
        /// </summary>
        protected virtual void OnDecreaseLarge()
        {
            double largeChangeNorm = NormalizeChange(LargeChange);
            // Same snapping as the small decrease, using the large step. For example, with a step
            // of 100, a value of 250 becomes 200.
            Value = Math.Max(((Math.Ceiling(Value / largeChangeNorm) - 1) * largeChangeNorm), Minimum);
        }

        /// <summary>
        /// Scales the change by the modifier keys, keeping it not smaller than
        /// the smallest step allowed by the decimal places.
        /// </summary>
        /// <param name="d">The number to be normalized.</param>
        /// <returns>The newly computed value.</returns>
        private double NormalizeChange(double d)
        {
            // The factor is read from the keyboard at the moment of the step, so holding Ctrl
            // while clicking a button also scales that step.
            double factor = ComputeModifierKeyFactor();
            double x = d * factor;

            // The lower bound keeps a step from vanishing after rounding and keeps the snapping
            // division from dividing by zero when the change is 0. For example, with DecimalPlaces
            // 2, a SmallChange of 0.001 becomes 0.01. With DecimalPlaces 0, Shift turns a
            // SmallChange of 1 into 0.5, which is raised back to 1.
            return Math.Max(x, Math.Pow(10.0, -DecimalPlaces));
        }

        /// <summary>
        /// Compute the factor corresponding to modifier keys.
        /// </summary>
        /// <returns>The newly computed factor.</returns>
        private static double ComputeModifierKeyFactor()
        {
            double factor = 1.0;

            // The switch matches the exact modifier set, so combinations such as Ctrl+Shift fall
            // to the default factor of 1.
            switch (Keyboard.Modifiers)
            {
                case ModifierKeys.Control:
                    factor = 10.0;
                    break;
                case ModifierKeys.Alt | ModifierKeys.Control:
                    factor = 1.0;
                    break;
                case ModifierKeys.Shift:
                    factor = 0.5;
                    break;
                default:
                    factor = 1.0;
                    break;
            }

            return factor;
        }

        /// <summary>
        /// Handles the increase command.
        /// </summary>
        /// <param name="sender">The object that sends the command.</param>
        /// <param name="e">Event Arguments.</param>
        private static void OnExecutedIncreaseSmallCommand(object sender, ExecutedRoutedEventArgs e)
        {
            // The class command binding passes the SpinTextBox that received the command. The
            // check ignores any other sender.
            SpinTextBox spinTextBox = sender as SpinTextBox;
            if (spinTextBox != null)
            {
                spinTextBox.OnIncreaseSmall();
            }
        }

        /// <summary>
        /// Handles the decrease command.
        /// </summary>
        /// <param name="sender">The object that sends the command.</param>
        /// <param name="e">Event Arguments.</param>
        private static void OnExecutedDecreaseSmallCommand(object sender, ExecutedRoutedEventArgs e)
        {
            SpinTextBox spinTextBox = sender as SpinTextBox;
            if (spinTextBox != null)
            {
                spinTextBox.OnDecreaseSmall();
            }
        }

        /// <summary>
        /// Coerces the Value by rounding it to the decimal places and keeping it
        /// between the minimum and the maximum.
        /// </summary>
        /// <param name="d">The Value dependency object.</param>
        /// <param name="newValue">The new value to look at.</param>
        /// <returns>The coerced value.</returns>
        internal static object OnCoerceValue(DependencyObject d, object newValue)
        {
            SpinTextBox spin = (SpinTextBox)d;
            double value = (double)newValue;
            // Rounding happens before clamping, so a limit always wins over rounding. Because
            // Minimum and Maximum are themselves rounded, the clamped result stays on the decimal
            // grid.
            value = Math.Round(value, spin.DecimalPlaces);

            ////Ensure that the value is between Minimum and Maximum
            return Math.Max(Math.Min(value, spin.Maximum), spin.Minimum);
        }

        /// <summary>
        /// Coerces the maximum by rounding it to the decimal places and ensuring it is
        /// not less than minimum, which implies it can be equal to minimum.
        /// </summary>
        /// <param name="d">The Maximum dependency object.</param>
        /// <param name="newValue">The new value to look at.</param>
        /// <returns>The coerced value.</returns>
        static object OnCoerceMaximum(DependencyObject d, object newValue)
        {
            SpinTextBox spin = (SpinTextBox)d;
            double value = Math.Round((double)newValue, spin.DecimalPlaces);
            // Maximum is never allowed below Minimum, though it may equal it.
            return Math.Max(value, spin.Minimum);
        }

        /// <summary>
        /// Changes the value on the arrow up and down keys and on the page up and down keys.
        /// The handler also runs for key presses already handled by the inner text box.
        /// </summary>
        /// <param name="sender">The union in which the key was pressed.</param>
        /// <param name="e">Event arguments to hold the key pressed.</param>
        private static void OnKeyDown(object sender, KeyEventArgs e)
        {
            SpinTextBox spin = sender as SpinTextBox;
            if (spin == null)
            {
                return;
            }

            switch (e.Key)
            {
                case Key.Up:
                    spin.OnIncreaseSmall();
                    break;
                case Key.Down:
                    spin.OnDecreaseSmall();
                    break;
                case Key.PageDown:
                    spin.OnDecreaseLarge();
                    break;
                case Key.PageUp:
                    spin.OnIncreaseLarge();
                    break;
            }
        }

        /// <summary>
        /// Forwards the got focus event to the text box.
        /// </summary>
        /// <param name="sender">The union in which the got focus event was caught.</param>
        /// <param name="e">Event arguments to hold the key pressed.</param>
        private static void OnGotFocus(object sender, RoutedEventArgs e)
        {
            SpinTextBox spin = (SpinTextBox)sender;
            // Only focus events not yet handled are moved on, and marking the event handled stops
            // it from being processed again further up.
            if (spin.textBox != null && !e.Handled)
            {
                spin.textBox.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Creates the automation peer for our spin control.
        /// </summary>
        /// <returns>A range automation peer that is associated with the SpinTextBox.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // The range peer exposes Value, Minimum and Maximum to accessibility clients.
            return new RangeBaseAutomationPeer(this);
        }

        /// <summary>
        /// Sets up the default look and feel, the property metadata, the class
        /// handlers for the key down and got focus events, and the commands.
        /// </summary>
        static SpinTextBox()
        {
            DependencyProperty property = RangeBase.ValueProperty;
            Type ownerOfProperty = typeof(SpinTextBox);

            FrameworkPropertyMetadata targetMetadata = new FrameworkPropertyMetadata();
            targetMetadata.AffectsRender = true;
            // Every assignment to Value, including the spin steps and text input, passes through
            // OnCoerceValue.
            targetMetadata.CoerceValueCallback = OnCoerceValue;

            property.OverrideMetadata(ownerOfProperty, targetMetadata);
            // Once lets Ctrl+Tab and Tab enter and leave the control as a single stop instead of
            // visiting the inner text box and buttons in turn.
            KeyboardNavigation.ControlTabNavigationProperty.OverrideMetadata(typeof(SpinTextBox), new FrameworkPropertyMetadata(KeyboardNavigationMode.Once));
            KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(SpinTextBox), new FrameworkPropertyMetadata(KeyboardNavigationMode.Once));

            // The final true makes the handler run even for keys the inner text box has already
            // marked handled, so arrow and page keys still change the value while typing.
            EventManager.RegisterClassHandler(typeof(SpinTextBox), Keyboard.KeyDownEvent, new KeyEventHandler(OnKeyDown), true);
            EventManager.RegisterClassHandler(typeof(SpinTextBox), GotFocusEvent, new RoutedEventHandler(OnGotFocus));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(SpinTextBox), new FrameworkPropertyMetadata(typeof(SpinTextBox)));

            RangeBase.MinimumProperty.OverrideMetadata(
                typeof(SpinTextBox),
                new FrameworkPropertyMetadata(DefaultMinimum, null, OnCoerceMinimum));

            RangeBase.MaximumProperty.OverrideMetadata(
                typeof(SpinTextBox),
                new FrameworkPropertyMetadata(DefaultMaximum, null, OnCoerceMaximum));

            RangeBase.SmallChangeProperty.OverrideMetadata(
                typeof(SpinTextBox),
                new FrameworkPropertyMetadata(DefaultSmallChange));
            RangeBase.LargeChangeProperty.OverrideMetadata(typeof(SpinTextBox), new FrameworkPropertyMetadata(DefaultLargeChange));

            // This runs once per type in the static constructor, so the commands and their class
            // bindings exist before any instance is created.
            RegisterCommands();
        }

        /// <summary>
        /// Coerces the minimum by rounding it to the decimal places.
        /// </summary>
        /// <param name="d">The object to which the minimum has been assigned.</param>
        /// <param name="c">The new value to assign.</param>
        /// <returns>The coerced value.</returns>
        static object OnCoerceMinimum(DependencyObject d, object c)
        {
            SpinTextBox sp = (SpinTextBox)d;
            double newMin = (double)c;
            // Rounding keeps Minimum on the same decimal grid that Value is rounded to.
            return Math.Round(newMin, sp.DecimalPlaces);
        }

        /// <summary>
        /// Creates our commands and registers their bindings to the arrow keys
        /// and the mouse wheel.
        /// </summary>
        static void RegisterCommands()
        {
            increaseCommand = new RoutedCommand(IncreaseCommandName, typeof(SpinTextBox));
            CommandManager.RegisterClassCommandBinding(typeof(SpinTextBox), new CommandBinding(IncreaseCommand, OnExecutedIncreaseSmallCommand));
            // Up and Down are bound here as commands and also handled in OnKeyDown. The wheel
            // gestures come from MouseWheelGesture in the Input namespace.
            CommandManager.RegisterClassInputBinding(typeof(SpinTextBox), new InputBinding(IncreaseCommand, new KeyGesture(Key.Up)));
            CommandManager.RegisterClassInputBinding(typeof(SpinTextBox), new InputBinding(IncreaseCommand, new MouseWheelGesture(MouseWheelDirection.WheelUp)));

            decreaseCommand = new RoutedCommand(DecreaseCommandName, typeof(SpinTextBox));
            CommandManager.RegisterClassCommandBinding(typeof(SpinTextBox), new CommandBinding(DecreaseCommand, OnExecutedDecreaseSmallCommand));
            CommandManager.RegisterClassInputBinding(typeof(SpinTextBox), new InputBinding(DecreaseCommand, new KeyGesture(Key.Down)));
            CommandManager.RegisterClassInputBinding(typeof(SpinTextBox), new InputBinding(DecreaseCommand, new MouseWheelGesture(MouseWheelDirection.WheelDown)));
        }
        
        /// <summary>
        /// Initializes a new instance of the SpinTextBox class.
        /// </summary>
        public SpinTextBox()
        {
            // Starting from an empty string means the first non-empty text the binding writes
            // counts as a change.
            textValue = string.Empty;
        }

        /// <summary>
        /// Gets the template parts and wires up some further event handlers.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Each part is optional. A template without it simply leaves the related field null,
            // and every use of a field checks for null first.
            this.textBox = this.GetTemplateChild(TextBoxPartName) as TextBox;
            if (this.textBox != null)
            {
                // The Explicit trigger means typing never updates Value by itself. Only the
                // UpdateSource calls in OnTextChanged move text into Value.
                this.textBox.SetBinding(TextBox.TextProperty, new Binding("Value")
                {
                    Source = this,
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.Explicit,
                    BindsDirectlyToSource = true
                });

                this.textBox.SetBinding(TextBox.IsEnabledProperty, new Binding("IsEnabled")
                {
                    Source = this,
                    Mode = BindingMode.OneWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    BindsDirectlyToSource = true
                });

                // These handlers are attached each time the template is applied.
                this.textBox.TextChanged += new TextChangedEventHandler(this.OnTextChanged);
                this.textBox.LostFocus += new RoutedEventHandler(this.OnLostFocus);
            }

            this.buttonUp = this.GetTemplateChild(ButtonUpPartName) as RepeatButton;

            if (this.buttonUp != null)
            {
                // The buttons reuse the routed commands, so a click steps the value the same way
                // as the Up and Down keys, including the modifier factor.
                this.buttonUp.Command = IncreaseCommand;
                this.buttonUp.SetBinding(UIElement.IsEnabledProperty, new Binding("IsEnabled")
                {
                    Source = this,
                    Mode = BindingMode.OneWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });
            }

            this.buttonDown = this.GetTemplateChild(ButtonDownPartName) as RepeatButton;
            if (this.buttonDown != null)
            {
                this.buttonDown.Command = DecreaseCommand;
                this.buttonDown.SetBinding(UIElement.IsEnabledProperty, new Binding("IsEnabled")
                {
                    Source = this,
                    Mode = BindingMode.OneWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });
            }
        }

        /// <summary>
        /// Selects the contents of the text box.
        /// </summary>
        public void SelectAll()
        {
            if (this.textBox != null)
            {
                this.textBox.SelectAll();
            }
        }

        /// <summary>
        /// Handles the TextChanged event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Rewriting the text from the binding raises TextChanged again. The flag stops that
            // nested call from being handled, and the text comparison skips text that was already
            // handled.
            if (this.textBox.Text == this.textValue || this.textValueRestored)
            {
                return;
            }

            this.textValueRestored = true;
            BindingExpression expression = this.textBox.GetBindingExpression(TextBox.TextProperty);

            double textValueToDouble;
            // Text that cannot be parsed is still pushed to the source. The binding's conversion
            // then fails, and Value keeps its previous number.
            if (!double.TryParse(this.textBox.Text, out textValueToDouble))
            {
                expression.UpdateSource();
            }
            else if (textValueToDouble < Minimum)
            {
                // Out-of-range text is replaced by the limit, and UpdateTarget writes that limit
                // back into the box.
                Value = Minimum;
                expression.UpdateTarget();
            }
            else if (textValueToDouble > Maximum)
            {
                Value = Maximum;
                expression.UpdateTarget();
            }
            else
            {
                // The source is updated first so coercion can round the number, and UpdateTarget
                // then shows the coerced form. For example, "1.26" with DecimalPlaces 1 is
                // displayed as "1.3".
                expression.UpdateSource();
                expression.UpdateTarget();
            }

            // This records the text as it stands after any rewrite, so the TextChanged raised by
            // that rewrite is skipped next time.
            this.textValue = this.textBox.Text;
            this.textValueRestored = false;
        }

        /// <summary>
        /// Handles the LostFocus event of the textbox.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            BindingExpression expression = this.textBox.GetBindingExpression(TextBox.TextProperty);
            // On leaving the box, the text is rebuilt from Value, which replaces partial or
            // unparsable input with the current number.
            expression.UpdateTarget();
        }
    }
}
