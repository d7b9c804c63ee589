using System;
using System.Xml.Serialization;

namespace BraveRex.Data
{
	/// <summary>
	/// Serializable <see cref="Selector{TSelectable}"/> type that represents a collection of <see cref="Section"/>s to display, filtered by <see cref="Section.Type"/>.
	/// </summary>
	[Serializable]
	public class ProfileSelector : Selector<Section>
	{
		/// <summary>
		/// CheckFilter reuses these as its verdict: non-Section items are always hidden, and any
		/// Section passes when no filter is set.
		/// </summary>
		private const bool SHOW_INVALID_ITEMS = true;
		private const bool HIDE_INVALID_ITEMS = false;
		
		private int[] _filter;

		#region Properties

		/// <summary>
		/// Gets or sets the section types to include in the selector view.  Set to <c>null</c> to include all sections.
		/// </summary>
		/// <value>An array of the section types to include in the selector view.  Defaults to <c>null</c>.</value>
		[XmlIgnore]
		public int[] Filter
		{
			get { return _filter; }
			set
			{
				_filter = value;
				// Changing the filter re-runs CheckFilter over the view, so assigning a new array
				// is what applies it; editing the old array in place does not.
				Refresh();
			}
		}

		#endregion
			
		#region Methods

		/// <summary>
		/// Determines whether a <see cref="Section"/> should be shown.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="item">The item.</param>
		/// <returns><c>true</c> if the item is a <see cref="Section"/> that matches the <see cref="ProfileSelector.Filter"/>.</returns>
		public override bool CheckFilter(object sender, object item)
		{
			var section = item as Section;
			var valid = HIDE_INVALID_ITEMS;
			if (section == null) return valid;

			valid = SHOW_INVALID_ITEMS;
			// Both null and an empty array mean "no filter", so every Section is shown.
			if (_filter == null || _filter.Length == 0) return valid;

			valid = System.Linq.Enumerable.Contains(_filter, section.Type);
			return valid;
		}

		#endregion
	}

	/// <summary>
	/// Collection of <see cref="Section"/> objects with multiple-selection support.
	/// </summary>
	[Serializable]
	public class SectionList : MultiSelectableCollection<Section>
	{
		/// <summary>Initializes a new instance of the <see cref="SectionList"/> class.</summary>
		public SectionList() : base()
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SectionList"/> class.</summary>
		/// <param name="useClone">A value indicating whether to clone <see cref="Section"/>s when adding them to the underlying collection.</param>
		public SectionList(bool useClone) : base(useClone)
		{
		}
	}
}
