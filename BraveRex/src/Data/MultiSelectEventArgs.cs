/*
 * Event data carrying a multi-selectable collection of BaseData-derived items.
 */
using System;

namespace BraveRex.Data
{
    public class MultiSelectEventArgs<T> : EventArgs where T : BaseData, new()
    {
        public MultiSelectableCollection<T> Items { get; set; }
    }
}
