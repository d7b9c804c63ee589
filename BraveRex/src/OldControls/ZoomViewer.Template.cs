using System.Windows;
using System.Windows.Controls;

namespace BraveRex.OldControls
{
    public partial class ZoomViewer
    {
        /// <summary>
        /// Gives the viewer its template: the scroll viewer, holding the viewbox that holds the
        /// content, under the part names OnApplyTemplate looks for.
        /// </summary>
        private static void InitializeViewer(ZoomViewer viewer)
        {
            var scrollViewer = new FrameworkElementFactory(typeof(CustomKeyScrollViewer), PartCustomKeyScrollViewer);
            scrollViewer.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            scrollViewer.SetValue(ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            var viewbox = new FrameworkElementFactory(typeof(Viewbox), PartViewBox);
            viewbox.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter), PartContentPresenter));
            scrollViewer.AppendChild(viewbox);
            viewer.Template = new ControlTemplate(typeof(ZoomViewer)) { VisualTree = scrollViewer };
        }
    }
}
