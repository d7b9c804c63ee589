namespace BraveRex.Controls
{
	using Input;
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Automation.Peers;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Data;
	using System.Windows.Input;

	/// <summary>
	/// Specifies a control for editing numeric data, where values are incremented or decremented by defined amounts
	/// between a minimum and maximum range.
	/// </summary>
	[TemplatePart(Name = TextOutputPartName, Type = typeof(TextBox))]
	[TemplatePart(Name = ButtonUpPartName, Type = typeof(RepeatButton))]
	[TemplatePart(Name = ButtonDownPartName, Type = typeof(RepeatButton))]
	[DefaultProperty("Value")]
	[DefaultEvent("ValueChanged")]
	public class SpinTextBox : RangeBase
	{
		private const string ButtonUpPartName = "PART_ButtonUp";
		private const string ButtonDownPartName = "PART_ButtonDown";
		private const string TextOutputPartName = "PART_TextBox";

		private const string IncreaseCommandName = "IncreaseCommand";
		private const string DecreaseCommandName = "DecreaseCommand";

		/// <summary>
		/// Zero lies within the default range of 0 to double.MaxValue.
		/// </summary>
		private const double DefaultValue = 0.0;
		private const double DefaultMinimum = 0.0;
		/// <summary>
		/// The default upper limit is the largest double, so in practice only Minimum restricts the
		/// value unless Maximum is set.
		/// </summary>
		private const double DefaultMaximum = Double.MaxValue;
		private const double DefaultSmallChange = 1;
		private const double DefaultLargeChange = 100;
		private const int DefaultDecimalPlaces = 0;

		/// <summary>
		/// Identifies the <see cref="IsReadOnly"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsReadOnlyProperty;

		/// <summary>
		/// Identifies the <see cref="DecimalPlaces"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DecimalPlacesProperty;

		#region private static RoutedCommand IncreaseCommand

		private static RoutedCommand _IncreaseCommand;

		/// <summary>
		/// Gets the value for the command to increase the output value of this <see cref="SpinTextBox"/> by its 
		/// appropriate amount.
		/// </summary>
		public static RoutedCommand IncreaseCommand
		{
			get { return _IncreaseCommand; }
		}

		#endregion

		#region private static RoutedCommand DecreaseCommand

		private static RoutedCommand _DecreaseCommand;

		/// <summary>
		/// Gets the value for the command to decrease the output value of this <see cref="SpinTextBox"/> by its 
		/// appropriate amount.
		/// </summary>
		public static RoutedCommand DecreaseCommand
		{
			get { return _DecreaseCommand; }
		}

		#endregion

		#region private TextBox _OutputText

		private TextBox _OutputText;

		#endregion

		#region private RepeatButton _ButtonDown

		private RepeatButton _ButtonDown;

		#endregion

		#region private RepeatButton _ButtonUp

		private RepeatButton _ButtonUp;

		#endregion

		#region private string _OutputTextBackup

		private string _OutputTextBackup;

		#endregion

		#region private bool _PerformBackup

		private bool _PerformBackup;

		#endregion

		#region public bool IsReadOnly

		/// <summary>
		/// Gets or sets a value indicating whether the text is read-only.
		/// </summary>
		/// <value>
		/// true if the text cannot be edited; otherwise, false. The default is false.
		/// </value>
		public bool IsReadOnly
		{
			get { return (bool)GetValue(IsReadOnlyProperty); }
			set { SetValue(IsReadOnlyProperty, value); }
		}

		#endregion

		/// <summary>
		/// Controls how the value property is coerced when the DecimalPlaces property is changed.
		/// </summary>
		/// <param name="d">The SpinTextBox object whose DecimalPlaces property value will be coerced.</param>
		/// <param name="baseValue">The proposed value.</param>
		/// <returns>
		/// The value to which the DecimalPlaces property should be coerced.
		/// </returns>
		private static object CoerceDecimalPlaces(DependencyObject d, object baseValue)
		{
			SpinTextBox spinTextBox = d as SpinTextBox;

			if (spinTextBox != null && baseValue != null)
			{
				return spinTextBox.OnCoerceDecimalPlaces((int)baseValue);
			}

			return baseValue;
		}

		/// <summary>
		/// Provides handling for the PropertyChangedCallback event that occurs after the value has been coerced
		/// following a change in the DecimalPlaces property value. 
		/// </summary>
		/// <param name="d">The SpinTextBox object whose DecimalPlaces property changed.</param>
		/// <param name="e">Contains information about the change that occurred.</param>
		private static void OnDecimalPlacesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Nothing to do here. All work is done in the coerce value call back, OnCoerceDecimalPlaces()
		}

		#region protected virtual object OnCoerceDecimalPlaces(int value)

		/// <summary>
		/// Provides handling to the CoerceValueCallback that is invoked when the DecimalPlaces property changes.
		/// </summary>
		/// <param name="value">
		/// The new, unconfirmed, value to be applied to the DecimalPlaces property value.
		/// </param>
		/// <returns>
		/// The value is coerced if the proposed value is less than zero or greater than 15. Otherwise, the original value is returned.
		/// </returns>
		protected virtual object OnCoerceDecimalPlaces(int value)
		{
			if (value >= 0 && value <= 15)
			{
				return value;
			}

			// Returning UnsetValue rejects a proposal outside 0 to 15, so DecimalPlaces keeps its
			// previous value. It therefore always lies in the range that Math.Round accepts.
			return DependencyProperty.UnsetValue;
		}

		#endregion

		/// <summary>
		/// Gets or sets a value indicating how many decimal places are permitted as input. The default is zero.
		/// </summary>
		/// <value>Any value from zero (representing integer input) to 15.</value>
		[Bindable(true)]
		[Category("Behavior")]
		public int DecimalPlaces
		{
			get { return (int)GetValue(DecimalPlacesProperty); }
			set { SetValue(DecimalPlacesProperty, value); }
		}

		#region protected virtual void OnIncreaseSmall()

		/// <summary>
		/// Provides handling for the <see cref="IncreaseCommand"/> command.
		/// </summary>
		protected virtual void OnIncreaseSmall()
		{
			double increment = GetIncrement(SmallChange);
			// Snaps the value to the next multiple of the step instead of adding the step, so 2.3
			// with a step of 1 becomes 3 and 3 becomes 4. The result is capped at Maximum.
			Value = Math.Min(((Math.Floor(Value / increment)) + 1) * increment, Maximum);
		}

		#endregion

		#region protected virtual void OnDecreaseSmall()

		/// <summary>
		/// Provides handling for the <see cref="DecreaseCommand"/> command.
		/// </summary>
		protected virtual void OnDecreaseSmall()
		{
			double increment = GetIncrement(SmallChange);
			// Snaps the value to the previous multiple of the step, so 2.3 with a step of 1
			// becomes 2 and 3 becomes 2. The result never goes below Minimum.
			Value = Math.Max(((Math.Ceiling(Value / increment)) - 1) * increment, Minimum);
		}

		#endregion

		#region protected virtual void OnIncreaseLarge()

		/// <summary>
		/// Increases the value by the large change amount.
		/// </summary>
		protected virtual void OnIncreaseLarge()
		{
			double increment = GetIncrement(LargeChange);
			// Uses the same snapping as the small step. For example, 150 with a LargeChange of 100
			// becomes 200.
			Value = Math.Min(((Math.Floor(Value / increment)) + 1) * increment, Maximum);
		}

		#endregion

		#region protected virtual void OnDecreaseLarge()

		/// <summary>
		/// Decreases the value by the large change amount.
		/// </summary>
		protected virtual void OnDecreaseLarge()
		{
			double increment = GetIncrement(LargeChange);
			// Uses the same snapping as the small step. For example, 150 with a LargeChange of 100
			// becomes 100.
			Value = Math.Max(((Math.Ceiling(Value / increment)) - 1) * increment, Minimum);
		}

		#endregion

		#region private double GetIncrement(double value)

		/// <summary>
		/// Gets the step to apply, scaled by the pressed modifier keys and never smaller than the
		/// smallest step the number of decimal places allows.
		/// </summary>
		/// <param name="value">The unscaled step.</param>
		/// <returns>The step to apply.</returns>
		private double GetIncrement(double value)
		{
			double multiplier = GetModifierKeyMultiplier();
			double increment = value * multiplier;

			// The step is never finer than the last shown decimal place. With DecimalPlaces 0, a
			// Shift step of 0.5 is raised to 1. With DecimalPlaces 2, the smallest step is 0.01.
			increment = Math.Max(increment, Math.Pow(10, -DecimalPlaces));

			return increment;
		}

		#endregion

		#region private static double GetModifierKeyMultiplier()

		private static double GetModifierKeyMultiplier()
		{
			double value = 1.0d;
			ModifierKeys modifiers = Keyboard.Modifiers;

			// Only an exact modifier combination matches a case. Control+Shift or any other mix
			// falls through to the default multiplier of 1.
			switch (modifiers)
			{
				case ModifierKeys.Control:
					value = 10.0d;
					break;

				case ModifierKeys.Shift:
					value = 0.5d;
					break;

				// Control+Alt deliberately keeps the unscaled step rather than the Control
				// multiplier of 10.
				case ModifierKeys.Control | ModifierKeys.Alt:
				default:
					value = 1.0d;
					break;
			}
			return value;
		}

		#endregion

		#region private static void OnIncreaseCommand(object sender, ExecutedRoutedEventArgs e)

		/// <summary>
		/// Invokes the
		/// <see cref="BraveRex.Controls.SpinTextBox.OnIncreaseSmall">OnIncreaseSmall</see> method when the
		/// <see cref="BraveRex.Controls.SpinTextBox.IncreaseCommand">IncreaseCommand</see> is executed.
		/// </summary>
		/// <param name="sender">An object that raised the command.</param>
		/// <param name="e">Contains information about the command.</param>
		private static void OnIncreaseCommand(object sender, ExecutedRoutedEventArgs e)
		{
			SpinTextBox spinTextBox = sender as SpinTextBox;

			if (spinTextBox != null)
			{
				spinTextBox.OnIncreaseSmall();
			}
		}

		#endregion

		#region private static void OnDecreaseCommand(object sender, ExecutedRoutedEventArgs e)

		/// <summary>
		/// Invokes the
		/// <see cref="BraveRex.Controls.SpinTextBox.OnDecreaseSmall">OnDecreaseSmall</see> method when the
		/// <see cref="BraveRex.Controls.SpinTextBox.DecreaseCommand">DecreaseCommand</see> is executed.
		/// </summary>
		/// <param name="sender">An object that raised the command.</param>
		/// <param name="e">Contains information about the command.</param>
		private static void OnDecreaseCommand(object sender, ExecutedRoutedEventArgs e)
		{
			SpinTextBox spinTextBox = sender as SpinTextBox;

			if (spinTextBox != null)
			{
				spinTextBox.OnDecreaseSmall();
			}
		}

		#endregion

		#region private static void RegisterCommands()

		/// <summary>
		/// Registers the IncreaseCommand and DecreaseCommands.
		/// </summary>
		private static void RegisterCommands()
		{
			_IncreaseCommand = new RoutedCommand(IncreaseCommandName, typeof(SpinTextBox));
			// The wheel and the Up key are bound to the same command as the up button, so all
			// three use the small step.
			CommandManager
				.RegisterClassInputBinding(typeof(SpinTextBox), 
					new InputBinding(_IncreaseCommand, new MouseWheelGesture(MouseWheelDirection.WheelUp)));
			CommandManager
				.RegisterClassInputBinding(typeof(SpinTextBox), 
					new InputBinding(_IncreaseCommand, new KeyGesture(Key.Up)));
			CommandManager
				.RegisterClassCommandBinding(typeof(SpinTextBox), 
					new CommandBinding(_IncreaseCommand, OnIncreaseCommand));

			_DecreaseCommand = new RoutedCommand(DecreaseCommandName, typeof(SpinTextBox));
			CommandManager
				.RegisterClassCommandBinding(typeof(SpinTextBox), 
					new CommandBinding(_DecreaseCommand, OnDecreaseCommand));
			CommandManager
				.RegisterClassInputBinding(typeof(SpinTextBox), 
					new InputBinding(_DecreaseCommand, new KeyGesture(Key.Down)));
			CommandManager
				.RegisterClassInputBinding(typeof(SpinTextBox), 
					new InputBinding(_DecreaseCommand, new MouseWheelGesture(MouseWheelDirection.WheelDown)));
		}

		#endregion

		#region protected override AutomationPeer OnCreateAutomationPeer()

		/// <summary>
		/// Returns a <see cref="System.Windows.Automation.Peers.RangeBaseAutomationPeer"/> for use by the 
		/// UI automation infrastructure.
		/// </summary>
		/// <returns>
		/// A System.Windows.Automation.Peers.RangeBaseAutomationPeer object for this System.Windows.Controls.Primitives.RangeBase.
		/// </returns>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new RangeBaseAutomationPeer(this);
		}

		#endregion

		/// <summary>
		/// Initializes the <see cref="SpinTextBox"/> class. Registers the dependency properties and adds
		/// static handlers.
		/// </summary>
		static SpinTextBox()
		{
			// Shares TextBox's IsReadOnly property, along with its metadata and default of false,
			// instead of registering a new one.
			IsReadOnlyProperty = TextBox.IsReadOnlyProperty.AddOwner(typeof(SpinTextBox));

			DefaultStyleKeyProperty.OverrideMetadata(typeof(SpinTextBox),
				new FrameworkPropertyMetadata(typeof(SpinTextBox)));

			KeyboardNavigation.ControlTabNavigationProperty.OverrideMetadata(typeof(SpinTextBox),
				new FrameworkPropertyMetadata(KeyboardNavigationMode.Once));

			// Every assignment to Value, including those from the step methods and the text
			// binding, passes through CoerceRangeValue.
			ValueProperty.OverrideMetadata(typeof(SpinTextBox),
				new FrameworkPropertyMetadata
					{
						AffectsRender = true,
						CoerceValueCallback = CoerceRangeValue
					});

			KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(SpinTextBox),
				new FrameworkPropertyMetadata(KeyboardNavigationMode.Once));

			LargeChangeProperty.OverrideMetadata(typeof(SpinTextBox),
				new FrameworkPropertyMetadata(DefaultLargeChange));

			// CoerceRangeValue reads DecimalPlaces only when a value is coerced, so registering it
			// after the Value metadata is sufficient.
			DecimalPlacesProperty = DependencyProperty
				.Register(
					nameof(DecimalPlaces),
					typeof(int),
					typeof(SpinTextBox),
					new UIPropertyMetadata(DefaultDecimalPlaces,
						OnDecimalPlacesChanged,
						CoerceDecimalPlaces)
				);

			// Passing true registers the handler for events already marked handled. The arrow and
			// page keys therefore still step the value when the inner TextBox has consumed them.
			EventManager.RegisterClassHandler(typeof(SpinTextBox),
				Keyboard.KeyDownEvent,
				new KeyEventHandler(HandleKeyDown),
				true);

			EventManager.RegisterClassHandler(typeof(SpinTextBox),
				SpinTextBox.GotFocusEvent,
				new RoutedEventHandler(HandleGotFocus));

			SmallChangeProperty.OverrideMetadata(typeof(SpinTextBox),
				new FrameworkPropertyMetadata(DefaultSmallChange));

			MinimumProperty
				.OverrideMetadata(typeof(SpinTextBox),
					new FrameworkPropertyMetadata(DefaultMinimum)
						{ CoerceValueCallback = CoerceMinimum });
			MaximumProperty
				.OverrideMetadata(typeof(SpinTextBox),
				new FrameworkPropertyMetadata(DefaultMaximum)
					{ CoerceValueCallback = CoerceMaximum});

			// The commands are created here, once per type. IncreaseCommand and DecreaseCommand
			// return null until the static constructor has run.
			RegisterCommands();
		}

		/// <summary>
		/// Coerces the <see cref="RangeBase.Value"/> property to conform to the rules defined for the
		/// <see cref="RangeBase.Value"/> property and the appropriate number of decimal places
		/// defined by the <see cref="SpinTextBox.DecimalPlaces"/> property.
		/// </summary>
		/// <param name="d">The System.Windows.DependencyObject on which to coerce the value.</param>
		/// <param name="baseValue">The proposed value.</param>
		/// <returns>The rounded value, limited to the minimum and maximum.</returns>
		internal static object CoerceRangeValue(DependencyObject d, object baseValue)
		{
			SpinTextBox spinTextBox = (SpinTextBox)d;
			// The value is rounded first and then clamped, so the limits are compared against the
			// value as it will be shown. Min runs before Max, so Minimum wins whenever both apply.

			return Math.Max(Math.Min(Math.Round((double)baseValue, spinTextBox.DecimalPlaces), spinTextBox.Maximum), spinTextBox.Minimum);
		}

		#region private static object CoerceMaximum(DependencyObject d, object baseValue)

		private static object CoerceMaximum(DependencyObject d, object baseValue)
		{
			SpinTextBox spinTextBox = (SpinTextBox)d;
			double value = Math.Round((double)baseValue, spinTextBox.DecimalPlaces);

			// Maximum is held at or above Minimum. This keeps the clamp in CoerceRangeValue from
			// being contradictory.
			return Math.Max(value, spinTextBox.Minimum);
		}

		#endregion

		#region private static object CoerceMinimum(DependencyObject d, object baseValue)

		private static object CoerceMinimum(DependencyObject d, object baseValue)
		{
			SpinTextBox spinTextBox = (SpinTextBox)d;
			// Minimum is only rounded and not checked against Maximum. Its range is kept through
			// CoerceMaximum instead.
			return Math.Round((double)baseValue, spinTextBox.DecimalPlaces);
		}

		#endregion

		#region private static void HandleKeyDown(object sender, KeyEventArgs e)

		private static void HandleKeyDown(object sender, KeyEventArgs e)
		{
			SpinTextBox spinTextBox = sender as SpinTextBox;
			if (spinTextBox == null)
			{
				return;
			}


			switch (e.Key)
			{
				case Key.Up:
					spinTextBox.OnIncreaseSmall();
					break;

				case Key.Down:
					spinTextBox.OnDecreaseSmall();
					break;

				case Key.PageUp:
					spinTextBox.OnIncreaseLarge();
					break;

				case Key.PageDown:
					spinTextBox.OnDecreaseLarge();
					break;

				// Other keys return without setting Handled, so typing reaches the TextBox
				// unchanged.
				default:
					return;
			}
		}

		#endregion

		#region private static void HandleGotFocus(object sender, RoutedEventArgs e)

		/// <summary>
		/// Handles the GotFocus event by passing the focus on to the text box.
		/// </summary>
		/// <param name="sender">The SpinTextBox control that received focus.</param>
		/// <param name="e">Contains information about the GotFocus event.</param>
		private static void HandleGotFocus(object sender, RoutedEventArgs e)
		{
			SpinTextBox spinTextBox = (SpinTextBox)sender;

			// Focus is only forwarded once the template has supplied the text part. Marking the
			// event handled stops further handlers from acting on the same focus change.
			if (!e.Handled && spinTextBox._OutputText != null)
			{
				spinTextBox._OutputText.Focus();
				e.Handled = true;
			}
		}

		#endregion

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes
		/// (such as a rebuilding layout pass) call ApplyTemplate. In simplest terms, this method is
		/// called just before a System.Windows.UIElement is rendered.
		/// </summary>
		public override void OnApplyTemplate()
		{
			Binding binding;

			base.OnApplyTemplate();

			_OutputText = GetTemplateChild(TextOutputPartName) as TextBox;

			if (_OutputText != null)
			{
				TextBox textBox = _OutputText;
				DependencyProperty dependencyProperty = TextBox.TextProperty;
				// The binding source is this control itself, so the template's own DataContext
				// does not affect which Value is shown.
				binding = new Binding("Value") { Source = this };
				binding.Mode = BindingMode.TwoWay;
				// With an Explicit trigger, typing never writes Value by itself. Only
				// OnOutputTextChanged decides when the source is updated.
				binding.UpdateSourceTrigger = UpdateSourceTrigger.Explicit;
				binding.BindsDirectlyToSource = true;
				textBox.SetBinding(dependencyProperty, binding);

				DependencyProperty isEnabledProperty = UIElement.IsEnabledProperty;
				binding = new Binding("IsEnabled") { Source = this };
				binding.Mode = BindingMode.OneWay;
				binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
				binding.BindsDirectlyToSource = true;
				textBox.SetBinding(isEnabledProperty, binding);

				_OutputText.TextChanged += OnOutputTextChanged;
				_OutputText.LostFocus += OnOutputTextLostFocus;
			}

			_ButtonUp = GetTemplateChild(ButtonUpPartName) as RepeatButton;

			if (_ButtonUp != null)
			{
				// The buttons issue the routed commands, which reach this control through the
				// class command bindings registered in RegisterCommands.
				_ButtonUp.Command = IncreaseCommand;
				RepeatButton repeatButton = _ButtonUp;
				DependencyProperty dependencyProperty = UIElement.IsEnabledProperty;
				binding = new Binding("NullableCanIncrease") { Source = this };
				binding.Mode = BindingMode.OneWay;
				binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
				repeatButton.SetBinding(dependencyProperty, binding);
			}

			_ButtonDown = GetTemplateChild(ButtonDownPartName) as RepeatButton;

			if (_ButtonDown != null)
			{
				_ButtonDown.Command = DecreaseCommand;
				RepeatButton repeatButton = _ButtonDown;
				DependencyProperty dependencyProperty = UIElement.IsEnabledProperty;
				binding = new Binding("NullableCanDecrease") { Source = this };
				binding.Mode = BindingMode.OneWay;
				binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
				repeatButton.SetBinding(dependencyProperty, binding);
			}
		}

		/// <summary>
		/// Selects all of the text in this control.
		/// </summary>
		public void SelectAll()
		{
			// Before a template has been applied there is no text part, and the call does nothing.
			if (_OutputText == null) { return; }
			_OutputText.SelectAll();
		}

		#region private void OnOutputTextChanged(object sender, TextChangedEventArgs e)

		/// <summary>
		/// Handles the TextChanged event by validating the input text to ensure it is a decimal
		/// number and that the number falls within the minimum and maximum range. Then the formatted
		/// number is written to the output to ensure the proper number of fractional digits is
		/// displayed.
		/// </summary>
		/// <param name="sender">The text box that raised the event.</param>
		/// <param name="e">Contains information about the TextChanged event.</param>
		private void OnOutputTextChanged(object sender, TextChangedEventArgs e)
		{
			// Text that matches the last processed text needs no work. This also stops the extra
			// TextChanged raised after UpdateTarget writes the same text back.
			if (_OutputText.Text == _OutputTextBackup)
			{
				return;
			}

			// UpdateSource and UpdateTarget below can raise TextChanged again from inside this
			// handler. The flag makes those nested calls return at once.
			if (_PerformBackup)
			{
				return;
			}

			_PerformBackup = true;

			BindingExpression expression = _OutputText.GetBindingExpression(TextBox.TextProperty);
			double value;

			if (double.TryParse(_OutputText.Text, out value))
			{
				if (value < Minimum)
				{
					// A typed value below the range is replaced by the limit rather than rejected.
					// UpdateTarget then shows the limit in the box.
					Value = Minimum;
				}
				else if (value > Maximum)
				{
					Value = Maximum;
				}
				else
				{
					// The text is pushed to Value only here, because the binding uses an Explicit
					// trigger. Value's coercion then rounds it to DecimalPlaces.
					expression.UpdateSource();
				}

				// Writes the coerced Value back into the text, so the box shows the rounded or
				// clamped number rather than what was typed.
				expression.UpdateTarget();
			}
			else
			{
				// Text that does not parse is still passed to the binding. What happens next is
				// left to the binding's own conversion.
				expression.UpdateSource();
			}

			// Records the text that was just handled, so the next TextChanged with identical text
			// is skipped.
			_OutputTextBackup = _OutputText.Text;
			_PerformBackup = false;
		}

		#endregion

		private void OnOutputTextLostFocus(object sender, RoutedEventArgs e)
		{
			BindingExpression expression = _OutputText.GetBindingExpression(TextBox.TextProperty);
			// On leaving the box, the text is refreshed from Value. This ensures it shows the
			// coerced value rather than an intermediate entry.
			expression.UpdateTarget();
		}

		#region public SpinTextBox()

		/// <summary>
		/// Initializes a new instance of the <see cref="SpinTextBox"/> class.
		/// </summary>
		public SpinTextBox()
		{
			// Starts as an empty string so the first real text differs from it and is processed.
			_OutputTextBackup = string.Empty;
		}

		#endregion
	}
}
