/*
 * Keeps a list of ShapePartProvider items in step with the visual children of a parent Visual and
 * the logical children of a CompositeInputShape. Each change updates the logical parent, the
 * visual collection and the backing list, then asks the parent to remeasure if it is a UIElement.
 * The same index is used for the visual collection and the list, so their positions have to stay
 * aligned. The second partial part sends the non-generic IList members through the typed members
 * after a not-null precondition.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using BraveRex.Controls.Primitives;

namespace BraveRex.Controls {
    public partial class ShapePartProviderCollection : ICollection<ShapePartProvider>, IList, IList<ShapePartProvider> {
        readonly Visual visualParent;
        readonly CompositeInputShape logicalParent;
        readonly VisualCollection visualChildren;
        readonly List<ShapePartProvider> shapeChildren = new List<ShapePartProvider>();

        public ShapePartProviderCollection(Visual visualParent, CompositeInputShape logicalParent) {
            var containerVisual = visualParent as ContainerVisual;
            // A ContainerVisual parent's own Children collection is reused, so added items become
            // its visual children directly; any other Visual gets a new VisualCollection owned by
            // it.
            this.visualChildren = (containerVisual != null) ? containerVisual.Children : new VisualCollection(visualParent);
            this.visualParent = visualParent;
            this.logicalParent = logicalParent;
        }

        /// <summary>
        /// Only a UIElement parent takes part in layout, so other Visual parents get no remeasure
        /// request.
        /// </summary>
        void InvalidateMeasure() {
            var uie = visualParent as UIElement;
            if (uie != null) {
                uie.InvalidateMeasure();
            }
        }

        /// <summary>
        /// The logical parent, then the visual tree, then the list take the item, so all three hold
        /// it before layout is invalidated.
        /// </summary>
        public void Add(ShapePartProvider item) {
            {
                this.logicalParent.AddLogicalChild(item);
            }
            {
                visualChildren.Add(item);
            }
            shapeChildren.Add(item);
            InvalidateMeasure();
        }

        /// <summary>
        /// The visuals are copied into an array first because RemoveLogicalChild runs after the
        /// visual collection has been emptied and still needs each item. With zero children nothing
        /// happens, not even a remeasure.
        /// </summary>
        public void Clear() {
            var children = this.visualChildren;
            var count = children.Count;
            if (count > 0) {
                var items = new Visual[count];
                for (var n = 0; n < count; ++n) {
                    items[n] = children[n];
                }
                children.Clear();
                for (var n = 0; n < count; ++n) {
                    this.logicalParent.RemoveLogicalChild(items[n]);
                }
                shapeChildren.Clear();
                InvalidateMeasure();
            }
        }

        public bool Contains(ShapePartProvider item) {
            return shapeChildren.Contains(item);
        }

        public void CopyTo(Array array, int index) {
            ((ICollection)shapeChildren).CopyTo(array, index);
        }

        public void CopyTo(ShapePartProvider[] array, int arrayIndex) {
            shapeChildren.CopyTo(array, arrayIndex);
        }

        public virtual int Count {
            get { return shapeChildren.Count; }
        }

        public bool IsReadOnly {
            get { return false; }
        }

        public int IndexOf(ShapePartProvider item) {
            return shapeChildren.IndexOf(item);
        }

        public void Insert(int index, ShapePartProvider item) {
            var visual = (Visual)item;
            {
                this.logicalParent.AddLogicalChild(visual);
            }
            {
                // Inserting at the same index in both collections keeps visual order matching list
                // order.
                visualChildren.Insert(index, visual);
            }
            shapeChildren.Insert(index, item);
            InvalidateMeasure();
        }

        /// <summary>
        /// The result comes from the list alone; visual and logical removal are attempted and
        /// remeasure is requested whether or not the item was present.
        /// </summary>
        public bool Remove(ShapePartProvider item) {
            var visual = (Visual)item;
            {
                visualChildren.Remove(visual);
            }
            {
                this.logicalParent.RemoveLogicalChild(visual);
            }
            var retValue = shapeChildren.Remove(item);
            InvalidateMeasure();
            return retValue;
        }

        public void RemoveAt(int index) {
            // The item is read before anything changes, so an out-of-range index throws here with
            // all three collections untouched, and the visual is still at hand for
            // RemoveLogicalChild afterwards.
            var visual = (Visual)shapeChildren[index];
            {
                visualChildren.RemoveAt(index);
            }
            {
                this.logicalParent.RemoveLogicalChild(visual);
            }
            shapeChildren.RemoveAt(index);
            InvalidateMeasure();
        }

        public virtual bool IsSynchronized {
            // Reports true only when both underlying collections report being synchronized.
            get { return visualChildren.IsSynchronized && ((ICollection)shapeChildren).IsSynchronized; }
        }

        public virtual object SyncRoot {
            get { return this; }
        }

        public ShapePartProvider this[int index] {
            get {
                return shapeChildren[index];
            }
            set {
                // Setting an item equal to the current one returns early with no tree change;
                // otherwise the old item leaves the logical tree before the visual slot is
                // replaced and the new item is added.
                var item = shapeChildren[index];
                if (item.Equals(value)) {
                    return;
                }
                {
                    this.logicalParent.RemoveLogicalChild(item);
                }
                {
                    visualChildren[index] = value;
                }
                {
                    this.logicalParent.AddLogicalChild(value);
                }
                shapeChildren[index] = value;
                InvalidateMeasure();
            }
        }

        public IEnumerator<ShapePartProvider> GetEnumerator() {
            return shapeChildren.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }

    partial class ShapePartProviderCollection {
        /// <summary>
        /// ContractAbbreviator makes the Contract.Requires inside count as a precondition of each
        /// method that calls RequiresNotNull.
        /// </summary>
        [ContractAbbreviator]
        static void RequiresNotNull(object value) {
            Contract.Requires(value != null);
        }

        /// <summary>
        /// Because of the as cast, a non-null object that is not a ShapePartProvider comes back as
        /// null and is passed on to the typed member.
        /// </summary>
        ShapePartProvider AsShape(object value) {
            RequiresNotNull(value);
            return value as ShapePartProvider;
        }

        int IList.Add(object value) {
            Add(AsShape(value));
            // The new item is appended, so its index is Count minus one; adding to a list of three
            // returns 3.
            return (this.Count - 1);
        }

        void IList.Clear() {
            Clear();
        }

        bool IList.Contains(object value) {
            return Contains(AsShape(value));
        }

        int IList.IndexOf(object value) {
            return IndexOf(AsShape(value));
        }

        void IList.Insert(int index, object value) {
            Insert(index, AsShape(value));
        }

        /// <summary>
        /// Items can be added and removed, so the size is not fixed.
        /// </summary>
        bool IList.IsFixedSize {
            get { return false; }
        }

        bool IList.IsReadOnly {
            get { return IsReadOnly; }
        }

        void IList.Remove(object value) {
            Remove(AsShape(value));
        }

        void IList.RemoveAt(int index) {
            RemoveAt(index);
        }

        object IList.this[int index] {
            get { return this[index]; }
            set { this[index] = AsShape(value); }
        }
    }

}
