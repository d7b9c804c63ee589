/*
 * Event data for a move from one SideMenuItem to another. Both items are fixed at construction,
 * while SkipChanges starts false and can be set by a handler.
 */
using System;
namespace BraveRex.SideMenu
{
	public class SideMenuEventArgs : EventArgs
	{
		public SideMenuItem PreviousItem
		{
			get
			{
				return previousItem;
			}
		}
		public SideMenuItem NextItem
		{
			get
			{
				return nextItem;
			}
		}
		/// <summary>
		/// This is the only member that can change after construction.
		/// </summary>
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
		private SideMenuItem previousItem;
		private SideMenuItem nextItem;
		private bool skipChanges;
		public SideMenuEventArgs(SideMenuItem previousItem, SideMenuItem nextItem)
		{
			skipChanges = false;
			this.previousItem = previousItem;
			this.nextItem = nextItem;
		}
	}
}
