using System.Configuration;
using System.Xml.Serialization;
using BraveRex.Data.Personalization;
using BraveRex.Reporting;

namespace BraveRex.Data
{
  /// <summary>
  /// Base class for Project data objects with track changes ability
  /// </summary>
  public abstract class CommonData: BaseData
  {
    #region Abstract members

    public abstract bool IsIssueExist(string issueName);

    public abstract bool IsIssueExistExceptCurrent(string issueName);

    public abstract string GetDefaultIssueDescription();

    public abstract bool AddIssue(string issueName);

    public abstract bool UpdateIssue(string newName);

    public abstract bool RemoveIssue(UnitBase issue);

    [XmlIgnore]
    public abstract UnitBase CurrentIssue { get; }

    public abstract bool Calculate(out int warnings);

    public abstract string ElementName { get; }

    public abstract string IssueName { get; }

    [XmlIgnore]
    public abstract bool IsCalculated { get; set; }

    #endregion

    #region Common logic

    protected static readonly string PersonalizationName;

    static CommonData()
    {
      // The name of the personalization entry in the application settings and of its property.
      PersonalizationName = "Personalization";
    }

    /// <summary>
    /// Version record of the project data; a file without it reads as version 0.
    /// </summary>
    public ClassVersion<BaseData> _BaseDataVersion = new ClassVersion<BaseData>();

    /// <summary>
    /// Role of the user working on the project, as the workspace gives it.
    /// </summary>
    [XmlIgnore]
    public UserRole User { get; set; }

    #region ApplicationSettings property

    private ApplicationSettingsBase applicationSettings;

    [XmlIgnore]
    public ApplicationSettingsBase ApplicationSettings
    {
      get { return applicationSettings; }
      set { applicationSettings = value; }
    }

    public void LoadSettings()
    {
      ApplicationSettingsBase settings = applicationSettings;
      if (settings == null)
        return;
      settings.Reload();
      PersonalizationData personalization = settings[PersonalizationName] as PersonalizationData;
      if (personalization == null)
        return;
      // Settings are applied only when a PersonalizationData entry is found; otherwise nothing
      // changes after Reload.
      applicationSettings = settings;
      // Marked changed so the loaded data counts as modified.
      personalization.IsChanged = true;
      // The setter also attaches it to this project, refreshes its texts and raises the change
      // event.
      Personalization = personalization;
      // Repeats the factory update the Personalization setter already made.
      if (reportFactory != null)
        reportFactory.Personalization = personalization;
    }

    public void SaveSettings()
    {
      bool b = applicationSettings != null;
      if (b)
        applicationSettings[PersonalizationName] = personalization;
      if (b)
        applicationSettings.Save();
    }
    #endregion

    #region Personalization property

    private PersonalizationData personalization;

    /// <summary>
    /// A project starts with an empty personalization of its own, so a project saved before any
    /// settings were loaded still reads back with one.
    /// </summary>
    protected CommonData()
    {
      personalization = new PersonalizationData();
      personalization.Project = this;
    }

    public PersonalizationData Personalization
    {
      get { return personalization; }
      set
      {
        // Null is ignored, so personalization can never be cleared once set.
        if (value == null)
          return;
        // The previous instance is detached so it no longer points at this project.
        if (personalization != null)
          personalization.Project = null;
        personalization = value;
        personalization.Project = this;
        personalization.RefreshTexts();
        if (reportFactory != null)
          reportFactory.Personalization = personalization;
        OnPropertyChanged(PersonalizationName);
      }
    }
    #endregion

    #region ReportFactory property

    private ReportFactory reportFactory;

    [XmlIgnore]
    public ReportFactory ReportFactory
    {
      get { return reportFactory; }
      set
      {
        // A replaced or removed factory has its personalization cleared first, so it keeps no link
        // to this project's data; assigning the same factory again does nothing.
        if (reportFactory == null)
        {
          if (value != null)
          {
            reportFactory = value;
            value.Personalization = personalization;
          }
        }
        else if (value == null)
        {
          reportFactory.Personalization = null;
          reportFactory = value;
        }
        else if (reportFactory != value)
        {
          reportFactory.Personalization = null;
          reportFactory = value;
          value.Personalization = this.Personalization;
        }
      }
    }
    #endregion

    #endregion
  }
}
