using System;
using System.Linq;
using System.Linq.Expressions;

namespace CommonControls.Configuration
{
    /// <summary>
    /// Provides an interface for the default settings that can be associated with any application
    /// </summary>
    public interface ICommonAppSettings
    {
        /// <summary>
        /// Loads all settings from the user.config
        /// </summary>
        void Load();
        /// <summary>
        /// Reloads all settings from the user.config (all dirty values are discarded)
        /// </summary>
        void ReLoad();
        /// <summary>
        /// Loads just one setting from the user.config
        /// </summary>
        /// <param name="propertyNameLambda">Name of the property to be loaded</param>
        void LoadMemberOnly(Expression<Func<object>> propertyNameLambda);
        /// <summary>
        /// Saves the settings to the user.config after saving all changes to this class
        /// </summary>
        void Save();
        /// <summary>
        /// Saves just one setting to the user.config
        /// </summary>
        /// <param name="propertyNameLambda"></param>
        void SaveMemberOnly(Expression<Func<object>> propertyNameLambda);
        /// <summary>
        /// Gets or sets the name of the working folder
        /// </summary>
        /// <value>The name of the working folder.</value>
        String WorkingFolderName { get; set; }
        /// <summary>
        /// The version of the settings (generally the AssemblyVersion), use and manage it correctly
        /// </summary>
        String VersionInfo { get; set; }
        /// <summary>
        /// A reference to the instance of the class
        /// </summary>
        ICommonAppSettings ThisReference { get; set; }
    }
}
