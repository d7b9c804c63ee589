using System;

namespace BraveRex.Data
{
	/// <summary>
	/// Represents a table cell that stores data
	/// </summary>
	[Serializable]
	public partial class DataCell : BaseData, IComparable
	{
		/// <summary>
		/// Versions database of this class.
		/// </summary>
		public ClassVersion<BaseData> _DataCellVersion;

		/// <summary>
		/// Only the value takes part in equality, hashing and ordering; the mark is ignored, so two
		/// cells that differ only in their auto flag compare equal.
		/// </summary>
		private double mValue;
		private string mMark;
		private static readonly string mAuto;

		/// <summary>
		/// Must be incremented when anything changes in the class
		/// </summary>
		public static uint CurrentVersion => 2;

		public DataCell()
			: this(0d)
		{
		}

		public DataCell(double value)
		{
			mValue = value;
			_DataCellVersion = new ClassVersion<BaseData>(CurrentVersion, false);
		}

		/// <summary>
		/// Numeric data stored in the table cell
		/// </summary>
		public double Value
		{
			get => mValue;
			set
			{
				mValue = value;
                OnPropertyChanged(AccessFiltering.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(6128));
			}
		}

		/// <summary>
		/// Checks whether the cell has a mark
		/// </summary>
		public bool HasMark => !string.IsNullOrEmpty(mMark);

		/// <summary>
		/// Additional qualifier for the cell, used in read reading data from file
		/// </summary>
		public bool IsAuto
		{
			// A cell counts as auto only when its mark equals the shared auto marker; any other
			// non-empty mark still makes HasMark true while IsAuto is false.
			get => mMark == mAuto;
			// Clearing the flag sets the mark to null, which also drops any other mark the cell
			// had.
			set => mMark = value ? mAuto : null;
		}
        /// <summary>
        /// Double conversion operator
        /// </summary>
        public static implicit operator double(DataCell op) => op.mValue;

		/// <summary>
		/// Implicit conversion from double
		/// </summary>
		/// <param name="d">Value - real number</param>
		public static implicit operator DataCell(double d) => new DataCell(d);

		/// <summary>
		/// Implicit conversion from string
		/// </summary>
		/// <param name="s">Value in string form</param>
		public static implicit operator DataCell(string s) =>
			new DataCell(Convert.ToDouble(s));

		/// <summary>
		/// Converts string to new DataCell with proper value
		/// </summary>
		/// <param name="s">String with numeric value</param>
		public DataCell FromString(string s)
		{
			return new DataCell(Convert.ToDouble(s));
		}

		/// <summary>
		/// Conversion to human-readable view
		/// </summary>
		public override string ToString() => mValue.ToString();

		/// <summary>
		/// Overrides standard Object method.
		/// Compares DataCells
		/// </summary>
		public override bool Equals(object obj)
		{
			var d = obj as DataCell;
			// A null argument or an argument of another type is never equal, and this agrees with
			// CompareTo returning nonzero for such objects.
			return d != null && mValue == d.mValue;
		}

		/// <summary>
		/// Overrides standard method.
		/// Computes hash code for DataCell
		/// </summary>
		public override int GetHashCode() => mValue.GetHashCode();

        /// <summary>
        /// Configures IComparable to use it in SortedList of DataCells
        /// In some cases sorting of SortedList is normal, but values could not be accessed by indexes
        /// </summary>
        /// <param name="other">Other object (fast enough check is made if it's DataCell)</param>
        /// <returns>-1 if other is larger, 0 - if equal and 1 if larger</returns>
        public int CompareTo(object other)
        {
            // Objects that are not DataCells, including null, always sort after this cell, so a
            // mixed list still gets a consistent order.
            var oDC = other as DataCell;
            int result = 1;
            if (oDC != null)
                result = mValue == oDC.mValue ? 0 : mValue.CompareTo(oDC.mValue);
            return result;
        }

		static DataCell()
		{
			mAuto = AccessFiltering.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(6142);
		}
    }
}
