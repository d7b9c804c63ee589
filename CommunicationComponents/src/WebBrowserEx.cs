/*
 * Extends the WinForms WebBrowser control with events that the base control does not raise:
 * navigation errors, pre-navigation and new-window requests with a cancel flag, download
 * completion and refresh. When the control creates its event sink, a private sink object is
 * connected to the ActiveX browser's DWebBrowserEvents2 connection point, and each COM callback it
 * receives is forwarded to a protected On method of the owning control. Each On method invokes a
 * private delegate field that the matching public event's add and remove accessors update. The
 * connection is undone in DetachSink before the base sink is detached.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using SHDocVw;

namespace CommunicationComponents
{
  public class WebBrowserEx : WebBrowser
  {    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    protected override void CreateSink()
    {
      base.CreateSink();

      events = new WebBrowserExtendedEvents(this);
      // The returned cookie is the only handle for undoing this connection, so it must be kept
      // until DetachSink; the events field keeps the sink object referenced for as long as the
      // connection lives.
      cookie = new AxHost.ConnectionPointCookie(this.ActiveXInstance, events, typeof(DWebBrowserEvents2));
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    protected override void DetachSink()
    {
      // The null check lets DetachSink run when CreateSink never connected or when it is called a
      // second time, and clearing the field stops a later call from disconnecting twice.
      if (null != cookie)
      {
        cookie.Disconnect();
        cookie = null;
      }
     
      // Our connection point is released before the base detaches its own sink, which reverses the
      // order used in CreateSink.
      base.DetachSink();
    }
    

    private AxHost.ConnectionPointCookie cookie;

    private WebBrowserExtendedEvents events;

    /// <summary>
    /// Receives DWebBrowserEvents2 callbacks from the ActiveX control; deriving from
    /// StandardOleMarshalObject makes COM deliver those calls through the standard OLE marshaler
    /// rather than calling the object directly from any thread.
    /// </summary>
    private class WebBrowserExtendedEvents : StandardOleMarshalObject, DWebBrowserEvents2
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public WebBrowserExtendedEvents(WebBrowserEx browser)
      {
        GC.SuppressFinalize(this);
        this.browser = browser;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void NavigateError(object pDisp, ref object url, ref object frame, ref object statusCode, ref bool cancel)
      {
        // The COM parameters arrive as boxed objects: url and frame must hold strings (or null)
        // and statusCode must hold a boxed int, otherwise the casts throw InvalidCastException.
        browser.OnNavigateError(new WebBrowserNavigateErrorEventArgs((string)url, (string)frame, (int)statusCode, cancel));
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void BeforeNavigate2(object pDisp, ref object url, ref object flags, ref object targetFrameName, ref object postData, ref object headers, ref bool cancel)
      {
        // Only url and the target frame name reach the managed event; flags, postData and headers
        // are not passed on. The cancel value set by subscribers is written back through the ref
        // parameter to the browser.
        browser.OnBeforeNavigate((string)url, (string)targetFrameName, out cancel);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void DownloadComplete()
      {
        browser.OnDownloadComplete();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void NewWindow3(ref object ppDisp, ref bool cancel, uint flags, string urlContext, string url) 
      {
        // Only the url reaches subscribers, and the cancel flag they choose is returned to the
        // browser through the ref parameter; ppDisp is left unchanged.
        browser.OnBeforeNewWindow(url, out cancel);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Refresh()
      {
        browser.OnRefresh();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Refresh2(ref object level)
      {
        // level is passed by reference, so a subscriber that assigns it changes the value seen
        // here after the call.
        browser.OnRefresh2(ref level);
      }

      private WebBrowserEx browser;
    }       
    

    
    private WebBrowserNavigateErrorEventHandler navigateErrorHandler;  

    public event WebBrowserNavigateErrorEventHandler NavigateError
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      add
      {
        // Lock-free subscribe: read the current delegate, build the combined one, and publish it
        // with CompareExchange only if the field still holds what was read. Example: the field
        // holds A and this call adds B, while another thread stores A+C first; CompareExchange
        // then returns A+C, which differs from A, so the loop retries and stores A+C+B.
        WebBrowserNavigateErrorEventHandler parent;
        WebBrowserNavigateErrorEventHandler check;
        WebBrowserNavigateErrorEventHandler combine;
        do
        {
          parent = navigateErrorHandler;
          check = parent;
          combine = (WebBrowserNavigateErrorEventHandler)System.Delegate.Combine(check, value);
          parent = System.Threading.Interlocked.CompareExchange(ref navigateErrorHandler, combine, check);
        } while (parent != check);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      remove
      {
        // Same retry loop as add, but Delegate.Remove drops the last occurrence of value; removing
        // a handler that was never added leaves the list unchanged, and removing the last handler
        // leaves the field null.
        WebBrowserNavigateErrorEventHandler parent;
        WebBrowserNavigateErrorEventHandler check;
        WebBrowserNavigateErrorEventHandler combine;
        do
        {
          parent = navigateErrorHandler;
          check = parent;
          combine = (WebBrowserNavigateErrorEventHandler)System.Delegate.Remove(check, value);
          parent = System.Threading.Interlocked.CompareExchange(ref navigateErrorHandler, combine, check);
        } while (parent != check);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnNavigateError(WebBrowserNavigateErrorEventArgs e)
    {
      // With no subscribers the field is null and the event is skipped.
      if (null != navigateErrorHandler)                
        navigateErrorHandler(this, e);
    } 

    private WebBrowserDownloadCompleteEventHandler downloadCompleteHandler;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void OnDownloadComplete()
    {
      if (null != downloadCompleteHandler)                
        downloadCompleteHandler();
    }

    public event WebBrowserDownloadCompleteEventHandler DownloadComplete
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      add
      {
        // Uses the same compare-and-swap retry loop as NavigateError, so concurrent subscribers
        // are not lost.
        WebBrowserDownloadCompleteEventHandler parent;
        WebBrowserDownloadCompleteEventHandler check;
        WebBrowserDownloadCompleteEventHandler combine;
        do
        {
          parent = downloadCompleteHandler;
          check = parent;
          combine = (WebBrowserDownloadCompleteEventHandler)System.Delegate.Combine(check, value);
          parent = System.Threading.Interlocked.CompareExchange(ref downloadCompleteHandler, combine, check);
        } while (parent != check);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      remove
      {
        WebBrowserDownloadCompleteEventHandler parent;
        WebBrowserDownloadCompleteEventHandler check;
        WebBrowserDownloadCompleteEventHandler combine;
        do
        {
          parent = downloadCompleteHandler;
          check = parent;
          combine = (WebBrowserDownloadCompleteEventHandler)System.Delegate.Remove(check, value);
          parent = System.Threading.Interlocked.CompareExchange(ref downloadCompleteHandler, combine, check);
        } while (parent != check);
      }
    }

    private WebBrowserRefreshEventHandler refreshHandler;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnRefresh()
    {
      if (null != refreshHandler)                
        refreshHandler();
    }

    public event WebBrowserRefreshEventHandler Refresh
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      add
      {
        // Same compare-and-swap retry loop as the other events.
        WebBrowserRefreshEventHandler parent;
        WebBrowserRefreshEventHandler check;
        WebBrowserRefreshEventHandler combine;
        do
        {
          parent = refreshHandler;
          check = parent;
          combine = (WebBrowserRefreshEventHandler)System.Delegate.Combine(check, value);
          parent = System.Threading.Interlocked.CompareExchange(ref refreshHandler, combine, check);
        } while (parent != check);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      remove
      {
        WebBrowserRefreshEventHandler parent;
        WebBrowserRefreshEventHandler check;
        WebBrowserRefreshEventHandler combine;
        do
        {
          parent = refreshHandler;
          check = parent;
          combine = (WebBrowserRefreshEventHandler)System.Delegate.Remove(check, value);
          parent = System.Threading.Interlocked.CompareExchange(ref refreshHandler, combine, check);
        } while (parent != check);
      }
    }

    private WebBrowserRefresh2EventHandler refresh2Handler;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnRefresh2(ref object level)
    {
      // refresh2Handler may change level through its ref parameter, and that change passes back to
      // the sink's caller.
      if (null != refresh2Handler)                
        refresh2Handler(ref level);
    }

    public event WebBrowserRefresh2EventHandler Refresh2
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      add
      {
        WebBrowserRefresh2EventHandler parent;
        WebBrowserRefresh2EventHandler check;
        WebBrowserRefresh2EventHandler combine;
        do
        {
          parent = refresh2Handler;
          check = parent;
          combine = (WebBrowserRefresh2EventHandler)System.Delegate.Combine(check, value);
          parent = System.Threading.Interlocked.CompareExchange(ref refresh2Handler, combine, check);
        } while (parent != check);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      remove
      {
        WebBrowserRefresh2EventHandler parent;
        WebBrowserRefresh2EventHandler check;
        WebBrowserRefresh2EventHandler combine;
        do
        {
          parent = refresh2Handler;
          check = parent;
          combine = (WebBrowserRefresh2EventHandler)System.Delegate.Remove(check, value);
          parent = System.Threading.Interlocked.CompareExchange(ref refresh2Handler, combine, check);
        } while (parent != check);
      }
    }

    private EventHandler<WebBrowserExtendedNavigatingEventArgs> beforeNavigateHandler;

    public event EventHandler<WebBrowserExtendedNavigatingEventArgs> BeforeNavigate
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      add
      {
        // The field is read once before the loop; on a retry, parent already holds the value that
        // CompareExchange found in the field, so it becomes the new expected value without a
        // second read.
        EventHandler<WebBrowserExtendedNavigatingEventArgs> parent = beforeNavigateHandler;
        EventHandler<WebBrowserExtendedNavigatingEventArgs> par;
        do
        {
          par = parent;
          EventHandler<WebBrowserExtendedNavigatingEventArgs> ch = (EventHandler<WebBrowserExtendedNavigatingEventArgs>)Delegate.Combine(par, value);
          parent = Interlocked.CompareExchange(ref beforeNavigateHandler, ch, par);
        } while (parent != par);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      remove
      {
        // Same pattern as add, using Delegate.Remove; the loop ends once the field still held par
        // at the moment of the swap.
        EventHandler<WebBrowserExtendedNavigatingEventArgs> parent = beforeNavigateHandler;
        EventHandler<WebBrowserExtendedNavigatingEventArgs> par;
        do
        {
          par = parent;
          EventHandler<WebBrowserExtendedNavigatingEventArgs> ch = (EventHandler<WebBrowserExtendedNavigatingEventArgs>)Delegate.Remove(par, value);
          parent = Interlocked.CompareExchange(ref beforeNavigateHandler, ch, par);
        } while (parent != par);
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void OnBeforeNavigate(string url, string frame, out bool cancel)
    {
      // The delegate is copied to a local variable so that a concurrent unsubscribe cannot make it
      // null between the check and the call.
      var handler = beforeNavigateHandler;
      // The args object is created even when nobody subscribes, so cancel always takes its value
      // from e.Cancel; with several subscribers, the value left by the last one wins.
      var e = new WebBrowserExtendedNavigatingEventArgs(url, frame);
      if (handler != null)
        handler(this, e);
      cancel = (e.Cancel);
    }


    private EventHandler<WebBrowserExtendedNavigatingEventArgs> beforeNewWindowHandler;

    public event EventHandler<WebBrowserExtendedNavigatingEventArgs> BeforeNewWindow
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      add
      {
        EventHandler<WebBrowserExtendedNavigatingEventArgs> parent = beforeNewWindowHandler;
        EventHandler<WebBrowserExtendedNavigatingEventArgs> par;
        do
        {
          par = parent;
          EventHandler<WebBrowserExtendedNavigatingEventArgs> ch = (EventHandler<WebBrowserExtendedNavigatingEventArgs>)Delegate.Combine(par, value);
          parent = Interlocked.CompareExchange(ref beforeNewWindowHandler, ch, par);
        } while (parent != par);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      remove
      {
        EventHandler<WebBrowserExtendedNavigatingEventArgs> parent = beforeNewWindowHandler;
        EventHandler<WebBrowserExtendedNavigatingEventArgs> par;
        do
        {
          par = parent;
          EventHandler<WebBrowserExtendedNavigatingEventArgs> ch = (EventHandler<WebBrowserExtendedNavigatingEventArgs>)Delegate.Remove(par, value);
          parent = Interlocked.CompareExchange(ref beforeNewWindowHandler, ch, par);
        } while (parent != par);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void OnBeforeNewWindow(string url, out bool cancel)
    {
      var handler = beforeNewWindowHandler;
      // New-window requests carry no target frame, so null is passed as the frame.
      var e = new WebBrowserExtendedNavigatingEventArgs(url, null);
      if (handler != null)
        handler(this, e);
      // The cancel flag returned to the browser decides whether the new window is opened.
      cancel = (e.Cancel);
    }

    /// <summary>
    /// Does no work of its own; all set-up happens in the base WebBrowser constructor and in
    /// CreateSink.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public WebBrowserEx()
    {
    }
  }
}
