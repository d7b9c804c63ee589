/*
 * Holds one labelled quantity for display as text: a short name, a full name, a value string and a
 * unit. The constructor turns the numeric value into text, converting it with a Units method and
 * formatting it when the unit equals one of four resource strings, and otherwise formatting the
 * raw value.
 */
using BraveRex.Converters;
using BraveRex;
using EC3.Properties;

namespace EC3.Dialogs
{
	public class SectionData
	{
		private string name;

		private string fullName;

		private string val;

		private string unit;

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public string FullName
		{
			get
			{
				return this.fullName;
			}
			set
			{
				this.fullName = value;
			}
		}

		public string Value
		{
			get
			{
				return this.val;
			}
			set
			{
				this.val = value;
			}
		}

		public string Unit
		{
			get
			{
				return this.unit;
			}
			set
			{
				this.unit = value;
			}
		}

		/// <summary>
		/// The unit is compared by calling unit.Equals, so a null unit throws. The checks run in
		/// order and the first match returns.
		/// </summary>
		public SectionData(string name, string fullName, double value, string unit)
		{
			this.name = name;
			this.fullName = fullName;
			this.unit = unit;
			if (unit.Equals(Resources.All_mm))
			{
				// The value is converted by Units, then formatted with a pattern from
				// Conversions.FromBase64.
				this.val = Units.ValueToMilli(value).ToString(Conversions.FromBase64("JgUcDgwZFgoEBRwOEQA/ATQD"));
				this.unit = Resources.All_mm;
				return;
			}
			if (unit.Equals(Resources.All_cm2))
			{
				this.val = Units.ValueToSquareCenti(value).ToString(Conversions.FromBase64("JgUcDgwZFgoEBRwOEQA7BjwR"));
				this.unit = Resources.All_cm2;
				return;
			}
			if (unit.Equals(Resources.All_cm3))
			{
				this.val = Units.ValueToCubicCenti(value).ToString(Conversions.FromBase64("JgUcDgwZFgoEBRwOEQA7BjgX"));
				this.unit = Resources.All_cm3;
				return;
			}
			if (unit.Equals(Resources.All_cm4))
			{
				this.val = Units.ValueToTetraCenti(value).ToString(Conversions.FromBase64("JgUcDgwZFgoEBRwOEQA7BjQd"));
				this.unit = Resources.All_cm4;
				return;
			}
			// Unmatched units keep the unconverted value, formatted for the current UI culture.
			this.val = value.ToString(Culture.CurrentUICulture);
		}
	}
}
