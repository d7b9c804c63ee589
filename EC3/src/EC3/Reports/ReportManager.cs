/*
 * Builds a StringReplacer for one issue's report by choosing among ten per-connection-type report
 * objects according to the element's ConnectionType. It also offers a UI helper that shows the
 * preview page and pumps pending dispatcher work. The constructor creates every report object up
 * front, so CreateReplacer can use them without null checks. While a replacer is built, the
 * resource culture is switched to the report culture and then restored.
 */
using System;
using BraveRex;
using EC3.Data;
using System.Windows;
using System.Windows.Threading;
using BraveRex.Reporting;

namespace EC3.Reports
{
    public class ReportManager
    {
        ApexReport _apexReport;

        BCFReport _bcfReport;

        ColBaseReport _colBaseReport;

        BBClipReport _bbClipReport;

        SpliceReport _spliceReport;

        RTubeEndplateReport _rTubeEndplateReport;

        CTubeEndplateReport _cTubeEndplateReport;

        RTubeBaseReport _rTubeBaseReport;

        CTubeBaseReport _cTubeBaseReport;

        TubeTrussReport _tubeTrussReport;



        /// <summary>
        /// Passes isPreview as false, so the issue's FullName is used whenever it is non-empty.
        /// </summary>
        public StringReplacer CreateReplacer(IssueData data)
        {
            return CreateReplacer(data, false);
        }

        public StringReplacer CreateReplacer(IssueData data, bool isPreview)
        {
            // The name is the FullName, falling back to the element name when FullName is null or
            // empty. In preview mode the element name always wins, even over a non-empty FullName.
            string name = data.FullName;
            if (string.IsNullOrEmpty(name))
            {
                name = data.Element.Name;
            }
            if (isPreview)
            {
                name = data.Element.Name;
            }

            // The current culture is saved so the finally block can restore it. This happens both
            // on a normal return and when a report call throws, so the culture switch does not
            // leak into other UI text.
            var currentCulture = Properties.Resources.Culture;
            try
            {
                Properties.Resources.Culture = BraveRex.Culture.CurrentReportCulture;

                switch (data.Element.Type)
                {
                    case ConnectionType.Apex:
                        return _apexReport.CreateReplacer(data.ResultData.ApexResultData, name,
                            data.MainProject.GetReportImage());
                    case ConnectionType.BCF:
                        return _bcfReport.CreateReplacer(data.ResultData.BCFResultData, name,
                            data.MainProject.GetReportImage());
                    case ConnectionType.ColBase:
                        return _colBaseReport.CreateReplacer(data.ResultData.ColBaseResultData, name,
                            data.MainProject.GetReportImage());
                    case ConnectionType.Splice:
                        return _spliceReport.CreateReplacer(data.ResultData.SpliceResultData, name,
                            data.MainProject.GetReportImage());
                    case ConnectionType.BBClip:
                        return _bbClipReport.CreateReplacer(data.ResultData.BBClipResultData, name,
                            data.MainProject.GetReportImage());
                    case ConnectionType.RTubeEndplate:
                        return _rTubeEndplateReport.CreateReplacer(data.ResultData.RTubeEndplateResultData, name,
                            data.MainProject.GetReportImage());
                    case ConnectionType.CTubeEndplate:
                        return _cTubeEndplateReport.CreateReplacer(data.ResultData.CTubeEndplateResultData, name,
                            data.MainProject.GetReportImage());
                    case ConnectionType.RTubeBase:
                        return _rTubeBaseReport.CreateReplacer(data.ResultData.RTubeBaseResultData, name,
                            data.MainProject.GetReportImage());
                    case ConnectionType.CTubeBase:
                        return _cTubeBaseReport.CreateReplacer(data.ResultData.CTubeBaseResultData, name,
                            data.MainProject.GetReportImage());
                    case ConnectionType.TubeTruss:
                        return _tubeTrussReport.CreateReplacer(data.ResultData.TubeTrussResultData, name,
                            data.MainProject.GetReportImage());
                    // Connection types without a case get null rather than an exception, so
                    // callers must check the result before using it.
                    default:
                        return null;
                }
            }
            finally
            {
                Properties.Resources.Culture = currentCulture;
            }
            
        }

        /// <summary>
        /// Pumping the dispatcher after changing the selection lets the preview page render before
        /// the caller continues.
        /// </summary>
        public void SelectPreviewPage()
        {
            App.mainWindow.SideMenu.SelectedItem = App.PreviewItem;
            DoEvents();
        }

        /// <summary>
        /// Queues ExitFrame at Background priority and runs a nested message loop with PushFrame.
        /// Work queued at higher priorities, such as layout and rendering, is processed first. The
        /// loop then ends when ExitFrame runs.
        /// </summary>
        public static void DoEvents()
        {
            DispatcherFrame frame;
            DispatcherOperation operation;
            frame = new DispatcherFrame();
            operation = System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new System.Windows.Threading.DispatcherOperationCallback(ExitFrame), frame);
            System.Windows.Threading.Dispatcher.PushFrame(frame);
            // If the frame ended before ExitFrame ran, the queued callback is aborted so it cannot
            // later stop an unrelated frame.
            if (operation.Status != System.Windows.Threading.DispatcherOperationStatus.Completed)
            {
                operation.Abort();
            }
        }
        private static object ExitFrame(object obj)
        {
            DispatcherFrame frame = obj as DispatcherFrame;
            // Setting Continue to false makes the nested PushFrame loop return.
            frame.Continue = false;
            return null;
        }
        /// <summary>
        /// Each report object is created once here and reused by every later CreateReplacer call.
        /// </summary>
        public ReportManager()
        {
            _apexReport = new ApexReport();
            _bcfReport = new BCFReport();
            _colBaseReport = new ColBaseReport();
            _bbClipReport = new BBClipReport();
            _spliceReport = new SpliceReport();
            _rTubeEndplateReport = new RTubeEndplateReport();
            _cTubeEndplateReport = new CTubeEndplateReport();
            _rTubeBaseReport = new RTubeBaseReport();
            _cTubeBaseReport = new CTubeBaseReport();
            _tubeTrussReport = new TubeTrussReport();
        }

    }
}
