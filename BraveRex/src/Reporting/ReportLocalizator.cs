/*
 * Builds a report's text from a template file: ParseReport reads the template and inlines each
 * include tag whose named file exists, then, when a localization file is in use, ResolveIncldeTags
 * replaces the tags still left with values from that file's key=value lines. The constructors fix
 * the template and localization file names beforehand, either from two explicit names or by
 * splitting one name that carries a culture in braces. ReportContent holds the result only after
 * BuildReport runs. A static helper separately picks a culture-specific template path in a folder,
 * falling back from the full culture to its main language and then to the generic file.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace BraveRex.Reporting
{
    // インクルード構文
    // <include file="..." />
    public class ReportLocalizator
    {
        private string _cultureName;

        private string CultureName
        {
            get { return _cultureName; }
            set { _cultureName = value; }
        }

        private string _reportFileName;

        public string ReportFileName
        {
            get { return _reportFileName; }
            set { _reportFileName = value; }
        }

        private string _localizationFileName;

        public string LocalizationFileName
        {
            get { return _localizationFileName; }
            set { _localizationFileName = value; }
        }

        private string _reportContent;

        public string ReportContent
        {
            get { return _reportContent; }
            private set { _reportContent = value; }
        }


        private bool _useLocalizationFiles;

        public bool UseLocalizationFiles
        {
            get { return _useLocalizationFiles; }
            private set { _useLocalizationFiles = value; }
        }


        public ReportLocalizator()
        {
            // Without a localization file name, BuildReport applies no translations.
            UseLocalizationFiles = false;
        }

        public ReportLocalizator(String reportFileName)
        {
            UseLocalizationFiles = false;
            SetFileNames(reportFileName);
        }


        public ReportLocalizator(string reportFileName, string localizationFileName)
        {
            UseLocalizationFiles = true;

            // Takes the text inside the braces, so "report{ja-JP}.txt" yields "ja-JP"; the report
            // file name is kept exactly as given rather than derived from this name.
            CultureName = Regex.Match(localizationFileName, @"(.*)(\{([a-z]{2,4}-?[A-Za-z]{0,4})\})(.*)").Groups[3].Value;

            ReportFileName = reportFileName;
            LocalizationFileName = localizationFileName;
        }


        private void SetFileNames(string fileName)
        {
            // For "C:\r\sheet{ja-JP}.xml", group 1 is "C:\r\sheet" (greedy, so the folder stays),
            // group 3 is "ja-JP", and the template becomes "C:\r\sheet.xml" while the braced name
            // itself is used as the localization file.
            Match m = Regex.Match(fileName, @"(.*)(\{([a-z]{2,4}-?[A-Za-z]{0,4})\})(.*)");

            if (m.Success)
            {
                CultureName = m.Groups[3].Value;
                ReportFileName = m.Groups[1].Value + System.IO.Path.GetExtension(fileName);
                LocalizationFileName = fileName;
                UseLocalizationFiles = true;
            }
            else
            {
                // Without a braced culture the given name is the template itself, and translations
                // are switched on only when the derived localization path exists on disk.
                CultureName = String.Empty;
                ReportFileName = fileName;

                m = Regex.Match(fileName, @"(.*)\{([a-z]{2,4}-?[A-Za-z]{0,4})\}(.*)");

                LocalizationFileName = m.Groups[1].Value + m.Groups[2].Value + System.IO.Path.GetExtension(fileName);
                UseLocalizationFiles = File.Exists(m.Groups[1].Value + m.Groups[2].Value + System.IO.Path.GetExtension(fileName));
            }
        }


        /// <summary>
        /// include タグをローカライズ ファイルに定義された値で置き換えます
        /// </summary>
        private void ResolveIncldeTags()
        {
            string fileName;

            // The whole localization file is read, then split on the platform newline with blank
            // lines dropped; each line is expected as key=value, the key being an include file
            // name.
            using (FileStream fs = new FileStream(LocalizationFileName, FileMode.Open, FileAccess.Read))
            using (StreamReader sr = new StreamReader(fs))
            {
                fileName = sr.ReadToEnd();
            }

            var lines = fileName.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];

                string[] equvarentInInclude = line.Split('=');

                // Only the exact form <include file="key" /> is replaced, by the text between the
                // first and second '='; anything after a second '=' is not used.
                ReportContent = ReportContent.Replace("<include file=\"" + equvarentInInclude[0] + "\" />", equvarentInInclude[1]);

            }
        }

        private void ParseReport()
        {
            // ファイルを開く
            using (FileStream fs = new FileStream(ReportFileName, FileMode.Open, FileAccess.Read))
            {
                using (StreamReader sr = new StreamReader(fs))
                {
                    // ストリームからデータを読み込む
                    ReportContent = sr.ReadToEnd();
                }
            }

            // Any single character is accepted as the quote around the file name, and the lazy
            // group stops at the earliest closing, so each tag yields just its own name.
            MatchCollection mc = Regex.Matches(ReportContent, @"\<include[ ]+file=.(.+?).[ ]*\/\>");

            foreach (Match m in mc)
            {
                Match includeFile = Regex.Match(m.Groups[1].Value, @"(.+)");
                // Include paths are taken relative to the template's folder, with forward slashes
                // turned into backslashes before the existence check.
                string fn = Path.GetDirectoryName(ReportFileName) + @"\" + includeFile.Groups[1].Value.Replace("/", "\\");

                if (File.Exists(fn))
                {
                    using (FileStream fs = new FileStream(fn, FileMode.Open, FileAccess.Read))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            string readFile = sr.ReadToEnd();
                            // Each occurrence written exactly as <include file="name" /> is
                            // replaced by the fragment's full text; the name goes into the pattern
                            // as it stands.
                            ReportContent = Regex.Replace(ReportContent, "<include file=\"" + includeFile.Groups[1].Value + "\" />", readFile);
                        }
                    }
                }
            }

        }

        public void BuildReport()
        {
            // Fragments are inlined before the translations are applied, so include tags that
            // appear inside a fragment can still be filled from the localization file. Without a
            // localization file the tags that name no fragment stay as they are.
            ParseReport();
            if (UseLocalizationFiles)
                ResolveIncldeTags();
        }


        /// <summary>
        /// Returns the first existing file in folderName among name.culture.ext, name.language.ext,
        /// name.language.xml and the generic fileName, or an empty string when the folder is null
        /// or missing or none exists.
        /// </summary>
        public static string GetReportTemplateNameOrLocalizationFile(string folderName, string fileName, CultureType cultureType)
        {
            string fileFullName = String.Empty;

            bool _isFileExist = folderName != null && System.IO.Directory.Exists(folderName);
            if (!_isFileExist)
            {
                return String.Empty;
            }

            // 汎用のテンプレート
            string defaultFileName = Path.Combine(folderName, fileName);

            // When there is no current culture name, only the generic template is tried.
            string cultureName = Culture.GetCurrentCultureName(cultureType);

            if (string.IsNullOrEmpty(cultureName))
            {
                // フォールバック
                _isFileExist = System.IO.File.Exists(defaultFileName);
                return _isFileExist ? defaultFileName : String.Empty;
            }

            //fileName=EstimationSheetTemplate.xml
            string fileOnlyName = Path.GetFileNameWithoutExtension(fileName);   //EstimationSheetTemplate
            string fileExt = Path.GetExtension(fileName);                        //.xml

            //言語付ファイル名　存在？チェック
            fileFullName = Path.Combine(folderName, Path.ChangeExtension(fileOnlyName, (cultureName + fileExt)));
            _isFileExist = System.IO.File.Exists(fileFullName);
            if (_isFileExist)
            {
                return fileFullName;
            }

            // The first element is the main language, the part of the culture name before the
            // first separator, or the whole name when no separator occurs.
            string[] cultureNameElements = cultureName.Split(Culture.CultureSeparator);
            if (cultureNameElements.Length > 0)
            {
                // a. メイン言語のテンプレート　存在？
                fileFullName = Path.Combine(folderName, Path.ChangeExtension(fileOnlyName, cultureNameElements[0] + fileExt));
                _isFileExist = System.IO.File.Exists(fileFullName);
                if (_isFileExist)
                {
                    return fileFullName;
                }

                // b. メイン言語の別名テンプレート　存在？
                fileFullName = Path.Combine(folderName, Path.ChangeExtension(fileOnlyName, cultureNameElements[0] + ".xml"));
                _isFileExist = System.IO.File.Exists(fileFullName);
                if (_isFileExist)
                {
                    return fileFullName;
                }
            }

            // c. a,b を満足しない場合、汎用のテンプレートを使用する
            fileFullName = Path.Combine(folderName, fileName);
            _isFileExist = System.IO.File.Exists(fileFullName);
            return _isFileExist ? fileFullName : String.Empty;
        }
    }
}
