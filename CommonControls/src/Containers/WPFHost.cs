using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace CommonControls.Containers
{
    /// <summary>
    /// A Windows Forms window that hosts one WPF control, so that Windows Forms owners can show it.
    /// </summary>
    public class WPFHost<T> : Form where T : UIElement
    {
        private readonly T hostedControl;

        public WPFHost(T control, string title, Icon ico)
        {
            hostedControl = control;
            Text = title;
            if (ico != null)
                Icon = ico;
            Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = control });
        }

        public T HostedControl
        {
            get { return hostedControl; }
        }
    }
}
