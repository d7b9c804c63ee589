/*
 * Builds reports with iTextSharp in three modes: RTF preview, RTF export and PDF export. Each run
 * replaces the Reporter held in mCurrentReport. The preview also replaces mCurrentReportSimple.
 * GenerateHeaderAndFooter fills the report's header and footer from Personalization data, and
 * ParseHTML then renders each StringReplacer's HTML template through a CallbackParser bound to the
 * current report, curReplacer and mETypeOfGenerate, so those fields must be set before parsing.
 * Preview runs copy the finished RTF bytes into fresh streams and load them as named sections into
 * full and simple documents. GetFont caches fonts per size and style in two static caches, chosen
 * by whether the Arial file was registered.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Media;
using iTextSharp.text;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;
using System.Windows.Input;
using BraveRex.Converters;
using BraveRex.Data.Personalization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.CompilerServices;
using Image = System.Windows.Controls.Image;
using Section = System.Windows.Documents.Section;
namespace BraveRex.Reporting.rTextSharp
{
    public class ReportFactory : BraveRex.Reporting.ReportFactory, IEnumerable<StringReplacer>
    {
        /// <summary>
        /// Two-level font cache: the outer key is the size in hundredths and the inner key is the
        /// iText style value.
        /// </summary>
        public class FontsCash
        {
            /// <summary>
            /// Outer dictionary keyed by the scaled size; each value maps a style to the Font
            /// created for that size and style.
            /// </summary>
            Dictionary<int, Dictionary<int, Font>> mFontsCash;
            public FontsCash()
            {
                mFontsCash = new Dictionary<int, Dictionary<int, Font>>();
            }
            public void PutFont(float size, int style, Font font)
            {
                // The size is truncated to hundredths, so 7.5 maps to key 750 and 12 maps to 1200.
                // GetFont uses the same scaling, so a lookup finds a font stored under an equal
                // size.
                int intSize = (int)(size * 100);
                Dictionary<int, Font> sizeDictionary;
                // An inner dictionary is created the first time a size is stored. Storing the same
                // size and style again overwrites the earlier font.
                if (!mFontsCash.TryGetValue(intSize, out sizeDictionary))
                {
                    sizeDictionary = new Dictionary<int, Font>();
                    mFontsCash[intSize] = sizeDictionary;
                }
                sizeDictionary[style] = font;
            }
            /// <summary>
            /// Returns null when either the size or the style is missing. The caller then creates
            /// the font and stores it with PutFont.
            /// </summary>
            public Font GetFont(float size, int style)
            {
                int intSize = (int)(size * 100);
                Font result = null;
                Dictionary<int, Font> sizeDictionary;
                if (mFontsCash.TryGetValue(intSize, out sizeDictionary))
                {
                    Font style2FontDictionary;
                    if (sizeDictionary.TryGetValue(style, out style2FontDictionary) == true)
                        result = style2FontDictionary;
                }
                return result;
            }
        }

        /// <summary>
        /// Report currently being built. Every generate method clears the previous instance before
        /// replacing it, and ParseHTML hands this instance to the CallbackParser.
        /// </summary>
        private Reporter mCurrentReport = null;
        /// <summary>
        /// Second report used only during preview. ParseHTML passes it to the parser only when
        /// mETypeOfGenerate is egRTFPreview.
        /// </summary>
        private Reporter mCurrentReportSimple = null;
        /// <summary>
        /// Output mode set at the start of each generate method. ParseHTML reads it when it creates
        /// the CallbackParser.
        /// </summary>
        private CallbackParser.eGenerate mETypeOfGenerate;

        /// <summary>
        /// File name combined with the font folder path by InitializeSystemFont before
        /// registration.
        /// </summary>
        private static readonly string sArialFontFilename = "arial.ttf";
        /// <summary>
        /// Used while the Arial file is not registered. Fonts in it are requested by family name
        /// only.
        /// </summary>
        private static FontsCash mFontsTemp = null;
        /// <summary>
        /// Used once the Arial file is registered. Fonts in it are requested with embedding on.
        /// Both caches are static, so every factory instance shares them.
        /// </summary>
        private static FontsCash mFonts = null;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public ReportFactory()
            : base(eTypeOfReport.torTextSharp)
        {
        }

        /// <summary>
        /// Creates both caches once per type, before any GetFont call can reach them.
        /// </summary>
        static ReportFactory()
        {
            mFonts = new FontsCash();
            mFontsTemp = new FontsCash();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void GeneratePreviewDocument()
        {
            // Partial mode is set before generation, so GeneratePreviewPartialy also restyles
            // every section at its end.
            PreviewModeIsPartial = true;
            GeneratePreviewPartialy();
            // An existing current block is kept. The header section is selected only when no block
            // is set yet.
            if (mCurrentBlock != null) return;
            CurrentBlock = HeaderSectionName;
        }

		/// <summary>
		/// Renders into the full and simple preview documents only those replacers that are not yet
		/// loaded, after the header and footer have been refreshed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GeneratePreviewPartialy()
        {
            int intNumberSections;
            int section;
            StringReplacer replacer;
            string sectionName;
            Section currentSection;
            MemoryStream rtfStreamFull;

            mETypeOfGenerate = CallbackParser.eGenerate.egRTFPreview;
            // Creates the two preview documents if either one is missing, because the section
            // lookups below dereference FullDoc.
            if (CalcNotePage.FullDoc == null || CalcNotePage.SimpleDoc == null)
                CalcNotePage.CheckFullSimpleMode();
            // Rebuilds the header and footer sections first. That method returns at once unless
            // the personalisation changed.
            GeneratePreviewHeaderFooter();

            // The count is read once, before the loop starts, so it reflects any replacers
            // inserted by the header and footer step.
            intNumberSections = mReplacers.Count;
            for (section = 0; section < intNumberSections; ++section)
            {
                replacer = mReplacers[section];
                sectionName = replacer.Name;
                int sectionIndex;
                // A replacer is skipped only when the full document already holds its section and
                // it is marked HasSection. Either condition alone does not skip it.
                if (CalcNotePage.FullDoc.Blocks.ContainSection(sectionName, out sectionIndex) && replacer.HasSection)
                    continue;

                // The previous report is cleared before a new one is made, so each section is
                // rendered into an empty Reporter.
                if (mCurrentReport != null)
                {
                    mCurrentReport.Clear();
                    mCurrentReport = null;
                }
                mCurrentReport = new Reporter();
                rtfStreamFull = new MemoryStream();

                try
                {
                    // Both reports are created and opened before parsing, because the parser
                    // writes into both of them.
                    mCurrentReport.CreateRTFDocument(rtfStreamFull);
                    mCurrentReport.OpenRTFDocument();
                    if (mCurrentReportSimple != null)
                        mCurrentReportSimple.Clear();
                    mCurrentReportSimple = new Reporter();
                    MemoryStream rtfStreamSimple = new MemoryStream();
                    mCurrentReportSimple.CreateRTFDocument(rtfStreamSimple);
                    mCurrentReportSimple.OpenRTFDocument();
                    // curReplacer is set only for the length of the parse. ParseHTML and its
                    // CallbackParser read it.
                    curReplacer = replacer;
                    List<string> imageNames;
                    ParseHTML(replacer.PathToTemplateFull, out imageNames);
                    curReplacer = null;
                    // Both documents are closed before their streams are read.
                    // MemoryStream.ToArray still returns the bytes after the stream is closed.
                    mCurrentReport.CloseRTFDocument();
                    mCurrentReportSimple.CloseRTFDocument();
                    byte[] rtfArrayFull = rtfStreamFull.ToArray();
                    // A fresh stream over the copied bytes starts at position 0.
                    // LoadPreviewSection receives the replacer's index as the position.
                    MemoryStream rtfStreamFullNew = new MemoryStream(rtfArrayFull);
                    LoadPreviewSection(rtfStreamFullNew, sectionName, section, CalcNotePage.FullDoc);
                    rtfStreamFullNew.Close();
                    byte[] rtfArraySimple = rtfStreamSimple.ToArray();
                    MemoryStream rtfStreamSimpleNew = new MemoryStream(rtfArraySimple);
                    LoadPreviewSection(rtfStreamSimpleNew, sectionName, section, CalcNotePage.SimpleDoc);
                    rtfStreamSimpleNew.Close();
                    // Marking the replacer loaded makes the next pass skip it, through the check
                    // at the top of the loop.
                    replacer.HasSection = true;

                    // Image tags are assigned only when the template reported names and the
                    // section exists.
                    if (imageNames == null || imageNames.Count <= 0)
                        continue;
                    if (!CalcNotePage.FullDoc.Blocks.ContainSection(sectionName, out currentSection))
                        continue;
                    Image[] images = FlowDocumentExtentions.Images(currentSection.Blocks);
                    // The i-th image in the section gets the i-th name. A count mismatch leaves
                    // every tag unchanged, because a positional match would be unreliable.
                    if (images.Length != imageNames.Count)
                        continue;
                    for (int i = 0; i < images.Length; i++)
                        images[i].Tag = imageNames[i];
                }
                finally
                {
                    // Only the full stream is disposed here. The simple stream and the copies are
                    // handled inside the try.
                    if (rtfStreamFull != null) rtfStreamFull.Dispose();
                }
            }

            // Section styling runs only in partial preview mode.
            if (!PreviewModeIsPartial)
                return;

            // Applies the shared ReportSectionStyle resource to every section in both documents,
            // including sections loaded on earlier runs.
            Section[] sections = CalcNotePage.FullDoc.Blocks.Sections();
            for (int i = 0; i < sections.Length; i++)
                sections[i].Style = CalcNotePage.Resources["ReportSectionStyle"] as Style;
            sections = CalcNotePage.SimpleDoc.Blocks.Sections();
            for (int i = 0; i < sections.Length; i++)
                sections[i].Style = CalcNotePage.Resources["ReportSectionStyle"] as Style;
        }

        /// <summary>
        /// Renders the single replacer held in mPreviewReplacer into Preview's full and simple
        /// documents, at section position 0. It does not check HasSection and does not tag images.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GeneratePreviewPageContent()
        {
            string sectionName;

            Section[] namesArray;
            Section currentSection;

            mETypeOfGenerate = CallbackParser.eGenerate.egRTFPreview;
            // Creates Preview's documents when either one is missing, before they are used as load
            // targets.
            if (Preview.FullDoc == null || Preview.SimpleDoc == null)
                Preview.CheckFullSimpleMode();

            // GeneratePreviewPage sets mPreviewReplacer and returns early when it is null, so the
            // replacer is non-null on that path.
            StringReplacer replacer = mPreviewReplacer;
            sectionName = replacer.Name;

            if (mCurrentReport != null)
            {
                mCurrentReport.Clear();
                mCurrentReport = null;
            }
            mCurrentReport = new Reporter();

            MemoryStream rtfStreamFull;
            rtfStreamFull = new MemoryStream();
            try
            {
                mCurrentReport.CreateRTFDocument(rtfStreamFull);
                mCurrentReport.OpenRTFDocument();
                if (mCurrentReportSimple != null)
                    mCurrentReportSimple.Clear();
                mCurrentReportSimple = new Reporter();
                MemoryStream rtfStreamSimple = new MemoryStream();
                // The nested try disposes the simple stream even when parsing or loading throws.
                // The outer finally then disposes the full stream.
                try
                {
                    mCurrentReportSimple.CreateRTFDocument(rtfStreamSimple);
                    mCurrentReportSimple.OpenRTFDocument();
                    curReplacer = replacer;
                    ParseHTML(replacer.PathToTemplateFull);
                    curReplacer = null;
                    mCurrentReport.CloseRTFDocument();
                    mCurrentReportSimple.CloseRTFDocument();
                    byte[] rtfArrayFull = rtfStreamFull.ToArray();
                    using (MemoryStream rtfStreamFullNew = new MemoryStream(rtfArrayFull))
                    {
                        LoadPreviewSection(rtfStreamFullNew, sectionName, 0, Preview.FullDoc);
                        rtfStreamFullNew.Close();
                    }
                    byte[] rtfArraySimple = rtfStreamSimple.ToArray();
                    using (MemoryStream rtfStreamSimpleNew = new MemoryStream(rtfArraySimple))
                    {
                        LoadPreviewSection(rtfStreamSimpleNew, sectionName, 0, Preview.SimpleDoc);
                        rtfStreamSimpleNew.Close();
                    }
                }
                finally
                {
                    if (rtfStreamSimple != null) rtfStreamSimple.Dispose();
                }
            }
            finally
            {
                if (rtfStreamFull != null) rtfStreamFull.Dispose();
            }

            // Styling follows the same partial-mode rule as GeneratePreviewPartialy, applied to
            // Preview's documents.
            if (!PreviewModeIsPartial)
                return;

            namesArray = Preview.FullDoc.Blocks.Sections();
            for (int section = 0; section < namesArray.Length; section++)
            {
                currentSection = namesArray[section];
                currentSection.Style = Preview.Resources["ReportSectionStyle"] as Style;
            }
            namesArray = Preview.SimpleDoc.Blocks.Sections();
            for (int section = 0; section < namesArray.Length; section++)
            {
                currentSection = namesArray[section];
                currentSection.Style = Preview.Resources["ReportSectionStyle"] as Style;
            }
        }

		/// <summary>
		/// Rebuilds the header and footer preview sections, one after the other, when the
		/// personalisation has changed. Each uses its own Reporter on a 721 × 842 pt page. The old
		/// section and replacer are removed from both documents, a replacer that has no template is
		/// inserted, and the RTF bytes are loaded into both documents.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GeneratePreviewHeaderFooter()
        {
            iTextSharp.text.Rectangle pageSize;
            MemoryStream memForRTF;
            StringReplacer replacer;
            Image[] images;
            iTextSharp.text.Document doc;
            iTextSharp.text.Table table;
            byte[] rtfArray1;

            // Without a personalisation change, the existing header and footer sections stay as
            // they are.
            if (!IsPersonalisationChanged)
                return;

            if (mCurrentReport != null)
            {
                mCurrentReport.Clear();
                mCurrentReport = null;
            }
            // Old header replacers and sections are removed before rebuilding, so repeated runs do
            // not stack duplicates.
            RemoveReplacerWithoutSection(ReportFactory.HeaderSectionName);
            CalcNotePage.FullDoc.Blocks.RemoveSection(ReportFactory.HeaderSectionName);
            CalcNotePage.SimpleDoc.Blocks.RemoveSection(ReportFactory.HeaderSectionName);
            mCurrentReport = new Reporter();
            // Custom page rectangle of 721 pt wide and 842 pt high, in iText units of 1/72 inch.
            pageSize = new iTextSharp.text.Rectangle(721F, 842F);
            mCurrentReport.PageSize = pageSize;
            memForRTF = new MemoryStream();
            mCurrentReport.CreateRTFDocument(memForRTF);
            // Called between CreateRTFDocument and OpenRTFDocument. It clears the report and fills
            // only the header with its three columns.
            GenerateHeaderAndFooter(true);
            mCurrentReport.OpenRTFDocument();

            doc = mCurrentReport.RTFDocument;
            // When the header exists but GetAsRTFTable returns null, because it has no columns or
            // all columns are empty, a one-space paragraph in the 1 pt font is added in its place.
            if (mCurrentReport.Header != null && doc != null)
            {
                table = mCurrentReport.Header.GetAsRTFTable();
                if (table != null)
                    doc.Add(table);
                else
                {
                    doc.Add(new iTextSharp.text.Paragraph(" ", GetFont(1, 0)));
                }
                // The header replacer has no template path and is marked HasSection. It is
                // inserted at index 0, so it leads the replacer list.
                StringReplacer newHref = new StringReplacer();
                newHref.HasSection = true;
                newHref.Name = ReportFactory.HeaderSectionName;
                replacer = newHref;
                InsertReplacer(0, replacer);
            }
            mCurrentReport.CloseRTFDocument();
            rtfArray1 = memForRTF.ToArray();
            MemoryStream rtfStream1 = new MemoryStream(rtfArray1);
            try
            {
                // isHeaderOrFooter is true only while the two loads run. It is reset after the
                // finally block.
                isHeaderOrFooter = true;
                LoadPreviewSection(rtfStream1, ReportFactory.HeaderSectionName, 0, CalcNotePage.FullDoc);
                // The first load reads the stream to its end, so it is rewound before the same
                // bytes are loaded into the simple document.
                rtfStream1.Seek(0, SeekOrigin.Begin);
                LoadPreviewSection(rtfStream1, ReportFactory.HeaderSectionName, 0, CalcNotePage.SimpleDoc);
                rtfStream1.Close();
            }
            finally
            {
                if (rtfStream1 != null) ((IDisposable)rtfStream1).Dispose();
            }
            isHeaderOrFooter = false;

            Section header;
            if (CalcNotePage.FullDoc.Blocks.ContainSection(ReportFactory.HeaderSectionName, out header))
            {
                // Every image in the loaded header section is tagged with LogoName, whatever
                // element produced it.
                images = header.Blocks.Images();
                for (int i = 0; i < images.Length; i++)
                    images[i].Tag = ReportFactory.LogoName;
            }

            // The header report is discarded before the footer gets its own Reporter.
            if (mCurrentReport != null)
            {
                mCurrentReport.Clear();
                mCurrentReport = null;
            }
            RemoveReplacerWithoutSection(ReportFactory.FooterSectionName);
            CalcNotePage.FullDoc.Blocks.RemoveSection(ReportFactory.FooterSectionName);
            CalcNotePage.SimpleDoc.Blocks.RemoveSection(ReportFactory.FooterSectionName);
            mCurrentReport = new Reporter();
            pageSize = new iTextSharp.text.Rectangle(721F, 842F);
            mCurrentReport.PageSize = pageSize;
            memForRTF = new MemoryStream();

            try
            {
                mCurrentReport.CreateRTFDocument(memForRTF);
                // GenerateHeaderAndFooter(false) clears the report again and fills only the
                // footer.
                GenerateHeaderAndFooter(false);
                mCurrentReport.OpenRTFDocument();

                doc = mCurrentReport.RTFDocument;
                if (mCurrentReport.Footer != null && doc != null)
                {
                    table = mCurrentReport.Footer.GetAsRTFTable();
                    if (table != null)
                        doc.Add(table);
                    else
                    {
                        doc.Add(new iTextSharp.text.Paragraph(" ", GetFont(1, 0)));
                    }
                    StringReplacer newHref = new StringReplacer();
                    newHref.HasSection = true;
                    newHref.Name = ReportFactory.FooterSectionName;
                    // The footer replacer is appended at the end of the list. The positions passed
                    // to LoadPreviewSection below are mReplacers.Count read after this insertion.
                    InsertReplacer(mReplacers.Count, newHref);
                }
                mCurrentReport.CloseRTFDocument();
                rtfArray1 = memForRTF.ToArray();
                MemoryStream rtfStream2 = new MemoryStream(rtfArray1);
                try
                {
                    isHeaderOrFooter = true;
                    LoadPreviewSection(rtfStream2, ReportFactory.FooterSectionName, mReplacers.Count, CalcNotePage.FullDoc);
                    rtfStream2.Seek(0, SeekOrigin.Begin);
                    LoadPreviewSection(rtfStream2, ReportFactory.FooterSectionName, mReplacers.Count, CalcNotePage.SimpleDoc);
                    rtfStream2.Close();
                }
                finally
                {
                    if (rtfStream2 != null) ((IDisposable)rtfStream2).Dispose();
                }
            }
            finally
            {
                // Closing memForRTF in the finally block releases it even when table building or
                // loading throws.
                if (memForRTF != null) memForRTF.Close();
            }
            isHeaderOrFooter = false;

            Section footer;
            if (CalcNotePage.FullDoc.Blocks.ContainSection(ReportFactory.FooterSectionName, out footer))
            {
                images = footer.Blocks.Images();
                for (int i = 0; i < images.Length; i++)
                    images[i].Tag = ReportFactory.LogoName;
            }
            // The flag is cleared only after both sections are rebuilt. An exception before this
            // point leaves it set, so the next preview rebuilds again.
            IsPersonalisationChanged = false;
        }

        /// <summary>
        /// Restores saved sections from a stream. The stream holds an Int64 length, then a
        /// serialized SectionInfo collection, then for the full mode and then the simple mode an
        /// Int64 length followed by that many XamlPackage bytes. Replacers come from the passed
        /// list when a name matches, or are created otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadNotes(System.IO.Stream stream, System.Collections.ObjectModel.ObservableCollection<StringReplacer> replacers)
        {
            // A null stream returns before anything is cleared, so the current replacers stay
            // intact.
            if (stream == null)
                return;
            if (CalcNotePage.FullDoc == null || CalcNotePage.SimpleDoc == null)
                CalcNotePage.CheckFullSimpleMode();
            // The replacer list is emptied first, because the full-mode pass below adds one
            // replacer per restored section.
            RemoveAllReplacers();

            // Disposing the BinaryReader also closes the passed stream.
            using (BinaryReader reader = new BinaryReader(stream))
            {
                Int64 len = reader.ReadInt64();
                byte[] array = new byte[len];
                int actualSize = reader.Read(array, 0, (int)len);

                ObservableCollection<SectionInfo> HdFtInfo = null;

                using (MemoryStream ms = new MemoryStream(array))
                {
                    // Type resolution during deserialization goes through SectionInfoBinder. The
                    // result is cast to ObservableCollection<SectionInfo>.
                    BinaryFormatter fmt = new BinaryFormatter { Binder = new SectionInfoBinder() };
                    HdFtInfo = (ObservableCollection<SectionInfo>)fmt.Deserialize(ms);
                }

                // The starting mode is remembered, so the page can be switched back after both
                // passes.
                bool tmp = CalcNotePage.IsFullMode;
                // Pass 0 loads the full document and pass 1 loads the simple one. Each pass
                // switches the page to that mode before the range is built from richTextBox1's
                // document.
                for (int i = 0; i < 2; ++i)
                {
                    if (i == 0)
                    {
                        CalcNotePage.IsFullMode = true;
                        CalcNotePage.radioButton1.IsChecked = true;
                        CalcNotePage.radioButton2.IsChecked = false;
                        CalcNotePage.CheckFullSimpleMode();
                    }
                    else
                    {
                        CalcNotePage.IsFullMode = false;
                        CalcNotePage.radioButton1.IsChecked = false;
                        CalcNotePage.radioButton2.IsChecked = true;
                        CalcNotePage.CheckFullSimpleMode();
                    }
                    TextRange range = new TextRange(CalcNotePage.richTextBox1.Document.ContentStart, CalcNotePage.richTextBox1.Document.ContentEnd);
                    len = reader.ReadInt64();
                    // A zero length means nothing was saved for this mode. Its section setup is
                    // skipped, and the next pass still reads its own length.
                    if (len == 0) continue;
                    array = new byte[len];

                    actualSize = reader.Read(array, 0, (int)len);

                    using (MemoryStream ms = new MemoryStream(array))
                    {
                        // Loading into a range that covers the whole document replaces its content
                        // with the saved XamlPackage.
                        range.Load(ms, DataFormats.XamlPackage);
                    }

                    Section[] sections = CalcNotePage.richTextBox1.Document.Blocks.Sections();
                    // Старые шаблоны header и footer не имеют имени, поэтому присвоим им
                    if (HdFtInfo.Count == 2)
                    {
                        // The renaming changes HdFtInfo itself, so the second pass already finds
                        // the names set.
                        if (HdFtInfo[0].Name == null && HdFtInfo[1].Name == null)
                        {
                            HdFtInfo[0].Name = ReportFactory.HeaderSectionName;
                            HdFtInfo[1].Name = ReportFactory.FooterSectionName;
                        }
                    }

                    // Names can be attached only when the section count equals the info count.
                    // Otherwise the loaded document is cleared entirely.
                    if (HdFtInfo != null && sections.GetLength(0) == HdFtInfo.Count)
                    {
                        int length = sections.GetLength(0);
                        for (int index = 0; index < length; ++index)
                        {
                            string SectionName = HdFtInfo[index].Name;
                            sections[index].Tag = SectionName;
                            // Mouse handlers and the section style are attached on both passes,
                            // because each pass has its own document and sections.
                            sections[index].MouseEnter += new MouseEventHandler(MouseUnderSection);
                            sections[index].MouseLeave += new MouseEventHandler(MouseLeaveSection);
                            sections[index].MouseDown += new MouseButtonEventHandler(MouseDownSection);
                            sections[index].Style = CalcNotePage.Resources["ReportSectionStyle"] as Style;
                            if (i == 0) // Подставлять в реплейсеры картинки нужно только один раз, поэтому конвертим только full
                            {
                                bool bFullReplacerInfoExist = false;
                                StringReplacer replacerContainsInfo = null;
                                // Looks up a passed replacer by the section's name and stops at
                                // the first match.
                                if (replacers != null && replacers.Count > 0)
                                {
                                    for (int j = 0; j < replacers.Count; j++)
                                        if (replacers[j] != null && replacers[j].Name == SectionName)
                                        {
                                            bFullReplacerInfoExist = true;
                                            replacerContainsInfo = replacers[j];
                                            break;
                                        }
                                }
                                if (bFullReplacerInfoExist)   // Если заранее присвоена инфа о рисунках, то просто используем ее
                                {
                                    replacerContainsInfo.HasSection = true;
                                    // The matched replacer object itself is added to mReplacers
                                    // and marked HasSection.
                                    mReplacers.Add(replacerContainsInfo);
                                    Image[] images = sections[index].Blocks.Images();
                                    // Image IDs are applied by position only when the counts
                                    // match. Each image that is not StaticImage has its bytes
                                    // stored in ImageStore and registered on the replacer under
                                    // its ID.
                                    if (images.Length == HdFtInfo[index].Images.Count)
                                    {
                                        int imagesLength = images.Length;
                                        for (int curImage = 0; curImage < imagesLength; curImage++)
                                        {
                                            string curImageID = HdFtInfo[index].Images[curImage];
                                            images[curImage].Tag = curImageID;
                                            if (curImageID != CallbackParser.StaticImage)
                                            {
                                                replacerContainsInfo.AddReplacementImage(curImageID, ImageStore.PutImage(ReportFactory.ImageToByteArray(images[curImage])));
                                            }
                                        }
                                    }
                                }
                                else     // Если инфу о рисунках не передали, то ищем ее в RichTextBox                            
                                {
                                    // Without a matching replacer, the first section becomes the
                                    // header and the last becomes the footer, while middle
                                    // sections keep their saved name. With a single section, index
                                    // 0 is both first and last, and it becomes the header.
                                    if (index == 0)
                                        SectionName = ReportFactory.HeaderSectionName;
                                    else if (index == length - 1)
                                        SectionName = ReportFactory.FooterSectionName;

                                    StringReplacer newStringReplacer = new StringReplacer();
                                    newStringReplacer.HasSection = true;
                                    newStringReplacer.Name = SectionName;
                                    mReplacers.Add(newStringReplacer);
                                    Image[] images = sections[index].Blocks.Images();
                                    foreach (Image image in images)
                                    {
                                        // Without saved image info, every image in the section is
                                        // tagged with LogoName.
                                        image.Tag = ReportFactory.LogoName;
                                    }
                                }
                            }
                        }
                    }
                    else
                        CalcNotePage.richTextBox1.Document.Blocks.Clear();
                }
                // The second pass leaves simple mode active, so only a start in full mode needs
                // switching back.
                if (tmp)
                {
                    CalcNotePage.radioButton1.IsChecked = true;
                    CalcNotePage.radioButton2.IsChecked = false;
                    CalcNotePage.CheckFullSimpleMode();
                }
            }

            // After loading, the header block becomes the selected block.
            SetCurrentBlock(HeaderSectionName);
        }

		/// <summary>
		/// Writes the report to an RTF file at the path. The order is: a fresh report, the header
		/// and footer built, repeating header and footer attached before the document opens, then
		/// an inline header, every replacer's template, and an inline footer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void GenerateRTF(string path)
        {
            iTextSharp.text.Document rtfDoc;
            AppType type;

            PathToRTF = path;

            mETypeOfGenerate = CallbackParser.eGenerate.egRTF;

            // The argument is true when the full option is not checked, switching all replacers to
            // simple mode.
            SetAllReplacersMode(!CalcNotePage.IsFullChecked);
            if (mCurrentReport != null)
            {
                mCurrentReport.Clear();
                mCurrentReport = null;
            }
            mCurrentReport = new Reporter();
            // Style 1 is iText's bold, so the report default is 36 pt bold Arial from the cache.
            mCurrentReport.Font = GetFont(36, 1);
            mCurrentReport.CreateRTFDocument(path);
            GenerateHeaderAndFooter();
            // Repeating headers and footers are attached before OpenRTFDocument. The inline header
            // and footer tables below are added only when they do not repeat.
            if (mCurrentReport.IsHeaderOnEachPage)
            {
                mCurrentReport.AppendRTFHeader();
            }
            if (mCurrentReport.IsFooterOnEachPage)
            {
                mCurrentReport.AppendRTFFooter();
            }
            mCurrentReport.OpenRTFDocument();

            rtfDoc = mCurrentReport.RTFDocument;
            if (rtfDoc != null && !mCurrentReport.IsHeaderOnEachPage)
            {
                // Only EC2RC and EC3SC can count as licensed, each through its own demo flag.
                // Every other application type gets the demo header.
                type = Workspace.GetApplicationType();
                bool isLicensed;
                if (type == AppType.EC2RC)
                    isLicensed = !Workspace.IsEC2DemoMode;
                else if (type == AppType.EC3SC)
                    isLicensed = !Workspace.IsEC3DemoMode;
                else
                    isLicensed = false;

                if (!isLicensed)
                {
                    Phrase phraze = new Phrase();
                    phraze.Add(mCurrentReport.GenerateDemoParagraph());
                    // The demo paragraph becomes the document header, and false leaves it without
                    // a page number.
                    rtfDoc.Header = new iTextSharp.text.HeaderFooter(phraze, false);
                }

                if (mCurrentReport.Header != null)
                {
                    iTextSharp.text.Table tableRTF = mCurrentReport.Header.GetAsRTFTable();
                    if (tableRTF != null)
                    {
                        rtfDoc.Add(tableRTF);
                    }
                }
            }

            // Templates are parsed in list order, with curReplacer set for each one. It is reset
            // to null after the loop.
            foreach (StringReplacer replacerCalculatingForName in mReplacers)
            {
                curReplacer = replacerCalculatingForName;
                string path1 = curReplacer.PathToTemplateFull;
                ParseHTML(path1);
            }
            curReplacer = null;

            // The footer table is appended after all sections only when the footer is not repeated
            // on each page.
            if (rtfDoc != null && !mCurrentReport.IsFooterOnEachPage && mCurrentReport.Footer != null)
            {
                iTextSharp.text.Table footertable = mCurrentReport.Footer.GetAsRTFTable();
                if (footertable != null)
                {
                    rtfDoc.Add(footertable);
                }
            }

            mCurrentReport.CloseRTFDocument();
        }

		/// <summary>
		/// Writes a PDF to the path in the same order as GenerateRTF. Header and footer tables come
		/// from GetAsPDFTable with borders, and there is no demo header.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void GeneratePDF(string path)
        {
            iTextSharp.text.Document pdfDoc;
            iTextSharp.text.pdf.PdfPTable pdfTable;

            PathToPDF = path;
            mETypeOfGenerate = CallbackParser.eGenerate.egPDF;
            SetAllReplacersMode(!CalcNotePage.IsFullChecked);

            if (mCurrentReport != null)
            {
                mCurrentReport.Clear();
                mCurrentReport = null;
            }
            mCurrentReport = new Reporter();
            // A new random 32-character owner password is set on each PDF run.
            mCurrentReport.OwnerPassword = GenerateRandomString(32);
            mCurrentReport.Font = GetFont(16, 0);
            GenerateHeaderAndFooter();
            // PrepareHeadFootPDF runs after the header and footer are filled and before the PDF
            // document is created.
            mCurrentReport.PrepareHeadFootPDF();
            mCurrentReport.CreatePDFDocument(path);
            mCurrentReport.OpenPDFDocument();
            pdfDoc = mCurrentReport.PDFDocument;

            if (pdfDoc != null && !mCurrentReport.IsHeaderOnEachPage && mCurrentReport.Header != null)
            {
                pdfTable = mCurrentReport.Header.GetAsPDFTable(true);
                if (pdfTable != null)
                    pdfDoc.Add(pdfTable);
            }

            foreach (StringReplacer replacer in mReplacers)
            {
                curReplacer = replacer;
                ParseHTML(curReplacer.PathToTemplateFull);
            }
            curReplacer = null;

            // With 0, 1 or 2 replacers, a one-space paragraph is added after the content.
            if (pdfDoc != null && mReplacers.Count < 3)
            {
                pdfDoc.Add(new iTextSharp.text.Paragraph(" "));
            }

            if (pdfDoc != null && !mCurrentReport.IsFooterOnEachPage && mCurrentReport.Footer != null)
            {
                // A non-repeating footer is preceded by a one-space paragraph, which separates it
                // from the last section.
                pdfTable = mCurrentReport.Footer.GetAsPDFTable(true);
                if (pdfTable != null)
                {
                    pdfDoc.Add(new iTextSharp.text.Paragraph(" "));
                    pdfDoc.Add(pdfTable);
                }
            }

            mCurrentReport.ClosePDFDocument();
        }

		/// <summary>
		/// Fills both header and footer from Personalization, each with three columns. Nothing
		/// happens when Personalization or mCurrentReport is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GenerateHeaderAndFooter()
        {
            if (Personalization != null && mCurrentReport != null)
            {
                // The registration result is stored in isArialInitialized, which decides which
                // cache GetFont uses.
                isArialInitialized = InitializeSystemFont(ReportFactory.sArialFontFilename);
                try
                {
                    // Clearing first drops any earlier header and footer, so repeated calls do not
                    // add extra columns.
                    mCurrentReport.Clear();
                    mCurrentReport.CreateHeader();
                    mCurrentReport.Header.Font = GetFont(12, 0);
                    // Border value 15 is LEFT | RIGHT | TOP | BOTTOM (1 + 2 + 4 + 8) in iText's
                    // Rectangle flags, drawn 1 pt wide in mid-grey.
                    mCurrentReport.Header.Border = 15;
                    mCurrentReport.Header.BorderColor = new iTextSharp.text.BaseColor(128, 128, 128);
                    mCurrentReport.Header.BorderWidth = 1.0f;
                    mCurrentReport.CreateFooter();
                    mCurrentReport.Footer.Font = GetFont(12, 0);
                    mCurrentReport.Footer.Border = 15;
                    mCurrentReport.Footer.BorderColor = new iTextSharp.text.BaseColor(128, 128, 128);
                    mCurrentReport.Footer.BorderWidth = 1.0f;
                    // Exactly three columns per block. Items are indexed into them by alignment
                    // below, so an index above 2 is never produced.
                    mCurrentReport.Header.CreateColumn();
                    mCurrentReport.Header.CreateColumn();
                    mCurrentReport.Header.CreateColumn();
                    mCurrentReport.Footer.CreateColumn();
                    mCurrentReport.Footer.CreateColumn();
                    mCurrentReport.Footer.CreateColumn();

                    mCurrentReport.IsHeaderOnEachPage = (Personalization.HeaderOnEachPage);
                    mCurrentReport.IsFooterOnEachPage = (Personalization.FooterOnEachPage);

                    PersonalizationList islands = Personalization.GetData();

                    foreach (KeyValuePair<string, PersonalizationItem> kvp in islands.Values)
                    {
                        FooterOrHeader footerOrHeader = null;
                        PersonalizationItem personalizationItem = kvp.Value;

                        // A placement other than Header or Footer leaves footerOrHeader null, and
                        // the item is skipped.
                        switch (personalizationItem.Placement)
                        {
                            case BraveRex.Data.Personalization.Location.Header:
                                footerOrHeader = mCurrentReport.Header;
                                break;

                            case BraveRex.Data.Personalization.Location.Footer:
                                footerOrHeader = mCurrentReport.Footer;
                                break;
                        }

                        if (footerOrHeader == null)
                        {
                            continue;
                        }

                        int headerOrFooter;
                        // Middle maps to column 1 and Right to column 2. Every other alignment,
                        // including Left, falls into column 0.
                        switch (personalizationItem.Align)
                        {
                            case BraveRex.Data.Personalization.Alignment.Middle:
                                headerOrFooter = 1;
                                break;
                            case BraveRex.Data.Personalization.Alignment.Right:
                                headerOrFooter = 2;
                                break;
                            default:
                                headerOrFooter = 0;
                                break;
                        }

                        PersonalizationItem piTemp = kvp.Value;
                        // Items are handled by ItemType: string, DateTime and byte[] are used, and
                        // items of any other type add nothing.
                        if (piTemp.ItemType == typeof(string))
                        {
                            string text = piTemp.Text;
                            // For the "Дата" key, a default value is replaced by
                            // ElementIDAutomatic when that is set.
                            if (kvp.Key == "Дата" && kvp.Value.IsDefault && ElementIDAutomatic != null)
                                text = ElementIDAutomatic;
                            footerOrHeader[headerOrFooter].AddText(kvp.Key, text);
                            continue;
                        }

                        if (piTemp.ItemType == typeof(DateTime))
                        {
                            // The date is turned into text by DateTimeToStringConverter with this
                            // FormatType and added as an ordinary text element.
                            DateTimeToStringConverter datetimeNew = new DateTimeToStringConverter();
                            datetimeNew.FormatType = "dd MMMM yyyy' 'г.'";
                            footerOrHeader[headerOrFooter].AddText(kvp.Key, (string)datetimeNew.Convert(piTemp.Date, typeof(string), null, null));
                            continue;
                        }

                        if (piTemp.ItemType == typeof(byte[]))
                        {
                            // Empty or null bitmaps add nothing. Every image item is stored under
                            // the same LogoName key, and a failed store skips the item.
                            if (piTemp.Bitmap != null && piTemp.Bitmap.Length > 0)
                            {
                                if (!ImageStore.PutImage(BraveRex.Reporting.ReportFactory.LogoName, piTemp.Bitmap))
                                    continue;
                                footerOrHeader[headerOrFooter].AddImage(kvp.Key, BraveRex.Reporting.ReportFactory.LogoName);
                            }
                        }
                    }

                    // After filling, each element's HAlign is set from its column index (0, 1 or
                    // 2), so alignment follows the column.
                    int numColumns = mCurrentReport.Header.Count;
                    for (int column = 0; column < numColumns; column++)
                    {
                        foreach (StemElement element in mCurrentReport.Header[column])
                        {
                            switch (column)
                            {
                                case 0:
                                    element.HAlign = 0;
                                    break;
                                case 1:
                                    element.HAlign = 1;
                                    break;
                                case 2:
                                    element.HAlign = 2;
                                    break;
                            }
                        }
                    }
                    numColumns = mCurrentReport.Footer.Count;
                    for (int column = 0; column < numColumns; column++)
                    {
                        foreach (StemElement element in mCurrentReport.Footer[column])
                        {
                            switch (column)
                            {
                                case 0:
                                    element.HAlign = 0;
                                    break;
                                case 1:
                                    element.HAlign = 1;
                                    break;
                                case 2:
                                    element.HAlign = 2;
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while building is shown in a message box. The report keeps
                    // whatever was built up to that point.
                    MessageBox.Show(ex.Message, BraveRex.Properties.Resources.DocumentError, MessageBoxButton.OK);
                }
            }
        }

		/// <summary>
		/// Same filling as the parameterless overload, restricted to the header or the footer. Only
		/// the chosen block is created and configured.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GenerateHeaderAndFooter(bool isHeader)
        {
            if (Personalization != null && mCurrentReport != null)
            {
                isArialInitialized = InitializeSystemFont(ReportFactory.sArialFontFilename);
                try
                {
                    mCurrentReport.Clear();
                    if (isHeader)
                    {
                        mCurrentReport.CreateHeader();
                        mCurrentReport.Header.Font = GetFont(12, 0);
                        mCurrentReport.Header.Border = 15;
                        mCurrentReport.Header.BorderColor = new iTextSharp.text.BaseColor(128, 128, 128);
                        mCurrentReport.Header.BorderWidth = 1.0f;
                        mCurrentReport.Header.CreateColumn();
                        mCurrentReport.Header.CreateColumn();
                        mCurrentReport.Header.CreateColumn();
                    }
                    else
                    {
                        mCurrentReport.CreateFooter();
                        mCurrentReport.Footer.Font = GetFont(12, 0);
                        mCurrentReport.Footer.Border = 15;
                        mCurrentReport.Footer.BorderColor = new iTextSharp.text.BaseColor(128, 128, 128);
                        mCurrentReport.Footer.BorderWidth = 1.0f;
                        mCurrentReport.Footer.CreateColumn();
                        mCurrentReport.Footer.CreateColumn();
                        mCurrentReport.Footer.CreateColumn();
                    }

                    PersonalizationList islands = Personalization.GetData();

                    foreach (KeyValuePair<string, PersonalizationItem> kvp in islands.Values)
                    {
                        FooterOrHeader footerOrHeader = null;
                        PersonalizationItem personalizationItem = kvp.Value;

                        switch (personalizationItem.Placement)
                        {
                            case BraveRex.Data.Personalization.Location.Header:
                                // This continue sits inside a switch, so it moves to the next
                                // personalization item and skips items placed in the other block.
                                if (!isHeader)
                                    continue;
                                footerOrHeader = mCurrentReport.Header;
                                break;

                            case BraveRex.Data.Personalization.Location.Footer:
                                if (isHeader)
                                    continue;
                                footerOrHeader = mCurrentReport.Footer;
                                break;
                        }

                        if (footerOrHeader == null)
                        {
                            continue;
                        }

                        int headerOrFooter;
                        switch (personalizationItem.Align)
                        {
                            case BraveRex.Data.Personalization.Alignment.Middle:
                                headerOrFooter = 1;
                                break;
                            case BraveRex.Data.Personalization.Alignment.Right:
                                headerOrFooter = 2;
                                break;
                            default:
                                headerOrFooter = 0;
                                break;
                        }

                        PersonalizationItem piTemp = kvp.Value;
                        if (piTemp.ItemType == typeof(string))
                        {
                            string text = piTemp.Text;
                            if (kvp.Key == "Дата" && kvp.Value.IsDefault && ElementIDAutomatic != null)
                                text = ElementIDAutomatic;
                            footerOrHeader[headerOrFooter].AddText(kvp.Key, text);
                            continue;
                        }

                        if (piTemp.ItemType == typeof(DateTime))
                        {
                            DateTimeToStringConverter datetimeNew = new DateTimeToStringConverter();
                            datetimeNew.FormatType = "dd MMMM yyyy' 'г.'";
                            footerOrHeader[headerOrFooter].AddText(kvp.Key, (string)datetimeNew.Convert(piTemp.Date, typeof(string), null, null));
                            continue;
                        }

                        if (piTemp.ItemType == typeof(byte[]))
                        {
                            if (piTemp.Bitmap != null && piTemp.Bitmap.Length > 0)
                            {
                                if (!ImageStore.PutImage(BraveRex.Reporting.ReportFactory.LogoName, piTemp.Bitmap))
                                    continue;
                                footerOrHeader[headerOrFooter].AddImage(kvp.Key, BraveRex.Reporting.ReportFactory.LogoName);
                            }
                        }
                    }
                    // Only the block built by this call has its HAlign values set from the column
                    // index.
                    if (isHeader)
                    {
                        int numColumns = mCurrentReport.Header.Count;
                        for (int column = 0; column < numColumns; column++)
                        {
                            foreach (StemElement element in mCurrentReport.Header[column])
                            {
                                switch (column)
                                {
                                    case 0:
                                        element.HAlign = 0;
                                        break;
                                    case 1:
                                        element.HAlign = 1;
                                        break;
                                    case 2:
                                        element.HAlign = 2;
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        int numColumns = mCurrentReport.Footer.Count;
                        for (int column = 0; column < numColumns; column++)
                        {
                            foreach (StemElement element in mCurrentReport.Footer[column])
                            {
                                switch (column)
                                {
                                    case 0:
                                        element.HAlign = 0;
                                        break;
                                    case 1:
                                        element.HAlign = 1;
                                        break;
                                    case 2:
                                        element.HAlign = 2;
                                        break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, BraveRex.Properties.Resources.DocumentError, MessageBoxButton.OK);
                }
            }
        }
		
		/// <summary>
		/// Discards the image names that the other overload reports.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ParseHTML(string path)
        {
            List<string> imageNames;
            ParseHTML(path, out imageNames);
        }

		/// <summary>
		/// Parses one HTML template and feeds each element to CallbackParser.ComeElement2, which
		/// writes into mCurrentReport using curReplacer and mETypeOfGenerate. imageNames stays null
		/// when the path is null or parsing throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ParseHTML(string path, out List<string> imageNames)
        {
            imageNames = null;
            if (path == null)
                return;
            CallbackParser callbackPazser = new CallbackParser(this, mCurrentReport, curReplacer, mETypeOfGenerate);
            // The template directory is everything before the last backslash, so C:\t\a.htm gives
            // C:\t. With no backslash, or one at index 0, the parser's pathToTemplate is left
            // unset.
            int lastSlash = path.LastIndexOf('\\');
            if (lastSlash > 0)
                callbackPazser.pathToTemplate = path.Substring(0, lastSlash);
            if (mETypeOfGenerate == CallbackParser.eGenerate.egRTFPreview)
                callbackPazser.currentReportSimple = mCurrentReportSimple;

            HTMLParser parser = new HTMLParser(path, new Action<HTMLElement>(callbackPazser.ComeElement2), curReplacer);
            // The Arial file is registered before parsing, so fonts requested during the parse can
            // use the embedded cache.
            isArialInitialized = InitializeSystemFont(ReportFactory.sArialFontFilename);
            try
            {
                parser.Parse();
                imageNames = callbackPazser.Images;
                // curReplacer must be non-null here. Any exception from the parse or from this
                // call is shown in a message box instead of being thrown.
                curReplacer.RestoreRemovedStrings();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(BraveRex.Properties.Resources.Error, ex.Message), BraveRex.Properties.Resources.Error, MessageBoxButton.OK);
            }
        }

		/// <summary>
		/// Returns a cached Arial font for the size and style. For example, two calls with (12, 0)
		/// return the same instance. Without registration the font is requested by name only; with
		/// it, an empty encoding and embedding on are used, and each mode has its own cache.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public Font GetFont(float size, int style)
        {
            Font sizedFont;
            if (!isArialInitialized)
            {
                sizedFont = mFontsTemp.GetFont(size, style);
                if (sizedFont == null)
                {
                    sizedFont = FontFactory.GetFont("Arial", size, style);
                    mFontsTemp.PutFont(size, style, sizedFont);
                }
            }
            else
            {
                sizedFont = mFonts.GetFont(size, style);
                if (sizedFont == null)
                {
                    sizedFont = FontFactory.GetFont("Arial", "", true, size, style);
                    mFonts.PutFont(size, style, sizedFont);
                }
            }
            return sizedFont;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool InitializeSystemFont(string fontFileName)
        {
            // Once registration has succeeded, later calls return true without registering again.
            if (isArialInitialized)
                return true;

            try
            {
                // Registers the font file from the font folder with iText's FontFactory. A failure
                // is shown to the user and reported as false, so GetFont keeps using the name-only
                // cache.
                FontFactory.Register(Path.Combine(BraveRex.Reporting.ReportFactory.GetFontFolderPath(), fontFileName));
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, BraveRex.Properties.Resources.FontInitializationError, MessageBoxButton.OK);
                return false;
            }
        }

        #region interface Preview

		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void CalcNotePageOnLoad()
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void GeneratePreviewPage(StringReplacer replacer)
        {
            // A null replacer does nothing. mIsPreviewPageMode is true only while the page content
            // is generated.
            mPreviewReplacer = replacer;
            if (mPreviewReplacer == null) return;
            mIsPreviewPageMode = true;
            GeneratePreviewPageContent();
            mIsPreviewPageMode = false;
        }

        #endregion
    }
}
