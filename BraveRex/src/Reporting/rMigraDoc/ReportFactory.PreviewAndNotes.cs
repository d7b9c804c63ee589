/*
 * Renders the personalised header and footer into the note preview and reloads saved notes
 * together with their section replacers. GeneratePreviewHeaderFooter builds the header and then
 * the footer, each in its own short-lived Reporter: it renders RTF to memory and loads the result
 * into both the full and simple preview documents. LoadNotes reads a length-prefixed stream: first
 * a serialized list of section descriptions, then one XamlPackage block for full mode and one for
 * simple mode. It matches loaded sections to those descriptions by position and rebuilds
 * mReplacers from the full-mode pass only. Both methods share the reporter field, mReplacers and
 * the CalcNotePage documents.
 */
using BraveRex;
using BraveRex.Reporting;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using Document = MigraDocCore.DocumentObjectModel.Document;
using Unit = MigraDocCore.DocumentObjectModel.Unit;
using UnitType = MigraDocCore.DocumentObjectModel.UnitType;

namespace BraveRex.Reporting.rMigraDoc
{
    public partial class ReportFactory : BraveRex.Reporting.ReportFactory, IEnumerable<StringReplacer>
    {
        /// <summary>
        /// Rebuilds only when the personalisation has been marked changed, and clears that flag at
        /// the end, so repeated calls with no change do nothing. The header pass runs before the
        /// footer pass so the header replacer can be inserted at index 0 and the footer appended
        /// after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GeneratePreviewHeaderFooter()
        {
            if (IsPersonalisationChanged == false)
                return;
            // Any existing reporter is disposed first, because the field is replaced by a fresh
            // Reporter for each pass.
            if (CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD != null)
            {
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Dispose();
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD = null;
            }
            // These A4 values are overwritten by the reporter's own page size before they are used
            // to restore it.
            Unit hUnit = new Unit(29.7, UnitType.Centimeter);
            Unit dUnit = new Unit(21, UnitType.Centimeter);

            // The old header replacer and header sections are removed from both documents before
            // rendering, so a rebuilt header replaces the old one instead of being added a second
            // time.
            RemoveReplacerWithoutSection(ReportFactory.HeaderSectionName);
            FlowDocumentExtentions.RemoveSection(CalcNotePage.FullDoc.Blocks, ReportFactory.HeaderSectionName);
            FlowDocumentExtentions.RemoveSection(CalcNotePage.SimpleDoc.Blocks, ReportFactory.HeaderSectionName);
            CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD = new Reporter();
            using (MemoryStream renderStream = new MemoryStream())
            {
                // The reporter's page size is saved and then forced to 842 by 716 points while
                // rendering; it is written back after the preview has been loaded.
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.HeaderFooterMode();
                hUnit = CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument.DefaultPageSetup.PageHeight;
                dUnit = CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument.DefaultPageSetup.PageWidth;
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument.DefaultPageSetup.PageHeight = Unit.FromPoint(842);
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument.DefaultPageSetup.PageWidth = Unit.FromPoint(716);
                // IsHeader is set to true here and to false in the footer pass, so the shared code
                // can tell which part is being built.
                IsHeader = true;
                Document calcDoc = CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument;
                double widthInPoints = 0;
                MigraDocCore.DocumentObjectModel.Section sectionHF = null;
                if (calcDoc != null)
                {
                    // The table width is the page width less both margins; for example, 716 - 50 -
                    // 50 gives 616 points.
                    widthInPoints = calcDoc.DefaultPageSetup.PageWidth.Point - calcDoc.DefaultPageSetup.LeftMargin.Point - calcDoc.DefaultPageSetup.RightMargin.Point;
                    sectionHF = calcDoc.AddSection();
                }
                if (CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Header != null && sectionHF != null)
                {
                    // When the header cannot be cloned as a table, a placeholder paragraph in
                    // 1-point Arial is added, so the section still exists in the rendered output.
                    MigraDocCore.DocumentObjectModel.Tables.Table headerTable = (MigraDocCore.DocumentObjectModel.Tables.Table)CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Header.Clone(widthInPoints, true, true);
                    if (headerTable != null)
                    {
                        sectionHF.Add(headerTable);
                    }
                    else
                    {
                        MigraDocCore.DocumentObjectModel.Paragraph paragraphHF = sectionHF.AddParagraph();
                        MigraDocCore.DocumentObjectModel.Font myFont = new MigraDocCore.DocumentObjectModel.Font(DriverConstants.ARIAL, 1);
                        paragraphHF.AddFormattedText(DriverConstants.NOTE_LIVELINK_HEADER, myFont);
                    }
                    // The replacer is marked HasSection and named after the header section, which
                    // lets later lookups find this section by name.
                    StringReplacer replacerHFHeader = new StringReplacer();
                    replacerHFHeader.HasSection = true;
                    replacerHFHeader.Name = ReportFactory.HeaderSectionName;
                    InsertReplacer(0, replacerHFHeader);
                }
                // The RTF is rendered once into memory and copied to a byte array, so the same
                // content can be read twice.
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.RenderRTF(renderStream);
                byte[] data = renderStream.ToArray();
                using (MemoryStream formatStream = new MemoryStream(data))
                {
                    // isHeaderOrFooter stays true only while the two preview sections are loaded,
                    // and is cleared as soon as both are done.
                    isHeaderOrFooter = true;
                    LoadPreviewSection(formatStream, ReportFactory.HeaderSectionName, 0, CalcNotePage.FullDoc);
                    // The stream is rewound because the first load reads it to the end; without
                    // the rewind the simple document would get nothing.
                    formatStream.Seek(0, System.IO.SeekOrigin.Begin);
                    LoadPreviewSection(formatStream, ReportFactory.HeaderSectionName, 0, CalcNotePage.SimpleDoc);
                    formatStream.Close();
                }
                isHeaderOrFooter = false;
            }
            Section sectionHeader;
            // Images in the full-mode header section are tagged with LogoName; the simple document
            // is not searched here.
            if (FlowDocumentExtentions.ContainSection(CalcNotePage.FullDoc.Blocks, ReportFactory.HeaderSectionName, out sectionHeader))
            {
                Image[] images = FlowDocumentExtentions.Images(sectionHeader.Blocks);
                foreach (Image image in images)
                {
                    image.Tag = LogoName;
                }
            }
            // The saved page size is written back before the reporter is disposed.
            if (CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD != null)
            {
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument.DefaultPageSetup.PageHeight = hUnit;
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument.DefaultPageSetup.PageWidth = dUnit;
            }
            if (CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD != null)
            {
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Dispose();
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD = null;
            }

            // The footer pass mirrors the header pass; it differs only in the section name, in
            // IsHeader being false, and in where its replacer is inserted.
            RemoveReplacerWithoutSection(ReportFactory.FooterSectionName);
            FlowDocumentExtentions.RemoveSection(CalcNotePage.FullDoc.Blocks, ReportFactory.FooterSectionName);
            FlowDocumentExtentions.RemoveSection(CalcNotePage.SimpleDoc.Blocks, ReportFactory.FooterSectionName);
            CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD = new Reporter();
            using (MemoryStream renderStream = new MemoryStream())
            {
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.HeaderFooterMode();
                hUnit = CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument.DefaultPageSetup.PageHeight;
                dUnit = CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument.DefaultPageSetup.PageWidth;
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument.DefaultPageSetup.PageHeight = Unit.FromPoint(842);
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument.DefaultPageSetup.PageWidth = Unit.FromPoint(716);
                IsHeader = false;
                Document calcDoc = CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument;
                double widthInPoints = 0;
                MigraDocCore.DocumentObjectModel.Section sectionHF = null;
                if (calcDoc != null)
                {
                    widthInPoints = calcDoc.DefaultPageSetup.PageWidth.Point - calcDoc.DefaultPageSetup.LeftMargin.Point - calcDoc.DefaultPageSetup.RightMargin.Point;
                    sectionHF = calcDoc.AddSection();
                }
                // This checks calcDoc instead of sectionHF; sectionHF is assigned only inside the
                // calcDoc null check above.
                if (CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Footer != null && calcDoc != null)
                {
                    MigraDocCore.DocumentObjectModel.Tables.Table footerTable = (MigraDocCore.DocumentObjectModel.Tables.Table)CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Footer.Clone(widthInPoints, true, true);
                    if (footerTable != null)
                    {
                        sectionHF.Add(footerTable);
                    }
                    else
                    {
                        MigraDocCore.DocumentObjectModel.Paragraph paragraphHF = sectionHF.AddParagraph();
                        MigraDocCore.DocumentObjectModel.Font myFont = new MigraDocCore.DocumentObjectModel.Font(DriverConstants.ARIAL, 1);
                        paragraphHF.AddFormattedText(DriverConstants.NOTE_LIVELINK_HEADER, myFont);
                    }
                    StringReplacer replacerHFFooter = new StringReplacer();
                    replacerHFFooter.HasSection = true;
                    replacerHFFooter.Name = ReportFactory.FooterSectionName;
                    // The footer replacer is appended after all existing replacers, so it comes
                    // last in the order.
                    InsertReplacer(mReplacers.Count, replacerHFFooter);
                }
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.RenderRTF(renderStream);
                byte[] data = renderStream.ToArray();
                using (MemoryStream formatStream = new MemoryStream(data))
                {
                    isHeaderOrFooter = true;
                    // The load index is taken from mReplacers.Count after the footer replacer has
                    // been inserted.
                    LoadPreviewSection(formatStream, ReportFactory.FooterSectionName, mReplacers.Count, CalcNotePage.FullDoc);
                    formatStream.Seek(0, System.IO.SeekOrigin.Begin);
                    LoadPreviewSection(formatStream, ReportFactory.FooterSectionName, mReplacers.Count, CalcNotePage.SimpleDoc);
                    formatStream.Close();
                }
            }
            isHeaderOrFooter = false;
            Section sectionFooter;
            // As in the header pass, only the full-mode footer section has its images tagged with
            // LogoName.
            if (FlowDocumentExtentions.ContainSection(CalcNotePage.FullDoc.Blocks, ReportFactory.FooterSectionName, out sectionFooter))
            {
                Image[] images = FlowDocumentExtentions.Images(sectionFooter.Blocks);
                foreach (Image image in images)
                {
                    image.Tag = LogoName;
                }
            }
            // This footer reporter is not disposed here; it stays in the field with its page size
            // restored.
            if (CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD != null)
            {
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument.DefaultPageSetup.PageHeight = hUnit;
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument.DefaultPageSetup.PageWidth = dUnit;
            }
            IsPersonalisationChanged = false;
        }

        /// <summary>
        /// The stream holds an Int64 length and that many bytes of serialized section information,
        /// then two more length-prefixed XamlPackage blocks, full mode first and simple mode
        /// second. The replacers argument supplies existing replacers to reuse by section name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadNotes(Stream stream, ObservableCollection<StringReplacer> replacers)
        {
            // A null stream returns before anything is cleared, so the current notes and replacers
            // are left as they are.
            if (stream == null)
            {
                return;
            }
            if (CalcNotePage.FullDoc == null || CalcNotePage.SimpleDoc == null)
            {
                CalcNotePage.CheckFullSimpleMode();
            }
            // All replacers are cleared before reading; mReplacers is then refilled only from the
            // sections that were loaded.
            RemoveAllReplacers();
            using (BinaryReader reader = new BinaryReader(stream))
            {
                Int64 NoOfBytes = reader.ReadInt64();
                byte[] RTFTextBuffer = new byte[NoOfBytes];
                int BytesRead = reader.Read(RTFTextBuffer, 0, (int)NoOfBytes);

                ObservableCollection<Reporting.ReportFactory.SectionInfo> sectionInfo = null;
                using (MemoryStream formatStream = new MemoryStream(RTFTextBuffer))
                {
                    // Deserialization goes through SectionInfoBinder, which controls how type
                    // names in the data are resolved.
                    BinaryFormatter b = new BinaryFormatter { Binder = new SectionInfoBinder() };
                    sectionInfo = (ObservableCollection<Reporting.ReportFactory.SectionInfo>)b.Deserialize(formatStream);
                }
                // The current mode is saved because the loop switches to full mode and then to
                // simple mode, loading each one's document through richTextBox1.
                bool IsFullModeTemp = CalcNotePage.IsFullMode;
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
                    {
                        // The range covers the whole current document, so the Load below replaces
                        // its content completely.
                        TextRange notesRange = new TextRange(CalcNotePage.richTextBox1.Document.ContentStart, CalcNotePage.richTextBox1.Document.ContentEnd);
                        NoOfBytes = reader.ReadInt64();
                        // A zero length skips that mode, and its document keeps the content that
                        // CheckFullSimpleMode gave it.
                        if (NoOfBytes == 0)
                        {
                            continue;
                        }

                        RTFTextBuffer = new byte[NoOfBytes];
                        BytesRead = reader.Read(RTFTextBuffer, 0, (int)NoOfBytes);

                        using (MemoryStream formatStream = new MemoryStream(RTFTextBuffer))
                        {
                            notesRange.Load(formatStream, System.Windows.DataFormats.XamlPackage);
                        }

                        Section[] sections = FlowDocumentExtentions.Sections(CalcNotePage.richTextBox1.Document.Blocks);
                        // When there are exactly two descriptions and both have no name, they are
                        // treated as header and footer and named with the driver constants.
                        if (sectionInfo.Count == 2)
                        {
                            if (sectionInfo[0].Name == null && sectionInfo[1].Name == null)
                            {
                                sectionInfo[0].Name = DriverConstants.MIGRADOC_HEADER_NAME;
                                sectionInfo[1].Name = DriverConstants.MIGRADOC_FOOTER_NAME;
                            }
                        }

                        // Sections are matched to descriptions by position, which only works when
                        // the counts are equal; otherwise the loaded document is cleared.
                        if (sectionInfo != null && sections.GetLength(0) == sectionInfo.Count)
                        {
                            int sectionCount = sections.GetLength(0);
                            for (int i2 = 0; i2 < sectionCount; i2++)
                            {
                                string datasourceName = sectionInfo[i2].Name;
                                sections[i2].Tag = datasourceName;
                                sections[i2].MouseEnter += new MouseEventHandler(MouseUnderSection);
                                sections[i2].MouseLeave += new MouseEventHandler(MouseLeaveSection);
                                sections[i2].MouseDown += new MouseButtonEventHandler(MouseDownSection);
                                // Every matched section is tagged with its name, gets the mouse
                                // handlers, and is drawn with the borderless style in both modes.
                                sections[i2].Style = CalcNotePage.Resources[DriverConstants.BORDERLESS_TEXTBOX] as Style;

                                // Replacers are rebuilt only in the full-mode pass, so each
                                // section adds at most one replacer even though it is loaded
                                // twice.
                                if (i == 0)
                                {
                                    bool stringFound = false;
                                    StringReplacer newReplacer = null;
                                    // The first passed replacer whose Name equals the section name
                                    // is reused; null entries are skipped.
                                    if (replacers != null && replacers.Count > 0)
                                    {
                                        for (int i3 = 0; i3 < replacers.Count; ++i3)
                                        {
                                            if (replacers[i3] != null && replacers[i3].Name == datasourceName)
                                            {
                                                stringFound = true;
                                                newReplacer = replacers[i3];
                                                break;
                                            }
                                        }
                                    }
                                    Image[] pictureLocations;
                                    if (stringFound)
                                    {
                                        newReplacer.HasSection = true;
                                        mReplacers.Add(newReplacer);
                                        pictureLocations = FlowDocumentExtentions.Images(sections[i2].Blocks);
                                        if (sectionInfo[i2].Images != null)
                                        {
                                            // Images are restored only when the number of images
                                            // found matches the saved list, and they are paired in
                                            // order.
                                            if (pictureLocations.Length == sectionInfo[i2].Images.Count)
                                            {
                                                int countPictureLocs = pictureLocations.Length;
                                                for (int it = 0; it < countPictureLocs; ++it)
                                                {
                                                    string imageName = sectionInfo[i2].Images[it];
                                                    pictureLocations[it].Tag = imageName;
                                                    // Images named CallbackParser.StaticImage are tagged
                                                    // but not stored; every other image has its bytes
                                                    // put in ImageStore and registered on the replacer.
                                                    if (imageName != CallbackParser.StaticImage)
                                                    {
                                                        byte[] imageBuffer = ImageToByteArray(pictureLocations[it]);
                                                        newReplacer.AddReplacementImage(imageName, ImageStore.PutImage(imageBuffer));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With no matching replacer, the first section becomes the
                                        // header and the last becomes the footer; middle sections
                                        // keep their saved name. For example, three unmatched
                                        // sections are named header, saved name, footer, and a
                                        // single section is named header.
                                        if (i2 == 0)
                                        {
                                            datasourceName = ReportFactory.HeaderSectionName;
                                        }
                                        else if (i2 == sectionCount - 1)
                                        {
                                            datasourceName = ReportFactory.FooterSectionName;
                                        }
                                        StringReplacer tempReplacer = new StringReplacer();
                                        tempReplacer.HasSection = true;
                                        tempReplacer.Name = datasourceName;
                                        newReplacer = tempReplacer;
                                        mReplacers.Add(newReplacer);
                                        // Images in a newly created section are all tagged
                                        // LogoName.
                                        pictureLocations = FlowDocumentExtentions.Images(sections[i2].Blocks);
                                        Image[] picLocs = pictureLocations;
                                        foreach (Image pic in picLocs)
                                        {
                                            pic.Tag = LogoName;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            CalcNotePage.richTextBox1.Document.Blocks.Clear();
                        }
                    }
                }
                // Full mode is switched back on only if it was active before; otherwise the page
                // stays in simple mode, which the loop switched to last.
                if (IsFullModeTemp)
                {
                    CalcNotePage.radioButton1.IsChecked = true;
                    CalcNotePage.radioButton2.IsChecked = false;
                    CalcNotePage.CheckFullSimpleMode();
                }
            }
            // The header section is selected as the current block after loading, even when the
            // stream was empty of notes.
            SetCurrentBlock(ReportFactory.HeaderSectionName);
        }
    }
}
