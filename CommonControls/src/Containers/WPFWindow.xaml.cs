/*
 * Shows a caller-supplied UIElement inside a window. Both constructors pass the element, title and
 * optional icon to one shared setup method, which stores the element and loads the window's XAML.
 * When the Container panel raises Loaded, the stored element is placed inside it.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Reflection;
namespace CommonControls.Containers
{
	public partial class WPFWindow : Window
	{
		private UIElement _innerContent;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WPFWindow(UIElement elem, string title)
		{
			ContentWindowConstructor(elem, title, null);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WPFWindow(UIElement elem, string title, ImageSource ico)
		{
			ContentWindowConstructor(elem, title, ico);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ContentWindowConstructor(UIElement content, string title, ImageSource icon)
		{
			_innerContent = content;
			// Set before the manual LoadComponent call so that InitializeComponent treats the XAML
			// as already loaded.
			_contentLoaded = true;
			var assemblyName = GetType().Assembly.GetName();
			// Strips the assembly name and turns dots into slashes. For example,
			// CommonControls.Containers.WPFWindow in assembly CommonControls gives
			// /Containers/WPFWindow.
			var resourceId = GetType().FullName.Replace(assemblyName.Name, "").Replace('.', '/');
			Application.LoadComponent(this, new Uri("/" + assemblyName.Name + ";v" + assemblyName.Version + ";component" + resourceId + ".xaml", UriKind.Relative));
			InitializeComponent();
			this.Title = title;
			if (icon != null)
				this.Icon = icon;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void Container_Loaded(object sender, RoutedEventArgs e)
		{
			// Clearing first means the panel holds only the wrapped element if Loaded fires more
			// than once.
			Container.Children.Clear();
			Container.Children.Add(_innerContent);
		}
	}
}
