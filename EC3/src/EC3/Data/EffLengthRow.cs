/*
 * Holds one row of thirteen ResultDouble results behind plain get/set properties, with no
 * validation and no value derived from another. Callers fill each property and read it back, so
 * keeping the values consistent with one another is the caller's job.
 */
namespace EC3.Data
{
	public class EffLengthRow
	{
		/// <summary>
		/// No field has an initializer, and the empty constructor sets nothing, so each property
		/// returns its type's default until it is set.
		/// </summary>
		private ResultDouble _m;

		private ResultDouble _mx;

		private ResultDouble _e;

		private ResultDouble _ex;

		private ResultDouble _p;

		private ResultDouble _lEffCp;

		private ResultDouble _lEffNc;

		private ResultDouble _lEff1;

		private ResultDouble _lEff2;

		/// <summary>
		/// The four G-suffixed fields match LEffCp, LEffNc, LEff1 and LEff2 by name, but they are
		/// stored and set separately, so setting one never changes its partner.
		/// </summary>
		private ResultDouble _lEffCpG;

		private ResultDouble _lEffNcG;

		private ResultDouble _lEff1G;

		private ResultDouble _lEff2G;

		public ResultDouble M
		{
			get
			{
				return this._m;
			}
			set
			{
				this._m = value;
			}
		}

		public ResultDouble Mx
		{
			get
			{
				return this._mx;
			}
			set
			{
				this._mx = value;
			}
		}

		public ResultDouble E
		{
			get
			{
				return this._e;
			}
			set
			{
				this._e = value;
			}
		}

		public ResultDouble Ex
		{
			get
			{
				return this._ex;
			}
			set
			{
				this._ex = value;
			}
		}

		public ResultDouble P
		{
			get
			{
				return this._p;
			}
			set
			{
				this._p = value;
			}
		}

		public ResultDouble LEffCp
		{
			get
			{
				return this._lEffCp;
			}
			set
			{
				this._lEffCp = value;
			}
		}

		public ResultDouble LEffNc
		{
			get
			{
				return this._lEffNc;
			}
			set
			{
				this._lEffNc = value;
			}
		}

		public ResultDouble LEff1
		{
			get
			{
				return this._lEff1;
			}
			set
			{
				this._lEff1 = value;
			}
		}

		public ResultDouble LEff2
		{
			get
			{
				return this._lEff2;
			}
			set
			{
				this._lEff2 = value;
			}
		}

		public ResultDouble LEffCpG
		{
			get
			{
				return this._lEffCpG;
			}
			set
			{
				this._lEffCpG = value;
			}
		}

		public ResultDouble LEffNcG
		{
			get
			{
				return this._lEffNcG;
			}
			set
			{
				this._lEffNcG = value;
			}
		}

		public ResultDouble LEff1G
		{
			get
			{
				return this._lEff1G;
			}
			set
			{
				this._lEff1G = value;
			}
		}

		public ResultDouble LEff2G
		{
			get
			{
				return this._lEff2G;
			}
			set
			{
				this._lEff2G = value;
			}
		}

		public EffLengthRow()
		{
		}
	}
}
