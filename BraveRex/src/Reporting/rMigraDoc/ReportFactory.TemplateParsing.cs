using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;


using MigraDocCore.Rendering;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using System.Runtime;

namespace BraveRex.Reporting.rMigraDoc
{
  public partial class ReportFactory: BraveRex.Reporting.ReportFactory, IEnumerable<StringReplacer>
  {
    #region Fileds

    static ReportFactory()
    {
      mFontCashes = new Dictionary<string, FontsCash>();
    }

    #endregion

    /// <summary> Представление офрмления и вывод элементов расчета на RTF формат </summary>
    /// <param name="path">   Путь к элементу расчета </param>
    /// <param name="iniPath"> Путь к конфигурационному файлу расчета </param>
    /// <param name="imageNames"> Имена файлов с графическими объектами </param>
    protected void ParseHTML(string path, string iniPath, out List<string> imageNames)
    {
      string html = string.Empty, ini = string.Empty;

      // Callers get null when the path is null or parsing throws; they get the collected image
      // names only after a full parse.
      imageNames = null;

      if (path == null)
        return;

      html = path;
      ini = iniPath;

      CallbackParser callback = new CallbackParser(this, mFullReporter, curReplacer, mEGenerate);

      // Only a backslash counts as a separator, and a match at index 0 is ignored, so a path with
      // no backslash, or one that starts with its only backslash, leaves BaseDirectory unset.
      int pos = html.LastIndexOf('\\');
      if (pos > 0)
        callback.BaseDirectory = html.Substring(0, pos);

      // Preview output goes to the simple reporter; every other mode keeps the full reporter
      // passed to the constructor.
      if (mEGenerate == CallbackParser.eGenerate.egRTFPreview)
        callback.Reporter = mSimpleReporter;

      ReportLocalizator localizator = new ReportLocalizator(html, ini);

      HTMLParser parser;

      // A localized element is read through the localizator; otherwise the parser opens the
      // template path directly.
      if (localizator.IsLocalized)
        parser = new HTMLParser(callback.ComeElement2, curReplacer, localizator);
      else
        parser = new HTMLParser(html, callback.ComeElement2, curReplacer);

      isArialInitialized = true;

      try
      {
        parser.Process();

        imageNames = callback.Images;

        // Only runs after a successful parse; when an exception is caught, the section is not
        // removed from the replacer.
        curReplacer.RemoveSection();
      }
      catch (Exception e) { 
        string err = StrTable.Get(StrTable.TableStringConst.errTitleDoc) + e.ToString();
        MessageBox.Show(err, Workspace.GetApplicationType().GetTitle(), MessageBoxButton.OK);
      }
    }

    #region Fonts control

    /// <summary>Получить шрифт по умолчанию заданного размера и свойств</summary> 
    /// <param name="size">   Размер фонта </param>
    /// <param name="style"> Стиль фонта </param>
    /// <returns> Объект шрифта </returns>
    public MigraDocCore.DocumentObjectModel.Font GetFont(float size, int style)
    {
      return GetFont(size, style, mDefaultFont);
    }

    /// <summary>
    /// Запросить шрифт заданного размера и свойств
    /// </summary>
    /// <param name="size"> Размер шрифта </param>
    /// <param name="style"> Свойства </param>
    /// <param name="fontName"> Имя шрифта </param>
    /// <returns> Объект шрифта </returns>
    public MigraDocCore.DocumentObjectModel.Font GetFont(float size, int style, string fontName)
    {
      bool isBold = ReportFactory.FontStyle.IsBold(style);

      Font fntNew;

      FontsCash fntCash;

      // The cache is keyed first by font name and then by size and style; the dictionary is
      // static, so every factory shares it.
      if (!mFontCashes.TryGetValue(fontName, out fntCash))
      {
        fntCash = new FontsCash();

        mFontCashes[fontName] = fntCash;
      }

      fntNew = fntCash.GetFont(size, style);

      // A miss builds the font once and stores it, so later calls with the same name, size and
      // style return that same object.
      if (fntNew == null)
      {
        Font fntBasic = new Font(fontName, size);

        if (isBold)
          fntBasic.Bold = true;

        if (FontStyle.IsItalic(style))
          fntBasic.Italic = true;

        // Подчеркнут
        if (FontStyle.IsUnderline(style))
          fntBasic.Underline = MigraDocCore.DocumentObjectModel.Underline.Single;

        if (FontStyle.IsSubscript(style))
          fntBasic.Subscript = true;

        if (FontStyle.IsSuperscript(style))
          fntBasic.Superscript = true;

        fntCash.PutFont(size, style, fntBasic);

        fntNew = fntBasic;
      }

      return fntNew;
    }

    /// <summary> Инициализация шрифта </summary>
    /// <param name="fontFileName"> Имя файла шрифта </param>
    protected override bool InitializeSystemFont(string fontFileName)
    {
      return true;
    }

    #endregion

    #region Preview

    public override void CalcNotePageOnLoad()
    {

    }

    /// <summary> Генерация страницы предварительного просмотра </summary>
    public override void GeneratePreviewPage(StringReplacer replacer)
    {
      mPreviewReplacer = replacer;

      // With a null replacer, preview mode is never switched on.
      if (mPreviewReplacer == null)
        return;

      // The flag is set only for the duration of the partial generation; an exception inside it
      // leaves the flag set.
      mIsPreviewPageMode = true;
      GeneratePreviewPartialy();
      mIsPreviewPageMode = false;
    }
  }
}
#endregion
