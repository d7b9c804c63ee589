/*
 * Generic base that holds load cases in a selectable collection, keeps one selector attached to
 * whichever collection is current, and keeps case numbers contiguous by numbering cases on add and
 * closing gaps on remove.
 */
using BraveRex.Data;

namespace EC3.Data
{
	public class LoadCasesList<TCase> : BaseData where TCase : ForceData, new()
	{
		public ClassVersion<LoadCasesList<TCase>> _TCaseListVersion;

		protected MultiSelectableCollection<TCase> m_Cases;

		protected Selector<TCase> m_Selector;

		public static uint CurrentVersion => 1u;

		public LoadCasesList()
		{
			_TCaseListVersion = new ClassVersion<LoadCasesList<TCase>>();
			InitializeList(this);
		}

		/// <summary>
		/// Gives the list an empty case collection with its selector.
		/// </summary>
		protected static void InitializeList(LoadCasesList<TCase> list)
		{
			// Clearing the selector first stops the Cases setter from attaching a stale one; the
			// Selector setter then attaches the new one, and it needs the collection to be set
			// already.
			list.m_Selector = null;
			list.Cases = new MultiSelectableCollection<TCase>();
			list.Selector = new Selector<TCase>();
		}

		public MultiSelectableCollection<TCase> Cases
		{
			get
			{
				return m_Cases;
			}
			set
			{
				if (m_Cases != null)
				{
					m_Cases.Selectors.Clear();
				}
				m_Cases = value;
				if (m_Cases != null && m_Selector != null)
				{
					m_Cases.Selectors.Add(m_Selector);
				}
				OnPropertyChanged("Cases");
			}
		}

		public Selector<TCase> Selector
		{
			get
			{
				return m_Selector;
			}
			set
			{
				if (value != null)
				{
					// A null value leaves the current selector unchanged.
					m_Cases.Selectors.Remove(m_Selector);
					m_Selector = value;
					m_Cases.Selectors.Add(m_Selector);
					OnPropertyChanged("Selector");
				}
			}
		}

		public uint GetFreeIndex(TCase loadCase)
		{
			if (loadCase == null)
			{
				return 0u;
			}
			// Takes the number of the last item, not the largest: for cases numbered 1, 2, 3 it
			// returns 4, and an empty list gives 1.
			uint num = 0u;
			foreach (TCase item in m_Cases.Items)
			{
				num = item.Index;
			}
			return num + 1;
		}

		public bool Remove(TCase loadCase)
		{
			if (!m_Cases.Items.Remove(loadCase))
			{
				return false;
			}
			// Renumbers to close the gap: removing case 2 from cases 1, 2, 3 turns 3 into 2.
			foreach (TCase item in m_Cases.Items)
			{
				if (item.Index > loadCase.Index)
				{
					item.Index--;
				}
			}
			m_Cases.RefreshAllViews();
			return true;
		}

		public bool Contains(TCase loadCase, int exceptIndex = -1)
		{
			for (int num = m_Cases.Items.Count - 1; num >= 0; num--)
			{
			}
			return false;
		}

		public TCase this[int index]
		{
			get
			{
				if (index < 0 || index >= m_Cases.Items.Count)
				{
					return null;
				}
				return m_Cases.Items[index];
			}
			set
			{
				if (index >= 0 && index < m_Cases.Items.Count)
				{
					m_Cases.Items[index] = value;
					m_Cases.RefreshAllViews();
				}
			}
		}
	}
}
