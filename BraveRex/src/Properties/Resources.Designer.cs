namespace BraveRex.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The part's texts, read from Resources.resx for the culture set in Culture.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                    resourceMan = new ResourceManager("BraveRex.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AllFilesTypeName
        {
            get { return ResourceManager.GetString("AllFilesTypeName", resourceCulture); }
        }

        internal static string AllSupportedImages
        {
            get { return ResourceManager.GetString("AllSupportedImages", resourceCulture); }
        }

        internal static string AmericanNationalStandard
        {
            get { return ResourceManager.GetString("AmericanNationalStandard", resourceCulture); }
        }

        internal static string AnotherIssueAlreadyExists
        {
            get { return ResourceManager.GetString("AnotherIssueAlreadyExists", resourceCulture); }
        }

        internal static string ApplicationBoundedData
        {
            get { return ResourceManager.GetString("ApplicationBoundedData", resourceCulture); }
        }

        internal static string backStyleSuffix
        {
            get { return ResourceManager.GetString("backStyleSuffix", resourceCulture); }
        }

        internal static string BraveRex_Reporting_XML_Encoding
        {
            get { return ResourceManager.GetString("BraveRex_Reporting_XML_Encoding", resourceCulture); }
        }

        internal static string BraveRex_Reporting_XML_Standalone
        {
            get { return ResourceManager.GetString("BraveRex_Reporting_XML_Standalone", resourceCulture); }
        }

        internal static string BraveRex_Reporting_XML_Version
        {
            get { return ResourceManager.GetString("BraveRex_Reporting_XML_Version", resourceCulture); }
        }

        internal static string btn_67x32
        {
            get { return ResourceManager.GetString("btn_67x32", resourceCulture); }
        }

        internal static string CantLoadAnotherApp
        {
            get { return ResourceManager.GetString("CantLoadAnotherApp", resourceCulture); }
        }

        internal static string CantLoadFutureVersion
        {
            get { return ResourceManager.GetString("CantLoadFutureVersion", resourceCulture); }
        }

        internal static string CantReadFrom
        {
            get { return ResourceManager.GetString("CantReadFrom", resourceCulture); }
        }

        internal static string CantWriteTo
        {
            get { return ResourceManager.GetString("CantWriteTo", resourceCulture); }
        }

        internal static string CommaSeparator
        {
            get { return ResourceManager.GetString("CommaSeparator", resourceCulture); }
        }

        internal static string DatabaseMaterials
        {
            get { return ResourceManager.GetString("DatabaseMaterials", resourceCulture); }
        }

        internal static string DatabaseSelector
        {
            get { return ResourceManager.GetString("DatabaseSelector", resourceCulture); }
        }

        internal static string DefaultBulletFontName
        {
            get { return ResourceManager.GetString("DefaultBulletFontName", resourceCulture); }
        }

        internal static string DefaultFontName
        {
            get { return ResourceManager.GetString("DefaultFontName", resourceCulture); }
        }

        internal static string DocumentError
        {
            get { return ResourceManager.GetString("DocumentError", resourceCulture); }
        }

        internal static string Duplication
        {
            get { return ResourceManager.GetString("Duplication", resourceCulture); }
        }

        internal static string EnterDifferentName
        {
            get { return ResourceManager.GetString("EnterDifferentName", resourceCulture); }
        }

        internal static string Error
        {
            get { return ResourceManager.GetString("Error", resourceCulture); }
        }

        internal static string Eurocode
        {
            get { return ResourceManager.GetString("Eurocode", resourceCulture); }
        }

        internal static string FileAccessError
        {
            get { return ResourceManager.GetString("FileAccessError", resourceCulture); }
        }

        internal static string FileAlreadyInUse
        {
            get { return ResourceManager.GetString("FileAlreadyInUse", resourceCulture); }
        }

        internal static string FontInitializationError
        {
            get { return ResourceManager.GetString("FontInitializationError", resourceCulture); }
        }

        internal static string Footer
        {
            get { return ResourceManager.GetString("Footer", resourceCulture); }
        }

        internal static string FrenchNationalStandard
        {
            get { return ResourceManager.GetString("FrenchNationalStandard", resourceCulture); }
        }

        internal static string Header
        {
            get { return ResourceManager.GetString("Header", resourceCulture); }
        }

        internal static string ImageStoreError
        {
            get { return ResourceManager.GetString("ImageStoreError", resourceCulture); }
        }

        internal static string ImageStoreName
        {
            get { return ResourceManager.GetString("ImageStoreName", resourceCulture); }
        }

        internal static string IOError
        {
            get { return ResourceManager.GetString("IOError", resourceCulture); }
        }

        internal static string IssueAlreadyExists
        {
            get { return ResourceManager.GetString("IssueAlreadyExists", resourceCulture); }
        }

        internal static string IssueBase_CalculateAction
        {
            get { return ResourceManager.GetString("IssueBase_CalculateAction", resourceCulture); }
        }

        internal static string IssueBase_DateFormat
        {
            get { return ResourceManager.GetString("IssueBase_DateFormat", resourceCulture); }
        }

        internal static string IssueBase_DummyAction
        {
            get { return ResourceManager.GetString("IssueBase_DummyAction", resourceCulture); }
        }

        internal static string IssueBase_FullNameFormat
        {
            get { return ResourceManager.GetString("IssueBase_FullNameFormat", resourceCulture); }
        }

        internal static string KeyMissing
        {
            get { return ResourceManager.GetString("KeyMissing", resourceCulture); }
        }

        internal static string MaterialCantBeRemoved
        {
            get { return ResourceManager.GetString("MaterialCantBeRemoved", resourceCulture); }
        }

        internal static string MaterialExist
        {
            get { return ResourceManager.GetString("MaterialExist", resourceCulture); }
        }

        internal static string MaterialIsInUse
        {
            get { return ResourceManager.GetString("MaterialIsInUse", resourceCulture); }
        }

        internal static string MaterialIsLast
        {
            get { return ResourceManager.GetString("MaterialIsLast", resourceCulture); }
        }

        internal static string MaterialOverwrite
        {
            get { return ResourceManager.GetString("MaterialOverwrite", resourceCulture); }
        }

        internal static string Materials
        {
            get { return ResourceManager.GetString("Materials", resourceCulture); }
        }

        internal static string MaterialsAreInUse
        {
            get { return ResourceManager.GetString("MaterialsAreInUse", resourceCulture); }
        }

        internal static string NotSupported
        {
            get { return ResourceManager.GetString("NotSupported", resourceCulture); }
        }

        internal static string PageNumberMagicField
        {
            get { return ResourceManager.GetString("PageNumberMagicField", resourceCulture); }
        }

        internal static string ParseError
        {
            get { return ResourceManager.GetString("ParseError", resourceCulture); }
        }

        internal static string PDFDocumentCreationError
        {
            get { return ResourceManager.GetString("PDFDocumentCreationError", resourceCulture); }
        }

        internal static string PDFExt
        {
            get { return ResourceManager.GetString("PDFExt", resourceCulture); }
        }

        internal static string PDFFilter
        {
            get { return ResourceManager.GetString("PDFFilter", resourceCulture); }
        }

        internal static string PolishNationalStandard
        {
            get { return ResourceManager.GetString("PolishNationalStandard", resourceCulture); }
        }

        internal static string ProfileCantBeRemoved
        {
            get { return ResourceManager.GetString("ProfileCantBeRemoved", resourceCulture); }
        }

        internal static string ProfileExist
        {
            get { return ResourceManager.GetString("ProfileExist", resourceCulture); }
        }

        internal static string ProfileIsInUse
        {
            get { return ResourceManager.GetString("ProfileIsInUse", resourceCulture); }
        }

        internal static string ProfileIsLast
        {
            get { return ResourceManager.GetString("ProfileIsLast", resourceCulture); }
        }

        internal static string ProfileOverwrite
        {
            get { return ResourceManager.GetString("ProfileOverwrite", resourceCulture); }
        }

        internal static string ProfilesAreInUse
        {
            get { return ResourceManager.GetString("ProfilesAreInUse", resourceCulture); }
        }

        internal static string ProjectMaterials
        {
            get { return ResourceManager.GetString("ProjectMaterials", resourceCulture); }
        }

        internal static string ProjectName
        {
            get { return ResourceManager.GetString("ProjectName", resourceCulture); }
        }

        internal static string ProjectOpening
        {
            get { return ResourceManager.GetString("ProjectOpening", resourceCulture); }
        }

        internal static string ProjectSaving
        {
            get { return ResourceManager.GetString("ProjectSaving", resourceCulture); }
        }

        internal static string ProjectSelector
        {
            get { return ResourceManager.GetString("ProjectSelector", resourceCulture); }
        }

        internal static string ProjectTypeName
        {
            get { return ResourceManager.GetString("ProjectTypeName", resourceCulture); }
        }

        internal static string ProjectWasModified
        {
            get { return ResourceManager.GetString("ProjectWasModified", resourceCulture); }
        }

        internal static string RemoveIssue
        {
            get { return ResourceManager.GetString("RemoveIssue", resourceCulture); }
        }

        internal static string RTFDocumentCreationError
        {
            get { return ResourceManager.GetString("RTFDocumentCreationError", resourceCulture); }
        }

        internal static string RTFExt
        {
            get { return ResourceManager.GetString("RTFExt", resourceCulture); }
        }

        internal static string RTFFilter
        {
            get { return ResourceManager.GetString("RTFFilter", resourceCulture); }
        }

        internal static string SaveAsDOC
        {
            get { return ResourceManager.GetString("SaveAsDOC", resourceCulture); }
        }

        internal static string SaveAsPDF
        {
            get { return ResourceManager.GetString("SaveAsPDF", resourceCulture); }
        }

        internal static string SavePDFError
        {
            get { return ResourceManager.GetString("SavePDFError", resourceCulture); }
        }

        internal static string SelectedDatabase
        {
            get { return ResourceManager.GetString("SelectedDatabase", resourceCulture); }
        }

        internal static string SelectedMaterial
        {
            get { return ResourceManager.GetString("SelectedMaterial", resourceCulture); }
        }

        internal static string SelectedType
        {
            get { return ResourceManager.GetString("SelectedType", resourceCulture); }
        }

        internal static string SourceComment
        {
            get { return ResourceManager.GetString("SourceComment", resourceCulture); }
        }

        internal static string SQLEColumn
        {
            get { return ResourceManager.GetString("SQLEColumn", resourceCulture); }
        }

        internal static string SQLFilterStringType
        {
            get { return ResourceManager.GetString("SQLFilterStringType", resourceCulture); }
        }

        internal static string SQLFilterStringTypeBegin
        {
            get { return ResourceManager.GetString("SQLFilterStringTypeBegin", resourceCulture); }
        }

        internal static string SQLG2Column
        {
            get { return ResourceManager.GetString("SQLG2Column", resourceCulture); }
        }

        internal static string SQLiteCommandSelect
        {
            get { return ResourceManager.GetString("SQLiteCommandSelect", resourceCulture); }
        }

        internal static string SQLiteCommandSelectExt
        {
            get { return ResourceManager.GetString("SQLiteCommandSelectExt", resourceCulture); }
        }

        internal static string SQLiteTableDataSource
        {
            get { return ResourceManager.GetString("SQLiteTableDataSource", resourceCulture); }
        }

        internal static string SQLNameColumn
        {
            get { return ResourceManager.GetString("SQLNameColumn", resourceCulture); }
        }

        internal static string SQLNuColumn
        {
            get { return ResourceManager.GetString("SQLNuColumn", resourceCulture); }
        }

        internal static string SQLReColumn
        {
            get { return ResourceManager.GetString("SQLReColumn", resourceCulture); }
        }

        internal static string SQLReserveColumn
        {
            get { return ResourceManager.GetString("SQLReserveColumn", resourceCulture); }
        }

        internal static string SQLRoColumn
        {
            get { return ResourceManager.GetString("SQLRoColumn", resourceCulture); }
        }

        internal static string SQLRtColumn
        {
            get { return ResourceManager.GetString("SQLRtColumn", resourceCulture); }
        }

        internal static string SQLTyp_DESCRIPTION
        {
            get { return ResourceManager.GetString("SQLTyp_DESCRIPTION", resourceCulture); }
        }

        internal static string SQLTypeColumn
        {
            get { return ResourceManager.GetString("SQLTypeColumn", resourceCulture); }
        }

        internal static string StrHtmlArg
        {
            get { return ResourceManager.GetString("StrHtmlArg", resourceCulture); }
        }

        internal static string StringError
        {
            get { return ResourceManager.GetString("StringError", resourceCulture); }
        }

        internal static string SureToRemoveIssue
        {
            get { return ResourceManager.GetString("SureToRemoveIssue", resourceCulture); }
        }

        internal static string TrialVersion
        {
            get { return ResourceManager.GetString("TrialVersion", resourceCulture); }
        }

        internal static string UserDefinedMaterial
        {
            get { return ResourceManager.GetString("UserDefinedMaterial", resourceCulture); }
        }

        internal static string UserMaterialRemove
        {
            get { return ResourceManager.GetString("UserMaterialRemove", resourceCulture); }
        }

        internal static string WantToSaveChanges
        {
            get { return ResourceManager.GetString("WantToSaveChanges", resourceCulture); }
        }

        internal static string WrongParseOperation
        {
            get { return ResourceManager.GetString("WrongParseOperation", resourceCulture); }
        }

        internal static string XDocumentFromHTMLDocTypeTableHTML
        {
            get { return ResourceManager.GetString("XDocumentFromHTMLDocTypeTableHTML", resourceCulture); }
        }
    }
}
