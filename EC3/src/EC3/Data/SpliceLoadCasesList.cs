/*
 * Keeps SpliceForces load cases, numbering each added case after the last stored case and letting
 * Update replace a case at a list position while the case number stays the same.
 */
using BraveRex.Data;

namespace EC3.Data
{
	public class SpliceLoadCasesList : LoadCasesList<SpliceForces>
	{
		public ClassVersion<SpliceLoadCasesList> _SpliceLoadCasesListVersion;

		public static uint CurrentVersion => 1u;

		public bool Add(SpliceForces newCase)
		{
			uint index = GetFreeIndex(newCase);
			// GetFreeIndex gives zero only when the case is null, so no case is added.
			if (index == 0)
			{
				return false;
			}
			newCase.Index = index;
			m_Cases.Items.Add(newCase);
			m_Cases.RefreshAllViews();
			return true;
		}

		public bool Update(int index, SpliceForces newCase)
		{
			if (index >= 0)
			{
				if (index < m_Cases.Items.Count)
				{
					// The new case inherits the number of the case it replaces.
					newCase.Index = m_Cases.Items[index].Index;
					m_Cases.Items[index] = newCase;
					m_Cases.RefreshAllViews();
					return true;
				}
				return false;
			}
			return false;
		}

		public SpliceLoadCasesList()
		{
			_SpliceLoadCasesListVersion = new ClassVersion<SpliceLoadCasesList>();
		}
	}
}
