/*
 * Holds one double result that can be empty or carry an error status, for data binding and XML
 * storage. A new instance starts empty; assigning Value stores the number, marks it present and
 * resets the status to Ok, while Clear empties it again. The Value getter throws on an empty
 * result, but the implicit double conversion, Equals and the ToString overloads read the stored
 * number directly, so an empty result acts as 0.0 there.
 */
using System;
using System.Xml.Serialization;

using BraveRex.Data;

namespace EC3.Data
{
	[System.Serializable]
	public partial class ResultDouble : BaseData
	{
		/// <summary>
		/// Text that a formatted number is compared against in the ToString overloads; it is set
		/// once in the static constructor.
		/// </summary>
		private static readonly string NotANumberText;

		/// <summary>
		/// Text returned in place of a number that is NaN or formats to NotANumberText.
		/// </summary>
		private static readonly string InvalidValueText;

		private double doubleValue;

		/// <summary>
		/// True after Clear until Value is next assigned; while true, the Value getter throws and
		/// IsValid is false.
		/// </summary>
		private bool isNull;

		private ErrorStatus errorStatus;

		public double Value
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (isNull)
				{
					throw new ENullValueException();
				}
				return doubleValue;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// The three fields change together, so assigning a number also resets any earlier
				// error status.
				doubleValue = value;
				isNull = false;
				errorStatus = ErrorStatus.Ok;
				OnPropertyChanged(DataStrings.Value);
			}
		}

		/// <summary>
		/// A result without a number is stored without one (XmlSerializer asks this before it
		/// reads Value), so it reads back cleared.
		/// </summary>
		public bool ShouldSerializeValue()
		{
			return !isNull;
		}

		[XmlIgnore]
		public bool IsValid
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// A stored number whose status is not Ok still counts as invalid.
				return !isNull && errorStatus == ErrorStatus.Ok;
			}
		}

		public ErrorStatus ErrorStatus
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return errorStatus;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Setting the status leaves both the number and isNull unchanged.
				errorStatus = value;
				OnPropertyChanged(DataStrings.ErrorStatus);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ResultDouble()
		{
			// Without this the result would start as present, holding 0.0.
			Clear();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ResultDouble(double d)
		{
			Clear();
			Value = d;
		}

		/// <summary>
		/// Leaves the result without a number.
		/// </summary>
		public void Clear()
		{
			// No change notification is raised here, unlike the Value setter.
			doubleValue = 0.0;
			isNull = true;
			errorStatus = ErrorStatus.Ok;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static implicit operator double(ResultDouble op)
		{
			try
			{
				// A null op throws NullReferenceException here, which the catch turns into 0.0; an
				// empty result also gives 0.0 because isNull is not checked.
				return op.doubleValue;
			}
			catch (System.Exception)
			{
				return 0.0;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static implicit operator ResultDouble(double d)
		{
			return new ResultDouble(d);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static implicit operator ResultDouble(string s)
		{
			return new ResultDouble(System.Convert.ToDouble(s));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DataCell FromString(string s)
		{
			// Builds a DataCell from the parsed text; the state of this instance is not used.
			return new DataCell(System.Convert.ToDouble(s));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string ToString(string format)
		{
			// Formatting happens before the NaN test, so NaN always gives InvalidValueText
			// whatever the format.
			string text = doubleValue.ToString(format);
			if (double.IsNaN(doubleValue))
			{
				return InvalidValueText;
			}
			if (text != NotANumberText)
			{
				return text;
			}
			return InvalidValueText;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string ToString(int decimals)
		{
			// The number is rounded before formatting: 3.14159 with decimals 2 becomes 3.14.
			string text = Math.Round(doubleValue, decimals).ToString();
			if (double.IsNaN(doubleValue))
			{
				return InvalidValueText;
			}
			if (text != NotANumberText)
			{
				return text;
			}
			return InvalidValueText;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			if (double.IsNaN(doubleValue))
			{
				return InvalidValueText;
			}
			// Fixed rounding to two places: 12.3456 gives 12.35.
			return Math.Round(doubleValue, 2).ToString();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Equals(object obj)
		{
			ResultDouble resultDouble = obj as ResultDouble;
			if (resultDouble == null)
			{
				return false;
			}
			// Only the stored numbers are compared; isNull and errorStatus play no part, matching
			// GetHashCode.
			return doubleValue == resultDouble.doubleValue;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int GetHashCode()
		{
			return doubleValue.GetHashCode();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ResultDouble()
		{
			NotANumberText = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14176);
			InvalidValueText = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14182);
		}
	}

	/// <summary>
	/// Thrown when a result without a number is read.
	/// </summary>
	public class ENullValueException : Exception
	{
	}
}
