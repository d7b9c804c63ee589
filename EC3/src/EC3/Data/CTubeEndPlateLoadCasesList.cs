/*
 * Keeps the end-plate load cases in m_Cases.Items and numbers each new case through GetFreeIndex
 * before storing it. Add, Update, SetForces and Clear each call RefreshAllViews after changing the
 * items, so bound views stay in step with the list. Update replaces a case in place but keeps the
 * index already held at that position.
 */
using BraveRex.Data;
using System;
using System.Xml.Serialization;

namespace EC3.Data
{
	public class CTubeEndPlateLoadCasesList : LoadCasesList<CTubeEndplateForces>, ILoadCasesList
	{

		public ClassVersion<CTubeEndPlateLoadCasesList> _CTubeEndPlateLoadCasesListVersion;

		public static uint CurrentVersion
		{
			get
			{
				return 1u;
			}
		}

		
		public new bool Add(CTubeEndplateForces newCase)
		{
			bool result;
			uint freeIndex;
			
			
			freeIndex = GetFreeIndex(newCase);
			// A zero from GetFreeIndex is treated as no index available, so the case is neither
			// numbered nor stored, and the method returns false.
			if (freeIndex != 0u)
			{
				newCase.Index = freeIndex;
				this.m_Cases.Items.Add(newCase);
			}
			else
			{
				return false;
			}
			
			this.m_Cases.RefreshAllViews();
			result = true;
			
			
			return result;
		}

		
		public new bool Update(int index, CTubeEndplateForces newCase)
		{
			bool result;
			uint num;
			// Negative or too-large positions change nothing and return false.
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
					// The replacement takes over the old index; if the case at position 2 has
					// Index 5, the new case there also gets Index 5.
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
			CTubeEndplateForces cas;
			uint freeIndex;
			
			cas = new CTubeEndplateForces();
			freeIndex = GetFreeIndex(cas);
			cas.Index = freeIndex;
			cas.Name = name;
			
			// Primary values go into Forces, and secondary values go into ForcesLeft.
			cas.Forces.NBarForce = primN;
			cas.Forces.VBarForce = primV;
			cas.Forces.Moment = primM;
			
			cas.ForcesLeft.NBarForce = secN;
			cas.ForcesLeft.VBarForce = secV;
			cas.ForcesLeft.Moment = secM;
			this.m_Cases.Items.Add(cas);
			this.m_Cases.RefreshAllViews();
			
			return;
			
		}

		
		public new void SetReactions(string name, double N, double Vy, double Vz, double My, double Mz)
		{
		}

		
		public new void Clear()
		{
			this.m_Cases.Items.Clear();
			this.m_Cases.RefreshAllViews();
		}

		
		public CTubeEndPlateLoadCasesList()
		{
			// The version object is created before InitializeList runs on this list.
			this._CTubeEndPlateLoadCasesListVersion = new ClassVersion<CTubeEndPlateLoadCasesList>();
			InitializeList(this);
		}
	}
}
