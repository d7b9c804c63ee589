/*
 * Event data for a change from one index and enum value to another. A writable SkipChanges flag
 * lets a handler mark the change while the other four values stay read-only.
 */
using System;
namespace BraveRex.SideMenu
{
	public class ProjectTypeEventArgs : EventArgs
	{
		public int PreviousIndex
		{
			get
			{
				return previousIndex;
			}
		}
		public int NextIndex
		{
			get
			{
				return nextIndex;
			}
		}
		/// <summary>
		/// The value is typed as the base Enum, so any enum type can be passed, and handlers must
		/// cast it to the concrete type.
		/// </summary>
		public Enum PreviousType
		{
			get
			{
				return previousType;
			}
		}
		public Enum NextType
		{
			get
			{
				return nextType;
			}
		}
		public bool SkipChanges
		{
			get
			{
				return skipChanges;
			}
			set
			{
				skipChanges = value;
			}
		}
		private int previousIndex;
		private int nextIndex;
		private Enum previousType;
		private Enum nextType;
		private bool skipChanges;
		public ProjectTypeEventArgs(int previousIndex, int nextIndex, Enum previousType, Enum nextType)
		{
			// The flag starts false, so it is true only after a handler sets it.
			skipChanges = false;
			this.previousIndex = previousIndex;
			this.nextIndex = nextIndex;
			this.previousType = previousType;
			this.nextType = nextType;
		}
	}
}
