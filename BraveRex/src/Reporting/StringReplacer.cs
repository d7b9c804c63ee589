using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BraveRex.Reporting
{
    /// <summary>
    /// Класс реализует отложенную подготовку данных для формирования отчетов.
    /// </summary>
    public class StringReplacer : IEnumerable<Pair<String, ColoredString>>
    {
        private string _oldName;

        private bool subSection;
        //Коллекция, содержащая все строки для генерации отчётов.
        private readonly Dictionary<String, ColoredString> _stringsToReplace = new Dictionary<String, ColoredString>();
        //Для удаления, с возможностью восстановления значений.
        private readonly Dictionary<string, ColoredString> _removed = new Dictionary<string, ColoredString>();
        private readonly List<StringReplacer> _dynamicBlocks = new List<StringReplacer>();
        
        //реализуем интерфейс IEnumerable.
        //делаем класс не только маленьким контейнером для протаскивания пачки строк,
        //но и универсальным хранилищем данных.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<Pair<String, ColoredString>> GetEnumerator()
        {
            // Lists only current values. Removed entries and images are not included, and changing
            // the dictionary during enumeration throws.
            foreach (String s in _stringsToReplace.Keys)
                yield return new Pair<String, ColoredString>(s,
                    _stringsToReplace[s]);
        }
        //#16349: ICollection-->IEnumerable, так как для наших целей хватит и этого,
        //а переводить все заменяющие строки на ICollection слишком долго.

        //реализация необходимых методов для работы с хранилищем данных.
        //Выбираем строку.
        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        public ColoredString this[String name]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                ColoredString s;
                // Returns null for an unknown name instead of throwing, so callers cannot tell a
                // missing name from one stored with a null value. Use ContainsString for that.
                return _stringsToReplace.TryGetValue(name, out s) ? s : null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _stringsToReplace[name] = value; }
        }
        //Проверяем наличие строки в хранилище.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ContainsString(String name)
        {
            return _stringsToReplace.ContainsKey(name);
        }
        public string Name { get; set; }

        public string OldName // old replacer name for any BraveRex old reports

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _oldName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _oldName = value; }
        }

        /// <summary>
        /// Адрес унаследованного excel-файла.
        /// </summary>
        public string PathToTemplate { get; set;}

        /// <summary>
        /// Адрес унаследованного ini-файла.
        /// </summary>
        public string PathToINI { get; set;}

        /// <summary>
        /// Полный путь до унаследованного excel-файла.
        /// </summary>
        public string PathToTemplateFull
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Null when no template is set. An empty string is still passed on for
                // localization.
                return PathToTemplate != null ? Culture.GetLocalizedFileName(Workspace.GetDataFolder(Workspace.SubFolderType.Templates), PathToTemplate,
                    CultureType.ReportCulture) : null ;
            }
        }
    
        /// <summary>
        /// Полный путь до унаследованного ini-файла.
        /// </summary>
        public String PathToINIFull
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // An explicit PathToINI wins. Otherwise the template name with its extension
                // swapped is used, for example "a.xls" becomes "a.ini". The result is null when
                // both are empty.
                string templateName = PathToINI;

                // #45125: use xls-template name instead of iniName
                if (String.IsNullOrEmpty(templateName))
                {
                    string exlTemplateName;
                    if (!String.IsNullOrEmpty(PathToTemplate))
                    {
                        exlTemplateName = PathToTemplate;
                        templateName = Path.ChangeExtension(exlTemplateName, ".ini");
                    }
                }

                // The settings file is resolved in the same templates folder and report culture as
                // the template.
                return !String.IsNullOrEmpty(templateName) ? Culture.GetLocalizedFileName(Workspace.GetDataFolder(Workspace.SubFolderType.Templates), templateName,
                                            CultureType.ReportCulture) : null;

            }
        }

        //сборка в pdf
        public bool IsSimpleReport { get; set; }

        //Возвращаем количество строк в хранилище.
        public Int32 Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _stringsToReplace.Count; }
        }

        // #47827 отображение ini-секции в DocumentTree в том случае, если данный объект StringReplacer является ее root'ом
        public bool HasSection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return subSection; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { subSection = value; }
        }
    
        //Добавляем строку в хранилище.
        //он нужен из-за невозможности согласовать различные типы файлов отчетов
        //объекты, которые хранят наборы строк для замены.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddReplacementString(String name, String value, UnitsConverter convert = null)
        {
            //если значение типа double, то конвертируем в mm.
            if (convert != null)
            {
                double d;
                // Only values that parse as a double under the current culture are converted.
                // Other text is stored unchanged. The converted number is written back with
                // ToString in the current culture, so it can differ from the input format.
                if (Double.TryParse(value, out d))
                {
                    value = convert(d).ToString(); //0.7... тип double
                }
            }
            //вставляем строку.
            _stringsToReplace[name] = new ColoredString(value);
        }

        /// <summary>
        /// Stores the value with an explicit colour, replacing any earlier entry and its colour.
        /// The TryGetValue branch ends the same way as assigning through the indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddReplacementString(String name, String value, int color)
        {
            ColoredString coloredString;
            if (!_stringsToReplace.TryGetValue(name, out coloredString))
                _stringsToReplace.Add(name, new ColoredString(value, color));
            else
                _stringsToReplace[name] = new ColoredString(value, color);
        }

        //Удаляем строку из хранилища.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveReplacementString(String name)
        {
            ColoredString cs;
            if (!_stringsToReplace.TryGetValue(name, out cs))
                return;
            // Throws if the same name is removed twice without a restore in between, because
            // _removed keeps the first value until RestoreRemovedStrings clears it. Re-adding a
            // removed name and removing it again also throws.
            _removed.Add(name, cs);
            _stringsToReplace.Remove(name);
        }
        //Отменяем действие удаления.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestoreRemovedStrings()
        {
            // A name that was added again after removal keeps its new value, and the removed copy
            // is dropped when _removed is cleared below.
            ICollection keys = _removed.Keys;
            //проходим по таблице ключей.
            foreach (String s in keys)
            {
                //если ключ отсутствует в коллекции строк для замены,
                if (!_stringsToReplace.ContainsKey(s))
                    //то заново его добавляем под прежним ключем и со старым значением.
                    _stringsToReplace.Add(s, _removed[s]);
            }
            //очищаем таблицу ключей.
            _removed.Clear();
        }
        
        //------ для отчетов, состоящих из несколько динамических областей ------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringReplacer GetDynamicBlockByName(string name)
        {
            foreach (StringReplacer destination in _dynamicBlocks)
            {
                // Returns the first match. If several blocks share a name, only the earliest added
                // one is reachable by name.
                if (destination.Name == name)
                {
                    return destination;
                }
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringReplacer GetDynamicBlockByNum(int pos)
        {
            // Out-of-range positions, negative ones included, return null instead of throwing, so
            // callers can loop until they get null.
            if (pos <= -1 || pos >= _dynamicBlocks.Count)
            {
                return null;
            }
            return _dynamicBlocks[pos];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDynamicBlock(StringReplacer sr)
        {
            _dynamicBlocks.Add(sr);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDynamicBlock(string blockName, StringReplacer sr)
        {
            // Lookup compares Name exactly. A nested replacer whose Name is null matches a null
            // blockName.
            StringReplacer dBlock = GetDynamicBlockByName(blockName);
            if (dBlock == null)
            {
                dBlock = new StringReplacer();
                dBlock.Name = blockName;
                _dynamicBlocks.Add(dBlock);
            }
            // The passed replacer is nested one level down, inside a block named blockName. That
            // named block is created on first use, so later calls with the same name group their
            // replacers under one block.
            dBlock.AddDynamicBlock(sr);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetDynamicBlockCount()
        {
          return _dynamicBlocks.Count;  
        }

        //------------------------------------------------------------------------

        //коллекция путей к изображениям для генерации отчёта
        private readonly Dictionary<string, string> _imagesToReplace = new Dictionary<string, string>();

        /// <summary>
        /// заменяемый параметр для рисунка
        /// </summary>
        /// <param name="name">Название метки, аналогично AddReplacementString</param>
        /// <param name="value">Полный путь к файлу</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddReplacementImage(string name, string value)
        {
            string tmp;
            // The TryGetValue branch ends the same way as assigning through the indexer: the
            // newest path always replaces the old one.
            if (!_imagesToReplace.TryGetValue(name, out tmp))
                _imagesToReplace.Add(name, value); //тип string
            else
                _imagesToReplace[name] = value;
        }

        /// <summary>
        /// Удаление рисунка из списка рисунков для генерации отчёта
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveReplacementImage(string name)
        {
            string tmp;
            // Images are removed for good. Unlike strings, they are not kept for restoring.
            if (!_imagesToReplace.TryGetValue(name, out tmp))
                return;
            _imagesToReplace.Remove(name);
        }

        /// <summary>
        /// Получение пути к изображению.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetReplacementImage(string name)
        {
            string imageFile = null;

            // Returns null when no image is registered under the name.
            _imagesToReplace.TryGetValue(name, out imageFile);

            return imageFile;
        }
    }
}
