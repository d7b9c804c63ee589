/*
 * Converts ModifierKeys values to and from XAML text through their registered type converter, and
 * matches mouse wheel input against a modifier combination and a scroll direction. The serializer
 * accepts any string for reading but writes only defined modifier combinations, in invariant form.
 * The gesture first requires the current keyboard modifiers to equal its Modifiers exactly, then
 * checks the sign of the wheel delta.
 */
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Markup;

namespace BraveRex.OldControls.Input
{
	public class WheelZoomModifierKeysValueSerializer : ValueSerializer
	{
		public override bool CanConvertFromString(string value, IValueSerializerContext context)
		{
			return true;
		}

		public override bool CanConvertToString(object value, IValueSerializerContext context)
		{
			if (value is ModifierKeys)
			{
				// Undefined flag combinations report false, so no text is written for them.
				return ModifierKeysConverter.IsDefinedModifierKeys((ModifierKeys)value);
			}
			return false;
		}

		public override object ConvertFromString(string value, IValueSerializerContext context)
		{
			TypeConverter typeConverter = TypeDescriptor.GetConverter(typeof(ModifierKeys));
			if (typeConverter == null)
			{
				return base.ConvertFromString(value, context);
			}
			return typeConverter.ConvertFromString(value);
		}

		public override string ConvertToString(object value, IValueSerializerContext context)
		{
			TypeConverter typeConverter = TypeDescriptor.GetConverter(typeof(ModifierKeys));
			if (typeConverter == null)
			{
				return base.ConvertToString(value, context);
			}
			return typeConverter.ConvertToInvariantString(value);
		}
	}
	public class MouseWheelGesture : MouseGesture
	{
		private MouseWheelDirection _MouseWheelDirection;

		public MouseWheelGesture()
		{
		}

		public MouseWheelGesture(MouseWheelDirection direction)
		{
			_MouseWheelDirection = direction;
		}

		public MouseWheelDirection MouseWheelDirection
		{
			get
			{
				return _MouseWheelDirection;
			}
			set
			{
				_MouseWheelDirection = value;
			}
		}

		public override bool Matches(object targetElement, InputEventArgs inputEventArgs)
		{
			MouseWheelEventArgs e = inputEventArgs as MouseWheelEventArgs;
			if (e == null)
			{
				return false;
			}
			// Equality is exact: holding Ctrl+Shift fails a gesture whose Modifiers is Ctrl alone.
			if (Keyboard.Modifiers != Modifiers)
			{
				return false;
			}
			// None matches a wheel event in either direction, including one with zero delta.
			if (MouseWheelDirection == MouseWheelDirection.None)
			{
				return true;
			}
			if (MouseWheelDirection == MouseWheelDirection.WheelDown && e.Delta < 0)
			{
				return true;
			}
			// A zero delta matches neither WheelUp nor WheelDown and falls through to false.
			if (MouseWheelDirection == MouseWheelDirection.WheelUp)
			{
				return e.Delta > 0;
			}
			return false;
		}
	}
}
