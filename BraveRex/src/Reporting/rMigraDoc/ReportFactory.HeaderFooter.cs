/*
 * Builds the report's page header and footer from the stored personalization settings. After
 * checking its inputs, it resets the layout object, creates a gray header and footer with three
 * columns each, and copies their column widths. Each personalization item then goes into the
 * header or footer column that matches its alignment: strings as text, dates as formatted text,
 * and non-empty byte arrays as a saved logo image. A final pass aligns every element by its column
 * index (left, center, right). Exceptions are shown to the user in a message box instead of being
 * rethrown.
 */
using BraveRex.Converters;
using BraveRex.Data.Personalization;
using MigraDocCore.DocumentObjectModel;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;

namespace BraveRex.Reporting.rMigraDoc
{
  public partial class ReportFactory : global::BraveRex.Reporting.ReportFactory, global::System.Collections.Generic.IEnumerable<StringReplacer>, global::System.Collections.IEnumerable
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void GenerateHeaderAndFooter()
    {
      // Both objects are dereferenced below without further checks, so if either is null the
      // method quietly builds nothing and shows no error.
      if (this.Personalization == null || this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD == null)
        return;
      // The result is only stored; the header font below names "ArialBold" whatever this returns.
      this.isArialInitialized = this.InitializeFont("ArialBold");
      try
      {
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Reset();
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.CreateHeader();
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Header.Font = new global::MigraDocCore.DocumentObjectModel.Font("ArialBold", 12);
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Header.Color = new global::MigraDocCore.DocumentObjectModel.Color((byte) 128, (byte) 128, (byte) 128);
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Header.LineWidth = 1f;
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.CreateFooter();
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Footer.Font = new global::MigraDocCore.DocumentObjectModel.Font("Arial", (Unit) 12);
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Footer.Color = new global::MigraDocCore.DocumentObjectModel.Color((byte) 128, (byte) 128, (byte) 128);
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Footer.LineWidth = 1f;
        // Exactly three columns per area are created here, and the column indices 0 to 2 used when
        // inserting and aligning below rely on that count.
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Header.CreateColumn();
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Header.CreateColumn();
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Header.CreateColumn();
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Footer.CreateColumn();
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Footer.CreateColumn();
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Footer.CreateColumn();
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.HeaderColumnWidths = this.Personalization.HeaderColumnWidths;
        this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.FooterColumnWidths = this.Personalization.FooterColumnWidths;
        PersonalizationList data = this.Personalization.GetData();
        // Each key is passed as the element name to the insert calls, so it identifies the
        // inserted element as well as selecting the PrintDate special case.
        foreach (KeyValuePair<string, PersonalizationItem> keyValuePair in data.Values)
        {
          FooterOrHeader footerOrHeader = (FooterOrHeader) null;
          PersonalizationItem personalizationItem = keyValuePair.Value;
          Location location = personalizationItem.Location;
          if (location == Location.None)
            continue;
          // Any location other than Header or Footer leaves footerOrHeader null, and the check
          // after this skips the item.
          if (location == Location.Header)
            footerOrHeader = this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Header;
          else if (location == Location.Footer)
            footerOrHeader = (FooterOrHeader) this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Footer;
          if (footerOrHeader == null)
            continue;
          // Middle maps to column 1 and Right to column 2; any other alignment, including Left,
          // lands in column 0.
          int paragraphIndex = 0;
          if (personalizationItem.Alignment == Alignment.Middle)
            paragraphIndex = 1;
          else if (personalizationItem.Alignment == Alignment.Right)
            paragraphIndex = 2;
          if (personalizationItem.Type == typeof (string))
          {
            string replacement = (string) personalizationItem.Value;
            // Only a PrintDate still at its default value is replaced by ElementIDAutomatic; a
            // customized PrintDate keeps its own text.
            if (keyValuePair.Key == "PrintDate" && personalizationItem.IsDefault && this.ElementIDAutomatic != null)
              replacement = this.ElementIDAutomatic;
            footerOrHeader.Columns[paragraphIndex].InsertTextElement(keyValuePair.Key, replacement);
          }
          else if (personalizationItem.Type == typeof (DateTime))
          {
            DateTimeToStringConverter timeToStringConverter = new DateTimeToStringConverter();
            timeToStringConverter.Format = "MM/dd/yyyy";
            // The format is month/day/four-digit year with zero padding, and no culture is passed
            // to the converter.
            string str = (string) timeToStringConverter.Convert(personalizationItem.Value, typeof (string), (object) null, (global::System.Globalization.CultureInfo) null);
            footerOrHeader.Columns[paragraphIndex].InsertTextElement(keyValuePair.Key, str);
          }
          else if (personalizationItem.Type == typeof (byte[]))
          {
            // Empty arrays are skipped, and an image is inserted only when SaveImage reports
            // success; every image item is saved under the same LogoName.
            if (((Array) personalizationItem.Value).Length <= 0)
              continue;
            if (!SaveImage(global::BraveRex.Reporting.ReportFactory.LogoName, personalizationItem.Value))
              continue;
            footerOrHeader.Columns[paragraphIndex].InsertImageElement(keyValuePair.Key, global::BraveRex.Reporting.ReportFactory.LogoName);
          }
        }
        // Alignment is applied only after all inserts, so each element takes the alignment of the
        // column it ended up in; only indices 0 to 2 have cases, so elements in any further column
        // would keep their alignment.
        int count = this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Header.Columns.Count;
        for (int index = 0; index < count; ++index)
        {
          foreach (StemElement element in (ColumnElement) this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Header.Columns[index])
          {
            switch (index)
            {
              case 0:
                element.Alignment = ParagraphAlignment.Left;
                break;
              case 1:
                element.Alignment = ParagraphAlignment.Center;
                break;
              case 2:
                element.Alignment = ParagraphAlignment.Right;
                break;
            }
          }
        }
        // Same alignment pass for the footer, using its own column count.
        count = this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Footer.Columns.Count;
        for (int index = 0; index < count; ++index)
        {
          foreach (StemElement element in (ColumnElement) this.CEDOBLCLJGIMALHJCLENKFBAMEOFGGMMKFKD.Footer.Columns[index])
          {
            switch (index)
            {
              case 0:
                element.Alignment = ParagraphAlignment.Left;
                break;
              case 1:
                element.Alignment = ParagraphAlignment.Center;
                break;
              case 2:
                element.Alignment = ParagraphAlignment.Right;
                break;
            }
          }
        }
      }
      catch (Exception ex)
      {
        // The method returns normally after the message box, so the header and footer may be left
        // only partly built.
        ErrorMessageDisplay.Show(ex.Message, _MsgHeaderGen, MessageBoxButton.OK);
      }
    }
  }
}
