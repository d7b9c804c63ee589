/*
 * Hosts a WPF report preview that shows either a simple or a full FlowDocument in one RichTextBox,
 * and hands report generation to a report factory created on first use. Setting Replacer runs
 * Update, which either marks the data current and asks the factory for a preview page, or marks it
 * out of date and strips the header and footer sections. Both documents are set up by
 * CheckFullSimpleMode when the control loads, and later changes to fullButton swap which of them
 * the RichTextBox shows. The factory is given this control as its Preview, and the explicit
 * IPreview members forward to the public ones. The note and calculate command handlers act on a
 * CommonData taken from DataContext.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.Generic;
using BraveRex.Data;
using BraveRex.Dialogs;

namespace BraveRex.Reporting.PreviewControl
{
    public partial class PreviewControl : UserControl, IPreview
    {
        public string path;

        /// <summary>
        /// Runs whenever Replacer changes to a different value, so assigning a new replacer
        /// regenerates the preview and assigning null clears it through Update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnReplacerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PreviewControl control = d as PreviewControl;
            if (control != null)
            {
                control.Update();
            }
        }

        public StringReplacer Replacer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (StringReplacer)GetValue(ReplacerProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(ReplacerProperty, value);
            }
        }

        /// <summary>
        /// AffectsRender makes WPF rerender the control after a change, and the callback rebuilds
        /// the preview content.
        /// </summary>
        public static readonly DependencyProperty ReplacerProperty = DependencyProperty.Register("Replacer", typeof(StringReplacer), typeof(PreviewControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnReplacerChanged)));

        /// <summary>
        /// WPF does not call this for the default value false, so until ShowSaveToDXF is first set
        /// to true the button keeps whatever visibility the XAML gives it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnShowSaveToDXFChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PreviewControl control = d as PreviewControl;
            if (control != null)
            {
                if (!control.ShowSaveToDXF)
                {
                    control.btnSaveToDXF.Visibility = Visibility.Collapsed;
                }
                else
                {
                    control.btnSaveToDXF.Visibility = Visibility.Visible;
                }
            }
        }

        public ICommand CalculateCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (ICommand)GetValue(CalculateCommandProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(CalculateCommandProperty, value);
            }
        }

        public ICommand AddToNoteCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (ICommand)GetValue(AddToNoteCommandProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(AddToNoteCommandProperty, value);
            }
        }

        public ICommand UpdateNoteCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (ICommand)GetValue(UpdateNoteCommandProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(UpdateNoteCommandProperty, value);
            }
        }

        public ICommand SaveToDXFCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (ICommand)GetValue(SaveToDXFCommandProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(SaveToDXFCommandProperty, value);
            }
        }

        /// <summary>
        /// These four command properties are registered without metadata, so each defaults to null
        /// and no change callback runs.
        /// </summary>
        public static DependencyProperty CalculateCommandProperty = DependencyProperty.Register("CalculateCommand", typeof(ICommand), typeof(PreviewControl));

        public static DependencyProperty AddToNoteCommandProperty = DependencyProperty.Register("AddToNoteCommand", typeof(ICommand), typeof(PreviewControl));

        public static DependencyProperty UpdateNoteCommandProperty = DependencyProperty.Register("UpdateNoteCommand", typeof(ICommand), typeof(PreviewControl));

        public static DependencyProperty SaveToDXFCommandProperty = DependencyProperty.Register("SaveToDXFCommand", typeof(ICommand), typeof(PreviewControl));

        public bool ShowSaveToDXF
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (bool)GetValue(ShowSaveToDXFProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(ShowSaveToDXFProperty, value);
            }
        }

        /// <summary>
        /// Defaults to false; only changes reach OnShowSaveToDXFChanged.
        /// </summary>
        public static readonly DependencyProperty ShowSaveToDXFProperty = DependencyProperty.Register("ShowSaveToDXF", typeof(bool), typeof(PreviewControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnShowSaveToDXFChanged)));

        /// <summary>
        /// Chooses between the two states by whether Replacer is null, and sets DataIsOutOfDate in
        /// both branches so the visible element matches the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update()
        {
            if (Replacer != null)
            {
                // The flag is cleared before the factory call; GeneratePreview in this class
                // returns without doing anything while the flag is set.
                DataIsOutOfDate = false;
                ReportFactory.GeneratePreviewPage(Replacer);
            }
            else
            {
                DataIsOutOfDate = true;
                // Does nothing before the documents exist or in partial mode, so a null Replacer
                // early on only switches the view to outTextBlock.
                RemovePreviewBraveRex();
            }
        }
        private bool dataIsOutOfDate;

        private bool documentsInitialized;

        private string headerSectionName;

        private string footerSectionName;

        private bool isFullMode;

        public string HeaderSectionName { [MethodImpl(MethodImplOptions.NoInlining)] get { return headerSectionName; } [MethodImpl(MethodImplOptions.NoInlining)] set { headerSectionName = value; } }

        public string FooterSectionName { [MethodImpl(MethodImplOptions.NoInlining)] get { return footerSectionName; } [MethodImpl(MethodImplOptions.NoInlining)] set { footerSectionName = value; } }

        public bool PreviewModeIsPartial { [MethodImpl(MethodImplOptions.NoInlining)] get { return previewModeIsPartial; } [MethodImpl(MethodImplOptions.NoInlining)] set { previewModeIsPartial = value; } }

        /// <summary>
        /// The setter keeps exactly one of richTextBox1 and outTextBlock visible: true shows
        /// outTextBlock, false shows the rich text box.
        /// </summary>
        public bool DataIsOutOfDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return dataIsOutOfDate; }
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                dataIsOutOfDate = value;
                if (!value)
                {
                    richTextBox1.Visibility = Visibility.Visible;
                    outTextBlock.Visibility = Visibility.Collapsed;
                }
                else
                {
                    richTextBox1.Visibility = Visibility.Collapsed;
                    outTextBlock.Visibility = Visibility.Visible;
                }
            }
        }
        private bool previewModeIsPartial;

        /// <summary>
        /// Set only in ModeButton_Checked, so it follows the toggle's state only after a change
        /// event has run; IsFullChecked reads the button directly instead.
        /// </summary>
        public bool IsFullMode { [MethodImpl(MethodImplOptions.NoInlining)] get { return isFullMode; } [MethodImpl(MethodImplOptions.NoInlining)] set { isFullMode = value; } }

        private FlowDocument simpleDoc;

        public FlowDocument SimpleDoc { [MethodImpl(MethodImplOptions.NoInlining)] get { return simpleDoc; } [MethodImpl(MethodImplOptions.NoInlining)] set { simpleDoc = value; } }
        private FlowDocument fullDoc;

        public FlowDocument FullDoc { [MethodImpl(MethodImplOptions.NoInlining)] get { return fullDoc; } [MethodImpl(MethodImplOptions.NoInlining)] set { fullDoc = value; } }

        /// <summary>
        /// Sets DataIsOutOfDate only after InitializeComponent, because its setter touches
        /// richTextBox1 and outTextBlock, which exist only once the XAML is loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PreviewControl()
        {
            documentsInitialized = false;
            ownerWindow = null;
            axh(this);
            InitializeComponent();
            DataIsOutOfDate = true;
        }

        private System.Windows.Window ownerWindow;

        private ReportFactory reportFactory;

        /// <summary>
        /// Creates the MigraDoc-based factory on first access and gives it this control as its
        /// Preview, so every later access returns the same instance and the property never yields
        /// null.
        /// </summary>
        public ReportFactory ReportFactory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (reportFactory == null)
                {
                    reportFactory = new BraveRex.Reporting.rMigraDoc.ReportFactory();
                    reportFactory.Preview = this;
                }
                return reportFactory;
            }
        }

        /// <summary>
        /// In full mode, removes the sections named by HeaderSectionName and FooterSectionName from
        /// both documents before regenerating, so a new header and footer replace the old ones
        /// instead of being added again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GeneratePreviewBraveRex()
        {
            if (!PreviewModeIsPartial)
            {
                List<string> sectionNames = new List<string>();
                sectionNames.Add(HeaderSectionName);
                sectionNames.Add(FooterSectionName);
                // FullDoc and SimpleDoc are dereferenced without a null check here, unlike
                // RemovePreviewBraveRex, so this requires CheckFullSimpleMode to have run first.
                FlowDocumentExtentions.RemoveAllSections(FullDoc.Blocks, sectionNames);
                FlowDocumentExtentions.RemoveAllSections(SimpleDoc.Blocks, sectionNames);
            }
            GeneratePreview();
        }

        /// <summary>
        /// Both documents must exist, which happens only after CheckFullSimpleMode's first run, and
        /// partial mode leaves the header and footer in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemovePreviewBraveRex()
        {
            bool documentsExist = SimpleDoc != null && FullDoc != null;
            if (!documentsExist)
            {
                return;
            }
            if (PreviewModeIsPartial)
            {
                return;
            }
            List<string> sectionNames = new List<string>();
            sectionNames.Add(HeaderSectionName);
            sectionNames.Add(FooterSectionName);
            FlowDocumentExtentions.RemoveAllSections(FullDoc.Blocks, sectionNames);
            FlowDocumentExtentions.RemoveAllSections(SimpleDoc.Blocks, sectionNames);
        }

        /// <summary>
        /// Does nothing while the data is out of date. Update clears that state only when a
        /// Replacer is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GeneratePreview()
        {
            if (DataIsOutOfDate)
            {
                return;
            }
            ReportFactory factory = this.ReportFactory;
            if (factory == null)
            {
                return;
            }
            factory.GeneratePreviewDocument();
        }

        /// <summary>
        /// Converts the document currently shown in the rich text box. Because the factory getter
        /// never returns null, the outcome depends only on the factory kind: a TextSharp factory
        /// gets the default conversion, a MigraDoc factory gets the conversion with the extra flag
        /// true, and any other factory gets none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ParseSubSupElements()
        {
            FlowDocument document = richTextBox1.Document;
            bool hasOtherFactory = this.ReportFactory != null && !this.ReportFactory.IsTextSharp();
            if (!hasOtherFactory)
            {
                FlowDocumentExtentions.ConvertSubSupToRTBFormat(document.Blocks);
                return;
            }
            if (!this.ReportFactory.IsMigraDoc())
            {
                return;
            }
            FlowDocumentExtentions.ConvertSubSupToRTBFormat(document.Blocks, true);
        }

        /// <summary>
        /// Same branching as the overload above, but applied to the given document rather than the
        /// one currently displayed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ParseSubSupElements(System.Windows.Documents.FlowDocument fDoc)
        {
            bool hasOtherFactory = this.ReportFactory != null && !this.ReportFactory.IsTextSharp();
            if (!hasOtherFactory)
            {
                FlowDocumentExtentions.ConvertSubSupToRTBFormat(fDoc.Blocks);
                return;
            }
            if (!this.ReportFactory.IsMigraDoc())
            {
                return;
            }
            FlowDocumentExtentions.ConvertSubSupToRTBFormat(fDoc.Blocks, true);
        }

        /// <summary>
        /// The first call adopts the document already in the rich text box as the mode the toggle
        /// shows and creates an empty document for the other mode. For example, with fullButton
        /// unchecked the XAML document becomes SimpleDoc and FullDoc starts empty. Later calls only
        /// swap the displayed document and ask the factory to scroll back to its current block.
        /// IsChecked.Value throws if the toggle is ever in the null state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckFullSimpleMode()
        {
            if (!documentsInitialized)
            {
                if (!fullButton.IsChecked.Value)
                {
                    SimpleDoc = richTextBox1.Document;
                    FullDoc = new FlowDocument();
                }
                else
                {
                    FullDoc = richTextBox1.Document;
                    SimpleDoc = new FlowDocument();
                }
                // Each document is tagged with its mode name, taken from the base ReportFactory
                // class.
                FullDoc.Tag = BraveRex.Reporting.ReportFactory.FullDocName;
                SimpleDoc.Tag = BraveRex.Reporting.ReportFactory.SimpleDocName;
                documentsInitialized = true;
            }
            else
            {
                if (!fullButton.IsChecked.Value)
                {
                    richTextBox1.Document = SimpleDoc;
                }
                else
                {
                    richTextBox1.Document = FullDoc;
                }

                ReportFactory factory = this.ReportFactory;
                if (factory == null)
                {
                    return;
                }
                factory.ScrollToCurrentBlock();
            }
        }

        /// <summary>
        /// Before the documents are initialized, this only records the mode. The first
        /// CheckFullSimpleMode call, which OnPreviewLoaded makes, then reads the toggle itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ModeButton_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!fullButton.IsChecked.Value)
            {
                IsFullMode = false;
            }
            else
            {
                IsFullMode = true;
            }

            if (!documentsInitialized)
            {
                return;
            }
            CheckFullSimpleMode();
        }

        /// <summary>
        /// Selects everything in the displayed document and replaces it with empty text. After
        /// initialization that document is the same instance as SimpleDoc or FullDoc, so that
        /// stored document is emptied as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearPreviewWindow()
        {
            FlowDocument document = richTextBox1.Document;
            richTextBox1.Selection.Select(document.ContentStart, document.ContentEnd);
            richTextBox1.Selection.Text = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowProgressBar(int percent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RichTextBox_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ReportFactory factory = this.ReportFactory;
            // The check rereads the property; since the getter creates the factory on demand, the
            // local factory is always non-null.
            if (this.ReportFactory == null)
            {
                return;
            }
            factory.RTB_MouseLeave(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DockPanel_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Document setup has to happen here, before the factory's on-load note page calculation,
        /// because GeneratePreviewBraveRex and RemovePreviewBraveRex depend on both documents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPreviewLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            CheckFullSimpleMode();
            ReportFactory factory = this.ReportFactory;
            if (factory == null)
            {
                return;
            }
            factory.CalcNotePageOnLoad();
        }

        /// <summary>
        /// Needs a CommonData DataContext; otherwise the command does nothing. The dialog opens
        /// prefilled with the current IssueName, and only an explicit true result from ShowDialog
        /// updates the issue. A null result counts as cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateNoteCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            CommonData project = this.DataContext as CommonData;
            if (project == null)
            {
                return;
            }
            FocusedControl.UpdateBindingSource();

            // ownerWindow is set to null in the constructor and not assigned anywhere else in this
            // class.
            IssueDescriptionDialog dialog = new IssueDescriptionDialog(ownerWindow);
            dialog.Result = project.IssueName;
            dialog.Project = project;
            bool? dialogResult = dialog.ShowDialog();
            bool accepted = dialogResult.HasValue ? dialogResult.Value : false;
            if (!accepted)
            {
                return;
            }
            project.UpdateIssue(dialog.Result);
        }

        /// <summary>
        /// Works like UpdateNoteCommand_Executed, except that the dialog starts without a prefilled
        /// result and an accepted result is added as a new issue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddToNoteCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            CommonData project = this.DataContext as CommonData;
            if (project == null)
            {
                return;
            }
            FocusedControl.UpdateBindingSource();

            IssueDescriptionDialog dialog = new IssueDescriptionDialog(ownerWindow);
            dialog.Project = project;
            bool? dialogResult = dialog.ShowDialog();
            bool accepted = dialogResult.HasValue ? dialogResult.Value : false;
            if (!accepted)
            {
                return;
            }
            project.AddIssue(dialog.Result);
        }

        /// <summary>
        /// Runs the project's calculation only when DataContext is a CommonData. The warning count
        /// returned through the out parameter is not read afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            CommonData project = this.DataContext as CommonData;
            int warnings;

            if (project != null)
            {
                warnings = 0;
                project.Calculate(out warnings);
            }
        }
        /// <summary>
        /// Reads the toggle's current state directly. Like CheckFullSimpleMode, it throws if
        /// IsChecked is null.
        /// </summary>
        public bool IsFullChecked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fullButton.IsChecked.Value;
            }
        }

        /// <summary>
        /// The explicit IPreview members below forward to the public members, so code that holds
        /// the control as an IPreview sees the same documents and behaviour.
        /// </summary>
        FlowDocument IPreview.FullDoc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FullDoc; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FullDoc = value; }
        }

        FlowDocument IPreview.SimpleDoc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SimpleDoc; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SimpleDoc = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IPreview.CheckFullSimpleMode()
        {
            CheckFullSimpleMode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IPreview.ParseSubSupElements(System.Windows.Documents.FlowDocument fDoc)
        {
            ParseSubSupElements(fDoc);
        }

        /// <summary>
        /// Exposes the control's own resource dictionary to code that holds it as an IPreview.
        /// </summary>
        System.Windows.ResourceDictionary IPreview.Resources
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Resources; }
        }
    }
}
