/*
 * Event data holding a label's shift vector and a swap flag, both fixed in the constructor.
 */
using System;
using System.Windows;

namespace BraveRex.Controls.Primitives
{
    public class LabelShiftedEventArgs : EventArgs
    {
        public Vector Shift { get; private set; }

        public bool Swap { get; private set; }

        public LabelShiftedEventArgs(Vector shift, bool swap)
        {
            Shift = shift; Swap = swap;
        }
    }
}
