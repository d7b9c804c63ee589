/*
 * Builds the header or footer of a MigraDoc report from personalization entries, and parses HTML
 * report templates through a callback parser. GenerateHeaderAndFooter resets rrHeader and adds
 * three paragraphs to the chosen area. It then puts each entry's text, formatted date or image
 * into one of three slots picked by its alignment, and finally aligns each slot left, centre or
 * right. The single-argument ParseHTML passes its path to the overload with an image-name list,
 * which wires a CallbackParser and an HTMLParser to the shared curReplacer and runs it after
 * parsing. Exceptions on either path are shown in a message box instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;

using BraveRex.Converters;
using BraveRex.Data.Personalization;

using MigraDocCore.DocumentObjectModel;

namespace BraveRex.Reporting.rMigraDoc
{
  public partial class ReportFactory : BraveRex.Reporting.ReportFactory, IEnumerable<StringReplacer>
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void GenerateHeaderAndFooter(bool isHeader)
    {
      // Nothing is generated without personalization data or the rrHeader object, which holds both
      // the header and the footer.
      if (Personalization == null || rrHeader == null) return;
      isArialInitialized = InitializeFont(DefaultFontName);
      try
      {
        rrHeader.Reset();
        if (isHeader)
        {
          rrHeader.CreateHeader();
          rrHeader.Header.Font = new Font("Arial", 12);
          rrHeader.Header.Color = Colors.Gray;
          rrHeader.Header.BorderWidth = 1;
          // The three paragraphs pair with the slot indices 0, 1 and 2 chosen from Align below.
          rrHeader.Header.AddParagraph();
          rrHeader.Header.AddParagraph();
          rrHeader.Header.AddParagraph();
        }
        else
        {
          rrHeader.CreateFooter();
          rrHeader.Footer.Font = new Font("Arial", 12);
          rrHeader.Footer.Color = Colors.Gray;
          rrHeader.Footer.BorderWidth = 1;
          rrHeader.Footer.AddParagraph();
          rrHeader.Footer.AddParagraph();
          rrHeader.Footer.AddParagraph();
        }
        // If Personalization is not a PersonalizationList, this cast throws, and the catch below
        // shows the message.
        var tPersonalization = (PersonalizationList)Personalization;
        foreach (var tPair in tPersonalization.Values)
        {
          FooterOrHeader tFOH = null;
          var tPI = tPair.Value;
          // Entries placed in the other area or nowhere are skipped, and any other Placement value
          // leaves tFOH null and is skipped too.
          switch (tPI.Placement)
          {
            case Location.None:
              continue;
            case Location.Header:
              if (!isHeader)
                continue;
              tFOH = rrHeader.Header;
              break;
            case Location.Footer:
              if (isHeader)
                continue;
              tFOH = rrHeader.Footer;
              break;
          }
          if (tFOH == null)
            continue;
          // Maps Left to 0, Middle to 1 and Right to 2, and any other alignment falls back to slot
          // 0.
          int tTableIndex = 0;
          switch (tPI.Align)
          {
            case Alignment.Middle:
              tTableIndex = 1;
              break;
            case Alignment.Right:
              tTableIndex = 2;
              break;
            case Alignment.Left:
              tTableIndex = 0;
              break;
          }
          if (tPI.Type == typeof(string))
          {
            string tI = (string)tPI.Text;
            // For the automatic element key, an enabled entry shows ElementIDAutomatic instead of
            // its stored text when that value is set.
            if (tPair.Key == AutomaticElementKey && tPI.Enabled && ElementIDAutomatic != null)
              tI = ElementIDAutomatic;
            GenerateTable(tFOH[tTableIndex], tPair.Key, tI);
          }
          else if (tPI.Type == typeof(DateTime))
          {
            // Dates become strings using the report's DateFormatType before they are placed like
            // text.
            var tConverter = new DateTimeToStringConverter();
            tConverter.FormatType = DateFormatType;
            string rrI = (string)tConverter.Convert(tPI.Date, typeof(string), null, null);
            GenerateTable(tFOH[tTableIndex], tPair.Key, rrI);
          }
          else if (tPI.Type == typeof(byte[]))
          {
            // Empty image data is skipped, and the image is placed only if saving it under
            // LogoName succeeds.
            if (tPI.Data.Length <= 0)
              continue;
            if (SaveImage(ReportFactory.LogoName, tPI.Data))
              GenerateImage(tFOH[tTableIndex], tPair.Key, ReportFactory.LogoName);
          }
        }
        if (isHeader)
        {
          // Each slot's paragraphs are aligned by slot index: 0 left, 1 centre, 2 right, and any
          // higher index is left unchanged.
          int tSK = rrHeader.Header.SectionCount;
          for (int tI = 0; tI < tSK; ++tI)
            foreach (Paragraph tP in rrHeader.Header[tI])
              switch (tI)
              {
                case 0:
                  tP.Format.Alignment = ParagraphAlignment.Left;
                  continue;
                case 1:
                  tP.Format.Alignment = ParagraphAlignment.Center;
                  continue;
                case 2:
                  tP.Format.Alignment = ParagraphAlignment.Right;
                  continue;
              }
        }
        else
        {
          int tSK = rrHeader.Footer.SectionCount;
          for (int tI = 0; tI < tSK; ++tI)
            foreach (Paragraph tP in rrHeader.Footer[tI])
              switch (tI)
              {
                case 0:
                  tP.Format.Alignment = ParagraphAlignment.Left;
                  continue;
                case 1:
                  tP.Format.Alignment = ParagraphAlignment.Center;
                  continue;
                case 2:
                  tP.Format.Alignment = ParagraphAlignment.Right;
                  continue;
              }
        }
      }
      catch (Exception tE)
      {
        // The error is shown with the EDocument caption, and the method returns normally.
        MessageBox.Show(tE.Message, EDocument, MessageBoxButton.OK);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void ParseHTML(string path)
    {
      List<string> tImageNames;
      ParseHTML(path, out tImageNames);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void ParseHTML(string path, string iniPath)
    {
      List<string> tImageNames;
      ParseHTML(path, iniPath, out tImageNames);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void ParseHTML(string path, out List<string> imageNames)
    {
      // imageNames stays null when path is null or parsing throws before Images is read.
      imageNames = null;
      if (path == null)
        return;
      string tPath = path;
      CallbackParser rrCallbackParser = new CallbackParser(this, rrHeader, curReplacer, FGenerate);
      // The text before the last backslash is passed as a directory, so "C:\r\a.html" gives
      // "C:\r", while a path with no backslash, or one only at index 0, skips this step.
      var tFileNameStart = tPath.LastIndexOf('\\');
      if (tFileNameStart > 0)
      {
        rrCallbackParser.DeserializePath(tPath.Substring(0, tFileNameStart));
      }
      if (FGenerate == CallbackParser.eGenerate.egRTFPreview)
      {
        // In RTF preview mode, rrFooter is also passed to DeserializePath.
        rrCallbackParser.DeserializePath(rrFooter);
      }
      HTMLParser rrHTMLParser;
      ReportLocalizator tLocalizator = new ReportLocalizator(tPath);
      // With localization files, the localizator feeds the parser; otherwise the parser is built
      // from tPath directly.
      if (tLocalizator.UseLocalizationFiles)
      {
        rrHTMLParser = new HTMLParser(new Action<HTMLElement>(rrCallbackParser.ComeElement2), curReplacer, tLocalizator);
      }
      else
      {
        rrHTMLParser = new HTMLParser(tPath, new Action<HTMLElement>(rrCallbackParser.ComeElement2), curReplacer);
      }
      isArialInitialized = InitializeFont(DefaultFontName);
      try
      {
        // Start delivers each element to ComeElement2, then the image list is read and
        // curReplacer.Replace runs once parsing finishes.
        rrHTMLParser.Start();
        imageNames = rrCallbackParser.Images;
        curReplacer.Replace();
      }
      catch (Exception e)
      {
        string tMessage = String.Format(BraveRex.Properties.Resources.Error, e.Message);
        MessageBox.Show(tMessage, rrEMainWindow, MessageBoxButton.OK);
      }
    }
  }
}
