/*
 * Keeps an ordered list of ShapePartProvider items in step with the child visuals of a WPF visual
 * parent and the logical children of a CompositeInputShape, so one index names the same item in
 * all three. Adding, inserting, removing and replacing update the logical parent, the visual
 * collection and the list, then ask the visual parent to measure again when it is a UIElement.
 * Reads such as Contains, IndexOf, Count, enumeration and CopyTo look only at the list. The
 * non-generic IList members convert the object with `as` and pass it to the typed members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using BraveRex.Common;
using BraveRex.Controls.Primitives;


namespace BraveRex.Controls {
    /// <summary>
    /// <see cref="ShapePartProvider"/> collection.
    /// </summary>
    public class ShapePartProviderCollection : ICollection<ShapePartProvider>, IList, IList<ShapePartProvider> {

        /// <summary>
        /// Parent whose measure is invalidated after each change; also the parent of the visual
        /// collection when it is not a ContainerVisual.
        /// </summary>
        readonly Visual visualParent;
        readonly CompositeInputShape logicalParent;
        /// <summary>
        /// Holds the parts as visuals in the same order as providers, so the two can be indexed
        /// together.
        /// </summary>
        readonly VisualCollection visualCollection;
        readonly List<ShapePartProvider> providers;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShapePartProviderCollection(Visual visualParent, CompositeInputShape logicalParent) {
            this.visualParent = visualParent;
            this.providers = new List<ShapePartProvider>();

            // A ContainerVisual parent already owns a Children collection, so parts go straight
            // into it; any other visual gets a new VisualCollection parented to it.
            var parent = visualParent as ContainerVisual;
            if (parent != null) {
                this.visualCollection = parent.Children;
            }
            else {
                this.visualCollection = new VisualCollection(visualParent);
            }

            this.logicalParent = logicalParent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void InvalidateInputShapeMeasure() {
            // Only a UIElement has a layout measure to invalidate; for a plain visual parent
            // nothing happens.
            var element = this.visualParent as UIElement;
            if (element != null) {
                element.InvalidateMeasure();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(ShapePartProvider item) {
            // A ShapePartProvider converts to Visual, so the same object is registered as logical
            // child, visual child and list item.
            var visual = item as Visual;
            this.logicalParent.AddLogicalChild(visual);
            this.visualCollection.Add(visual);

            this.providers.Add(item);
            this.InvalidateInputShapeMeasure();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear() {
            // The count and the visuals removed come from the visual collection, not the provider
            // list; when the visual collection is empty the method returns before clearing the
            // list or invalidating measure.
            var count = this.visualCollection.Count;
            if (count <= 0) {
                return;
            }

            // The visuals are copied out first because the visual collection is emptied before the
            // logical children are removed.
            var visuals = new Visual[count];
            for (int i = 0; i < count; i++) {
                visuals[i] = this.visualCollection[i];
            }
            this.visualCollection.Clear();
            for (int i = 0; i < count; i++) {
                this.logicalParent.RemoveLogicalChild(visuals[i]);
            }

            this.providers.Clear();
            this.InvalidateInputShapeMeasure();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(ShapePartProvider item) {
            return this.providers.Contains(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(Array array, int index) {
            ((ICollection)this.providers).CopyTo(array, index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(ShapePartProvider[] array, int arrayIndex) {
            this.providers.CopyTo(array, arrayIndex);
        }

        public virtual int Count {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.providers.Count; }
        }

        public bool IsReadOnly {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IndexOf(ShapePartProvider item) {
            return this.providers.IndexOf(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(int index, ShapePartProvider item) {
            var visual = item as Visual;
            this.logicalParent.AddLogicalChild(visual);
            // The index is used unchanged for both collections, which keeps them aligned only
            // while they already hold the same items in the same order.
            this.visualCollection.Insert(index, visual);

            this.providers.Insert(index, item);
            this.InvalidateInputShapeMeasure();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Remove(ShapePartProvider item) {
            var visual = item as Visual;
            // Removal runs on the visual side first; the result reports only whether the provider
            // list held the item.
            this.visualCollection.Remove(visual);
            this.logicalParent.RemoveLogicalChild(visual);
            var result = this.providers.Remove(item);
            this.InvalidateInputShapeMeasure();

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAt(int index) {
            this.visualCollection.RemoveAt(index);

            // The item is read from the provider list, which still holds it because the list entry
            // is removed last.
            Visual visual = this.providers[index];
            this.logicalParent.RemoveLogicalChild(visual);

            this.providers.RemoveAt(index);
            this.InvalidateInputShapeMeasure();
        }

        public virtual bool IsSynchronized {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.visualCollection.IsSynchronized && ((ICollection)this.providers).IsSynchronized; }
        }

        public virtual object SyncRoot {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this; }
        }

        public ShapePartProvider this[int index] {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.providers[index];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Taking the current item first lets it be dropped as a logical child after it
                // leaves this index.
                Visual visual = this.providers[index];

                // Assigning the item already at this index returns without touching either parent
                // or invalidating measure.
                if (visual.Equals(value)) {
                    return;
                }

                this.logicalParent.RemoveLogicalChild(visual);
                // The new item replaces the old one at the same index in the visual collection,
                // keeping the two orders matched.
                this.visualCollection[index] = value;
                this.logicalParent.AddLogicalChild(value);

                this.providers[index] = value;
                this.InvalidateInputShapeMeasure();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<ShapePartProvider> GetEnumerator() {
            return this.providers.GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ContractAbbreviator]
        private static void IfNotNull(object value) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ShapePartProvider CheckItemAndCastToShapePartPrtovider(object value) {
            // `as` yields null for an object that is not a ShapePartProvider, and that null is
            // what the typed member receives.
            IfNotNull(value);
            return value as ShapePartProvider;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        int IList.Add(object value) {
            this.Add(this.CheckItemAndCastToShapePartPrtovider(value));
            // The item was appended, so its index is Count - 1; for example, adding to three items
            // makes Count 4 and returns 3.
            return Count - 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IList.Clear() {
            this.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IList.Contains(object value) {
            return this.Contains(this.CheckItemAndCastToShapePartPrtovider(value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        int IList.IndexOf(object value) {
            return this.IndexOf(this.CheckItemAndCastToShapePartPrtovider(value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IList.Insert(int index, object value) {
            this.Insert(index, this.CheckItemAndCastToShapePartPrtovider(value));
        }

        /// <summary>
        /// The collection grows and shrinks through Add, Insert and Remove, so its size is not
        /// fixed.
        /// </summary>
        bool IList.IsFixedSize {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        bool IList.IsReadOnly {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.IsReadOnly; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IList.Remove(object value) {
            this.Remove(this.CheckItemAndCastToShapePartPrtovider(value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IList.RemoveAt(int index) {
            this.RemoveAt(index);
        }

        object IList.this[int index] {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this[index];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // The value is converted the same way as for Add, then replaced through the typed
                // indexer with its equality check.
                this[index] = this.CheckItemAndCastToShapePartPrtovider(value);
            }
        }

    }

}
