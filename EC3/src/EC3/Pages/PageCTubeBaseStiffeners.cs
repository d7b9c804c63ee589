/*
 * A WPF page that shows the localized Stiffeners title and scales itself when loaded. It gives
 * callers its drawing control's canvas and sends its bound project data to the application-wide
 * calculation on a button click.
 */
namespace EC3.Pages
{
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using EC3;
    using EC3.Controls;
    using EC3.Data;
    using EC3.Properties;

    /// <summary>
    /// Interaction logic for PageCTubeBaseStiffeners.xaml
    /// </summary>
    public partial class PageCTubeBaseStiffeners : Page
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageCTubeBaseStiffeners()
        {
            this.InitializeComponent();
            base.Title = EC3.Properties.Resources.Stiffeners;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Canvas GetViewCanvas()
        {
            return this.PageDrawControl.GetCanvas();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCalculationGeometry_Click(object sender, RoutedEventArgs e)
        {
            // The as cast yields null when DataContext is not a ProjectData, and that null is
            // passed on unchanged.
            App.Calculate(base.DataContext as ProjectData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PageCTubeBaseStiffeners_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = EC3.Properties.Resources.Stiffeners;
            // Loaded can fire again when a page is reloaded, so the title reset and the scaling
            // may run more than once.
            PageUtils.ScalePage(sender as Page);
        }
    }
}
