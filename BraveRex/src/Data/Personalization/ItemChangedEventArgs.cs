/*
 * Describes a change to an item's layout as old and new placement, alignment and position, plus an
 * optional item and a freely settable name. Each item-less constructor takes old and new values
 * for one attribute and copies the remaining two to both sides, so only that attribute can differ.
 * The item constructor sets old equal to new throughout. IsPositionChanged reports a move only for
 * the item-less forms.
 */
using System;

namespace BraveRex.Data.Personalization
{
    public class ItemChangedEventArgs : EventArgs
    {
        public string Name { get; set; }
        public object Item { get; private set; }
        public Location OldPlacement { get; private set; }
        public Location NewPlacement { get; private set; }
        public Alignment OldAlign { get; private set; }
        public Alignment NewAlign { get; private set; }
        public int OldPosition { get; private set; }
        public int NewPosition { get; private set; }
       
        public bool IsPositionChanged
        {
            // A non-null Item always yields false, because the item constructor makes old equal
            // new. With a null Item, any one differing pair is enough: old position 2 and new
            // position 5 gives true.
            get { return (Item == null) && ((OldPlacement != NewPlacement) || (OldAlign != NewAlign) || (OldPosition != NewPosition)); }
        }

        /// <summary>
        /// Snapshots an item with identical old and new values, so nothing here counts as changed.
        /// </summary>
        public ItemChangedEventArgs(object item, Location placement, Alignment align, int position)
        {
            this.Item = item;
            this.OldPlacement = this.NewPlacement = placement;
            this.OldAlign = this.NewAlign = align;
            this.OldPosition = this.NewPosition = position;
        }

        /// <summary>
        /// Only the placement can differ; alignment and position are the same on both sides.
        /// </summary>
        public ItemChangedEventArgs(Location oldPlacement, Location newPlacement, Alignment align, int position)
        {
            this.Item = null;
            this.OldPlacement = oldPlacement;
            this.NewPlacement = newPlacement;
            this.NewAlign = this.OldAlign = align;
            this.NewPosition = this.OldPosition = position;
        }

        /// <summary>
        /// Records a position change only; placement and alignment are copied to both old and new.
        /// </summary>
        public ItemChangedEventArgs(int oldPosition, int newPosition, Location placement, Alignment align)
        {
            this.Item = null;
            this.OldPosition = oldPosition;
            this.NewPosition = newPosition;
            this.NewPlacement = this.OldPlacement = placement;
            this.NewAlign = this.OldAlign = align;
        }

        public ItemChangedEventArgs(Alignment oldAlign, Alignment newAlign, Location placement, int position)
        {
            this.Item = null;
            this.OldAlign = oldAlign;
            this.NewAlign = newAlign;
            this.NewPlacement = this.OldPlacement = placement;
            this.OldPosition = this.NewPosition = position;
        }
    }
}
