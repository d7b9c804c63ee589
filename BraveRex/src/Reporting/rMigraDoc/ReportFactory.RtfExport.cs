/*
 * Builds an RTF report from a fresh Reporter document and renders it to the given path. The
 * header, with a demo-version banner when the app runs in demo mode, goes either into the
 * repeating page header or inline at the start of the last section. Each replacer's template is
 * then parsed into the document in turn, with curReplacer pointing at the one being parsed. Last,
 * the footer goes into the repeating page footer or is appended inline. This order matters: inline
 * header content must precede the parsed body, and the inline footer must follow it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using Font = MigraDocCore.DocumentObjectModel.Font;
using HeaderFooter = MigraDocCore.DocumentObjectModel.HeaderFooter;

namespace BraveRex.Reporting.rMigraDoc
{
    public partial class ReportFactory : global::BraveRex.Reporting.ReportFactory, IEnumerable<StringReplacer>, IEnumerable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GenerateRTF(string path)
        {
            Document document;
            double sectionWidth;
            Section section = null;
            Table headerTable;
            Table footerTable;
            AppType appType;
            bool isDemo;
            Paragraph paragraph;
            double height;
            Point size;
            HeaderFooter headerContent;

            PathToRTF = path;
            HDKFBOMOEBLHFPAMHGMGDDGLGICCLOJBOKEB = CallbackParser.eGenerate.egRTF;
            // Replacer mode is switched on only when CalcNotePage is neither null nor empty.
            SetAllReplacersMode(!string.IsNullOrEmpty(CalcNotePage));
            // Any Reporter left over from an earlier call is disposed before a new one replaces
            // it.
            if (CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD != null)
            {
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Dispose();
                CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD = null;
            }
            CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD = new Reporter();
            CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.DemoVersionFont = new Font("FONT_NAME_A", 36);
            CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.CreateDocument();
            PrepareDocument();
            document = CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.mDocument;
            sectionWidth = 0.0;
            if (document != null)
            {
                // The usable width is the page width minus both margins, in points; for example
                // 595 - 72 - 72 = 451. If the document is null, the width stays 0 and the section
                // stays null, so both the header and footer steps are skipped.
                sectionWidth = (float)document.PageSetup.PageWidth.Point - (float)document.PageSetup.LeftMargin.Point - (float)document.PageSetup.RightMargin.Point;
                section = (Section)document.LastSection;
            }
            if (section != null && CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Header != null)
            {
                headerTable = ((FooterOrHeader)CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Header).GetAsTable(sectionWidth);
                // The banner is used only for EC2RC in EC2 demo mode or for EC3SC in EC3 demo
                // mode; for any other app type isDemo is false.
                appType = GetAppType();
                if (appType == AppType.EC2RC)
                {
                    isDemo = Workspace.IsEC2DemoMode;
                }
                else
                {
                    isDemo = appType == AppType.EC3SC && Workspace.IsEC3DemoMode;
                }
                if (CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.HeaderOnEveryPage)
                {
                    // Height adds up the measured heights of the banner and the header table and
                    // becomes the top margin, so the body starts below the repeating header; for
                    // example, a 40 banner plus a 60 table gives a top margin of 100.
                    height = 0.0;
                    paragraph = null;
                    if (isDemo)
                    {
                        paragraph = new Paragraph();
                        paragraph.AddFormattedText(CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.DemoVersionString, CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.DemoVersionFont);
                        paragraph.Format.Alignment = ParagraphAlignment.Center;
                        size = PlaceHeaderOrFooterTable(section, paragraph);
                        height = size.Y;
                    }
                    if (headerTable != null)
                    {
                        size = PlaceHeaderOrFooterTable(section, headerTable);
                        height += size.Y;
                    }
                    // When there is neither a banner nor a table, the top margin is left
                    // unchanged.
                    if (paragraph != null || headerTable != null)
                    {
                        section.PageSetup.TopMargin = height;
                        headerContent = section.Headers.Primary;
                        if (paragraph != null)
                        {
                            headerContent.Add(paragraph);
                        }
                        if (headerTable != null)
                        {
                            headerContent.Add(headerTable);
                        }
                    }
                }
                else
                {
                    // Without a repeating header, the banner and table become ordinary section
                    // content, shown once before the parsed templates.
                    if (isDemo)
                    {
                        paragraph = section.AddParagraph();
                        paragraph.AddFormattedText(CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.DemoVersionString, CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.DemoVersionFont);
                        paragraph.Format.Alignment = ParagraphAlignment.Center;
                    }
                    if (headerTable != null)
                    {
                        section.Add(headerTable);
                    }
                }
            }
            // Inline Template text takes precedence; only when it is null or empty is the template
            // read from PathToTemplateFull.
            foreach (StringReplacer stringReplacer in mReplacers)
            {
                curReplacer = stringReplacer;
                if (!string.IsNullOrEmpty(stringReplacer.Template))
                {
                    ParseHTML(stringReplacer.PathToTemplate, stringReplacer.Template);
                }
                else
                {
                    ParseHTML(stringReplacer.PathToTemplateFull);
                }
            }
            // curReplacer is cleared so it refers to a replacer only while that replacer is being
            // parsed.
            curReplacer = null;
            if (section != null && CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Footer != null)
            {
                footerTable = ((FooterOrHeader)CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Footer).GetAsTable(sectionWidth);
                if (footerTable != null)
                {
                    if (CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.FooterOnEveryPage)
                    {
                        size = PlaceHeaderOrFooterTable(section, footerTable);
                        // The bottom margin is set to the footer's measured height so body text
                        // does not run under the repeating footer.
                        section.PageSetup.BottomMargin = size.Y;
                        headerContent = section.Footers.Primary;
                        headerContent.Add(footerTable);
                    }
                    else
                    {
                        // An inline footer is a text paragraph followed by the table, both
                        // appended after the body.
                        paragraph = section.AddParagraph();
                        paragraph.AddFormattedText("FOOTER_TEXT", new Font("FONT_NAME_B", 12));
                        section.Add(footerTable);
                    }
                }
            }
            CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.RenderRTF(path);
        }
    }
}
