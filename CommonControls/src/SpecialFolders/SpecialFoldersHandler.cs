/*
 * Resolves the on-disk path of a shell special folder through the native SHGetFolderPath call.
 * Only named SpecialFolderEx values are accepted, and the caller must hold path-discovery
 * permission for the result before it is returned.
 */
using Microsoft.Win32;
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace CommonControls.SpecialFolders
{
    public static class SpecialFoldersHandler
    {

        // The SHGetFolderPath function is Obsolete. Microsoft recommends that developers call the SHGetKnownFolderPath function instead.
        [DllImport("shfolder.dll", CharSet = CharSet.Auto)]
        private static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, int dwFlags, System.Text.StringBuilder lpszPath);

        public static string GetFolderPath(SpecialFolderEx folder)
        {
            // The native call writes the path into this 260-character buffer.
            var s = new StringBuilder(260); // MAX_PATH = 260
            string dir = null;
            
            // Any integer cast to SpecialFolderEx that is not a named member, including
            // OR-combined bits, fails this check and throws ArgumentException.
            if (Enum.IsDefined(typeof(SpecialFolderEx), folder))
            {
                SHGetFolderPath(IntPtr.Zero, (int)folder, IntPtr.Zero, /* SHGFP_TYPE_CURRENT */ 0, s);
                dir = s.ToString();
                // Demand throws a SecurityException when the caller lacks path-discovery
                // permission for dir, so the path is returned only after that check passes.
                new FileIOPermission(FileIOPermissionAccess.PathDiscovery, dir).Demand();
            }
            else { throw new ArgumentException("someNotSupported" + folder.ToString()); }
            return dir;
        }
    }
}
