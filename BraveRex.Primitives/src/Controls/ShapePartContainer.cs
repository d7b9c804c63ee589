/*
 * Holds an ordered list of shape parts and mirrors each part's Visual into the child collection of
 * one ContainerVisual, so adding a part to the list also places it in the visual tree. Alongside
 * the list it keeps two lookup dictionaries, one by name and one by visual, which Add, Insert,
 * Remove, RemoveAt, Clear and the indexer update together. Index-based members assume that the
 * visual children and the list share positions, and the positional mutators keep this by changing
 * both at the same index. The non-generic IList members cast their argument to T and forward to
 * the typed members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using BraveRex.Controls.Primitives;

namespace BraveRex.Controls
{
    public class ShapePartContainer<T> : IList, IList<T>, IShapePartContainer<T>
        where T : class, IShapePart
    {
        public ContainerVisual Container { [MethodImpl(MethodImplOptions.NoInlining)] get { return _visual; } }

        public ShapePartContainer()
        {
            // Field initializers run before this body, so _visual already exists here; its
            // children collection is cached so that every mutator edits the same VisualCollection.
            _shapePartVisuals = _visual.Children;
        }

        public ContainerVisual GetContainerVisual()
        {
            return _visual;
        }
        internal ContainerVisual Visual { [MethodImpl(MethodImplOptions.NoInlining)] get { return _visual; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(T item)
        {
            // The visual is appended first, then the maps are updated, and the sequence is updated
            // last, which keeps each visual's child index equal to its part's list index.
            _shapePartVisuals.Add(item.Visual);

            // Whether or not the name is new, the name entry ends up pointing at this part, so
            // with two parts named "a", FindByName returns the one added last.
            if (!_shapePartsByName.ContainsKey(item.Name))
                _shapePartsByName.Add(item.Name, item);

            // Dictionary.Add throws when this visual is already a key, so each visual can belong
            // to only one part.
            _shapePartsByVisual.Add(item.Visual, item);

            _shapePartsByName[item.Name] = item;
            _shapePartsByVisual[item.Visual] = item;

            _shapePartsSequence.Add(item);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            var collection = _shapePartVisuals;
            var count = collection.Count;

            // When the visual collection is empty, the method returns early and leaves the maps
            // and the sequence as they are.
            if (count <= 0)
                return;

            var array = new Visual[count];

            for (var i = 0; i < count; i++)
            {
                array[i] = collection[i];
            }

            // Visuals leave the ContainerVisual before the lookups and the sequence are emptied.
            collection.Clear();

            _shapePartsByName.Clear();
            _shapePartsByVisual.Clear();

            _shapePartsSequence.Clear();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(T item)
        {
            // Membership is a linear search of the sequence using T's Equals, not a dictionary
            // lookup.
            return _shapePartsSequence.Contains(item);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(Array array, int index)
        {
            ((ICollection)_shapePartsSequence).CopyTo(array, index);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(T[] array, int arrayIndex)
        {
            _shapePartsSequence.CopyTo(array, arrayIndex);
        }
        public virtual int Count { [MethodImpl(MethodImplOptions.NoInlining)] get { return _shapePartsSequence.Count; } }
        public bool IsReadOnly { [MethodImpl(MethodImplOptions.NoInlining)] get { return false; } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IndexOf(T item)
        {
            return _shapePartsSequence.IndexOf(item);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(int index, T item)
        {
            var visual = item.Visual;
            // The same index is used for the visual children and the sequence, so their positions
            // stay aligned.
            _shapePartVisuals.Insert(index, visual);
            // As in Add, a duplicate name replaces the name lookup entry instead of throwing.
            _shapePartsByName[item.Name] = item;
            // Dictionary.Add throws here when the visual is already held by another part.
            _shapePartsByVisual.Add(visual, item);
            _shapePartsSequence.Insert(index, item);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Remove(T item)
        {
            var visual = item.Visual;

            // Only a part in the sequence is removed, and the name entry only when it maps to
            // this part.
            if (!_shapePartsSequence.Contains(item))
                return false;

            // The visual is removed from the ContainerVisual's children by reference.
            _shapePartVisuals.Remove(visual);
            T named;
            // For example, if parts A and then B are both named "x", the name maps to B, so
            // removing A leaves "x" still finding B.
            if (_shapePartsByName.TryGetValue(item.Name, out named) && named == item)
                _shapePartsByName.Remove(item.Name);
            _shapePartsByVisual.Remove(visual);

            return _shapePartsSequence.Remove(item);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAt(int index)
        {
            // The visual at index is removed first, and the part is then read from the same index
            // of the sequence, which depends on both collections sharing positions; an index
            // outside 0 to Count-1 throws from the visual collection.
            _shapePartVisuals.RemoveAt(index);

            var item = _shapePartsSequence[index];
            var visual = item.Visual;

            T named;
            if (_shapePartsByName.TryGetValue(item.Name, out named) && named == item)
                _shapePartsByName.Remove(item.Name);
            _shapePartsByVisual.Remove(visual);

            _shapePartsSequence.RemoveAt(index);
        }
        /// <summary>
        /// Reports true only when both the visual children and the sequence report being
        /// synchronized; SyncRoot is the container itself.
        /// </summary>
        public virtual bool IsSynchronized { [MethodImpl(MethodImplOptions.NoInlining)] get { return _shapePartVisuals.IsSynchronized && ((ICollection)_shapePartsSequence).IsSynchronized; } }
        public virtual object SyncRoot { [MethodImpl(MethodImplOptions.NoInlining)] get { return this; } }
        public T this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _shapePartsSequence[index]; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                var item = _shapePartsSequence[index];

                // Assigning a part equal to the current one changes nothing. Otherwise the old
                // part's name and visual entries are dropped, and the new part's are added with
                // Dictionary.Add, which throws if another part already holds that name or visual.
                if (!item.Equals(value))
                {
                    _shapePartsByName.Remove(item.Name);
                    _shapePartsByVisual.Remove(item.Visual);

                    // The new visual replaces the old one at the same child index, which keeps the
                    // list and the visuals aligned.
                    _shapePartVisuals[index] = value.Visual;

                    _shapePartsByName.Add(value.Name, value);
                    _shapePartsByVisual.Add(value.Visual, value);

                    _shapePartsSequence[index] = value;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<T> GetEnumerator()
        {
            return _shapePartsSequence.GetEnumerator();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ContractAbbreviator]
        static void ShapePartArgumentNullExceptionIfNotNull(object value)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static T AssertIsNotTWhenNotNull(object value)
        {
            ShapePartArgumentNullExceptionIfNotNull(value);
            // The as cast turns a value that is not a T into null, and the typed member then
            // receives that null.
            return value as T;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        int IList.Add(object value) { Add(AssertIsNotTWhenNotNull(value)); return Count - 1; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IList.Clear() { Clear(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IList.Contains(object value) { return Contains(AssertIsNotTWhenNotNull(value)); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        int IList.IndexOf(object value) { return IndexOf(AssertIsNotTWhenNotNull(value)); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IList.Insert(int index, object value) { Insert(index, AssertIsNotTWhenNotNull(value)); }
        bool IList.IsFixedSize { [MethodImpl(MethodImplOptions.NoInlining)] get { return false; } }
        bool IList.IsReadOnly { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsReadOnly; } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IList.Remove(object value) { Remove(AssertIsNotTWhenNotNull(value)); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IList.RemoveAt(int index) { RemoveAt(index); }
        object IList.this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[index]; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this[index] = AssertIsNotTWhenNotNull(value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T FindByName(string name)
        {
            T part;
            // A missing name leaves part at its default, so FindByName returns null rather than
            // throwing.
            _shapePartsByName.TryGetValue(name, out part);
            return part;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T FindByVisual(Visual visual)
        {
            T part;
            _shapePartsByVisual.TryGetValue(visual, out part);
            return part;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RemoveByName(string name)
        {
            // Unlike FindByName, the dictionary indexer throws KeyNotFoundException for an unknown
            // name; a known name removes the part the name currently maps to.
            return Remove(_shapePartsByName[name]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RemoveByVisual(Visual visual)
        {
            // An unknown visual throws KeyNotFoundException here, whereas FindByVisual returns
            // null for it.
            return Remove(_shapePartsByVisual[visual]);
        }

        /// <summary>
        /// The root visual; its Children collection is _shapePartVisuals.
        /// </summary>
        private readonly ContainerVisual _visual = new ContainerVisual();
        private readonly VisualCollection _shapePartVisuals;
        private readonly List<T> _shapePartsSequence = new List<T>();
        /// <summary>
        /// Holds the most recently added or inserted part for each name.
        /// </summary>
        private readonly Dictionary<string, T> _shapePartsByName = new Dictionary<string, T>();
        private readonly Dictionary<Visual, T> _shapePartsByVisual = new Dictionary<Visual, T>();
    }
}
