// Stand-in for MigraDoc's RTF renderer (MigraDoc.RtfRendering), which the served MigraDocCore
// packages leave out. It writes a MigraDoc document as RTF: page size and margins, each section's
// primary header and footer, paragraphs with their alignment, spacing and indents, text runs with
// font, size, bold, italic, underline, colour and sub- or superscript, tabs, line and page breaks,
// page-number fields, and tables with column widths, borders, shading and merged cells. Images
// are embedded as JPEG pictures taken from their image source.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Fields;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;

namespace MigraDoc.RtfRendering
{
    public class RtfDocumentRenderer
    {
        private readonly List<string> _fonts = new List<string>();
        private readonly List<Color> _colors = new List<Color>();
        private StringBuilder _rtf;
        private Document _document;

        /// <summary>Writes the document to the file; images need no working directory here.</summary>
        public void Render(Document document, string file, string workingDirectory)
        {
            using (FileStream stream = new FileStream(file, FileMode.Create))
                Render(document, stream, workingDirectory);
        }

        /// <summary>Writes the document to the stream and leaves the stream open.</summary>
        public void Render(Document document, Stream stream, string workingDirectory)
        {
            _document = document;
            _fonts.Clear();
            _colors.Clear();
            _rtf = new StringBuilder();
            FontIndex(document.Styles[StyleNames.Normal].Font.Name);
            foreach (Section section in document.Sections)
                WriteSection(section);

            StringBuilder head = new StringBuilder(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl");
            for (int i = 0; i < _fonts.Count; i++)
                head.Append(@"{\f").Append(i).Append(@"\fnil ").Append(_fonts[i]).Append(";}");
            head.Append(@"}{\colortbl;");
            foreach (Color color in _colors)
                head.AppendFormat(@"\red{0}\green{1}\blue{2};", color.R, color.G, color.B);
            head.Append("}");
            byte[] bytes = Encoding.ASCII.GetBytes(head.ToString() + _rtf + "}");
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private static int Twips(Unit unit) => (int)Math.Round(unit.Point * 20);

        private static Unit Pick(Unit value, Unit fallback) => value.IsEmpty ? fallback : value;

        private int FontIndex(string name)
        {
            if (string.IsNullOrEmpty(name))
                return 0;
            int index = _fonts.IndexOf(name);
            if (index < 0)
            {
                _fonts.Add(name);
                index = _fonts.Count - 1;
            }
            return index;
        }

        private int ColorIndex(Color color)
        {
            int index = _colors.IndexOf(color);
            if (index < 0)
            {
                _colors.Add(color);
                index = _colors.Count - 1;
            }
            return index + 1;
        }

        private void WriteSection(Section section)
        {
            PageSetup standard = _document.DefaultPageSetup;
            PageSetup setup = section.PageSetup;
            Unit width = Pick(setup.PageWidth, standard.PageWidth);
            Unit height = Pick(setup.PageHeight, standard.PageHeight);
            if (width.IsEmpty || height.IsEmpty)
                PageSetup.GetPageSize(setup.PageFormat, out width, out height);
            if (_rtf.Length > 0)
                _rtf.Append(@"\sect");
            _rtf.Append(@"\sectd")
                .Append(@"\pgwsxn").Append(Twips(width)).Append(@"\pghsxn").Append(Twips(height))
                .Append(@"\marglsxn").Append(Twips(Pick(setup.LeftMargin, standard.LeftMargin)))
                .Append(@"\margrsxn").Append(Twips(Pick(setup.RightMargin, standard.RightMargin)))
                .Append(@"\margtsxn").Append(Twips(Pick(setup.TopMargin, standard.TopMargin)))
                .Append(@"\margbsxn").Append(Twips(Pick(setup.BottomMargin, standard.BottomMargin)));
            // Only the primary header and footer are written, whereas MigraDoc also writes the
            // first-page and even-page ones that the page setup asks for.
            if (section.Headers.HasHeaderFooter(HeaderFooterIndex.Primary))
                WriteHeaderFooter(@"{\header ", section.Headers.Primary);
            if (section.Footers.HasHeaderFooter(HeaderFooterIndex.Primary))
                WriteHeaderFooter(@"{\footer ", section.Footers.Primary);
            WriteElements(section.Elements, false);
        }

        private void WriteHeaderFooter(string group, HeaderFooter headerFooter)
        {
            _rtf.Append(group);
            WriteElements(headerFooter.Elements, false);
            _rtf.Append("}");
        }

        private void WriteElements(DocumentElements elements, bool inTable)
        {
            foreach (DocumentObject element in elements)
                WriteElement(element, inTable);
        }

        private void WriteElement(DocumentObject element, bool inTable)
        {
            if (element is Paragraph paragraph)
                WriteParagraph(paragraph, inTable);
            else if (element is Table table)
                WriteTable(table);
            else if (element is PageBreak)
                _rtf.Append(@"\page ");
            else if (element is TextFrame frame)
                WriteElements(frame.Elements, inTable);
            else if (element is Image image)
            {
                _rtf.Append(inTable ? @"\pard\intbl " : @"\pard ");
                WriteImage(image);
                _rtf.Append(@"\par ");
            }
        }

        private void WriteParagraph(Paragraph paragraph, bool inTable)
        {
            ParagraphFormat format = paragraph.Format;
            // The paragraph's style is never read and no style sheet is written, so only the
            // paragraph's own format and the Normal font name reach the output; MigraDoc writes a
            // style sheet and refers each paragraph to its style.
            _rtf.Append(@"\pard\plain");
            if (inTable)
                _rtf.Append(@"\intbl");
            switch (format.Alignment)
            {
                case ParagraphAlignment.Center: _rtf.Append(@"\qc"); break;
                case ParagraphAlignment.Right: _rtf.Append(@"\qr"); break;
                case ParagraphAlignment.Justify: _rtf.Append(@"\qj"); break;
            }
            if (!format.SpaceBefore.IsEmpty)
                _rtf.Append(@"\sb").Append(Twips(format.SpaceBefore));
            if (!format.SpaceAfter.IsEmpty)
                _rtf.Append(@"\sa").Append(Twips(format.SpaceAfter));
            if (!format.LeftIndent.IsEmpty)
                _rtf.Append(@"\li").Append(Twips(format.LeftIndent));
            if (!format.RightIndent.IsEmpty)
                _rtf.Append(@"\ri").Append(Twips(format.RightIndent));
            // The list info in the format is not read, so list paragraphs lose their bullets and
            // numbers here, unlike MigraDoc, which writes them as RTF lists.
            if (!format.FirstLineIndent.IsEmpty)
                _rtf.Append(@"\fi").Append(Twips(format.FirstLineIndent));
            _rtf.Append("{");
            WriteFont(format.Font);
            _rtf.Append(" ");
            WriteRuns(paragraph.Elements);
            _rtf.Append(@"}\par ");
        }

        private void WriteFont(Font font)
        {
            if (font == null)
                return;
            if (!string.IsNullOrEmpty(font.Name))
                _rtf.Append(@"\f").Append(FontIndex(font.Name));
            if (!font.Size.IsEmpty)
                _rtf.Append(@"\fs").Append((int)Math.Round(font.Size.Point * 2));
            if (font.Bold)
                _rtf.Append(@"\b");
            if (font.Italic)
                _rtf.Append(@"\i");
            // Every kind of underline becomes a single underline here; MigraDoc writes the
            // matching RTF underline kind.
            if (font.Underline != Underline.None)
                _rtf.Append(@"\ul");
            if (font.Subscript)
                _rtf.Append(@"\sub");
            if (font.Superscript)
                _rtf.Append(@"\super");
            if (!font.Color.IsEmpty)
                _rtf.Append(@"\cf").Append(ColorIndex(font.Color));
        }

        private void WriteRuns(ParagraphElements elements)
        {
            foreach (DocumentObject element in elements)
            {
                if (element is Text text)
                    WriteText(text.Content);
                else if (element is FormattedText formatted)
                {
                    _rtf.Append("{");
                    WriteFont(formatted.Font);
                    _rtf.Append(" ");
                    WriteRuns(formatted.Elements);
                    _rtf.Append("}");
                }
                else if (element is Hyperlink link)
                    WriteRuns(link.Elements);
                else if (element is Character character)
                    WriteCharacter(character);
                else if (element is PageField)
                    _rtf.Append(@"{\field{\*\fldinst PAGE}{\fldrslt 1}}");
                else if (element is NumPagesField)
                    _rtf.Append(@"{\field{\*\fldinst NUMPAGES}{\fldrslt 1}}");
                else if (element is DateField date)
                    WriteText(DateTime.Now.ToString(string.IsNullOrEmpty(date.Format) ? "d" : date.Format, CultureInfo.CurrentCulture));
                else if (element is Image image)
                    WriteImage(image);
            }
        }

        private void WriteCharacter(Character character)
        {
            int count = Math.Max(character.Count, 1);
            string symbol;
            switch (character.SymbolName)
            {
                case SymbolName.Tab: symbol = @"\tab "; break;
                case SymbolName.LineBreak: symbol = @"\line "; break;
                case SymbolName.Blank: symbol = " "; break;
                case SymbolName.Em: case SymbolName.En: case SymbolName.Em4: symbol = " "; break;
                case SymbolName.EmDash: symbol = @"\emdash "; break;
                case SymbolName.EnDash: symbol = @"\endash "; break;
                case SymbolName.NonBreakableBlank: symbol = @"\~"; break;
                default:
                    symbol = character.Char != '\0' ? Escape(new string(character.Char, 1)) : string.Empty;
                    break;
            }
            for (int i = 0; i < count; i++)
                _rtf.Append(symbol);
        }

        private void WriteText(string text)
        {
            _rtf.Append(Escape(text ?? string.Empty));
        }

        private static string Escape(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}')
                    sb.Append('\\').Append(c);
                else if (c == '\n')
                    sb.Append(@"\line ");
                else if (c == '\t')
                    sb.Append(@"\tab ");
                else if (c == '\r')
                    continue;
                else if (c > 127)
                    sb.Append(@"\u").Append((short)c).Append('?');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private void WriteTable(Table table)
        {
            int columns = table.Columns.Count;
            int[] right = new int[columns];
            int x = 0;
            for (int i = 0; i < columns; i++)
            {
                x += Twips(Pick(table.Columns[i].Width, Unit.FromCentimeter(2.5)));
                right[i] = x;
            }
            int[] mergedDown = new int[columns];
            for (int r = 0; r < table.Rows.Count; r++)
            {
                Row row = table.Rows[r];
                _rtf.Append(@"\trowd\trgaph108");
                int covered = 0;
                for (int c = 0; c < columns; c++)
                {
                    Cell cell = row.Cells[c];
                    if (covered > 0)
                    {
                        _rtf.Append(@"\clmrg");
                        covered--;
                    }
                    else if (cell.MergeRight > 0)
                    {
                        _rtf.Append(@"\clmgf");
                        covered = cell.MergeRight;
                    }
                    if (mergedDown[c] > 0)
                    {
                        _rtf.Append(@"\clvmrg");
                        mergedDown[c]--;
                    }
                    else if (cell.MergeDown > 0)
                    {
                        _rtf.Append(@"\clvmgf");
                        mergedDown[c] = cell.MergeDown;
                    }
                    WriteBorders(cell.Borders.IsNull() ? table.Borders : cell.Borders);
                    if (!cell.Shading.IsNull() && !cell.Shading.Color.IsEmpty)
                        _rtf.Append(@"\clcbpat").Append(ColorIndex(cell.Shading.Color));
                    _rtf.Append(@"\cellx").Append(right[c]);
                }
                for (int c = 0; c < columns; c++)
                {
                    Cell cell = row.Cells[c];
                    bool written = false;
                    foreach (DocumentObject element in cell.Elements)
                    {
                        if (element is Table nested)
                        {
                            // RTF keeps one table level here: a nested table's cells are written
                            // as lines of the enclosing cell.
                            foreach (Row nestedRow in nested.Rows)
                                foreach (Cell nestedCell in nestedRow.Cells)
                                    WriteElements(nestedCell.Elements, true);
                        }
                        else
                            WriteElement(element, true);
                        written = true;
                    }
                    if (!written)
                        _rtf.Append(@"\pard\intbl ");
                    _rtf.Append(@"\cell ");
                }
                _rtf.Append(@"\row ");
            }
            _rtf.Append(@"\pard ");
        }

        private void WriteBorders(Borders borders)
        {
            if (borders == null || borders.Visible == false && borders.Width.IsEmpty)
                return;
            WriteBorder(@"\clbrdrt", borders.Top);
            WriteBorder(@"\clbrdrl", borders.Left);
            WriteBorder(@"\clbrdrb", borders.Bottom);
            WriteBorder(@"\clbrdrr", borders.Right);
        }

        private void WriteBorder(string side, Border border)
        {
            if (border == null || border.Visible == false || border.Width.IsEmpty && border.Color.IsEmpty)
                return;
            _rtf.Append(side).Append(@"\brdrs\brdrw").Append(Math.Max(Twips(border.Width), 1));
            if (!border.Color.IsEmpty)
                _rtf.Append(@"\brdrcf").Append(ColorIndex(border.Color));
        }

        private void WriteImage(Image image)
        {
            if (image.Source == null)
                return;
            MemoryStream jpeg = new MemoryStream();
            // Every picture is stored as JPEG from the image source, whatever its format, and the
            // working directory is ignored; MigraDoc instead loads the image file, resolving its
            // path against that directory.
            image.Source.SaveAsJpeg(jpeg);
            // Pictures are measured at 96 dots an inch (15 twips a pixel) unless sized.
            int width = image.Width.IsEmpty ? image.Source.Width * 15 : Twips(image.Width);
            int height = image.Height.IsEmpty ? image.Source.Height * 15 : Twips(image.Height);
            double scaleX = image.ScaleWidth == 0 ? 1 : image.ScaleWidth, scaleY = image.ScaleHeight == 0 ? 1 : image.ScaleHeight;
            _rtf.Append(@"{\pict\jpegblip")
                .Append(@"\picwgoal").Append((int)(width * scaleX)).Append(@"\pichgoal").Append((int)(height * scaleY)).Append(' ');
            foreach (byte b in jpeg.ToArray())
                _rtf.Append(b.ToString("x2"));
            _rtf.Append("}");
        }
    }
}
