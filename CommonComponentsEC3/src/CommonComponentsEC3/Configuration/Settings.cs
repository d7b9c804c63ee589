/*
 * Holds the application's settings as one shared object. The nested holder creates it on first
 * use, the private constructor fills it through the inherited Load, and Instance() registers that
 * object with the base class before handing it out. Each setting is a private field behind a plain
 * get/set property whose DefaultValue attribute repeats the field's starting value. Most of them,
 * including the help file names, service addresses and license file names, are also marked
 * DoNotSave. The configuration path comes from AppSettings, and VersionInfo is computed from the
 * entry assembly on each read rather than stored.
 */
using System;
using System.Text;
using CommonControls.Configuration;
using System.ComponentModel;
using ProtectionController.Attributes;
using CommonComponentsEC3.Configuration;
using System.Reflection;
using CommonComponentsEC3.Data;

namespace CommonComponentsEC3.Configuration
{
    /// <summary>
    /// Settings
    /// </summary>
    public class Settings : AppSettings, CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings, CommunicationComponents.Configuration.CommonCommunicationSettings.ICommonCommunicationSettings, CommonControls.Configuration.ICommonAppSettings
    {
        #region Singleton

        /// <summary>
        /// Holder for the single instance. Nested is referenced only inside Instance(), so Settings
        /// is not built and the settings file is not read until Instance() is first called.
        /// </summary>
        private static class Nested
        {
            /// <summary>
            /// An explicit static constructor makes the runtime initialize Nested exactly at its
            /// first access rather than at an earlier moment of its choosing. The runtime runs type
            /// initialization once, so threads racing on the first call all get the same object.
            /// </summary>
            static Nested() { }
            /// <summary>
            /// Created through the private constructor, so Load has already run by the time any
            /// caller sees this reference.
            /// </summary>
            internal static readonly Settings Instance = new Settings();
        }

        #endregion

        #region Constructors

        // Private constructor prevents any other thread to create instances. The only instance
        // takes its values from the settings file as it is made.
        private Settings() : base() { Load(); }

        #region Singleton

        /// <summary>
        /// Only instance.
        /// </summary>
        public static Settings Instance()
        {
            // Sets the inherited ThisReference on every call, not only the first, so it points at
            // the singleton before any caller receives it.
            Nested.Instance.ThisReference = Nested.Instance;
            // Both lines read the same static field, so every caller of Instance() gets the one
            // object.
            return Nested.Instance;
        }

        #endregion

        #endregion

        #region Settings

        #region Common

        #region Get Path

        /// <summary>
        /// Returns the path, which should be used for the settings
        /// -> EC3-App
        /// </summary>
        /// <returns></returns>
        public override string GetConfPath()
        {
            // Adds nothing to AppSettings: the path is still Settings.xml, resolved by
            // DataHelper.GetPathInRelationToWorkingFolder against the working folder name.
            return base.GetConfPath();
        }

        #endregion

        #region ShowTipWindow

        /// <summary>
        /// Starts true, matching its DefaultValue. Unlike most settings in this class, its property
        /// carries no DoNotSave mark.
        /// </summary>
        private bool showTipWindow = true;

        /// <summary>
        /// ShowTipWindow
        /// </summary>
        [DefaultValue(true)]
        public bool ShowTipWindow
        {
            get
            {
                return this.showTipWindow;
            }
            set
            {
                this.showTipWindow = value;
            }
        }

        #endregion

        #region ChmFile
        #region RealChmFiles

        /// <summary>
        /// All six help file fields, three here and three under the next region, start as the same
        /// bare file name, so each of the six properties returns the same string until one is
        /// changed.
        /// </summary>
        private string chmFilenameFullPL = "EC3.chm";

        /// <summary>
        /// ChmFilenameFullPL
        /// </summary>
        [DefaultValue("EC3.chm"), DoNotSave()]
        public string ChmFilenameFullPL
        {
            get
            {
                return this.chmFilenameFullPL;
            }
            set
            {
                this.chmFilenameFullPL = value;
            }
        }

        private string chmFilenameFullEN = "EC3.chm";

        /// <summary>
        /// ChmFilenameFullEN
        /// </summary>
        [DefaultValue("EC3.chm"), DoNotSave()]
        public string ChmFilenameFullEN
        {
            get
            {
                return this.chmFilenameFullEN;
            }
            set
            {
                this.chmFilenameFullEN = value;
            }
        }

        private string chmFilenameFullFR = "EC3.chm";

        /// <summary>
        /// ChmFilenameFullFR
        /// </summary>
        [DefaultValue("EC3.chm"), DoNotSave()]
        public string ChmFilenameFullFR
        {
            get
            {
                return this.chmFilenameFullFR;
            }
            set
            {
                this.chmFilenameFullFR = value;
            }
        }

        #endregion

        #region RelativePath

        /// <summary>
        /// Same starting file name as the three fields above; only the region and property names
        /// differ.
        /// </summary>
        private string chmFilenameDefaultPL = "EC3.chm";

        /// <summary>
        /// ChmFilenameDefaultPL
        /// </summary>
        [DefaultValue("EC3.chm"), DoNotSave()]
        public string ChmFilenameDefaultPL
        {
            get
            {
                return this.chmFilenameDefaultPL;
            }
            set
            {
                this.chmFilenameDefaultPL = value;
            }
        }

        private string chmFilenameDefaultEN = "EC3.chm";

        /// <summary>
        /// ChmFilenameDefaultEN
        /// </summary>
        [DefaultValue("EC3.chm"), DoNotSave()]
        public string ChmFilenameDefaultEN
        {
            get
            {
                return this.chmFilenameDefaultEN;
            }
            set
            {
                this.chmFilenameDefaultEN = value;
            }
        }

        private string chmFilenameDefaultFR = "EC3.chm";

        /// <summary>
        /// ChmFilenameDefaultFR
        /// </summary>
        [DefaultValue("EC3.chm"), DoNotSave()]
        public string ChmFilenameDefaultFR
        {
            get
            {
                return this.chmFilenameDefaultFR;
            }
            set
            {
                this.chmFilenameDefaultFR = value;
            }
        }

        #endregion

        #endregion
        #region Contact

        #region ContactServer

        /// <summary>
        /// Backs the ContactAddress property despite its field name; read and write it through that
        /// property.
        /// </summary>
        private string contactServer = "http://www.vendor.example/communication/master_ec3/contact/";

        /// <summary>
        /// ContactServer
        /// </summary>
        [DefaultValue("http://www.vendor.example/communication/master_ec3/contact/"), DoNotSave()]
        public string ContactAddress
        {
            get
            {
                return this.contactServer;
            }
            set
            {
                this.contactServer = value;
            }
        }

        #endregion

        /// <summary>
        /// Holds only a file name with no folder part.
        /// </summary>
        private string offlineContactFile = "contact.mht";

        /// <summary>
        /// OfflineContactFile
        /// </summary>
        [DefaultValue("contact.mht"), DoNotSave()]
        public string OfflineContactFile
        {
            get { return this.offlineContactFile; }
            set { this.offlineContactFile = value; }
        }

        /// <summary>
        /// Starts at DateTime.MinValue, the earliest value a DateTime can hold, until a value is
        /// assigned.
        /// </summary>
        private DateTime contactLastTimeValue = DateTime.MinValue;

        /// <summary>
        /// ContactLastTimeValue
        /// </summary>
        [DefaultValue(-1)]
        public DateTime ContactLastTimeValue
        {
            get { return this.contactLastTimeValue; }
            set { this.contactLastTimeValue = value; }
        }

        #endregion

        #region Updater

        #region UpdateServer

        /// <summary>
        /// A composite format string with two slots: {0} fills the ver query value and {1} the lang
        /// value, while the app value is fixed. Callers must pass it through String.Format with two
        /// arguments; for example, 1.0 and en give ver=1.0 and lang=en. With fewer than two
        /// arguments String.Format throws a FormatException.
        /// </summary>
        private string updateServer = "http://www.vendor.example/updates/index.php?ver={0}&app=MasterEC3SteelConnections&lang={1}";

        /// <summary>
        /// UpdateServer
        /// </summary>
        [DefaultValue("http://www.vendor.example/updates/index.php?ver={0}&app=MasterEC3SteelConnections&lang={1}"), DoNotSave()]
        public string UpdatesAddress
        {
            get
            {
                return this.updateServer;
            }
            set
            {
                this.updateServer = value;
            }
        }

        #endregion

        /// <summary>
        /// Same DateTime.MinValue start as contactLastTimeValue but kept separately, so the contact
        /// and update timestamps change independently.
        /// </summary>
        private DateTime updateLastTimeValue = DateTime.MinValue;

        /// <summary>
        /// UpdateLastTimeValue
        /// </summary>
        [DefaultValue(-1)]
        public DateTime UpdateLastTimeValue
        {
            get { return this.updateLastTimeValue; }
            set { this.updateLastTimeValue = value; }
        }
        #endregion




        #region License

        #region LicenseServer

        /// <summary>
        /// Backs ServerAddress. Unlike the trial and activation addresses below, its property has
        /// no DoNotSave mark.
        /// </summary>
        private String licenseServer = "";

        /// <summary>
        /// ServerAddress
        /// </summary>
        [DefaultValue("")]
        public String ServerAddress
        {
            get
            {
                return this.licenseServer;
            }
            set
            {
                this.licenseServer = value;
            }
        }

        #endregion

        #region ProtMode

        /// <summary>
        /// Starts at ProtectionMode.None, matching the property's DefaultValue; the enum comes from
        /// the CommunicationComponents license settings.
        /// </summary>
        private CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode protMode = CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.None;

        /// <summary>
        /// ProtMode
        /// </summary>
        [DefaultValue(CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode.None)]
        public CommunicationComponents.Configuration.CommonLicenseSettings.ProtectionMode ProtMode
        {
            get
            {
                return this.protMode;
            }
            set
            {
                this.protMode = value;
            }
        }

        #endregion

        #region Register

        /// <summary>
        /// The four addresses in this region share one base and differ only in their final path
        /// segment; each is marked DoNotSave.
        /// </summary>
        private String registerTrialServer = "http://www.vendor.example/communication/master_ec3_2012/registertrial/";

        /// <summary>
        /// RegisterTrialAddress
        /// </summary>
        [DefaultValue("http://www.vendor.example/communication/master_ec3_2012/registertrial/"), DoNotSave()]
        public String RegisterTrialAddress
        {
            get
            {
                return this.registerTrialServer;
            }
            set
            {
                this.registerTrialServer = value;
            }
        }

        private String activateTrialServer = "http://www.vendor.example/communication/master_ec3_2012/activatetrial/";

        /// <summary>
        /// ActivateTrialAddress
        /// </summary>
        [DefaultValue("http://www.vendor.example/communication/master_ec3_2012/activatetrial/"), DoNotSave()]
        public String ActivateTrialAddress
        {
            get
            {
                return this.activateTrialServer;
            }
            set
            {
                this.activateTrialServer = value;
            }
        }

        private String activateNodelockedServer = "http://www.vendor.example/communication/master_ec3_2012/activatenodelocked/";

        /// <summary>
        /// ActivateNodelockedAddress
        /// </summary>
        [DefaultValue("http://www.vendor.example/communication/master_ec3_2012/activatenodelocked/"), DoNotSave()]
        public String ActivateNodelockedAddress
        {
            get
            {
                return this.activateNodelockedServer;
            }
            set
            {
                this.activateNodelockedServer = value;
            }
        }

        private String updateLicenseServer = "http://www.vendor.example/communication/master_ec3_2012/updatelicense/";

        /// <summary>
        /// UpdateLicenseAddress
        /// </summary>
        [DefaultValue("http://www.vendor.example/communication/master_ec3_2012/updatelicense/"), DoNotSave()]
        public String UpdateLicenseAddress
        {
            get
            {
                return this.updateLicenseServer;
            }
            set
            {
                this.updateLicenseServer = value;
            }
        }

        #endregion

        #region TrialLicense

        /// <summary>
        /// Held as a constant default and marked DoNotSave like the other trial settings.
        /// </summary>
        private String trialLicenseOrderNumber = "XXXXX-XXXXX-XXXXX-XXXXX";

        /// <summary>
        /// TrialLicenseOrderNumber
        /// </summary>
        [DefaultValue("XXXXX-XXXXX-XXXXX-XXXXX"), DoNotSave()]
        public String TrialLicenseOrderNumber
        {
            get
            {
                return this.trialLicenseOrderNumber;
            }
            set
            {
                this.trialLicenseOrderNumber = value;
            }
        }

        /// <summary>
        /// The trial license folder and file name are kept as two separate settings; no code here
        /// joins them into one path.
        /// </summary>
        private String trialLicenseFolder = "TrialLicenses";

        /// <summary>
        /// TrialLicenseFolder
        /// </summary>
        [DefaultValue("TrialLicenses"), DoNotSave()]
        public String TrialLicenseFolder
        {
            get
            {
                return this.trialLicenseFolder;
            }
            set
            {
                this.trialLicenseFolder = value;
            }
        }

        private String trialLicenseFilename = "TrialLicense.lic";

        /// <summary>
        /// TrialLicenseFilename
        /// </summary>
        [DefaultValue("TrialLicense.lic"), DoNotSave()]
        public String TrialLicenseFilename
        {
            get
            {
                return this.trialLicenseFilename;
            }
            set
            {
                this.trialLicenseFilename = value;
            }
        }

        #endregion

        #region GenericLicense

        /// <summary>
        /// Counterpart of the trial pair: separate folder and file name settings for the standalone
        /// license, both marked DoNotSave.
        /// </summary>
        private String licenseFolder = "Licenses";

        /// <summary>
        /// LicenseFolder
        /// </summary>
        [DefaultValue("Licenses"), DoNotSave()]
        public String LicenseFolder
        {
            get
            {
                return this.licenseFolder;
            }
            set
            {
                this.licenseFolder = value;
            }
        }

        private String licenseFilename = "StandaloneLicense.lic";

        /// <summary>
        /// LicenseFilename
        /// </summary>
        [DefaultValue("StandaloneLicense.lic"), DoNotSave()]
        public String LicenseFilename
        {
            get
            {
                return this.licenseFilename;
            }
            set
            {
                this.licenseFilename = value;
            }
        }

        #endregion


        #endregion





        #region Contact

        #region VersionInfo

        /// <summary>
        /// VersionInfo
        /// </summary>
        [DoNotSave()]
        public String VersionInfo
        {
            get
            {
                String[] temp = Assembly.GetEntryAssembly().GetName().Version.ToString().Split('.');
                // The localized resource text decides how the four parts appear; String.Format
                // only substitutes them. Each read recomputes the string, so nothing is cached.
                return String.Format(CommonComponentsEC3.Localisation.CommonControlsRM.GetString("Contact_Rev"), temp[0], temp[1], temp[2], temp[3]);
            }
            // Assignments are discarded, so setting VersionInfo never changes what the getter
            // returns.
            set { }
        }

        #endregion

        #endregion
        #endregion
        #endregion
    }
}
