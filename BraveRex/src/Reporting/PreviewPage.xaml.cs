/*
 * Shows a report preview in a rich text box, with a toggle between a full and a simple document.
 * The report factory comes from the page's data context, or else from the main window's, and it
 * builds the preview and handles scrolling and mouse leave. On load the page takes the displayed
 * document for the selected mode and creates an empty one for the other mode. After that the
 * toggle swaps which document is shown. Preview generation waits until DataIsOutOfDate is cleared,
 * and issue commands change the project only when their dialog returns OK.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using BraveRex.Dialogs;
using BraveRex.Data;

namespace BraveRex.Reporting
{
    /// <summary>
    /// Interaction logic for PreviewPage.xaml
    /// </summary>
    public partial class PreviewPage : Page, IPreview
    {
        public string path;
        /// <summary>
        /// Stays false until the first CheckFullSimpleMode call has set up both documents; while
        /// false, toggling the button only records the mode.
        /// </summary>
        bool newFileFromUser = false;
        public string HeaderSectionName { get; set; }
        public string FooterSectionName { get; set; }

        /// <summary>
        /// When true, the header and footer sections are left in both documents instead of being
        /// removed.
        /// </summary>
        public bool PreviewModeIsPartial { get; set; }
        /// <summary>
        /// Starts true in the constructor, so GeneratePreview does nothing until another caller
        /// sets this to false.
        /// </summary>
        public bool DataIsOutOfDate { get; set; }
        /// <summary>
        /// Written by HandleToggle to mirror the button's checked state; the getter and setter add
        /// no logic of their own.
        /// </summary>
        bool isFullMode;
        public bool IsFullMode
        {
            get
            {
                return isFullMode;
            }
            set
            {
                isFullMode = value;
            }
        }
        FlowDocument simpleDoc;
        public FlowDocument SimpleDoc
        {
            get
            {
                return simpleDoc;
            }
            set
            {
                simpleDoc = value;
            }
        }
        FlowDocument fullDoc;
        public FlowDocument FullDoc
        {
            get
            {
                return fullDoc;
            }
            set
            {
                fullDoc = value;
            }
        }
        /// <summary>
        /// Used as the owner of the issue dialogs opened by the command handlers.
        /// </summary>
        Window OwnerWindow;
        public PreviewPage(Window ownerWindow)
        {
            InitializeComponent();

            DataIsOutOfDate = true;
            OwnerWindow = ownerWindow;
        }
        /// <summary>
        /// Resolves the factory on every read rather than caching it, and returns null when neither
        /// data context is CommonData.
        /// </summary>
        public ReportFactory ReportFactory
        {
            get
            {
                ReportFactory factory = null;

                CommonData data = DataContext as CommonData;

                if (data == null)
                    data = (System.Windows.Application.Current.MainWindow.DataContext as BraveRex.Data.CommonData);

                if (data != null)
                    factory = data.ReportFactory;

                return factory;
            }
        }

        /// <summary>
        /// Unlike RemovePreviewEC3, this does not check the documents for null before removing
        /// sections, so both must already exist unless the preview is partial.
        /// </summary>
        public void GeneratePreviewEC3()
        {
            if (PreviewModeIsPartial == false)
            {
                // Both documents get the same list, so a section with either the header name or
                // the footer name is removed from full and simple alike.
                List<string> RemoveList = new List<string>();

                RemoveList.Add(HeaderSectionName);
                RemoveList.Add(FooterSectionName);

                // Full doc
                FullDoc.Blocks.RemoveAllSections(RemoveList);

                // simple doc
                SimpleDoc.Blocks.RemoveAllSections(RemoveList);
            }

            GeneratePreview();
        }

        public void RemovePreviewEC3()
        {
            // Returning here lets this run before CheckFullSimpleMode has created the documents.
            if (FullDoc == null || SimpleDoc == null)
                return;

            if (PreviewModeIsPartial == true)
                return;

            List<string> RemoveList;

            RemoveList = new List<string>();
            RemoveList.Add(HeaderSectionName);
            RemoveList.Add(FooterSectionName);

            // Full doc
            FullDoc.Blocks.RemoveAllSections(RemoveList);
            // simple doc
            SimpleDoc.Blocks.RemoveAllSections(RemoveList);
        }

        /// <summary>
        /// Hands the build to the factory; a missing factory or stale data leaves the current
        /// documents unchanged.
        /// </summary>
        public void GeneratePreview()
        {
            if (DataIsOutOfDate == true)
                return;

            ReportFactory factory = ReportFactory;

            if (factory != null)
            {
                factory.GeneratePreviewDocument();
            }
        }

        /// <summary>
        /// Works like the overload below, but on whatever document the rich text box currently
        /// shows.
        /// </summary>
        public void ParseSubSupElements()
        {
            FlowDocument RTBDoc = richTextBox1.Document;

            // True only when a factory exists and is not in TextSharp mode. With no factory, or
            // with TextSharp, the default conversion runs. With MigraDoc the conversion runs with
            // true, and with neither the document is left as is.
            bool TextSharpDisabled = ReportFactory != null && ReportFactory.IsTextSharp() == false;

            if (TextSharpDisabled == false)
            {
                RTBDoc.Blocks.ConvertSubSupToRTBFormat();
                return;
            }

            bool EC3Enabled = ReportFactory.IsMigraDoc();

            if (EC3Enabled == false)
                return;

            RTBDoc.Blocks.ConvertSubSupToRTBFormat(true);
        }

        public void ParseSubSupElements(FlowDocument fDoc)
        {
            // Same branching as above: a null factory short-circuits here, so the later IsMigraDoc
            // call always has a factory.
            bool TextSharpDisabled = ReportFactory != null && ReportFactory.IsTextSharp() == false;

            if (TextSharpDisabled == false)
            {
                fDoc.Blocks.ConvertSubSupToRTBFormat();
                return;
            }

            bool EC3Enabled = ReportFactory.IsMigraDoc();

            if (EC3Enabled == false)
                return;

            fDoc.Blocks.ConvertSubSupToRTBFormat(true);
        }

        public void CheckFullSimpleMode()
        {
            // The first call takes over the displayed document and creates the other one.
            if (newFileFromUser == false)
            {
                // The mode checked at the first call decides which role the existing document
                // takes, for example checked means the shown document becomes FullDoc.
                if (fullButton.IsChecked.Value == false)
                {
                    SimpleDoc = richTextBox1.Document;
                    FullDoc = new FlowDocument();
                }
                else
                {
                    FullDoc = richTextBox1.Document;
                    SimpleDoc = new FlowDocument();
                }

                // The tags are set once, on the first call only, so documents assigned later
                // through the setters keep whatever tag they already carry.
                FullDoc.Tag = ReportFactory.FullDocName;
                SimpleDoc.Tag = ReportFactory.SimpleDocName;

                newFileFromUser = true;
                return;
            }

            // Replacing the shown document does not copy content; each mode keeps its own
            // document, and switching back shows it unchanged.
            if (fullButton.IsChecked.Value == false)
                richTextBox1.Document = SimpleDoc;
            else
                richTextBox1.Document = FullDoc;

            ReportFactory factory = this.ReportFactory;

            // Scrolling runs only after a real swap, not on the first setup call.
            if (factory != null)
                factory.ScrollToCurrentBlock();
        }
        private void HandleToggle(object sender, RoutedEventArgs e)
        {
            if (fullButton.IsChecked.Value == false)
                IsFullMode = false;
            else
                IsFullMode = true;

            // Before the page has loaded, the toggle only stores the mode; CheckFullSimpleMode on
            // load reads the button itself.
            if (newFileFromUser == false)
                return;

            CheckFullSimpleMode();
        }
        public void ClearPreviewWindow()
        {
            // Selects the whole content and replaces it with an empty string, so the document
            // object stays the same and only its text is cleared.
            richTextBox1.Selection.Select(richTextBox1.Document.ContentStart, richTextBox1.Document.ContentEnd);
            richTextBox1.Selection.Text = string.Empty;

        }

        public void ShowProgressBar(int percent)
        {
        }

        private void HidePartialProgressBar()
        {
        }

        private void richTextBox1_MouseLeave(object sender, MouseEventArgs e)
        {
            ReportFactory factory = ReportFactory;

            // The null check reads the property a second time, which resolves the factory again,
            // while the call goes through the copy taken above.
            if (ReportFactory != null)
                factory.RTB_MouseLeave(sender, e);
        }

        private void CalculationDockPanel_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            CheckFullSimpleMode();

            ReportFactory factory = ReportFactory;

            if (factory != null)
                factory.CalcNotePageOnLoad();
        }

        public bool IsFullChecked
        {
            get { return fullButton.IsChecked.Value; }
        }

        private void UpdateCurrentIssue(object sender, ExecutedRoutedEventArgs e)
        {
            // Does nothing unless this page's own DataContext is CommonData; the main-window
            // fallback used by ReportFactory does not apply here.
            CommonData project = DataContext as BraveRex.Data.CommonData;

            if (project != null)
            {
                FocusedControl.UpdateBindingSource();

                IssueDescriptionDialog dlg = new IssueDescriptionDialog(this.OwnerWindow);

                // Fills the dialog with the current issue name; a cancelled or closed dialog,
                // giving false or null, leaves the project unchanged.
                dlg.Result = project.IssueName;
                dlg.Project = project;

                bool? result = dlg.ShowDialog();

                if (result.HasValue && result.Value)
                {
                    project.UpdateIssue(dlg.Result);
                }
            }
        }

        private void AddNewIssue(object sender, ExecutedRoutedEventArgs e)
        {
            CommonData project = DataContext as BraveRex.Data.CommonData;

            if (project != null)
            {
                FocusedControl.UpdateBindingSource();

                IssueDescriptionDialog dlg = new IssueDescriptionDialog(this.OwnerWindow);

                dlg.Project = project;

                bool? result = dlg.ShowDialog();

                // The dialog starts without a preset name, and the project gets a new issue only
                // when the dialog returns true.
                if (result.HasValue && result.Value)
                    project.AddIssue(dlg.Result);

            }
        }

        private void Calculate(object sender, ExecutedRoutedEventArgs e)
        {
            CommonData project = DataContext as BraveRex.Data.CommonData;

            if (project != null)
            {
                int errorCount;
                // Runs the project's calculation; the error count it reports is not used by this
                // handler.
                project.Calculate(out errorCount);
            }
        }

        #region IPreview members

        /// <summary>
        /// The IPreview members below forward to the page's public members, so callers using the
        /// interface and callers using the page see the same state.
        /// </summary>
        FlowDocument IPreview.SimpleDoc
        {
            get
            {
                return SimpleDoc;
            }

            set
            {
                SimpleDoc = value;
            }
        }
        FlowDocument IPreview.FullDoc
        {
            get
            {
                return FullDoc;
            }
            set
            {
                FullDoc = value;
            }
        }

        void IPreview.CheckFullSimpleMode()
        {
            CheckFullSimpleMode();
        }

        void IPreview.ParseSubSupElements(FlowDocument fDoc)
        {
            ParseSubSupElements(fDoc);
        }

        ResourceDictionary IPreview.Resources
        {
            get { return Resources; }
        }

        #endregion
    }
}
