/*
 * As a PDF page event, draws a header table above the top margin and a footer table below the
 * bottom margin at the end of each page, and strokes a rectangle around each. The drawing goes
 * into the under-content layer. When an alternative table is given, nested tables from its first
 * three columns are also drawn over the main table. They are drawn only for columns where the main
 * table has a cell spanning several rows, and only if their first chunk carries an
 * "IsRightAlignment" attribute.
 */
using iTextSharp.text;
using Color = iTextSharp.text.BaseColor;
using iTextSharp.text.pdf;
#nullable disable
namespace BraveRex.Reporting.rTextSharp
{
  public class HeaderFooterHelper : PdfPageEventHelper
  {
    private PdfPTable headerTab;
    private PdfPTable headerTabAlt;
    private PdfPTable footerTab;
    private PdfPTable footerTabAlt;
    /// <summary>
    /// Height of the header band, measured upward from the top margin plus the extra leading.
    /// </summary>
    private float hei;
    /// <summary>
    /// Height of the footer band, measured downward from the bottom margin minus the extra leading.
    /// </summary>
    private float hei2;

    public HeaderFooterHelper(
      PdfPTable head,
      PdfPTable headAlternative,
      float headHeight,
      PdfPTable foot,
      PdfPTable footAlternative,
      float footHeight)
    {
      this.headerTab = head;
      this.headerTabAlt = headAlternative;
      this.footerTab = foot;
      this.footerTabAlt = footAlternative;
      this.hei = headHeight;
      this.hei2 = footHeight;
      // The border defaults to black and can be replaced later through borderColor.
      this.borderColor = new Color(0, 0, 0);
    }

    /// <summary>
    /// After this call, later pages get no header and no header border, and the alternative header
    /// is skipped because it is drawn only inside the header branch.
    /// </summary>
    public void SetHeaderToNull()
    {
      this.headerTab = null;
    }

    public void SetFootToNull()
    {
      this.footerTab = null;
    }

    public Color borderColor { get; set; }

    public override void OnEndPage(PdfWriter writer, Document doc)
    {
      // Drawing under the content keeps the tables and borders behind anything already placed on
      // the page.
      PdfContentByte directContent = writer.DirectContentUnder;
      float num = doc.Right - doc.Left;
      // Each alternative column gets a third of the text width, e.g. Left 36 and Right 559 give
      // num 523 and cellWidth of about 174.33.
      float cellWidth = num / 3f;
      if (this.headerTab != null)
      {
        this.headerTab.TotalWidth = num;
        // Writes all rows with the table's top-left corner at the upper edge of the header band,
        // so the table fills the band downward.
        this.headerTab.WriteSelectedRows(0, -1, doc.Left, doc.Top + this.hei + Reporter.AdditionLeadingPDF, directContent);
        if (this.headerTabAlt != null)
        {
          foreach (PdfPRow row in (System.Collections.IList) this.headerTab.Rows)
          {
            PdfPCell[] rowCells = row.GetCells();
            for (int index = 0; index < rowCells.Length; ++index)
            {
              PdfPCell cell = rowCells[index];
              // The column index chooses the horizontal slot: index 2 places the nested table at
              // doc.Left + 2 * cellWidth.
              if (cell != null && cell.Rowspan > 1 && index < 3)
              {
                // Every row of the alternative table is checked, and each qualifying nested table
                // in that column is drawn at the same position.
                foreach (PdfPRow row2 in (System.Collections.IList) this.headerTabAlt.Rows)
                {
                  PdfPCell[] cells = row2.GetCells();
                  if (index < cells.Length && cells[index] != null)
                  {
                    PdfPTable table = cells[index].Table;
                    if (table != null)
                    {
                      // A DocumentException is reported in a message box and the loop continues
                      // with the remaining cells.
                      try
                      {
                        table.TotalWidth = cellWidth;
                        PdfPRow pdfProw = table.Rows[0];
                        if (pdfProw != null)
                        {
                          PdfPCell rightCell = pdfProw.GetCells()[0];
                          if (rightCell != null)
                          {
                            Chunk chunk = rightCell.Phrase[0] as Chunk;
                            // The marker is the "IsRightAlignment" attribute key on the first
                            // chunk of the nested table's first cell. Tables without it are not
                            // drawn.
                            if (chunk != null && chunk.HasAttributes() && chunk.Attributes.ContainsKey("IsRightAlignment"))
                              table.WriteSelectedRows(0, -1, doc.Left + index * cellWidth, doc.Top + this.hei + Reporter.AdditionLeadingPDF, directContent);
                          }
                        }
                      }
                      catch (DocumentException ex)
                      {
                        System.Windows.MessageBox.Show(ex.Message, BraveRex.Properties.Resources.PDFDocumentCreationError, System.Windows.MessageBoxButton.OK);
                      }
                    }
                  }
                }
              }
            }
          }
        }
        // The rectangle runs the full text width, from doc.Top plus the leading up to the band
        // height above it.
        directContent.SetRgbColorStroke(this.borderColor.R, this.borderColor.G, this.borderColor.B);
        directContent.MoveTo(doc.Left, doc.Top + Reporter.AdditionLeadingPDF);
        directContent.LineTo(doc.Left, doc.Top + this.hei + Reporter.AdditionLeadingPDF);
        directContent.LineTo(doc.Right, doc.Top + this.hei + Reporter.AdditionLeadingPDF);
        directContent.LineTo(doc.Right, doc.Top + Reporter.AdditionLeadingPDF);
        directContent.LineTo(doc.Left, doc.Top + Reporter.AdditionLeadingPDF);
        directContent.Stroke();
      }
      // The footer is handled independently of the header, so either one can be cleared on its
      // own.
      if (this.footerTab == null)
        return;
      this.footerTab.TotalWidth = num;
      // The table's top edge sits just below the bottom margin, and its rows extend downward into
      // the footer band.
      this.footerTab.WriteSelectedRows(0, -1, doc.Left, doc.BottomMargin - Reporter.AdditionLeadingPDF, directContent);
      if (this.footerTabAlt != null)
      {
        foreach (PdfPRow row in (System.Collections.IList) this.footerTab.Rows)
        {
          PdfPCell[] rowCells = row.GetCells();
          for (int index = 0; index < rowCells.Length; ++index)
          {
            PdfPCell cell = rowCells[index];
            if (cell != null && cell.Rowspan > 1 && index < 3)
            {
              foreach (PdfPRow row3 in (System.Collections.IList) this.footerTabAlt.Rows)
              {
                PdfPCell[] cells = row3.GetCells();
                if (index < cells.Length && cells[index] != null)
                {
                  PdfPTable table = cells[index].Table;
                  if (table != null)
                  {
                    try
                    {
                      table.TotalWidth = cellWidth;
                      PdfPRow pdfProw = table.Rows[0];
                      if (pdfProw != null)
                      {
                        PdfPCell rightCell = pdfProw.GetCells()[0];
                        if (rightCell != null)
                        {
                          Chunk c = rightCell.Phrase[0] as Chunk;
                          if (c != null && c.HasAttributes() && c.Attributes.ContainsKey("IsRightAlignment"))
                            table.WriteSelectedRows(0, -1, doc.Left + index * cellWidth, doc.BottomMargin - Reporter.AdditionLeadingPDF, directContent);
                        }
                      }
                    }
                    catch (DocumentException ex)
                    {
                      System.Windows.MessageBox.Show(ex.Message, BraveRex.Properties.Resources.PDFDocumentCreationError, System.Windows.MessageBoxButton.OK);
                    }
                  }
                }
              }
            }
          }
        }
      }
      // Closes the footer outline from doc.Bottom minus the leading down through hei2, mirroring
      // the header box.
      directContent.SetRgbColorStroke(this.borderColor.R, this.borderColor.G, this.borderColor.B);
      directContent.MoveTo(doc.Left, doc.Bottom - Reporter.AdditionLeadingPDF);
      directContent.LineTo(doc.Left, doc.Bottom - this.hei2 - Reporter.AdditionLeadingPDF);
      directContent.LineTo(doc.Right, doc.Bottom - this.hei2 - Reporter.AdditionLeadingPDF);
      directContent.LineTo(doc.Right, doc.Bottom - Reporter.AdditionLeadingPDF);
      directContent.LineTo(doc.Left, doc.Bottom - Reporter.AdditionLeadingPDF);
      directContent.Stroke();
    }
  }
}
