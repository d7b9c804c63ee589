/*
 * Keeps a current position over a MultiSelectableCollection that is fetched on demand through the
 * ItemsRetriever event, and shows its items through a filtered CollectionViewSource. Setting Index
 * is the central path: it moves the position to the nearest item the filter lets through and syncs
 * the view's current item. It then raises SelectionChanged and property-change notifications and,
 * when the collection uses clones, stores an XML clone of the new item. Selected, Insertion and
 * both AttachTo overloads all go through Index, so they share its rules and events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Data;

namespace BraveRex.Data
{
    [Serializable]
    public class Selector<S> : BaseData where S : BaseData, new()
    {
        /// <summary>
        /// Raised by GetItems every time the collection is needed; a handler supplies the
        /// collection by setting args.Items, and with no handler every lookup yields null.
        /// </summary>
        public event EventHandler<MultiSelectEventArgs<S>> ItemsRetriever;
        public event EventHandler<SelectionChangedEventArgs<S>> SelectionChanged;
        public event EventHandler<SelectionChangedEventArgs<S>> SelectionCloneChanged;

        public Selector()
        {
            SetCollections();
        }

        /// <summary>
        /// Makes the view that shows the items through CheckFilter; the collection that the
        /// selector is attached to becomes its source.
        /// </summary>
        protected void SetCollections()
        {
            m_View = new CollectionViewSource();
            m_View.Filter += new FilterEventHandler(Selector_Filter);
        }

        protected CollectionViewSource m_View; [XmlIgnore] public CollectionViewSource View { get { return m_View; } }
        /// <summary>
        /// Stored position; while no collection is available, any non-negative value is kept
        /// unchecked, and AttachTo later re-applies it.
        /// </summary>
        int m_Index; public int Index
        {
            set
            {
                MultiSelectableCollection<S> items;
                int count, newIdx, oldIdx, idx;
                S oldItem, newItem;
                bool changed;
                if (value < 0) return;
                items = GetItems();
                if (items == null) { m_Index = value; return; }
                count = items.Items.Count;
                // Out-of-range and negative values are ignored silently, leaving the selection
                // unchanged.
                if (value >= count) return;
                oldItem = GetItemAt(m_Index);
                newItem = GetItemAt(value);
                newIdx = value;
                if (m_View.View != null)
                {
                    if (!m_View.View.Contains(newItem))
                    {
                        // When the filter hides the requested item, search forward and then wrap
                        // from the start. With 5 items, value 2 hidden and item 3 visible, newIdx
                        // becomes 3. If no item is visible, the second loop ends at idx equal to
                        // value, so the requested index is kept.
                        for (idx = value + 1; idx < count; idx++)
                        {
                            newItem = GetItemAt(idx);
                            if (m_View.View.Contains(newItem)) break;
                        }
                        if (idx >= count)
                        {
                            for (idx = 0; idx < value; idx++)
                            {
                                newItem = GetItemAt(idx);
                                if (m_View.View.Contains(newItem)) break;
                            }
                        }
                        newIdx = idx;
                        newItem = GetItemAt(newIdx);
                    }
                    if (newItem != null) m_View.View.MoveCurrentTo(newItem);
                }
                oldIdx = m_Index;
                m_Index = newIdx;
                // Item identity and index are compared separately, because an insertion can move
                // the same item to a new index.
                changed = !object.ReferenceEquals(oldItem, newItem);
                if ((changed || m_Index != oldIdx) && SelectionChanged != null)
                {
                    SelectionChangedEventArgs<S> args = new SelectionChangedEventArgs<S>();
                    args.OldIndex = oldIdx;
                    args.NewIndex = m_Index;
                    args.OldItem = oldItem;
                    args.NewItem = newItem;
                    SelectionChanged(this, args);
                }
                if (changed) OnPropertyChanged(Codea.String(6678));
                // Assigning SelectedClone stores an XML copy, so edits to the clone do not touch
                // the collection item.
                if (items.UseClone == true && newItem != null) SelectedClone = newItem;
                OnPropertyChanged(Codea.String(6698));
            }
            get { return m_Index; }
        }
        /// <summary>
        /// Matches by reference, so an equal but distinct object is not selected. When no
        /// collection is available, the setter resets Index to 0 whatever value is passed.
        /// </summary>
        [XmlIgnore] public S Selected { get { return GetItemAt(m_Index); } set { MultiSelectableCollection<S> items = GetItems(); int idx = 0; if (items == null) Index = 0; else for (; idx < items.Items.Count; idx++) if (items.Items[idx] == value) { Index = idx; break; }
            } }
        S m_SelectedClone; public S SelectedClone
        {
            get { return m_SelectedClone; }
            set
            {
                S oldClone = m_SelectedClone;
                m_SelectedClone = (value != null) ? DeepCloner.XMLClone<S>(value) : value;
                if (SelectionCloneChanged != null && !object.ReferenceEquals(oldClone, m_SelectedClone))
                {
                    SelectionChangedEventArgs<S> args = new SelectionChangedEventArgs<S>();
                    args.OldItem = oldClone;
                    args.NewItem = m_SelectedClone;
                    SelectionCloneChanged(this, args);
                }
                OnPropertyChanged(Codea.String(6712));
            }
        }
        [XmlIgnore]
        public S Insertion
        {
            get
            {
                MultiSelectableCollection<S> items = GetItems();
                if (items == null) return null;
                // With UseClone, callers read the detached copy rather than the live item.
                return items.UseClone ? m_SelectedClone : Selected;
            }
            set
            {
                // Puts the value at the front: new values are inserted and the last item is
                // dropped beyond MaxInsertions (when it is above zero), and existing values are
                // moved. m_Index is first pointed at the old selection's new slot so the event
                // reports it correctly. For example, with [A,B,C], B selected, and D inserted with
                // a limit of 3, the list becomes [D,A,B], m_Index is 2, and Index = 0 reports B at
                // 2 changing to D at 0.
                MultiSelectableCollection<S> items = GetItems(); if (items == null) return; S oldSel = Selected; S insert = (items.UseClone) ? DeepCloner.DeepClone<S>(value) : value; int insertIdx = items.Items.IndexOf(insert); int maxIns = items.MaxInsertions; if (insertIdx < 0) { items.Items.Insert(0, insert); if (maxIns > 0 && items.Items.Count > maxIns) items.Items.RemoveAt(items.Items.Count - 1); } else { items.Items.Move(insertIdx, 0); } m_Index = items.Items.IndexOf(oldSel); Index = 0; OnPropertyChanged(Codea.String(6742));
            }
        }

        /// <summary>
        /// Returns false while the view source has no view yet, because no collection has been
        /// bound to it.
        /// </summary>
        public bool Refresh()
        {
            bool result = false;
            if (m_View.View != null)
            {
                m_View.View.Refresh();
                result = true;
            };
            return result;
        }

        public virtual bool CheckFilter(object sender, object item)
        {
            return true;
        }

        /// <summary>
        /// Attaching to null without detachIfNewEmpty keeps the old attachment. The final Index
        /// assignment re-validates the stored position against the new collection and raises the
        /// usual events.
        /// </summary>
        public void AttachTo(MultiSelectableCollection<S> newCollection, bool detachIfNewEmpty = false)
        {
            MultiSelectableCollection<S> oldCollection = GetItems();
            if (object.ReferenceEquals(oldCollection, newCollection)) return;
            if (oldCollection != null && (detachIfNewEmpty == true || newCollection != null))
            {
                oldCollection.Selectors.Remove(this);
            }
            if (newCollection != null)
            {
                newCollection.Selectors.Add(this);
            };
            Index = m_Index; // Normalize selection
        }

        /// <summary>
        /// Same as the overload above, but takes the collection that the other selector currently
        /// retrieves.
        /// </summary>
        public void AttachTo(Selector<S> selector, bool detachIfNewEmpty = false)
        {
            if (selector == null) return;
            MultiSelectableCollection<S> oldCollection = GetItems();
            MultiSelectableCollection<S> newCollection = selector.GetItems();
            if (object.ReferenceEquals(oldCollection, newCollection)) return;
            if (oldCollection != null && (detachIfNewEmpty == true || newCollection != null))
            {
                oldCollection.Selectors.Remove(this);
            }
            if (newCollection != null)
            {
                newCollection.Selectors.Add(this);
            };
            Index = m_Index; // Normalize selection
        }

        /// <summary>
        /// Does nothing when no collection is retrieved.
        /// </summary>
        public void Detach()
        {
            MultiSelectableCollection<S> items = null; bool fire;
            items = GetItems();
            fire = (items == null) ? true : false;
            if (fire == true) return;
            items.Selectors.Remove(this);
        }

        /// <summary>
        /// Returns null for negative or out-of-range indexes and when no collection is available;
        /// Index and Selected rely on this.
        /// </summary>
        S GetItemAt(int idx)
        {
            MultiSelectableCollection<S> items = GetItems();
            if (items == null || idx < 0) return null;
            if (idx >= items.Items.Count) return null;
            return items.Items[idx];
        }

        MultiSelectableCollection<S> GetItems()
        {
            MultiSelectEventArgs<S> args = new MultiSelectEventArgs<S>();
            if (ItemsRetriever != null) ItemsRetriever(this, args);
            return args.Items;
        }

        /// <summary>
        /// Bridges the view's filter to the overridable CheckFilter; the base version accepts every
        /// item.
        /// </summary>
        void Selector_Filter(object sender, FilterEventArgs e)
        {
            e.Accepted = CheckFilter(sender, e.Item);
        }
    }

    /// <summary>
    /// Selector fixed to Material items; it adds only a constructor.
    /// </summary>
    [Serializable]
    public class MaterialSelector : Selector<Material>
    {
        public MaterialSelector()
        {
            this.SetCollections();
        }
    }
}
