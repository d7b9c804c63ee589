using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;

using BraveRex.Converters;
using BraveRex.Data;
using BraveRex.Properties;

namespace BraveRex.Database
{
    /// <summary>
    /// Represents a material database.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710", Justification = "DB suffix is more appropriate.")]
    public class MaterialDatabase : BaseData
    {
        #region Private Fields

        MaterialList _dbMaterials;
        MaterialSelector _dbSelector;

        MaterialList _trpMaterials;
        MaterialSelector _trpSelector;

        Material.MaterialType _type;
        List<DBPair> _dbList;
        SortedList<Material.MaterialType, string> _typeList;

        string _selDb;
        Material _selMat;

        bool _poisVis;

        bool _editorDisabled;

        class MaterialNameComparer : IComparer<Material>
        {
            #region IComparer<Material> Members

            public int Compare(Material a, Material b)
            {
                // Materials are ordered and matched by name alone, using culture-sensitive string
                // comparison; two materials with equal names are treated as the same.
                return a.Name.CompareTo(b.Name);
            }

            #endregion
        }

        static readonly string SQlDataBasePath = Resources.SQLiteTableDataSource;

        static readonly string SQLCommandExt = Resources.SQLiteCommandSelectExt;

        /// <summary>
        /// A Eurocode format identifier.
        /// </summary>
        public static readonly string EurocodePrefix = Resources.Eurocode;

        /// <summary>
        /// A UsCode format identifier.
        /// </summary>
        public static readonly string EnglishPrefix = Resources.AmericanNationalStandard;

        /// <summary>
        /// A PolishCode format identifier.
        /// </summary>
        public static readonly string PolishPrefix = Resources.PolishNationalStandard;

        /// <summary>
        /// A FrenchCode format identifier.
        /// </summary>
        public static readonly string FrenchPrefix = Resources.FrenchNationalStandard;

        static readonly string SQLCommand = Resources.SQLiteCommandSelect;

        static readonly string SQLFilterStringType =
            Resources.SQLFilterStringTypeBegin + Resources.SQLFilterStringType;

        static readonly string SQLFilterArgument = Resources.StrHtmlArg;

        static readonly string SQLFilterSeparator = Resources.CommaSeparator;

        /// <summary>
        /// Material description column.
        /// </summary>
        public static readonly string DESCRIPTION = Resources.SQLTyp_DESCRIPTION;

        /// <summary>
        /// Material type column.
        /// </summary>
        public static readonly string TYPE = Resources.SQLTypeColumn;

        /// <summary>
        /// Material name column.
        /// </summary>
        public static readonly string NAME = Resources.SQLNameColumn;

        /// <summary>
        /// Material young modulus column.
        /// </summary>
        public static readonly string E = Resources.SQLEColumn;

        /// <summary>
        /// Material poisson's ratio modulus column.
        /// </summary>
        public static readonly string NU = Resources.SQLNuColumn;

        /// <summary>
        /// Material Kirchoff modulus column.
        /// </summary>
        public static readonly string KIRCHOFF = Resources.SQLG2Column;

        /// <summary>
        /// Material density column.
        /// </summary>
        public static readonly string RO = Resources.SQLRoColumn;

        /// <summary>
        /// Material resistance column.
        /// </summary>
        public static readonly string RE = Resources.SQLReColumn;

        /// <summary>
        /// Material maximal resistance column.
        /// </summary>
        public static readonly string RT = Resources.SQLRtColumn;

        /// <summary>
        /// A column not used.
        /// </summary>
        public static readonly string RESERVE = Resources.SQLReserveColumn;

        static MaterialNameComparer _compare = new MaterialNameComparer();

        #endregion

        #region Constructor

        /// <summary>
        /// Opens the material databases for the given project materials, offering the given
        /// types; the first type and the first database in order are selected.
        /// </summary>
        /// <param name="projectMaterials">The project material list.</param>
        /// <param name="filter">The material types to offer.</param>
        public MaterialDatabase(MaterialList projectMaterials, Material.MaterialType[] filter)
        {
            _trpMaterials = projectMaterials;
            _dbMaterials = new MaterialList();
            _dbSelector = new MaterialSelector();
            _dbMaterials.Selectors.Add(_dbSelector);

            // The project selector exists only with a project list; Finish takes both off again.
            if (_trpMaterials != null)
            {
                _trpSelector = new MaterialSelector();
                _trpMaterials.Selectors.Add(_trpSelector);
            }

            _typeList = new SortedList<Material.MaterialType, string>();
            foreach (Material.MaterialType type in filter)
                _typeList[type] = type.ToString();

            // Only the databases that hold a material of an offered type are listed.
            _dbList = new List<DBPair>();
            string condition = GetMaterialList(filter);
            try
            {
                foreach (string file in Directory.GetFiles(Workspace.GetDataFolder(Workspace.SubFolderType.Materials), string.Format(DBPair.FileMaskFormat, SQLCommandExt)))
                {
                    DBPair database = new DBPair(file, Culture.CurrentCultureName, SQlDataBasePath, condition);
                    if (!database.IsEmpty)
                        _dbList.Add(database);
                }
            }
            catch (Exception)
            {
            }
            _dbList.Sort();

            _type = filter[0];
            if (_dbList.Count > 0)
                SelectedDatabase = _dbList[0].FullPath;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether the editor is disabled.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the editor is disabled; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsEditorDisabled
        {
            get { return _editorDisabled; }
        }

        /// <summary>
        /// Gets or sets the project material list.
        /// </summary>
        /// <value>
        /// The project material list.
        /// </value>
        public MaterialList ProjectMaterials
        {
            get { return _trpMaterials; }
            set
            {
                _trpMaterials = value;
                OnPropertyChanged(Resources.ProjectMaterials);
            }
        }

        /// <summary>
        /// Gets or sets the project selector.
        /// </summary>
        /// <value>
        /// The project selector.
        /// </value>
        public MaterialSelector ProjectSelector
        {
            get { return _trpSelector; }
            set
            {
                _trpSelector = value;
                OnPropertyChanged(Resources.ProjectSelector);
            }
        }

        /// <summary>
        /// Gets or sets the database material list.
        /// </summary>
        /// <value>
        /// The database material list.
        /// </value>
        public MaterialList DatabaseMaterials
        {
            get { return _dbMaterials; }
            set
            {
                _dbMaterials = value;
                OnPropertyChanged(Resources.DatabaseMaterials);
            }
        }

        /// <summary>
        /// Gets or sets the database selector.
        /// </summary>
        /// <value>
        /// The database selector.
        /// </value>
        public MaterialSelector DatabaseSelector
        {
            get { return _dbSelector; }
            set
            {
                _dbSelector = value;
                OnPropertyChanged(Resources.DatabaseSelector);
            }
        }

        /// <summary>
        /// Gets the database list.
        /// </summary>
        /// <value>
        /// The database list.
        /// </value>
        public List<DBPair> DatabaseList
        {
            get { return _dbList; }
        }

        /// <summary>
        /// Gets or sets the selected database.
        /// </summary>
        /// <value>
        /// The selected database.
        /// </value>
        public string SelectedDatabase
        {
            get { return _selDb; }
            set
            {
                _selDb = value;

                // Changing the database reloads the material list before Materials is raised, so
                // bound views see the new items.
                ReadDataBase();

                OnPropertyChanged(Resources.SelectedDatabase);
                OnPropertyChanged(Resources.Materials);
            }
        }

        /// <summary>
        /// Gets the type list.
        /// </summary>
        /// <value>
        /// The type list.
        /// </value>
        public SortedList<Material.MaterialType, string> TypeList
        {
            get { return _typeList; }
        }

        /// <summary>
        /// Gets or sets the type of the selected material.
        /// </summary>
        /// <value>
        /// The type of the selected material.
        /// </value>
        public Material.MaterialType SelectedType
        {
            get { return _type; }
            set
            {
                _type = value;

                // Changing the type also reloads the list; the new type is used in the query, so
                // it must be set first.
                ReadDataBase();

                OnPropertyChanged(Resources.SelectedType);
                OnPropertyChanged(Resources.Materials);
            }
        }

        /// <summary>
        /// Gets or sets the selected material.
        /// </summary>
        /// <value>
        /// The selected material.
        /// </value>
        public Material SelectedMaterial
        {
            get { return _selMat; }
            set
            {
                if (value == null)
                    return;

                // The selection is stored as a clone so editing it leaves the database list entry
                // unchanged; null is ignored and keeps the previous selection.
                _selMat = DeepCloner.XMLClone(value);

                OnPropertyChanged(Resources.SelectedMaterial);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [poisson visibility].
        /// </summary>
        /// <value>
        /// <see langword="true"/> if [poisson visibility]; otherwise, <see langword="false"/>.
        /// </value>
        public System.Windows.Visibility PoissonVisibility
        {
            get { return _poisVis ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Detaches the selectors from the database and project material lists.
        /// </summary>
        public void Finish()
        {
            // The database selector is detached unconditionally; the project pair may be absent,
            // so it is checked before removal.
            _dbMaterials.Selectors.Remove(_dbSelector);

            if (_trpMaterials == null || _trpSelector == null)
                return;

            _trpMaterials.Selectors.Remove(_trpSelector);
        }

        /// <summary>
        /// Adds the selected material from database to the project material list.
        /// </summary>
        /// <param name="window">An owner window for message box.</param>
        /// <returns>Returns <see langword="true"/> if added; otherwise, <see langword="false"/>.</returns>
        public bool AddSelected(System.Windows.Window window = null)
        {
            // A single add never triggers the multi-message refresh, so the counter is local and
            // discarded.
            int index = 0;

            // Clearing the database name marks the project copy as user-defined; RemoveItem then
            // asks before deleting it.
            _selMat.Database = string.Empty;

            return AddItem(_selMat, ref index, window);
        }

        /// <summary>
        /// Adds the items to project material list.
        /// </summary>
        /// <param name="materialList">The material list.</param>
        /// <param name="window">The window.</param>
        /// <returns>Returns <see langword="true"/> if added; otherwise, <see langword="false"/>.</returns>
        public bool AddItems(IList materialList, System.Windows.Window window = null)
        {
            bool value = false;

            if (materialList != null && materialList.Count >= 1)
            {
                int count = 0;

                // The result stays true only if every item was added; one failure makes it false
                // but the rest are still processed.
                value = true;

                foreach (Material material in materialList)
                {
                    if (!AddItem(material, ref count, window))
                        value = false;
                }
                // Refresh only after two or more dialogs appeared, as in RemoveItems.
                if (count > 1)
                    FocusedControl.Refresh(window, RefreshDirection.Vertical, 0.5);
            }

            return value;
        }

        /// <summary>
        /// Removes the items from project material list.
        /// </summary>
        /// <param name="materialList">The material list.</param>
        /// <returns>Returns <see langword="true"/> if removed; otherwise, <see langword="false"/>.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806", MessageId = "BraveRex.MaterialDatabase.GetIndexOf(BraveRex.MaterialList,System.String)", Justification = "Cannot be negative.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806", MessageId = "BraveRex.MaterialDatabase.GetIndexOf(BraveRex.MaterialList,BraveRex.Material)", Justification = "Cannot be negative.")]
        public bool RemoveItems(IList materialList)
        {
            return RemoveItems(materialList, null);
        }

        /// <summary>
        /// Removes the items.
        /// </summary>
        /// <param name="materialList">The material list.</param>
        /// <param name="window">The window.</param>
        /// <returns>
        /// Returns <see langword="true"/> if removed; otherwise, <see langword="false"/>.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806", MessageId = "BraveRex.MaterialDatabase.GetIndexOf(BraveRex.MaterialList,System.String)", Justification = "Cannot be negative.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806", MessageId = "BraveRex.MaterialDatabase.GetIndexOf(BraveRex.MaterialList,BraveRex.Material)", Justification = "Cannot be negative.")]
        public bool RemoveItems(IList materialList, System.Windows.Window window)
        {
            if (materialList == null || materialList.Count < 1)
                return false;

            List<Material> materials = new List<Material>();
            List<Material> actives = new List<Material>();

            foreach (Material material in materialList)
            {
                // Materials selected by another selector of the project list are set aside and
                // reported together instead of being removed.
                if (GetIndexOf(ProjectMaterials, material) >= 0)
                    actives.Add(material);
                else
                    materials.Add(material);
            }

            int count = 0;

            if (actives.Count > 0)
            {
                string msgErr2 = Resources.MaterialIsInUse;
                string msgErr1 = Resources.MaterialsAreInUse;
                string msgErr;

                StringBuilder message = new StringBuilder();

                if (actives.Count == 1)
                {
                    msgErr = msgErr2;
                    message.Append(actives[0].Name);
                }
                else
                {
                    msgErr = msgErr1;
                    message.Append(Environment.NewLine);

                    foreach (Material material in actives)
                    {
                        message.Append("\"");
                        message.Append(material.Name);
                        message.Append("\"");
                        message.AppendLine();
                    }
                }

                System.Windows.MessageBox.Show(window, string.Format(msgErr, message.ToString()),
                    Resources.MaterialCantBeRemoved, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);

                // The combined "in use" message counts as one shown message, so a later message
                // pushes the count above one and triggers the refresh.
                count++;
            }

            bool value = true;

            // Removal runs from the end of the input list backwards; each material is looked up by
            // name, so the order only affects the order of prompts.
            for (int ind = materials.Count - 1; ind >= 0; ind--)
            {
                if (!RemoveItem(materials[ind], ref count, window))
                    value = false;
            }

            // The refresh runs only after more than one message box was shown, which means focus
            // likely moved between dialogs.
            if (count > 1)
                FocusedControl.Refresh(window, RefreshDirection.Vertical, 0.5);

            return value;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds the selected material from database to the project material list.
        /// </summary>
        /// <param name="material">The database material.</param>
        /// <param name="count">The count of shown messages.</param>
        /// <param name="window">The window.</param>
        /// <returns>
        /// Returns <see langword="true"/> if the item so far is added; otherwise, <see langword="false"/>.
        /// </returns>
        private bool AddItem(Material material, ref int count, System.Windows.Window window)
        {
            Material replaced = null;
            int index = -1;

            bool item;

            // A nameless material cannot be ordered or matched by name, so it is rejected before
            // cloning.
            if (material == null || material.Name.Length <= 0)
                return false;

            // A clone is inserted so later edits to the database material or the selected copy do
            // not affect the project list.
            replaced = DeepCloner.XMLClone(material);

            if (replaced == null)
                return false;

            // Insert returns false when a material with the same name already exists; index then
            // points at that entry, which is overwritten only if the user answers Yes.
            item = _trpMaterials.Insert(replaced, _compare, out index);

            if (item == false)
            {
                var dialogResult = System.Windows.MessageBox.Show(
                    window, string.Format (Resources.MaterialOverwrite, material.Name),
                    Resources.MaterialExist, 
                    System.Windows.MessageBoxButton.YesNo,
                    System.Windows.MessageBoxImage.Question);

                // Each shown dialog increments the shared counter used by the callers to decide on
                // a refresh.
                count = count + 1;

                if (dialogResult == System.Windows.MessageBoxResult.Yes)
                    _trpMaterials.Items[index] = replaced;
            }

            // Selectors are nudged even when nothing changed, so an insert that shifts positions
            // keeps each selector consistent.
            foreach (Selector<Material> selector in _trpMaterials.Selectors)
                selector.Index = selector.Index;

            return true;
        }

        /// <summary>
        /// Removes the items.
        /// </summary>
        /// <param name="material">The material from.</param>
        /// <param name="count">The count of shown messages.</param>
        /// <param name="window">The window.</param>
        /// <returns>
        /// Returns <see langword="true"/> if removed; otherwise, <see langword="false"/>.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806", MessageId = "BraveRex.MaterialDatabase.GetIndexOf(BraveRex.MaterialList,BraveRex.Material)", Justification = "Cannot be negative.")]
        private bool RemoveItem(Material material, ref int count, System.Windows.Window window)
        {
            bool value = false;

            if (material != null)
            {
                bool query = true;

                // A material with no database name is user-defined and cannot be read again from a
                // library, so removing it needs confirmation.
                if (string.IsNullOrEmpty(material.Database))
                {
                    var dialogResult = System.Windows.MessageBox.Show(
                        window, string.Format(Resources.UserMaterialRemove, material.Name),
                        Resources.UserDefinedMaterial,
                        System.Windows.MessageBoxButton.YesNo,
                        System.Windows.MessageBoxImage.Question);

                    count = count + 1;

                    if (dialogResult == System.Windows.MessageBoxResult.Yes)
                    {
                        query = true;
                    }
                    else
                    {
                        query = false;
                    }
                }

                if (query == true)
                {
                    // Lookup is by name through the name comparer, not by reference, so a clone
                    // with the same name finds the project entry.
                    int index = _trpMaterials.IndexOf(material, _compare);

                    if (index >= 0)
                    {
                        // The project list must never become empty, so the last remaining material
                        // is refused with an information message instead of being removed.
                        if (_trpMaterials.Items.Count == 1)
                        {
                            var dialogResult = System.Windows.MessageBox.Show(
                                window, string.Format(Resources.MaterialIsLast, material.Name),
                                Resources.MaterialCantBeRemoved,
                                System.Windows.MessageBoxButton.OK,
                                System.Windows.MessageBoxImage.Information);

                            count = count + 1;
                        }
                        else
                        {
                            _trpMaterials.Items.RemoveAt(index);

                            // Reassigning each selector's index to itself makes the selectors
                            // re-read the list after it changed.
                            foreach (Selector<Material> selector in _trpMaterials.Selectors)
                                selector.Index = selector.Index;

                            value = true;
                        }
                    }
                }
            }

            return value;
        }
        
        /// <summary>
        /// Gets the index of the material.
        /// </summary>
        /// <param name="materialList">The material list.</param>
        /// <param name="material">The material object.</param>
        /// <returns>Returns index of the material.</returns>
        private int GetIndexOf(MaterialList materialList, Material material)
        {
            int index = -1;

            if (material != null)
            {
                index = GetIndexOf(materialList, material.Name);
            }

            return index;
        }

        /// <summary>
        /// Gets the index of the selector in which the material is selected.
        /// </summary>
        /// <param name="materialList">The material list.</param>
        /// <param name="material">The material name.</param>
        /// <returns>Returns index of the selector, or -1 if the material is not selected.</returns>
        private int GetIndexOf(MaterialList materialList, string material)
        {
            int index = -1;

            if (material != null && materialList != null && material.Length > 0)
            {
                Selector<Material> selector = null;
                Material active = null;

                // Returns the index of the first selector, scanning from the end, whose selected
                // material has this name; -1 means the material is not in use.
                for (int ind = materialList.Selectors.Count - 1; ind >= 0; ind--)
                {
                    selector = materialList.Selectors[ind];

                    // The project selector is skipped, so only selections made elsewhere count as
                    // "in use"; otherwise every material picked in this editor would look active.
                    if (selector == null || ReferenceEquals(selector, _trpSelector))
                        continue;

                    active = selector.Selected;

                    if (active != null && active.Name == material)
                    {
                        index = ind;
                        break;
                    }
                }
            }

            return index;
        }

        private string GetMaterialList(Material.MaterialType[] materialArray)
        {
            // Builds a comma separated list of integer type values, e.g. types 1 and 3 give the
            // argument format applied to 1, a separator, then 3, and wraps it into the type
            // filter.
            StringBuilder sbPage = new StringBuilder(SQLFilterArgument.Length);
            for (int i = 0; i < materialArray.Length; i++)
            {
                sbPage.AppendFormat(SQLFilterArgument, (int)materialArray[i]);
                if (i < materialArray.Length - 1)
                    sbPage.AppendFormat(SQLFilterSeparator);
            }
            return string.Format(SQLFilterStringType, sbPage.ToString());
        }


        /// <summary>
        /// Reads the material database.
        /// </summary>
        /// <returns>Returns <see langword="true"/> if database is read; otherwise, <see langword="false"/>.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification = "Any database error results in an empty material list.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822", Justification = "Methods which uses material list are private.")]
        private bool ReadDataBase()
        {
            // The list is cleared first so that a failed read leaves it empty rather than showing
            // materials of the previous database or type.
            _dbMaterials.Items.Clear();

            StringBuilder sbSet = new StringBuilder(DBPair.DataSourcePrefix);

            try
            {
                sbSet.Append(_selDb);
            }
            catch (Exception)
            {
                return false;
            }

            // Every material read from this file carries this short name; AddSelected blanks it,
            // and an empty Database later marks a user-defined material in RemoveItem.
            string database = DBPair.GetShortName(_selDb, SQlDataBasePath);

            try
            {
                using (SQLiteConnection sqlite = new SQLiteConnection())
                {
                    sqlite.ConnectionString = sbSet.ToString();
                    sqlite.Open();

                    using (SQLiteCommand command = new SQLiteCommand(
                        string.Format( SQLCommand, (int)SelectedType), sqlite))
                    {
                        command.CommandType = CommandType.Text;

                        // Rows are read one by one and appended in query order; the reader is not
                        // disposed by a using block, so it lives until the connection closes.
                        for (SQLiteDataReader reader = command.ExecuteReader();
                            reader.Read(); )
                        {
                            Material material = new Material();

                            material.Database = database;
                            material.Name = reader[NAME].ToString();
                            material.Description = reader[DESCRIPTION].ToString();
                            material.Type = (Material.MaterialType)Convert.ToInt32(reader[TYPE]);
                            material.Young = (DataCell)Convert.ToDouble(reader[E].ToString());
                            material.Poissons = (DataCell)Convert.ToDouble(reader[NU].ToString());
                            material.Kirchoffs = (DataCell)Convert.ToDouble(reader[KIRCHOFF].ToString());
                            material.SelfWeight = (DataCell)Convert.ToDouble(reader[RO].ToString());
                            material.Resistance = (DataCell)Convert.ToDouble(reader[RE].ToString());
                            material.Maximum = (DataCell)Convert.ToDouble(reader[RT].ToString());

                            double tmp = 0;
                            tmp = Convert.ToDouble(reader[RESERVE].ToString());

                            // A RESERVE value outside (-0.01, 0.01) marks a row stored in
                            // kip-based units; such rows are converted to SI so every material in
                            // the list uses the same units. The band tolerates small rounding
                            // around zero instead of testing for exact equality.
                            if (!(tmp > -0.01 && tmp < 0.01))
                            {
                                material.Young = (DataCell)Units.KipOnSquareInchToPascal((double)material.Young);
                                material.Kirchoffs = (DataCell)Units.KipOnSquareInchToPascal((double)material.Kirchoffs);
                                material.SelfWeight = (DataCell)Units.KipOnCubicInchToNewtonOnCubicMeter((double)material.SelfWeight);
                                material.Resistance = (DataCell)Units.KipOnSquareInchToPascal((double)material.Resistance);
                                material.Maximum = (DataCell)Units.KipOnSquareInchToPascal((double)material.Maximum);
                            }

                            _dbMaterials.Items.Add(material);
                        }
                    }
                }
            }
            catch (Exception)
            {
                DatabaseMaterials.Items.Clear();

                return false;
            }
            return true;
        }

        #endregion
    }
}
