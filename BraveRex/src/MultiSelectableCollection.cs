using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Controls;
using System.Xml.Serialization;


namespace
  BraveRex.Data
{
  /// <summary>
  /// Holds records that several selectors browse at once, keeping each selector's index on the same
  /// record as the list changes.
  /// </summary>
  [Serializable]
  public class MultiSelectableCollection<T> : BaseData
    where T : BaseData, new()
  {
      #region Fields

      #region Fields ( Protected, Instance )
      private ObservableCollection<T> items;
      private bool useClone;
      private int maxInsertions;
      private SelectorList<T> selectors;
      #endregion Fields ( Protected, Instance )

      #endregion Fields

      #region Constructors
      public MultiSelectableCollection()
      { Constructor(false, -1); }

      public MultiSelectableCollection(bool useClone)
      { Constructor(useClone, -1); }

      public MultiSelectableCollection(int maxInsertions)
      { Constructor(false, maxInsertions); }

      public MultiSelectableCollection(bool useClone, int maxInsertions)
      { Constructor(useClone, maxInsertions); }

      /// <summary>
      /// A negative maxInsertions means no cap.
      /// </summary>
      private void Constructor(bool useClone, int maxInsertions)
      {
        this.maxInsertions = maxInsertions;
        items = new ObservableCollection<T>();
        items.CollectionChanged += new
          NotifyCollectionChangedEventHandler(ItemsCollectionChanged);
        selectors = new SelectorList<T>();
        selectors.CollectionChanged += new
          NotifyCollectionChangedEventHandler(SelectorsCollectionChanged);
        this.useClone = useClone;
      }
      #endregion Constructors

      #region Properties
      /// <summary>
      /// A new list becomes the view source of the attached selectors too, as it is when they are
      /// attached (the project reader replaces the bolt lists after its selectors are attached).
      /// </summary>
      public ObservableCollection<T> Items
      { get { return items; } set { items = value; foreach (Selector<T> selector in selectors) selector.View.Source = items; } }

      [XmlIgnore] 
      public SelectorList<T> Selectors
      {
        get { return selectors; }
        set
        {
          // prevent setting to null
          // prevent setting to the same Selectors list
          if (value != null && value != selectors) {
            // IMPORTANT; detach events before
            // KLUDGE: stop calling numerous Detached/Attached events
            selectors.CollectionChanged -= new
              NotifyCollectionChangedEventHandler(SelectorsCollectionChanged);
            foreach (Selector<T> selector0 in selectors) {
              OnSelectorDetached(selector0);
            }
            // overwrite selectors
            selectors = value;
            // attach new items to seletors items retriever
            foreach (Selector<T> selector0 in selectors) {
              OnSelectorAttached(selector0);
            }
            // IMPORTANT; reattach events after
            selectors.CollectionChanged += new
              NotifyCollectionChangedEventHandler(SelectorsCollectionChanged);
          }
        }
      }
      #endregion Properties

      #region Methods Event-Handling
      private void RetrieveCollection(Object sender, 
        MultiSelectEventArgs<T> e)
      {
        // set the provider
        e.Items = this;
      }

      /// <summary>
      /// Every change to items is replayed against each attached selector so its Index follows the
      /// record it was on.
      /// </summary>
      private void ItemsCollectionChanged(Object sender,
        NotifyCollectionChangedEventArgs e)
      {
        // avoid iterating and counting items each time
        // for each render, very rudimentary and I hate linqs so
        foreach (Selector<T> selector in selectors)
          ItemsCollectionChanged(selector, e);
      }
      
      private void ItemsCollectionChanged
      (
        Selector<T> selector,
        NotifyCollectionChangedEventArgs e
      ) {
        // The selector's index is adjusted locally and written back once at the end, followed by a
        // refresh.
        int index = selector.Index;
        switch (e.Action) {
          case NotifyCollectionChangedAction.Replace:
            // refresh current item, forcing a new render
            selector.Index = index;
            break;
          // Inserting 2 records at 3 moves a selector at 5 to 7; a selector at 3 also shifts,
          // staying on its old record.
          case NotifyCollectionChangedAction.Add:
            // if current item is after the insertion, shift index
            if (index >= e.NewStartingIndex)
              index += e.NewItems.Count;
            break;
          // Removing 2 records at 4 moves a selector at 7 to 5; a selector at 4 or 5 lands on 3,
          // or on 0 when the removal starts at 0.
          case NotifyCollectionChangedAction.Remove:
            // nothing to do if current item is before removal
            // decrement if current item is after the removal
            // if current item is after, select item before
            // if current item is before, refresh
            if (index >= e.OldStartingIndex) {
              if (index >= e.OldStartingIndex + e.OldItems.Count)
                index -= e.OldItems.Count;
              else
                index = e.OldStartingIndex == 0 ?
                  0 : e.OldStartingIndex - 1;
            } else {
              // A selector before the removed range keeps its index, so it only refreshes and
              // returns, skipping the Index write below.
              selector.Refresh ();
              return;
            }
            break;
          // A selector on the moved record follows it; one between the old and new positions steps
          // one range toward the old position.
          case NotifyCollectionChangedAction.Move:
            // doesn't really matter...
            if (index >= e.OldStartingIndex
              && index < e.OldStartingIndex + e.OldItems.Count)
              {
                index -= e.OldStartingIndex;
                index += e.NewStartingIndex;
              }
            else if (e.NewStartingIndex > e.OldStartingIndex
              && index >= e.OldStartingIndex + e.OldItems.Count
              && index < e.NewStartingIndex + e.NewItems.Count)
              index -= e.NewItems.Count;
            else if (e.NewStartingIndex < e.OldStartingIndex
              && index >= e.NewStartingIndex
              && index < e.OldStartingIndex)
              index += e.NewItems.Count;
            break;
          // OldItems[index] assumes the old index is still within OldItems; the result is then
          // clamped into 0..NewItems.Count-1, falling back to 0.
          case NotifyCollectionChangedAction.Reset:
            // keep selection, if it referes to the same object
            T selectedItem = default(T);
            if (e.OldItems != null && e.OldItems.Count > 0)
            {
              selectedItem = e.OldItems[index] as T;
            }
            if (selectedItem != null)
            {
              index = e.NewItems.IndexOf(selectedItem);
            }
            if (index < 0 || e.NewItems == null || e.NewItems.Count == 0)
              index = 0;
            else if (index >= e.NewItems.Count)
              index = e.NewItems.Count - 1;
            break;
        }
        selector.Index = index;
        selector.Refresh();
      }

      /// <summary>
      /// Move only reorders selectors, so it needs no attach or detach; every other action detaches
      /// old selectors before attaching new ones.
      /// </summary>
      private void SelectorsCollectionChanged
      (
        Object sender,
        NotifyCollectionChangedEventArgs e
      ) {
        switch (e.Action) {
          case NotifyCollectionChangedAction.Add:
          case NotifyCollectionChangedAction.Remove:
          case NotifyCollectionChangedAction.Replace:
          case NotifyCollectionChangedAction.Reset:
            // stop referencing for detached seletor
            if (e.OldItems != null)
              for (int i = e.OldItems.Count - 1; i >= 0; i--)
                OnSelectorDetached(e.OldItems[i] as Selector<T>);

            // start referencing for new attached selectors
            if (e.NewItems != null) {
              for (int i = e.NewItems.Count - 1; i >= 0; i--) {
                OnSelectorAttached(e.NewItems[i] as Selector<T>);
              }
            }
            break;
          case NotifyCollectionChangedAction.Move:
            break;
        }
      }

      #endregion Methods Event-Handling

      #region Methods ( Protected, Instance )
      /// <summary>
      /// Detaching unhooks the retriever and clears the view source so a dropped selector no longer
      /// reads these items.
      /// </summary>
      protected virtual void OnSelectorDetached(Selector<T> selector)
      {
        if (selector == null) return;
        selector.ItemsRetriever -= new
          EventHandler<MultiSelectEventArgs<T>>(RetrieveCollection);
        selector.View.Source = null;
      }

      protected virtual void OnSelectorAttached(Selector<T> selector)
      {
        if (selector == null) return;
        selector.ItemsRetriever += new
          EventHandler<MultiSelectEventArgs<T>>(RetrieveCollection);
        // Every attached selector shares the same items instance as its view source.
        selector.View.Source = items;
        // `Index` becomes buggy if new items are added out of selection
        if (useClone && selector.SelectedClone == null)
          selector.Index = selector.Index;
      }
      #endregion Methods ( Protected, Instance )

      #region Methods ( Public, Instance }
      public void Sort() { Sort(Comparer<T>.Default); }

      /// <summary>
      /// An in-place insertion sort: each items[j] assignment raises Replace, and map records each
      /// slot's original index so selectors can be moved afterwards.
      /// </summary>
      public void Sort(IComparer<T> comparer)
      {
        // good idea to perform this before changing items.
        // otherwise bugs will pop every time (new) set of
        // control variables have been set in the selector.
        {
          // record indices
          int[] map = new int[items.Count];
          for (int i = map.Length - 1; i >= 0; i--) map[i] = i;

          // sort array
          {
            // jeese...
            #region Insertion Sort
            int j;
            T temp;
            for (int i = 1; i < items.Count; i++) {
              j = i;
              // precompare 1st comparison
              temp = items[i];
              int tempOrig = map[i];
              // Any positive comparer result counts as greater.
              while (j > 0 && comparer.Compare(items[j - 1], temp) > 0) {
                // overwrite current as the next smaller
                items[j] = items[j - 1];
                // keep track of new indicies
                map[j] = map[j - 1];
                j--;
              }
              // check if there was a change
              if (!ReferenceEquals(items[j], temp)) {
                // put current in original position
                items[j] = temp;
              }
              // record position
              map[j] = tempOrig;
            }
            #endregion Insertion Sort
          }

          // update selections positions using new indices
          foreach (Selector<T> selector in selectors)
            selector.Index = Array.IndexOf(map, selector.Index);
        }
      }

      public bool Insert(T newItem, out Int32 index)
      {
        return this.Insert(
          newItem, Comparer<T>.Default, out index
        );
      }

      /// <summary>
      /// Places newItem before the first existing item the comparer ranks greater, or appends it;
      /// returns false without inserting when an equal item exists. The whole list is always
      /// scanned so duplicates are found anywhere.
      /// </summary>
      public bool Insert(T newItem, IComparer<T> comparer, out Int32 index)
      {
        int smallestIndex = -1;
        for (index = 0; index < this.Items.Count; index++)
        {
          switch (Math.Sign(comparer.Compare(items[index], newItem)))
          {
            case 0: 
              return false;
            // As in Sort, any positive result marks an item as greater.
            case 1:
              if (smallestIndex < 0)
              {
                smallestIndex = index;
              }
              break;
          }
        }
        // When nothing ranked greater, the loop has left index at Count, so the item goes at the
        // end.
        if (smallestIndex >= 0) index = smallestIndex;
        this.Items.Insert(index, newItem);
        return true;
      }

      public Boolean Contains(T item)
      {
        return (this.IndexOf(item, Comparer<T>.Default) >= 0);
      }

      public Boolean Contains(T item, IComparer<T> comparer)
      {
        return (this.IndexOf(item, comparer) >= 0);
      }

      public Int32 IndexOf(T item)
      {
        return this.IndexOf(item, Comparer<T>.Default);
      }

      /// <summary>
      /// Searches from the end, so with several equal items the last one is returned.
      /// </summary>
      public Int32 IndexOf(T item, IComparer<T> comparer)
      {
        for (int i = items.Count - 1; i >= 0; i--)
          if (comparer.Compare(items[i], item) == 0)
            return i;
        return -1;
      }

      public void RefreshAllViews()
      {
        foreach (Selector<T> selector in selectors)
          selector.Refresh();
      }
      #endregion

    #region Properties ( Instance )
      public bool UseClone { get { return useClone; } set { useClone = value; } }

      public int MaxInsertions
      {
        get { return maxInsertions; }
        // Setting a cap below the current count removes items from the end, one Remove
        // notification each; a negative value keeps every item.
        set
        {
          maxInsertions = value;

          // remove the items beyond the limit
          if(maxInsertions >= 0 && maxInsertions < items.Count)
          {
            for (int index = items.Count - 1; index >= maxInsertions; index--)
            {
              items.RemoveAt(index);
            }
          }
        }
      }
      #endregion
    [Serializable]
    public class SelectorList<S> : ObservableCollection<Selector<S>>
      where S : BaseData, new()
    {
      public SelectorList() { }
    }
  }
}
