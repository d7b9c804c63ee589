/*
 * Carries a label-shift notification, with an offset vector and a swap flag that are set once in
 * the constructor.
 */
namespace BraveRex.Controls.Primitives {
    using System;
    using System.Windows;

    public class LabelShiftedEventArgs : EventArgs {
        public Vector Shift { get; private set; }
        public bool Swap { get; private set; }
        public LabelShiftedEventArgs(Vector shift, bool swap) {
            Shift = shift;
            Swap = swap;
        }
    }
}
