using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Windows;
using BraveRex.Data;
using BraveRex.Converters;
using sql = System.Data.SQLite.SQLiteConnection;
using cmd = System.Data.SQLite.SQLiteCommand;
namespace BraveRex.Database
{
    /// <summary>
    /// Represents a class for profile database components
    /// </summary>
    /// <seealso cref="BraveRex.Data.BaseData"/>
    public class ProfileDatabase: BaseData
    {
        #region Private Members
        /// <summary>
        /// The profiles of the database
        /// </summary>
        private SectionList _databaseProfiles;

        /// <summary>
        /// The selected profile of the database profiles
        /// </summary>
        private ProfileSelector _databaseSelector;

        /// <summary>
        /// The profiles of the project
        /// </summary>
        private SectionList _projectProfiles;

        /// <summary>
        /// The selected profile of the project profiles
        /// </summary>
        private ProfileSelector _projectSelector;

        /// <summary>
        /// The database items
        /// </summary>
        private List<DBPair> _databaseList = new List<DBPair>();

        /// <summary>
        /// The database types
        /// </summary>
        private ObservableCollection<string> _typeList = new ObservableCollection<string>();

        /// <summary>
        /// The selected database type
        /// </summary>
        private string _selectedType = string.Empty;

        /// <summary>
        /// The selected database
        /// </summary>
        private string _selectedDatabase = string.Empty;

        /// <summary>
        /// The type ids used to filter the type list
        /// </summary>
        private int[] _typeIds;

        /// <summary>
        /// The type names used to filter the type list
        /// </summary>
        private string[] _typeNames;

        /// <summary>
        /// The units of the section values in the database
        /// </summary>
        private string _sectionUnits;

        /// <summary>
        /// The units of the lengths in the database
        /// </summary>
        private string _lengthUnits;

        /// <summary>
        /// The units of the weights in the database
        /// </summary>
        private string _weightUnits;

        /// <summary>
        /// The conversion factor of the section values
        /// </summary>
        private double _sectionFactor;

        /// <summary>
        /// The squared conversion factor of the section values
        /// </summary>
        private double _areaFactor;

        /// <summary>
        /// The cubed conversion factor of the section values
        /// </summary>
        private double _volumeFactor;

        /// <summary>
        /// The conversion factor of the section values to the power of four
        /// </summary>
        private double _inertiaFactor;

        /// <summary>
        /// The conversion factor of the section values to the power of six
        /// </summary>
        private double _warpingFactor;

        /// <summary>
        /// The conversion factor of the lengths
        /// </summary>
        private double _lengthFactor;

        /// <summary>
        /// The conversion factor of the mass per length
        /// </summary>
        private double _massFactor;

        /// <summary>
        /// The conversion factor of the angles
        /// </summary>
        private double _angleFactor;

        /// <summary>
        /// The file extension of the databases
        /// </summary>
        private static readonly string DatabaseExtension = ".db";

        /// <summary>
        /// The file name pattern of the databases
        /// </summary>
        private static readonly string DatabaseFilePattern = "*";

        /// <summary>
        /// The database query for the units
        /// </summary>
        private static readonly string UnitsQuery = "SELECT * FROM CUnit";

        /// <summary>
        /// The database query for the profiles of a type
        /// </summary>
        private static readonly string ProfileQuery = "SELECT * FROM CHSet_Pros WHERE TYPE = @type";
        /// <summary>
        /// The database query for the id of a type, given by its name
        /// </summary>
        private static readonly string TypeIdQuery = "SELECT TYPE FROM CHSet_Prop WHERE VALUE = @type";

        /// <summary>
        /// The parameter of the profile query holding the type
        /// </summary>
        private static readonly string TypeParameter = "@type";

        /// <summary>
        /// The start of the type query
        /// </summary>
        private static readonly string TypeQueryPrefix = "SELECT VALUE FROM CHSet_Prop";

        /// <summary>
        /// The opening and closing part of the type query filter
        /// </summary>
        private static readonly string[] TypeQueryFilter = { " WHERE (", ")" };

        /// <summary>
        /// The format of a type id condition
        /// </summary>
        private static readonly string TypeIdFormat = "TYPE = {0}";

        /// <summary>
        /// The format of a type name condition
        /// </summary>
        private static readonly string TypeNameFormat = "VALUE = '{0}'";

        /// <summary>
        /// The separator of the type query conditions
        /// </summary>
        private static readonly string TypeQuerySeparator = " OR ";

        /// <summary>
        /// The grouping of id and name conditions
        /// </summary>
        private static readonly string[] TypeQueryGroups = { "(", ") OR (", ")" };

        /// <summary>
        /// The end of the type query
        /// </summary>
        private static readonly string TypeQuerySuffix = " ORDER BY VALUE";

        /// <summary>
        /// The column names of the unit table
        /// </summary>
        private static readonly string MpValUnits = "MPVALUNITS";
        private static readonly string LengthUnits = "LENGTHUnits";
        private static readonly string MassUnits = "MASSUnits";

        /// <summary>
        /// The column names of the profile table
        /// </summary>
        private static readonly string Value = "VALUE";
        private static readonly string TypeColumn = "TYPE";
        private static readonly string MpVal1 = "MPVAL1";
        private static readonly string MpVal2 = "MPVAL2";
        private static readonly string MpVal3 = "MPVAL3";
        private static readonly string ColumnH = "H";
        private static readonly string ColumnB = "B";
        private static readonly string ColumnEA = "EA";
        private static readonly string ColumnES = "ES";
        private static readonly string ColumnB2 = "B_2";
        private static readonly string ColumnES2 = "ES_2";
        private static readonly string ColumnRA = "RA";
        private static readonly string ColumnRS = "RS";
        private static readonly string ColumnGap = "GAP";
        private static readonly string ColumnVY = "VY";
        private static readonly string ColumnVPY = "VPY";
        private static readonly string ColumnVZ = "VZ";
        private static readonly string ColumnVPZ = "VPZ";
        private static readonly string ColumnGamma = "GAMMA";
        private static readonly string ColumnP1L = "P1_L";
        private static readonly string ColumnP1T = "P1_T";
        private static readonly string ColumnP2L = "P2_L";
        private static readonly string ColumnP2T = "P2_T";
        private static readonly string ColumnP3L = "P3_L";
        private static readonly string ColumnP3T = "P3_T";
        private static readonly string ColumnP4L = "P4_L";
        private static readonly string ColumnP4T = "P4_T";
        private static readonly string ColumnA1 = "A_1";
        private static readonly string ColumnA2 = "A_2";
        private static readonly string ColumnSurf = "SURF";
        private static readonly string ColumnSX = "SX";
        private static readonly string ColumnIX = "IX";
        private static readonly string ColumnIY = "IY";
        private static readonly string ColumnIZ = "IZ";
        private static readonly string ColumnTors = "TORS";
        private static readonly string ColumnSY = "SY";
        private static readonly string ColumnSZ = "SZ";
        private static readonly string ColumnMSY = "MSY";
        private static readonly string ColumnMSZ = "MSZ";
        private static readonly string ColumnShearQY = "SHEAR_QY";
        private static readonly string ColumnShearQZ = "SHEAR_QZ";
        private static readonly string ColumnMass = "MASS";
        private static readonly string ColumnIOmega = "IOMEGA";
        private static readonly string IsThin = "IS_THIN";

        /// <summary>
        /// The comparer of profiles by their full name
        /// </summary>
        private static readonly SectionComparer Comparer = new SectionComparer();
        #endregion
        #region Public Members

        #region Constructors
        /// <summary>
        /// Opens the databases for the given project profiles, showing the types with the given ids
        /// </summary>
        /// <param name="projectProfiles">The profiles of the project</param>
        /// <param name="typeIds">The type ids</param>
        public ProfileDatabase(SectionList projectProfiles, int[] typeIds)
            : this(projectProfiles, typeIds, null)
        {
        }

        /// <summary>
        /// Opens the databases for the given project profiles, showing the types with the given names
        /// </summary>
        /// <param name="projectProfiles">The profiles of the project</param>
        /// <param name="typeNames">The type names</param>
        public ProfileDatabase(SectionList projectProfiles, string[] typeNames)
            : this(projectProfiles, null, typeNames)
        {
        }

        /// <summary>
        /// Opens the databases for the given project profiles, showing the types with the given ids
        /// or names; without either every type is shown
        /// </summary>
        /// <param name="projectProfiles">The profiles of the project</param>
        /// <param name="typeIds">The type ids</param>
        /// <param name="typeNames">The type names</param>
        public ProfileDatabase(SectionList projectProfiles, int[] typeIds, string[] typeNames)
        {
            _projectProfiles = projectProfiles;
            _typeIds = typeIds;
            _typeNames = typeNames;
            _databaseProfiles = new SectionList();
            _databaseSelector = new ProfileSelector();
            Initialize();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Finishes this instance
        /// </summary>
        public void Finish()
        {
            // The database selector is always removed. The project selector is removed only when
            // it and the project list exist, mirroring how Initialize adds it.
            _databaseProfiles.Selectors.Remove(_databaseSelector);
            if (_projectProfiles == null || _projectSelector == null)
            {
                return;
            }
            _projectProfiles.Selectors.Remove(_projectSelector);
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the project profiles
        /// </summary>
        /// <value>The projects profiles</value>
        public SectionList ProjectProfiles
        {
            get { return _projectProfiles; }
            set
            {
                _projectProfiles = value;
                OnPropertyChanged("ProjectProfiles");
            }
        }

        /// <summary>
        /// Gets or sets the project selector
        /// </summary>
        /// <value>The project selector</value>
        public ProfileSelector ProjectSelector
        {
            get
            {
                return _projectSelector;
            }
            set
            {
                _projectSelector = value;
                OnPropertyChanged("ProjectSelector");
            }
        }

        /// <summary>
        /// Gets or sets the database profiles
        /// </summary>
        /// <value>The databases profiles</value>
        public SectionList DatabaseProfiles
        {
            get { return _databaseProfiles; }
            set
            {
                _databaseProfiles = value;
                OnPropertyChanged("DatabaseProfiles");
            }
        }

        /// <summary>
        /// Gets or sets the database selector
        /// </summary>
        /// <value>The database selector</value>
        public ProfileSelector DatabaseSelector
        {
            get
            {
                return _databaseSelector;
            }
            set
            {
                _databaseSelector = value;
                OnPropertyChanged("DatabaseSelector");
            }
        }

        /// <summary>
        /// Gets the database list
        /// </summary>
        /// <value>The database list</value>
        public List<DBPair> DatabaseList
        {
            get
            {
                return _databaseList;
            }
        }

        /// <summary>
        /// Gets or sets the selected database
        /// </summary>
        /// <value>The selected database</value>
        public string SelectedDatabase
        {
            get
            {
                return _selectedDatabase;
            }
            set
            {
                _selectedDatabase = value;
                // The types must be read first; selecting the first type then loads its profiles
                // through SelectedType. When no type is found, SelectedType keeps its old value
                // and no profiles are reloaded.
                FillTypes();
                if (TypeList.Count > 0)
                {
                    SelectedType = TypeList[0];
                }
                OnPropertyChanged("SelectedDatabase");
            }
        }

        /// <summary>
        /// Gets the type list
        /// </summary>
        /// <value>The type list</value>
        public ObservableCollection<string> TypeList
        {
            get { return _typeList; }
        }

        /// <summary>
        /// Gets or sets the selected type
        /// </summary>
        /// <value>The selected type</value>
        public string SelectedType
        {
            get
            {
                return _selectedType;
            }
            set
            {
                _selectedType = value;
                // Profiles are reloaded before the project selection is reset, and the reset
                // happens only when there is a project item to point at.
                FillProfiles();
                if (_projectProfiles != null && _projectSelector != null && _projectProfiles.Items.Count > 0)
                {
                    // The project selector always goes back to the first item when the type
                    // changes.
                    _projectSelector.Index = 0;
                }
                OnPropertyChanged("SelectedType");
            }
        }
        #endregion
        #region Add profile(s) to project
        /// <summary>
        /// Adds the given profiles to the project
        /// </summary>
        /// <returns>true, if adding profiles was successful</returns>
        /// <param name="profileList">The profile's to add</param>
        public bool AddItems(IList profileList)
        {
            return AddItems(profileList, null);
        }

        /// <summary>
        /// Adds the given profiles to the project
        /// </summary>
        /// <returns>true, if adding profiles was successful</returns>
        /// <param name="profileList">The profile's to add</param>
        /// <param name="window">The window</param>
        public bool AddItems(IList profileList, Window window)
        {
            // A null or empty list does nothing and returns false.
            if (profileList == null || profileList.Count < 1)
            {
                return false;
            }
            var count = 0;
            var result = true;
            foreach (Section profile in profileList)
            {
                // A failing profile does not stop the loop; the others are still added and the
                // result only reports that something failed.
                if (AddItem(profile, ref count, window) == false)
                {
                    result = false;
                }
            }
            // The refresh is needed only when more than one message box was shown.
            if (count > 1)
            {
                FocusedControl.Refresh(window, RefreshDirection.Vertical, 0.5);
            }
            return result;
        }
        #endregion
        #region Remove profile(s) from project
        /// <summary>
        /// Removes the given profiles from the project
        /// </summary>
        /// <returns>true, if removing profiles was successful</returns>
        /// <param name="profileList">The profiles to remove</param>
        public bool RemoveItems(IList profileList)
        {
            return RemoveItems(profileList, null);
        }

        /// <summary>
        /// Removes the given profiles from the project
        /// </summary>
        /// <returns>true, if removing was successful, otherwise false</returns>
        /// <param name="profileList">The profiles to remove</param>
        /// <param name="window">The window</param>
        public bool RemoveItems(IList profileList, Window window)
        {
            // A null or empty list does nothing and returns false.
            if (profileList == null || profileList.Count < 1)
            {
                return false;
            }
            var profilesToRemove = new List<Section>();
            var profilesInUse = new List<Section>();
            foreach (Section profile in profileList)
            { // profiles selected by another selector are in use
                // A profile counts as in use when a selector other than the project selector of
                // this dialog has it selected. In-use profiles are kept and only reported.
                if (FindProjectProfile(ProjectProfiles, profile) >= 0)
                {
                    profilesInUse.Add(profile);
                }
                else
                {
                    profilesToRemove.Add(profile);
                }
            }
            var count = 0;
            if (profilesInUse.Count > 0)
            { // tell which profiles cannot be removed
                string message;
                var builder = new StringBuilder();
                if (profilesInUse.Count == 1)
                {
                    message = BraveRex.Properties.Resources.ProfileIsInUse;
                    builder.Append(profilesInUse[0].FullName);
                }
                else
                {
                    message = BraveRex.Properties.Resources.ProfilesAreInUse;
                    builder.Append(Environment.NewLine);
                    foreach (var profile in profilesInUse)
                    {
                        builder.Append(" - ");
                        builder.Append(profile.FullName);
                        builder.Append(";");
                        builder.AppendLine();
                    }
                }
                MessageBox.Show(window, string.Format(message, builder.ToString()),
                    BraveRex.Properties.Resources.ProfileCantBeRemoved, MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                // The in-use message counts as a shown message, so together with any later message
                // the window is refreshed afterwards.
                count++;
            }
            var result = true;
            // Profiles are removed from the end of the list backwards. Each one is looked up again
            // by full name, so removing one does not shift the others.
            for (var index = profilesToRemove.Count - 1; index >= 0; index--)
            { // remove the profiles from the project
                if (RemoveItem(profilesToRemove[index], ref count, window) == false)
                {
                    result = false;
                }
            }
            // The window is refreshed only after more than one message box, to redraw what the
            // dialogs covered.
            if (count > 1)
            {
                FocusedControl.Refresh(window, RefreshDirection.Vertical, 0.5);
            }
            return result;
        }
        #endregion
        #endregion
        #region Private Methods

        #region Initialize
        /// <summary>
        /// Connects the selectors, finds the databases and selects the database of the project profiles
        /// </summary>
        private void Initialize()
        {
            var culture = Culture.CurrentCultureName;
            // Selectors are registered here and taken off again in Finish; the project selector
            // exists only when project profiles were given.
            _databaseProfiles.Selectors.Add(_databaseSelector);
            if (_projectProfiles != null)
            {
                _projectSelector = new ProfileSelector();
                _projectProfiles.Selectors.Add(_projectSelector);
            }
            try
            {
                var folder = Workspace.GetDataFolder(Workspace.SubFolderType.Profiles);
                var extension = DatabaseFilePattern + DatabaseExtension;
                // Only files in the profile data folder that match the mask are candidates.
                // Databases without types are left out.
                var maskedFiles = Directory.GetFiles(folder, extension);
                var typeQuery = BuildTypeQuery(_typeIds, _typeNames);
                foreach (var file in maskedFiles)
                {
                    var database = new DBPair(file, culture, DatabaseExtension, typeQuery);
                    if (database.IsEmpty == false)
                    {
                        _databaseList.Add(database);
                    }
                }
                if (_databaseList.Count <= 0)
                {
                    return;
                }
                // The list is sorted before the default pick below, so "first database" means
                // first in sort order.
                _databaseList.Sort();
                if (_projectProfiles != null)
                { // select the database of the project profiles
                    // The first project profile whose database file exists decides the selection;
                    // later profiles are not looked at.
                    for (var index = 0; index < _projectProfiles.Items.Count; index++)
                    {
                        var profile = _projectProfiles.Items[index];
                        for (var i = _databaseList.Count - 1; i >= 0; i--)
                        {
                            if (DBPair.GetShortName(_databaseList[i].FullPath, DatabaseExtension) == profile.Database)
                            {
                                SelectedDatabase = _databaseList[i].FullPath;
                                break;
                            }
                        }
                        // _selectedDatabase starts empty, so a non-empty value means a match was
                        // found above.
                        if (SelectedDatabase.Length > 0)
                        {
                            break;
                        }
                    }
                }
                // Without a matching project profile the first sorted database is taken.
                if (SelectedDatabase.Length == 0)
                {
                    SelectedDatabase = _databaseList[0].FullPath;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Add profile to project
        /// <summary>
        /// Adds the given profile to the project
        /// </summary>
        /// <returns>true, if adding profiles was successful</returns>
        /// <param name="profile">The profiles to add</param>
        /// <param name="count">The number of shown messages</param>
        /// <param name="window">The window</param> 
        private bool AddItem(Section profile, ref int count, Window window)
        {
            // Profiles without a full name are rejected, because ordering and matching rely on it.
            if (profile == null || profile.FullName.Length <= 0)
            {
                return false;
            }
            // The project receives a copy, so later changes to the database profile do not reach
            // the project list, and the other way round. A failed copy adds nothing.
            var addProfile = DeepCloner.XMLClone<Section>(profile);
            if (addProfile == null)
            {
                return false;
            }
            int index;
            // Insert keeps the list ordered by full name. It returns false for a name already
            // present, and index then points at the existing entry.
            if (ProjectProfiles.Insert(addProfile, Comparer, out index) == false)
            { // profile exists already
                var messageResult = MessageBox.Show(window,
                    string.Format(BraveRex.Properties.Resources.ProfileOverwrite, profile.FullName),
                    BraveRex.Properties.Resources.ProfileExist,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question);
                count++;
                if (messageResult == MessageBoxResult.Yes)
                {
                    // Only a Yes answer replaces the existing entry; a No still counts as success.
                    ProjectProfiles.Items[index] = addProfile;
                }
            }
            foreach (var selector in ProjectProfiles.Selectors)
            { // re-apply the selected index of each selector
                // The index is re-applied after an insert so each selector follows the new
                // positions.
                selector.Index = selector.Index;
            }
            return true;
        }
        #endregion
        #region Remove profile from project
        /// <summary>
        /// Removes the given profile from the project
        /// </summary>
        /// <returns>true, if removing the profile was successful</returns>
        /// <param name="profile">The profile to remove</param>
        /// <param name="count">The number of shown messages</param>
        /// <param name="window">The window</param>
        private bool RemoveItem(Section profile, ref int count, Window window)
        {
            if (profile == null)
            {
                return false;
            }
            var index = ProjectProfiles.IndexOf(profile, Comparer);
            if (index < 0)
            {
                return false;
            }
            // The project must keep at least one profile, so the last one is never removed; the
            // user is told instead and the call returns false.
            if (ProjectProfiles.Items.Count != 1)
            {
                ProjectProfiles.Items.RemoveAt(index);
                foreach (var selector in ProjectProfiles.Selectors)
                { // re-apply the selected index of each selector
                    // Assigning the index to itself re-applies it, so each selector settles on a
                    // valid item after the list shrank.
                    selector.Index = selector.Index;
                }
                return true;
            }
            var message = string.Format(BraveRex.Properties.Resources.ProfileIsLast, profile.FullName);
            var caption = BraveRex.Properties.Resources.ProfileCantBeRemoved;
            MessageBox.Show(window, message, caption, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            count++;
            return false;
        }
        #endregion
        #region Find project profile
        /// <summary>
        /// Finds the selector that shows the given profile
        /// </summary>
        /// <returns>Index of the selector, not found value -1</returns>
        /// <param name="projectProfiles">The project profiles</param>
        /// <param name="profile">The profile to find</param>
        private int FindProjectProfile(SectionList projectProfiles, Section profile)
        {
            if (profile == null)
            {
                return -1;
            }
            return FindProjectProfile(projectProfiles, profile.FullName);
        }

        /// <summary>
        /// Finds the selector that shows the profile with the given name
        /// </summary>
        /// <returns>Index of the selector, not found value -1</returns>
        /// <param name="projectProfiles">The project profiles</param>
        /// <param name="fullName">The full name of the profile</param>
        private int FindProjectProfile(SectionList projectProfiles, string fullName)
        {
            // A null list, a null name or an empty name always count as not found.
            if (fullName == null || projectProfiles == null || fullName.Length <= 0)
            {
                return -1;
            }
            // The returned value is the index of a selector in the Selectors list, not the index
            // of the profile in Items.
            for (var index = projectProfiles.Selectors.Count - 1; index >= 0; index--)
            {
                var selector = projectProfiles.Selectors[index];
                // The selector of this dialog does not count, so a profile that is only
                // highlighted here is not treated as in use.
                if (selector == null || selector == _projectSelector)
                { // the project selector itself does not count
                    continue;
                }
                var profile = selector.Selected;
                if (profile != null && profile.FullName == fullName)
                {
                    return index;
                }
            }
            return -1;
        }
        #endregion

        #region Find database types
        /// <summary>
        /// Fills the types and the units of the selected database
        /// </summary>
        /// <returns>true, if reading the database was successful, otherwise false</returns>
        private bool FillTypes()
        {
            TypeList.Clear();
            var dataSource = new StringBuilder(DBPair.DataSourcePrefix);
            dataSource.Append(_selectedDatabase);
            try
            {
                using (var connection = new sql())
                {
                    connection.ConnectionString = dataSource.ToString();
                    connection.Open();
                    using (var selection = new cmd(BuildTypeQuery(_typeIds, _typeNames), connection))
                    {
                        selection.CommandType = CommandType.Text;
                        using (var reader = selection.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                TypeList.Add(reader[Value].ToString());
                            }
                        }
                    }
                    using (var selection = new cmd(UnitsQuery, connection))
                    {
                        selection.CommandType = CommandType.Text;
                        using (var reader = selection.ExecuteReader())
                        {
                            // Only the first row of the unit table is used. If the table has no
                            // row, the units and factors keep the values of the database read
                            // before.
                            if (reader.Read())
                            {
                                _sectionUnits = reader[MpValUnits].ToString();
                                _lengthUnits = reader[LengthUnits].ToString();
                                _weightUnits = reader[MassUnits].ToString();
                                _sectionFactor = UnitFactor(_sectionUnits);
                                // The section factor f is raised to the power each quantity
                                // carries: area f², section moduli f³, inertia f⁴, warping f⁶.
                                // With f = 0.01 these are 1e-4, 1e-6, 1e-8 and 1e-12.
                                _areaFactor = _sectionFactor * _sectionFactor;
                                _volumeFactor = _sectionFactor * _areaFactor;
                                _inertiaFactor = _areaFactor * _areaFactor;
                                _warpingFactor = _volumeFactor * _volumeFactor;
                                _lengthFactor = UnitFactor(_lengthUnits);
                                // Mass is stored per length, so the weight factor is divided by
                                // the length factor. A weight factor of 1 with a length factor of
                                // 0.01 gives 100.
                                _massFactor = UnitFactor(_weightUnits) / _lengthFactor;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A failed read leaves no types at all instead of a partial list, and the caller
                // sees false.
                TypeList.Clear();
                return false;
            }
            return true;
        }
        #endregion
        #region Find database profiles
        /// <summary>
        /// Fills the profiles of the selected type
        /// </summary>
        /// <returns>true, if reading the profiles was successful, otherwise false</returns>
        private bool FillProfiles()
        {
            _databaseProfiles.Items.Clear();
            var dataSource = new StringBuilder(DBPair.DataSourcePrefix);
            dataSource.Append(_selectedDatabase);
            var database = DBPair.GetShortName(_selectedDatabase, DatabaseExtension);
            try
            {
                using (var connection = new sql())
                {
                    connection.ConnectionString = dataSource.ToString();
                    connection.Open();
                    // The profiles name their type by its id: the selected type's name is looked up.
                    object typeId;
                    using (var selection = new cmd(TypeIdQuery, connection))
                    {
                        selection.Parameters.AddWithValue(TypeParameter, _selectedType);
                        using (var reader = selection.ExecuteReader())
                        {
                            typeId = reader.Read() ? reader[TypeColumn] : null;
                        }
                    }
                    using (var selection = new cmd(ProfileQuery, connection))
                    {
                        selection.CommandType = CommandType.Text;
                        // The type is bound as a parameter, so the selected type text is never
                        // spliced into the SQL.
                        selection.Parameters.AddWithValue(TypeParameter, typeId);
                        using (var reader = selection.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                var profile = new Section();
                                profile.Database = database;
                                profile.Name = reader[Value].ToString();
                                profile.Type = Convert.ToInt32(reader[TypeColumn]);
                                // Dim1 to Dim3 keep the database values; ConvertToBaseUnits does
                                // not scale them.
                                profile.Dim1 = Convert.ToDouble(reader[MpVal1].ToString());
                                profile.Dim2 = Convert.ToDouble(reader[MpVal2].ToString());
                                profile.Dim3 = Convert.ToDouble(reader[MpVal3].ToString());
                                profile.SectionDBUnits = _sectionUnits;
                                profile.LengthDBUnits = _lengthUnits;
                                profile.WeightDBUnits = _weightUnits;
                                profile.H = ReadCell(reader, ColumnH);
                                profile.B = ReadCell(reader, ColumnB);
                                profile.EA = ReadCell(reader, ColumnEA);
                                profile.ES = ReadCell(reader, ColumnES);
                                profile.B_2 = ReadCell(reader, ColumnB2);
                                profile.ES_2 = ReadCell(reader, ColumnES2);
                                profile.RA = ReadCell(reader, ColumnRA);
                                profile.RS = ReadCell(reader, ColumnRS);
                                profile.GAP = ReadCell(reader, ColumnGap);
                                profile.VY = ReadCell(reader, ColumnVY);
                                profile.VPY = ReadCell(reader, ColumnVPY);
                                profile.VZ = ReadCell(reader, ColumnVZ);
                                profile.VPZ = ReadCell(reader, ColumnVPZ);
                                profile.GAMMA = ReadCell(reader, ColumnGamma);
                                profile.P1_L = ReadCell(reader, ColumnP1L);
                                profile.P1_T = ReadCell(reader, ColumnP1T);
                                profile.P2_L = ReadCell(reader, ColumnP2L);
                                profile.P2_T = ReadCell(reader, ColumnP2T);
                                profile.P3_L = ReadCell(reader, ColumnP3L);
                                profile.P3_T = ReadCell(reader, ColumnP3T);
                                profile.P4_L = ReadCell(reader, ColumnP4L);
                                profile.P4_T = ReadCell(reader, ColumnP4T);
                                profile.A_1 = ReadCell(reader, ColumnA1);
                                profile.A_2 = ReadCell(reader, ColumnA2);
                                profile.SURF = ReadCell(reader, ColumnSurf);
                                profile.SX = ReadCell(reader, ColumnSX);
                                profile.IX = ReadCell(reader, ColumnIX);
                                profile.IY = ReadCell(reader, ColumnIY);
                                profile.IZ = ReadCell(reader, ColumnIZ);
                                profile.TORS = ReadCell(reader, ColumnTors);
                                profile.SY = ReadCell(reader, ColumnSY);
                                profile.SZ = ReadCell(reader, ColumnSZ);
                                profile.MSY = ReadCell(reader, ColumnMSY);
                                profile.MSZ = ReadCell(reader, ColumnMSZ);
                                profile.SHEAR_QY = ReadCell(reader, ColumnShearQY);
                                profile.SHEAR_QZ = ReadCell(reader, ColumnShearQZ);
                                profile.MASS = ReadCell(reader, ColumnMass);
                                profile.IOMEGA = ReadCell(reader, ColumnIOmega);
                                profile.IS_THIN = Convert.ToBoolean(reader[IsThin]);
                                // Conversion must follow the reads and the unit fields, because it
                                // scales the values just read with the factors set by FillTypes
                                // for this database.
                                ConvertToBaseUnits(profile);
                                _databaseProfiles.Items.Add(profile);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // On any failure the database list ends up empty rather than holding the profiles
                // read before the error.
                _databaseProfiles.Items.Clear();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts the values of the given profile from database units to base units
        /// </summary>
        /// <param name="profile">The profile</param>
        private void ConvertToBaseUnits(Section profile)
        {
            profile.H = Scale(profile.H, _sectionFactor);
            profile.B = Scale(profile.B, _sectionFactor);
            profile.EA = Scale(profile.EA, _sectionFactor);
            profile.ES = Scale(profile.ES, _sectionFactor);
            profile.B_2 = Scale(profile.B_2, _sectionFactor);
            profile.ES_2 = Scale(profile.ES_2, _sectionFactor);
            profile.RA = Scale(profile.RA, _sectionFactor);
            profile.RS = Scale(profile.RS, _sectionFactor);
            profile.GAP = Scale(profile.GAP, _sectionFactor);
            profile.VY = Scale(profile.VY, _sectionFactor);
            profile.VPY = Scale(profile.VPY, _sectionFactor);
            profile.VZ = Scale(profile.VZ, _sectionFactor);
            profile.VPZ = Scale(profile.VPZ, _sectionFactor);
            profile.GAMMA = Scale(profile.GAMMA, _angleFactor);
            profile.P1_L = Scale(profile.P1_L, _sectionFactor);
            profile.P1_T = Scale(profile.P1_T, _sectionFactor);
            profile.P2_L = Scale(profile.P2_L, _sectionFactor);
            profile.P2_T = Scale(profile.P2_T, _sectionFactor);
            profile.P3_L = Scale(profile.P3_L, _sectionFactor);
            profile.P3_T = Scale(profile.P3_T, _sectionFactor);
            profile.P4_L = Scale(profile.P4_L, _sectionFactor);
            profile.P4_T = Scale(profile.P4_T, _sectionFactor);
            profile.A_1 = Scale(profile.A_1, _angleFactor);
            profile.A_2 = Scale(profile.A_2, _angleFactor);
            // SURF is scaled by the length factor, not by a power of the section factor.
            profile.SURF = Scale(profile.SURF, _lengthFactor);
            profile.SX = Scale(profile.SX, _areaFactor);
            profile.IX = Scale(profile.IX, _inertiaFactor);
            profile.IY = Scale(profile.IY, _inertiaFactor);
            profile.IZ = Scale(profile.IZ, _inertiaFactor);
            // TORS, MSY and MSZ use the cubed factor; SX, SY, SZ and the shear values use the
            // squared one.
            profile.TORS = Scale(profile.TORS, _volumeFactor);
            profile.SY = Scale(profile.SY, _areaFactor);
            profile.SZ = Scale(profile.SZ, _areaFactor);
            profile.MSY = Scale(profile.MSY, _volumeFactor);
            profile.MSZ = Scale(profile.MSZ, _volumeFactor);
            profile.SHEAR_QY = Scale(profile.SHEAR_QY, _areaFactor);
            profile.SHEAR_QZ = Scale(profile.SHEAR_QZ, _areaFactor);
            profile.MASS = Scale(profile.MASS, _massFactor);
            profile.IOMEGA = Scale(profile.IOMEGA, _warpingFactor);
        }

        /// <summary>
        /// Reads a value of the given column
        /// </summary>
        /// <returns>The value as data cell</returns>
        /// <param name="reader">The reader</param>
        /// <param name="column">The column name</param>
        private static DataCell ReadCell(SQLiteDataReader reader, string column)
        {
            return (DataCell)Convert.ToDouble(reader[column].ToString());
        }

        /// <summary>
        /// Multiplies a value by the given factor
        /// </summary>
        /// <returns>The scaled value</returns>
        /// <param name="value">The value</param>
        /// <param name="factor">The factor</param>
        private static DataCell Scale(DataCell value, double factor)
        {
            return (DataCell)((double)value * factor);
        }
        #endregion
        #region Type query
        /// <summary>
        /// Builds the query for the types filtered by the given ids and names
        /// </summary>
        /// <returns>The query</returns>
        /// <param name="typeIds">The type ids</param>
        /// <param name="typeNames">The type names</param>
        private static string BuildTypeQuery(int[] typeIds, string[] typeNames)
        {
            var query = new StringBuilder(TypeQueryPrefix);
            var hasIds = typeIds != null && typeIds.Length > 0;
            var hasNames = typeNames != null && typeNames.Length > 0;
            // Without ids or names every type row is returned, only sorted by name.
            if (!hasIds && !hasNames)
            {
                query.Append(TypeQuerySuffix);
                return query.ToString();
            }
            // The filter has the form " WHERE (ids) ORDER BY VALUE", " WHERE (names) ORDER BY
            // VALUE" or, with both, an extra pair of groups: ids {1, 2} and names {"I"} give "
            // WHERE ((TYPE = 1 OR TYPE = 2) OR (VALUE = 'I')) ORDER BY VALUE".
            query.Append(TypeQueryFilter[0]);
            if (hasIds && hasNames)
            {
                query.Append(TypeQueryGroups[0]);
            }
            if (hasIds)
            {
                for (var i = 0; i < typeIds.Length; i++)
                {
                    query.AppendFormat(TypeIdFormat, typeIds[i]);
                    if (i < typeIds.Length - 1)
                    {
                        query.Append(TypeQuerySeparator);
                    }
                }
            }
            if (hasIds && hasNames)
            {
                query.Append(TypeQueryGroups[1]);
            }
            if (hasNames)
            {
                for (var i = 0; i < typeNames.Length; i++)
                {
                    // Doubling each single quote keeps a name such as O'Brien inside its SQL
                    // string literal ('O''Brien'). A null entry becomes an empty name condition
                    // rather than failing.
                    query.AppendFormat(TypeNameFormat, (typeNames[i] ?? string.Empty).Replace("'", "''"));
                    if (i < typeNames.Length - 1)
                    {
                        query.Append(TypeQuerySeparator);
                    }
                }
            }
            if (hasIds && hasNames)
            {
                query.Append(TypeQueryGroups[2]);
            }
            query.Append(TypeQueryFilter[1]);
            query.Append(TypeQuerySuffix);
            return query.ToString();
        }
        #endregion
        #region Unit factor
        /// <summary>
        /// Gets the factor converting the given database units to base units
        /// </summary>
        /// <returns>The conversion factor, 1 for unknown units</returns>
        /// <param name="units">The units</param>
        private double UnitFactor(string units)
        {
            // Empty and unknown units give 1, which treats the values as already being in base
            // units. The match is case-sensitive, so "MM" is not treated like "mm".
            if (string.IsNullOrEmpty(units))
            {
                return 1d;
            }
            switch (units)
            {
                case "cm":
                    return Units.CentiToValue(1d);
                case "mm":
                    return Units.MilliToValue(1d);
                case "in":
                case "inch":
                    return Units.InchToMeter(1d);
                case "ft":
                case "foot":
                    return Units.FootToMeter(1d);
                // "N" and "g" share one factor here.
                case "N":
                case "g":
                    return Units.ValueToKilo(1d);
                case "lb":
                    return Units.PoundToKilogramm(1d);
                default:
                    return 1d;
            }
        }
        #endregion

        #endregion
        #region Comparer
        /// <summary>
        /// Compares profiles by their full name
        /// </summary>
        private class SectionComparer : IComparer<Section>
        {
            /// <summary>
            /// Compares the full names of the given profiles
            /// </summary>
            /// <returns>The order of the profiles</returns>
            /// <param name="x">The first profile</param>
            /// <param name="y">The second profile</param>
            public int Compare(Section x, Section y)
            {
                // Names are compared with the culture-aware string CompareTo, and a profile with a
                // null FullName throws here. Callers reject empty names before inserting.
                return x.FullName.CompareTo(y.FullName);
            }
        }
        #endregion
    }
}
