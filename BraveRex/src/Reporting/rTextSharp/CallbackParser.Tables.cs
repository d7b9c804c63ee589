/*
 * Builds tables from a stream of start and end markup elements for up to three outputs at once: a
 * main RTF table, a second RTF table for the simple preview report, and a PDF table. Each call
 * handles one element and updates shared fields: the current tables and cells, the per-row cell
 * buffers, the collected column widths, and several progress flags. Cells of the first data row
 * are buffered until that row ends. At that point the collected widths become percentages, the
 * column count is fixed, and the buffered cells are added. Later cells go straight into the tables
 * as each cell closes, and the finished tables are written to their documents when the table's end
 * element arrives.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using iTextSharp.text;
using Color = iTextSharp.text.BaseColor;
using iTextSharp.text.pdf;

namespace BraveRex.Reporting.rTextSharp 
{
	public partial class CallbackParser 
	{
		/// <summary>
		/// Returns true by default and false when the element matched one of the table branches or
		/// when the enable and level stacks show suppressed output. Both enabledStack and
		/// levelStack must be non-empty before any call, because Peek is called on them for start
		/// and end elements alike.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HandleElement(HTMLElement element) 
		{
			bool result = true;
			string name;
			iTextSharp.text.Document doc;
			float lineHeight;
			float total;
			float[] widths;
			int index;

			if (IsStartElement(element))
			{
				name = (string)GetElementName(element);

				if (StringEquals(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21066)))
				{
					#region table start
					// A spacer queued before the table is flushed first so that it lands above the
					// table. In RTF output the spacer gets zero leading, and any queued element
					// follows it into the document. In PDF output the spacer's leading is 1.33
					// times the line height; with no fixed line height and a 12-point font, that
					// is 15.96.
					if (pendingSpacer != null)
					{
						if (currentFormat == eGenerate.egRTF || currentFormat == eGenerate.egRTFPreview)
						{
							doc = (iTextSharp.text.Document)GetRtfDocument(currentReport);
							if (doc != null)
							{
								SetLeading(pendingSpacer, 0f);
								AddToDocument(doc, pendingSpacer);
								pendingSpacer = null;

								if (pendingElement != null)
								{
									doc.Add(pendingElement);
									pendingElement = null;
								}
							}
						}
						else if (currentFormat == eGenerate.egPDF)
						{
							doc = (iTextSharp.text.Document)GetPdfDocument(currentReport);
							if (doc != null)
							{
								lineHeight = fixedLineHeight > 0f ? fixedLineHeight : GetCurrentFontSize();
								SetLeading(pendingSpacer, 1.33f * lineHeight);
								AddToDocument(doc, pendingSpacer);
								pendingSpacer = null;
							}
						}
					}

					// The preview report keeps its own spacer and queued element, which go into
					// the simple report's RTF document with zero leading.
					if (previewSpacer != null)
					{
						doc = (iTextSharp.text.Document)GetRtfDocument(currentReportSimple);
						if (doc != null)
						{
							SetLeading(previewSpacer, 0f);
							AddToDocument(doc, previewSpacer);
							previewSpacer = null;

							if (previewPendingElement != null)
							{
								AddToDocument(doc, previewPendingElement);
								previewPendingElement = null;
							}
						}
					}

					// In RTF preview mode a fresh main RTF table is always built, and reuseTable
					// only decides whether the existing preview table is kept. In the other modes
					// reuseTable keeps whatever table already exists and just clears the flag.
					// Every new table starts with one column and is widened once the first data
					// row has been read.
					if (currentFormat == eGenerate.egRTFPreview)
					{
						rtfTable = new Table(1);
						SetAutoFillEmptyCells(rtfTable, true);
						SetTableFitsPage(rtfTable, true);
						SetTableOffset(rtfTable, 0f);

						if (reuseTable)
							reuseTable = false;
						else
						{
							previewTable = new Table(1);
							SetAutoFillEmptyCells(previewTable, true);
							SetTableFitsPage(previewTable, true);
							previewTable.Offset = 0f;
						}
					}
					else if (reuseTable)
						reuseTable = false;
					else if (currentFormat == eGenerate.egRTF)
					{
						rtfTable = new Table(1);
						SetAutoFillEmptyCells(rtfTable, true);
						SetTableFitsPage(rtfTable, true);
						SetTableOffset(rtfTable, 0f);
					}
					else if (currentFormat == eGenerate.egPDF)
					{
						// The PDF table starts with zero spacing because the real spacingBefore
						// and spacingAfter values are applied at the table's end, just before it
						// is added.
						pdfTable = new PdfPTable(1);
						SetPdfTableSpacingAfter(pdfTable, 0f);
						SetPdfTableSpacingBefore(pdfTable, 0f);
						SetKeepTogether(pdfTable, true);
					}

					// Clearing the buffers, widths and counters keeps state from an earlier table
					// out of this one. Setting columnsReady to false makes the coming cells buffer
					// until the first data row ends.
					result = false;
					tableStarted = true;
					ClearCells(rtfRowCells);
					ClearCells(previewRowCells);
					ClearPdfCells(pdfRowCells);
					columnWidths.Clear();
					rowCount = 0;
					columnCount = 0;
					collectColumnWidths = false;
					firstRowDone = false;
					columnsReady = false;
					skipTableCells = false;
					#endregion
				}
				else if (StringEquals(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21080)))
				{
					#region table head start
					inTableHead = true;
					inHeaderRows = true;
					result = false;
					#endregion
				}
				else if (StringEquals(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21094)))
				{
					#region row start
					// Rows count only while inside a started table or its head. Width collection
					// is switched on only for a row outside the header rows, and only while the
					// columns are not yet fixed, so only the first data row supplies widths.
					if (tableStarted || inTableHead)
						inRow = true;

					if (inRow || inHeaderRows)
						rowCount++;

					if (!inHeaderRows && !columnsReady)
						collectColumnWidths = true;

					result = false;
					#endregion
				}
				else if (name == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21102))
				{
					#region cell start
					// Only the cell objects for the current format are created; the others stay
					// null, so the attribute and end handling below pass over them. RTF preview
					// mode creates both an RTF cell and a preview cell.
					if (currentFormat == eGenerate.egPDF)
						pdfCell = new PdfPCell();
					else if (currentFormat == eGenerate.egRTF || currentFormat == eGenerate.egRTFPreview)
					{
						rtfCell = new Cell();
						if (currentFormat == eGenerate.egRTFPreview)
							previewCell = new Cell();
					}

					result = false;
					#endregion
				}

				// While the top of enabledStack is true and the top of levelStack is -1, every
				// start element is reported as handled, whichever branch it took.
				if (enabledStack.Peek() && levelStack.Peek() == -1)
					result = false;

				if (HasAttributes(element))
				{
					#region table attributes
					if (StringEquals(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21110)))
					{
						foreach (Pair<string, string> attribute in element)
						{
							if (StringEquals(attribute.First, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21124)))
							{
								// The parsed value becomes the border width of each table that
								// exists. A width of zero also turns the border and default cell
								// border colours white and the border to 0. For PDF the value goes
								// on the default cell, whose settings are later copied onto each
								// cell.
								float border = ToSingle(ReductionDecimalFormat(attribute.Second));

								if (rtfTable != null)
								{
									rtfTable.BorderWidth = border;
									if (GetBorderWidth(rtfTable) == 0f)
									{
										SetDefaultCellBorderColor(rtfTable, new Color(255, 255, 255));
										SetBorderColor(rtfTable, new Color(255, 255, 255));
										SetBorder(rtfTable, 0);
									}
								}

								if (previewTable != null)
								{
									SetBorderWidth(previewTable, border);
									if (GetBorderWidth(previewTable) == 0f)
									{
										SetDefaultCellBorderColor(previewTable, new Color(255, 255, 255));
										previewTable.BorderColor = new Color(255, 255, 255);
										SetBorder(previewTable, 0);
									}
								}

								if (pdfTable != null)
								{
									SetBorderWidth(GetDefaultCell(pdfTable), border);
									if (GetBorderWidth(GetDefaultCell(pdfTable)) == 0f)
									{
										SetBorderColor(GetDefaultCell(pdfTable), new Color(255, 255, 255));
										SetBorder(GetDefaultCell(pdfTable), 0);
									}
								}
							}
							else if (attribute.First == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21140))
							{
								// This value is applied only to the two RTF tables; the PDF table
								// is not changed by it.
								float padding = ToSingle(ReductionDecimalFormat(attribute.Second));

								if (rtfTable != null)
									SetCellpadding(rtfTable, padding);
								if (previewTable != null)
									SetCellpadding(previewTable, padding);
							}
							else if (StringEquals(attribute.First, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21166)))
							{
								float spacing = ToSingle(ReductionDecimalFormat(attribute.Second));

								if (rtfTable != null)
									SetCellspacing(rtfTable, spacing);
								if (previewTable != null)
									SetCellspacing(previewTable, spacing);
							}
							else if (StringEquals(attribute.First, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21192)))
							{
								// The final character of the value is dropped before parsing; for
								// example, a four-character value is parsed from its first three
								// characters. The number sets the width of the RTF tables and the
								// width percentage of the PDF table.
								string value = (string)GetSubstring(attribute.Second, 0, attribute.Second.Length - 1);
								value = ReductionDecimalFormat(value);
								float width = ToSingle(value);

								if (rtfTable != null)
									SetWidth(rtfTable, width);
								if (previewTable != null)
									SetWidth(previewTable, width);
								if (pdfTable != null)
									SetWidthPercentage(pdfTable, width);
							}
							else if (StringEquals(attribute.First, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21206)))
							{
								// When the looked-up style matches, the table is set to null. The
								// preview table is always dropped; the RTF or PDF table is dropped
								// only when honorHiddenTables is set. A null table is skipped by
								// all later attribute, cell and end handling, so nothing of it is
								// written.
								string style = (string)CallFindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21220));
								if (style != null && StringEquals(style, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21234)))
								{
									if (currentFormat == eGenerate.egRTFPreview)
										previewTable = null;
									else if (honorHiddenTables)
									{
										if (currentFormat == eGenerate.egRTF)
											rtfTable = null;
										else if (currentFormat == eGenerate.egPDF)
											pdfTable = null;
									}
								}
							}
						}
					}
					#endregion

					#region cell attributes
					if (StringEquals(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21246)))
					{
						// Spans default to 1 and are applied only inside header rows or rows;
						// outside them the defaults still feed the column count below.
						int rowSpan = 1;
						int colSpan = 1;

						foreach (Pair<string, string> attribute in element)
						{
							if (inHeaderRows || inRow)
							{
								if (StringEquals(attribute.First, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21254)))
								{
									rowSpan = ToInt32(attribute.Second);
									if (rtfCell != null)
										SetCellRowspan(rtfCell, rowSpan);
									if (previewCell != null)
										previewCell.Rowspan = rowSpan;
									if (pdfCell != null)
										SetPdfCellRowspan(pdfCell, rowSpan);
								}

								if (StringEquals(attribute.First, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21272)))
								{
									colSpan = ToInt32(attribute.Second);
									if (rtfCell != null)
										SetCellColspan(rtfCell, colSpan);
									if (previewCell != null)
										previewCell.Colspan = colSpan;
									if (pdfCell != null)
										pdfCell.Colspan = colSpan;
								}
							}

							// One width is collected for each cell that carries this attribute
							// during the first data row. This list's length, not columnCount, sets
							// the length of the width arrays built later.
							if (collectColumnWidths && attribute.First == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21290))
							{
								columnWidths.Add(ToSingle(ReductionDecimalFormat(attribute.Second)));
							}

							// Each output's cell gets its own alignment. A value that matches none
							// of the four choices leaves that cell's alignment unchanged.
							if (attribute.First == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21304))
							{
								//	vertical alignment
								if (rtfCell != null)
								{
									if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21320)))
										SetCellVerticalAlignment(rtfCell, Element.ALIGN_TOP);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21330)))
										rtfCell.VerticalAlignment = Element.ALIGN_MIDDLE;
									else if (attribute.Second == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21346))
										SetCellVerticalAlignment(rtfCell, Element.ALIGN_BOTTOM);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21362)))
										SetCellVerticalAlignment(rtfCell, Element.ALIGN_BASELINE);
								}

								if (previewCell != null)
								{
									if (attribute.Second == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21382))
										SetCellVerticalAlignment(previewCell, Element.ALIGN_TOP);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21392)))
										SetCellVerticalAlignment(previewCell, Element.ALIGN_MIDDLE);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21408)))
										previewCell.VerticalAlignment = Element.ALIGN_BOTTOM;
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21424)))
										previewCell.VerticalAlignment = Element.ALIGN_BASELINE;
								}

								if (pdfCell != null)
								{
									if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21444)))
										SetPdfCellVerticalAlignment(pdfCell, Element.ALIGN_TOP);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21454)))
										pdfCell.VerticalAlignment = Element.ALIGN_MIDDLE;
									else if (attribute.Second == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21470))
										SetPdfCellVerticalAlignment(pdfCell, Element.ALIGN_BOTTOM);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21486)))
										SetPdfCellVerticalAlignment(pdfCell, Element.ALIGN_BASELINE);
								}
							}
							else if (StringEquals(attribute.First, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21506)))
							{
								//	horizontal alignment
								if (rtfCell != null)
								{
									if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21520)))
										rtfCell.HorizontalAlignment = Element.ALIGN_LEFT;
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21532)))
										SetCellHorizontalAlignment(rtfCell, Element.ALIGN_CENTER);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21548)))
										SetCellHorizontalAlignment(rtfCell, Element.ALIGN_RIGHT);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21562)))
										SetCellHorizontalAlignment(rtfCell, Element.ALIGN_JUSTIFIED);
								}

								if (previewCell != null)
								{
									if (attribute.Second == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21580))
										SetCellHorizontalAlignment(previewCell, Element.ALIGN_LEFT);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21592)))
										SetCellHorizontalAlignment(previewCell, Element.ALIGN_CENTER);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21608)))
										SetCellHorizontalAlignment(previewCell, Element.ALIGN_RIGHT);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21622)))
										SetCellHorizontalAlignment(previewCell, Element.ALIGN_JUSTIFIED);
								}

								if (pdfCell != null)
								{
									if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21640)))
										SetPdfCellHorizontalAlignment(pdfCell, Element.ALIGN_LEFT);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21652)))
										SetPdfCellHorizontalAlignment(pdfCell, Element.ALIGN_CENTER);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21668)))
										SetPdfCellHorizontalAlignment(pdfCell, Element.ALIGN_RIGHT);
									else if (StringEquals(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21682)))
										pdfCell.HorizontalAlignment = Element.ALIGN_JUSTIFIED;
								}
							}
							else if (attribute.First == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21700))
							{
								//	background color
								string color = (string)CallFindStyle(attribute.Second, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21714));
								if (color != null)
								{
									// The first character of the looked-up colour is skipped and
									// the rest is parsed as hexadecimal. For example, #336699
									// parses to 0x336699, and that integer is passed to the colour
									// constructor for each existing cell.
									int rgb = ParseInt((string)GetSubstring(color, 1, GetLength(color) - 1), NumberStyles.HexNumber);

									if (rtfCell != null)
										SetBackgroundColor(rtfCell, new Color(rgb));
									if (previewCell != null)
										SetBackgroundColor(previewCell, new Color(rgb));
									if (pdfCell != null)
										SetBackgroundColor(pdfCell, new Color(rgb));
								}
							}
						}

						// columnCount adds up the column spans of cells seen while inRow is set;
						// for example, spans of 1, 2 and 1 add 4. Its value is read only when the
						// first data row ends.
						if (inRow)
							columnCount += colSpan;
					}
					#endregion
				}

				// Any start element other than the four listed names ends the started state; the
				// head state likewise survives only the two names checked below.
				if (tableStarted && NotEqual(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21738)) && NotEqual(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21752))
					&& NotEqual(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21766)) && NotEqual(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21784)))
					tableStarted = false;

				if (inTableHead && NotEqual(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21802)) && NotEqual(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21816)))
					inTableHead = false;
			}
			else if (IsEndElement(element))
			{
				name = (string)GetElementName(element);

				if (StringEquals(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21834)))
				{
					#region table end
					// At table end the finished table is written to its document. For PDF, the
					// table's height plus both spacings is checked against the page first, and a
					// new page is started when it does not fit. Only after that check is the table
					// given its real spacing.
					if (currentReport != null)
					{
						if (currentFormat == eGenerate.egRTF || currentFormat == eGenerate.egRTFPreview)
						{
							doc = (iTextSharp.text.Document)GetRtfDocument(currentReport);
							if (doc != null && rtfTable != null)
								AddToDocument(doc, rtfTable);
						}
						else if (currentFormat == eGenerate.egPDF)
						{
							doc = (iTextSharp.text.Document)GetPdfDocument(currentReport);
							if (doc != null && pdfTable != null)
							{
								float tableHeight = GetPdfTableHeight(currentReport, pdfTable);
								if (!FitToPDFPage(tableHeight + spacingBefore + spacingAfter))
									NewPage(doc);

								SetPdfTableSpacingBefore(pdfTable, spacingBefore);
								SetPdfTableSpacingAfter(pdfTable, spacingAfter);
								AddToDocument(doc, pdfTable);
							}
						}
					}

					if (currentReportSimple != null && currentFormat == eGenerate.egRTFPreview)
					{
						doc = (iTextSharp.text.Document)GetRtfDocument(currentReportSimple);
						if (doc != null && previewTable != null)
							AddToDocument(doc, previewTable);
					}

					// All three tables are cleared so that later cells cannot be added to a table
					// that has already been written.
					rtfTable = null;
					previewTable = null;
					pdfTable = null;
					result = false;
					#endregion
				}
				else if (StringEquals(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21848)))
				{
					#region table head end
					inHeaderRows = false;
					result = false;
					#endregion
				}
				else if (StringEquals(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21862)))
				{
					#region row end
					// Ending the row that collected widths sets firstRowDone, which runs the
					// column setup further down in this same call.
					inRow = false;

					if (collectColumnWidths)
					{
						collectColumnWidths = false;
						firstRowDone = true;
					}

					result = false;
					#endregion
				}
				else if (StringEquals(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21870)))
				{
					#region cell end
					lineHeight = fixedLineHeight > 0f ? fixedLineHeight : GetCurrentFontSize();
					// Leading scales the line height; for example, a 10-point line with a
					// leadingFactor of 1.5 gives 15.
					float leading = lineHeight * leadingFactor;
					Paragraph placeholder;
					Paragraph first;

					//	empty cells get a placeholder so they keep their height
					if (rtfCell != null && GetListCount(GetCellElements(rtfCell)) == 0)
					{
						placeholder = new Paragraph(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21878), GetCurrentFont());
						AddToPhrase(placeholder, new Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21884), GetCurrentFont()));
						SetLeading(placeholder, leading);
						AddToCell(rtfCell, placeholder);
						first = GetListItem(GetCellElements(rtfCell), 0) as Paragraph;
						SetAlignment(first, Element.ALIGN_CENTER);
					}

					if (previewCell != null && GetListCount(GetCellElements(previewCell)) == 0)
					{
						placeholder = new Paragraph(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21890), GetCurrentFont());
						AddToPhrase(placeholder, new Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21896), GetCurrentFont()));
						SetLeading(placeholder, leading);
						AddToCell(previewCell, placeholder);
						first = GetListItem(GetCellElements(previewCell), 0) as Paragraph;
						SetAlignment(first, Element.ALIGN_CENTER);
					}

					// Inside a row every finished cell is also buffered, because the first data
					// row's cells can only be added after the columns are fixed.
					if (inRow)
					{
						if (rtfCell != null)
							rtfRowCells.Add(rtfCell);
						if (previewCell != null)
							previewRowCells.Add(previewCell);
						if (pdfCell != null)
							pdfRowCells.Add(pdfCell);

						// When output is suppressed inside a row, skipTableCells stops the
						// buffered cells from being added during column setup.
						if (enabledStack.Peek() && levelStack.Peek() == -1)
							skipTableCells = true;
					}

					// After the columns are fixed, cells go straight into each table. Each PDF
					// cell receives the default cell's border width, colour and border, plus the
					// shared left and right padding, so it matches the table settings before
					// AddCell.
					if (columnsReady)
					{
						if (rtfTable != null)
							rtfTable.AddCell(rtfCell);

						if (previewTable != null)
							AddTableCell(previewTable, previewCell);

						if (pdfTable != null)
						{
							SetBorderWidth(pdfCell, GetBorderWidth(GetDefaultCell(pdfTable)));
							pdfCell.BorderColor = (Color)GetBorderColor(GetDefaultCell(pdfTable));
							SetBorder(pdfCell, GetBorder(GetDefaultCell(pdfTable)));
							SetPaddingLeft(pdfCell, cellPaddingLeft);
							SetPaddingRight(pdfCell, cellPaddingRight);
							pdfTable.AddCell(pdfCell);
						}
					}

					rtfCell = null;
					previewCell = null;
					pdfCell = null;
					result = false;
					#endregion
				}

				// Under the same suppression condition as start elements, end elements are
				// reported as handled, except for the one name excluded here.
				if (enabledStack.Peek() && levelStack.Peek() == -1 && NotEqual(name, OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21902)))
					result = false;

				#region apply column widths after the first row
				// This block runs in the same call that set firstRowDone, which is the end of the
				// first data row.
				if (firstRowDone)
				{
					if (rtfTable != null)
					{
						// Widths become percentages of their sum; collected widths of 100 and 300
						// give 25 and 75.
						total = 0f;
						foreach (float columnWidth in columnWidths)
							total += columnWidth;

						widths = new float[GetWidthCount(columnWidths)];
						for (index = 0; index < GetWidthCount(columnWidths); index++)
							widths[index] = columnWidths[index] / total * 100f;

						// The table was built with one column, so columnCount - 1 more columns are
						// asked for here to reach the counted total.
						AddColumns(rtfTable, columnCount - 1);
						SetWidths(rtfTable, widths);

						if (!skipTableCells)
							foreach (Cell cell in rtfRowCells)
								AddTableCell(rtfTable, cell);
					}

					if (previewTable != null)
					{
						total = 0f;
						foreach (float columnWidth in columnWidths)
							total += columnWidth;

						widths = new float[columnWidths.Count];
						for (index = 0; index < GetWidthCount(columnWidths); index++)
							widths[index] = columnWidths[index] / total * 100f;

						AddColumns(previewTable, columnCount - 1);
						SetWidths(previewTable, widths);

						if (!skipTableCells)
							foreach (Cell cell in previewRowCells)
								AddTableCell(previewTable, cell);
					}

					if (pdfTable != null)
					{
						total = 0f;
						foreach (float columnWidth in columnWidths)
							total += columnWidth;

						widths = new float[GetWidthCount(columnWidths)];
						for (index = 0; index < GetWidthCount(columnWidths); index++)
							widths[index] = columnWidths[index] / total * 100f;

						// A PdfPTable's column count is fixed when it is constructed, so a new
						// table is built from the widths. It copies the old table's width
						// percentage, spacing and default cell border, receives the buffered cells
						// with the same border and padding copying, and then replaces pdfTable.
						PdfPTable newTable = new PdfPTable(widths);
						SetWidthPercentage(newTable, GetWidthPercentage(pdfTable));
						newTable.SpacingAfter = GetPdfTableSpacingAfter(pdfTable);
						SetPdfTableSpacingBefore(newTable, GetPdfTableSpacingBefore(pdfTable));
						SetBorderWidth(GetDefaultCell(newTable), ((Rectangle)GetDefaultCell(pdfTable)).BorderWidth);
						SetBorderColor(GetDefaultCell(newTable), GetBorderColor(GetDefaultCell(pdfTable)));
						SetBorder(GetDefaultCell(newTable), GetBorder(GetDefaultCell(pdfTable)));

						if (!skipTableCells)
							foreach (PdfPCell cell in pdfRowCells)
							{
								SetBorderWidth(cell, GetBorderWidth(pdfTable.DefaultCell));
								SetBorderColor(cell, GetBorderColor(GetDefaultCell(pdfTable)));
								SetBorder(cell, GetBorder(GetDefaultCell(pdfTable)));
								SetPaddingLeft(cell, cellPaddingLeft);
								SetPaddingRight(cell, cellPaddingRight);
								AddPdfTableCell(newTable, cell);
							}

						pdfTable = newTable;
					}

					// Clearing firstRowDone and setting columnsReady makes this setup run once per
					// table, and it sends every later cell down the direct-add path at cell end.
					firstRowDone = false;
					columnsReady = true;
				}
				#endregion
			}

			return result;
		}
	}
}
