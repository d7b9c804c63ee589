/*
 * Holds the column layout of a report header or footer and turns it into an iTextSharp table.
 * Columns are added with CreateColumn and hold StemElement items, each either text or an image.
 * The grid is as wide as the column count and as tall as the longest column, as reported by
 * GetMaxRows. Three builders walk that grid: GetAsRTFTable places cells by position in an iText
 * Table, GetAsPDFTable fills a PdfPTable row by row, and GetAsPDFTable2 builds one nested
 * single-column table per column. In each builder a column with exactly one element gets special
 * handling, and shorter columns are padded with filler cells.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Drawing;

using iTF = iTextSharp.text;
using iTFp = iTextSharp.text.pdf;
using BraveRex.Converters;
using BraveRex.Data.Personalization;

namespace BraveRex.Reporting.rTextSharp
{
  public class FooterOrHeader : IEnumerable<ColumnElement>
  {
    /// <summary>
    /// Column list in creation order; a column's index here is its column position in every
    /// generated table.
    /// </summary>
    List<ColumnElement> _columns;

    public IEnumerator<ColumnElement> GetEnumerator()
    {
      foreach (ColumnElement ce in _columns)
        yield return ce;
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    public ColumnElement this[int i]
    {
      get { return _columns[i]; }
    }

    /// <summary>
    /// The column index comes from EnumToIndexConverter, so the alignment-to-column mapping is
    /// whatever that converter returns; it throws if that index has no column yet.
    /// </summary>
    public ColumnElement this[Alignment align]
    {
      get
      {
        return _columns[(int)new EnumToIndexConverter().Convert(align, typeof(int), null, null)];
      }
    }

    /// <summary>
    /// Table settings copied into the generated tables; the constructor sets their defaults.
    /// </summary>
    System.Drawing.PointF _SnapPoint;
    int _iBorder;
    Reporter _owner;
    iTF.Font _font;
    float _fPadding, _fBorderWidth, _fSpacing;
    /// <summary>
    /// Header/footer line height factor; every paragraph's leading is the header font size times
    /// this value, e.g. 7 * 1.2 = 8.4 with the default font.
    /// </summary>
    float _fLeading, _fPaddingBottom, _fPaddingTop, _fWhidth;

    iTF.BaseColor _defaultCellBorderColor, _BorderColor;

    /// <summary>
    /// Defaults are a 7 pt "Arial Unicode MS" font, no border, width 100, and white border colours,
    /// so borders stay invisible until set.
    /// </summary>
    public FooterOrHeader(Reporter owner)
    {
      _fPadding = 0.5f;
      _font = iTF.FontFactory.GetFont("Arial Unicode MS", 7f, 0);
      _columns = new List<ColumnElement>();
      _iBorder = 0;
      Whidth = 100f;
      _owner = owner;
      _SnapPoint = new PointF();
      _fBorderWidth = 0f;
      _fLeading = 1.2f;
      _fPaddingBottom = 6.1f;
      _fPaddingTop = 0f;

      _fSpacing = 0.5f;

      _defaultCellBorderColor = new iTF.BaseColor(255, 255, 255);
      _BorderColor = new iTF.BaseColor(255, 255, 255);
    }

    /// <summary>
    /// Checks reference equality with the owner's Header; any exception, such as a null owner, is
    /// swallowed and reported as false.
    /// </summary>
    public bool IsHeader()
    {
      try
      {
        bool hdr = (_owner.Header == this);

        if (hdr) return true;
      }
      catch { }
      return false;
    }

    /// <summary>
    /// Same rule as IsHeader, checked against the owner's Footer.
    /// </summary>
    public bool IsFooter()
    {
      try
      {
        if (_owner.Footer == this) return true;
      }
      catch { }
      return false;
    }

    public Reporter Owner { get { return _owner; } }

    /// <summary>
    /// Returns the index of the new, empty column, which callers can pass to the indexer or to
    /// EraseElement.
    /// </summary>
    public int CreateColumn()
    {
      _columns.Add(new ColumnElement(this));
      return _columns.Count - 1;
    }

    public int Count { get { return _columns.Count; } }

    public System.Drawing.PointF SnapPoint
    {
      get { return _SnapPoint; }
      set { _SnapPoint = value; }
    }

    public int Border
    {
      get { return _iBorder; }
      set { _iBorder = value; }
    }

    public float BorderWidth
    {
      get { return _fBorderWidth; }
      set { _fBorderWidth = value; }
    }

    public iTF.Font Font
    {
      get { return _font; }
      set { _font = value; }
    }

    public float Padding
    {
      get { return _fPadding; }
      set { _fPadding = value; }
    }

    public float Spacing
    {
      get { return _fSpacing; }
      set { _fSpacing = value; }
    }

    public iTF.BaseColor DefaultCellBorderColor
    {
      get { return _defaultCellBorderColor; }
      set { _defaultCellBorderColor = value; }
    }

    public iTF.BaseColor BorderColor
    {
      get { return _BorderColor; }
      set { _BorderColor = value; }
    }

    /// <summary>
    /// Shorthand for FindStemByControlMark when the position is not needed; null means no match.
    /// </summary>
    public StemElement this[string controlMark]
    {
      get
      {
        int i, j; return FindStemByControlMark(controlMark, out i, out j);
      }
    }

    /// <summary>
    /// Searches columns left to right and each column top to bottom, returning the first element
    /// whose ControlMark equals the argument. On a match, column and row give its position.
    /// Otherwise both stay -1 and the result is null.
    /// </summary>
    public StemElement FindStemByControlMark(string controlMark, out int column, out int row)
    {
      column = row = -1;

      StemElement foundStem = null;

      for (int c = 0; c < _columns.Count; ++c)
      {
        for (int r = 0; r < _columns[c].Count; ++r)
        {
          if (_columns[c][r].ControlMark == controlMark)
          {
            column = c;
            row = r;
            return _columns[c][r];
          }
        }
      }

      return foundStem;
    }

    public StemElement EraseElement(int column, int row)
    {
      return _columns[column].EraseElement(row);
    }

    /// <summary>
    /// Returns the longest column's element count, or -1 when there are no columns; the builders
    /// treat any result of 0 or less as nothing to render.
    /// </summary>
    public int GetMaxRows()
    {
      int max = -1;

      foreach (ColumnElement ce in _columns)
      {
        if (ce.Count > max) max = ce.Count;
      }

      return max;
    }

    /// <summary>
    /// Returns null when there is nothing to render. Otherwise cells are placed by explicit (row,
    /// column) position, walking one column at a time, so a column's cells need not be added in row
    /// order.
    /// </summary>
    public iTF.Table GetAsRTFTable()
    {
      int maxr = GetMaxRows();

      if (_columns.Count == 0 || maxr <= 0)
        return null;

      iTF.Table tbl = new iTF.Table(_columns.Count, maxr);

      tbl.Padding = Padding;
      tbl.Spacing = Spacing;
      tbl.DefaultCellBorderColor = _defaultCellBorderColor;
      tbl.BorderColor = _BorderColor;
      tbl.Border = _iBorder;
      tbl.BorderWidth = _fBorderWidth;
      tbl.Offset = 0f;
      tbl.Width = Whidth;
      tbl.Cellpadding = 1f;
      tbl.Cellspacing = 1f;

      iTF.Cell c;
      iTF.Paragraph p;
      iTF.Phrase phr;
      string s;
      iTF.Image img;
      byte[] imgBinary;
      StemElement stem;
      bool spanned;
      float leading;

      // Column-major walk; rows beyond a column's length fall through to the filler branch, so
      // every grid slot gets a cell unless its column is spanned.
      for (int i = 0; i < _columns.Count; ++i)
      {
        for (int j = 0; j < maxr; ++j)
        {
          c = null;
          stem = null;
          spanned = false;

          if (j < _columns[i].Count)
          {
            stem = _columns[i][j];

            if (stem.Type == StemElement.ElementType.etText)
            {
              // A fixed string returned by the lookup call is removed from the text before it is
              // rendered.
              s = stem.Text.Replace(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21964), string.Empty);

              phr = new iTF.Phrase(s, stem.Font);
              p = new iTF.Paragraph();
              p.Add(phr);
              // Leading uses the header font size, not the element's own font, so all rows share
              // one line height.
              p.Leading = _font.Size * _fLeading;
              c = new iTF.Cell(p);
            }
            else if (stem.Type == StemElement.ElementType.etImage)
            {
              imgBinary = null;
              // An image path missing from ImageStore, or stored with null bytes, gives an empty
              // cell instead of failing.
              if (ImageStore.Contains(stem.Path))
                imgBinary = ReportFactory.Images[stem.Path];

              if (imgBinary == null)
                c = new iTF.Cell(string.Empty);
              else
              {
                img = iTF.Image.GetInstance(imgBinary);
                c = new iTF.Cell(img);
              }
            }

            // A column with a single element gets one cell spanning all maxr rows. The break below
            // then stops the column, so no filler cells are placed under it.
            if (_columns[i].Count == 1)
            {
              c.Rowspan = maxr;
              spanned = true;
            }
          }

          if (c != null)
          {
            c.HorizontalAlignment = stem.HAlign;
            c.VerticalAlignment = stem.VAlign;

            leading = _font.Size * _fLeading;
            if (c.Elements.Count == 0)
            {
              // When the cell has no elements, a paragraph is built from a fixed string plus a
              // phrase, and the phrase at index 1 is removed right after. This leaves the cell
              // with one paragraph that carries the computed leading.
              p = new iTF.Paragraph(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21970), _font);
              p.Add(new iTF.Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21976), _font));
              p.Leading = leading;
              c.Add(p);
              (c.Elements[0] as iTF.Paragraph).RemoveAt(1);
            }
          }
          else
          {
            c = new iTF.Cell(string.Empty);

            leading = _font.Size * _fLeading;
            if (c.Elements.Count == 0)
            {
              p = new iTF.Paragraph(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21982), _font);
              p.Add(new iTF.Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21988), _font));
              p.Leading = leading;
              c.Add(p);
              (c.Elements[0] as iTF.Paragraph).RemoveAt(1);
            }
          }

          // Arguments are row then column: j is the row, i is the column.
          tbl.AddCell(c, j, i);

          if (spanned) break;
        }
      }
      return tbl;
    }

    /// <summary>
    /// Row-major build: a PdfPTable fills its cells left to right, wrapping after _columns.Count
    /// cells, so each row must supply exactly one cell per column. The only exception is columns
    /// already covered by a rowspan. When withBorder is set, only the outer edge of the whole table
    /// is drawn.
    /// </summary>
    public iTFp.PdfPTable GetAsPDFTable(bool withBorder)
    {
      int maxr = GetMaxRows();

      if (_columns.Count == 0 || maxr <= 0)
        return null;

      iTFp.PdfPTable tbl = new iTFp.PdfPTable(_columns.Count);
      tbl.WidthPercentage = 100;

      // Marks columns whose single element already spans every row, so later rows skip them and
      // the cell count still lines up with the grid.
      bool[] spanned = new bool[_columns.Count];

      string temp;
      iTFp.PdfPCell cl;
      iTF.Phrase phr;
      iTF.Paragraph paragraph;
      iTF.Image img;
      StemElement stem;
      int border;
      bool needImg;
      bool isFiller;

      for (int j = 0; j < maxr; j++)
      {
        for (int i = 0; i < _columns.Count; i++)
        {
          if (spanned[i]) continue;

          cl = null;
          stem = null;
          needImg = false;
          isFiller = false;

          if (j < _columns[i].Count)
          {
            stem = _columns[i][j];

            switch (stem.Type)
            {
              case StemElement.ElementType.etText:
                temp = stem.Text;
                temp = temp.Replace(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(21994), string.Empty);
                // An empty text after removal is replaced with a fixed string, so the phrase is
                // never built from an empty string.
                if (string.IsNullOrEmpty(temp))
                  temp = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(22000);

                phr = new iTF.Phrase(temp, stem.Font);
                paragraph = new iTF.Paragraph();
                paragraph.Add(phr);
                paragraph.Leading = _font.Size * _fLeading;
                cl = new iTFp.PdfPCell(paragraph);
                break;
              case StemElement.ElementType.etImage:
                if (ImageStore.Contains(stem.Path))
                {
                  img = iTF.Image.GetInstance(ReportFactory.Images[stem.Path]);
                  // Image cells keep the image at its own size (no fit flag) and later skip the
                  // extra top and bottom padding.
                  cl = new iTFp.PdfPCell(img, false);
                  needImg = true;
                }
                else
                {
                  phr = new iTF.Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(22006), _font);
                  paragraph = new iTF.Paragraph();
                  paragraph.Add(phr);
                  paragraph.Leading = _font.Size * _fLeading;
                  cl = new iTFp.PdfPCell(paragraph);
                }
                break;
            }

            // With maxr = 3 and a one-element column, its cell spans rows 0 to 2, and rows 1 and 2
            // add nothing for that column.
            if (_columns[i].Count == 1)
            {
              cl.Rowspan = maxr;
              spanned[i] = true;
            }
          }

          if (cl == null)
          {
            phr = new iTF.Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(22012), _font);
            paragraph = new iTF.Paragraph();
            paragraph.Add(phr);
            paragraph.Leading = _font.Size * _fLeading;
            cl = new iTFp.PdfPCell(paragraph);
            isFiller = true;
          }

          // Border bits are combined per cell so that together the cells outline only the table's
          // outside edge.
          border = 0;
          if (withBorder)
          {
            if (i == 0)
              border |= iTF.Rectangle.LEFT_BORDER;
            if (i == _columns.Count - 1)
              border |= iTF.Rectangle.RIGHT_BORDER;
            if (j == 0)
              border |= iTF.Rectangle.TOP_BORDER;
            // A spanned cell reaches the last row, so it also gets the bottom edge even though it
            // is added in row 0.
            if (j == maxr - 1 || spanned[i])
              border |= iTF.Rectangle.BOTTOM_BORDER;
          }
          cl.Border = border;

          // Filler cells have no element, so they keep default alignment.
          if (!isFiller)
          {
            cl.HorizontalAlignment = stem.HAlign;
            cl.VerticalAlignment = stem.VAlign;
          }

          // Uniform padding of 2 is set first; text and filler cells then replace top and bottom
          // with the configured values (0 and 6.1 by default).
          cl.Padding = 2;
          if (!needImg)
          {
            cl.PaddingBottom = _fPaddingBottom;
            cl.PaddingTop = _fPaddingTop;
          }
          tbl.AddCell(cl);
        }
      }

      return tbl;
    }

    /// <summary>
    /// Builds the same cells as GetAsPDFTable, but into one single-column inner table per column.
    /// The inner tables are then added as the cells of a one-row outer table. A one-element column
    /// here is not stretched; it simply gets no filler cells under it.
    /// </summary>
    public iTFp.PdfPTable GetAsPDFTable2(bool withBorder)
    {
      int maxr = GetMaxRows();

      if (_columns.Count == 0 || maxr <= 0)
        return null;

      iTFp.PdfPTable tbl = new iTFp.PdfPTable(_columns.Count);
      tbl.WidthPercentage = 100;

      iTFp.PdfPTable[] cols;
      cols = new iTFp.PdfPTable[_columns.Count];

      for (int j = 0; j < _columns.Count; j++)
      {
        cols[j] = new iTFp.PdfPTable(1);
        // Each inner table is given 90 percent divided by the column count, e.g. 30 with three
        // columns.
        cols[j].WidthPercentage = 90f / _columns.Count;
      }

      // Set once a one-element column has placed its element, so no filler cells are added below
      // it; it also triggers that cell's bottom border.
      bool[] done = new bool[_columns.Count];

      string temp;
      iTFp.PdfPCell cl;
      iTF.Phrase phr;
      iTF.Paragraph paragraph;
      iTF.Image img;
      StemElement stem;
      int border;
      bool needImg;
      bool isFiller;

      for (int n = 0; n < maxr; n++)
      {
        for (int p = 0; p < _columns.Count; p++)
        {
          if (done[p]) continue;

          cl = null;
          stem = null;
          needImg = false;
          isFiller = false;

          if (n < _columns[p].Count)
          {
            stem = _columns[p][n];

            if (stem.Type == StemElement.ElementType.etText)
            {
              temp = stem.Text.Replace(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(22018), string.Empty);
              if (string.IsNullOrEmpty(temp))
                temp = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(22024);

              phr = new iTF.Phrase(temp, stem.Font);
              paragraph = new iTF.Paragraph();
              paragraph.Add(phr);
              paragraph.Leading = _font.Size * _fLeading;
              cl = new iTFp.PdfPCell(paragraph);
            }
            else if (stem.Type == StemElement.ElementType.etImage)
            {
              if (ImageStore.Contains(stem.Path))
              {
                img = iTF.Image.GetInstance(ReportFactory.Images[stem.Path]);
                cl = new iTFp.PdfPCell(img, false);
                needImg = true;
              }
              else
              {
                phr = new iTF.Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(22030), _font);
                paragraph = new iTF.Paragraph();
                paragraph.Add(phr);
                paragraph.Leading = _font.Size * _fLeading;
                cl = new iTFp.PdfPCell(paragraph);
              }
            }

            if (_columns[p].Count == 1)
              done[p] = true;
          }

          if (cl == null)
          {
            phr = new iTF.Phrase(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(22036), _font);
            paragraph = new iTF.Paragraph();
            paragraph.Add(phr);
            paragraph.Leading = _font.Size * _fLeading;
            cl = new iTFp.PdfPCell(paragraph);
            isFiller = true;
          }

          border = 0;
          if (withBorder)
          {
            if (p == 0)
              border |= iTF.Rectangle.LEFT_BORDER;
            if (p == _columns.Count - 1)
              border |= iTF.Rectangle.RIGHT_BORDER;
            if (n == 0)
              border |= iTF.Rectangle.TOP_BORDER;
            if (n == maxr - 1 || done[p])
              border |= iTF.Rectangle.BOTTOM_BORDER;
          }
          cl.Border = border;

          if (!isFiller)
          {
            cl.HorizontalAlignment = stem.HAlign;
            cl.VerticalAlignment = stem.VAlign;
          }

          cl.Padding = 2;
          if (!needImg)
          {
            cl.PaddingBottom = _fPaddingBottom;
            cl.PaddingTop = _fPaddingTop;
          }
          cols[p].AddCell(cl);
        }
      }

      // Each inner table becomes one outer cell, in column order, which fills exactly one outer
      // row.
      foreach (iTFp.PdfPTable inner in cols)
        tbl.AddCell(inner);

      // Clears the borders of the outer wrapper cells so that only the inner cells' own borders
      // are drawn.
      foreach (iTFp.PdfPRow line in tbl.Rows)
      {
        foreach (iTFp.PdfPCell cell in line.GetCells())
          cell.Border = 0;
      }

      return tbl;
    }

    /// <summary>
    /// Passed to the RTF table's Width; the PDF builders use WidthPercentage 100 instead.
    /// </summary>
    public float Whidth
    {
      get { return _fWhidth; }
      set { _fWhidth = value; }
    }

    /// <summary>
    /// Clears each column's contents before dropping the columns; the header settings are kept.
    /// </summary>
    public void Clear()
    {
      foreach (ColumnElement ce in _columns)
        ce.Clear();
      _columns.Clear();
    }
  }
}
