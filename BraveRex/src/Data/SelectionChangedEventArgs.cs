/*
 * Event data holding the previous and new selected BaseData-derived item, each with its index.
 */
using System;

namespace BraveRex.Data
{
    public class SelectionChangedEventArgs<T> : EventArgs where T : BaseData, new()
    {
        public T OldItem { get; set; }
        public T NewItem { get; set; }
        public int OldIndex { get; set; }
        public int NewIndex { get; set; }
    }
}
