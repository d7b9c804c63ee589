/*
 * Shows one shared updates window that hosts a ContactControl, and checks in the background
 * whether a newer version exists. The show overloads pass missing icon and title as null down to
 * the last overload. That overload reuses the static window unless it is absent or disposed, and
 * wires the control's address request to the settings' UpdatesAddress. The version check fills
 * that address with the parsed version and UI culture, sends the request, and reports true only
 * when the reply is exactly "1".
 */
using System;
using System.Windows.Forms;
using CommonControls.Configuration;
using CommonControls.Containers;
using System.Drawing;
using System.Net;
using System.IO;
using CommunicationComponents.Configuration.CommonCommunicationSettings;
using CommunicationComponents.Properties;

namespace CommunicationComponents
{
    public class UpdatesHelper
    {
        /// <summary>
        /// One window instance shared by all calls; a new one is built after it is disposed.
        /// </summary>
        static WPFHost<ContactControl> _form = null;
        public static void ShowUpdatesControl(IWin32Window owner, ICommonAppSettings settings)
        {
            ShowUpdatesControl(owner, settings, null);
        }

        public static void ShowUpdatesControl(IWin32Window owner, ICommonAppSettings settings, Icon ico)
        {
            ShowUpdatesControl(owner, settings, ico, null);
        }
        public static void ShowUpdatesControl(IWin32Window owner, ICommonAppSettings settings, Icon ico, string title)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new WPFHost<ContactControl>(new ContactControl(settings), CommunicationComponents.Properties.Resources.UpdatesFormTitle, ico);
                if (_form.HostedControl != null)
                {
                    _form.HostedControl.GetAddress += () =>
                    {
                        // The address handler returns null when the settings do not implement
                        // ICommonCommunicationSettings.
                        if (settings != null && settings is ICommonCommunicationSettings)
                            return ((ICommonCommunicationSettings)settings).UpdatesAddress;
                        return null;
                    };
                }
                _form.Width = 690;
                _form.Height = 250;
                _form.StartPosition = FormStartPosition.CenterScreen;
                _form.Padding = new Padding(0);
                // Only a non-blank title replaces the resource title.
                if (!string.IsNullOrWhiteSpace(title))
                    _form.Text = title;
                _form.Show(owner);
            }
            else
            {
                // When the window is already open it is only brought forward, so the settings,
                // icon and title of this call are ignored.
                _form.BringToFront();
            }
        }

        public static void CheckIfNewVersionIsAvailable(ICommonAppSettings settings, Action<bool> callmeback)
        {
            Func<ICommonAppSettings, bool> d = delegate(ICommonAppSettings st) {
                try
                {
                    bool isNew = false;
                    string content = null;
                    if (st != null && st is ICommonCommunicationSettings)
                    {
                        ICommonCommunicationSettings _settings = (ICommonCommunicationSettings)st;
                        // UpdatesAddress is used as a format string, with the version as {0} and
                        // the culture as {1}; "updUI=" is appended after formatting.
                        content = string.Format(_settings.UpdatesAddress, CommonAppSettings.ParsedVersionString(st.VersionInfo), CommunicationComponentsHelper.GetCurrentCultureUI().ToString()) + "updUI=";
                    }
                    // Without communication settings, content stays null and Create throws, which
                    // the catch turns into false.
                    WebRequest wq = WebRequest.Create(content);
                    using (WebResponse response = wq.GetResponse())
                    {
                        using (Stream dataStream = response.GetResponseStream())
                        {
                            using (StreamReader reader = new StreamReader(dataStream))
                            {
                                string responseFromServer = reader.ReadToEnd();
                                reader.Close();
                                response.Close();
                                isNew = responseFromServer == "1";
                            }
                        }
                    }
                    return isNew;
                }
                catch
                {
                    // Any failure in formatting, the request or reading the reply yields false
                    // rather than an exception.
                    return false;
                }
                
            };

            // BeginInvoke runs the check on a thread-pool thread, and callmeback runs there too,
            // not on the UI thread.
            d.BeginInvoke(settings, delegate (IAsyncResult r)
            {
                callmeback(d.EndInvoke(r));
            }, callmeback);
        }
    }
}
