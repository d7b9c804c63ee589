/*
 * Pairs a SQLite database file with a readable description taken from the file's own Configuration
 * table. Each constructor calls Init, which needs the file to exist and, when a condition query is
 * given, needs that query to return at least one row. Init then reads every locale and description
 * row and picks a description by exact culture, then by base culture, then by the default culture.
 * If none of these gives a description, it uses the file name with the prefix length cut off.
 * Ordering and equality compare descriptions only.
 */
namespace BraveRex.Database
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.SQLite;
  using System.IO;
  using System.Runtime.CompilerServices;


  public class DBPair : IComparable<DBPair>, IEquatable<DBPair>
  {
    public static readonly string DataSourcePrefix;

    public static readonly string DefaultCultureName;

    public static readonly string FileMaskFormat;

    private string _description;

    private string _fullPath;

    public static readonly string LocaleField;

    public static readonly string DescriptionField;

    /// <summary>
    /// Init reads each row this query returns by the column names in LocaleField and
    /// DescriptionField.
    /// </summary>
    public static readonly string AllLocalesDescriptionsSQL;


    public string Description
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _description;
      }
    }

    public string FullPath
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return _fullPath;
      }
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public Int32 CompareTo(DBPair dbPair)
    {
      // Two pairs that point at different files but share a description compare as equal and sort
      // together.
      return Description.CompareTo(dbPair.Description);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean Equals(DBPair dbPair)
    {
      return Description.Equals(dbPair.Description);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DBPair(String fullPath, String cultureName, String dbPrefix)
    {
      _description = String.Empty;
      _fullPath = String.Empty;

      Init(fullPath, cultureName, dbPrefix, null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DBPair(String fullPath, String cultureName, String dbPrefix, String condition)
    {
      _description = String.Empty;
      _fullPath = String.Empty;

      Init(fullPath, cultureName, dbPrefix, condition);
    }

    public Boolean IsEmpty
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // True when Init stopped early: the file was missing, or the condition query found no row
        // or threw. Those paths skip the file-name fallback.
        return _description == null || _description.Length == 0;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Init(String fullPath, String cultureName, String dbPrefix, String condition)
    {
      // A missing file leaves both fields as the constructor set them, empty strings.
      if (!System.IO.File.Exists(fullPath))
        return;

      _fullPath = fullPath;

      _description = String.Empty;

      // The condition is run as raw SQL text. Only the presence of a first row matters. An empty
      // result or any exception ends Init with FullPath set but Description empty.
      if (condition != null && condition.Length > 0)
      {
        try
        {
          using (SQLiteConnection connection = new SQLiteConnection())
          {
            connection.ConnectionString = DataSourcePrefix + fullPath;
            connection.Open();

            using (SQLiteCommand command = new SQLiteCommand(condition, connection))
            {
              command.CommandType = CommandType.Text;

              Boolean flag;
              using (SQLiteDataReader reader = command.ExecuteReader())
                flag = reader.Read();

              if (!flag)
                return;
            }
          }
        }
        catch (Exception e)
        {
          e = e.GetBaseException();
          return;
        }
      }

      try
      {
        using (SQLiteConnection connection = new SQLiteConnection())
        {
          connection.ConnectionString = DataSourcePrefix + fullPath;
          connection.Open();

          SortedList<string, string> descriptionsList = new SortedList<string, string>();

          using (SQLiteCommand command = new SQLiteCommand(AllLocalesDescriptionsSQL, connection))
          {
            command.CommandType = CommandType.Text;

            // Assigning through the indexer means a repeated locale keeps the last description
            // read.
            using (SQLiteDataReader reader = command.ExecuteReader())
              while (reader.Read())
                descriptionsList[reader[LocaleField].ToString()] = reader[DescriptionField].ToString();
          }

          if (descriptionsList.ContainsKey(cultureName))
            _description = descriptionsList[cultureName];

          if (String.IsNullOrEmpty(_description))
          {
            // Let's try to find something in the native culture

            String baseCultureName = GetBaseCultureName(cultureName);

            // The scan follows the SortedList key order, so the first key whose base culture
            // matches wins.
            foreach (KeyValuePair<string, string> kvp in descriptionsList)

              if (GetBaseCultureName(kvp.Key) == baseCultureName)
              {
                _description = kvp.Value;
                break;
              }
          }

          if (String.IsNullOrEmpty(_description))
          {
            // Let's try to find the default language

            if (descriptionsList.ContainsKey(DefaultCultureName))
              _description = descriptionsList[DefaultCultureName];
          }
        }
      }
      catch (Exception e)
      {
        // Any failure while reading descriptions discards a partly chosen value, so the file-name
        // fallback below still applies.
        e = e.GetBaseException();
        _description = String.Empty;
      }

      if (!String.IsNullOrEmpty(_description))
        return;

      _description = GetShortName(_fullPath, dbPrefix);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static String GetShortName(String fullName, String prefix)
    {
      Int32 pos;
      String retString;

      retString = Path.GetFileNameWithoutExtension(fullName);

      // As many leading characters as the prefix has are removed, without checking that they match
      // it. For example, "dbSales.db" with prefix "db" gives "Sales", while a name no longer than
      // the prefix is returned whole.
      pos = prefix.Length;

      if (retString.Length <= pos)
        return retString;

      retString = retString.Remove(0, pos);

      return retString;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static DBPair()
    {
      DataSourcePrefix = "data source=";
      DefaultCultureName = "uk-UA";
      FileMaskFormat = "*.{0}";

      // CREATE TABLE [Configuration]
      // (
      //   [locale] nvarchar NOT NULL,
      //   [description] nvarchar NOT NULL,
      //   PRIMARY KEY([locale])
      // );

      LocaleField = "locale";
      DescriptionField = "description";

      AllLocalesDescriptionsSQL = "SELECT * FROM [Configuration]";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static String GetBaseCultureName(String cultureName)
    {
      Int32 pos = cultureName.IndexOfAny(Culture.CultureSeparator);

      // pos is -1 when no separator occurs. That case, and a separator at index 0 or 1, return the
      // name unchanged. Otherwise the separator and everything after it are cut, so a name whose
      // separator sits at index 2 keeps its first two characters.
      if (pos < 2)
        return cultureName;

      return cultureName.Remove(pos, cultureName.Length - pos);
    }

  }
}
