/*
 * Holds the state of a clip report as private fields: a result data object, an issue data object,
 * sixteen boolean flags, a long run of string fields broken up at intervals by int fields, three
 * strings named for comparison signs, and one static string. None of the instance fields has an
 * initializer, so until something assigns them the flags read false, the ints read zero, and the
 * strings and object references read null.
 */
using System.Windows;
using EC3.Data;
namespace EC3.Reports
{
    public partial class BBClipReport
    {
        private BBClipResultData resultData;
        private IssueData issueData;
        /// <summary>
        /// The sixteen flags are independent booleans with no grouping among them, and each one can
        /// be set on its own.
        /// </summary>
        private bool option1;
        private bool option2;
        private bool option3;
        private bool option4;
        private bool option5;
        private bool option6;
        private bool option7;
        private bool option8;
        private bool option9;
        private bool option10;
        private bool option11;
        private bool option12;
        private bool option13;
        private bool option14;
        private bool option15;
        private bool option16;
        private string text1;
        private string text2;
        /// <summary>
        /// From here to the end of the run, each int field follows a group of two to six string
        /// fields.
        /// </summary>
        private int number1;
        private string text3;
        private string text4;
        private int number2;
        private string text5;
        private string text6;
        private string text7;
        private int number3;
        private string text8;
        private string text9;
        private string text10;
        private int number4;
        private string text11;
        private string text12;
        private string text13;
        private int number5;
        private string text14;
        private string text15;
        private string text16;
        private string text17;
        private int number6;
        private string text18;
        private string text19;
        private string text20;
        private int number7;
        private string text21;
        private string text22;
        private string text23;
        private string text24;
        private string text25;
        private string text26;
        private int number8;
        private string text27;
        private string text28;
        private string text29;
        private int number9;
        private string text30;
        private string text31;
        private string text32;
        private int number10;
        private string text33;
        private string text34;
        private string text35;
        private int number11;
        private string text36;
        private string text37;
        private string text38;
        private int number12;
        private string text39;
        private string text40;
        private string text41;
        private int number13;
        private string text42;
        private string text43;
        private string text44;
        private int number14;
        private string text45;
        private string text46;
        private string text47;
        private int number15;
        private string text48;
        private string text49;
        private string text50;
        private int number16;
        private string text51;
        private string text52;
        private string text53;
        private int number17;
        private string text54;
        private string text55;
        private string text56;
        private int number18;
        private string text57;
        private string text58;
        private string text59;
        private int number19;
        private string text60;
        /// <summary>
        /// These three strings are instance fields, so each report object keeps its own values for
        /// them.
        /// </summary>
        private string lowerSign;
        private string greaterSign;
        private string equalSign;
        /// <summary>
        /// Because this is static readonly, it can only be assigned in a static initializer or a
        /// static constructor, and every instance of the report sees the same value.
        /// </summary>
        private static readonly string sharedText;
    }
}
