/*
 * Hosts a Windows Forms TextBox inside a WPF UserControl, through the WindowsFormsHost that the
 * XAML declares, and exposes the box's text as a string property. The constructor creates and
 * docks the text box first, then loads the XAML from a versioned URI built from the assembly and
 * type names, and only then places the box in the host.
 */
using System;
using System.Resources;
using System.Windows.Controls;

namespace CommonControls
{
	public partial class TextBoxForms : UserControl
	{
	    private System.Windows.Forms.TextBox textBoxEx11;

	    public TextBoxForms()
	    {
	        textBoxEx11 = new System.Windows.Forms.TextBox();
	        PrepareComponent(this);
	        // With this flag already set, the later InitializeComponent returns at once, so its
	        // fixed resource URI is never loaded a second time.
	        _contentLoaded = true;
	        var assemblyName = GetType().Assembly.GetName();
	        // For type CommonControls.TextBoxForms in assembly CommonControls, this gives
	        // "/TextBoxForms" and the URI
	        // "/CommonControls;V<version>;component/TextBoxForms.xaml".
	        string path = GetType().FullName.Replace(assemblyName.Name, null).Replace('.', '/');
	        System.Windows.Application.LoadComponent(this, new Uri(string.Format("/{0};V{1};component{2}.xaml", assemblyName.Name, assemblyName.Version, path), UriKind.Relative));
	        InitializeComponent();
	        // formsHost is assigned only while the XAML loads, so the child has to be set after
	        // loading.
	        formsHost.Child = textBoxEx11;
	    }

	    #region Methods

	    /// <summary>
	    /// Readies the inner Windows Forms text box to fill the host that the XAML holds.
	    /// </summary>
	    private static void PrepareComponent(TextBoxForms component)
	    {
	        component.textBoxEx11.Dock = System.Windows.Forms.DockStyle.Fill;
	    }

        public string InerrText 
        {
            get { return this.textBoxEx11.Text; }
            set { this.textBoxEx11.Text = value; }
        }
        

	    #endregion
	}
}
