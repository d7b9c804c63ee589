using System;
using System.IO;
using System.Reflection;

namespace CommonControls.SpecialFolders
{
    /// <summary>
    /// Paths of the program's folders: the working folder of the user (in the user's application
    /// data) and the common folder of all users (in the common application data).
    /// </summary>
    public static class SpecialFoldersHelper
    {
        /// <summary>
        /// The name of the working folder: the name of the program that runs.
        /// </summary>
        public static string WorkingFolderName
        {
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Name; }
        }

        public static string CommonFolderPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), WorkingFolderName); }
        }

        public static string WorkingFolderPath(string workingFolderName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), workingFolderName);
        }

        public static string GetPathInRelationToCommonFolder(string path)
        {
            return Path.IsPathRooted(path) ? path : Path.Combine(CommonFolderPath, path);
        }

        public static string GetPathInRelationToWorkingFolder(string workingFolderName, string path)
        {
            return Path.IsPathRooted(path) ? path : Path.Combine(WorkingFolderPath(workingFolderName), path);
        }
    }
}
