/*
 * Declares the state of a MigraDocCore document builder and exposes three properties. It holds the
 * current paragraph, table, row and cell, along with the previous paragraph, cell and row, plus
 * flags for bold, italic, underline, header and picture handling. Stacks keep bold, index, font
 * and visibility values so they can be pushed and popped as nesting changes. The properties wrap a
 * report object, a template path and a list of image strings.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

#region using_depends

using PColor = MigraDocCore.DocumentObjectModel.Color;
using Unit = MigraDocCore.DocumentObjectModel.Unit;
using MigraDocCore.Rendering;

#endregion

namespace BraveRex.Reporting.rMigraDoc
{
    public partial class CallbackParser
    {
        #region class_hadlers

        private ReportFactory _factory;
        private Reporter curretRep;
        /// <summary>
        /// Only this stack and _Images are created when the object is constructed; the other
        /// reference fields, such as _frames, _cells and _buffer, stay null until they are
        /// assigned.
        /// </summary>
        private Stack<StringReplacer> _stackReplacer = new Stack<StringReplacer>();
        private eGenerate _parserState;
        private bool _isFormatingAndTwoPass;

        static public readonly string StaticImage = "_STATIC_IMAGE_";
        /// <summary>
        /// "2" contains no decimal or group separator, so double.Parse gives 2.0 under any current
        /// culture.
        /// </summary>
        static public readonly double scaleImage = double.Parse("2");

        #endregion

        #region const

        static private readonly char _TAB = '\t';

        #endregion

        #region state

        private Reporter _currentReport;
        private Stack<ParsedTag> _frames;
        /// <summary>
        /// Being static, this field, _defaultFontSize and _pictureCounter hold one value shared by
        /// every CallbackParser instance, so a count keeps rising across instances instead of
        /// restarting at zero.
        /// </summary>
        private static int _imageIndex;
        private static float _defaultFontSize;
        private bool _isBold;
        private bool _isItalic;
        private bool _isUnderline;
        private float _fontSize;
        private Stack<bool> _boldStack;
        private Stack<int> _indexStack;
        private Stack<string> _fontStack;
        private Stack<bool> _visibleStack;
        private bool _inTable;
        private bool _inRow;
        private Paragraph _paragraph;
        private Paragraph _prevParagraph;
        private Table _table;
        private Table _parentTable;
        private float _leftIndent;
        private char[] _buffer;
        private int _rowIndex;
        private int _cellIndex;
        private List<Cell> _cells;
        private List<Cell> _mergedCells;
        private bool _inCell;
        private bool _cellStarted;
        private bool _rowStarted;
        private bool _lastRow;
        private Cell _cell;
        private Cell _prevCell;
        private Row _row;
        private Row _prevRow;
        private List<float> _cellWidths;
        private bool _isHeader;
        private bool _keepWithNext;
        private bool _isPicture;
        private double _pictureScale;
        private string _pictureName;
        private char[] _separators;
        private static int _pictureCounter;

        #endregion

        #region : Propeties :

        /// <summary>
        /// Reads and writes curretRep; _currentReport is a separate field that this property never
        /// touches.
        /// </summary>
        public Reporter currentReportSimple
        {
            // NoInlining stops the JIT from inlining the accessor, so every read and write goes
            // through a real method call.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return curretRep;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                curretRep = value;
            }
        }

        private string _pathToTemplate = null;
        /// <summary>
        /// Путь шаблона
        /// </summary>
        public string pathToTemplate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _pathToTemplate; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _pathToTemplate = value; }
        }

        private List<string> _Images = new List<string>();
        /// <summary>
        /// The property has only a getter, so callers can add or remove items in the list but
        /// cannot replace the list itself.
        /// </summary>
        public List<string> Images
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _Images; }
        }

        #endregion
    }
}
