using System.IO;
using System;
using System.Windows.Forms;
using CommonControls.Configuration;
using System.Xml.Serialization;
using CommunicationComponents.Configuration;
using CommonComponentsEC3.Data;

namespace CommonComponentsEC3.Configuration
{
    /// <summary>
    /// AppSettings
    /// </summary>
    public abstract class AppSettings : CommonAppSettings
    {
        #region Standard Get-Path

        /// <summary>
        /// Returns the standard path for the configuration file.
        /// </summary>
        public static String GetDefaultConfPath()
        {
            // A bare file name is joined to the working folder; an absolute path would be returned
            // as given.
            return DataHelper.GetPathInRelationToWorkingFolder("Settings.xml");
        }

        /// <summary>
        /// Depending on the Standard-Path depends on LocalAppData or MyDocuments.
        /// This functions returns the current-correct path. It depends, if the work- and non-work-version were different versions.
        /// </summary>
        /// <returns></returns>
        public override String GetConfPath()
        {
            // Every subclass that defers to this override reads the same file, so moving it
            // changes where all settings are loaded and saved.
            return GetDefaultConfPath();
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        protected AppSettings() : base() { }

        #endregion
    }
}
