/*
 * Canvas that notifies subscribers through its event only when a caller explicitly invokes the
 * update method.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BraveRex.OldControls
{
    public class DrawCanvas : Canvas
    {
        public event EventHandler DrawDataUpdated;
        public void DrawDataUpdate()
        {
            // Skipped with no subscribers, since invoking a null delegate would throw.
            if (DrawDataUpdated != null)
                DrawDataUpdated(this, new EventArgs());
        }
    }
}
