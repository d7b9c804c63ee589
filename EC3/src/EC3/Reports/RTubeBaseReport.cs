/*
 * Declares the state of the RTubeBaseReport class: one RTubeBaseResultData reference, twenty-five
 * boolean flags, a long interleaved run of string and integer fields, three sign strings and one
 * static string. Every field is private and has no initializer, so each new instance starts with
 * false flags, zero numbers and null strings. Because the class is partial, the compiler merges
 * these fields with any other declarations of RTubeBaseReport into one type.
 */
using EC3.Data;




namespace EC3.Reports

{

    public partial class RTubeBaseReport

    {

        /// <summary>
        /// Single reference to the result data for this report instance; it is null until something
        /// assigns it.
        /// </summary>
        private RTubeBaseResultData resultData;

        /// <summary>
        /// The flags sectionFlag01 to sectionFlag25 are independent instance booleans; each starts
        /// false, and none is set or read within this declaration.
        /// </summary>
        private bool sectionFlag01;

        private bool sectionFlag02;

        private bool sectionFlag03;

        private bool sectionFlag04;

        private bool sectionFlag05;

        private bool sectionFlag06;

        private bool sectionFlag07;

        private bool sectionFlag08;

        private bool sectionFlag09;

        private bool sectionFlag10;

        private bool sectionFlag11;

        private bool sectionFlag12;

        private bool sectionFlag13;

        private bool sectionFlag14;

        private bool sectionFlag15;

        private bool sectionFlag16;

        private bool sectionFlag17;

        private bool sectionFlag18;

        private bool sectionFlag19;

        private bool sectionFlag20;

        private bool sectionFlag21;

        private bool sectionFlag22;

        private bool sectionFlag23;

        private bool sectionFlag24;

        private bool sectionFlag25;

        

        /// <summary>
        /// From here the fields alternate between groups of strings and single integers, for
        /// example text01 and text02 followed by number01; text and number fields are numbered
        /// separately, so text03 comes after number01.
        /// </summary>
        private string text01;

        private string text02;

        private int number01;

        private string text03;

        private string text04;

        private int number02;

        private string text05;

        private string text06;

        private string text07;

        private int number03;

        private string text08;

        private string text09;

        private string text10;

        private int number04;

        private string text11;

        private string text12;

        private string text13;

        private int number05;

        private string text14;

        private string text15;

        private string text16;

        private string text17;

        private int number06;

        private string text18;

        private string text19;

        private int number07;

        private string text20;

        private string text21;

        private string text22;

        private string text23;

        private int number08;

        private string text24;

        private string text25;

        private int number09;

        private string text26;

        private string text27;

        private string text28;

        private int number10;

        private string text29;

        private string text30;

        private string text31;

        private int number11;

        private string text32;

        private string text33;

        private string text34;

        private int number12;

        private string text35;

        private string text36;

        private string text37;

        private string text38;

        private int number13;

        private string text39;

        private string text40;

        private int number14;

        private string text41;

        private string text42;

        private int number15;

        private string text43;

        private string text44;

        private int number16;

        private string text45;

        private int number17;

        private string text46;

        private string text47;

        private string text48;

        private int number18;

        private string text49;

        private string text50;

        private string text51;

        private int number19;

        private string text52;

        private string text53;

        private string text54;

        private int number20;

        private string text55;

        private string text56;

        private string text57;

        private int number21;

        private string text58;

        private string text59;

        private string text60;

        private int number22;

        private string text61;

        private string text62;

        private string text63;

        /// <summary>
        /// lowerSign and greaterSign, like equalSign below, are instance strings that stay null
        /// until assigned.
        /// </summary>
        private string lowerSign;

        private string greaterSign;

        /// <summary>
        /// Shared by all instances; as a static readonly field with no initializer, it can only be
        /// assigned inside a static constructor and otherwise holds null.
        /// </summary>
        private static readonly string sharedText;

        private string equalSign;

    }

}
