/*
 * Declares the per-instance state of one part of the partial class ColBaseReport: a reference to a
 * ColBaseResultData object, twenty-four boolean flags, text and number fields grouped into
 * twenty-two numbered sections, two extra texts, three sign strings and one static string. No
 * logic appears here, so each field starts at its C# default until other code assigns it: null for
 * the reference and strings, false for the flags and 0 for the numbers. Because the class is
 * partial, these private fields are visible to every other part of ColBaseReport.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Ink;
using System.Windows.Media.Media3D;

using MessageBox = System.Windows.MessageBox;
using Keys = System.Windows.Forms.Keys;
using Diagnostics = System.Diagnostics;
using System.Reflection.Emit;

using EC3.Data;


namespace EC3.Reports
{
    public partial class ColBaseReport
    {
        /// <summary>
        /// Null until assigned, so any member access through it before assignment throws
        /// NullReferenceException.
        /// </summary>
        private ColBaseResultData data;
        /// <summary>
        /// Twenty-four independent flags, numbered 01 to 24 and each false by default; nothing in
        /// these declarations ties a flag to a particular section.
        /// </summary>
        private bool option01;
        private bool option02;
        private bool option03;
        private bool option04;
        private bool option05;
        private bool option06;
        private bool option07;
        private bool option08;
        private bool option09;
        private bool option10;
        private bool option11;
        private bool option12;
        private bool option13;
        private bool option14;
        private bool option15;
        private bool option16;
        private bool option17;
        private bool option18;
        private bool option19;
        private bool option20;
        private bool option21;
        private bool option22;
        private bool option23;
        private bool option24;
        /// <summary>
        /// Each section from 01 to 22 has one to four text fields followed by one int, and the
        /// count of texts differs by section: four in sections 06, 08 and 13, but only one in
        /// section 17.
        /// </summary>
        private string section01Text1;
        private string section01Text2;
        /// <summary>
        /// The section ints default to 0, so a section whose number is never set reads as 0 rather
        /// than as absent.
        /// </summary>
        private int section01Number;
        private string section02Text1;
        private string section02Text2;
        private int section02Number;
        private string section03Text1;
        private string section03Text2;
        private string section03Text3;
        private int section03Number;
        private string section04Text1;
        private string section04Text2;
        private string section04Text3;
        private int section04Number;
        private string section05Text1;
        private string section05Text2;
        private string section05Text3;
        private int section05Number;
        private string section06Text1;
        private string section06Text2;
        private string section06Text3;
        private string section06Text4;
        private int section06Number;
        private string section07Text1;
        private string section07Text2;
        private int section07Number;
        private string section08Text1;
        private string section08Text2;
        private string section08Text3;
        private string section08Text4;
        private int section08Number;
        private string section09Text1;
        private string section09Text2;
        private int section09Number;
        private string section10Text1;
        private string section10Text2;
        private string section10Text3;
        private int section10Number;
        private string section11Text1;
        private string section11Text2;
        private string section11Text3;
        private int section11Number;
        private string section12Text1;
        private string section12Text2;
        private string section12Text3;
        private int section12Number;
        private string section13Text1;
        private string section13Text2;
        private string section13Text3;
        private string section13Text4;
        private int section13Number;
        private string section14Text1;
        private string section14Text2;
        private int section14Number;
        private string section15Text1;
        private string section15Text2;
        private int section15Number;
        private string section16Text1;
        private string section16Text2;
        private int section16Number;
        private string section17Text1;
        private int section17Number;
        private string section18Text1;
        private string section18Text2;
        private string section18Text3;
        private int section18Number;
        private string section19Text1;
        private string section19Text2;
        private string section19Text3;
        private int section19Number;
        private string section20Text1;
        private string section20Text2;
        private string section20Text3;
        private int section20Number;
        private string section21Text1;
        private string section21Text2;
        private string section21Text3;
        private int section21Number;
        private string section22Text1;
        private string section22Text2;
        private string section22Text3;
        private int section22Number;
        private string extraText1;
        private string extraText2;
        /// <summary>
        /// The three sign strings are instance fields, so two ColBaseReport objects can hold
        /// different values, unlike sharedText below.
        /// </summary>
        private string lowerSign;
        private string greaterSign;
        private string equalSign;
        /// <summary>
        /// Being static readonly, it can be assigned only in a static field initializer or the
        /// static constructor, and one value is shared by all instances; with no initializer here
        /// it stays null unless a static constructor sets it.
        /// </summary>
        private static readonly string sharedText;
    }
}
