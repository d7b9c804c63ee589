/*
 * Holds a header or footer as a list of columns, each a vertical stack of elements, and renders
 * that grid as a MigraDoc table. Columns are appended with CreateColumn and addressed by position,
 * by alignment or through a control-mark search; EraseElement and Clear remove content. Layout
 * settings live in private fields that the constructor fills with defaults and the properties
 * expose. GetAsTable sizes the table to the tallest column, frames its outer edge and fills cells
 * with text or image content taken from each column's elements.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using BraveRex.Converters;
using BraveRex.Data.Personalization;

using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;

using BraveRex.Reporting;

using Color = MigraDocCore.DocumentObjectModel.Color;
using Font = MigraDocCore.DocumentObjectModel.Font;

namespace BraveRex.Reporting.rMigraDoc
{
    /// <summary>
    /// Собственно таблица заголовка или подвала
    /// </summary>
    public class FooterOrHeader : IEnumerable<ColumnElement>
    {
        #region Fields

        //Members
        private List<ColumnElement> ColumnElements              = new List<ColumnElement>();

        //Properties
        private PointF SPoint                                   = new PointF(0,0);
        /// <summary>
        /// Backing fields for the public layout properties; apart from the constructor defaults
        /// they change only through the property setters.
        /// </summary>
        private int OTborder;
        private MigraDocCore.DocumentObjectModel.Font OTfont;
        private float OTpadding;
        private float OTborderWidth;
        private float OTspacing;
        private Color OTdefaultCellBorderColor;
        private Color OTcellBorderColor;
        private float OTWhidth;

        //Parent
        private Reporter    owner;

        #endregion

        #region IEnumerable<ColumnElement> Implementation
        /// <summary>
        /// Yields the columns in the order CreateColumn added them; the underlying list is
        /// enumerated live, so adding or removing columns while iterating throws
        /// InvalidOperationException.
        /// </summary>
        public IEnumerator<ColumnElement> GetEnumerator()
        {
            foreach (ColumnElement iter in ColumnElements) yield return iter;            
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }


        /// <summary> Коллекция элементов, формирующих заголовок или подвал </summary>
        public ColumnElement this[int i]
        {
            // Index is the value CreateColumn returned; anything outside 0..Count-1 throws
            // ArgumentOutOfRangeException.
            get { return ColumnElements[i]; }
        }

        /// <summary> Коллекция элементов, формирующих заголовок или подвал </summary>
        public ColumnElement this[BraveRex.Data.Personalization.Alignment align]
        {
            get
            {
                // The alignment is mapped to an integer index by the converter and that column is
                // returned, so at least that many columns must already exist.
                EnumToIndexConverter til = new EnumToIndexConverter();
                return ColumnElements[(int)til.Convert(align, typeof(int), null, null)];
            }
        }
        #endregion
        

        #region Constructor
        /// <summary> Поределяет, что заголовок, составляет часть Headers </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public FooterOrHeader(Reporter owner) 
        {
            // Defaults: 7-point Times New Roman, padding and spacing 0.5, white default cell
            // border, grey (200,200,200) cell border, width 100, border width 0; Border is left at
            // 0.
            this.owner = owner;
            OTfont = new Font("Times New Roman", Unit.FromPoint(7));
            OTpadding = 0.5F;
            OTspacing = 0.5F;
            OTdefaultCellBorderColor = new MigraDocCore.DocumentObjectModel.Color(255, 255, 255);
            OTcellBorderColor = new MigraDocCore.DocumentObjectModel.Color(200, 200, 200);
            Whidth = 100;
            OTborderWidth = 0;
        }
        #endregion

        #region Properties
        /// <summary> Определяет, что текущий заголовок, составляет часть Header </summary>
        public bool IsHeader()
        {
            // Any exception, such as a NullReferenceException when owner is null, is swallowed and
            // the result is false.
            try
            {
                return (owner.Header == this);
            }
            catch { }

            return false;
        }

        /// <summary> Определяет, что текущий заголовок, составляет часть Footer </summary>
        public bool IsFooter()
        {
            // Same as IsHeader but against the owner's Footer; a null owner gives false.
            try
            {
                return (owner.Footer == this);
            }
            catch { }

            return false;
        }

        public Reporter Owner
        {
            get { return owner; }
        }
        #endregion

        #region Methods
        /// <summary> Создает колонку (столбец) </summary>
        public int CreateColumn()
        {
            // The returned index is the new column's position, e.g. the first call returns 0 and
            // the second 1; this is the index that this[int] and EraseElement take.
            ColumnElements.Add(new ColumnElement(this));
            return ColumnElements.Count - 1;
        }

        /// <summary> Кол-во столбцов </summary>
        public int Count
        {
            get { return ColumnElements.Count; }
        }
        #endregion

        #region Properties Exposed

        /// <summary> Точка привязки заголовка для позиционирования элементов </summary>
        public PointF SnapPoint
        {
            // Stored and returned only; GetAsTable does not read it.
            get { return SPoint; }
            set { SPoint = value; }
        }

        /// <summary> Определяет размер рамки для всей таблицы, аналогично html-тэгу "Border" </summary>
        public int Border
        {
            get { return OTborder; }
            set { OTborder = value; }
        }

        /// <summary> Определяет ширину рамки вокруг ячеек, аналогично html-тэгу "Border" </summary>        
        public float BorderWidth
        {
            get { return OTborderWidth; }
            set { OTborderWidth = value; }
        }

        /// <summary> Font for all children of footers or headers </summary>
        public MigraDocCore.DocumentObjectModel.Font Font
        {
            get { return OTfont; }
            set { OTfont = value; }
        }

        /// <summary> Padding for all children of footers or headers </summary>        
        public float Padding
        {
            get { return OTpadding; }
            set { OTpadding = value; }
        }

        /// <summary> Spacing between rows </summary>
        public float Spacing
        {
            get { return OTspacing; }
            set { OTspacing = value; }
        }

        /// <summary> Color of cells border for all children of footers or headers rows when default frame exists </summary>
        public Color DefaultCellBorderColor
        {
            get { return OTdefaultCellBorderColor; }
            set { OTdefaultCellBorderColor = value; }
        }

        /// <summary> Color of cells border for all children of footers or headers rows when default frame does not exist </summary>
        public Color BorderColor
        {
            get { return OTcellBorderColor; }
            set { OTcellBorderColor = value; }
        }

        /// <summary> 
        /// Определяет, на сколько будет растянут заголовок 
        /// </summary>
        public float Whidth
        {
            // Stored only here; GetAsTable sizes columns from its tabWidth argument instead.
            get { return OTWhidth; }
            set { OTWhidth = value; }
        }
        #endregion

        #region Indexers

        /// <summary> Элементы, для которых определен управляющий признак </summary>
        public StemElement this[string controlMark]
        {
            get
            {
                int column, row;

                // Position outputs are discarded; only the element, or null when nothing matches,
                // is returned.
                return FindStemByControlMark(controlMark, out column, out row);
            }
        }
        #endregion

        #region FindStemByControlMark
        /// <summary> Элементы, для которых определен управляющий признак </summary>
        public StemElement FindStemByControlMark(string controlMark, out int column, out int row)
        {
            // Defaults for the not-found case: null element with column and row both -1.
            column = -1;
            row = -1;
            StemElement result = null;

            // Scans column 0 top to bottom, then column 1, and so on; the first match wins, so
            // with duplicate marks the lowest column index, then lowest row, is returned.
            for (int ii = 0; ii < ColumnElements.Count; ii++)
            {
                for (int jj = 0; jj < ColumnElements[ii].Count; jj++)
                {
                    if (ColumnElements[ii][jj].ControlMark == controlMark)
                    {
                        column = ii;
                        row = jj;
                        result = ColumnElements[ii][jj];
                        return result;
                    }
                }
            }

            return result;
        }
        #endregion

        #region EraseElement
        /// <summary> Удаляет элемент в позиции </summary>
        public StemElement EraseElement(int column, int row)
        {
            // Removal is delegated to the column; a column index out of range throws before the
            // column is reached.
            return ColumnElements[column].EraseElement(row);
        }
        #endregion

        #region GetMaxRows
        public int GetMaxRows()
        {
            // Starts at -1 so a header with no columns returns -1; columns that exist but are all
            // empty give 0. Example: columns of 2, 3 and 1 elements give 3.
            int mx = -1;
            foreach (ColumnElement iter in ColumnElements)
            {
                if (iter.Count > mx) mx = iter.Count;
            }

            return mx;
        }
        #endregion

        #region GetAsTableColumns
        /// <summary> Получает вариант таблицы </summary>
        public Table GetAsTable(double tabWidth)
        {
            // Defaults to RTF scaling on and preview off.
            return GetAsTable(tabWidth, true, false);
        }

        public Table GetAsTable(double tabWidth, bool isRTF)
        {
            return GetAsTable(tabWidth, isRTF, false);
        }
        
        public Table GetAsTable(double tabWidth, bool isRTF, bool isPreview)
        {
            // Each column gets a third of tabWidth regardless of column count, e.g. tabWidth 450
            // gives 150-point columns, which fill the width exactly only with three columns.
            int maxC = GetMaxRows(); double modTab = tabWidth / 3;
            Table tab = null;

            // Null, not an empty table, is returned when there are no columns or every column is
            // empty, so callers must check for null.
            if (ColumnElements.Count == 0 || maxC <= 0) return tab;

            tab = new MigraDocCore.DocumentObjectModel.Tables.Table();
            // The grid is column count by tallest-column rows, so shorter columns leave blank
            // cells at their bottom.
            for (int i = 0; i < this.ColumnElements.Count; i++) tab.AddColumn((Unit)modTab);
            for (int j = 0; j < maxC; j++) tab.AddRow();

            // Padding and Spacing are written here, then the four assignments below set every
            // padding side to 2 points.
            tab.BottomPadding = (Unit)Padding;
            tab.TopPadding = (Unit)Spacing;
            tab.BottomPadding = (Unit)2;
            tab.LeftPadding = (Unit)2;
            tab.TopPadding = (Unit)2;
            tab.RightPadding = (Unit)2;
                        
            for (int i = 0; i < this.ColumnElements.Count; i++)
            {
                for (int j = 0; j < maxC; j++)
                {
                    MigraDocCore.DocumentObjectModel.Tables.Cell tilC = tab.Rows[j].Cells[i];
                    bool merged = false;

                    // Only the table's outer edge is framed, with 1-point lines in BorderColor on
                    // cells in the first or last column or row; preview output gets no frame.
                    if (!isPreview)
                    {
                        if (i == 0)
                        {
                            tilC.Borders.Left.Color = BorderColor;
                            tilC.Borders.Left.Width = 1;
                        }
                        if (i == ColumnElements.Count - 1)
                        {
                            tilC.Borders.Right.Color = BorderColor;
                            tilC.Borders.Right.Width = 1;
                        }
                        if (j == 0)
                        {
                            tilC.Borders.Top.Color = BorderColor;
                            tilC.Borders.Top.Width = 1;
                        }
                        if (j == maxC - 1)
                        {
                            tilC.Borders.Bottom.Color = BorderColor;
                            tilC.Borders.Bottom.Width = 1;
                        }
                    }

                    // Rows past this column's length keep an empty cell; nulling tilC only drops
                    // the local reference.
                    if (j >= ColumnElements[i].Count)
                    {
                        tilC = null;
                    }
                    else
                    {
                        StemElement elem = ColumnElements[i][j];

                        if (elem.Type == StemElement.ElementType.etText)
                        {
                            // Line breaks are removed, so "A\nB" is printed as "AB" on one line.
                            tilC.AddParagraph(elem.Text.Replace("\n", string.Empty));
                        }

                        #region Insert images
                        if (elem.Type == StemElement.ElementType.etImage)
                        {
                            byte[] data = null;
                            // The store is checked for the path, but the bytes are read from the
                            // factory's image cache; a missing entry leaves data null.
                            if (ImageStore.Contains(elem.Path))
                                data = ReportFactory.Images[elem.Path];

                            if (data == null)
                            {
                                // A single space keeps the cell non-empty when no image bytes are
                                // available.
                                tilC.AddParagraph(" ");
                            }
                            else
                            {
                                // MigraDocCore takes the picture's bytes through an image source.
                                MigraDocCore.DocumentObjectModel.Shapes.Image imj = new MigraDocCore.DocumentObjectModel.Shapes.Image();
                                // The element's path names the image, and the lambda supplies the
                                // captured bytes when MigraDoc asks for them.
                                imj.Source = MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource.FromBinary(elem.Path, () => data);
                                if (isRTF)
                                {
                                    // Both axes use the same factor, so the image keeps its aspect
                                    // ratio in RTF output.
                                    imj.ScaleHeight = CallbackParser.scaleImage;
                                    imj.ScaleWidth = CallbackParser.scaleImage;
                                }

                                tilC.AddParagraph().Add(imj);
                            }
                        }
                        #endregion

                        // A column with exactly one element spans the full table height, e.g. with
                        // maxC 3 MergeDown is 2, covering rows 0 to 2.
                        if (ColumnElements[i].Count == 1 && maxC > 1)
                        {
                            tilC.MergeDown = maxC - 1;
                            merged = true;
                        }

                        tilC.Format.Alignment = elem.HAlign;

                        tilC.VerticalAlignment = elem.VAlign;
                    }

                    if (merged)
                    {
                        if (!isPreview)
                        {
                            // The break below stops this column at row 0, so the frame step never
                            // reaches the last row; its bottom border is drawn here so the merged
                            // cell's frame stays closed.
                            MigraDocCore.DocumentObjectModel.Tables.Cell lastC = tab.Rows[maxC - 1].Cells[i];
                            lastC.Borders.Bottom.Color = BorderColor;
                            lastC.Borders.Bottom.Width = 1;
                        }
                        // Rows below are covered by the merge and need no content.
                        break;
                    }
                }
            }

            return tab;
        }

        #endregion

        #region Clear()
        /// <summary> Удаляет все элементы </summary>
        public void Clear()
        {
            // Each column is emptied before the list is cleared, so ColumnElement instances still
            // referenced elsewhere are emptied as well.
            foreach (ColumnElement iter in ColumnElements)
            {
                iter.Clear();
            }

            ColumnElements.Clear();
        }
        #endregion
    }
}
