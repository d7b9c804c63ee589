/*
 * Wraps a HashSet of DimensionBase that uses DimensionBaseComparer for equality, and raises
 * CollectionChanged after mutating calls. Add and Remove report the affected item, and only when
 * the set actually changed. AddRange raises one Add event listing just the items that were new.
 * The bulk set operations and Clear raise Reset, because they do not record which items moved.
 * Queries, copying and enumeration pass straight to the inner set, and handlers run synchronously
 * on the calling thread once the set has changed.
 */
namespace BraveRex.Controls.Primitives {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Diagnostics.Contracts;
    using System.Linq;
    using System.Windows;
    using System.Windows.Threading;

    public class ObservableDimensionCollection : ICollection<DimensionBase>, ISet<DimensionBase>, INotifyCollectionChanged {
        /// <summary>
        /// This is the only storage, so every member reads or writes through it and duplicates are
        /// judged by DimensionBaseComparer.
        /// </summary>
        private readonly HashSet<DimensionBase> _collection;
        public ObservableDimensionCollection() {
            _collection = new HashSet<DimensionBase>(new DimensionBaseComparer());
        }
        /// <summary>
        /// Items that are equal under the comparer collapse to one, and no event is raised because
        /// no handler can be attached yet.
        /// </summary>
        public ObservableDimensionCollection(IEnumerable<DimensionBase> collection) {
            _collection = new HashSet<DimensionBase>(collection, new DimensionBaseComparer());
        }

        /// <summary>
        /// Occurs when the collection changes, either by adding or removing an item.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        /// <summary>
        /// Does nothing when no handler is attached; otherwise handlers run before the mutating
        /// call returns.
        /// </summary>
        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e) {
            if(CollectionChanged != null) {
                CollectionChanged(this, e);
            }
        }

        #region ISet<DimensionBase> Members

        public bool Add(DimensionBase item) {
            var result = false;
            // Null is rejected before the set is touched, so no event fires; a duplicate makes Add
            // return false and raises nothing.
            if (item == null) throw new ArgumentNullException();
            result = _collection.Add(item);
            if (result) {
                //fire off the collection changed event with the new item
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item));
            }
            return result;
        }

        /// <summary>
        /// Add multiple items to the collection and raise a single Add notification for all of the added items
        /// </summary>
        /// <param name="items">One or more items to add to the collection</param>
        /// <returns>True if an item was added to the collection</returns>
        public bool AddRange(params DimensionBase[] items) {
            var result = false;
            var added = new List<DimensionBase>();
            //now add all the current items
            foreach (var o in items) {
                // Only items actually added are kept for the event; an empty array returns false
                // and raises nothing.
                if (_collection.Add(o)) {
                    added.Add(o);
                    result = true;
                }
            }
            //if there were any items added, raise the Add event
            if (result)
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, added));
            return result;
        }

        public void ExceptWith(IEnumerable<DimensionBase> other) {
            // Comparing Count before and after is the only change test: 5 items with 2 matches in
            // other leaves 3, so Reset fires, while no matches leaves 5 and nothing fires.
            var count = Count;
            _collection.ExceptWith(other);
            if(count != Count)
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void IntersectWith(IEnumerable<DimensionBase> other) {
            var count = Count;
            // Uses the same count test as ExceptWith, and Reset because the removed items are not
            // recorded.
            _collection.IntersectWith(other);
            if(count != Count)
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public bool IsProperSubsetOf(IEnumerable<DimensionBase> other) {
            return _collection.IsProperSubsetOf(other);
        }

        public bool IsProperSupersetOf(IEnumerable<DimensionBase> other) {
            return _collection.IsProperSupersetOf(other);
        }

        public bool IsSubsetOf(IEnumerable<DimensionBase> other) {
            return _collection.IsSubsetOf(other);
        }

        public bool IsSupersetOf(IEnumerable<DimensionBase> other) {
            return _collection.IsSupersetOf(other);
        }

        public bool Overlaps(IEnumerable<DimensionBase> other) {
            return _collection.Overlaps(other);
        }

        public bool SetEquals(IEnumerable<DimensionBase> other) {
            return _collection.SetEquals(other);
        }

        public void SymmetricExceptWith(IEnumerable<DimensionBase> other) {
            // Unlike the other set operations, this raises Reset even when other leaves the
            // contents unchanged.
            _collection.SymmetricExceptWith(other);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void UnionWith(IEnumerable<DimensionBase> other) {
            // Materializing first lets the null check scan every item before any is inserted, so a
            // null leaves the set untouched and other is enumerated only once.
            var items = other.ToList();
            if (items.Any(o => o == null)) throw new ArgumentNullException();
            var count = Count;
            _collection.UnionWith(items);
            // A union only adds, so a changed count means at least one item went in.
            if (count != Count)
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
        #endregion
        #region ICollection Members

        /// <summary>
        /// The explicit interface form discards the bool result, but null still throws.
        /// </summary>
        void ICollection<DimensionBase>.Add(DimensionBase item) {
            Add(item);
        }

        public void Clear() {
            // Reset fires even when the set was already empty.
            _collection.Clear();
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public bool Contains(DimensionBase item) {
            return _collection.Contains(item);
        }

        public void CopyTo(DimensionBase[] array, int arrayIndex) {
            _collection.CopyTo(array, arrayIndex);
        }

        public int Count {
            get { return _collection.Count; }
        }

        public bool IsReadOnly {
            get { return false; }
        }

        public bool Remove(DimensionBase item) {
            var result = false;
            // An absent item returns false with no event, and the Remove event carries the item
            // but no index.
            result = _collection.Remove(item);
            if (result) {
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item));
            }
            return result;
        }
        #endregion
        #region IEnumerable<DimensionBase> Members

        public IEnumerator<DimensionBase> GetEnumerator() {
            // The inner set's enumerator is returned directly, so changing the collection during
            // enumeration makes it throw.
            return _collection.GetEnumerator();
        }
        #endregion
        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator() {
            return _collection.GetEnumerator();
        }
        #endregion
    }
}
