/*
 * Declares state for one part of a partial report class: a result object, an issue object, a flag,
 * twelve table groups, two grid groups and three strings. Each group has five arrays with the
 * element types bool, string, string, int and string, in that order. None of the arrays or objects
 * has an initializer here, so each stays null until other code of the class assigns it.
 */
using System.Windows;
using System.Windows.Threading;
using EC3.Data;
using System.Windows.Controls;
using EC3.Report;

namespace EC3.Reports
{
    public partial class TubeTrussReport
    {
        /// <summary>
        /// Typed as the tube truss result data type; it has no initializer, so it is null until
        /// assigned.
        /// </summary>
        private EC3.Data.TubeTrussResultData resultData;
        private EC3.Data.IssueData issueData;
        /// <summary>
        /// This is the only field with an initializer, and false is already the default for a bool
        /// field.
        /// </summary>
        private bool optionFlag = false;
        /// <summary>
        /// First of twelve one-dimensional groups, table1 through table12, each declared with the
        /// same five array types; no lengths are fixed here.
        /// </summary>
        private bool[] table1Shown;
        private string[] table1Titles;
        private string[] table1Symbols;
        private int[] table1Digits;
        private string[] table1Texts;
        private bool[] table2Shown;
        private string[] table2Titles;
        private string[] table2Symbols;
        private int[] table2Digits;
        private string[] table2Texts;
        private bool[] table3Shown;
        private string[] table3Titles;
        private string[] table3Symbols;
        private int[] table3Digits;
        private string[] table3Texts;
        private bool[] table4Shown;
        private string[] table4Titles;
        private string[] table4Symbols;
        private int[] table4Digits;
        private string[] table4Texts;
        private bool[] table5Shown;
        private string[] table5Titles;
        private string[] table5Symbols;
        private int[] table5Digits;
        private string[] table5Texts;
        private bool[] table6Shown;
        private string[] table6Titles;
        private string[] table6Symbols;
        private int[] table6Digits;
        private string[] table6Texts;
        private bool[] table7Shown;
        private string[] table7Titles;
        private string[] table7Symbols;
        private int[] table7Digits;
        private string[] table7Texts;
        private bool[] table8Shown;
        private string[] table8Titles;
        private string[] table8Symbols;
        private int[] table8Digits;
        private string[] table8Texts;
        private bool[] table9Shown;
        private string[] table9Titles;
        private string[] table9Symbols;
        private int[] table9Digits;
        private string[] table9Texts;
        private bool[] table10Shown;
        private string[] table10Titles;
        private string[] table10Symbols;
        private int[] table10Digits;
        private string[] table10Texts;
        private bool[] table11Shown;
        private string[] table11Titles;
        private string[] table11Symbols;
        private int[] table11Digits;
        private string[] table11Texts;
        private bool[] table12Shown;
        private string[] table12Titles;
        private string[] table12Symbols;
        private int[] table12Digits;
        private string[] table12Texts;
        /// <summary>
        /// The two grid groups use the same five element types as two-dimensional arrays, so each
        /// element is read with a pair of indices.
        /// </summary>
        private bool[,] gridAShown;
        private string[,] gridATitles;
        private string[,] gridASymbols;
        private int[,] gridADigits;
        private string[,] gridATexts;
        private bool[,] gridBShown;
        private string[,] gridBTitles;
        private string[,] gridBSymbols;
        private int[,] gridBDigits;
        private string[,] gridBTexts;
        /// <summary>
        /// These three strings have no initializer, so each holds null until assigned.
        /// </summary>
        private string firstText;
        private string secondText;
        private string thirdText;
    }
}
