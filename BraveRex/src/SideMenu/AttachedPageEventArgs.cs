/*
 * Event data holding the page being replaced and the page that replaces it. Both are fixed at
 * construction and can only be read afterwards.
 */
using System;
using System.Windows.Controls;
namespace BraveRex.SideMenu
{
	public class AttachedPageEventArgs : EventArgs
	{
		public Page PreviousPage
		{
			get
			{
				return previousPage;
			}
		}
		public Page NextPage
		{
			get
			{
				return nextPage;
			}
		}
		private Page previousPage;
		private Page nextPage;
		/// <summary>
		/// Either page may be null, because the constructor stores both as given without checks.
		/// </summary>
		public AttachedPageEventArgs(Page previousPage, Page nextPage)
		{
			this.nextPage = nextPage;
			this.previousPage = previousPage;
		}
	}
}
