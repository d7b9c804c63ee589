/*
 * Holds one row's bending results: ResultDouble values, a FtwbRdValue and four lists of
 * GroupCapacityRow entries. The class has no logic of its own. Callers fill in the properties, and
 * the constructor creates only some of them in advance.
 */
using System.Collections.Generic;

namespace EC3.Data
{
	public class BendingCapacityRow
	{
		public ResultDouble Ft1epRdT1
		{
			get;
			set;
		}

		public ResultDouble Ft1epRdT2
		{
			get;
			set;
		}

		public ResultDouble Ft1epRdT3
		{
			get;
			set;
		}

		public ResultDouble Ft1fcRdT1
		{
			get;
			set;
		}

		public ResultDouble Ft1fcRdT2
		{
			get;
			set;
		}

		public ResultDouble Ft1fcRdT3
		{
			get;
			set;
		}

		public FtwbRdValue FtwbRd
		{
			get;
			set;
		}

		public ResultDouble FtwcRd
		{
			get;
			set;
		}

		public List<GroupCapacityRow> FtwbRdG
		{
			get;
			set;
		}

		public List<GroupCapacityRow> Ft1RdG
		{
			get;
			set;
		}

		public List<GroupCapacityRow> Ft2RdG
		{
			get;
			set;
		}

		public List<GroupCapacityRow> FtfcRdG
		{
			get;
			set;
		}

		public ResultDouble BpRd
		{
			get;
			set;
		}

		public ResultDouble FcFbRd
		{
			get;
			set;
		}

		public ResultDouble Ft1RdT
		{
			get;
			set;
		}

		public ResultDouble Ft1RdR
		{
			get;
			set;
		}

		public ResultDouble Ft1Rd
		{
			get;
			set;
		}

		public ResultDouble Mpl1epRd
		{
			get;
			set;
		}

		public ResultDouble Mpl2epRd
		{
			get;
			set;
		}

		public ResultDouble Mpl1fcRd
		{
			get;
			set;
		}

		public ResultDouble Mpl2fcRd
		{
			get;
			set;
		}

		/// <summary>
		/// Creates FtwbRd, FtwcRd, the four group lists and the four Mpl values, so these are never
		/// null on a new instance. The six T1–T3 values, BpRd, FcFbRd, Ft1RdT, Ft1RdR and Ft1Rd
		/// stay null until a caller assigns them.
		/// </summary>
		public BendingCapacityRow()
		{
			FtwbRd = new FtwbRdValue();
			FtwcRd = new ResultDouble();
			FtwbRdG = new List<GroupCapacityRow>();
			Ft1RdG = new List<GroupCapacityRow>();
			Ft2RdG = new List<GroupCapacityRow>();
			FtfcRdG = new List<GroupCapacityRow>();
			Mpl1epRd = new ResultDouble();
			Mpl2epRd = new ResultDouble();
			Mpl1fcRd = new ResultDouble();
			Mpl2fcRd = new ResultDouble();
		}
	}
}
