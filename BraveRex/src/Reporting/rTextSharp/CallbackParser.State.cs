using System;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows;
using iTextSharp.text.rtf.document;
using iTextSharp.text.html.simpleparser;

namespace BraveRex.Reporting.rTextSharp
{
    public partial class CallbackParser
    {
        // The parser's state. Each tag's handler reads and sets these; the names that
        // HandleElement (CallbackParser.Tables.cs) gives them are used throughout.
        private readonly ReportFactory reportFactory;
        private readonly Reporter currentReport;
        private readonly eGenerate currentFormat;
        private readonly Stack<StringReplacer> replacerStack = new Stack<StringReplacer>();
        private readonly Stack<StyleEntry> styleStack = new Stack<StyleEntry>();
        private readonly Stack<bool> enabledStack = new Stack<bool>();
        private readonly Stack<int> levelStack = new Stack<int>();
        private readonly Stack<string> blockNameStack = new Stack<string>();
        private readonly Stack<bool> replacerPushedStack = new Stack<bool>();

        // Paragraphs being built (report and simple preview) and those waiting to be added.
        private Paragraph currentParagraph;
        private Paragraph previewParagraph;
        private Paragraph pendingSpacer;
        private Paragraph pendingElement;
        private Paragraph previewSpacer;
        private Paragraph previewPendingElement;

        // Tables and cells being built.
        private Table rtfTable;
        private Table previewTable;
        private PdfPTable pdfTable;
        private Cell rtfCell;
        private Cell previewCell;
        private PdfPCell pdfCell;
        private readonly List<Cell> rtfRowCells = new List<Cell>();
        private readonly List<Cell> previewRowCells = new List<Cell>();
        private readonly List<PdfPCell> pdfRowCells = new List<PdfPCell>();
        private readonly List<float> columnWidths = new List<float>();
        private int rowCount;
        private int columnCount;
        private bool tableStarted;
        private bool inTableHead;
        private bool inHeaderRows;
        private bool inRow;
        private bool collectColumnWidths;
        private bool firstRowDone;
        private bool columnsReady;
        private bool skipTableCells;
        private bool reuseTable;
        private float spacingBefore;
        private float spacingAfter;
        private float cellPaddingLeft = 2f;
        private float cellPaddingRight = 2f;

        // A hidden block is left out of a simple report (CallbackParser.cs).
        private readonly bool honorHiddenTables;
        private bool inContent;
        private bool PEJCDBILGPLFHOEDNHNCIDKFJGDOEMMJPNML;
        private bool inTable;
        private bool inShiftedText;
        private bool previousRunColored;

        // Sizes: the largest font size of the paragraph, the size and vertical offset of raised
        // or lowered text, and the width that images are fitted into.
        private float fixedLineHeight;
        private float shiftedFontSize;
        private float textRise;
        private readonly float imageAreaWidth;

        // Leading is 1.5 times the font size, 1.2 times in PDF; raised text is lifted by a third
        // of the size and lowered text by a fifth, both set at 70 percent of the size.
        private readonly float leadingFactor = 1.5f;
        private readonly float pdfLeadingReduction = 0.3f;
        private readonly float raiseFactor = 0.33f;
        private readonly float lowerFactor = 0.2f;
        private readonly float shiftedSizeFactor = 0.7f;
        // PDF underline (thickness and position) and bold (widening and stroke) per point of size.
        private readonly float underlineThicknessFactor = 1f / 15f;
        private readonly float underlinePositionFactor = -1f / 7f;
        private readonly float boldScaling = 1.04f;
        private readonly float boldStrokeFactor = 1f / 30f;
        // Pictures of 96 dots an inch are set at 72 points an inch.
        private readonly float imageScalePercent = 75f;

        // Number text: the culture's decimal separator and the separators that may stand for it.
        private readonly string decimalSeparator = (string)GetDecimalSeparator(GetNumberFormat(GetCurrentCulture()));
        private static readonly char[] decimalSeparatorChars = { '.', ',' };

        // The image that a template names, the character that draws a line in RTF, and the
        // default style and size.
        public static string StaticImage;
        private static char lineCharacter;
        private static int defaultFontStyle;
        private static float defaultFontSize;

        public CallbackParser(ReportFactory factory, Reporter report, StringReplacer replacer, eGenerate generate)
        {
            reportFactory = factory;
            currentReport = report;
            currentFormat = generate;
            replacerStack.Push(replacer);
            honorHiddenTables = replacer != null && IsSimpleReport(replacer);
            enabledStack.Push(false);
            levelStack.Push(-1);
            blockNameStack.Push(string.Empty);
            if (report != null)
                imageAreaWidth = report.PageSize.Width - report.LeftMargin - report.RightMargin;
        }

        /// <summary>The folder of the template, which the template's own pictures are read from.</summary>
        public string pathToTemplate { get; set; }

        /// <summary>The simple-report document that an RTF preview builds beside the full one.</summary>
        public Reporter currentReportSimple { get; set; }

        /// <summary>The names of the pictures put into the report, in order.</summary>
        public List<string> Images { get; } = new List<string>();

        internal static void SetAutoFillEmptyCells(object table, bool value)
        {
            ((Table)table).AutoFillEmptyCells = value;
        }

        internal static void SetPaddingLeft(object cell, float value)
        {
            ((PdfPCell)cell).PaddingLeft = value;
        }

        internal static void SetPaddingRight(object cell, float value)
        {
            ((PdfPCell)cell).PaddingRight = value;
        }

        private partial class StyleEntry
        {
            // The style bits, font size, font family and font that a tag sets for its content.
            public void SetStyle(int? style) { number = style; }

            public int? GetStyle() { return number; }

            public void SetSize(float? size) { firstValue = size; }

            public float? GetSize() { return firstValue; }

            public void SetFamily(string family) { text = family; }

            public void SetFont(Font value) { font = value; }

            public Font GetFont() { return font; }
        }

        private partial class StyleEntry
        {
            /// <summary>
            /// Write-only: there is no getter, so the stored text can only be read from inside
            /// StyleEntry.
            /// </summary>
            public string Text
            {
                set { text = value; }
            }

            /// <summary>
            /// Index, Width, Height and Leading are nullable, so an unset value stays
            /// distinguishable from an explicit 0.
            /// </summary>
            public int? Index
            {
                get { return number; }
                set { number = value; }
            }

            public float? Width
            {
                get { return firstValue; }
                set { firstValue = value; }
            }

            public float? Height
            {
                get { return secondValue; }
                set { secondValue = value; }
            }

            public float? Leading
            {
                get { return thirdValue; }
                set { thirdValue = value; }
            }

            public Font Font
            {
                get { return font; }
                set { font = value; }
            }
        }

        /// <summary>
        /// Members take implicit values 0, 1, 2 in declaration order, so inserting or reordering
        /// one changes the numbers of those after it.
        /// </summary>
        public enum eGenerate
        {
            egRTFPreview,
            egRTF,
            egPDF
        }
    }
}
