/*
 * Keeps ColBaseForces load cases in the inherited m_Cases collection, with each new case tagged by
 * an index from GetFreeIndex. Every change to the list is followed by RefreshAllViews so the views
 * of the collection redraw.
 */
using System;
using System.Linq;
using BraveRex.Data;

namespace EC3.Data
{
	public partial class ColBaseLoadCasesList : LoadCasesList<ColBaseForces>, ILoadCasesList
	{
		public ClassVersion<ColBaseLoadCasesList> _ColBaseLoadCasesListVersion;

		public static uint CurrentVersion
		{
			get
			{
				return 1u;
			}
		}

		/// <summary>
		/// Returns false and leaves the list as it is when GetFreeIndex yields 0.
		/// </summary>
		public bool Add(ColBaseForces newCase)
		{
			uint num = GetFreeIndex(newCase);
			if (num == 0u)
			{
				return false;
			}
			newCase.Index = num;
			base.m_Cases.Items.Add(newCase);
			base.m_Cases.RefreshAllViews();
			return true;
		}

		/// <summary>
		/// An out-of-range position returns false; otherwise the new case keeps the old case's
		/// index.
		/// </summary>
		public bool Update(int index, ColBaseForces newCase)
		{
			if (index < 0 || index >= base.m_Cases.Items.Count)
			{
				return false;
			}
			newCase.Index = base.m_Cases.Items[index].Index;
			base.m_Cases.Items[index] = newCase;
			base.m_Cases.RefreshAllViews();
			return true;
		}

		public void SetForces(string name, double primN, double primV, double primM, double secN, double secV, double secM)
		{
		}

		/// <summary>
		/// The axes are kept apart here, unlike the CTubeBase list: Vz and Mz go to VBarForce and
		/// Moment, and Vy and My go to the Y fields, with no resultant taken.
		/// </summary>
		public void SetReactions(string name, double N, double Vy, double Vz, double My, double Mz)
		{
			ColBaseForces newCase = new ColBaseForces();
			newCase.Index = GetFreeIndex(newCase);
			newCase.Name = name;
			newCase.Forces.NBarForce = N;
			newCase.Forces.VBarForce = Vz;
			newCase.Forces.Moment = Mz;
			newCase.Forces.VBarForceY = Vy;
			newCase.Forces.MomentY = My;
			base.m_Cases.Items.Add(newCase);
			base.m_Cases.RefreshAllViews();
		}

		public void Clear()
		{
			base.m_Cases.Items.Clear();
			base.m_Cases.RefreshAllViews();
		}

		public ColBaseLoadCasesList()
		{
			_ColBaseLoadCasesListVersion = new ClassVersion<ColBaseLoadCasesList>();
			InitializeList(this);
		}
	}
}
