/*
 * Carries data for two web-browser navigation events: one raised when navigation fails, holding
 * the address, frame name, numeric status and a cancel flag, and one raised before navigation,
 * holding address and frame alongside the cancel flag inherited from CancelEventArgs. Handlers
 * signal cancellation by setting Cancel on either object.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CommunicationComponents;

/// <summary>
/// Every property has a public setter, so handlers may overwrite any value, not only Cancel.
/// </summary>
public class WebBrowserNavigateErrorEventArgs : EventArgs
{
    private string _url;
    private string _frame;
    /// <summary>
    /// Stored as given, with no range check, so any int, including zero or negative, is kept.
    /// </summary>
    private int _statusCode;
    private bool _cancel;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public WebBrowserNavigateErrorEventArgs(string url, string frame, int statusCode, bool cancel)
    {
        // Assigns through the setters; these only store the value, so this matches setting the
        // fields directly.
        Url = url;
        Frame = frame;
        StatusCode = statusCode;
        Cancel = cancel;
    }
    public string Url
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return _url;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _url = value;
        }

    }
    public string Frame
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return _frame;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _frame = value;
        }

    }
    public int StatusCode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return _statusCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _statusCode = value;
        }

    }
    public bool Cancel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return _cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _cancel = value;
        }

    }
}
/// <summary>
/// Url and Frame have no setters and stay as passed in; Cancel comes from CancelEventArgs and
/// starts false through its parameterless constructor.
/// </summary>
public class WebBrowserExtendedNavigatingEventArgs : CancelEventArgs
{
    private string _url;
    private string _frame;
    public string Url
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return _url;
        }

    }
    public string Frame
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return _frame;
        }

    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public WebBrowserExtendedNavigatingEventArgs(string url, string frame)
    {
        _url = url;
        _frame = frame;
    }
}
