/*
 * Code-behind for the splice geometry page: it routes button clicks to the section, material and
 * calculation actions, passes the element name box to the application when focus leaves it, and
 * exposes the drawing canvas. The database handlers read the page's DataContext as project data.
 * The beam button uses the application-wide main project instead.
 */
namespace EC3.Pages
{
    using EC3.Controls;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;

    public partial class PageSpliceGeometry : Page
    {
        public Image img;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageSpliceGeometry()
        {
            // The image exists before InitializeComponent builds the markup tree, so it is never
            // null once construction returns.
            this.img = new Image();
            this.InitializeComponent();
            // The title is set here and set again on Loaded, which reapplies the resource string
            // once the page is shown.
            base.Title = EC3.Properties.Resources.Geometry;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Canvas GetViewCanvas()
        {
            // Delegates to the drawing control, so callers get its canvas without reaching into
            // the page's named parts.
            return this.PageDrawControl.GetCanvas();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSectionDatabase_Click(object sender, RoutedEventArgs e)
        {
            // The as-cast yields null when the DataContext is not project data, and then the click
            // does nothing.
            EC3.Data.ProjectData data = base.DataContext as EC3.Data.ProjectData;
            if (data != null)
            {
                data.CallSectionDialog();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            App.Calculate(base.DataContext as EC3.Data.ProjectData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnBeam_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other buttons, this reads the beam section from the application-wide
            // project rather than from the page's DataContext.
            App.SectionManager.ShowDialog(App.mainProject.Data.Element.SpliceData.BeamSection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SpliceGeometry_Loaded(object sender, RoutedEventArgs e)
        {
            // sender is the page itself, because this handler is only attached to the root element
            // connected under id 1.
            base.Title = EC3.Properties.Resources.Geometry;
            PageUtils.ScalePage(sender as Page);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtElementName_TextInput(object sender, TextCompositionEventArgs e)
        {
            if (e.Text == "")
            {
                App.OnElementNameChanged(sender as TextBox);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtElementName_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the box hands the current name to the application.
            App.OnElementNameChanged(sender as TextBox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnMaterialDatabase_Click(object sender, RoutedEventArgs e)
        {
            EC3.Data.ProjectData data = base.DataContext as EC3.Data.ProjectData;
            if (data != null)
            {
                data.CallMaterialDialog();
            }
        }
    }
}
