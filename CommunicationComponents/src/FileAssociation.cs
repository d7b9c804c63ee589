using Microsoft.Win32;

namespace CommunicationComponents
{
    /// <summary>
    /// Registers the program as the one that opens its project files, for the current user.
    /// </summary>
    public static class FileAssociation
    {
        public static void Register(string extension, string progId, string description, string executablePath, string iconPath, int iconIndex)
        {
            // With no extension there is nothing to associate.
            if (string.IsNullOrEmpty(extension))
                return;
            using (RegistryKey classes = Registry.CurrentUser.CreateSubKey(@"Software\Classes"))
            {
                using (RegistryKey extensionKey = classes.CreateSubKey(extension))
                    extensionKey.SetValue(null, progId);
                using (RegistryKey progIdKey = classes.CreateSubKey(progId))
                {
                    progIdKey.SetValue(null, description);
                    using (RegistryKey iconKey = progIdKey.CreateSubKey("DefaultIcon"))
                        iconKey.SetValue(null, "\"" + iconPath + "\"," + iconIndex);
                    using (RegistryKey commandKey = progIdKey.CreateSubKey(@"shell\open\command"))
                        commandKey.SetValue(null, "\"" + executablePath + "\" \"%1\"");
                }
            }
        }
    }
}
