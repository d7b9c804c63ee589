/*
 * Keeps the column-base load cases in m_Cases.Items and numbers each new case through
 * GetFreeIndex. Add, Update, SetReactions and Clear change the items and then call
 * RefreshAllViews. Update keeps the existing index at the replaced position.
 */
using BraveRex.Data;
using System;
using System.Xml.Serialization;

namespace EC3.Data
{
	public class RTubeBaseLoadCasesList : LoadCasesList<RTubeBaseForces>, ILoadCasesList
	{

		public ClassVersion<RTubeBaseLoadCasesList> _RTubeBaseLoadCasesListVersion;

		public static uint CurrentVersion
		{
			get
			{
				return 1u;
			}
		}

		
		public new bool Add(RTubeBaseForces newCase)
		{
			bool result;
			uint freeIndex;
			
			freeIndex = GetFreeIndex(newCase);
			// A zero free index rejects the case, and nothing is added or refreshed.
			if (freeIndex != 0u)
			{
				newCase.Index = freeIndex;
				this.m_Cases.Items.Add(newCase);
			}
			else
			{
				return false;
			}
			result = true;
			
			this.m_Cases.RefreshAllViews();
			
			return result;
		}

		
		public new bool Update(int index, RTubeBaseForces newCase)
		{
			bool result;
			uint num;
			if (index < 0)
			{
				result = false;
			}
			else
			{
				if (index >= this.m_Cases.Items.Count)
				{
					result = false;
				}
				else
				{
					// The old index carries over, so the case keeps its number even though the
					// object is new.
					num = this.m_Cases.Items[index].Index;
					newCase.Index = num;
					this.m_Cases.Items[index] = newCase;
					
					this.m_Cases.RefreshAllViews();
					
					result = true;
				}
			}
			return result;
		}

		
		public new void SetForces(string name, double primN, double primV, double primM, double secN, double secV, double secM)
		{
		}

		
		public new void SetReactions(string name, double N, double Vy, double Vz, double My, double Mz)
		{
			RTubeBaseForces cas;
			uint freeIndex;
			
			cas = new RTubeBaseForces();
			freeIndex = GetFreeIndex(cas);
			cas.Index = freeIndex;
			cas.Name = name;
			// The axis mapping is not one-to-one: Vz goes to VBarForce and Mz goes to Moment,
			// while Vy and My go to the Y-suffixed fields. For example, calling it with Vy=3 and
			// Vz=7 stores VBarForce=7 and VBarForceY=3.
			cas.Forces.NBarForce = N;
			cas.Forces.VBarForce = Vz;
			cas.Forces.VBarForceY = Vy;
			cas.Forces.MomentY = My;
			cas.Forces.Moment = Mz;
			this.m_Cases.Items.Add(cas);
			this.m_Cases.RefreshAllViews();
			
		}

		
		public new void Clear()
		{
			this.m_Cases.Items.Clear();
			this.m_Cases.RefreshAllViews();
		}

		
		public RTubeBaseLoadCasesList()
		{
			this._RTubeBaseLoadCasesListVersion = new ClassVersion<RTubeBaseLoadCasesList>();
			InitializeList(this);
		}
	}
}
