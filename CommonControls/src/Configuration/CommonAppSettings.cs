/*
 * Persists the public properties of a derived settings object as key/value pairs in the
 * appSettings section of a configuration file whose path the derived class supplies through
 * GetConfPath. Load, Save and their single-member variants each open that file with
 * ConfigurationManager.OpenMappedExeConfiguration and walk the object's properties by reflection,
 * skipping arrays and anything marked SkipThis; Save also skips DoNotSave. Values are written with
 * ToString and read back with Enum.Parse or Convert.ChangeType, so a property's type must
 * round-trip through its string form. When GetConfPath is not overridden, the resulting
 * ConfigurationNotImplementedException is shown in a message box instead of being thrown to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Configuration;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using ProtectionController;
using ProtectionController.Attributes;

namespace CommonControls.Configuration
{
    /// <summary>
    /// Implementation of CommomAppSettings
    /// </summary>
    public abstract class CommonAppSettings
        : ICommonAppSettings
    {
        /// <summary>
        /// Backing field for ThisReference; nothing else in this class reads it.
        /// </summary>
        private ICommonAppSettings _ThisReference;

        #region static methods
        public static string ParsedVersionString(string version)
        {
            if (string.IsNullOrWhiteSpace(version) || version.Count(c => c == '.') <= 1)
                return version;
            var array = version.Split(@".".ToCharArray());
            var s = array[0].ToString() + '.';
            for (var i = 1; i < array.Length; i++)        
                s += array[i].ToString(); 
            return s;
        }
        #endregion

        #region abstract methods/properties - getPath
        /// <summary>
        /// Implements the method to return the path of the configuration file
        /// </summary>
        /// <remarks>
        /// this is your settings file
        ///     C:\Users\[username]\AppData\Roaming\[companyname]\[appname]\[version]
        /// </remarks>
        /// <returns>The path to the file</returns>
        public virtual string GetConfPath()
        {
            // LoadPrivate and SavePrivate catch this exception type, so a missing override
            // surfaces as an error dialog rather than an exception.
            throw new ConfigurationNotImplementedException("The 'GetConfPath' method abstract method has not been " +
                                  "overridden in a derived class. Please " +
                                  "implement the method to return the absolute path of the application configuration file.");
        }
        #endregion

        /// <summary>
        /// SkipThis keeps this property out of both loading and saving, so the reference is never
        /// written through ToString.
        /// </summary>
        [SkipThis]
        public ICommonAppSettings ThisReference
        {
            get { return _ThisReference; }
            set { _ThisReference = value; }
        }

        /// <summary>
        /// Both accessors throw; the SkipThis check in LoadPrivate and SavePrivate runs before any
        /// get or set, so reflection never calls them.
        /// </summary>
        [SkipThis]
        public string WorkingFolderName { get { throw new Exception("You need to override this in your own settings class!"); } set { throw new Exception("You need to override this in your own settings class!"); } }
        [SkipThis]
        public string VersionInfo { get { throw new Exception("You need to override this in your own settings class!"); } set { throw new Exception("You need to override this in your own settings class!"); } }

        #region Load
        /// <summary>
        /// Loads all settings from the settings file for this dependency object.
        /// You can also load only a specific property
        /// </summary>
        /// <remarks>
        /// This behaviour will overwrite all changes in memory settings not saved
        /// </remarks>
        public virtual void LoadMemberOnly(Expression<Func<object>> propertyNameLambda)
        {
            // A lambda such as () => Count, with a value-type property, has its body wrapped in a
            // conversion UnaryExpression because the result is boxed to object, so the operand is
            // unwrapped to reach the member access. Only the member name is used; a body that is
            // not a member access is silently ignored.
            MemberExpression memberExpression;
            if (propertyNameLambda.Body is UnaryExpression)
            {
                UnaryExpression ex;
                ex = propertyNameLambda.Body as UnaryExpression;
                memberExpression = ex.Operand as MemberExpression;
            }
            else
                memberExpression = propertyNameLambda.Body as MemberExpression;
            if (memberExpression != null)
                LoadPrivate(memberExpression.Member.Name);
        }
        public virtual void Load()
        {
            LoadPrivate();
        }
        /// <summary>
        /// A null name loads every eligible property; otherwise only the property whose Name
        /// matches exactly is touched.
        /// </summary>
        private void LoadPrivate(string memberFullName = null)
        {
            // Shared across iterations; it only holds the last parsed enum or attribute default
            // and is not used after the loop.
            object defaultValue = null;  
            try
            {
                var exeFile = GetConfPath();
                var map = new ExeConfigurationFileMap();
                map.ExeConfigFilename = exeFile;
                var config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                foreach (var prop in GetType().GetProperties())
                {
                    if (memberFullName != null && memberFullName != prop.Name)
                        continue;
                    if (!IsSkipThis(prop) && !prop.PropertyType.IsArray)
                    {
                        // A key present in the file is parsed from its string; a missing key falls
                        // back to the property's DefaultValueAttribute.
                        if (config != null && config.AppSettings != null && config.AppSettings.Settings != null && config.AppSettings.Settings[prop.Name] != null) // it exists in the config file then load it from there!
                        {
                            var settingValue = config.AppSettings.Settings[prop.Name].Value;

                            // A null value leaves the property as it is, without applying the
                            // default.
                            if (settingValue == null)
                                continue;

                            try
                            {
                                // Enums are parsed separately because Convert.ChangeType cannot
                                // convert a string to an enum type.
                                if (prop.PropertyType.IsEnum)
                                {
                                    defaultValue = Enum.Parse(prop.PropertyType, settingValue);
                                    prop.SetValue(this, defaultValue, null);
                                }
                                else
                                    prop.SetValue(this, Convert.ChangeType(settingValue, prop.PropertyType), null);
                            }
                            catch (Exception ex)
                            {
                                // A value that fails to convert leaves the property at its current
                                // value and moves on to the next property.
                                ex.GetType();
                                continue;
                            }
                        }
                        else
                        {
                            // Defaults apply only when the key is absent; a key that is present
                            // but fails to parse does not fall back to its default.
                            foreach (var att in prop.GetCustomAttributes(true))
                                if (att is System.ComponentModel.DefaultValueAttribute)
                                {
                                    defaultValue = null;
                                    defaultValue = (att as System.ComponentModel.DefaultValueAttribute).Value;
                                    try
                                    {
                                        // DateTime properties never receive their attribute
                                        // default; the type is matched by its Name, not by type
                                        // identity. Any other failed set, such as a default whose
                                        // type differs from the property's, is swallowed.
                                        if (prop.PropertyType.Name != typeof(DateTime).Name)
                                        {
                                            prop.SetValue(this, defaultValue, null);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ex.GetType();
                                    }
                                }
                        }
                    }
                }
            }
            catch (ConfigurationNotImplementedException ex)
            {
                // Only this exception type is caught; failures opening or reading the file
                // propagate to the caller.
                MessageBox.Show(ex.Message, "CommonAppSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reload all settings from the settings file for this dependency object.
        /// 
        /// this behaviour will loose all settings in memory not saved
        /// </summary>
        public virtual void ReLoad()
        {
            // Same as Load, so an override of Load also changes ReLoad.
            Load();
        }
        #endregion

        #region Save
        /// <summary>
        /// Saves all persistent properties on this instance to 
        /// the settings file. 
        /// </summary>       
        public virtual void SaveMemberOnly(Expression<Func<object>> propertyNameLambda)
        {
            // Same unwrapping as LoadMemberOnly; an expression whose body is not a member access
            // saves nothing.
            MemberExpression memberExpression;
            if (propertyNameLambda.Body is UnaryExpression)
            {
                UnaryExpression ex;
                ex = propertyNameLambda.Body as UnaryExpression;
                memberExpression = ex.Operand as MemberExpression;
            }
            else
                memberExpression = propertyNameLambda.Body as MemberExpression;
            if (memberExpression != null)
                SavePrivate(memberExpression.Member.Name);
        }
        public virtual void Save()
        {
            SavePrivate();
        }
        private void SavePrivate(string memberFullName = null)
        {
            try
            {
                var exeFile = GetConfPath();
                object val = null;
                ExeConfigurationFileMap map;
                System.Configuration.Configuration config;
                PropertyInfo[] objectProperties;
                // The directory is created first so the file can be written on the first save.
                var folder = System.IO.Path.GetDirectoryName(exeFile);
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                // Returns without saving if the folder still does not exist.
                if (!Directory.Exists(folder))
                    return;
                map = new ExeConfigurationFileMap();
                map.ExeConfigFilename = exeFile;
                config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                objectProperties = GetType().GetProperties();
                foreach (var objectProperty in objectProperties)
                {
                    // Arrays are skipped before any other check, matching LoadPrivate, which also
                    // ignores them.
                    if (objectProperty.PropertyType.IsArray) continue;
                    if (memberFullName == null || memberFullName == objectProperty.Name)
                        if (!IsSkipThis(objectProperty))
                            if (!IsDoNotSave(objectProperty))
                            {
                                // Removing then adding replaces an existing value. A null property
                                // value leaves the key removed, so a later Load falls back to the
                                // DefaultValueAttribute.
                                if (config.AppSettings.Settings[objectProperty.Name] != null)
                                    config.AppSettings.Settings.Remove(objectProperty.Name);
                                val = objectProperty.GetValue(this, null);
                                if (val != null)
                                    config.AppSettings.Settings.Add(objectProperty.Name, val.ToString());
                            }
                }
                // Modified mode writes only changed settings; RefreshSection makes
                // ConfigurationManager reread the appSettings section on its next access.
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (ConfigurationNotImplementedException ex)
            {
                MessageBox.Show(ex.Message, "CommonAppSettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Is Method - IsSkipThis and IsDoNotSave
        /// <summary>
        /// Searches inherited attributes as well as the property's own; any SkipThisAttribute is
        /// enough.
        /// </summary>
        private bool IsSkipThis(PropertyInfo member)
        {
            foreach (var att in member.GetCustomAttributes(true))
                if (att is SkipThisAttribute)
                    return true;
            return false;
        }
        /// <summary>
        /// Affects only SavePrivate; a DoNotSave property is still loaded from the file or given
        /// its default.
        /// </summary>
        private bool IsDoNotSave(PropertyInfo member)
        {
            foreach (var att in member.GetCustomAttributes(true))
                if (att is DoNotSaveAttribute)
                    return true;
            return false;
        }
        #endregion
    }
}
