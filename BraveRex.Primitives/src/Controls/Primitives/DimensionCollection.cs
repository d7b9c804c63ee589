/*
 * Keeps a mutable set of DimensionBase items in which membership is decided by
 * DimensionBaseComparer rather than by reference, and exposes it through both the ISet and
 * ICollection interfaces. Apart from IsReadOnly, every member works on one private HashSet built
 * with that comparer. As a result, the set operations, lookups and removals all share the same
 * notion of equality. Both Add paths reject null items before they reach the HashSet, while the
 * other members pass their arguments straight through.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;

namespace BraveRex.Controls.Primitives
{
    public class DimensionCollection : ICollection<DimensionBase>, ISet<DimensionBase>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DimensionCollection()
        {
            // The comparer is supplied here so that two distinct DimensionBase objects that it
            // treats as equal take up one slot.
            _items = new HashSet<DimensionBase>(new DimensionBaseComparer());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]

        public DimensionCollection(IEnumerable<DimensionBase> collection)
        {
            // Items from collection are copied in through the comparer, so duplicates under it
            // collapse; for example, three inputs of which two compare equal give a Count of 2.
            _items = new HashSet<DimensionBase>(collection, new DimensionBaseComparer());
        }

        // from ISet<DimensionBase>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(DimensionBase item)
        {
            // Null is refused before reaching the HashSet. A duplicate under the comparer is not
            // an error and just yields false from HashSet.Add.
            if (item == null)
                throw new ArgumentNullException();

            return _items.Add(item);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExceptWith(IEnumerable<DimensionBase> other)
        {
            // The set operations pass other straight through, so a null other raises the HashSet's
            // ArgumentNullException, and equality again follows the comparer.
            _items.ExceptWith(other);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IntersectWith(IEnumerable<DimensionBase> other)
        {
            _items.IntersectWith(other);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsProperSubsetOf(IEnumerable<DimensionBase> other)
        {
            return _items.IsProperSubsetOf(other);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsProperSupersetOf(IEnumerable<DimensionBase> other)
        {
            return _items.IsProperSupersetOf(other);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSubsetOf(IEnumerable<DimensionBase> other)
        {
            return _items.IsSubsetOf(other);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSupersetOf(IEnumerable<DimensionBase> other)
        {
            return _items.IsSupersetOf(other);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Overlaps(IEnumerable<DimensionBase> other)
        {
            return _items.Overlaps(other);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetEquals(IEnumerable<DimensionBase> other)
        {
            return _items.SetEquals(other);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SymmetricExceptWith(IEnumerable<DimensionBase> other)
        {
            _items.SymmetricExceptWith(other);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnionWith(IEnumerable<DimensionBase> other)
        {
            _items.UnionWith(other);
        }

        // from ICollection<DimensionBase>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ICollection<DimensionBase>.Add(DimensionBase item)
        {
            // The null rejection below doubles as the contract precondition for this overload.
            if (item == null)
                throw new ArgumentNullException();
            Contract.EndContractBlock();

            // The bool result of HashSet.Add is dropped because ICollection.Add returns void, so
            // adding a duplicate through this interface is silently ignored.
            _items.Add(item);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            _items.Clear();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(DimensionBase item)
        {
            return _items.Contains(item);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(DimensionBase[] array, int arrayIndex)
        {
            _items.CopyTo(array, arrayIndex);
        }
        public int Count { [MethodImpl(MethodImplOptions.NoInlining)] get { return _items.Count; } }
        public bool IsReadOnly { [MethodImpl(MethodImplOptions.NoInlining)] get { return false; } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Remove(DimensionBase item)
        {
            // Returns false when no item equal under the comparer is present.
            return _items.Remove(item);
        }

        // from IEnumerable<DimensionBase>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<DimensionBase> GetEnumerator()
        {
            // Enumeration follows the HashSet's internal order, which is not guaranteed to be
            // insertion order; changing the set while enumerating makes the enumerator throw.
            return _items.GetEnumerator();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        /// <summary>
        /// The one store behind every member; it is readonly, so the comparer chosen at
        /// construction holds for the object's whole lifetime.
        /// </summary>
        private readonly HashSet<DimensionBase> _items;
    }
}
