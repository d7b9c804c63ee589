using System.Windows.Forms;

using CommonControls.Containers;

namespace CommunicationComponents
{
    /// <summary>
    /// Helper class for Communications Management.
    /// </summary>
    public class ContactHelper
    {
        /// <summary>
        /// The WPF host.
        /// </summary>
        private static WPFHost<ContactControl> wpfHost;

        /// <summary>
        /// Shows the contact control.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="settings">The application settings.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowContactControl(IWin32Window owner, CommonControls.Configuration.ICommonAppSettings settings)
        {
            ShowContactControl(owner, settings, null);
        }

        /// <summary>
        /// Shows the contact control.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="settings">The application settings.</param>
        /// <param name="ico">The icon to use with the window title. If null is provided, the default icon is used.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowContactControl(IWin32Window owner, CommonControls.Configuration.ICommonAppSettings settings, System.Drawing.Icon ico)
        {
            // The static field keeps one window per process; a closed form is disposed, so
            // IsDisposed lets a new window be built instead of reusing a dead one.
            if (wpfHost != null && wpfHost.IsDisposed == false)
            {
                // already showing.
                wpfHost.BringToFront();
            }
            else
            {
                // Settings are read only when a new window is created; an open window keeps those
                // it was built with.
                wpfHost = new WPFHost<ContactControl>(new ContactControl(settings), Properties.Resources.ContactFormTitle, ico);

                // Size and centring must be set before Show to apply to the first display.
                wpfHost.Width = 800;
                wpfHost.Height = 440;
                wpfHost.StartPosition = FormStartPosition.CenterScreen;
                wpfHost.Padding = new Padding(0);

                // Passing the owner keeps the window above it and closes it with it; Show returns
                // at once without waiting for the window to close.
                wpfHost.Show(owner);
            }
        }
    }
}
