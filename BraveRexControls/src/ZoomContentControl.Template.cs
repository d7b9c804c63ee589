using System.Windows;
using System.Windows.Controls;

namespace BraveRex.Controls
{
	public partial class ZoomContentControl
	{
		/// <summary>
		/// Gives the control its template: the scroll viewer, holding the viewbox that holds the
		/// content, under the part names OnApplyTemplate looks for.
		/// </summary>
		private static void InitializeControl(ZoomContentControl control)
		{
			var scrollViewer = new FrameworkElementFactory(typeof(CustomKeyScrollViewer), ScrollViewerPartName);
			scrollViewer.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
			scrollViewer.SetValue(ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
			var viewbox = new FrameworkElementFactory(typeof(Viewbox), ViewboxPartName);
			viewbox.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter), ContentPresenterPartName));
			scrollViewer.AppendChild(viewbox);
			control.Template = new ControlTemplate(typeof(ZoomContentControl)) { VisualTree = scrollViewer };
		}
	}
}
