/*
 * Forces a WPF element to repaint by briefly letting its dispatcher process pending
 * render-priority work.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;

namespace BraveRex.Reporting {
  public static class ExtensionMethods {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Refresh(this UIElement uiElement) {
      // The empty delegate does nothing itself; Invoke blocks until queued items at Render
      // priority or higher have run.
      uiElement.Dispatcher.Invoke(DispatcherPriority.Render, new Action(delegate { }));
    }
  }
}
