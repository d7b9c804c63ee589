/*
 * Turns one parsed element of an HTML-like template into iTextSharp content for a report that is
 * built as PDF, RTF or RTF preview. It is called once per start or end element, so its fields
 * carry all state from one call to the next. Start elements inherit and push a StyleEntry, open
 * paragraphs, begin shifted text and open replacement block scopes, and text runs from attributes
 * become chunks in currentParagraph and, for RTF preview, also in previewParagraph. End elements
 * set leading on the finished paragraph and either add it to an open table cell or park it as
 * pending until the next paragraph or horizontal rule flushes it. Start and end elements must
 * arrive in matching pairs, because each stack pushed on the way in is popped on the way out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Globalization;
using iTextSharp.text;
using Color = iTextSharp.text.BaseColor;
using iTextSharp.text.pdf;

using System.Runtime.CompilerServices;

namespace BraveRex.Reporting.rTextSharp
{
    public partial class CallbackParser
    {
        /// <summary>
        /// Handles a single element. An end element runs the closing branch and returns early; any
        /// other element runs the opening branch and then the attribute handling chosen by tag, and
        /// ends with the style state push. NoInlining stops the JIT from inlining this method into
        /// its callers, so it always runs as its own call frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ComeElement2(HTMLElement node)
        {
            // When this check returns true, the element is ignored entirely: nothing is pushed or
            // popped, no paragraph changes and no content is produced.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1420))
                return;

            string tag;
            // proceed becomes false when HandleElement, which is consulted only while a table is
            // open, returns false; the rest of the handling for the element is then skipped.
            bool proceed;

            // When IsStartElement(node) is false, this branch undoes what the other branch set up for the
            // same tag. It pops the stacks pushed for the tag, flushes the pending paragraphs and
            // clears flags. Both branches must stay symmetric, or the stacks drift out of step for
            // every later tag.
            if (!IsStartElement(node))
            {
                // An element that is neither a start element nor an end element changes nothing.
                if (!IsEndElement(node))
                    return;

                // Every later decision depends on this name. It is compared with fixed strings
                // using ==, which on strings is an ordinal, case-sensitive comparison.
                tag = (string)GetElementName(node);
                // inContent is cleared here, before the checks further down that test it, so those
                // checks already see it as false for this same element.
                if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20970))
                    inContent = false;

                proceed = true;
                // Closing this tag ends table mode. HandleElement still receives the element once,
                // then inTable is cleared and proceed is forced to false, so none of the generic
                // closing steps below run for it.
                if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20982))
                {
                    HandleElement(node);
                    inTable = false;
                    proceed = false;
                }
                // Inside a table every end element goes to HandleElement first, and only a true
                // result lets the generic closing steps run. Outside a table proceed stays true.
                if (inTable)
                    proceed = HandleElement(node);
                if (!proceed)
                    return;

                // Outside content, closing this tag only clears the flag that the opening branch
                // set for the same tag. Inside content the same tag falls through to the other
                // comparisons.
                if (!inContent && tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20996))
                {
                    // While PEJCDBILGPLFHOEDNHNCIDKFJGDOEMMJPNML is false, the attribute branch
                    // that pushes extra font states for its tag does not run.
                    PEJCDBILGPLFHOEDNHNCIDKFJGDOEMMJPNML = false;
                }
                else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21010))
                {
                    // fixedLineHeight holds the largest font size seen in the current paragraph (raised at
                    // 464, reset to 0 at 241). While it is still 0, the default size from GetCurrentFontSize is
                    // used, so an empty paragraph still gets a sensible leading.
                    float fontSize = fixedLineHeight > 0f ? fixedLineHeight : GetCurrentFontSize();
                    float leading = 0f;
                    // PDF output uses the factor reduced by pdfLeadingReduction, except while inTable is set.
                    // Example: a font size of 12 gives 12 * leadingFactor for RTF, or 12 * (leadingFactor - pdfLeadingReduction)
                    // for plain PDF.
                    if (currentFormat != CallbackParser.eGenerate.egPDF || inTable)
                        leading = fontSize * leadingFactor;
                    else
                        leading = fontSize * (leadingFactor - pdfLeadingReduction);

                    // Either paragraph may already be null here: a missing replacement value, a
                    // display or mode attribute, or a hidden block can drop it before it closes.
                    // Leading is set only on the ones that still exist.
                    if (currentParagraph != null)
                        SetLeading(currentParagraph, leading);
                    if (previewParagraph != null)
                        SetLeading(previewParagraph, leading);

                    // The finished paragraph goes to rtfCell first, then pdfCell, and only otherwise
                    // becomes pending in pendingSpacer. A pending paragraph is added to the document only
                    // when the next paragraph opens (183) or a line is drawn (303).
                    if (currentReport != null)
                    {
                        if (rtfCell != null)
                        {
                            if (currentParagraph != null)
                            {
                                // The space-after spacer in pendingElement must follow its paragraph, so it
                                // is added right after it and cleared, so that it is not added
                                // twice.
                                AddToCell(rtfCell, currentParagraph);
                                if (pendingElement != null)
                                {
                                    AddToCell(rtfCell, pendingElement);
                                    pendingElement = null;
                                }
                            }
                        }
                        else if (pdfCell != null)
                        {
                            // An open PDF cell receives only the paragraph. pendingElement is not
                            // touched on this path, because for PDF the spacing after a paragraph
                            // is stored on the paragraph itself.
                            if (currentParagraph != null)
                                AddElementToCell(pdfCell, currentParagraph);
                        }
                        else
                        {
                            // The document is fetched here only to confirm that the target exists.
                            // The paragraph is not added yet but parked in pendingSpacer; if the
                            // document is null, nothing is parked and the paragraph is lost when
                            // currentParagraph is cleared below.
                            Document document = null;
                            if (currentFormat == CallbackParser.eGenerate.egRTF || currentFormat == CallbackParser.eGenerate.egRTFPreview)
                            {
                                document = (Document)GetRtfDocument(currentReport);
                                if (document != null && currentParagraph != null)
                                    pendingSpacer = currentParagraph;
                            }
                            else if (currentFormat == CallbackParser.eGenerate.egPDF)
                            {
                                document = currentReport.PDFDocument;
                                if (document != null && currentParagraph != null)
                                    pendingSpacer = currentParagraph;
                            }
                        }
                    }

                    // Clearing the field closes the report paragraph. Text runs that arrive before
                    // the next paragraph opens are not added to the report, because the run code
                    // checks currentParagraph for null first.
                    currentParagraph = null;

                    // The preview paragraph is handled on its own path. It goes to previewCell if that is
                    // set; otherwise, in RTF preview, it waits in previewSpacer until the next paragraph or
                    // line.
                    if (currentReportSimple != null)
                    {
                        if (previewCell != null)
                        {
                            if (previewParagraph != null)
                            {
                                AddToCell(previewCell, previewParagraph);
                                if (previewPendingElement != null)
                                {
                                    // The preview spacer follows its paragraph into previewCell.
                                    AddToCell(previewCell, previewPendingElement);
                                    previewPendingElement = null;
                                }
                            }
                        }
                        else if (currentFormat == CallbackParser.eGenerate.egRTFPreview)
                        {
                            // As with the report path, the preview paragraph is only parked in
                            // previewSpacer; the add happens when the next paragraph or horizontal
                            // rule is flushed.
                            Document previewDocument = (Document)GetRtfDocument(currentReportSimple);
                            if (previewDocument != null && previewParagraph != null)
                                previewSpacer = previewParagraph;
                        }
                    }

                    // Both paragraph fields are now null. That is the condition the horizontal
                    // rule branch checks before drawing anything.
                    previewParagraph = null;
                }
                else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21016)
                    || tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21026))
                {
                    // Either of these two tags ends shifted text. Later runs then go back to the
                    // plain chunk path, and textRise is no longer applied.
                    inShiftedText = false;
                }
                else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21036))
                {
                    // Closing a block pops the enabled, level and name stacks in one step, so each
                    // of them must hold an entry for this block. replacerStack is popped only when
                    // the boolean popped from replacerPushedStack is true, which leaves any outer
                    // replacer in place.
                    enabledStack.Pop();
                    levelStack.Pop();
                    blockNameStack.Pop();
                    if (replacerPushedStack.Pop())
                        replacerStack.Pop();
                }

                if (!inContent && tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21054))
                {
                    // This pops the state that was pushed for the tag when it opened. The result
                    // of NotEqual is shown in a message box, so a mismatch is reported to the user
                    // instead of being corrected.
                    CallbackParser.StyleEntry closedState = styleStack.Pop();
                    if (NotEqual(closedState.GetName(), tag))
                        ShowMessage(GetWrongParseOperationText(), GetParseErrorText(), System.Windows.MessageBoxButton.OK);
                }
                return;
            }

            tag = (string)GetElementName(node);
            // Opening this tag sets inContent before the state push at the end of the method, so
            // the opening tag itself already gets a style state on styleStack.
            if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20098))
                inContent = true;
            // Once inTable is set, every later start and end element is passed to HandleElement
            // until the closing branch clears the flag.
            if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20110))
                inTable = true;

            proceed = true;
            if (inTable)
                proceed = HandleElement(node);
            if (!proceed)
                return;

            // A new state inherits the style bits and font size of the state on top of the stack.
            // The defaults defaultFontStyle and defaultFontSize are used only when the stack is empty.
            CallbackParser.StyleEntry state = new CallbackParser.StyleEntry(tag);
            if (styleStack.Count <= 0)
            {
                state.SetStyle(new int?(defaultFontStyle));
                state.SetSize(new float?(defaultFontSize));
            }
            else
            {
                // Style bits and size are copied from the state on top of the stack. Nested tags
                // therefore build on their parent: a bold tag inside an italic one ends with both
                // bits set.
                state.SetStyle(styleStack.Peek().GetStyle());
                state.SetSize(styleStack.Peek().GetSize());
            }

            if (!inContent && tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20124))
            {
                // This flag is set only when the tag opens outside content. While it is true, a
                // later element with the matching tag pushes one font state for each matching
                // attribute.
                PEJCDBILGPLFHOEDNHNCIDKFJGDOEMMJPNML = true;
            }
            else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20138))
            {
                if (pendingSpacer != null)
                {
                    if (currentFormat == CallbackParser.eGenerate.egRTF || currentFormat == CallbackParser.eGenerate.egRTFPreview)
                    {
                        Document document = (Document)GetRtfDocument(currentReport);
                        if (document != null)
                        {
                            // For RTF the pending space-after spacer (pendingElement) is added right after
                            // its paragraph. PDF has no such spacer, because there the spacing is
                            // set on the paragraph itself (767).
                            AddToDocument(document, pendingSpacer);
                            // pendingSpacer is cleared right after it is added, so the same
                            // paragraph is not added again when a second paragraph or a horizontal
                            // rule follows.
                            pendingSpacer = null;
                            if (pendingElement != null)
                            {
                                AddToDocument(document, pendingElement);
                                pendingElement = null;
                            }
                        }
                    }
                    else if (currentFormat == CallbackParser.eGenerate.egPDF)
                    {
                        Document document = currentReport.PDFDocument;
                        if (document != null)
                        {
                            AddToDocument(document, pendingSpacer);
                            pendingSpacer = null;
                        }
                    }
                }

                // The preview flush does not check currentFormat, because previewSpacer is only
                // ever filled in RTF preview mode.
                if (previewSpacer != null)
                {
                    Document previewDocument = (Document)GetRtfDocument(currentReportSimple);
                    if (previewDocument != null)
                    {
                        AddToDocument(previewDocument, previewSpacer);
                        previewSpacer = null;
                        if (previewPendingElement != null)
                        {
                            AddToDocument(previewDocument, previewPendingElement);
                            previewPendingElement = null;
                        }
                    }
                }

                // RTF preview builds two paragraphs side by side: currentParagraph for the report and previewParagraph for
                // the preview. Other outputs build only currentParagraph.
                if (currentFormat == CallbackParser.eGenerate.egRTFPreview)
                {
                    currentParagraph = new Paragraph();
                    // When reuseTable is set (975, 982), creating one paragraph is skipped once and the
                    // flag is reset. This is how a hidden block swallows the paragraph that
                    // follows it.
                    if (reuseTable)
                        reuseTable = false;
                    else
                        previewParagraph = new Paragraph();
                }
                else
                {
                    if (reuseTable)
                        reuseTable = false;
                    else
                        currentParagraph = new Paragraph();
                }

                fixedLineHeight = 0f;
            }
            else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20144))
            {
                // The three tags add the style bits 1, 2 and 4 to the inherited style; iTextSharp
                // uses these Font style values for bold, italic and underline. The bits are ORed,
                // so repeating a tag changes nothing. For example, an inherited 2 with this tag
                // gives 3.
                state.SetStyle(styleStack.Peek().GetStyle() | 1);
            }
            else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20150))
            {
                state.SetStyle(styleStack.Peek().GetStyle() | 2);
            }
            else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20156))
            {
                state.SetStyle(styleStack.Peek().GetStyle() | 4);
            }
            else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20162))
            {
                shiftedFontSize = GetCurrentFontSize();
                // The offset is negative here and positive at 264, both scaled from the current
                // default size. It is applied to each chunk at 598 and 605 while inShiftedText is set.
                textRise = -(shiftedFontSize * lowerFactor);
                // inShiftedText makes each text run take the shifted path until one of the two
                // closing tags clears it; the run size there is compared with shiftedFontSize.
                inShiftedText = true;
            }
            else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20172))
            {
                shiftedFontSize = GetCurrentFontSize();
                // Worked example: a current size of 10 with a raiseFactor of 0.3 gives a rise of 3
                // points, and the lowering branch with a lowerFactor of 0.3 would give -3.
                textRise = shiftedFontSize * raiseFactor;
                inShiftedText = true;
            }
            else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20182))
            {
                // Only enabledStack is pushed here. The closing branch of the block tag pops it
                // together with the level and name stacks, so the two must be balanced in the
                // template.
                enabledStack.Push(true);
            }
            else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20200))
            {
                if (currentParagraph != null)
                {
                    if (currentFormat == CallbackParser.eGenerate.egRTF || currentFormat == CallbackParser.eGenerate.egRTFPreview)
                    {
                        // The string added depends on whether the paragraph is still empty (GetListCount ==
                        // 0), so a paragraph that has no content yet gets a different break than
                        // one that already has text.
                        if (GetListCount(currentParagraph) == 0)
                            AddToPhrase(currentParagraph, new Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20208), GetCurrentFont()));
                        else
                            AddToPhrase(currentParagraph, new Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20216), GetCurrentFont()));
                    }
                    else if (currentFormat == CallbackParser.eGenerate.egPDF)
                    {
                        if (GetListCount(currentParagraph) == 0)
                            AddToPhrase(currentParagraph, new Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20222), GetCurrentFont()));
                        else
                            AddToPhrase(currentParagraph, new Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20232), GetCurrentFont()));
                    }
                }

                if (previewParagraph != null)
                {
                    if (GetListCount(currentParagraph) == 0)
                        AddToPhrase(currentParagraph, new Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20238), GetCurrentFont()));
                    else
                        AddToPhrase(previewParagraph, new Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20246), GetCurrentFont()));
                }
            }
            else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20252))
            {
                // A horizontal rule is drawn only between paragraphs; while a paragraph is open,
                // this tag adds nothing. Pending paragraphs and their spacers are flushed first,
                // so the rule lands after them in document order.
                if (currentParagraph == null)
                {
                    if (pendingSpacer != null)
                    {
                        if (currentFormat == CallbackParser.eGenerate.egRTF || currentFormat == CallbackParser.eGenerate.egRTFPreview)
                        {
                            Document reportDocument = (Document)GetRtfDocument(currentReport);
                            if (reportDocument != null)
                            {
                                AddToDocument(reportDocument, pendingSpacer);
                                pendingSpacer = null;
                                if (pendingElement != null)
                                {
                                    AddToDocument(reportDocument, pendingElement);
                                    pendingElement = null;
                                }
                            }
                        }
                        else if (currentFormat == CallbackParser.eGenerate.egPDF)
                        {
                            Document reportDocument = currentReport.PDFDocument;
                            if (reportDocument != null)
                            {
                                AddToDocument(reportDocument, pendingSpacer);
                                pendingSpacer = null;
                            }
                        }
                    }

                    if (previewSpacer != null)
                    {
                        Document previewDocument = (Document)GetRtfDocument(currentReportSimple);
                        if (previewDocument != null)
                        {
                            AddToDocument(previewDocument, previewSpacer);
                            previewSpacer = null;
                            if (previewPendingElement != null)
                            {
                                AddToDocument(previewDocument, previewPendingElement);
                                previewPendingElement = null;
                            }
                        }
                    }

                    // The rule spans the full text width unless a width value is found in the
                    // style attribute. When several matching attributes are present, the last one
                    // wins.
                    int widthPercent = 100;
                    if (HasAttributes(node))
                    {
                        foreach (Pair<string, string> attribute in node)
                        {
                            if (attribute.First != OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20260))
                                continue;
                            string widthText = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20274));
                            if (widthText != null)
                                widthPercent = ParseInt(widthText.Substring(0, widthText.Length - 1), NumberStyles.Number);
                        }
                    }

                    // A document is fetched only for PDF and RTF. In RTF preview, document stays
                    // null, so no rule is drawn in either the report or the preview.
                    Document document = null;
                    PdfWriter writer = null;
                    if (currentFormat == CallbackParser.eGenerate.egPDF)
                    {
                        document = currentReport.PDFDocument;
                        writer = (PdfWriter)GetPdfWriter(currentReport);
                    }
                    else if (currentFormat == CallbackParser.eGenerate.egRTF)
                    {
                        document = (Document)GetRtfDocument(currentReport);
                    }

                    if (document != null)
                    {
                        // Unlike the leading on closing paragraphs, the PDF reduction is applied
                        // here without an inTable exception, because this branch only builds a
                        // document-level spacer or rule.
                        float fontSize = fixedLineHeight > 0f ? fixedLineHeight : GetCurrentFontSize();
                        float leading = 0f;
                        if (currentFormat == CallbackParser.eGenerate.egPDF)
                            leading = fontSize * (leadingFactor - pdfLeadingReduction);
                        else
                            leading = fontSize * leadingFactor;

                        float left = GetDocumentLeft(document);
                        float right = GetDocumentRight(document);
                        float width = right - left;
                        // Worked example: left 36 and right 559 give a width of 523. At 50
                        // percent, lineWidth is 261.5 and the remaining 261.5 is split evenly, so
                        // the rule runs from 166.75 to 428.25, centered between the margins.
                        float lineWidth = width * widthPercent / 100f;
                        float margin = width - lineWidth;
                        float startX = left + margin / 2f;
                        float endX = right - margin / 2f;
                        Font lineFont = GetCurrentFont();
                        float baseSize = GetCurrentFontSize();

                        if (writer != null)
                        {
                            // GetVerticalPosition(true) first ends the current line if it has
                            // content. The position is read before the spacer paragraph is added,
                            // and the rule is stroked 5 points plus the font size below that
                            // position, on DirectContentUnder so that it lies beneath the page
                            // text.
                            float verticalPosition = writer.GetVerticalPosition(true);
                            Paragraph spacer = new Paragraph(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20288), lineFont);
                            SetLeading(spacer, leading);
                            AddToDocument(document, spacer);
                            PdfContentByte canvas = writer.DirectContentUnder;
                            // The stroke color is set to black (0, 0, 0) each time, so a color
                            // left by earlier drawing on the canvas does not carry over to the
                            // rule.
                            canvas.SetRgbColorStroke(0, 0, 0);
                            MoveTo(canvas, startX, verticalPosition - 5f - baseSize);
                            canvas.LineTo(endX, verticalPosition - 5f - baseSize);
                            Stroke(canvas);
                        }
                        else
                        {
                            // Without a PdfWriter (RTF), the line is made by repeating the lineCharacter
                            // character. For example, a lineWidth of 270 with a character width of
                            // 6 gives 45 characters. If one character is wider than the line,
                            // nothing is added.
                            float charWidth = GetWidthPoint((BaseFont)GetBaseFont(lineFont), lineCharacter, baseSize);
                            int charCount = (int)(lineWidth / charWidth);
                            if (charCount > 0)
                            {
                                char[] chars = new char[charCount];
                                for (int index = 0; index < charCount; index++)
                                    chars[index] = lineCharacter;
                                Paragraph lineParagraph = new Paragraph(new string(chars), lineFont);
                                // In iTextSharp, alignment value 1 centers the paragraph, which
                                // places the row of characters in the middle just as the PDF rule
                                // is centered.
                                SetAlignment(lineParagraph, 1);
                                SetLeading(lineParagraph, leading);
                                AddToDocument(document, lineParagraph);
                            }
                        }
                    }
                }
            }

            // Attribute handling runs after the tag branches above. Any changes it makes to state
            // therefore override the inherited values before the final push.
            if (node.HasAttributes)
            {
                // This branch runs only for its tag, and only while the flag that its opening
                // outside content sets is still true.
                if (PEJCDBILGPLFHOEDNHNCIDKFJGDOEMMJPNML && tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20294))
                {
                    // Each matching attribute pushes its own state straight onto styleStack, in
                    // addition to the state pushed at the end of the method. That extra entry sits
                    // above the element's own state.
                    foreach (Pair<string, string> attribute in node)
                    {
                        if (attribute.First != OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20312))
                            continue;

                        // A new state is pushed for each matching attribute. Its family and size
                        // come from the style or from defaults, and its style bits are reset to
                        // defaultFontStyle rather than inherited.
                        CallbackParser.StyleEntry fontState = new CallbackParser.StyleEntry(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20330));
                        string styleText = attribute.Second;

                        // When the style names no family, a fixed fallback family string is
                        // applied, so every font state pushed here carries a family.
                        string fontFamily = FindStyle(styleText, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20354));
                        if (fontFamily != null)
                            ApplyString(fontState, fontFamily);
                        else
                            ApplyString(fontState, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20380));

                        string fontSizeText = FindStyle(styleText, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20394));
                        if (fontSizeText != null)
                        {
                            // The size value has its last two characters dropped as a unit, then
                            // goes through ReductionDecimalFormat before parsing. For example,
                            // 10.5 followed by two unit characters gives 10.5.
                            string value = fontSizeText.Substring(0, fontSizeText.Length - 2);
                            value = ReductionDecimalFormat(value);
                            fontState.SetSize(new float?(StrToFloat(value)));
                        }
                        else
                        {
                            fontState.SetSize(new float?(defaultFontSize));
                        }

                        fontState.SetStyle(new int?(defaultFontStyle));
                        // GetFont is given the size and style just set. Both nullable values must
                        // hold a value here, because .Value on an empty nullable throws
                        // InvalidOperationException.
                        ApplyFont(fontState, GetFont(reportFactory, fontState.GetSize().Value, fontState.GetStyle().Value));
                        styleStack.Push(fontState);
                    }
                }
                else if (inContent && tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20416))
                {
                    foreach (Pair<string, string> attribute in node)
                    {
                        if (attribute.First != OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20428))
                            continue;

                        Font currentFont = GetCurrentFont();
                        if (fixedLineHeight < currentFont.Size)
                            fixedLineHeight = currentFont.Size;

                        // Each run works on a new Font built from the current font, so giving a
                        // run a color or a shifted size leaves the shared current font unchanged.
                        Font textFont = new Font(currentFont);
                        string text = attribute.Second;
                        StringReplacer replacer = replacerStack.Peek();
                        // Values come from the top replacer by default. Inside an enabled block
                        // whose level is 0 or more, the block's replacer is looked up first by
                        // name and then by number, and the top replacer is kept whenever either
                        // lookup returns null.
                        if (enabledStack.Peek() && levelStack.Peek() > -1)
                        {
                            StringReplacer namedReplacer = (StringReplacer)GetDynamicBlockByName(replacer, blockNameStack.Peek());
                            if (namedReplacer != null)
                            {
                                StringReplacer indexedReplacer = (StringReplacer)GetDynamicBlockByNum(namedReplacer, levelStack.Peek());
                                if (indexedReplacer != null)
                                    replacer = indexedReplacer;
                            }
                        }

                        if (replacer != null)
                        {
                            // Candidate keys are looked up by the hash of the run text in
                            // HTMLParser.ReplacementCash. Only keys that the chosen replacer
                            // contains are applied, and each one replaces its key wrapped in the
                            // fixed prefix and suffix strings.
                            int hash = text.GetHashCode();
                            if (HTMLParser.ReplacementCash.HasKey(hash))
                            {
                                foreach (string key in HTMLParser.ReplacementCash[hash])
                                {
                                    if (!ContainsString(replacer, key))
                                        continue;

                                    ColoredString colored = (ColoredString)GetReplacement(replacer, key);
                                    // A key without a replacement value drops both open paragraphs
                                    // and sets textFont to null, so this run is skipped and the
                                    // rest of the paragraph is not produced either.
                                    if (colored == null || GetColoredText(colored) == null)
                                    {
                                        currentParagraph = null;
                                        previewParagraph = null;
                                        textFont = null;
                                        break;
                                    }

                                    string replacement = (string)GetColoredText(colored);
                                    text = (string)ReplaceString(text, Concat(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20446), key, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20452)), replacement);
                                    // A color value of 0 leaves the font color unchanged, and any
                                    // other value sets it. When several keys match, the last
                                    // colored key decides the run color.
                                    if (GetStringColor(colored) != 0)
                                        SetFontColor(textFont, new Color(GetStringColor(colored)));
                                }
                            }
                        }

                        if (textFont == null)
                            continue;

                        // A run with no color of its own that follows a colored run gets a color
                        // built from 0 set explicitly. The flag is cleared here and then set again
                        // below, because the font now has a color.
                        if (GetFontColor(textFont) == null && previousRunColored)
                        {
                            previousRunColored = false;
                            SetFontColor(textFont, new Color(0));
                        }

                        // On the plain path, one chunk object is built and added to both
                        // paragraphs, so the report and the preview share it.
                        if (!inShiftedText)
                        {
                            Font chunkFont = textFont;
                            bool underline = false;
                            bool bold = false;
                            // In PDF, underline and bold are removed from the font style and drawn
                            // by the chunk instead: &-5 clears the value-4 bit and &-2 clears the
                            // value-1 bit. Each change is made on a fresh Font, so textFont keeps
                            // its original style.
                            if (currentFormat == CallbackParser.eGenerate.egPDF)
                            {
                                if (IsUnderlined(chunkFont))
                                {
                                    underline = true;
                                    chunkFont = new Font(chunkFont);
                                    SetFontStyle(chunkFont, chunkFont.Style & -5);
                                }
                                if (IsBold(chunkFont))
                                {
                                    bold = true;
                                    chunkFont = new Font(chunkFont);
                                    SetFontStyle(chunkFont, chunkFont.Style & -2);
                                }
                            }

                            Chunk chunk = new Chunk(text, chunkFont);
                            if (underline)
                            {
                                float size = chunkFont.Size;
                                // Both underline values scale with the font size, so a 20-point
                                // run gets twice the thickness and offset of a 10-point run.
                                chunk.SetUnderline(underlineThicknessFactor * size, underlinePositionFactor * size);
                            }
                            if (bold)
                            {
                                float size = chunkFont.Size;
                                // Render mode 2 fills and strokes the glyphs in PDF. With a stroke
                                // width proportional to the size, drawn in the run's color, and
                                // with boldScaling applied, it gives a regular font a bold look.
                                chunk.SetHorizontalScaling(boldScaling);
                                SetTextRenderMode(chunk, 2, size * boldStrokeFactor, GetFontColor(textFont));
                            }

                            if (currentParagraph != null)
                                AddToPhrase(currentParagraph, chunk);
                            if (previewParagraph != null)
                                AddToPhrase(previewParagraph, chunk);
                        }
                        else
                        {
                            // Only runs whose size still equals the size captured when shifting
                            // began are shrunk, and never for RTF. For example, with
                            // shiftedFontSize 12 a 12-point run becomes 12 * shiftedSizeFactor,
                            // while a 14-point run keeps 14.
                            if (textFont.Size == shiftedFontSize && currentFormat != CallbackParser.eGenerate.egRTF)
                            {
                                textFont = new Font(textFont);
                                SetFontSize(textFont, shiftedFontSize * shiftedSizeFactor);
                            }

                            // The report chunk gets the same PDF underline and bold handling as
                            // the plain path, plus textRise.
                            if (currentParagraph != null)
                            {
                                Font chunkFont = textFont;
                                bool underline = false;
                                bool bold = false;
                                if (currentFormat == CallbackParser.eGenerate.egPDF)
                                {
                                    if (IsUnderlined(chunkFont))
                                    {
                                        underline = true;
                                        chunkFont = new Font(chunkFont);
                                        SetFontStyle(chunkFont, chunkFont.Style & -5);
                                    }
                                    if (IsBold(chunkFont))
                                    {
                                        bold = true;
                                        chunkFont = new Font(chunkFont);
                                        SetFontStyle(chunkFont, chunkFont.Style & -2);
                                    }
                                }

                                Chunk chunk = new Chunk(text, chunkFont);
                                if (underline)
                                {
                                    float size = chunkFont.Size;
                                    chunk.SetUnderline(underlineThicknessFactor * size, underlinePositionFactor * size);
                                }
                                if (bold)
                                {
                                    float size = chunkFont.Size;
                                    chunk.SetHorizontalScaling(boldScaling);
                                    SetTextRenderMode(chunk, 2, size * boldStrokeFactor, GetFontColor(textFont));
                                }
                                SetTextRise(chunk, textRise);
                                AddToPhrase(currentParagraph, chunk);
                            }

                            if (previewParagraph != null)
                            {
                                // The preview chunk is built separately from textFont, without the
                                // underline and bold handling, and receives only the rise.
                                Chunk previewChunk = new Chunk(text, textFont);
                                SetTextRise(previewChunk, textRise);
                                AddToPhrase(previewParagraph, previewChunk);
                            }
                        }

                        // previousRunColored is set whenever the run's final font has any color,
                        // including a color taken from a replacement or set by the reset above.
                        if (GetFontColor(textFont) != null)
                            previousRunColored = true;
                    }
                }
                else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20458))
                {
                    foreach (Pair<string, string> attribute in node)
                    {
                        if (attribute.First != OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20464))
                            continue;

                        // Each value has its own has flag, so an explicit 0 in the style can be
                        // told apart from a value that is absent. Only present values are applied
                        // to the paragraphs below.
                        float leftIndent = 0f;
                        bool hasLeftIndent = false;
                        float rightIndent = 0f;
                        bool hasRightIndent = false;
                        float spaceAfter = 0f;
                        bool hasSpaceAfter = false;
                        float spaceBefore = 0f;
                        bool hasSpaceBefore = false;
                        float firstLineIndent = 0f;
                        bool hasFirstLineIndent = false;
                        string value;

                        string leftText = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20478));
                        if (leftText != null)
                        {
                            // All five lengths are parsed the same way: the last two characters
                            // are dropped, then ReductionDecimalFormat and StrToFloat run. For
                            // example, 12.5 followed by two unit characters gives 12.5.
                            value = leftText.Substring(0, leftText.Length - 2);
                            value = ReductionDecimalFormat(value);
                            leftIndent = StrToFloat(value);
                            hasLeftIndent = true;
                        }

                        string rightText = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20504));
                        if (rightText != null)
                        {
                            value = rightText.Substring(0, rightText.Length - 2);
                            value = ReductionDecimalFormat(value);
                            rightIndent = StrToFloat(value);
                            hasRightIndent = true;
                        }

                        string afterText = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20532));
                        if (afterText != null)
                        {
                            value = afterText.Substring(0, afterText.Length - 2);
                            value = ReductionDecimalFormat(value);
                            spaceAfter = StrToFloat(value);
                            hasSpaceAfter = true;
                        }

                        string beforeText = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20562));
                        if (beforeText != null)
                        {
                            value = beforeText.Substring(0, beforeText.Length - 2);
                            value = ReductionDecimalFormat(value);
                            spaceBefore = StrToFloat(value);
                            hasSpaceBefore = true;
                        }

                        string indentText = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20586));
                        if (indentText != null)
                        {
                            value = indentText.Substring(0, indentText.Length - 2);
                            value = ReductionDecimalFormat(value);
                            firstLineIndent = StrToFloat(value);
                            hasFirstLineIndent = true;
                        }

                        string fontFamily = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20612));
                        // Family and size are written to state, the entry pushed at the end of the
                        // method, so they apply to text inside this element rather than to the
                        // paragraph object.
                        if (fontFamily != null)
                            state.SetFamily(fontFamily);

                        string fontSizeText = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20638));
                        if (fontSizeText != null)
                        {
                            value = fontSizeText.Substring(0, fontSizeText.Length - 2);
                            value = ReductionDecimalFormat(value);
                            state.SetSize(new float?(StrToFloat(value)));
                        }

                        // Alignment starts at 0, and the two recognised values give 1 and 2. In
                        // iTextSharp these mean left, center and right, so any other value means
                        // left.
                        int alignment = 0;
                        string alignText = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20660));
                        if (alignText != null)
                        {
                            value = (string)Trim(alignText);
                            if (value == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20684))
                                alignment = 1;
                            else if (value == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20700))
                                alignment = 2;
                        }

                        string displayText = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20714));
                        if (displayText != null)
                        {
                            value = (string)Trim(displayText);
                            if (value == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20726)
                                && currentFormat != CallbackParser.eGenerate.egPDF)
                            {
                                // A display value that matches the fixed string drops both
                                // paragraphs in RTF and RTF preview. PDF ignores the value and
                                // keeps the paragraphs.
                                currentParagraph = null;
                                previewParagraph = null;
                            }
                        }

                        string modeText = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20736));
                        if (modeText != null && modeText == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20750))
                        {
                            // In RTF preview only the preview paragraph is dropped. Elsewhere, the
                            // report paragraph is dropped only while honorHiddenTables is set.
                            if (currentFormat == CallbackParser.eGenerate.egRTFPreview)
                                previewParagraph = null;
                            else if (honorHiddenTables)
                                currentParagraph = null;
                        }

                        if (currentParagraph != null)
                        {
                            // Only the indents present in the style are written, so a missing
                            // value leaves the setting the paragraph already has.
                            if (hasFirstLineIndent)
                                SetFirstLineIndent(currentParagraph, firstLineIndent);
                            if (hasLeftIndent)
                                SetIndentationLeft(currentParagraph, leftIndent);
                            if (hasRightIndent)
                                SetIndentationRight(currentParagraph, rightIndent);

                            if (hasSpaceBefore)
                            {
                                // For RTF, and for the enum's default value, space before becomes
                                // a spacer paragraph whose font size equals the spacing and whose
                                // leading is 0. It is added at once, into rtfCell when one is
                                // open, because the paragraph itself is only added later when it
                                // is flushed.
                                if ((currentFormat == CallbackParser.eGenerate.egRTF || currentFormat == default(CallbackParser.eGenerate)) && spaceBefore != 0f)
                                {
                                    Document reportDocument = (Document)GetRtfDocument(currentReport);
                                    if (reportDocument != null)
                                    {
                                        Font spacerFont = GetCurrentFont();
                                        spacerFont = new Font(spacerFont);
                                        SetFontSize(spacerFont, spaceBefore);
                                        Paragraph spacer = new Paragraph(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20762), spacerFont);
                                        SetLeading(spacer, 0f);
                                        if (rtfCell != null)
                                            AddToCell(rtfCell, spacer);
                                        else
                                            AddToDocument(reportDocument, spacer);
                                    }
                                }
                                else if (currentFormat == CallbackParser.eGenerate.egPDF)
                                {
                                    // PDF stores the spacing on the paragraph itself, so no spacer
                                    // paragraph is created and nothing is added to the document
                                    // yet.
                                    SetSpacingBefore(currentParagraph, spaceBefore);
                                }
                            }

                            if (hasSpaceAfter)
                            {
                                if ((currentFormat == CallbackParser.eGenerate.egRTF || currentFormat == default(CallbackParser.eGenerate)) && spaceAfter != 0f)
                                {
                                    Font spacerFont = GetCurrentFont();
                                    spacerFont = new Font(spacerFont);
                                    SetFontSize(spacerFont, spaceAfter);
                                    // The space-after spacer cannot be added yet, because its
                                    // paragraph is not finished. It waits in pendingElement and is added
                                    // right after the paragraph when that paragraph is flushed
                                    // (73, 190, 310).
                                    pendingElement = new Paragraph(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20768), spacerFont);
                                    SetLeading(pendingElement, 0f);
                                }
                                else if (currentFormat == CallbackParser.eGenerate.egPDF)
                                {
                                    SetSpacingAfter(currentParagraph, spaceAfter);
                                }
                            }

                            // Alignment is always written here, so a style without an alignment
                            // value sets the paragraph back to 0.
                            currentParagraph.Alignment = alignment;
                        }

                        if (previewParagraph != null)
                        {
                            // The preview paragraph receives the same indents whatever the format,
                            // because it exists only in RTF preview.
                            if (hasFirstLineIndent)
                                SetFirstLineIndent(previewParagraph, firstLineIndent);
                            if (hasLeftIndent)
                                SetIndentationLeft(previewParagraph, leftIndent);
                            if (hasRightIndent)
                                SetIndentationRight(previewParagraph, rightIndent);

                            if (hasSpaceBefore)
                            {
                                // Preview spacing always uses spacer paragraphs. Space before goes
                                // to previewCell if set, otherwise straight to the preview document.
                                Document previewDocument = (Document)GetRtfDocument(currentReportSimple);
                                // A value of 0 makes no preview spacer, even when the style states
                                // it explicitly.
                                if (previewDocument != null && spaceBefore != 0f)
                                {
                                    Font spacerFont = GetCurrentFont();
                                    spacerFont = new Font(spacerFont);
                                    SetFontSize(spacerFont, spaceBefore);
                                    Paragraph spacer = new Paragraph(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20774), spacerFont);
                                    SetLeading(spacer, 0f);
                                    if (previewCell != null)
                                        AddToCell(previewCell, spacer);
                                    else
                                        AddToDocument(previewDocument, spacer);
                                }
                            }

                            // Unlike the report path, the preview spacer does not depend on
                            // currentFormat; any non-zero value creates one.
                            if (hasSpaceAfter && spaceAfter != 0f)
                            {
                                Font spacerFont = GetCurrentFont();
                                spacerFont = new Font(spacerFont);
                                spacerFont.Size = spaceAfter;
                                // This is kept in previewPendingElement and added after the preview paragraph is
                                // flushed (113, 217, 337).
                                previewPendingElement = new Paragraph(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20780), spacerFont);
                                previewPendingElement.Leading = 0f;
                            }

                            SetAlignment(previewParagraph, alignment);
                        }
                    }
                }
                else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20786))
                {
                    string imagePath = (string)GetAttribute(node, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20796));
                    // With this attribute the image comes from the report's image store. Without
                    // it, the element's attributes are searched for a template image file instead.
                    if (imagePath != null)
                    {
                        byte[] imageBytes = null;
                        // The path as rewritten by the outermost replacer is tried first, and the
                        // original path is used only if the rewritten one fails the ImageStoreContains check.
                        string replacedPath = (string)GetReplacementImage(replacerStack.Last(), imagePath);
                        if (replacedPath != null && ImageStoreContains(replacedPath))
                            imageBytes = (byte[])GetStoredImage(GetReportImages(), replacedPath);
                        else if (ImageStoreContains(imagePath))
                            imageBytes = (byte[])GetStoredImage(GetReportImages(), imagePath);

                        if (imageBytes != null)
                        {
                            // Any exception while loading, scaling or placing the image is caught
                            // and ignored. The element then produces no image, and the Images
                            // entry after the placement is skipped as well.
                            try
                            {
                                Image image = (Image)GetImageFromBytes(imageBytes);
                                // imageScalePercent is applied as a percentage scale first. The width check
                                // below then scales again only if the result is still too wide.
                                ScalePercent(image, imageScalePercent);
                                // The targets are tried in order: rtfCell, then pdfCell, then the
                                // open paragraph. The preview cell gets the image only when an RTF
                                // cell is open, and the same Image object is added to both.
                                if (rtfCell != null)
                                {
                                    AddToCell(rtfCell, image);
                                    if (previewCell != null)
                                        AddToCell(previewCell, image);
                                }
                                else if (pdfCell != null)
                                {
                                    AddElementToCell(pdfCell, image);
                                }
                                else if (currentParagraph != null)
                                {
                                    // Example: availableWidth = 400, image width 800, imageScalePercent = 100
                                    // gives 400 / 800 * 1 * 100 = 50 percent.
                                    float availableWidth = imageAreaWidth - currentParagraph.FirstLineIndent;
                                    if (GetPlainWidth(image) > availableWidth)
                                    {
                                        ScalePercent(image, availableWidth / GetPlainWidth(image) * (imageScalePercent / 100f) * 100f);
                                    }
                                    // In PDF, an image that does not fit the rest of the page
                                    // triggers NewPage on the document before the image is added.
                                    if (currentFormat == CallbackParser.eGenerate.egPDF && !FitToPDFPage(GetPlainHeight(image)))
                                    {
                                        if (currentReport.PDFDocument != null)
                                            NewPage(currentReport.PDFDocument);
                                    }
                                    AddToPhrase(currentParagraph, image);
                                    if (previewParagraph != null)
                                        AddToPhrase(previewParagraph, image);
                                }
                                // The path is recorded even when no target took the image, because
                                // none of rtfCell, pdfCell or currentParagraph was set.
                                Images.Add(imagePath);
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        foreach (Pair<string, string> attribute in node)
                        {
                            if (attribute.First != OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20804))
                                continue;

                            // Template images are resolved relative to pathToTemplate, and the
                            // separator replacement runs before loading. Unlike the branch above,
                            // no imageScalePercent scale is applied.
                            string templateImagePath = (string)Concat(pathToTemplate, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20814), attribute.Second);
                            templateImagePath = templateImagePath.Replace(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20820), OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20830));
                            try
                            {
                                Image image = (Image)GetImageFromFile(templateImagePath);
                                if (rtfCell != null)
                                {
                                    AddToCell(rtfCell, image);
                                    if (previewCell != null)
                                        AddToCell(previewCell, image);
                                }
                                else if (pdfCell != null)
                                {
                                    AddElementToCell(pdfCell, image);
                                }
                                else if (currentParagraph != null)
                                {
                                    float availableWidth = imageAreaWidth - currentParagraph.FirstLineIndent;
                                    if (GetPlainWidth(image) > availableWidth)
                                    {
                                        ScalePercent(image, availableWidth / GetPlainWidth(image) * 100f);
                                    }
                                    if (currentFormat == CallbackParser.eGenerate.egPDF && !FitToPDFPage(GetPlainHeight(image)))
                                    {
                                        if (currentReport.PDFDocument != null)
                                            NewPage(currentReport.PDFDocument);
                                    }
                                    AddToPhrase(currentParagraph, image);
                                    if (previewParagraph != null)
                                        AddToPhrase(previewParagraph, image);
                                }
                                // This path records the fixed StaticImage value in Images, not the
                                // template file path.
                                Images.Add(StaticImage);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else if (tag == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20836))
                {
                    // The defaults -1 and an empty name mean that no dynamic block is selected.
                    // Attributes replace them by a pop and push, so each stack gains exactly one
                    // entry per opened block.
                    levelStack.Push(-1);
                    blockNameStack.Push(string.Empty);
                    foreach (Pair<string, string> attribute in node)
                    {
                        if (attribute.First == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20854))
                        {
                            levelStack.Pop();
                            // For example, a level attribute of 2 and a name attribute of N leave
                            // 2 on levelStack and N on blockNameStack.
                            levelStack.Push(ToInt32(attribute.Second));
                        }
                        else if (attribute.First == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20870))
                        {
                            blockNameStack.Pop();
                            blockNameStack.Push(attribute.Second);
                        }
                    }

                    bool replacerPushed = false;
                    // Both a level other than -1 and a non-empty name are required, and both
                    // lookups must succeed. Otherwise replacerStack is left as it is and false is
                    // recorded for the close.
                    if (levelStack.Peek() != -1 && !IsNullOrEmpty(blockNameStack.Peek()))
                    {
                        StringReplacer namedReplacer = (StringReplacer)GetDynamicBlockByName(replacerStack.Peek(), blockNameStack.Peek());
                        if (namedReplacer != null)
                        {
                            StringReplacer indexedReplacer = (StringReplacer)GetDynamicBlockByNum(namedReplacer, levelStack.Peek());
                            if (indexedReplacer != null)
                            {
                                replacerStack.Push(indexedReplacer);
                                replacerPushed = true;
                            }
                        }
                    }
                    replacerPushedStack.Push(replacerPushed);
                }
                else
                {
                    foreach (Pair<string, string> attribute in node)
                    {
                        // Any other tag uses only the style attribute, which sets family and size
                        // on the element's state and can hide a block.
                        if (attribute.First != OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20882))
                            continue;

                        string fontFamily = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20896));
                        // ApplyString writes the family into state, so text inside this element
                        // uses the new family while text outside keeps the inherited one.
                        if (fontFamily != null)
                            ApplyString(state, fontFamily);

                        string fontSizeText = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20922));
                        if (fontSizeText != null)
                        {
                            // Same parsing as above: the two trailing unit characters are dropped,
                            // then ReductionDecimalFormat and StrToFloat run, and the result
                            // replaces the inherited size.
                            string value = fontSizeText.Substring(0, fontSizeText.Length - 2);
                            value = ReductionDecimalFormat(value);
                            state.SetSize(new float?(StrToFloat(value)));
                        }

                        string modeText = FindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20944));
                        if (modeText != null && modeText == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(20958))
                        {
                            // A hidden block drops the paragraph currently open. If none is open
                            // and the guard fields are null, reuseTable is set instead, so the next
                            // paragraph is not created (228).
                            if (currentFormat == CallbackParser.eGenerate.egRTFPreview)
                            {
                                if (previewParagraph != null)
                                    previewParagraph = null;
                                else if (previewTable == null)
                                    reuseTable = true;
                            }
                            else if (honorHiddenTables)
                            {
                                if (currentParagraph != null)
                                    currentParagraph = null;
                                else if (rtfTable == null && pdfTable == null)
                                    reuseTable = true;
                            }
                        }
                    }
                }
            }

            // The state is pushed only while inContent is set, which happens when the tag at 154 has
            // opened.
            if (inContent)
                styleStack.Push(state);
        }
    }
}
