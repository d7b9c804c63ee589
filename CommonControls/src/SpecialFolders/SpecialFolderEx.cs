namespace CommonControls.SpecialFolders
{
    /// <summary>
    /// Acts as a wrapper class for the special folders in the Windows OS.
    /// </summary>
    public enum SpecialFolderEx
    {
        /// <summary>
        /// The numbers match System.Environment.SpecialFolder, so casting between the two enums
        /// keeps the folder.
        /// </summary>
        ApplicationData = 26,
        CommonApplicationData = 35,
        CommonDocuments = 46,
        CommonProgramFiles = 43,
        Cookies = 33,
        Desktop = 0,
        DesktopDirectory = 16,
        Favorites = 6,
        History = 34,
        InternetCache = 32,
        LocalApplicationData = 28,
        MyComputer = 17,
        MyDocuments = 5,
        MyMusic = 13,
        MyPictures = 39,
        /// <summary>
        /// Personal and MyDocuments share 5, so ToString or Enum.GetName on 5 yields only one of
        /// the names.
        /// </summary>
        Personal = 5,
        ProgramFiles = 38,
        Programs = 2,
        Recent = 8,
        SendTo = 9,
        StartMenu = 11,
        Startup = 7,
        System = 37,
        Templates = 21,
        Windows = 36
    }
}
