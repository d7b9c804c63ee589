/*
 * Delegate types for licence events: two hand over a delivered licence string, three report a
 * navigation error with its sender and WebBrowserNavigateErrorEventArgs, and three pass a log
 * message.
 */
namespace CommunicationComponents
{
    public delegate void TrialLicenseDeliveredDelegate(string license);

    public delegate void NodelockedLicenseDeliveredDelegate(string license);

    /// <summary>
    /// Same signature as WebBrowserNavigateErrorEventHandler but a separate type; C# won't convert
    /// one delegate type into the other.
    /// </summary>
    public delegate void RegisterTrialLicenseNavigateErrorDelegate(object sender, WebBrowserNavigateErrorEventArgs e);

    public delegate void RegisterTrialLicenseLoggerEventDelegate(string message);

    public delegate void ActivateTrialLicenseNavigateErrorDelegate(object sender, WebBrowserNavigateErrorEventArgs e);

    public delegate void ActivateTrialLicenseLoggerEventDelegate(string message);

    public delegate void ActivateNodelockedLicenseNavigateErrorDelegate(object sender, WebBrowserNavigateErrorEventArgs e);

    public delegate void ActivateNodelockedLicenseLoggerEventDelegate(string message);
}
