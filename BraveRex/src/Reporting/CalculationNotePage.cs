/*
 * A WPF page that shows a calculation report in a rich text box, switches it between a full and a
 * simple version, saves it as PDF or RTF, and moves or removes named blocks of it. It keeps two
 * FlowDocuments and puts one or the other into the rich text box depending on the first radio
 * button. The first CheckFullSimpleMode call takes over whatever document the box already holds
 * for the checked mode and creates an empty one for the other. Generating files and editing blocks
 * are passed to a ReportFactory reached through the data context. The copy constructor moves both
 * documents from an older page onto the new one.
 */
namespace BraveRex.Reporting
{
    using BraveRex.Data;
    using Microsoft.Win32;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Markup;

    public partial class CalculationNotePage : Page, IComponentConnector
    {
        public string path;
        /// <summary>
        /// False until CheckFullSimpleMode has assigned both FullDoc and SimpleDoc; until then a
        /// mode swap would hand the rich text box a null document.
        /// </summary>
        private bool _docsInitialized = false;
        /// <summary>
        /// Cached only for the EC7FD application type, so ReportFactory can still be found after
        /// both data contexts stop holding CommonData.
        /// </summary>
        private CommonData _commonData;
        private bool _dataIsOutOfDate;
        private bool _isFullMode;
        private FlowDocument _simpleDoc;
        private FlowDocument _fullDoc;

        /// <summary>
        /// Reports false when no ReportFactory can be found.
        /// </summary>
        public bool PreviewModeIsPartial
        {
            get
            {
                ReportFactory factory = this.ReportFactory;
                if (factory == null)
                {
                    return false;
                }
                return factory.PreviewModeIsPartial;
            }
        }

        public bool DataIsOutOfDate
        {
            get
            {
                return this._dataIsOutOfDate;
            }
            set
            {
                this._dataIsOutOfDate = value;
            }
        }

        public bool IsFullMode
        {
            get
            {
                return this._isFullMode;
            }
            set
            {
                this._isFullMode = value;
            }
        }

        public FlowDocument SimpleDoc
        {
            get
            {
                return this._simpleDoc;
            }
            set
            {
                this._simpleDoc = value;
            }
        }

        public FlowDocument FullDoc
        {
            get
            {
                return this._fullDoc;
            }
            set
            {
                this._fullDoc = value;
            }
        }

        public CalculationNotePage()
        {
            this.InitializeComponent();
            // Restyles only direct Button children of sButtons; other elements in that panel keep
            // their style.
            if (Workspace.GetApplicationName() == "APP_NAME")
            {
                foreach (FrameworkElement element in this.sButtons.Children)
                {
                    if (element is Button)
                    {
                        element.Style = (Style)Application.Current.Resources[BraveRex.Properties.Resources.btn_67x32];
                    }
                }
            }
            // A newly built page starts flagged as out of date.
            this.DataIsOutOfDate = true;
        }

        public CalculationNotePage(CalculationNotePage page)
        {
            this.InitializeComponent();
            if (Workspace.GetApplicationName() == "APP_NAME")
            {
                foreach (FrameworkElement element in this.sButtons.Children)
                {
                    if (element is Button)
                    {
                        element.Style = (Style)Application.Current.Resources[BraveRex.Properties.Resources.btn_67x32];
                    }
                }
            }
            // The documents are shared by reference, not copied, so the old page's box gets a new
            // empty FlowDocument; a FlowDocument can sit in only one RichTextBox at a time.
            if (page != null)
            {
                this.DataIsOutOfDate = page.DataIsOutOfDate;
                this.IsFullMode = page.IsFullMode;
                this.SimpleDoc = page.SimpleDoc;
                this.FullDoc = page.FullDoc;
                page.richTextBox1.Document = new FlowDocument();
                // Carrying the flag over makes the next CheckFullSimpleMode swap in the moved
                // documents instead of taking over the empty one in this box.
                this._docsInitialized = page._docsInitialized;
            }
            else
            {
                this.DataIsOutOfDate = true;
            }
        }

        /// <summary>
        /// Looks in this page's DataContext, then the main window's DataContext, then the cached
        /// _commonData (EC7FD only), and returns null if all fail.
        /// </summary>
        public ReportFactory ReportFactory
        {
            get
            {
                CommonData data = base.DataContext as CommonData;
                if (data != null)
                {
                    if (Workspace.GetApplicationType() == AppType.EC7FD)
                    {
                        // Remembers the context for the last-resort branch below.
                        this._commonData = base.DataContext as CommonData;
                    }
                    return data.ReportFactory;
                }
                data = Application.Current.MainWindow.DataContext as CommonData;
                if (data != null)
                {
                    return data.ReportFactory;
                }
                if (Workspace.GetApplicationType() == AppType.EC7FD && this._commonData != null)
                {
                    return this._commonData.ReportFactory;
                }
                return null;
            }
        }

        /// <summary>
        /// Converts subscript and superscript markup in the document currently displayed. With no
        /// factory or a TextSharp factory the default overload runs; a MigraDoc factory passes
        /// true; any other factory leaves the document unchanged.
        /// </summary>
        public void ParseSubSupElements()
        {
            FlowDocument document = this.richTextBox1.Document;
            if (this.ReportFactory != null && !this.ReportFactory.IsTextSharp())
            {
                if (this.ReportFactory.IsMigraDoc())
                {
                    FlowDocumentExtentions.ConvertSubSupToRTBFormat(document.Blocks, true);
                }
            }
            else
            {
                FlowDocumentExtentions.ConvertSubSupToRTBFormat(document.Blocks);
            }
        }

        /// <summary>
        /// Same choice as the overload above, applied to a given document, such as the one not
        /// currently in the box.
        /// </summary>
        public void ParseSubSupElements(FlowDocument fDoc)
        {
            if (this.ReportFactory != null && !this.ReportFactory.IsTextSharp())
            {
                if (this.ReportFactory.IsMigraDoc())
                {
                    FlowDocumentExtentions.ConvertSubSupToRTBFormat(fDoc.Blocks, true);
                }
            }
            else
            {
                FlowDocumentExtentions.ConvertSubSupToRTBFormat(fDoc.Blocks);
            }
        }

        public void CheckFullSimpleMode()
        {
            // First call: the document already in the box becomes the one for the checked mode.
            // For example, with Full checked it becomes FullDoc and SimpleDoc starts empty.
            if (!this._docsInitialized)
            {
                if (this.radioButton1.IsChecked.Value)
                {
                    this.FullDoc = this.richTextBox1.Document;
                    this.SimpleDoc = new FlowDocument();
                }
                else
                {
                    this.SimpleDoc = this.richTextBox1.Document;
                    this.FullDoc = new FlowDocument();
                }
                // Tags both documents with the factory's document names so the two can be told
                // apart later.
                this.FullDoc.Tag = ReportFactory.FullDocName;
                this.SimpleDoc.Tag = ReportFactory.SimpleDocName;
                this._docsInitialized = true;
                // The first call returns without swapping or scrolling, since the box already
                // shows the right document.
                return;
            }
            // Later calls put the checked mode's stored document into the box.
            if (this.radioButton1.IsChecked.Value)
            {
                this.richTextBox1.Document = this.FullDoc;
            }
            else
            {
                this.richTextBox1.Document = this.SimpleDoc;
            }
            ReportFactory factory = this.ReportFactory;
            if (factory != null)
            {
                // After the swap, the factory scrolls the newly shown document to its current
                // block.
                factory.ScrollToCurrentBlock();
            }
        }

        /// <summary>
        /// Both radio buttons' Checked events are wired to this in the XAML, so it runs on every mode
        /// switch and not only at load. Checked can fire while the XAML is still loading, before
        /// the documents exist, so the swap runs only once they have been set up.
        /// </summary>
        private void CalculationNotePage_Loaded(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, and .Value throws if the radio button is ever left in
            // the indeterminate state.
            if (this.radioButton1.IsChecked.Value)
            {
                this.IsFullMode = true;
            }
            else
            {
                this.IsFullMode = false;
            }
            if (this._docsInitialized)
            {
                this.CheckFullSimpleMode();
            }
        }

        /// <summary>
        /// Selects the whole content and replaces it with empty text. The FlowDocument object stays
        /// the same, so whichever of FullDoc or SimpleDoc refers to it is now empty too.
        /// </summary>
        public void ClearPreviewWindow()
        {
            this.richTextBox1.Selection.Select(this.richTextBox1.Document.ContentStart, this.richTextBox1.Document.ContentEnd);
            this.richTextBox1.Selection.Text = string.Empty;
        }

        public void ShowProgressBar(int percent)
        {
        }

        private void Window_Closed()
        {
        }

        /// <summary>
        /// Passes the mouse-leave event on to the factory; nothing happens without one.
        /// </summary>
        private void RTB_MouseLeave(object sender, MouseEventArgs e)
        {
            ReportFactory factory = this.ReportFactory;
            if (this.ReportFactory == null)
            {
                return;
            }
            factory.RTB_MouseLeave(sender, e);
        }

        /// <summary>
        /// The documents are set up before the factory's page-load hook runs.
        /// </summary>
        private void CalculationNotePage_OnLoaded(object sender, RoutedEventArgs e)
        {
            this.CheckFullSimpleMode();
            ReportFactory factory = this.ReportFactory;
            if (factory != null)
            {
                factory.CalcNotePageOnLoad();
            }
        }

        public bool IsFullChecked
        {
            get
            {
                return this.radioButton1.IsChecked.Value;
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = BraveRex.Properties.Resources.PDFFilter;
            dialog.DefaultExt = BraveRex.Properties.Resources.PDFExt;
            bool? nullable = dialog.ShowDialog();
            // ShowDialog returns a nullable bool; only an explicit true goes on, so cancelling or
            // closing the dialog returns.
            if (!(nullable.HasValue && nullable.GetValueOrDefault()))
            {
                return;
            }
            string fileName = dialog.FileName;
            ReportFactory factory = this.ReportFactory;
            if (factory == null)
            {
                return;
            }
            try
            {
                // After the PDF is written, Process.Start opens it with the application associated
                // with its type.
                factory.GeneratePDF(fileName);
                Process.Start(fileName);
            }
            catch (IOException)
            {
                MessageBox.Show(BraveRex.Properties.Resources.FileAlreadyInUse, BraveRex.Properties.Resources.SaveAsPDF, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception)
            {
                MessageBox.Show(BraveRex.Properties.Resources.SavePDFError, BraveRex.Properties.Resources.SaveAsPDF, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void OnSaveAsDOC(object sender, ExecutedRoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = BraveRex.Properties.Resources.RTFFilter;
            dialog.DefaultExt = BraveRex.Properties.Resources.RTFExt;
            bool? nullable = dialog.ShowDialog();
            if (!(nullable.HasValue && nullable.GetValueOrDefault()))
            {
                return;
            }
            string fileName = dialog.FileName;
            ReportFactory factory = this.ReportFactory;
            if (factory == null)
            {
                return;
            }
            try
            {
                // Writes the RTF file, then opens it with the application associated with its
                // type.
                factory.GenerateRTF(fileName);
                Process.Start(fileName);
            }
            catch (IOException)
            {
                MessageBox.Show(BraveRex.Properties.Resources.FileAlreadyInUse, BraveRex.Properties.Resources.SaveAsDOC, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, BraveRex.Properties.Resources.SaveAsDOC, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Maps the block name shown in the combo box, which is localized, to its section name
        /// before asking the factory to move that block up.
        /// </summary>
        private void CommandBinding_Executed_1(object sender, ExecutedRoutedEventArgs e)
        {
            string nameOfBlock = (string) this.CurTextBlockCombo.SelectedItem;
            nameOfBlock = ReportFactory.LocalizedToSectionName(nameOfBlock);
            this.ReportFactory.MoveReplacerUp(nameOfBlock);
        }

        /// <summary>
        /// Removes the block selected in the combo box, using its section name.
        /// </summary>
        private void CommandBinding_Executed_2(object sender, ExecutedRoutedEventArgs e)
        {
            string nameOfBlock = (string) this.CurTextBlockCombo.SelectedItem;
            nameOfBlock = ReportFactory.LocalizedToSectionName(nameOfBlock);
            this.ReportFactory.RemoveBlock(nameOfBlock);
        }

        /// <summary>
        /// Moves the block selected in the combo box down, using its section name.
        /// </summary>
        private void CommandBinding_Executed_3(object sender, ExecutedRoutedEventArgs e)
        {
            string nameOfBlock = (string) this.CurTextBlockCombo.SelectedItem;
            nameOfBlock = ReportFactory.LocalizedToSectionName(nameOfBlock);
            this.ReportFactory.MoveReplacerDown(nameOfBlock);
        }

        private void CalculationNotePage_GotFocus(object sender, RoutedEventArgs e)
        {
        }
    }
}
