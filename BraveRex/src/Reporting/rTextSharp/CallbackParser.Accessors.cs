/*
 * Wraps single string, collection, iText, WPF and report operations in internal static helpers for
 * the rest of CallbackParser. Each helper takes loosely typed object arguments, casts them to the
 * concrete type, and makes one call or property access, boxing any reference result back to
 * object. A wrong argument type raises InvalidCastException at the cast, and a null argument
 * usually fails at the member access that follows. Two iText table models have their own helpers:
 * the legacy Table and Cell pair, and PdfPTable and PdfPCell, whose helpers carry "Pdf" in their
 * names. The nested StyleEntry holds one named style: a name, text, optional numbers and a font.
 */
namespace BraveRex.Reporting.rTextSharp {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using BraveRex.Reporting;
    using iTextSharp.text;
    using Color = iTextSharp.text.BaseColor;
    using iTextSharp.text.pdf;
    using BraveRex.Properties;

    public partial class CallbackParser {
        /// <summary>
        /// NoInlining stops the JIT from inlining, so each helper stays a separate call frame. Both
        /// arguments are cast to string, which lets null through unchanged, so FindStyle receives
        /// null as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object CallFindStyle(object text, object name) {
            return FindStyle((string)text, (string)name);
        }

        /// <summary>
        /// Null text passes the cast and then throws NullReferenceException on Length; a non-string
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static int GetLength(object text) {
            return ((string)text).Length;
        }

        /// <summary>
        /// For example, "abcdef" with start 2 and length 3 gives "cde". Any range past the end of
        /// the string throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetSubstring(object text, int start, int length) {
            return ((string)text).Substring(start, length);
        }

        /// <summary>
        /// The styles decide which formats are accepted, so "FF" with NumberStyles.HexNumber parses
        /// to 255. Null text throws ArgumentNullException, malformed text throws FormatException,
        /// and a value beyond the int range throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static int ParseInt(object text, System.Globalization.NumberStyles styles) {
            return int.Parse((string)text, styles);
        }

        /// <summary>
        /// Uses the non-generic IEnumerator, so any enumerator works. It returns false once the
        /// sequence is exhausted, and the current item is then no longer valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static bool MoveNext(object enumerator) {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// The target must implement IDisposable or the cast throws before Dispose is reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void DisposeObject(object target) {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// Returns the Reporter's PDFWriter property unchanged, typed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetPdfWriter(object reporter) {
            return ((Reporter)reporter).PDFWriter;
        }

        /// <summary>
        /// Leading is the distance between baselines of consecutive lines in the phrase, in points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetLeading(object phrase, float value) {
            ((Phrase)phrase).Leading = value;
        }

        /// <summary>
        /// In PDF path semantics this only sets the current point of a new subpath. Nothing becomes
        /// visible until Stroke paints the path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void MoveTo(object content, float x, float y) {
            ((PdfContentByte)content).MoveTo(x, y);
        }

        /// <summary>
        /// Paints the path built since the last MoveTo with the current stroke settings, and then
        /// the path is ended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void Stroke(object content) {
            ((PdfContentByte)content).Stroke();
        }

        /// <summary>
        /// The BaseFont carries the glyph metrics that GetWidthPoint needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetBaseFont(object font) {
            return ((Font)font).BaseFont;
        }

        /// <summary>
        /// iText stores glyph widths in thousandths of the font size, so a glyph width of 500 at
        /// size 12 yields 6 points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float GetWidthPoint(object baseFont, int character, float fontSize) {
            return ((BaseFont)baseFont).GetWidthPoint(character, fontSize);
        }

        /// <summary>
        /// The int is one of iText's Element alignment constants, for example left, center, right
        /// or justified.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetAlignment(object paragraph, int value) {
            ((Paragraph)paragraph).Alignment = value;
        }

        /// <summary>
        /// Despite its name, this passes the string to StyleEntry.SetFamily.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void ApplyString(object entry, object value) {
            ((CallbackParser.StyleEntry)entry).SetFamily((string)value);
        }

        /// <summary>
        /// Casts the text to string and returns whatever StrToFloat gives for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float CallStrToFloat(object text) {
            return StrToFloat((string)text);
        }

        /// <summary>
        /// Asks the report factory for a font of the given size and integer style flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetFont(object factory, float size, int style) {
            return ((ReportFactory)factory).GetFont(size, style);
        }

        /// <summary>
        /// Stores the font on the style entry through SetFont. GetFromStyle reads the entry back
        /// through GetFont.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void ApplyFont(object entry, object font) {
            ((CallbackParser.StyleEntry)entry).SetFont((Font)font);
        }

        /// <summary>
        /// Size is in points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float GetFontSize(object font) {
            return ((Font)font).Size;
        }

        /// <summary>
        /// Looks up a dynamic block by its name. GetDynamicBlockByNum below looks one up by
        /// position instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetDynamicBlockByName(object replacer, object name) {
            return ((StringReplacer)replacer).GetDynamicBlockByName((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetDynamicBlockByNum(object replacer, int pos) {
            return ((StringReplacer)replacer).GetDynamicBlockByNum(pos);
        }

        /// <summary>
        /// Reports whether the replacer knows the key. GetReplacement reads the replacer's indexer
        /// for that key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static bool ContainsString(object replacer, object key) {
            return ((StringReplacer)replacer).ContainsString((string)key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetReplacement(object replacer, object key) {
            return ((StringReplacer)replacer)[(string)key];
        }

        /// <summary>
        /// ColoredString pairs text with an int colour. This helper returns only the text, and
        /// GetStringColor returns the colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetColoredText(object coloredString) {
            return ((ColoredString)coloredString).Text;
        }

        /// <summary>
        /// String concatenation treats null as empty, so "a", null and "c" give "ac" rather than
        /// throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object Concat(object first, object second, object third) {
            return ((string)first + (string)second + (string)third);
        }

        /// <summary>
        /// Replaces every occurrence, comparing ordinally. A null newValue removes the matches, and
        /// an empty or null oldValue throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object ReplaceString(object text, object oldValue, object newValue) {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static int GetStringColor(object coloredString) {
            return ((ColoredString)coloredString).Color;
        }

        /// <summary>
        /// The colour must be an iTextSharp BaseColor, which the Color alias at the top names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetFontColor(object font, object color) {
            ((Font)font).Color = (Color)color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetFontColor(object font) {
            return ((Font)font).Color;
        }

        /// <summary>
        /// True when the font's style flags include underline.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static bool IsUnderlined(object font) {
            return ((Font)font).IsUnderlined();
        }

        /// <summary>
        /// iText font style is a bit set: 1 is bold, 2 is italic, 4 is underline, 8 is
        /// strikethrough. Bold italic therefore reads as 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static int GetFontStyle(object font) {
            return ((Font)font).Style;
        }

        /// <summary>
        /// Passes the int style value to the font's SetStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetFontStyle(object font, int style) {
            ((Font)font).SetStyle(style);
        }

        /// <summary>
        /// True when the bold bit is set in the font's style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static bool IsBold(object font) {
            return ((Font)font).IsBold();
        }

        /// <summary>
        /// The mode is one of PdfContentByte's text render modes; the stroke width and colour
        /// matter only for modes that stroke. The returned object is the chunk itself, so calls can
        /// be chained.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object SetTextRenderMode(object chunk, int mode, float strokeWidth, object strokeColor) {
            return ((Chunk)chunk).SetTextRenderMode(mode, strokeWidth, (Color)strokeColor);
        }

        /// <summary>
        /// Size is in points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetFontSize(object font, float size) {
            ((Font)font).Size = size;
        }

        /// <summary>
        /// yPosition is measured from the baseline, so a negative value such as -2 draws the line
        /// two points below the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object SetUnderline(object chunk, float thickness, float yPosition) {
            return ((Chunk)chunk).SetUnderline(thickness, yPosition);
        }

        /// <summary>
        /// A positive rise lifts the chunk above the baseline, as for superscript. A negative rise
        /// lowers it, as for subscript.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object SetTextRise(object chunk, float rise) {
            return ((Chunk)chunk).SetTextRise(rise);
        }

        /// <summary>
        /// Removes leading and trailing white space and returns a new string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object Trim(object text) {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Indents only the first line, in points, on top of IndentationLeft.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetFirstLineIndent(object paragraph, float value) {
            ((Paragraph)paragraph).FirstLineIndent = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetIndentationLeft(object paragraph, float value) {
            ((Paragraph)paragraph).IndentationLeft = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetIndentationRight(object paragraph, float value) {
            ((Paragraph)paragraph).IndentationRight = value;
        }

        /// <summary>
        /// Uses the legacy Cell model. The returned bool is the one Cell.Add gives.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static bool AddToCell(object cell, object element) {
            return ((Cell)cell).Add((IElement)element);
        }

        /// <summary>
        /// SpacingBefore and SpacingAfter are vertical gaps in points around the paragraph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetSpacingBefore(object paragraph, float value) {
            ((Paragraph)paragraph).SpacingBefore = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetSpacingAfter(object paragraph, float value) {
            ((Paragraph)paragraph).SpacingAfter = value;
        }

        /// <summary>
        /// Reads the element's indexer by attribute name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetAttribute(object element, object name) {
            return ((HTMLElement)element)[(string)name];
        }

        /// <summary>
        /// Asks the replacer for the image registered under the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetReplacementImage(object replacer, object key) {
            return ((StringReplacer)replacer).GetReplacementImage((string)key);
        }

        /// <summary>
        /// ImageStore.Contains is called statically here, while GetStoredImage reads an ImageStore
        /// instance such as the one GetReportImages returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static bool ImageStoreContains(object key) {
            return ImageStore.Contains((string)key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetReportImages() {
            return ReportFactory.Images;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetStoredImage(object store, object key) {
            return ((ImageStore)store)[(string)key];
        }

        /// <summary>
        /// iText detects the image format from the bytes themselves. Data it cannot recognise
        /// raises an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetImageFromBytes(object data) {
            return iTextSharp.text.Image.GetInstance((byte[])data);
        }

        /// <summary>
        /// Scales width and height together, so 50 halves both sides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void ScalePercent(object image, float percent) {
            ((Image)image).ScalePercent(percent);
        }

        /// <summary>
        /// Adding elements to a PdfPCell puts it in iText's composite mode, where the added
        /// elements are laid out in order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void AddElementToCell(object cell, object element) {
            ((PdfPCell)cell).AddElement((IElement)element);
        }

        /// <summary>
        /// PlainWidth and PlainHeight are the image size after scaling, without any rotation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float GetPlainWidth(object image) {
            return ((Image)image).PlainWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float GetPlainHeight(object image) {
            return ((Image)image).PlainHeight;
        }

        /// <summary>
        /// Returns the bool the document gives for the page break.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static bool NewPage(object document) {
            return ((Document)document).NewPage();
        }

        /// <summary>
        /// The string is handed to iText's Image.GetInstance as a file name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetImageFromFile(object fileName) {
            return iTextSharp.text.Image.GetInstance((string)fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float GetFirstLineIndent(object paragraph) {
            return ((Paragraph)paragraph).FirstLineIndent;
        }

        /// <summary>
        /// Unlike ParseInt, Convert.ToInt32 returns 0 for null. It still throws FormatException on
        /// non-numeric text and OverflowException beyond the int range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static int ToInt32(object text) {
            return Convert.ToInt32((string)text);
        }

        /// <summary>
        /// Text made only of white space, such as " ", counts as not empty and yields false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static bool IsNullOrEmpty(object text) {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// Returns the element's IsEndElement flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static bool IsEndElement(object element) {
            return ((HTMLElement)element).IsEndElement;
        }

        /// <summary>
        /// The string operator compares by value and ordinally. "A" against "a" is true, and null
        /// against null is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static bool NotEqual(object first, object second) {
            return (string)first != (string)second;
        }

        /// <summary>
        /// The Resources texts follow the current UI culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetWrongParseOperationText() {
            return BraveRex.Properties.Resources.WrongParseOperation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetParseErrorText() {
            return BraveRex.Properties.Resources.ParseError;
        }

        /// <summary>
        /// Shows a WPF message box, which blocks until the user answers, and returns the button
        /// that was clicked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static MessageBoxResult ShowMessage(object text, object caption, MessageBoxButton button) {
            return MessageBox.Show((string)text, (string)caption, button);
        }

        /// <summary>
        /// These three helpers set layout options on the legacy Table, while the next three set
        /// spacing and KeepTogether on PdfPTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetTableFitsPage(object table, bool value) {
            ((Table)table).TableFitsPage = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetCellsFitPage(object table, bool value) {
            ((Table)table).CellsFitPage = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetTableOffset(object table, float value) {
            ((Table)table).Offset = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetPdfTableSpacingAfter(object table, float value) {
            ((PdfPTable)table).SpacingAfter = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetPdfTableSpacingBefore(object table, float value) {
            ((PdfPTable)table).SpacingBefore = value;
        }

        /// <summary>
        /// With KeepTogether set, iText tries to place the whole table on one page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetKeepTogether(object table, bool value) {
            ((PdfPTable)table).KeepTogether = value;
        }

        /// <summary>
        /// The cast must match the exact generic type: a List&lt;PdfPCell&gt; passed here throws
        /// InvalidCastException, and the reverse holds for ClearPdfCells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void ClearCells(object cells) {
            ((List<Cell>)cells).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void ClearPdfCells(object cells) {
            ((List<PdfPCell>)cells).Clear();
        }

        /// <summary>
        /// Table, Cell and PdfPCell all derive from Rectangle, so the border and background helpers
        /// accept any of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float GetBorderWidth(object rectangle) {
            return ((Rectangle)rectangle).BorderWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetDefaultCellBorderColor(object table, object color) {
            ((Table)table).DefaultCellBorderColor = (Color)color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetBorderColor(object rectangle, object color) {
            ((Rectangle)rectangle).BorderColor = (Color)color;
        }

        /// <summary>
        /// Border is a bit set of sides: 1 top, 2 bottom, 4 left, 8 right. So 15 draws a full box
        /// and 0 draws none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetBorder(object rectangle, int value) {
            ((Rectangle)rectangle).Border = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetBorderWidth(object rectangle, float value) {
            ((Rectangle)rectangle).BorderWidth = value;
        }

        /// <summary>
        /// Returns the table's DefaultCell so the Rectangle helpers above can change it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetDefaultCell(object table) {
            return ((PdfPTable)table).DefaultCell;
        }

        /// <summary>
        /// Cellspacing is the gap between cells and Cellpadding is the space inside them, both on
        /// the legacy Table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetCellspacing(object table, float value) {
            ((Table)table).Cellspacing = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetCellpadding(object table, float value) {
            ((Table)table).Cellpadding = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetWidth(object rectangle, float value) {
            ((Rectangle)rectangle).Width = value;
        }

        /// <summary>
        /// Percent of the available width, so 100 fills it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetWidthPercentage(object table, float value) {
            ((PdfPTable)table).WidthPercentage = value;
        }

        /// <summary>
        /// Row and column spans take an int count of rows or columns; legacy Cell and PdfPCell each
        /// have their own setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetCellRowspan(object cell, int value) {
            ((Cell)cell).Rowspan = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetPdfCellRowspan(object cell, int value) {
            ((PdfPCell)cell).Rowspan = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetCellColspan(object cell, int value) {
            ((Cell)cell).Colspan = value;
        }

        /// <summary>
        /// Alignment values are iText Element alignment constants.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetCellVerticalAlignment(object cell, int value) {
            ((Cell)cell).VerticalAlignment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetPdfCellVerticalAlignment(object cell, int value) {
            ((PdfPCell)cell).VerticalAlignment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetCellHorizontalAlignment(object cell, int value) {
            ((Cell)cell).HorizontalAlignment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetPdfCellHorizontalAlignment(object cell, int value) {
            ((PdfPCell)cell).HorizontalAlignment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetBackgroundColor(object rectangle, object color) {
            ((Rectangle)rectangle).BackgroundColor = (Color)color;
        }

        /// <summary>
        /// Delegates the table height to the Reporter's GetPDFTableHeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float GetPdfTableHeight(object reporter, object table) {
            return ((Reporter)reporter).GetPDFTableHeight((PdfPTable)table);
        }

        /// <summary>
        /// Cell.Elements is returned as object; GetListItem and RemoveListItem below can read and
        /// change it as an IList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetCellElements(object cell) {
            return ((Cell)cell).Elements;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetListItem(object list, int index) {
            return ((System.Collections.IList)list)[index];
        }

        /// <summary>
        /// RemoveAt shifts later items down, so removing index 1 from [a, b, c] leaves c at index
        /// 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void RemoveListItem(object list, int index) {
            ((System.Collections.IList)list).RemoveAt(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void AddTableCell(object table, object cell) {
            ((Table)table).AddCell((Cell)cell);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetBorderColor(object rectangle) {
            return ((Rectangle)rectangle).BorderColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static int GetBorder(object rectangle) {
            return ((Rectangle)rectangle).Border;
        }

        /// <summary>
        /// Top and bottom padding are in points inside the PdfPCell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetPaddingBottom(object cell, float value) {
            ((PdfPCell)cell).PaddingBottom = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetPaddingTop(object cell, float value) {
            ((PdfPCell)cell).PaddingTop = value;
        }

        /// <summary>
        /// Counts a List&lt;float&gt;, while SetWidths below needs a float[]; passing the list
        /// there fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static int GetWidthCount(object widths) {
            return ((List<float>)widths).Count;
        }

        /// <summary>
        /// Adds the given count of columns to the legacy Table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void AddColumns(object table, int count) {
            ((Table)table).AddColumns(count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void SetWidths(object table, object widths) {
            ((Table)table).Widths = (float[])widths;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float GetWidthPercentage(object table) {
            return ((PdfPTable)table).WidthPercentage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float GetPdfTableSpacingAfter(object table) {
            return ((PdfPTable)table).SpacingAfter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float GetPdfTableSpacingBefore(object table) {
            return ((PdfPTable)table).SpacingBefore;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static void AddPdfTableCell(object table, object cell) {
            ((PdfPTable)table).AddCell((PdfPCell)cell);
        }

        /// <summary>
        /// The vertical position and Document.Bottom are both measured in points up from the page
        /// bottom. Comparing them gives the room left, for example 300 and 36 leave 264.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float GetVerticalPosition(object writer, bool ensureNewLine) {
            return ((PdfWriter)writer).GetVerticalPosition(ensureNewLine);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float GetDocumentBottom(object document) {
            return ((Document)document).Bottom;
        }

        /// <summary>
        /// string.IndexOf(string) compares by culture and returns 0 when the value is empty. It
        /// returns -1 when the value is not found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static int IndexOfString(object text, object value) {
            return ((string)text).IndexOf((string)value);
        }

        /// <summary>
        /// Searches ordinally from start. A start equal to the length returns -1, and a larger one
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static int IndexOfChar(object text, char value, int start) {
            return ((string)text).IndexOf(value, start);
        }

        /// <summary>
        /// Reads back the font a StyleEntry holds through its GetFont.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetFromStyle(object entry) {
            return ((CallbackParser.StyleEntry)entry).GetFont();
        }

        /// <summary>
        /// Returns a new string instance with the same characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object CopyString(object text) {
            return string.Copy((string)text);
        }

        /// <summary>
        /// Returns the first index at or after start holding any of the given chars, or -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static int IndexOfAny(object text, object chars, int start) {
            return ((string)text).IndexOfAny((char[])chars, start);
        }

        /// <summary>
        /// An index outside the string throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static char GetChar(object text, int index) {
            return ((string)text)[index];
        }

        /// <summary>
        /// Replaces every occurrence of oldChar with newChar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object ReplaceChar(object text, char oldChar, char newChar) {
            return ((string)text).Replace(oldChar, newChar);
        }

        /// <summary>
        /// Convert.ToSingle uses the current culture, so "1,5" gives 1.5 where a comma is the
        /// decimal separator. Null gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static float ToSingle(object text) {
            return Convert.ToSingle((string)text);
        }

        /// <summary>
        /// Returns only the exception's Message, not its type or stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetExceptionMessage(object exception) {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// Returns the StringError text from Resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        internal static object GetStringErrorText() {
            return BraveRex.Properties.Resources.StringError;
        }

        private partial class StyleEntry {
            /// <summary>
            /// The int? and float? fields hold null until set, so an unset value stays apart from
            /// zero.
            /// </summary>
            private string name;
            private string text;
            private int? number;
            private float? firstValue;
            private float? secondValue;
            private float? thirdValue;
            /// <summary>
            /// The entry's font, set through SetFont and read through GetFont.
            /// </summary>
            private iTextSharp.text.Font font;

            /// <summary>
            /// Returns the name passed to the constructor as is.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            
            public string GetName() {
                return name;
            }

            /// <summary>
            /// Sets no field other than name, so text, the nullable numbers and font keep their
            /// defaults here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            
            public StyleEntry(string name) {
                InitializeRuntime();
                if (!AlwaysTrue()) {
                    AlwaysFalse();
                }

                // The name field is assigned only after the calls above, so during those calls
                // name is still null.
                this.name = name;
            }

            /// <summary>
            /// Returns the text field, which stays null until some code sets it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            
            public string GetText() => text;
        }
    }
}
