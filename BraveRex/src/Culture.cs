using System;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows;

using Microsoft.Win32;

namespace BraveRex
{
  /// <summary>
  /// Defines culture-related methods.
  /// </summary>
  public static class Culture
  {
    #region Culture Names

    /// <summary>
    /// United States English
    /// </summary>
    public const string en_US = "en-US";
    /// <summary>
    /// French France
    /// </summary>
    public const string fr_FR = "fr-FR";
    /// <summary>
    /// Polish Poland
    /// </summary>
    public const string pl_PL = "pl-PL";
    /// <summary>
    /// Russian Russia
    /// </summary>
    public const string ru_RU = "ru-RU";
    /// <summary>
    /// Dutch Belgium
    /// </summary>
    public const string nl_BE = "nl-BE";
    /// <summary>
    /// Bulgarian Bulgaria
    /// </summary>
    public const string bg_BG = "bg-BG";
    /// <summary>
    /// Danish Denmark
    /// </summary>
    public const string da_DK = "da-DK";
    /// <summary>
    /// Finnish Finland
    /// </summary>
    public const string fi_FI = "fi-FI";
    /// <summary>
    /// Spanish Spain
    /// </summary>
    public const string es_ES = "es-ES";
    /// <summary>
    /// German Germany
    /// </summary>
    public const string de_DE = "de-DE";
    /// <summary>
    /// Portuguese Portugal
    /// </summary>
    public const string pt_PT = "pt-PT";
    /// <summary>
    /// Romanian Romania
    /// </summary>
    public const string ro_RO = "ro-RO";
    /// <summary>
    /// English Great Britain
    /// </summary>
    public const string en_GB = "en-GB";
    /// <summary>
    /// Italian Italy
    /// </summary>
    public const string it_IT = "it-IT";
    /// <summary>
    /// Swedish Sweden
    /// </summary>
    public const string se_SE = "sv-SE";

    #endregion

    #region Statics

    /// <summary>
    /// Characters which can be used to separate between substrings.
    /// </summary>
    public static readonly char[] CultureSeparator = { '-' };

    /// <summary>
    /// Name of current user interface UI-culture registry value.
    /// </summary>
    public static readonly string UICultureRegValue = "CurrentUICulture";
    /// <summary>
    /// Name of current data culture registry value.
    /// </summary>
    public static readonly string ReportCultureRegValue = "DataCulture";
    /// <summary>
    /// Name of current report language version registry value.
    /// </summary>
    public static readonly string NationalAnnexRegValue = "ReportCulture";
    private static readonly string CultureSubKeyName = "Culture";
    private static readonly string DefaultCultureSubKeyName = "General";

    private static CultureInfo uiCultureInfo;
    private static CultureInfo reportCultureInfo;
    private static CultureInfo nationalAnnexInfo;
    private static CultureInfo nextUICultureInfo;
    private static CultureInfo nextReportCultureInfo;
    private static CultureInfo nextNationalAnnexInfo;
    #endregion

    #region Public

    #region Events

    /// <summary>
    /// Occurs when a culture is being changed or refreshed.
    /// </summary>
    public static event EventHandler<CultureChangingEventArgs> CultureChanging;

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets current culture for UI.
    /// </summary>
    public static CultureInfo CurrentCulture
    {
      get { return GetCurrentCulture(CultureType.UICulture); }
      set { SetCurrentCulture(value, CultureType.UICulture); }
    }

    /// <summary>
    /// Gets or sets current culture for reports.
    /// </summary>
    public static CultureInfo CurrentReportCulture
    {
      get { return GetCurrentCulture(CultureType.ReportCulture); }
      set { SetCurrentCulture(value, CultureType.ReportCulture); }
    }

    /// <summary>
    /// Gets or sets current culture for report language version.
    /// </summary>
    public static CultureInfo CurrentNationalAnnex
    {
      get { return GetCurrentCulture(CultureType.NationalAnnex); }
      set { SetCurrentCulture(value, CultureType.NationalAnnex); }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Gets current culture info for given type according to given culture type.
    /// </summary>
    /// <param name="cultureType">Culture type of culture info to return.</param>
    /// <returns>Current culture info for given culture type.</returns>
    public static CultureInfo GetCurrentCulture(CultureType cultureType)
    {
      // Lookup order per type: registry value first, then the culture captured on first access,
      // then en-US as a last resort. The registry is read on every call, so an external edit takes
      // effect without a restart.
      CultureInfo result;
      switch (cultureType)
      {
        case CultureType.UICulture:
          if (null == uiCultureInfo)
            uiCultureInfo = CultureInfo.CurrentUICulture;
          result = GetCultureInfo(cultureType);
          if (null == result)
            result = uiCultureInfo;
          if (null == result)
            result = CultureInfo.GetCultureInfo(en_US);
          break;
        case CultureType.ReportCulture:
          if (null == reportCultureInfo)
            reportCultureInfo = CultureInfo.CurrentUICulture;
          result = GetCultureInfo(cultureType);
          if (null == result)
            result = reportCultureInfo;
          if (null == result)
            result = CultureInfo.GetCultureInfo(en_US);
          break;
        case CultureType.NationalAnnex:
          if (null == nationalAnnexInfo)
            nationalAnnexInfo = GetNationalAnnexCulture(CultureInfo.CurrentUICulture);
          result = GetCultureInfo(cultureType);
          if (null == result)
            result = nationalAnnexInfo;
          if (null == result)
            result = CultureInfo.GetCultureInfo(en_US);
          break;
        default:
          result = CultureInfo.GetCultureInfo(en_US);
          break;
      }

      return result;
    }

    /// <summary>
    /// Gets next culture info for given type according to given culture type.
    /// </summary>
    /// <param name="cultureType">Culture type of culture info to return.</param>
    /// <returns>Next culture info for given culture type.</returns>
    public static CultureInfo GetNextCulture(CultureType cultureType)
    {
      // The culture set during this session wins over the persisted one, even when a listener
      // skipped the registry write.
      CultureInfo result = Culture.GetCurrentCulture(cultureType);
      switch (cultureType)
      {
        case CultureType.UICulture:
          if (null != nextUICultureInfo)
            result = nextUICultureInfo;
          break;
        case CultureType.ReportCulture:
          if (null != nextReportCultureInfo)
            result = nextReportCultureInfo;
          break;
        case CultureType.NationalAnnex:
          if (null != nextNationalAnnexInfo)
            result = nextNationalAnnexInfo;
          break;
      }

      return result;
    }

    /// <summary>
    /// Sets current culture with given info for given type according to given culture type.
    /// </summary>
    /// <param name="culture">Culture info to set.</param>
    /// <param name="cultureType">Culture type to set.</param>
    public static void SetCurrentCulture(CultureInfo culture, CultureType cultureType)
    {
      // The cached default is captured before the thread UI culture is overwritten, so later
      // lookups without a registry value fall back to the culture the process started with.
      if (cultureType == CultureType.UICulture)
      {
        if (null == uiCultureInfo)
          uiCultureInfo = CultureInfo.CurrentUICulture;
        nextUICultureInfo = culture;
        // Only the UI culture type touches the calling thread. Report and national annex cultures
        // live only in these fields and the registry.
        Thread.CurrentThread.CurrentUICulture = culture;
      }
      if (cultureType == CultureType.ReportCulture)
      {
        if (null == reportCultureInfo)
          reportCultureInfo = CultureInfo.CurrentUICulture;
        nextReportCultureInfo = culture;
      }
      if (CultureType.NationalAnnex == cultureType)
      {
        if (null == nationalAnnexInfo)
          nationalAnnexInfo = GetNationalAnnexCulture(CultureInfo.CurrentUICulture);
        nextNationalAnnexInfo = culture;
      }

      // The handler is copied to a local before the null check so that a listener unsubscribing on
      // another thread cannot null the field between the check and the call.
      var localCultureChanging = CultureChanging;
      if (null != localCultureChanging)
      {
        // The origin culture is read before SetCultureInfo runs, so it still reflects the registry
        // value from before this change. The "next" field has already been updated above.
        CultureChangingEventArgs args = new CultureChangingEventArgs(Culture.GetCurrentCulture(cultureType), culture, cultureType);
        localCultureChanging(null, args);

        // A listener can veto persistence. The next culture and, for UI, the thread culture stay
        // changed for this session, but the registry keeps the previous value.
        if (args.SkipChanges)
          return;
      }

      SetCultureInfo(culture, cultureType);
    }

    /// <summary>
    /// Gets current UI culture name for UI.
    /// </summary>
    public static CultureInfo CurrentUICulture
    {
      // Prefers the culture captured before any change, so this can differ from CurrentCulture
      // after a switch.
      get { return uiCultureInfo ?? CurrentCulture; }
    }

    /// <summary>
    /// Gets current culture name for UI.
    /// </summary>
    public static string CurrentCultureName { get { return GetCurrentCultureName(CultureType.UICulture); } }
    /// <summary>
    /// Gets current culture name for reports.
    /// </summary>
    public static string CurrentReportCultureName { get { return GetCurrentCultureName(CultureType.ReportCulture); } }
    /// <summary>
    /// Gets current culture name for report language version.
    /// </summary>
    public static string CurrentNationalAnnexName { get { return GetCurrentCultureName(CultureType.NationalAnnex); } }

    /// <summary>
    /// Gets current culture name for given type according to given culture type.
    /// </summary>
    /// <param name="cultureType">Culture type of culture name to return.</param>
    /// <returns>Current culture name for given culture type.</returns>
    public static string GetCurrentCultureName(CultureType cultureType)
    {
      // Returns an empty string only if no culture resolves; GetCurrentCulture itself always falls
      // back to en-US.
      string result = "";
      CultureInfo culture = Culture.GetCurrentCulture(cultureType);
      if (null != culture)
      {
        result = culture.Name;
      }
      return result;
    }
    #endregion

    #region Utility

    /// <summary>
    /// Localizes given file name for current UI culture.
    /// </summary>
    /// <param name="folderName">Folder containing the file whose name should be localized.</param>
    /// <param name="fileName">Name of the file to localize.</param>
    /// <param name="cultureType">Culture type to use.</param>
    /// <returns>Localized version of the file if one is found, otherwise the original name if it exists, otherwise an empty string.</returns>
    public static string GetLocalizedFileName(string folderName, string fileName, CultureType cultureType)
    {
      string path;
      // A missing folder returns an empty string even when no localized name would be tried.
      if (folderName == null || !Directory.Exists(folderName))
        return string.Empty;

      path = Path.Combine(folderName, fileName);
      string cultureName = Culture.GetCurrentCultureName(cultureType);

      if (!string.IsNullOrEmpty(cultureName))
      {
        string onlyFilename = Path.GetFileNameWithoutExtension(fileName);
        string ext = Path.GetExtension(fileName);

        // Tries the full culture name first, then the language part alone, then the plain name.
        // For "report.xml" under de-DE that is "report.de-DE.xml", then "report.de.xml", then
        // "report.xml".
        path = Path.Combine(folderName, Path.ChangeExtension(onlyFilename, cultureName + ext));
        if (File.Exists(path))
          return path;

        var cultures = cultureName.Split(Culture.CultureSeparator);
        if (cultures.Length > 0)
        {
          path = Path.Combine(folderName, Path.ChangeExtension(onlyFilename, cultures[0] + ext));
          if (File.Exists(path))
            return path;
        }

        // Resets the path so that the final existence check tests the unlocalized name, not the
        // last failed candidate.
        path = Path.Combine(folderName, fileName);
      }

      if (File.Exists(path))
        return path;
      return string.Empty;
    }

    /// <summary>
    /// Localizes given resource name for current UI culture.
    /// </summary>
    /// <param name="resourceName">Name of the resource to localize.</param>
    /// <param name="cultureType">Culture type to use.</param>
    /// <returns>Localized version of the resource if one is found, otherwise the original resource name if it exists, otherwise an empty string.</returns>
    public static string GetLocalizedResourceName(string resourceName, CultureType cultureType)
    {
      string result;

      string cultureName = Culture.GetCurrentCultureName(cultureType);
      if (!string.IsNullOrEmpty(cultureName))
      {
        // Same three-step fallback as for files, but checked against application resources through
        // pack-relative URIs.
        string folder = Path.GetDirectoryName(resourceName);
        string onlyFilename = Path.GetFileNameWithoutExtension(resourceName);
        string ext = Path.GetExtension(resourceName);

        result = Path.Combine(folder, Path.ChangeExtension(onlyFilename, cultureName + ext));
        if (ResourceExists(result))
          return result;

        string[] cultures = cultureName.Split(Culture.CultureSeparator);
        if (cultures.Length > 0)
        {
          result = Path.Combine(folder, Path.ChangeExtension(onlyFilename, cultures[0] + ext));
          if (ResourceExists(result))
            return result;
        }
      }

      if (!ResourceExists(resourceName))
        return string.Empty;
      return resourceName;
    }

    /// <summary>
    /// en-US is not in the list, so it reaches the default branch and is returned as an en-US
    /// culture as well.
    /// </summary>
    private static CultureInfo GetNationalAnnexCulture(CultureInfo culture)
    {
      if (null == culture)
        return CultureInfo.GetCultureInfo(en_US);

      switch (culture.Name)
      {
        case fr_FR:
        case pl_PL:
        case ru_RU:
        case nl_BE:
        case bg_BG:
        case da_DK:
        case fi_FI:
        case es_ES:
        case de_DE:
        case pt_PT:
        case ro_RO:
        case en_GB:
        case it_IT:
        case se_SE:
          return culture;
        default:
          return CultureInfo.GetCultureInfo(en_US);
      }
    }

    private static bool ResourceExists(string resourceName)
    {
      // A name that is not a valid relative URI throws here, outside the try block, so it
      // propagates to the caller.
      Uri uri = new Uri(resourceName, UriKind.Relative);
      try
      {
        // The stream is not closed. The call only proves the resource exists; a missing resource
        // surfaces as IOException.
        Application.GetResourceStream(uri);
        return true;
      }
      catch (ArgumentNullException)
      {
        return false;
      }
      catch (ArgumentException)
      {
        return false;
      }
      catch (IOException)
      {
        return false;
      }
    }

    private static CultureInfo GetCultureInfo(CultureType cultureType)
    {
      CultureInfo result = null;

      try
      {
        RegistryKey key = Registry.CurrentUser.OpenSubKey(CultureRegKey);
        try
        {
          if (key != null)
          {
            string cultureRegKeyValueName = GetCultureRegKeyValueName(cultureType);
            // GetValueKind throws when the value is absent; the outer catch turns that into a null
            // result so the caller falls back to its default.
            if (key.GetValueKind(cultureRegKeyValueName) == RegistryValueKind.String)
            {
              string cultureName = key.GetValue(cultureRegKeyValueName, null) as string;
              if (!string.IsNullOrEmpty(cultureName))
                result = CultureInfo.CreateSpecificCulture(cultureName);
            }
          }
        }
        finally
        {
          if (key != null)
            key.Close();
        }
      }
      catch (Exception e)
      {
        // The exception is deliberately swallowed. Any registry or culture failure means "no
        // stored value".
        e = e.GetBaseException();
        result = null;
      }

      return result;
    }

    private static bool SetCultureInfo(CultureInfo culture, CultureType cultureType)
    {
      bool result = false;

      try
      {
        RegistryKey key = Registry.CurrentUser.OpenSubKey(CultureRegKey, true);
        try
        {
          string cultureSubKeyValueName = GetCultureRegKeyValueName(cultureType);
          if (key == null)
          {
            // The key is created only when it cannot be opened for writing. The comparison against
            // the hive root guards against writing the value directly under HKCU.
            RegistryKey createdKey = Registry.CurrentUser.CreateSubKey(CultureRegKey);
            try
            {
              if ((createdKey != null) && createdKey != Registry.CurrentUser)
                createdKey.SetValue(cultureSubKeyValueName, culture.Name, RegistryValueKind.String);
              else
                return false;
            }
            finally
            {
              if (createdKey != null)
                createdKey.Close();
            }
          }
          else
            key.SetValue(cultureSubKeyValueName, culture.Name, RegistryValueKind.String);

          result = true;
        }
        finally
        {
          if (key != null)
            key.Close();
        }
      }
      catch (Exception e)
      {
        e = e.GetBaseException();
        result = false;
      }

      return result;
    }

    private static string GetCultureRegKeyValueName(CultureType cultureType)
    {
      switch (cultureType)
      {
        case CultureType.UICulture:
          return UICultureRegValue;
        case CultureType.NationalAnnex:
          return NationalAnnexRegValue;
        case CultureType.ReportCulture:
          return ReportCultureRegValue;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Gets the registry key under which the culture settings are stored.
    /// </summary>
    public static string CultureRegKey
    {
      get
      {
        // The path is built on each access from Workspace settings, so the reads and writes above
        // follow any change to those values.
        StringBuilder result = new StringBuilder(CultureSubKeyName);
        result.Append(DefaultCultureSubKeyName);
        result.Append(Workspace.CompanySubfolder);
        result.Append(DefaultCultureSubKeyName);
        result.Append(Workspace.GetApplicationSubfolder());
        return result.ToString();
      }
    }
    #endregion

    #region LocalizedResourceSet

    /// <summary>
    /// Gets ResourceSet for given ResourceManager according to next culture info of given culture type.
    /// </summary>
    /// <param name="resourceManager">ResourceManager for which ResourceSet should be located.</param>
    /// <param name="cultureType">Culture type of next culture info to use.</param>
    /// <returns>ResourceSet if one is found, otherwise null.</returns>
    public static ResourceSet GetLocalizedResourcesSet(ResourceManager resourceManager, CultureType cultureType)
    {
      return GetLocalizedResourcesSet(resourceManager, Culture.GetNextCulture(cultureType));
    }

    /// <summary>
    /// Gets ResourceSet for given ResourceManager according to given culture info.
    /// </summary>
    /// <param name="resourceManager">ResourceManager for which ResourceSet should be located.</param>
    /// <param name="cultureInfo">Culture info to use.</param>
    /// <returns>ResourceSet if one is found, otherwise null.</returns>
    public static ResourceSet GetLocalizedResourcesSet(ResourceManager resourceManager, CultureInfo cultureInfo)
    {
      // Walks the parent chain, for example de-DE to de, creating the set if needed. The invariant
      // culture is then tried explicitly when nothing matched.
      ResourceSet result = resourceManager.GetResourceSet(cultureInfo, true, true);

      if (null == result)
        result = resourceManager.GetResourceSet(new CultureInfo(""), true, true);

      return result;
    }
    #endregion

    /// <summary>
    /// Refreshes current culture for given type according to given culture type.
    /// </summary>
    /// <param name="cultureType">Culture type to refresh.</param>
    public static void RefreshCulture(CultureType cultureType)
    {
      // Raises the event with the same origin and target culture so listeners reload without any
      // persisted change. SkipChanges has no effect here.
      CultureInfo currentCulture = Culture.GetCurrentCulture(cultureType);
      CultureChangingEventArgs args = new CultureChangingEventArgs(currentCulture, currentCulture, cultureType);

      var localCultureChanging = CultureChanging;
      if (null != localCultureChanging)
        localCultureChanging(null, args);
    }

    /// <summary>
    /// Converts double object to culture-dependent string.
    /// </summary>
    /// <param name="toConvert">Object to convert.</param>
    /// <param name="outputFormat">Format provider to use.</param>
    /// <returns>Converted string.</returns>
    public static string DoubleObjectToString(object toConvert, NumberFormatInfo outputFormat)
    {
      // Parses first so that input written with either separator is re-emitted in the separator of
      // outputFormat, for example "3,5" under an invariant format gives "3.5".
      return StringObjectToDouble(toConvert, outputFormat).ToString(outputFormat);
    }

    /// <summary>
    /// Converts culture-dependent string object to double value.
    /// </summary>
    /// <param name="toConvert">Object to convert.</param>
    /// <param name="outputFormat">Format provider to use.</param>
    /// <returns>double value.</returns>
    public static double StringObjectToDouble(object toConvert, NumberFormatInfo outputFormat)
    {
      double result;

      string stringToConvert = toConvert.ToString();
      stringToConvert = stringToConvert.Replace(".", outputFormat.NumberDecimalSeparator);
      stringToConvert = stringToConvert.Replace(",", outputFormat.NumberDecimalSeparator);
      // NumberStyles.Any lets signs, currency symbols, exponents and surrounding white space
      // through. Unparsable text throws a FormatException rather than returning a default.
      result = double.Parse(stringToConvert, NumberStyles.Any, outputFormat);

      return result;
    }
    #endregion
  }

  /// <summary>
  /// The cultures the program keeps apart: user interface, reports, and the national annex whose
  /// language version the reports follow.
  /// </summary>
  public enum CultureType
  {
    UICulture,
    ReportCulture,
    NationalAnnex
  }
}
