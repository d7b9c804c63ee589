/*
 * Manages BCFForces load cases, appending new cases with the next case number and replacing an
 * existing case at a position without changing its number.
 */
using BraveRex.Data;

namespace EC3.Data
{
	public class BCFLoadCasesList : LoadCasesList<BCFForces>
	{
		public ClassVersion<BCFLoadCasesList> _BCFLoadCasesListVersion;

		public static uint CurrentVersion => 1u;

		public bool Add(BCFForces newCase)
		{
			uint index = GetFreeIndex(newCase);
			// A zero index means the case was null, so Add reports failure.
			if (index == 0)
			{
				return false;
			}
			newCase.Index = index;
			m_Cases.Items.Add(newCase);
			m_Cases.RefreshAllViews();
			return true;
		}

		public bool Update(int index, BCFForces newCase)
		{
			if (index < 0)
			{
				return false;
			}
			if (index < m_Cases.Items.Count)
			{
				// The slot keeps its case number, whatever the new case held.
				newCase.Index = m_Cases.Items[index].Index;
				m_Cases.Items[index] = newCase;
				m_Cases.RefreshAllViews();
				return true;
			}
			return false;
		}

		public BCFLoadCasesList()
		{
			_BCFLoadCasesListVersion = new ClassVersion<BCFLoadCasesList>();
		}
	}
}
