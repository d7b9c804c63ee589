/*
 * Keeps a list of CTubeBaseForces load cases in the m_Cases collection inherited from
 * LoadCasesList, with each case tagged by an index taken from GetFreeIndex. Every method that
 * changes the list then calls RefreshAllViews so the views of the collection show the change.
 */
using System;
using System.Linq;
using BraveRex.Data;

namespace EC3.Data
{
	public partial class CTubeBaseLoadCasesList : LoadCasesList<CTubeBaseForces>, ILoadCasesList
	{
		public ClassVersion<CTubeBaseLoadCasesList> _CTubeBaseLoadCasesListVersion;

		public static uint CurrentVersion
		{
			get
			{
				return 1u;
			}
		}

		/// <summary>
		/// A free index of 0 is treated as a failure, so false is returned and the list is left
		/// unchanged.
		/// </summary>
		public bool Add(CTubeBaseForces newCase)
		{
			uint value = GetFreeIndex(newCase);
			if (value == 0u)
			{
				return false;
			}
			newCase.Index = value;
			base.m_Cases.Items.Add(newCase);
			base.m_Cases.RefreshAllViews();
			return true;
		}

		/// <summary>
		/// The replacement takes over the index of the case it replaces, so the case keeps its
		/// identity across edits.
		/// </summary>
		public bool Update(int index, CTubeBaseForces newCase)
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
		/// The two axes are folded into single resultants: Vy=3 and Vz=4 give VBarForce=5, and My
		/// and Mz combine into Moment the same way, so their signs are lost.
		/// </summary>
		public void SetReactions(string name, double N, double Vy, double Vz, double My, double Mz)
		{
			CTubeBaseForces newCase = new CTubeBaseForces();
			newCase.Index = GetFreeIndex(newCase);
			newCase.Name = name;
			newCase.Forces.NBarForce = N;
			newCase.Forces.VBarForce = Math.Sqrt(Vz * Vz + Vy * Vy);
			newCase.Forces.Moment = Math.Sqrt(Mz * Mz + My * My);
			base.m_Cases.Items.Add(newCase);
			base.m_Cases.RefreshAllViews();
		}

		public void Clear()
		{
			base.m_Cases.Items.Clear();
			base.m_Cases.RefreshAllViews();
		}

		public CTubeBaseLoadCasesList()
		{
			_CTubeBaseLoadCasesListVersion = new ClassVersion<CTubeBaseLoadCasesList>();
			InitializeList(this);
		}
	}
}
