using System.Collections.Generic;

namespace EC3.Data
{
	/// <summary>
	/// Tension capacity results for one bolt row. The T1, T2 and T3 triplets are kept side by side
	/// for the plate side and the tc side, and each value has to be assigned on its own.
	/// </summary>
	public class TensionCapacityRow
	{
		private ResultDouble _ft1EpRdT1;

		private ResultDouble _ft1EpRdT2;

		private ResultDouble _ft1EpRdT3;

		private ResultDouble _ft1TcRdT1;

		private ResultDouble _ft1TcRdT2;

		private ResultDouble _ft1TcRdT3;

		/// <summary>
		/// FtwbRd uses its own FtwbRdValue type, unlike the other ResultDouble results; it exists
		/// from the start, with an empty value (the tube end plate's calculation sets its parts on
		/// a new row).
		/// </summary>
		private FtwbRdValue _ftwbRd = new FtwbRdValue { Value = new ResultDouble() };

		/// <summary>
		/// The web's group list exists from the start (the tube end plate's calculation adds to it
		/// on a new row); the other two start null. The setters store the caller's list
		/// reference, so later changes to that list show through here.
		/// </summary>
		private List<GroupCapacityRow> _ftwbRdG = new List<GroupCapacityRow>();

		private List<GroupCapacityRow> _ft1RdG;

		private List<GroupCapacityRow> _ft2RdG;

		private ResultDouble _bpRd;

		private ResultDouble _fcfbRd;

		private ResultDouble _ft1Rd;

		private ResultDouble _mpl1epRd;

		private ResultDouble _mpl2epRd;

		private ResultDouble _mpl1fcRd;

		private ResultDouble _mpl2fcRd;

		public ResultDouble Ft1epRdT1
		{
			get
			{
				return this._ft1EpRdT1;
			}
			set
			{
				this._ft1EpRdT1 = value;
			}
		}

		public ResultDouble Ft1epRdT2
		{
			get
			{
				return this._ft1EpRdT2;
			}
			set
			{
				this._ft1EpRdT2 = value;
			}
		}

		public ResultDouble Ft1epRdT3
		{
			get
			{
				return this._ft1EpRdT3;
			}
			set
			{
				this._ft1EpRdT3 = value;
			}
		}

		public ResultDouble Ft1tcRdT1
		{
			get
			{
				return this._ft1TcRdT1;
			}
			set
			{
				this._ft1TcRdT1 = value;
			}
		}

		public ResultDouble Ft1tcRdT2
		{
			get
			{
				return this._ft1TcRdT2;
			}
			set
			{
				this._ft1TcRdT2 = value;
			}
		}

		public ResultDouble Ft1tcRdT3
		{
			get
			{
				return this._ft1TcRdT3;
			}
			set
			{
				this._ft1TcRdT3 = value;
			}
		}

		public FtwbRdValue FtwbRd
		{
			get
			{
				return this._ftwbRd;
			}
			set
			{
				this._ftwbRd = value;
			}
		}

		public List<GroupCapacityRow> FtwbRdG
		{
			get
			{
				return this._ftwbRdG;
			}
			set
			{
				this._ftwbRdG = value;
			}
		}

		public List<GroupCapacityRow> Ft1RdG
		{
			get
			{
				return this._ft1RdG;
			}
			set
			{
				this._ft1RdG = value;
			}
		}

		public List<GroupCapacityRow> Ft2RdG
		{
			get
			{
				return this._ft2RdG;
			}
			set
			{
				this._ft2RdG = value;
			}
		}

		public ResultDouble BpRd
		{
			get
			{
				return this._bpRd;
			}
			set
			{
				this._bpRd = value;
			}
		}

		public ResultDouble FcfbRd
		{
			get
			{
				return this._fcfbRd;
			}
			set
			{
				this._fcfbRd = value;
			}
		}

		public ResultDouble Ft1Rd
		{
			get
			{
				return this._ft1Rd;
			}
			set
			{
				this._ft1Rd = value;
			}
		}

		public ResultDouble Mpl1epRd
		{
			get
			{
				return this._mpl1epRd;
			}
			set
			{
				this._mpl1epRd = value;
			}
		}

		public ResultDouble Mpl2epRd
		{
			get
			{
				return this._mpl2epRd;
			}
			set
			{
				this._mpl2epRd = value;
			}
		}

		public ResultDouble Mpl1fcRd
		{
			get
			{
				return this._mpl1fcRd;
			}
			set
			{
				this._mpl1fcRd = value;
			}
		}

		public ResultDouble Mpl2fcRd
		{
			get
			{
				return this._mpl2fcRd;
			}
			set
			{
				this._mpl2fcRd = value;
			}
		}
	}
}
