using System.Windows.Forms;

namespace CommonControls.Dialogs
{
    /// <summary>
    /// Asks the user for a file to open; the chosen path stays in PathSelected.
    /// </summary>
    public static class OpenFileDialog
    {
        public static string PathSelected { get; private set; }

        public static DialogResult BrowseForFile(string initialDirectory, string filter, string title)
        {
            using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
            {
                dialog.InitialDirectory = initialDirectory;
                dialog.Filter = filter;
                dialog.Title = title;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                    PathSelected = dialog.FileName;
                return result;
            }
        }
    }
}
