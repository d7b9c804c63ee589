using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BraveRex.Data
{
	/// <summary>
	/// Single-selection collection of <see cref="BaseData"/> objects that implements <see cref="INotifyPropertyChanged"/>.
	/// </summary>
	/// <typeparam name="T">The type of selectable item.</typeparam>
	public class SelectableCollection<T> : BaseData where T : BaseData, new()
	{
		private ObservableCollection<T> _items;
		private int _index;
		private bool _insertionMode;
		private T _clonedItem;
		private int _maxInsertions;

		#region Constructor

		/// <summary>Initializes a new instance of the <see cref="SelectableCollection{T}"/> class.</summary>
		/// <param name="items">The underlying list of data.</param>
		public SelectableCollection(ObservableCollection<T> items)
		{
			_index = 0;
			_insertionMode = false;
			_clonedItem = default(T);
			_maxInsertions = -1;
			setup(items, false, -1);
		}

		/// <summary>Initializes a new instance of the <see cref="SelectableCollection{T}"/> class.</summary>
		/// <param name="items">The underlying list of data.</param>
		/// <param name="useClone">A value indicating whether to clone items when adding them to the underlying collection.</param>
		public SelectableCollection(ObservableCollection<T> items, bool useClone)
		{
			_index = 0;
			_insertionMode = false;
			_clonedItem = default(T);
			_maxInsertions = -1;
			setup(items, useClone, -1);
		}

		/// <summary>Initializes a new instance of the <see cref="SelectableCollection{T}"/> class.</summary>
		/// <param name="items">The underlying list of data.</param>
		/// <param name="maxInsertions">The maximum quantity of insertion items to add to the underlying collection.</param>
		public SelectableCollection(ObservableCollection<T> items, int maxInsertions)
		{
			_index = 0;
			_insertionMode = false;
			_clonedItem = default(T);
			_maxInsertions = -1;
			setup(items, false, maxInsertions);
		}

		/// <summary>Initializes a new instance of the <see cref="SelectableCollection{T}"/> class.</summary>
		/// <param name="items">The underlying list of data.</param>
		/// <param name="useClone">A value indicating whether to clone items when adding them to the underlying collection.</param>
		/// <param name="maxInsertions">The maximum quantity of insertion items to add to the underlying collection.</param>
		public SelectableCollection(ObservableCollection<T> items, bool useClone, int maxInsertions)
		{
			_index = 0;
			_insertionMode = false;
			_clonedItem = default(T);
			_maxInsertions = -1;
			setup(items, useClone, maxInsertions);
		}

		private void setup(ObservableCollection<T> items, bool useClone, int maxInsertions)
		{
			// A null list is replaced by an empty one so every later member can use _items without
			// a null check.
			_items = items == null ? new ObservableCollection<T>() : items;
			// Any add, remove or move clamps the index back into range and raises Selected when
			// the current item changed.
			_items.CollectionChanged += itemsCollectionChanged;
			_insertionMode = useClone;
			// In insertion mode the clone must exist from the start, so the first item (index 0)
			// is cloned straight away; an empty list leaves the clone at its default.
			if (_insertionMode) _index = itemsCollectionChanged(_items, _items, _index, _index);
			_maxInsertions = maxInsertions;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the underlying list of data.
		/// </summary>
		/// <value>An <see cref="ObservableCollection{T}"/>.</value>
		public ObservableCollection<T> Items { get { return _items; } }

		/// <summary>
		/// Gets or sets the item at the specified index.
		/// </summary>
		/// <value>A <see cref="BaseData"/> object.</value>
		public T this[int index]
		{
			get { return GetSelected(_items, index); }
			set
			{
				var oldItem = GetSelected(_items, _index);
				var i = SetSelected(_items, index, value);
				// Only a write to the selected slot is announced, so the clone and Selected follow
				// the new item.
				if (i == _index) this.Index = i;
				if (i == _index && oldItem != value) OnPropertyChanged("Selected");
			}
		}

		/// <summary>
		/// Gets or sets the current item index.
		/// </summary>
		/// <value>Numeric index of the current item.</value>
		public int Index
		{
			get { return _index; }
			set
			{
				if (value < 0) return;
				// Out-of-range values are ignored silently, so an empty list keeps index 0.
				if (!(value < _items.Count)) return;
				var oldIndex = _index;
				_index = value;
				OnPropertyChanged("Index");
				// Runs after the Index notification so the clone is refreshed for the newly
				// selected item.
				_index = itemsCollectionChanged(_items, _items, oldIndex, _index);
			}
		}

		/// <summary>
		/// Gets or sets the current item.
		/// </summary>
		/// <value>A <see cref="BaseData"/> object.</value>
		[XmlIgnore]
		public T Selected
		{
			get { return GetSelected(_items, _index); }
			set
			{
				var index = 0;
				while (index < _items.Count)
				{
					// Compared by reference, so an equal but distinct copy is not found and the
					// index stays unchanged.
					if (_items[index] == value)
					{
						this.Index = index;
						return;
					}
					index++;
				}
			}
		}

		/// <summary>
		/// Gets or sets the current insertion item.
		/// </summary>
		/// <value>A <see cref="BaseData"/> object.</value>
		[XmlIgnore]
		public T Insertion
		{
			get { return _insertionMode ? _clonedItem : Selected; }
			set
			{
				// In insertion mode a fresh clone is inserted, so IndexOf finds it only if T
				// defines value equality; otherwise every insertion adds a new top entry.
				var oldItem = Selected;
				var item = _insertionMode ? DeepCloner.DeepClone(value) : value;
				var index = _items.IndexOf(item);
				if (index < 0)
				{
					_items.Insert(0, item);
					// Zero or negative means no cap. With a cap of 5 and 5 items, inserting a
					// sixth drops the last one, leaving 5.
					if (_maxInsertions > 0)
						if (_items.Count > _maxInsertions) _items.RemoveAt(_items.Count - 1);
				}
				else
				{
					_items.Move(index, 0);
				}
				// The inserted or moved item is now at 0, so it becomes the selection and, in
				// insertion mode, is re-cloned. It is compared with the item selected before the
				// change, as the list itself now holds the new item at an old index of 0.
				this.Index = itemsCollectionChanged(new[] { oldItem }, _items, 0, 0);
				OnPropertyChanged("Insertion");
			}
		}

		/// <summary>
		/// Gets or sets the cloned item.
		/// </summary>
		/// <value>A <see cref="BaseData"/> object.</value>
		public T SelectedClone
		{
			get { return _clonedItem; }
			set
			{
				_clonedItem = DeepCloner.DeepClone(value);
				OnPropertyChanged("SelectedClone");
			}
		}

		#endregion

		#region Methods

		private void itemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			_index = itemsCollectionChanged(_items, _items, _index, _index);
		}

		private int itemsCollectionChanged(IList oldItems, IList newItems, int oldIndex, int newIndex)
		{
			var oldData = GetSelected(oldItems, oldIndex);
			// The index is clamped to the last item, or to 0 when empty. For example, with 3 items
			// and index 5 it becomes 2.
			if (newItems != null && !(newIndex < newItems.Count))
			{
				newIndex = newItems.Count - 1;
				if (newIndex < 0) newIndex = 0;
				// Raised when clamping, since the clone may now belong to a removed item.
				OnPropertyChanged("SelectedClone");
			}
			var newData = GetSelected(newItems, newIndex);
			var itemChanged = oldData != newData;

			if (itemChanged) OnPropertyChanged("Selected");
			// The clone is replaced on every call, even when the same item stays selected, so
			// edits to it are discarded.
			if (_insertionMode && newData != null) SelectedClone = newData;
			return newIndex;
		}

		/// <summary>
		/// Gets the current item in the specified items collection by index.
		/// </summary>
		/// <param name="items">The items collection.</param>
		/// <param name="index">The index.</param>
		/// <returns>A <see cref="BaseData"/> object.</returns>
		public static T GetSelected(IList items, int index)
		{
			if (items == null || index < 0) return default(T);
			if (!(index < items.Count)) return default(T);
			// Uses "as", so an entry that is not a T gives null rather than throwing.
			return items[index] as T;
		}

		/// <summary>
		/// Sets the current item in the specified items collection by index.
		/// </summary>
		/// <param name="items">The items collection.</param>
		/// <param name="index">The index.</param>
		/// <param name="item">The item.</param>
		/// <returns>An <see cref="int"/> index of the current item.</returns>
		public static int SetSelected(IList items, int index, T item)
		{
			// -1 tells the indexer that nothing was written; it never equals a valid _index.
			if (items == null || index < 0) return -1;
			if (!(index < items.Count)) return -1;
			if (item == null) return -1;
			items[index] = item;
			return index;
		}

		#endregion
	}
}
