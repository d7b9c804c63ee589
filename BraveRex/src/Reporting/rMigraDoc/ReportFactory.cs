/*
 * A MigraDoc-based report factory that builds on-screen previews. For each replacer it parses a
 * template into two MigraDoc documents: a data document and a comments document. It renders both
 * to RTF in memory and loads the results as named sections into a full and a simple WPF
 * FlowDocument. GeneratePreviewPartialy fills the calc-note page for every replacer that lacks a
 * section, and GeneratePreviewPageContent fills the Preview page for the single mPreviewReplacer.
 * Both paths replace the shared mDataReporter and mCommentsReporter fields on each pass and set
 * curReplacer only while the template is being parsed.
 */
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
        /// <summary>
        /// Passes torMigraDoc to the base so the base factory records which report kind this is.
        /// </summary>
        public ReportFactory() : 
                base(eTypeOfReport.torMigraDoc)
        {
        }


        #region Методы, перегружаемые потомками

        /// <summary>
        /// Sets partial mode before generating, so GeneratePreviewPartialy always reaches its
        /// section-styling step from this path.
        /// </summary>
        public override void GeneratePreviewDocument()
        {
            this.PreviewModeIsPartial = true;

            this.GeneratePreviewPartialy();

            // The current block is moved to the header section only when no block is already
            // selected, so an existing selection survives a regeneration.
            if (this.mCurrentBlock != null)
                return;

            this.CurrentBlock = HeaderSectionName;
        }

        protected override void GeneratePreviewPartialy()
        {
            mGenerateMode = CallbackParser.eGenerate.egRTFPreview;

            // Both FlowDocuments must exist, because each replacer writes one section into FullDoc
            // and one into SimpleDoc.
            if (CalcNotePage.FullDoc == null ||
                CalcNotePage.SimpleDoc == null)
                CalcNotePage.CheckFullSimpleMode();

            GeneratePreviewHeaderFooter();

            System.Windows.Documents.Section[] s;
            System.Windows.Documents.Section curr;
            
            //формируем текст в формате комментариев библиотеки
            string path;

            int count = mReplacers.Count;
            for (int i = 0; i < count; i++)
            {
                StringReplacer rep = mReplacers[i];
                path = rep.Name;

                int index;
                // A replacer is skipped only when FullDoc already holds a section with its name
                // and it is flagged HasSection; if either is missing, its section is rebuilt.
                if (FlowDocumentExtentions.ContainSection(CalcNotePage.FullDoc.Blocks, path, out index) && rep.HasSection)
                    continue;

                // Each replacer gets fresh reporters, and the previous ones are disposed first, so
                // no content from an earlier replacer carries over.
                if (mDataReporter != null)
                {
                    mDataReporter.Dispose();
                    mDataReporter = null;
                }
                mDataReporter = new Reporter();

                using (MemoryStream data = new MemoryStream())
                {
                    mDataReporter.CreateDocument();

                    if (mCommentsReporter != null)
                        mCommentsReporter.Dispose();
                    mCommentsReporter = new Reporter();

                    MemoryStream comments = new MemoryStream();
                    mCommentsReporter.CreateDocument();

                    //устанавливаем значения замещающих конструкций//отображения комментариев
                    this.curReplacer = rep;
                    List<string> images;
                    ParseHTML(rep.PathToTemplateFull, out images);
                    this.curReplacer = null;

                    //получаем формат данных распарсенного выражения
                    mDataReporter.RenderRTF(data);
                    mCommentsReporter.RenderRTF(comments);

                    // The rendered bytes are copied into a new stream, which starts at position 0
                    // whatever position rendering left in data; the loop index i is passed on with
                    // the section name.
                    MemoryStream dbuf = new MemoryStream(data.ToArray());
                    LoadPreviewSection(dbuf, path, i, CalcNotePage.FullDoc);
                    dbuf.Close();

                    MemoryStream cbuf = new MemoryStream(comments.ToArray());
                    LoadPreviewSection(cbuf, path, i, CalcNotePage.SimpleDoc);
                    cbuf.Close();

                    // Marking HasSection lets a later call skip this replacer while its section is
                    // still present in FullDoc.
                    rep.HasSection = true;

                    if (images != null && images.Count > 0)
                    {
                        if (FlowDocumentExtentions.ContainSection(CalcNotePage.FullDoc.Blocks, path, out curr))
                        {
                            System.Windows.Controls.Image[] pictures = FlowDocumentExtentions.Images(curr.Blocks);
                            // Image paths are paired with Image controls by position, and only
                            // when the counts match; for example, 3 paths and 3 controls give
                            // pictures[0].Tag = images[0], while 3 paths and 2 controls leave
                            // every Tag unchanged.
                            if (pictures.Length == images.Count)
                            {
                                for (int k = 0; k < pictures.Length; k++)
                                    pictures[k].Tag = images[k];
                            }
                        }
                    }
                }
            }

            // In non-partial mode the sections keep whatever style loading gave them.
            if (!PreviewModeIsPartial)
                return;

            // Every section in both documents is restyled, not only the new ones, so previously
            // loaded sections look the same as fresh ones; the as cast yields null when the
            // resource is not a Style.
            s = FlowDocumentExtentions.Sections(CalcNotePage.FullDoc.Blocks);
            for (int t = 0; t < s.Length; t++)
            {
                curr = s[t];
                curr.Style = CalcNotePage.Resources["ReportSectionStyle"] as System.Windows.Style;
            }

            s = FlowDocumentExtentions.Sections(CalcNotePage.SimpleDoc.Blocks);
            for (int t = 0; t < s.Length; t++)
            {
                curr = s[t];
                curr.Style = CalcNotePage.Resources["ReportSectionStyle"] as System.Windows.Style;
            }
        }

        /// <summary>
        /// Regenerates the single page held by mPreviewReplacer into the Preview documents, always
        /// at index 0, with no HasSection check, so it rebuilds on every call.
        /// </summary>
        protected override void GeneratePreviewPageContent()
        {
            System.Windows.Documents.Section[] s;

            //формируем текст в формате комментариев библиотеки
            string path;

            mGenerateMode = CallbackParser.eGenerate.egRTFPreview;

            if (Preview.FullDoc == null ||
                Preview.SimpleDoc == null)
                Preview.CheckFullSimpleMode();

            path = mPreviewReplacer.Name;

            if (mDataReporter != null)
            {
                mDataReporter.Dispose();
                mDataReporter = null;
            }
            mDataReporter = new Reporter();

            using (MemoryStream data = new MemoryStream())
            {
                mDataReporter.CreateDocument();

                if (mCommentsReporter != null)
                    mCommentsReporter.Dispose();
                mCommentsReporter = new Reporter();
                    
                //для внутреннего представления рекоментов
                using (MemoryStream comments = new MemoryStream())
                {
                    mCommentsReporter.CreateDocument();

                    this.curReplacer = mPreviewReplacer;

                    ParseHTML(mPreviewReplacer.PathToTemplateFull);

                    this.curReplacer = null;

                    //получаем формат данных распарсенного выражения
                    mDataReporter.RenderRTF(data);
                    mCommentsReporter.RenderRTF(comments);

                    MemoryStream dbuf = new MemoryStream(data.ToArray());

                    try
                    {
                        // The try/finally blocks close each copy buffer even when loading throws.
                        LoadPreviewSection(dbuf, path, 0, Preview.FullDoc);
                    }
                    finally
                    {
                        dbuf.Close();
                    }

                    MemoryStream cbuf = new MemoryStream(comments.ToArray());

                    try
                    {
                        LoadPreviewSection(cbuf, path, 0, Preview.SimpleDoc);
                    }
                    finally
                    {
                        cbuf.Close();
                    }
                }
            }

            if (!PreviewModeIsPartial)
                return;

            s = FlowDocumentExtentions.Sections(Preview.FullDoc.Blocks);
            for (int t = 0; t < s.Length; t++)
            {
                s[t].Style = Preview.Resources["ReportSectionStyle"] as System.Windows.Style;
            }

            s = FlowDocumentExtentions.Sections(Preview.SimpleDoc.Blocks);
            for (int t = 0; t < s.Length; t++)
            {
                s[t].Style = Preview.Resources["ReportSectionStyle"] as System.Windows.Style;
            }
        }

        #endregion Методы, перегружаемые потомками


        /// <summary>
        /// Holds the reporter for the full-detail section of the current replacer; it is replaced
        /// and disposed on every generation pass.
        /// </summary>
        private Reporter mDataReporter;

        /// <summary>
        /// Holds the reporter whose output goes into the simple document.
        /// </summary>
        private Reporter mCommentsReporter;
        /// <summary>
        /// Set to egRTFPreview at the start of both preview paths.
        /// </summary>
        private CallbackParser.eGenerate mGenerateMode;
        /// <summary>
        /// Static, so the string-keyed font cache is shared by all factory instances.
        /// </summary>
        private static Dictionary<string, FontsCash> mFontsCash;
    }
}
