/*
 * Ranks extension lines by how many connection points they hold, and keeps dimension figures in a
 * list usable through both generic and non-generic list interfaces. The comparer puts lines with
 * more connection points first. DimensionFigure holds only a reference to a segment collection.
 * DimensionFigureCollection passes its work to one private List, so indexing, ordering and
 * exceptions follow List<T>.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows;

namespace BraveRex.Controls.OldPrimitives
{
	public class ExtensionLineComparer : IComparer<ExtensionLine>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Compare(ExtensionLine exLine1, ExtensionLine exLine2)
		{
			// A null line, or a line whose point list is null, compares equal to any other line,
			// so a sort gives it no fixed place.
			if (exLine1 == null || exLine2 == null)
			{
				return 0;
			}
			if (exLine1.ConnectionPoints == null || exLine2.ConnectionPoints == null)
			{
				return 0;
			}
			// Subtracting the first count from the second gives descending order: with 2 points in
			// exLine1 and 5 in exLine2 the result is 3, so exLine1 sorts after exLine2.
			return exLine2.ConnectionPoints.Count - exLine1.ConnectionPoints.Count;
		}
	}
	public class DimensionFigure
	{
		/// <summary>
		/// The setter accepts any value, including null, and nothing here creates a collection, so
		/// a new figure starts with no segments.
		/// </summary>
		private DimensionSegmentCollection _Segments;

		public DimensionSegmentCollection Segments
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Segments;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_Segments = value;
			}
		}
	}
	public class DimensionFigureCollection : IList<DimensionFigure>, ICollection, IList, IEnumerable, IEnumerable<DimensionFigure>, ICollection<DimensionFigure>
	{
		/// <summary>
		/// Walks the owning collection by position, reading Count and the indexer on each step, so
		/// there is no version check and items added during a walk are reached.
		/// </summary>
		public struct Enumerator : IEnumerator<DimensionFigure>, IDisposable, IEnumerator
		{
			private DimensionFigure _current;

			private readonly DimensionFigureCollection _list;

			private int _index;

			public DimensionFigure Current
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _current;
				}
			}

			object IEnumerator.Current
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _current;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Enumerator(DimensionFigureCollection list)
			{
				_list = list;
				_index = 0;
				_current = null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool MoveNext()
			{
				if (_index < _list.Count)
				{
					_current = _list[_index];
					_index++;
					return true;
				}
				// Past the end the index moves beyond Count and Current is cleared, so Current
				// reads null once the walk finishes; Reset starts again from the first item.
				_index = _list.Count + 1;
				_current = null;
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Dispose()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Reset()
			{
				_index = 0;
				_current = null;
			}
		}
		private List<DimensionFigure> _list;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DimensionFigureCollection()
		{
			_list = new List<DimensionFigure>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DimensionFigureCollection(IEnumerable<DimensionFigure> collection)
		{
			// Copies the source items in their order; the List constructor throws for a null
			// source.
			_list = new List<DimensionFigure>(collection);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DimensionFigureCollection(int capacity)
		{
			// Capacity only reserves storage; Count stays zero until items are added.
			_list = new List<DimensionFigure>(capacity);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int IndexOf(DimensionFigure item)
		{
			return _list.IndexOf(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Insert(int index, DimensionFigure item)
		{
			_list.Insert(index, item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveAt(int index)
		{
			_list.RemoveAt(index);
		}

		public DimensionFigure this[int index]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _list[index];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_list[index] = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(DimensionFigure item)
		{
			_list.Add(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			_list.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Contains(DimensionFigure item)
		{
			return _list.Contains(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyTo(DimensionFigure[] array, int arrayIndex)
		{
			_list.CopyTo(array, arrayIndex);
		}

		public int Count
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _list.Count;
			}
		}

		public bool IsReadOnly
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Always false, so callers may add, remove and replace figures.
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Remove(DimensionFigure item)
		{
			return _list.Remove(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerator<DimensionFigure> GetEnumerator()
		{
			// Returns the inner list's enumerator rather than the nested struct, so changing the
			// collection during a foreach makes the next step throw.
			return _list.GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IEnumerator IEnumerable.GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		int IList.Add(object value)
		{
			// Goes through List's non-generic Add, which throws for a value that is not a
			// DimensionFigure and returns the new item's index.
			return ((IList)_list).Add(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IList.Clear()
		{
			_list.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		bool IList.Contains(object value)
		{
			// The as cast turns a value of another type into null, so passing a string asks
			// whether the list holds a null entry.
			return _list.Contains(value as DimensionFigure);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		int IList.IndexOf(object value)
		{
			return _list.IndexOf(value as DimensionFigure);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IList.Insert(int index, object value)
		{
			// A value of another type is inserted as null rather than rejected.
			_list.Insert(index, value as DimensionFigure);
		}

		bool IList.IsFixedSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ((IList)_list).IsFixedSize;
			}
		}

		bool IList.IsReadOnly
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ((IList)_list).IsReadOnly;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IList.Remove(object value)
		{
			((IList)_list).Remove(value as DimensionFigure);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IList.RemoveAt(int index)
		{
			((IList)_list).RemoveAt(index);
		}

		object IList.this[int index]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _list[index];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// As with Insert, a value of another type is stored as null at that index.
				_list[index] = value as DimensionFigure;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ICollection.CopyTo(Array array, int index)
		{
			((ICollection)_list).CopyTo(array, index);
		}

		int ICollection.Count
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _list.Count;
			}
		}

		bool ICollection.IsSynchronized
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ((ICollection)_list).IsSynchronized;
			}
		}

		object ICollection.SyncRoot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Locking on this object locks the inner list's own sync root.
				return ((ICollection)_list).SyncRoot;
			}
		}
	}
}
