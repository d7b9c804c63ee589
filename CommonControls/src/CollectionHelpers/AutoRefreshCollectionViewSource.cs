/*
 * Keeps a CollectionViewSource's sorting and grouping current when properties of its items change.
 * When the source is set, it hooks the collection's change event and each item's PropertyChanged
 * event. Collection adds, removes, replaces and resets then adjust those item hooks.
 * subscribedItems records which items are hooked, so that a reset can unhook them. A property
 * change whose name matches a sort description or a property-group description refreshes the view,
 * and other property changes are ignored.
 */
namespace CommonControls.CollectionHelpers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Windows.Data;

    public class AutoRefreshCollectionViewSource : CollectionViewSource
    {
        private readonly List<INotifyPropertyChanged> subscribedItems = new List<INotifyPropertyChanged>();

        /// <summary>
        /// Unhooks the old source before hooking the new one, so items of a replaced source stop
        /// refreshing this view.
        /// </summary>
        protected override void OnSourceChanged(object oldSource, object newSource)
        {
            if (oldSource != null)
            {
                AddRemoveCollectionChangedHandler(oldSource, true);
            }
            if (newSource != null)
            {
                AddRemoveCollectionChangedHandler(newSource, false);
            }
            base.OnSourceChanged(oldSource, newSource);
        }

        /// <summary>
        /// Checks sort descriptions first and only looks at group descriptions if none matched. For
        /// example, with a sort on "Name", a change to "Name" refreshes the view, while a change to
        /// "Age" does nothing unless some group uses "Age". Group descriptions that are not
        /// PropertyGroupDescription never match.
        /// </summary>
        private void SortDescriptionsNotifyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            bool refresh = false;
            foreach (SortDescription sortDescription in SortDescriptions)
            {
                if (sortDescription.PropertyName == e.PropertyName)
                {
                    refresh = true;
                    break;
                }
            }
            if (!refresh)
            {
                foreach (GroupDescription groupDescription in GroupDescriptions)
                {
                    PropertyGroupDescription propertyGroupDescription = groupDescription as PropertyGroupDescription;
                    if (propertyGroupDescription != null && propertyGroupDescription.PropertyName == e.PropertyName)
                    {
                        refresh = true;
                        break;
                    }
                }
            }
            if (refresh)
            {
                View.Refresh();
            }
        }

        /// <summary>
        /// Move actions change which items are present in no way, so they leave the subscriptions
        /// as they are.
        /// </summary>
        private void SourceNotifyCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                AddRemovePropertyChangedHandler(e.NewItems, false);
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                AddRemovePropertyChangedHandler(e.OldItems, true);
            }
            else if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                AddRemovePropertyChangedHandler(e.OldItems, true);
                AddRemovePropertyChangedHandler(e.NewItems, false);
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // A reset carries no list of old items, so every recorded item is unhooked from a
                // copy of the list, because the loop removes entries from the list itself. Every
                // item now in the sender is then hooked again.
                AddRemovePropertyChangedHandler(subscribedItems.ToArray(), true);
                AddRemovePropertyChangedHandler((IEnumerable)sender, false);
            }
        }

        /// <summary>
        /// Items that don't implement INotifyPropertyChanged are skipped. subscribedItems gains one
        /// entry per hook and loses one per unhook, so an item hooked twice stays recorded until it
        /// is unhooked twice.
        /// </summary>
        private void AddRemovePropertyChangedHandler(object o, bool remove)
        {
            INotifyPropertyChanged notifier = o as INotifyPropertyChanged;
            if (notifier == null)
            {
                return;
            }
            if (remove)
            {
                notifier.PropertyChanged -= new PropertyChangedEventHandler(SortDescriptionsNotifyPropertyChanged);
                subscribedItems.Remove(notifier);
            }
            else
            {
                notifier.PropertyChanged += new PropertyChangedEventHandler(SortDescriptionsNotifyPropertyChanged);
                subscribedItems.Add(notifier);
            }
        }

        private void AddRemovePropertyChangedHandler(IEnumerable coll, bool remove)
        {
            foreach (object item in coll)
            {
                AddRemovePropertyChangedHandler(item, remove);
            }
        }

        /// <summary>
        /// Also hooks or unhooks every item already in the collection, even when the collection
        /// raises no collection events.
        /// </summary>
        private void AddRemoveCollectionChangedHandler(object o, bool remove)
        {
            INotifyCollectionChanged notifier = o as INotifyCollectionChanged;
            if (notifier != null)
            {
                if (remove)
                {
                    notifier.CollectionChanged -= new NotifyCollectionChangedEventHandler(SourceNotifyCollectionChanged);
                }
                else
                {
                    notifier.CollectionChanged += new NotifyCollectionChangedEventHandler(SourceNotifyCollectionChanged);
                }
            }
            AddRemovePropertyChangedHandler((IEnumerable)o, remove);
        }
    }
}
