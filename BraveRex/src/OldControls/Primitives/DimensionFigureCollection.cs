using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BraveRex.OldControls.Primitives
{
    /// <summary>
    /// Wraps a List of DimensionFigure, so order, duplicates and null entries follow List rules.
    /// Generic and non-generic members share the one list, so an item added through either is seen
    /// by both.
    /// </summary>
    public class DimensionFigureCollection : IList<DimensionFigure>, ICollection, IList
    {
        #region Fields (1)

        /// <summary>
        /// Internal List of DimensionFigure
        /// </summary>
        private List<DimensionFigure> _list;

        #endregion Fields

        #region Constructors (3)

        /// <summary>
        /// Constructor
        /// </summary>
        public DimensionFigureCollection()
        {
            _list = new List<DimensionFigure>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="collection">Collection of figures</param>
        public DimensionFigureCollection(IEnumerable<DimensionFigure> collection)
        {
            _list = new List<DimensionFigure>(collection);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="capacity">Capacity of the collection</param>
        public DimensionFigureCollection(Int32 capacity)
        {
            _list = new List<DimensionFigure>(capacity);
        }

        #endregion Constructors

        #region Methods (10)

        /// <summary>
        /// Returns the index of the specified element
        /// </summary>
        /// <param name="item">The element</param>
        /// <returns>Index of the element, if found; -1 otherwise</returns>
        public Int32 IndexOf(DimensionFigure item)
        {
            return _list.IndexOf(item);
        }

        /// <summary>
        /// Inserts the specified element at the specified index
        /// </summary>
        /// <param name="index">The specified index</param>
        /// <param name="item">Item to insert</param>
        public void Insert(Int32 index, DimensionFigure item)
        {
            _list.Insert(index, item);
        }

        /// <summary>
        /// Removes the element at the specified index
        /// </summary>
        /// <param name="index">Index of the element to be removed</param>
        public void RemoveAt(Int32 index)
        {
            _list.RemoveAt(index);
        }

        /// <summary>
        /// Adds the specified element to the collection
        /// </summary>
        public void Add(DimensionFigure item)
        {
            _list.Add(item);
        }

        /// <summary>
        /// Clears the collection
        /// </summary>
        public void Clear()
        {
            _list.Clear();
        }

        /// <summary>
        /// Determines whether the specified element exists in the collection
        /// </summary>
        /// <param name="item">The specified element</param>
        public Boolean Contains(DimensionFigure item)
        {
            return _list.Contains(item);
        }

        /// <summary>
        /// Copies the elements of the collection starting at the specified array index in the provided array
        /// </summary>
        /// <param name="array">Array in which the elements will be copied</param>
        /// <param name="arrayIndex">The starting index of the provided array</param>
        public void CopyTo(DimensionFigure[] array, Int32 arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Removes the specified element from the collection
        /// </summary>
        /// <param name="item">The element to remove</param>
        /// <returns>True, if the element was removed; otherwise, false</returns>
        public Boolean Remove(DimensionFigure item)
        {
            return _list.Remove(item);
        }

        /// <summary>
        /// Gets Enumerator of the collection
        /// </summary>
        /// <returns></returns>
        public IEnumerator<DimensionFigure> GetEnumerator()
        {
            // This returns the List enumerator, not the nested Enumerator struct, so foreach fails
            // if the list changes during the loop.
            return _list.GetEnumerator();
        }

        /// <summary>
        /// Gets Enumerator of the collection
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion Methods

        #region Properties (7)

        /// <summary>
        /// Gets the number of elements in the collection
        /// </summary>
        public Int32 Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// Gets a value indicating whether the collection is read-only
        /// </summary>
        public Boolean IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether the System.Collections.IList object is read-only.
        /// </summary>
        /// <value>true if the System.Collections.IList is read-only; otherwise, false.</value>
        Boolean IList.IsReadOnly
        {
            // This reports the list's own flag, which is false, the same as the public IsReadOnly.
            get { return (_list as IList).IsReadOnly; }
        }

        /// <summary>
        /// Gets a value indicating whether the System.Collections.IList object has a fixed size.
        /// </summary>
        /// <value>true if the System.Collections.IList has a fixed size; otherwise, false.</value>
        Boolean IList.IsFixedSize
        {
            get { return (_list as IList).IsFixedSize; }
        }

        int IList.Add(Object value)
        {
            // This passes the object straight to the list's non-generic Add, so a value that is
            // not a DimensionFigure throws instead of being stored.
            return (_list as IList).Add(value);
        }

        void IList.Clear()
        {
            _list.Clear();
        }

        bool IList.Contains(Object value)
        {
            // The cast turns a wrong-typed value into null, so this reports whether a null entry
            // exists rather than failing.
            return _list.Contains(value as DimensionFigure);
        }

        int IList.IndexOf(Object value)
        {
            // A wrong-typed value becomes null here, so the result is the index of the first null
            // entry, or -1 if there is none.
            return _list.IndexOf(value as DimensionFigure);
        }

        void IList.Insert(int index, Object value)
        {
            // Unlike IList.Add, a wrong-typed value is inserted as a null entry instead of being
            // rejected.
            _list.Insert(index, value as DimensionFigure);
        }

        void IList.Remove(Object value)
        {
            // A wrong-typed value becomes null here, so this removes the first null entry if one
            // exists.
            _list.Remove(value as DimensionFigure);
        }

        void IList.RemoveAt(int index)
        {
            _list.RemoveAt(index);
        }

        /// <summary>
        /// Gets or sets an element with the specified index
        /// </summary>
        /// <param name="index">The specified index</param>
        /// <returns>The specified element</returns>
        public DimensionFigure this[Int32 index]
        {
            get { return _list[index]; }
            set { _list[index] = value; }
        }

        Object IList.this[int index]
        {
            get { return _list[index]; }
            // A wrong-typed value is stored as null instead of throwing.
            set { _list[index] = value as DimensionFigure; }
        }
        
        void ICollection.CopyTo(Array array, Int32 index)
        {
            (_list as ICollection).CopyTo(array, index);
        }

        Int32 ICollection.Count
        {
            get { return _list.Count; }
        }

        Boolean ICollection.IsSynchronized
        {
            get { return (_list as ICollection).IsSynchronized; }
        }

        Object ICollection.SyncRoot
        {
            get { return (_list as ICollection).SyncRoot; }
        }

        #endregion Properties

        #region Nested Types (1)

        /// <summary>
        /// Enumerator of the DimensionFigureCollection
        /// </summary>
        public struct Enumerator : IEnumerator<DimensionFigure>
        {
            #region Fields (3)

            /// <summary>
            /// The DimensionFigureCollection
            /// </summary>
            private DimensionFigureCollection _list;

            /// <summary>
            /// The current index
            /// </summary>
            private Int32 _index;

            /// <summary>
            /// The current DimensionFigure object
            /// </summary>
            private DimensionFigure _current;

            #endregion Fields

            #region Constructors (1)

            /// <summary>
            /// The constructor
            /// </summary>
            /// <param name="list"></param>
            internal Enumerator(DimensionFigureCollection list)
            {
                // The enumerator reads the live collection by index, so changes made during
                // enumeration are not detected.
                _list = list;
                _index = 0;
                _current = null;
            }

            #endregion Constructors

            #region Properties (2)

            /// <summary>
            /// Gets the current DimensionFigure object
            /// </summary>
            public DimensionFigure Current
            {
                get { return _current; }
            }

            Object IEnumerator.Current
            {
                get { return _current; }
            }

            #endregion Properties

            #region Methods (4)

            /// <summary>
            /// Implicit disposal
            /// </summary>
            public void Dispose()
            {
            }

            /// <summary>
            /// Gets the next element
            /// </summary>
            /// <returns>True, if next element was obtained successfully; otherwise, false</returns>
            public Boolean MoveNext()
            {
                // Once past the end, the index is pushed one beyond Count so later calls keep
                // returning false until Reset, even if items are added after.
                if (_index >= _list.Count)
                {
                    _index = _list.Count + 1;
                    _current = null;
                    return false;
                }

                // With 3 items, calls read indexes 0, 1 and 2, and the fourth call returns false
                // with Current set to null.
                _current = _list[_index];

                _index++;

                return true;
            }

            /// <summary>
            /// Resets the enumerator to the initial position
            /// </summary>
            public void Reset()
            {
                // Index 0 means the next MoveNext yields the first element again. Current stays
                // null until then.
                _index = 0;
                _current = null;
            }

            #endregion Methods
        }

        #endregion Nested Types
    }
}
