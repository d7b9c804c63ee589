/*
 * Keeps a named set of header and footer personalization items, keeps each placement and alignment
 * group's local positions compact when an item moves, and derives six display strings from them.
 * Items stored through the Items setter or the indexer are subscribed to OnItemChanged. On a
 * position change, that handler closes the gap in the item's old group, opens a slot in its new
 * group, and rebuilds the texts through RefreshTexts. The isUpdating flag makes the handler ignore
 * ItemChanged events raised while it is already running, and each handled change sets IsChanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BraveRex.Data;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace BraveRex.Data.Personalization
{
    public class PersonalizationData : UnitBase
    {
        private SerializableSortedList<string, PersonalizationItem> items;
        /// <summary>
        /// Shared by all instances; the indexer getter uses it to resolve the item type for a name
        /// not yet present.
        /// </summary>
        private static PersonalizationRegistry.TypeResolver typeResolver = new PersonalizationRegistry.TypeResolver();

        public PersonalizationData()
        {
            items = new SerializableSortedList<string, PersonalizationItem>();
        }

        public SerializableSortedList<string, PersonalizationItem> Items
        {
            get
            {
                return items;
            }
            set
            {
                // Moves the OnItemChanged subscriptions from the old collection's items to the new
                // one's, so replaced items stop driving reordering. Assigning the same instance
                // skips this, so no handler is attached twice. The value must not be null, since
                // its Values are enumerated.
                if (items != value)
                {
                    foreach (PersonalizationItem item in items.Values) item.ItemChanged -= OnItemChanged;
                    foreach (PersonalizationItem item in value.Values) item.ItemChanged += OnItemChanged;
                }
                items = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PersonalizationList GetData()
		{
			PersonalizationList result = new PersonalizationList();
			foreach (KeyValuePair<string, PersonalizationItem> pair in items)
			{
				// Only entries that have a placement other than None and a non-empty name are
				// passed on, keyed by their OverallPosition.
				if (pair.Value.Placement != Location.None && pair.Key != "")
				{
					result.Add(pair.Value.OverallPosition, pair);
				}
			}
			return result;
		}

        public PersonalizationItem this[string name]
        {
            get
            {
                PersonalizationItem item;
                // Reading an unknown name creates, subscribes and stores a new item, so the getter
                // never returns null but does grow the collection.
                if (!items.ContainsKey(name))
                {
                    item = new PersonalizationItem(typeResolver.ResolveType(name));
                    item.ItemChanged += OnItemChanged;
                    items.Add(name, item);
                }
                return items[name];
            }
            set
            {
                PersonalizationItem item;
                if (!items.ContainsKey(name))
                {
                    value.ItemChanged += OnItemChanged;
                    items.Add(name, value);
                }
                else
                {
                    item = items[name];
                    // Re-assigning the item already stored leaves its subscription as is; a change
                    // notification is raised either way.
                    if (item != value)
                    {
                        item.ItemChanged -= OnItemChanged;
                        value.ItemChanged += OnItemChanged;
                        items[name] = value;
                    }
                }
                OnPropertyChanged("");
            }
        }

        private bool headerOnEachPage;
        public bool HeaderOnEachPage
        {
            get { return headerOnEachPage; }
            set { headerOnEachPage = value; OnPropertyChanged("HeaderOnEachPage"); }
        }

        private bool footerOnEachPage;
        public bool FooterOnEachPage
        {
            get { return footerOnEachPage; }
            set { footerOnEachPage = value; OnPropertyChanged("FooterOnEachPage"); }
        }

        private bool isChanged;
        [XmlIgnore]
        public bool IsChanged
        {
            get { return isChanged; }
            set {
				isChanged = value;
				OnPropertyChanged("IsChanged");
			}
        }

        private bool isUpdating;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemChanged(object sender, ItemChangedEventArgs e)
        {
            // Guards against re-entry while this handler is itself rewriting other items'
            // LocalPosition values.
            if (isUpdating) return;
            PersonalizationItem item = sender as PersonalizationItem;
            if (item == null) return;
            isUpdating = true;
            // Only position changes reorder; other changes just mark the data as changed. The old
            // group, taken from the Old values, is compacted before a slot is opened in the new
            // group.
            if (e.IsPositionChanged)
            {
                SortByLocal(item, e.OldPlacement, e.OldAlign, e.OldPosition);
                SortByOverall(item, e.NewPlacement, e.NewAlign, e.NewPosition);
                RefreshTexts();
            }
            IsChanged = true;
            isUpdating = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SortByLocal(PersonalizationItem item, Location OldPlacement, Alignment align, int position)
        {
            foreach (PersonalizationItem other in items.Values)
            {
                if (other != item && other.Placement == OldPlacement && other.Align == align && other.LocalPosition > position)
                    other.LocalPosition--;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SortByOverall(PersonalizationItem item, Location Placement, Alignment align, int position)
        {
            int num = -1;
            foreach (PersonalizationItem other in items.Values)
            {
                if (other != item && other.Placement == Placement && other.Align == align)
                {
                    if (other.LocalPosition < position)
                    {
                        if (other.LocalPosition > num)
                            num = other.LocalPosition;
                    }
                    else
                    {
                        other.LocalPosition++;
                    }
                }
            }
            item.LocalPosition = num + 1;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);
		}

        private string hlText;
        [XmlIgnore]
        public string HLText
        {
            get { return hlText; }
            set {
				hlText = value;
				OnPropertyChanged("HLText");
			}
        }

        private string hmText;
        [XmlIgnore]
        public string HMText
        {
            get { return hmText; }
            set {
				hmText = value;
				OnPropertyChanged("HMText");
			}
        }

        private string hrText;
        [XmlIgnore]
        public string HRText
        {
            get { return hrText; }
            set {
				hrText = value;
				OnPropertyChanged("HRText");
			}
        }

        private string flText;
        [XmlIgnore]
        public string FLText
        {
            get { return flText; }
            set {
				flText = value;
				OnPropertyChanged("FLText");
			}
        }

        private string fmText;
        [XmlIgnore]
        public string FMText
        {
            get { return fmText; }
            set {
				fmText = value;
				OnPropertyChanged("FMText");
			}
        }

        private string frText;
        [XmlIgnore]
        public string FRText
        {
            get { return frText; }
            set {
				frText = value;
				OnPropertyChanged("FRText");
			}
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshTexts()
        {
            HLText = GetTextByPlacement(Location.Header, Alignment.Left);
            HMText = GetTextByPlacement(Location.Header, Alignment.Middle);
            HRText = GetTextByPlacement(Location.Header, Alignment.Right);
            FLText = GetTextByPlacement(Location.Footer, Alignment.Left);
            FMText = GetTextByPlacement(Location.Footer, Alignment.Middle);
            FRText = GetTextByPlacement(Location.Footer, Alignment.Right);
        }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetTextByPlacement(Location placement, Alignment align)
		{
			StringBuilder result = new StringBuilder();
			SortedList<int, string> lst = new SortedList<int, string>();
			foreach (KeyValuePair<string, PersonalizationItem> pair in items)
			{
				// LocalPosition values must be unique within a group, because SortedList.Add
				// throws on a duplicate key.
				if (pair.Value.Placement == placement && pair.Value.Align == align)
					lst.Add(pair.Value.LocalPosition, PersonalizationRegistry.TypeResolver.GetCaption(pair.Key));
			}
			// Each line is labelled with the item's index in sorted order, not its LocalPosition.
			// For example, positions 0 and 2 with captions A and B give B's line labelled 1 first,
			// then A's line labelled 0.
			for (int i = lst.Count - 1; i >= 0; i--)
			{
				result.Append(i.ToString());
				result.Append("");
				result.Append(lst.Values[i]);
				if (i > 0)
					result.Append(Environment.NewLine);
			}
			return result.ToString();
		}
    }
}
