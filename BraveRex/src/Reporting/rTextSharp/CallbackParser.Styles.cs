/*
 * Reads the vertical write position on the current PDF page and decides whether a block of a given
 * height still fits above the document's bottom edge. It also pulls values out of
 * semicolon-separated style strings, works out the iTextSharp font and font size in effect from
 * styleStack, normalises decimal separators and converts strings to float. The font and size
 * lookups walk styleStack from its top, the most recently pushed entry, so the newest entry that
 * sets a property wins. When nothing is set they fall back to defaultFontSize and
 * defaultFontStyle, which the static constructor sets to 10 and 0. The remaining static members
 * are thin wrappers that cast their object arguments to a concrete type and read one property or
 * make one call, so an argument of another type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Shapes.Charts;
using MigraDocCore.DocumentObjectModel.Fields;
using System.Windows.Media.Animation;
using System.Runtime.InteropServices;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Globalization;

namespace BraveRex.Reporting.rTextSharp
{
    public partial class CallbackParser
    {
        /// <summary>
        /// Returns the writer's current Y position only when a report is open and the output format
        /// is PDF; in every other case it returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float GetPositionOnPDFPage(bool ensureNewLine)
        {
            PdfWriter writer;
            float posY;

            if (currentReport != null)
            {
                if (currentFormat == eGenerate.egPDF)
                {
                    writer = (PdfWriter)GetPdfWriter(currentReport);
                    posY = writer.GetVerticalPosition(ensureNewLine);
                }
                else
                {
                    posY = 0.0F;
                }
            }
            else
            {
                posY = 0.0F;
            }

            return posY;
        }

        /// <summary>
        /// Reports whether the space left between the current position and the document bottom is
        /// strictly greater than height; for example, posY 500, bottom 36 and height 400 give 464
        /// &gt; 400, so true. With no current report it returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool FitToPDFPage(float height)
        {
            bool hret;

            float posY, offs;

            hret = false;
            // The position is read before the null check; GetPositionOnPDFPage handles a null
            // report itself by returning 0.
            posY = GetPositionOnPDFPage(true);

            if (currentReport != null)
            {
                offs = GetDocumentBottom(currentReport.PDFDocument);
                hret = posY - offs > height;
            }

            return hret;
        }

        /// <summary>
        /// Returns the text after the name plus one separator character, up to the next ';' or the
        /// end of the string; for example, FindStyle("color:red;x:1", "color") returns "red".
        /// Returns null if no qualifying occurrence exists, and it does not trim the value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FindStyle(string source, string what)
        {
            string hret;
            int start;
            int end;

            // An occurrence counts only at the start or after ';' or whitespace, so the tail of a
            // longer name is skipped. The first such occurrence wins.
            start = source.IndexOf(what);
            while (start > 0 && source[start - 1] != ';' && !char.IsWhiteSpace(source[start - 1]))
                start = source.IndexOf(what, start + 1);
            if (start == -1)
            {
                hret = null;
            }
            else
            {
                end = source.IndexOf(';', start);
                if (end != -1)
                {
                    // Skips the name and the single character that follows it, so the value begins
                    // just after the separator.
                    start = start + what.Length + 1;
                    hret = source.Substring(start, end - start);
                }
                else
                {
                    start = start + what.Length + 1;
                    hret = source.Substring(start, source.Length - start);
                }
            }

            return hret;
        }

        /// <summary>
        /// Resolves the font from the top of styleStack downward. If the first entry that carries a
        /// font comes before any style or size has been found, that font is returned whole.
        /// Otherwise it supplies whichever of style and size is still missing, and the walk stops.
        /// For example, top {size 14} over {style 1} gives GetFont(14, 1), and top {style 2} over
        /// {font F} gives style 2 with F's size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        iTextSharp.text.Font GetCurrentFont()
        {
            iTextSharp.text.Font hret;
            bool styleFound;
            bool sizeFound;
            int personalFinalSize;
            float personalFontSize;
            int? elementStyle;
            float? elementSize;

            hret = null;
            if (styleStack.Count > 0)
            {
                styleFound = false;
                sizeFound = false;
                personalFinalSize = 0;
                personalFontSize = defaultFontSize;

                foreach (StyleEntry element in styleStack)
                {
                    if (element.GetFont() != null)
                    {
                        // Nothing has been overridden by newer entries, so the entry's font is
                        // used unchanged.
                        if (!styleFound && !sizeFound)
                        {
                            hret = (iTextSharp.text.Font)GetFromStyle(element);
                            break;
                        }

                        if (!styleFound)
                        {
                            styleFound = true;
                            personalFinalSize = GetFontStyle(GetFromStyle(element));
                        }

                        if (!sizeFound)
                        {
                            sizeFound = true;
                            personalFontSize = GetFontSize(GetFromStyle(element));
                        }

                        break;
                    }

                    if (!styleFound)
                    {
                        elementStyle = element.GetStyle();
                        if (elementStyle.HasValue)
                        {
                            personalFinalSize = elementStyle.Value;
                            styleFound = true;
                        }
                    }

                    if (!sizeFound)
                    {
                        elementSize = element.GetSize();
                        if (elementSize.HasValue)
                        {
                            personalFontSize = elementSize.Value;
                            sizeFound = true;
                        }
                    }

                    // Older entries are not looked at once both properties are known.
                    if (styleFound && sizeFound)
                        break;
                }

                // Builds a font from whatever was collected; a property that no entry set keeps
                // its initial value.
                if (hret == null)
                {
                    hret = (iTextSharp.text.Font)GetFont(reportFactory, personalFontSize, personalFinalSize);
                }
            }

            // Only reached with an empty stack, because the branch above always assigns hret.
            if (hret == null)
            {
                hret = (iTextSharp.text.Font)GetFont(reportFactory, defaultFontSize, defaultFontStyle);
            }

            return hret;
        }

        /// <summary>
        /// Returns the size from the topmost entry that either carries a font or sets an explicit
        /// size, otherwise defaultFontSize. The enumerator is disposed in finally, so an early
        /// break or an exception does not skip Dispose.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        float GetCurrentFontSize()
        {
            float tRet;
            StyleEntry element;
            Stack<StyleEntry>.Enumerator iEnum;
            float? l_fontSize;

            tRet = defaultFontSize;

            if (styleStack.Count > 0)
            {
                iEnum = styleStack.GetEnumerator();
                try
                {
                    while (iEnum.MoveNext())
                    {
                        element = iEnum.Current;

                        if (GetFromStyle(element) != null)
                        {
                            tRet = GetFontSize(GetFromStyle(element));
                            break;
                        }

                        l_fontSize = element.GetSize();
                        if (l_fontSize.HasValue)
                        {
                            tRet = l_fontSize.Value;
                            break;
                        }
                    }
                }
                finally
                {
                    iEnum.Dispose();
                }
            }

            return tRet;
        }

        /// <summary>
        /// Copies and trims the input. If it already contains the culture's decimal separator it is
        /// returned as is; otherwise the counters below decide whether one character is replaced
        /// with the separator's first character.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ReductionDecimalFormat(string input)
        {
            string hret;
            int i;
            int j;
            bool tExit;

            hret = (String)CopyString(input);
            hret = (String)Trim(hret);

            tExit = hret.IndexOf(decimalSeparator) == -1;
            if (tExit)
            {
                i = 0;
                j = 0;
                // i tracks one past each match and j counts iterations, and the loop keeps going
                // only while both stay equal. An empty string skips the loop with i == j == 0 and
                // is returned unchanged.
                while (i < hret.Length)
                {
                    i = IndexOfAny(hret, decimalSeparatorChars, i);
                    i++;
                    j++;

                    if (i != j)
                        break;
                }

                if (i != j)
                {
                    // After the counters diverge, the character at index j - 1 is handed to
                    // ReplaceChar and swapped for the first character of decimalSeparator.
                    hret = (String)ReplaceChar(hret, GetChar(hret, j - 1), GetChar(decimalSeparator, 0));
                }
            }

            return hret;
        }

        /// <summary>
        /// On any conversion exception it shows a message box and returns 0, so a failed parse and
        /// an input of "0" give the same result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static float StrToFloat(string input)
        {
            float tmp, hret;

            tmp = 0;

            try
            {
                tmp = ToSingle(input);
            }
            catch (Exception exc) { ShowMessage(GetExceptionMessage(exc), GetStringErrorText(), MessageBoxButton.OK); };
            hret = tmp;

            return hret;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static CallbackParser()
        {
            InitializeRuntime();

            StaticImage = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21920);

            lineCharacter = '_';

            defaultFontStyle = 0;

            defaultFontSize = 10.0F;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
        }

        /// <summary>
        /// Together with GetNumberFormat and GetDecimalSeparator, it forms a chain that reads the
        /// current culture's number decimal separator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentCulture()
        {
            return CultureInfo.CurrentCulture;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNumberFormat(object culture)
        {
            return ((System.Globalization.CultureInfo)culture).NumberFormat;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDecimalSeparator(object numberFormat)
        {
            return ((System.Globalization.NumberFormatInfo)numberFormat).NumberDecimalSeparator;
        }

        /// <summary>
        /// Fills the array from the data behind the given field handle, which is what
        /// RuntimeHelpers.InitializeArray does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeArray(object array, System.RuntimeFieldHandle field)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, field);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSimpleReport(object replacer)
        {
            return ((StringReplacer)replacer).IsSimpleReport;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRtfDocument(object reporter)
        {
            return ((Reporter)reporter).RTFDocument;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetDocumentRight(object document)
        {
            return ((iTextSharp.text.Document)document).Right;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetDocumentLeft(object document)
        {
            return ((iTextSharp.text.Document)document).Left;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPdfDocument(object reporter)
        {
            return ((Reporter)reporter).PDFDocument;
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStartElement(object element)
        {
            return ((HTMLElement)element).IsStartElement;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetElementName(object element)
        {
            return ((HTMLElement)element).Name;
        }

        /// <summary>
        /// Uses string ==, which compares values ordinally and returns true when both are null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            return (String)first == (String)second;
        }

        /// <summary>
        /// The argument must be a Stack&lt;StyleEntry&gt;, the type that styleStack is enumerated
        /// as above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStackCount(object stack)
        {
            return ((Stack<CallbackParser.StyleEntry>)stack).Count;
        }

        /// <summary>
        /// Returns the bool that Document.Add returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AddToDocument(object document, object element)
        {
            return ((iTextSharp.text.Document)document).Add((iTextSharp.text.IElement)element);
        }

        /// <summary>
        /// Accepts any non-generic IList.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((System.Collections.IList)list).Count;
        }

        /// <summary>
        /// Returns the bool that Phrase.Add returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AddToPhrase(object phrase, object element)
        {
            return ((iTextSharp.text.Phrase)phrase).Add((iTextSharp.text.IElement)element);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasAttributes(object element)
        {
            return ((HTMLElement)element).HasAttributes;
        }
    }
}
