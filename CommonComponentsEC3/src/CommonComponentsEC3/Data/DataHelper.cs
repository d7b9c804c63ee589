using CommonControls.SpecialFolders;
using System.Windows.Forms;

namespace CommonComponentsEC3.Data
{
    /// <summary>
    /// Class to provide some help for data path handling
    /// </summary>
    public static class DataHelper
    {
        /// <summary>
        /// Gets the path of the common NorvaRo folder. (All users)
        /// </summary>
        public static string CommonFolderPath
        {
            // Resolved on each read, so a change in SpecialFoldersHelper shows up at once.
            get { return SpecialFoldersHelper.CommonFolderPath; }
        }

        /// <summary>
        /// Gets the name of the working folder.
        /// </summary>
        public static string WorkingFolderName
        {
            get { return SpecialFoldersHelper.WorkingFolderName; }
        }

        /// <summary>
        /// Gets the path of the working folder.
        /// </summary>
        public static string WorkingFolderPath
        {
            // Built from WorkingFolderName each time, so both always name the same folder.
            get { return SpecialFoldersHelper.WorkingFolderPath(WorkingFolderName); }
        }

        /// <summary>
        /// Returns the given path if it is abolute or if not
        /// the common folder path is added.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetPathInRelationToCommonFolder(string path)
        {
            // A relative path gets the common folder, shared by all users, in front.
            return SpecialFoldersHelper.GetPathInRelationToCommonFolder(path);
        }

        /// <summary>
        /// Returns the given path if it is abolute or if not
        /// the working folder path is added.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetPathInRelationToWorkingFolder(string path)
        {
            // Relative paths end up under the per-user working folder, which is where Settings.xml
            // is found.
            return SpecialFoldersHelper.GetPathInRelationToWorkingFolder(WorkingFolderName, path);
        }
    }
}
