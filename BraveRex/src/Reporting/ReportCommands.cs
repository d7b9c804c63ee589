using System.Windows.Input;

namespace BraveRex.Reporting
{
    /// <summary>
    /// The commands of the preview page's buttons (PreviewPage.xaml binds them to its handlers).
    /// </summary>
    public static class ReportCommands
    {
        public static readonly RoutedUICommand Calculate = new RoutedUICommand("Calculate", "Calculate", typeof(ReportCommands));

        public static readonly RoutedUICommand AddIssue = new RoutedUICommand("AddIssue", "AddIssue", typeof(ReportCommands));

        public static readonly RoutedUICommand UpdateIssue = new RoutedUICommand("UpdateIssue", "UpdateIssue", typeof(ReportCommands));
    }
}
