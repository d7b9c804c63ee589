/*
 * Turns a MigraDoc font's bold, italic, single-underline, subscript and superscript settings into
 * one integer bitmask, and keeps a cache of Font objects. GetStyle builds the mask and the Is
 * methods test single bits of it. FontsCash files fonts in two dictionary levels: first by scaled
 * size, then by an integer style key such as that mask.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Resources;
using BraveRex.Converters;
using BraveRex.Data;
using BraveRex.Data.Personalization;
using BraveRex.Properties;
using BraveRex.Reporting;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;

namespace BraveRex.Reporting.rMigraDoc
{
  public partial class ReportFactory : BraveRex.Reporting.ReportFactory, IEnumerable<StringReplacer>, IEnumerable
  {
    #region FontStyle

    public class FontStyle
    {
      /// <summary>
      /// Each member is its own bit, so styles combine by OR: bold plus italic is 1 | 2 = 3, and
      /// IsBold(3) and IsItalic(3) are both true.
      /// </summary>
      [System.Flags]
      public enum eFontStyle
      {
        fsNormal      = 0,
        fsBold        = 1,
        fsItalic      = 2,
        fsUnderline   = 4,
        fsSubscript   = 8,
        fsSuperscript = 16,
      };

      public static bool IsBold(int style)
      {
        return ((style & (int)eFontStyle.fsBold) != 0);
      }


      public static bool IsItalic(int style)
      {
        return ((style & (int)eFontStyle.fsItalic) != 0);
      }


      public static bool IsUnderline(int style)
      {
        return ((style & (int)eFontStyle.fsUnderline) != 0);
      }


      public static bool IsSubscript(int style)
      {
        return ((style & (int)eFontStyle.fsSubscript) != 0);
      }


      public static bool IsSuperscript(int style)
      {
        return ((style & (int)eFontStyle.fsSuperscript) != 0);
      }


      public static int GetStyle(MigraDocCore.DocumentObjectModel.Font font)
      {
        int intFontStyle = 0;

        if (font.Bold)
          intFontStyle |= (int)eFontStyle.fsBold;
        if (font.Italic)
          intFontStyle |= (int)eFontStyle.fsItalic;
        // Only Underline.Single sets the flag, so any other underline kind reads back as not
        // underlined.
        if (font.Underline == MigraDocCore.DocumentObjectModel.Underline.Single)
          intFontStyle |= (int)eFontStyle.fsUnderline;
        if (font.Subscript)
          intFontStyle |= (int)eFontStyle.fsSubscript;
        if (font.Superscript)
          intFontStyle |= (int)eFontStyle.fsSuperscript;

        return intFontStyle;
      }
    }

    #endregion

    #region FontsCash

    public class FontsCash
    {
      private Dictionary<int, Dictionary<int, MigraDocCore.DocumentObjectModel.Font>> m_cacheStore;

      public void PutFont(float size, int style, MigraDocCore.DocumentObjectModel.Font font)
      {
        // Size is scaled by 100 and truncated to get the key, so 10.5 becomes 1050, and sizes
        // within the same hundredth (10.504 gives 1050) share a slot.
        int intSize = (int)(size * 100f);
        Dictionary<int, MigraDocCore.DocumentObjectModel.Font> sizeFonts;

        if (!m_cacheStore.TryGetValue(intSize, out sizeFonts))
        {
          sizeFonts = new Dictionary<int, MigraDocCore.DocumentObjectModel.Font>();
          m_cacheStore[intSize] = sizeFonts;
        }
        // A second put for the same size and style replaces the earlier font.
        sizeFonts[style] = font;
      }

      public MigraDocCore.DocumentObjectModel.Font GetFont(float size, int style)
      {
        MigraDocCore.DocumentObjectModel.Font res = null;
        int intSize = (int)(size * 100f);
        Dictionary<int, MigraDocCore.DocumentObjectModel.Font> sizeFonts;
        MigraDocCore.DocumentObjectModel.Font local3;

        // Null comes back when either the size bucket or the style within it is absent.
        if (m_cacheStore.TryGetValue(intSize, out sizeFonts) && sizeFonts.TryGetValue(style, out local3))
          res = local3;

        return res;
      }

      public FontsCash()
      {
        // The store starts empty, so every lookup returns null until PutFont fills it.
        m_cacheStore = new Dictionary<int, Dictionary<int, MigraDocCore.DocumentObjectModel.Font>>();
      }

    }

    #endregion
  }
}
