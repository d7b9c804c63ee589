using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Documents;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;
using System.Windows.Shapes;
using System.Collections;
using System.Data.SqlClient;

using BraveRex.Reporting;

using mmsc = MigraDocCore.DocumentObjectModel.Shapes.Charts;

using MigraDocCore.Rendering;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;

using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using RtfRender = MigraDoc.RtfRendering;
using System.Drawing;
using PdfSharpCore.Drawing.Layout;
using MigraDoc.RtfRendering;




namespace BraveRex.Reporting.rMigraDoc
{
    public partial class ReportFactory : BraveRex.Reporting.ReportFactory, IEnumerable<StringReplacer>
    {
        public ReportFactory() : 
                base(eTypeOfReport.torMigraDoc)
        {
        }


        #region Методы, перегружаемые потомками

        /// <summary>
        /// Builds the preview of all sections at once and then makes sure some block is selected.
        /// </summary>
        public override void GeneratePreviewDocument()
        {
            // Partial mode is set before generation, so the loop below always ends by restyling
            // every section.
            this.PreviewModeIsPartial = true;

            this.GeneratePreviewPartialy();

            // When a block is already current, the existing selection is kept; otherwise the
            // header section becomes current.
            if (this.mCurrentBlock != null)
                return;

            this.CurrentBlock = HeaderSectionName;
        }

        /// <summary>
        /// Renders every replacer that is not yet shown into the main and notes documents, then
        /// restyles the sections for partial preview.
        /// </summary>
        protected override void GeneratePreviewPartialy()
        {
            mGenerateMode = CallbackParser.eGenerate.egRTFPreview;

            // Both documents are created together when either is missing, so later casts of the
            // viewer document and of the resource can rely on them.
            if (CalcNotePage.DocumentViewer.Document as FlowDocument == null ||
                CalcNotePage.DocumentViewer.FindResource(ViewersKeys.BRAVEREXDocumentReferenceKey) as FlowDocument == null)
                CalcNotePage.CreateDocuments();

            PrepareReplacers();

            System.Windows.Documents.Section[] s;
            System.Windows.Documents.Section curr;
            
            //формируем текст в формате комментариев библиотеки
            string path;

            int count = mReplacers.Count;
            for (int i = 0; i < count; i++)
            {
                StringReplacer rep = mReplacers[i];
                path = rep.Path;

                int index;
                // A section that is already in the main document is skipped only when its replacer
                // was already handled, so a replacer reset to unhandled is rebuilt even though its
                // section exists.
                if (FlowDocumentExtentions.ContainSection((CalcNotePage.DocumentViewer.Document as FlowDocument).Blocks, path, out index) && rep.CanBeHandled)
                    continue;

                // Each section gets a fresh data reporter, and the previous one is disposed first
                // so that only one stays alive.
                if (mDataReporter != null)
                {
                    mDataReporter.Dispose();
                    mDataReporter = null;
                }
                mDataReporter = new Reporter();

                using (MemoryStream data = new MemoryStream())
                {
                    mDataReporter.Start();

                    if (mCommentsReporter != null)
                        mCommentsReporter.Dispose();
                    mCommentsReporter = new Reporter();

                    MemoryStream comments = new MemoryStream();
                    mCommentsReporter.Start();

                    //устанавливаем значения замещающих конструкций//отображения комментариев
                    this.curReplacer = rep;
                    List<string> images;
                    if (string.IsNullOrEmpty(rep.Html))
                        ParseHTML(rep.Data, out images);
                    else
                        ParseHTML(rep.PathToTemplateFull, rep.Html, out images);
                    this.curReplacer = null;

                    //получаем формат данных распарсенного выражения
                    mDataReporter.Save(data);
                    mCommentsReporter.Save(comments);

                    byte[] dataBuf = data.ToArray();
                    MemoryStream dbuf = new MemoryStream(dataBuf);
                    // The main content and the notes go into separate flow documents at the same
                    // index, which keeps the two documents' sections in step.
                    LoadPreviewSection(dbuf, path, i, CalcNotePage.DocumentViewer.Document as FlowDocument);
                    dbuf.Close();

                    byte[] commentBuf = comments.ToArray();
                    MemoryStream cbuf = new MemoryStream(commentBuf);
                    LoadPreviewSection(cbuf, path, i, CalcNotePage.DocumentViewer.FindResource(ViewersKeys.BRAVEREXDocumentReferenceKey) as FlowDocument);
                    cbuf.Close();

                    // Marking the replacer handled only after both sections are loaded means an
                    // exception during loading leaves it to be retried on the next pass.
                    rep.CanBeHandled = true;

                    if (images != null && images.Count > 0)
                    {
                        // Picture sources are matched to rendered images by position, so the tags
                        // are assigned only when both counts agree; on any mismatch no image gets
                        // a tag rather than risking a wrong pairing.
                        if (FlowDocumentExtentions.ContainSection((CalcNotePage.DocumentViewer.Document as FlowDocument).Blocks, path, out curr))
                        {
                            System.Windows.Controls.Image[] pictures = FlowDocumentExtentions.Images(curr.Blocks);
                            if (pictures.Length == images.Count)
                            {
                                for (int k = 0; k < pictures.Length; k++)
                                    pictures[k].Tag = images[k];
                            }
                        }
                    }
                }
            }

            // The list style is applied only in partial-preview mode, and to every section of both
            // documents, including sections built in earlier passes.
            if (!PreviewModeIsPartial)
                return;

            s = FlowDocumentExtentions.Sections((CalcNotePage.DocumentViewer.Document as FlowDocument).Blocks);
            for (int t = 0; t < s.Length; t++)
            {
                curr = s[t];
                curr.Style = CalcNotePage.Resources[ResourcesStyleNames.Styles.List] as System.Windows.Style;
            }

            s = FlowDocumentExtentions.Sections((CalcNotePage.DocumentViewer.FindResource(ViewersKeys.BRAVEREXDocumentReferenceKey) as FlowDocument).Blocks);
            for (int t = 0; t < s.Length; t++)
            {
                curr = s[t];
                curr.Style = CalcNotePage.Resources[ResourcesStyleNames.Styles.List] as System.Windows.Style;
            }
        }

        /// <summary>
        /// Renders only the current preview replacer into the page viewer, always at section index
        /// 0.
        /// </summary>
        protected override void GeneratePreviewPageContent()
        {
            System.Windows.Documents.Section[] s;

            //формируем текст в формате комментариев библиотеки
            string path;

            mGenerateMode = CallbackParser.eGenerate.egRTFPreview;

            if (Preview.DocumentViewer.Document as FlowDocument == null ||
                Preview.DocumentViewer.FindResource(ViewersKeys.BRAVEREXDocumentReferenceKey) as FlowDocument == null)
                Preview.CreateDocuments();

            path = mPreviewReplacer.Path;

            if (mDataReporter != null)
            {
                mDataReporter.Dispose();
                mDataReporter = null;
            }
            mDataReporter = new Reporter();

            using (MemoryStream data = new MemoryStream())
            {
                mDataReporter.Start();

                if (mCommentsReporter != null)
                    mCommentsReporter.Dispose();
                mCommentsReporter = new Reporter();
                    
                //для внутреннего представления рекоментов
                using (MemoryStream comments = new MemoryStream())
                {
                    mCommentsReporter.Start();

                    this.curReplacer = mPreviewReplacer;

                    // A replacer without HTML is parsed from its raw data; otherwise the HTML is
                    // parsed together with that data.
                    if (string.IsNullOrEmpty(mPreviewReplacer.Html))
                        Parse(mPreviewReplacer.Data);
                    else
                        ParseHTML(mPreviewReplacer.Data, mPreviewReplacer.Html);

                    this.curReplacer = null;

                    //получаем формат данных распарсенного выражения
                    mDataReporter.Save(data);
                    mCommentsReporter.Save(comments);

                    byte[] dataBuf = data.ToArray();
                    MemoryStream dbuf = new MemoryStream(dataBuf);

                    // The buffers are closed in finally blocks so that a loading failure does not
                    // leave them open.
                    try
                    {
                        LoadPreviewSection(dbuf, path, 0, Preview.DocumentViewer.Document as FlowDocument);
                    }
                    finally
                    {
                        dbuf.Close();
                    }

                    byte[] commentBuf = comments.ToArray();
                    MemoryStream cbuf = new MemoryStream(commentBuf);

                    try
                    {
                        LoadPreviewSection(cbuf, path, 0, Preview.DocumentViewer.FindResource(ViewersKeys.BRAVEREXDocumentReferenceKey) as FlowDocument);
                    }
                    finally
                    {
                        cbuf.Close();
                    }
                }
            }

            if (!PreviewModeIsPartial)
                return;

            s = FlowDocumentExtentions.Sections((Preview.DocumentViewer.Document as FlowDocument).Blocks);
            for (int t = 0; t < s.Length; t++)
            {
                System.Windows.Documents.Section curr = s[t];
                curr.Style = Preview.Resources[ResourcesStyleNames.Styles.List] as System.Windows.Style;
            }

            s = FlowDocumentExtentions.Sections((Preview.DocumentViewer.FindResource(ViewersKeys.BRAVEREXDocumentReferenceKey) as FlowDocument).Blocks);
            for (int t = 0; t < s.Length; t++)
            {
                System.Windows.Documents.Section curr = s[t];
                curr.Style = Preview.Resources[ResourcesStyleNames.Styles.List] as System.Windows.Style;
            }
        }

        #endregion Методы, перегружаемые потомками


        private Reporter mDataReporter;

        private Reporter mCommentsReporter;
        private CallbackParser.eGenerate mGenerateMode;
        private static Dictionary<string, FontsCash> mFontsCash;
    }
}
