/*
 * Handles the opening of one HTML element while a MigraDoc report is built, branching on the node
 * name. A span writes each non-null replacement entry's word as formatted text into the current
 * paragraph and, when set, into the chunk sink forMigraDocDocument. A table starts a new table,
 * and any other element pushes parser state and then builds rows for tr and cells for td. The
 * branches share stacks (StyleHead, toCut, CutFlags, DepthFlags, parentElements, trFlags,
 * cellColSpans, cellRowSpans) and fields such as curT, row, currCell, CurrentParagraph and
 * WordAdded, so tr needs a prior table and td needs a prior tr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;


using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;

namespace BraveRex.Reporting.rMigraDoc
{
   public partial class CallbackParser
    {

        /// <summary>
        /// The attribute keeps the JIT from inlining this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ComeElement2(HTMLElement node)
        {
            string nodeName = node.nodeName;

            // Edits for a td (class name, width, border or a whole class style) go to the object
            // returned by clone(), not to the top entry itself; Peek leaves StyleHead unchanged.
            StyleAttributes curStyleAttr = StyleHead.Peek().clone();
            if (nodeName == "span")
            {
 
                foreach (var currentReplacement in replacementsList)
                {
                    // && binds tighter than ||, so an entry is skipped when SkipDoc is set outside
                    // PDF generation, or when it is null.
                    if (SkipDoc && workStatus != eGenerate.egPDF || currentReplacement == null)
                        continue;
                    // Each word starts from the font of the document's Normal style.
                    var fontCur = majorDoc.Styles[MigraDocCore.DocumentObjectModel.StyleNames.Normal].Font.Clone();

                    string word = currentReplacement.Key;

                    // The default text comes from the top of toCut and is overridden only while
                    // the cut flag is on and depth is positive.
                    string replace = toCut.Peek();
                    ColoredString replacer = null;
                    if (CutFlags.Peek() && DepthFlags.Peek() > 0)
                    {
                        // The depth is used as both the outer and the inner key, e.g. depth 2
                        // reads replaceCuts[2][2].
                        var replacerCur = replaceCuts.GetValueOrDefault(DepthFlags.Peek());
                        if (replacerCur != null)
                        {
                            var newReplacer = replacerCur.GetValueOrDefault(DepthFlags.Peek());
                            if (newReplacer != null)
                            {
                                replace = newReplacer;
                            }
                        }

                    }
                    if (replace != null)
                    {
                        // The cache is keyed by the word's hash code and holds candidate keys
                        // tried in order. The first key present in this entry whose colour has a
                        // non-zero ARGB wins, and the loop then breaks.
                        int dict_code = word.GetHashCode();
                        if (HTMLParser.ReplacementCash.HasKey(dict_code))
                        {
                            List<string> repeatedReplacements = HTMLParser.ReplacementCash[dict_code];
                            foreach (var replacement in repeatedReplacements)
                            {
                                if (currentReplacement.ContainsKey(replacement))
                                {
                                    replacer = currentReplacement[replacement];
                                    if (replacer.Color.GetARGB() == 0)
                                    {
                                        continue;
                                    }
                                    replacer.Color = replacer.Color.ToString();
                                    // Class-based recolouring happens only inside a formatted cell
                                    // on an element with a class attribute. With no current cell
                                    // the loop breaks, keeping the replacer already chosen.
                                    if (currFormattedCell != null && node.Attributes.ContainsKey(Keywords.@class))
                                    {

                                        if (currCell == null)
                                            break;
                                        if (colorSchemeBasedOnCellStyle != null)
                                        {

                                            // Asserts on the top parent element that the class is
                                            // mapped, reporting the class, the map and the value.
                                            parentElements.Peek().Assert(colorSchemeBasedOnCellStyle.HasKey(node.Attributes[Keywords.@class]), String.Format(Properties.Resources.KeyMissing, Keywords.@class, colorSchemeBasedOnCellStyle, node.Attributes[Keywords.@class]));
                                            string basicStyle = colorSchemeBasedOnCellStyle[node.Attributes[Keywords.@class]];


                                            CallbackParser.StyleAttributes attrForStyleCol = StylesParser.getAttributesForStyle(basicStyle);
                                            if (attrForStyleCol != null)
                                            {
                                                if (attrForStyleCol.color != null)
                                                    replacer.Color = (string)attrForStyleCol.color;
                                            }

                                            // The background comes from a second style whose name
                                            // is the basic style plus a suffix.
                                            CallbackParser.StyleAttributes attrForStyleBack = StylesParser.getAttributesForStyle(basicStyle + Properties.Resources.backStyleSuffix);
                                            if (attrForStyleBack != null)
                                            {
                                                if (attrForStyleBack.color != null)
                                                    replacer.Back = (string)attrForStyleBack.color;
                                            }

                                        }
                                    }
                                    // With CurrentParagraph cleared, the word below is not added
                                    // to a paragraph. It can still reach forMigraDocDocument.
                                    CurrentParagraph = null;
                                    if (DepthFlags.Peek() > 0)
                                    {
                                        // At positive depth a fresh, vertically centred cell is
                                        // added through currFormattedCell and becomes currCell.
                                        currCell = currFormattedCell.Add();
                                        currCell.VerticalAlignment = VerticalAlignment.Center;
                                    }
                                    // One SubString entry is popped per matched replacement, and
                                    // ignoreUntil is reset to -1.
                                    SubString.Pop();
                                    ignoreUntil = -1;
                                    break;
                                }
                            }
                        }
                    }
                    if (fontCur != null)
                    {
                        // Alpha is forced to opaque: an RGB of 0x336699 gives the colour
                        // 0xFF336699.
                        if (replacer != null)
                            fontCur.Color = new Color((uint)(0xff000000 | replacer.GetRGB()));
                        if (workStatus != eGenerate.egRTF)
                            fontCur = (Font)fontCur.Clone();
                        if (CurrentParagraph != null)
                            CurrentParagraph.Add(word, fontCur);
                        if (forMigraDocDocument != null)
                        {
                            MigraDocCore.DocumentObjectModel.Font fontDest = fontCur;
                            // Underline maps to 0 for None and 1 for any other style. The other
                            // fixed arguments are passed as they stand.
                            forMigraDocDocument.AddChunk(new BaseMigraDocParser.RunProperties(BaseMigraDocParser.fontEquivalence(fontDest), forGigasHits_fontId(fontDest), -1, 0, 0, -1,fontDest.Italic,fontDest.Bold,fontDest.Underline==MigraDocCore.DocumentObjectModel.Underline.None?0:1,fontDest.Size), word);
                        }
                        fontCur = null;
                        // A set WordAdded lets a following td add a column and format its cell.
                        WordAdded = true;
                    }
                }
                // Spans return here, so no parser state is pushed for them.
                return;
            }
            if (nodeName == Keywords.table)
            {
                if (SkipDoc && workStatus != eGenerate.egPDF)
                    return;
                // The current hyperlink is pushed for each table.
                TablesStack.Push((Hyperlink)currentHyperlink);
                curT = currentReportSimple.AddTable();

                if (currFormattedCell != null)
                {
                    // A table nested in a formatted cell copies that cell's column widths.
                    foreach (var col in currFormattedCell.Columns)
                        curT.AddColumn(col.Width);
                }

                curT.Borders.Visible = true;
                curT.Borders.Width = 0.1;

                //table attributes parsing

                string wdthAttr;
                if ((node.Attributes.TryGetValue(Keywords._width, out wdthAttr)))
                {
                    // The last two characters are dropped and the rest is parsed as an integer
                    // percentage: "80px" gives 80, so the width is GetCurWidth() * 0.8.
                    // Int32.Parse throws on a non-integer.
                    int wdth = Int32.Parse(wdthAttr.Substring(0, wdthAttr.Length - 2));
                    curT.Width = GetCurWidth() * (float)(wdth) / 100;
                    leftAlignOuterTable(curT);

                }
                else if (currFormattedCell == null)
                {
                    // A top-level table without a width gets 68% of the current width.
                    curT.Width = GetCurWidth() * 0.68f;
                }
                if (currFormattedCell != null)
                {
                    curT.Rows.VerticalAlignment = VerticalAlignment.Center;
                  CurrentParagraph = null;
                }
                // Each table pushes a false cut flag.
                CutFlags.Push(false);
                WordAdded = false;

            }
            else
            {
                if (SkipDoc && workStatus != eGenerate.egPDF)
                    return;

                // Each non-span, non-table element pushes this parser and a false flag. The Assert
                // calls in the td branch act on these tops.
                parentElements.Push(this);
                trFlags.Push(false);

                if (nodeName == Keywords.tr)
                {

                    // In RTF preview each td of the new row gets a column and cell formatting at
                    // once. Otherwise the td steps gated on WordAdded wait until a span sets it.
                    if (workStatus != eGenerate.egRTFPreview)
                        WordAdded = false;
                    else
                        WordAdded = true;
                    row = curT.AddRow();

                }
                else if (nodeName == Keywords.td)
                {
                    // spanAttributes gathers the td attributes for use in parse error messages.
                    foreach (var attr in node.Attributes)
                   {
                       spanAttributes.Add(attr.Key, attr.Value);
                   }
                   string widthAttr, colspanAttr, rowspanAttr, classAttr;
                    float thisColWidth = getThisColWidth();
                    if (node.Attributes.TryGetValue(Keywords.colspan, out colspanAttr))
                    {
                        // A colspan that fails to parse is reported through Assert on the top
                        // trFlags entry. A missing colspan pushes 1, and rowspan below is handled
                        // the same way.
                        trFlags.Peek().Assert(int.TryParse(colspanAttr, System.Globalization.NumberStyles.Number, null, out int tmpInt), String.Format(Properties.Resources.ParseError, "colspan", spanAttributes));
                        cellColSpans.Push(tmpInt);
                    }
                    else
                    {
                        cellColSpans.Push(1);
                    }
                    if (node.Attributes.TryGetValue(Keywords.rowspan, out rowspanAttr))
                    {
                        trFlags.Peek().Assert(int.TryParse(rowspanAttr, System.Globalization.NumberStyles.Number, null, out int tmpInt), String.Format(Properties.Resources.ParseError, "rowspan", spanAttributes));
                        cellRowSpans.Push(tmpInt);
                    }
                    else
                    {
                        cellRowSpans.Push(1);
                    }
                    if ((node.Attributes.TryGetValue(Keywords._width, out widthAttr)))
                    {
                        try
                        {
                            // Integer parsing is tried first and float parsing is the fallback,
                            // e.g. "0.25em" gives 0.25.
                            thisColWidth = Int32.Parse(widthAttr.Substring(0, widthAttr.Length - 2));

                        }
                        catch
                        {
                            thisColWidth = float.Parse(widthAttr.Substring(0, widthAttr.Length - 2));

                        }

                        // A value below 1 is taken as a fraction of the table width. A table
                        // without a width uses GetCurWidth() * RtfWidhtConst instead: 0.25 with a
                        // table width of 400 gives 100.
                        if (thisColWidth < 1)
                        {
                            if (curT.Width == 0)
                                thisColWidth *= GetCurWidth() * RtfWidhtConst;
                            else
                                thisColWidth *= (float)(curT.Width);
                        }
                        // A width is recorded only when the td has a width attribute.
                        widthsOfCells.Add(thisColWidth);

                    }

                    if (WordAdded)
                    {

                        curT.AddColumn(thisColWidth);
                    }

                    if (node.Attributes.TryGetValue(Keywords.@class, out classAttr))
                    {
                        parentElements.Peek().Assert(colorSchemeBasedOnCellStyle.HasKey(classAttr), String.Format(Properties.Resources.KeyMissing, Keywords.@class, colorSchemeBasedOnCellStyle, classAttr));
                        curStyleAttr.className = classAttr;
                        curStyleAttr._width = thisColWidth;

                    }
                    // A non-zero style width, which is the td's own width when a class was given,
                    // overwrites the last recorded width.
                    if (curStyleAttr._width != 0)
                    {
                        var arr = widthsOfCells.ToArray();
                        arr[arr.Length - 1] = curStyleAttr._width;
                        widthsOfCells = arr.ToList();
                    }
                    if (node.Attributes.TryGetValue("border", out string borderAttr))
                    {
                        curStyleAttr.border = borderAttr;
                    }

                    if (WordAdded)
                    {
                        // The last cell of the row becomes current. The first such cell also
                        // becomes currFormattedCell when none is set.
                        currCell = row.Cells[row.Cells.Count - 1];
                        currCellFormat = row.Cells[row.Cells.Count - 1].Format;
                        if (currFormattedCell == null) currFormattedCell = row.Cells[row.Cells.Count - 1];
                        if (colorSchemeBasedOnCellStyle.HasKey(curStyleAttr.className))
                        {
                            string basicStyle = colorSchemeBasedOnCellStyle[curStyleAttr.className];

                            // A class style, when defined, replaces the whole attribute set,
                            // including the width and border taken from this element.
                            StyleAttributes classStyleAttr = StylesParser.getAttributesForStyle(basicStyle);
                            if (classStyleAttr != null)
                                curStyleAttr = classStyleAttr;
                        }
                        // The shading comes from the colour of the attribute set, which may have
                        // been replaced by the class style.
                        currCell.Shading.Color = ColorFromName(curStyleAttr.color);

                        // Cell padding is zeroed and content centred vertically.
                        currCell.TopPadding = 0;
                        currCell.BottomPadding = 0;
                        currCell.VerticalAlignment = VerticalAlignment.Center;

                        if (currCell != null && currCell.Borders != null)
                        {
                            currCell.Borders.Visible = true;
                        }

                        // Clearing the paragraph makes later text start a new paragraph, and each
                        // formatted td pushes a false cut flag.
                        CurrentParagraph = null;

                        CutFlags.Push(false);



                    }
                }
            }
            return;
        }
    }
}
