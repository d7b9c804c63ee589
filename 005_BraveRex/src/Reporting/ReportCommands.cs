using System.Windows.Input;

namespace BraveRex.Reporting
{
    /// <summary>
    /// The commands of the note preview's buttons (PreviewPage, PreviewControl): calculate the
    /// project, add its issue to the note, update the issue in the note.
    /// </summary>
    public static class ReportCommands
    {
        public static readonly RoutedCommand Calculate = new RoutedCommand();
        public static readonly RoutedCommand AddIssue = new RoutedCommand();
        public static readonly RoutedCommand UpdateIssue = new RoutedCommand();
    }
}
