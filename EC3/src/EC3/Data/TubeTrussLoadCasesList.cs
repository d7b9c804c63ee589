/*
 * Stores TubeTrussForces load cases, with the same add and update rules as the other lists here,
 * but without the ILoadCasesList members such as SetReactions or Clear.
 */
using System;
using System.Linq;
using BraveRex.Data;

namespace EC3.Data
{
	public class TubeTrussLoadCasesList : LoadCasesList<TubeTrussForces>
	{
		public ClassVersion<TubeTrussLoadCasesList> _TubeTrussLoadCasesListVersion;

		public static uint CurrentVersion
		{
			get
			{
				return 1u;
			}
		}

		public bool Add(TubeTrussForces newCase)
		{
			uint num = base.GetFreeIndex(newCase);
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
		/// A replaced case keeps its old index, and an index out of range returns false.
		/// </summary>
		public bool Update(int index, TubeTrussForces newCase)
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
	}
}
