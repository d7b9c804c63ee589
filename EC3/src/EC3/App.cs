using BraveRex.Serialize;
using BraveRex.Dialogs;
using BraveRex.Reporting;
using EC3.Draw;
using EC3.Data;
using EC3.Pages;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;


namespace EC3
{
    /// <summary>
    /// The main EC3 application class
    /// </summary>
    public partial class App : Application
    {
        #region Global variables

        /// <summary>
        /// These byte arrays are internal so other parts of the assembly can read them.
        /// EncodedAppName holds 19 bytes, and AppName relies on that count when it decodes the
        /// array.
        /// </summary>
        internal static byte[] EncodedAppName = { 236, 178, 2, 177, 66, 219, 153, 33, 136, 53, 26, 113, 169, 30, 234, 92, 157, 64, 184 };
        /// <summary>
        /// Holds 19 bytes. Any decode call on this array must pass a length that matches.
        /// </summary>
        internal static byte[] EncodedString2 = { 115, 31, 147, 79, 25, 144, 103, 54, 119, 164, 199, 49, 235, 62, 13, 152, 168, 88, 58 };
        /// <summary>
        /// Holds 20 bytes. Any decode call on this array must pass a length that matches.
        /// </summary>
        internal static byte[] EncodedString3 = { 13, 162, 171, 59, 29, 80, 140, 72, 75, 51, 221, 206, 129, 176, 49, 197, 144, 131, 151, 123 };
        /// <summary>
        /// Holds 25 bytes. Any decode call on this array must pass a length that matches.
        /// </summary>
        internal static byte[] EncodedString4 = { 215, 116, 36, 172, 196, 28, 19, 199, 110, 91, 222, 163, 58, 145, 36, 19, 81, 226, 169, 74, 181, 236, 138, 159, 103 };

        /// <summary>
        /// EC3 main user interface window
        /// </summary>
        public static RootWindow mainWindow;
        /// <summary>
        /// Name of the associated application
        /// </summary>
        public static string ProgId;
        /// <summary>
        /// File extension for associated projects
        /// </summary>
        public static string ProgExt;
        /// <summary>
        /// Description of associated projects
        /// </summary>
        public static string ProgDesc;

        /// <summary>
        /// Start page
        /// </summary>
        public static PageStart StartPage;

        /// <summary>
        /// Page for RSA import
        /// </summary>
        public static PageRSAImport RSAImportPage;

        /// <summary>
        /// Apex geometry page
        /// </summary>
        public static PageApexGeometry ApexGeometryPage;
        /// <summary>
        /// Apex connectors page
        /// </summary>
        public static PageApexConnectors ApexConnectorsPage;
        /// <summary>
        /// Apex forces page
        /// </summary>
        public static PageApexForces ApexForcesPage;

        /// <summary>
        /// BCF geometry page
        /// </summary>
        public static PageBCFGeometry BCFGeometryPage;
        /// <summary>
        /// BCF connectors page
        /// </summary>
        public static PageBCFConnectors BCFConnectorsPage;
        /// <summary>
        /// BCF forces page
        /// </summary>
        public static PageBCFForces BCFForcesPage;

        /// <summary>
        /// Column base geometry page
        /// </summary>
        public static PageColBaseGeometry ColBaseGeometryPage;
        /// <summary>
        /// Column base connectors page
        /// </summary>
        public static PageColBaseConnectors ColBaseConnectorsPage;
        /// <summary>
        /// Column base forces page
        /// </summary>
        public static PageColBaseForces ColBaseForcesPage;
        /// <summary>
        /// Column base stiffeners page
        /// </summary>
        public static PageColBaseStiffeners ColBaseStiffenersPage;
        /// <summary>
        /// Column base foundation page
        /// </summary>
        public static PageColBaseFoundation ColBaseFoundationPage;

        /// <summary>
        /// Splice geometry page
        /// </summary>
        public static PageSpliceGeometry SpliceGeometryPage;
        /// <summary>
        /// Splice connectors page
        /// </summary>
        public static PageSpliceConnectors SpliceConnectorsPage;
        /// <summary>
        /// Splice forces page
        /// </summary>
        public static PageSpliceForces SpliceForcesPage;

        /// <summary>
        /// Beam-beam clips geometry page
        /// </summary>
        public static PageBBClipGeometry BBClipGeometryPage;
        /// <summary>
        /// Beam-beam clips connectors page
        /// </summary>
        public static PageBBClipConnectors BBClipConnectorsPage;
        /// <summary>
        /// Beam-beam clips forces page
        /// </summary>
        public static PageBBClipForces BBClipForcesPage;

        /// <summary>
        /// RHS endplate geometry page
        /// </summary>
        public static PageRTubeEndplateGeometry RTubeEndplateGeometryPage;
        /// <summary>
        /// RHS endplate connectors page
        /// </summary>
        public static PageRTubeEndplateConnectors RTubeEndplateConnectorsPage;
        /// <summary>
        /// RHS endplate forces page
        /// </summary>
        public static PageRTubeEndplateForces RTubeEndplateForcesPage;
        /// <summary>
        /// RHS endplate stiffeners page
        /// </summary>
        public static PageRTubeEndplateStiffeners RTubeEndplateStiffenersPage;

        /// <summary>
        /// CHS endplate geometry page
        /// </summary>
        public static PageCTubeEndplateGeometry CTubeEndplateGeometryPage;
        /// <summary>
        /// CHS endplate connectors page
        /// </summary>
        public static PageCTubeEndplateConnectors CTubeEndplateConnectorsPage;
        /// <summary>
        /// CHS endplate forces page
        /// </summary>
        public static PageCTubeEndplateForces CTubeEndplateForcesPage;
        /// <summary>
        /// CHS endplate stiffeners page
        /// </summary>
        public static PageCTubeEndplateStiffeners CTubeEndplateStiffenersPage;

        /// <summary>
        /// RHS base geometry page
        /// </summary>
        public static PageRTubeBaseGeometry RTubeBaseGeometryPage;
        /// <summary>
        /// RHS base connectors page
        /// </summary>
        public static PageRTubeBaseConnectors RTubeBaseConnectorsPage;
        /// <summary>
        /// RHS base forces page
        /// </summary>
        public static PageRTubeBaseForces RTubeBaseForcesPage;
        /// <summary>
        /// RHS base stiffeners page
        /// </summary>
        public static PageRTubeBaseStiffeners RTubeBaseStiffenersPage;
        /// <summary>
        /// RHS base foundation page
        /// </summary>
        public static PageRTubeBaseFoundation RTubeBaseFoundationPage;

        /// <summary>
        /// CHS base geometry page
        /// </summary>
        public static PageCTubeBaseGeometry CTubeBaseGeometryPage;
        /// <summary>
        /// CHS base connectors page
        /// </summary>
        public static PageCTubeBaseConnectors CTubeBaseConnectorsPage;
        /// <summary>
        /// CHS base forces page
        /// </summary>
        public static PageCTubeBaseForces CTubeBaseForcesPage;
        /// <summary>
        /// CHS base stiffeners page
        /// </summary>
        public static PageCTubeBaseStiffeners CTubeBaseStiffenersPage;
        /// <summary>
        /// CHS base foundation page
        /// </summary>
        public static PageCTubeBaseFoundation CTubeBaseFoundationPage;

        /// <summary>
        /// Tube truss geometry page
        /// </summary>
        public static PageTubeTrussGeometry TubeTrussGeometryPage;
        /// <summary>
        /// Tube truss diagonals page
        /// </summary>
        public static PageTubeTrussDiagonals TubeTrussDiagonalsPage;
        /// <summary>
        /// Tube truss forces page
        /// </summary>
        public static PageTubeTrussForces TubeTrussForcesPage;

        /// <summary>
        /// Personalization page
        /// </summary>
        public static PersonalizationWindow personalizationPage;
        /// <summary>
        /// Calculation page
        /// </summary>
        public static CalculationNotePage calcNotePage;
        /// <summary>
        /// Report preview page
        /// </summary>
        public static PreviewPage previewPage;
        /// <summary>
        /// Report module
        /// </summary>
        public static ReportFactory ReportFactory;
        /// <summary>
        /// Issue selection window
        /// </summary>
        public static IssueSelector IssueSelectorPage;
        /// <summary>
        /// Code parameters page
        /// </summary>
        public static PageCodeParameters CodeParametersPage;

        /// <summary>
        /// Main project file structure and handler
        /// </summary>
        public static ProjectSerializer<ProjectData, GeneralData, ElementData, IssueData> mainProject;
        /// <summary>
        /// Connection section manager
        /// </summary>
        public static EC3.Dialogs.SectionManager SectionManager;
        /// <summary>
        /// Drawing manager
        /// </summary>
        public static EC3.Draw.DrawManager drawManager;

        /// <summary>
        /// These side menu items are static, so one set is shared by the whole process rather than
        /// owned by a particular App instance.
        /// </summary>
        private static BraveRex.SideMenu.SideMenuItem sideMenuItem1;
        private static BraveRex.SideMenu.SideMenuItem sideMenuItem2;
        private static BraveRex.SideMenu.SideMenuItem sideMenuItem3;
        private static BraveRex.SideMenu.SideMenuItem sideMenuItem4;
        private static BraveRex.SideMenu.SideMenuItem sideMenuItem5;
        private static BraveRex.SideMenu.SideMenuItem sideMenuItem6;
        private static BraveRex.SideMenu.SideMenuItem sideMenuItem7;
        private static BraveRex.SideMenu.SideMenuItem sideMenuItem8;
        private static BraveRex.SideMenu.SideMenuItem sideMenuItem9;
        private static BraveRex.SideMenu.SideMenuItem sideMenuItem10;
        
        /// <summary>
        /// Calculation note side menu item
        /// </summary>
        public static BraveRex.SideMenu.SideMenuItem CalcNoteItem;
        /// <summary>
        /// Report preview side menu item
        /// </summary>
        public static BraveRex.SideMenu.SideMenuItem PreviewItem;
        /// <summary>
        /// Bolts and anchors database
        /// </summary>
        public static BoltsAnchorsDatabase BoltsAnchors;

        /// <summary>
        /// Decodes the application name once, when the class is initialised. The 19 passed here
        /// equals the number of bytes in EncodedAppName, so a change to that array's length needs
        /// this count changed too.
        /// </summary>
        private static readonly string AppName = App.EncodedAppName.DecodeStringW(19);
        /// <summary>
        /// Every event name below is built from AppName, so AppName must stay declared above them.
        /// Static field initialisers in one file run in textual order. If AppName were moved below,
        /// it would still be null here, and concatenating null yields an empty prefix.
        /// </summary>
        private static readonly string EventFileInvoked = App.AppName + "File:Invoked\n";
        private static readonly string EventFileNewProject = App.AppName + "File:NewProject\n";
        private static readonly string EventFileOpenNamedProject = App.AppName + "File:OpenNamedProject\n";
        private static readonly string EventFilesOpenNamedProjects = App.AppName + "Files:OpenNamedProjects\n";
        private static readonly string EventFileSaved = App.AppName + "File:Saved\n";
        private static readonly string EventFileSavedAs = App.AppName + "File:SavedAs\n";
        private static readonly string EventFileSaveError = App.AppName + "File:SaveError\n";
        private static readonly string EventFileClosed = App.AppName + "File:Closed\n";
        private static readonly string EventIssueInvoked = App.AppName + "Issue:Invoked\n";
        private static readonly string EventIssueChanged = App.AppName + "Issue:Changed\n";
        private static readonly string EventIssueAdded = App.AppName + "Issue:Added\n";
        private static readonly string EventIssueRenamed = App.AppName + "Issue:Renamed\n";
        private static readonly string EventIssueDeleted = App.AppName + "Issue:Deleted\n";
        private static readonly string EventPreviewInvoked = App.AppName + "Preview:Invoked\n";
        private static readonly string EventPreviewInvokedTemplate = App.AppName + "Preview:Invoked_Template\n";
        private static readonly string EventPreviewCalcAdded = App.AppName + "Preview:CalcAdded\n";
        private static readonly string EventPreviewAppendixAdded = App.AppName + "Preview:AppendixAdded\n";
        private static readonly string EventPreviewPdfSaved = App.AppName + "Preview:PDFSaved\n";
        private static readonly string EventPreviewReportClosed = App.AppName + "Preview:ReportClosed\n";
        private static readonly string EventPersonalInvoked = App.AppName + "Personal:Invoked\n";
        private static readonly string EventCodeChanged = App.AppName + "Code:Changed\n";
        private static readonly string EventElementChanged = App.AppName + "Element:Changed\n";
        private static readonly string EventElementSaved = App.AppName + "Element:Saved\n";
        private static readonly string EventGeneralChanged = App.AppName + "General:Changed\n";
        private static readonly string EventAnalysisCalculate = App.AppName + "Analysis:Calculate\n";
        private static readonly string EventAnalysisCompleted = App.AppName + "Analysis:Completed\n";
        private static readonly string EventAnalysisReportApplied = App.AppName + "Analysis:ReportApplied\n";
        private static readonly string EventAnalysisCalcImported = App.AppName + "Analysis:CalcImported\n";
        private static readonly string EventCodeImported = App.AppName + "Code:CodeImported\n";
        private static readonly string EventOldMaterialReplaced = App.AppName + "General:OldMaterialReplaced\n";
        private static readonly string EventRsaImportInvoked = App.AppName + "RSAImport:Invoked\n";
        private static readonly string EventRsaImport = App.AppName + "RSAImport:Import\n";
        private static readonly string EventRsaImported = App.AppName + "RSAImport:Imported\n";
        private static readonly string EventRsaImportError = App.AppName + "RSAImport:ImportError\n";
        private static readonly string EventBeamProfileChanged = App.AppName + "Beam:ProfileChanged\n";
        private static readonly string EventColumnProfileChanged = App.AppName + "Column:ProfileChanged\n";
        /// <summary>
        /// Unlike the other event names, this one contains AppName twice and has no "Area:Action"
        /// colon. It is built exactly as shown, so any consumer matching on it sees that literal
        /// form.
        /// </summary>
        private static readonly string EventSectionChecksCrane = App.AppName + "Section Checks Only" + App.AppName + "Crane\n";
        /// <summary>
        /// Static, so one value is shared across the process, and it stays false until something
        /// assigns it.
        /// </summary>
        private static bool globalFlag;
        /// <summary>
        /// Per instance, unlike globalFlag above, and it starts false for each new App object.
        /// </summary>
        private bool instanceFlag;

        #endregion
    }
}
