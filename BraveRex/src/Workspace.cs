/*
 * Builds the folder paths a running application uses for its data and help files, and registers
 * file-type associations in the Windows registry. The entry assembly drives everything: its name
 * picks an AppType, and the last four characters of its title give a year suffix that the static
 * constructor appends to the common and per-application folder names. GetDataFolder joins the
 * machine-wide application data folder, the company subfolder, the application subfolder and an
 * optional named subfolder, while Help sits beside the executable. Register writes an extension
 * key, a ProgID key, its default icon and its open command.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using Microsoft.Win32;

namespace BraveRex
{
    /// <summary>
    /// Provides workspace settings for BraveRex applications.
    /// </summary>
    public static class Workspace
    {
        //Class members.

        #region Constants

        public enum SubFolderType
        {
            Common,
            AppDataRoot,
            Projects,
            Templates,
            Materials,
            Profiles,
            BoltsAnchors,
            Help
        }

        public static readonly string CompanySubfolder = "GalmeVex";

        /// <summary>
        /// Holds only the base name until the static constructor appends the year; field
        /// initializers run before that body, so the suffix is added once.
        /// </summary>
        public static readonly string CommonAssemblyName = "BraveRex4";

        /// <summary>
        /// Assigned in the static constructor; joined with the year they form the per-application
        /// subfolder names.
        /// </summary>
        public static readonly string EC2AssemblyName;
        public static readonly string EC3SEAssemblyName;
        public static readonly string EC3AssemblyName;
        public static readonly string EC7AssemblyName;

        public static readonly string HelpExtension = ".chm";

        #endregion

        #region Fields

        /// <summary>
        /// Role of the user of this session.
        /// </summary>
        public static UserRole User { get; set; }

        public static bool IsEC2DemoMode;
        public static bool IsEC3DemoMode;
        public static bool IsEC7DemoMode;
        /// <summary>
        /// Maps each known application to its data subfolder name; Unknown has no entry, which
        /// GetApplicationSubfolder relies on to fall back.
        /// </summary>
        private static readonly Dictionary<AppType, string> _appSubfolders;

        #endregion

        #region Constructors

        static Workspace()
        {
            EC2AssemblyName = "BraveRex2";

            EC3SEAssemblyName = "BraveRex3_SE";
            EC3AssemblyName = "BraveRex3";

            EC7AssemblyName = "BraveRex7";

            // Requires an entry assembly with a title attribute; otherwise GetApplicationYear
            // throws and the type initializer fails.
            string yearSuffix = "" + GetApplicationYear();
            CommonAssemblyName = CommonAssemblyName + yearSuffix;

            _appSubfolders = new Dictionary<AppType, string>();
            // Example: with a title year of 2024, EC3SE maps to BraveRex3_SE2024.
            _appSubfolders.Add(AppType.EC2RC, EC2AssemblyName + yearSuffix);
            _appSubfolders.Add(AppType.EC3SE, EC3SEAssemblyName + yearSuffix);
            _appSubfolders.Add(AppType.EC3SC, EC3AssemblyName + yearSuffix);
            _appSubfolders.Add(AppType.EC7FD, EC7AssemblyName + yearSuffix);
        }

        #endregion

        public static string GetDataFolder(SubFolderType subFolderType)
        {
            string ret = string.Empty;
            
            string workspace = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string companySubfolder = CompanySubfolder;
            string applicationSubfolder = string.Empty;

            string subfolderName = string.Empty;
            // A value outside the listed cases leaves both the application and subfolder parts
            // empty, giving only the common data folder plus the company subfolder.
            switch (subFolderType)
            {
                case SubFolderType.Common:
                    applicationSubfolder = CommonAssemblyName;
                    break;
                case SubFolderType.AppDataRoot:
                    // AppDataRoot stops at the application folder; the five named cases below add
                    // the enum name itself as a last folder, such as Templates.
                    applicationSubfolder = GetApplicationSubfolder();
                    break;
                case SubFolderType.Projects:
                case SubFolderType.Templates:
                case SubFolderType.Materials:
                case SubFolderType.Profiles:
                case SubFolderType.BoltsAnchors:
                    applicationSubfolder = GetApplicationSubfolder();
                    subfolderName = subFolderType.ToString();
                    break;
                case SubFolderType.Help:
                    workspace = GetAppPath();
                    companySubfolder = string.Empty;
                    subfolderName = subFolderType.ToString();
                    break;
            }

            // The four-part Combine skips empty segments. Projects gives
            // CommonApplicationData\GalmeVex\<app subfolder>\Projects. Help gives <exe
            // folder>\Help, because both the company and application parts are empty.
            ret = System.IO.Path.Combine(workspace, companySubfolder, applicationSubfolder, subfolderName);

            return ret;
        }

        public static string GetApplicationName()
        {
            Assembly exe = Assembly.GetEntryAssembly();
            string name = string.Empty;

            if (exe != null)
            {
                name = exe.GetName().Name;
            }

            return name;
        }

        public static string GetApplicationYear()
        {
            string year;

            // Takes the first AssemblyTitleAttribute; with a title such as "Suite 2024" the last
            // four characters give "2024".
            var str = (Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0] as AssemblyTitleAttribute).Title;
            year = str.Trim().Substring(str.Length - 4);

            return year;
        }


        public static AppType GetApplicationType()
        {
            string appName = GetApplicationName();
            
            AppType ret = new AppType();
            Array appTypes = Enum.GetValues(typeof(AppType));

            // Compares each enum name to the entry assembly name; a miss on every member leaves
            // Unknown, and an empty name (no entry assembly) matches nothing.
            foreach (AppType appType in appTypes)
            {
                if (appType.ToString() == appName)
                {
                    ret = appType;
                    break;
                }

                ret = AppType.Unknown;
            }

            return ret;
        }

        public static string GetApplicationSubfolder()
        {
            AppType AppType = GetApplicationType();

            try
            {
                // Unknown, or any type not in the map, raises KeyNotFoundException, caught below,
                // so the subfolder becomes the entry assembly's own name.
                return _appSubfolders[AppType];
            }
            catch
            {
                return GetApplicationName();
            }
        }

        public static string GetAppPath()
        {
            // Directory of the entry assembly file, used as the root of the Help folder.
            return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        }



        public static string GetHelpFullName()
        {
            // Asks Culture for a localized variant of <AppType>.chm in the Help folder; an
            // unrecognized application looks for Unknown.chm.
            return
                Culture.GetLocalizedFileName(
                    GetDataFolder(SubFolderType.Help),
                    Path.ChangeExtension(GetApplicationType().ToString(), HelpExtension),
                    CultureType.UICulture);
        }

        #region File Associations

        public static void Register(string extension, string progId, string description, string executeable, string iconFile, int iconIdx)
        {
            if (!string.IsNullOrEmpty(extension))
            {
                // Adds a missing leading dot, so "rex" and ".rex" register the same key.
                if (extension[0] != Dot[0]) extension = Dot + extension;

                // Any registry failure, such as lacking write access to HKEY_CLASSES_ROOT, is
                // caught by the empty handler below, so callers get no signal that registration
                // did not happen.
                try
                {
                    //Set File Extension

                    //Open the classes root key HKEY_CLASSES_ROOT
                    using (RegistryKey rkeyClassesRoot = Registry.ClassesRoot.OpenSubKey(extension))
                    {
                        //If the subkey does not exist, create the subkey with default value.
                        if (rkeyClassesRoot == null)
                        {
                            //Create a subkey to the key HKEY_CLASSES_ROOT key
                            using (RegistryKey rkeyNewExtension = Registry.ClassesRoot.CreateSubKey(extension))
                            {
                                //Set the default value of subkey to identifier.
                                //This enables other apps to understand the extension type
                                rkeyNewExtension.SetValue(string.Empty, progId);
                            }
                        }
                    }

                    //Set Identifier
                    //Now open the identifier subkey to set the description and icon values
                    using (RegistryKey rkeyApp = Registry.ClassesRoot.OpenSubKey(progId))
                    {
                        //Set the description of the extension
                        using (RegistryKey rkeyDescription = Registry.ClassesRoot.CreateSubKey(progId))
                        {
                            //Set the default value of key
                            rkeyDescription.SetValue(string.Empty, description);

                            //To set the default icon of the file type
                            using (RegistryKey rkeyIcon = rkeyDescription.CreateSubKey(DefaultIconSubKey))
                            {
                                // Writes "file,index", so app.ico and 0 give app.ico,0; the ProgID
                                // values are rewritten on every call, unlike the extension key,
                                // which is only created when absent.
                                rkeyIcon.SetValue(string.Empty, string.Format(IconValueFormat, iconFile, iconIdx));
                            }

                            //To open the application which can open the file when we double click the file
                            using (RegistryKey rkeyOpenApp = rkeyDescription.CreateSubKey(ShellOpenSubKey))
                            {
                                // Quotes the executable and %1 so paths with spaces stay whole;
                                // the shell replaces %1 with the double-clicked file.
                                rkeyOpenApp.SetValue(string.Empty, string.Format(CommandStringFormat, executeable));
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion

        #region Strings

#pragma warning disable 169
        public static readonly string WhiteSpace = " ";
        public static readonly string Underscore = "_";
        /// <summary>
        /// Register compares only its first character against an extension's first character.
        /// </summary>
        public static readonly string Dot = ".";
        public static readonly string Comma = ",";
#pragma warning restore 169

        #endregion

        #region Shell Associations

        private static readonly string DefaultIconSubKey = @"DefaultIcon";
        private static readonly string IconValueFormat = "{0},{1}";
        /// <summary>
        /// A nested path; CreateSubKey creates Shell, open and command in one call.
        /// </summary>
        private static readonly string ShellOpenSubKey = @"Shell\open\command";
        private static readonly string CommandStringFormat = "\"{0}\" \"%1\"";

        #endregion
    }

    /// <summary>
    /// Roles of users; the converters enable controls by them.
    /// </summary>
    public enum UserRole
    {
        /// <summary>
        /// The only role defined; the User property starts as this value because it is 0.
        /// </summary>
        USER
    }

    /// <summary>
    /// The applications, named as their entry assemblies; Unknown is any other.
    /// </summary>
    public enum AppType
    {
        /// <summary>
        /// Must stay first with value 0, since GetApplicationType starts from the default AppType;
        /// the other names must equal entry assembly names exactly to be recognized.
        /// </summary>
        Unknown,
        EC2RC,
        EC3SE,
        EC3SC,
        EC7FD
    }
}
