/*
 * Declares the state of a partial report class: a splice result and an issue data object, 35
 * boolean flags that start false, a long run of string and int fields, three sign strings, and one
 * static read-only string shared by every instance.
 */
namespace EC3.Reports
{
    public partial class SpliceReport
    {
        /// <summary>
        /// Holds an EC3.Data.SpliceResultData reference, which is null on every new instance until
        /// assigned, so code that reads its members must run after it is set.
        /// </summary>
        EC3.Data.SpliceResultData spliceResult;

        /// <summary>
        /// Like spliceResult, this reference has no initializer and starts null.
        /// </summary>
        EC3.Data.IssueData issue;

        /// <summary>
        /// Each flag from flag1 to flag35 is explicitly set to false, which is also the C# default
        /// for bool, so dropping these initializers would not change the starting state.
        /// </summary>
        bool flag1 = false;
        bool flag2 = false;
        bool flag3 = false;
        bool flag4 = false;
        bool flag5 = false;
        bool flag6 = false;
        bool flag7 = false;
        bool flag8 = false;
        bool flag9 = false;
        bool flag10 = false;
        bool flag11 = false;
        bool flag12 = false;
        bool flag13 = false;
        bool flag14 = false;
        bool flag15 = false;
        bool flag16 = false;
        bool flag17 = false;
        bool flag18 = false;
        bool flag19 = false;
        bool flag20 = false;
        bool flag21 = false;
        bool flag22 = false;
        bool flag23 = false;
        bool flag24 = false;
        bool flag25 = false;
        bool flag26 = false;
        bool flag27 = false;
        bool flag28 = false;
        bool flag29 = false;
        bool flag30 = false;
        bool flag31 = false;
        bool flag32 = false;
        bool flag33 = false;
        bool flag34 = false;
        bool flag35 = false;

        /// <summary>
        /// Strings without initializers start null and ints start 0, so concatenating an unassigned
        /// text field adds nothing, while calling a method on it throws NullReferenceException.
        /// </summary>
        string text1;
        string text2;
        /// <summary>
        /// The int fields number1 to number34 each follow a run of text fields: two texts before
        /// number1 and number2, three before number3, four before number4, and three before each of
        /// number5 to number34.
        /// </summary>
        int number1;
        string text3;
        string text4;
        int number2;
        string text5;
        string text6;
        string text7;
        int number3;
        string text8;
        string text9;
        string text10;
        string text11;
        int number4;
        string text12;
        string text13;
        string text14;
        int number5;
        string text15;
        string text16;
        string text17;
        int number6;
        string text18;
        string text19;
        string text20;
        int number7;
        string text21;
        string text22;
        string text23;
        int number8;
        string text24;
        string text25;
        string text26;
        int number9;
        string text27;
        string text28;
        string text29;
        int number10;
        string text30;
        string text31;
        string text32;
        int number11;
        string text33;
        string text34;
        string text35;
        int number12;
        string text36;
        string text37;
        string text38;
        int number13;
        string text39;
        string text40;
        string text41;
        int number14;
        string text42;
        string text43;
        string text44;
        int number15;
        string text45;
        string text46;
        string text47;
        int number16;
        string text48;
        string text49;
        string text50;
        int number17;
        string text51;
        string text52;
        string text53;
        int number18;
        string text54;
        string text55;
        string text56;
        int number19;
        string text57;
        string text58;
        string text59;
        int number20;
        string text60;
        string text61;
        string text62;
        int number21;
        string text63;
        string text64;
        string text65;
        int number22;
        string text66;
        string text67;
        string text68;
        int number23;
        string text69;
        string text70;
        string text71;
        int number24;
        string text72;
        string text73;
        string text74;
        int number25;
        string text75;
        string text76;
        string text77;
        int number26;
        string text78;
        string text79;
        string text80;
        int number27;
        string text81;
        string text82;
        string text83;
        int number28;
        string text84;
        string text85;
        string text86;
        int number29;
        string text87;
        string text88;
        string text89;
        int number30;
        string text90;
        string text91;
        string text92;
        int number31;
        string text93;
        string text94;
        string text95;
        int number32;
        string text96;
        string text97;
        string text98;
        int number33;
        string text99;
        string text100;
        string text101;
        int number34;
        /// <summary>
        /// text102 comes after number34 and is the last text field, with no int after it.
        /// </summary>
        string text102;
        /// <summary>
        /// The three sign strings also start null, and nothing in these declarations gives them
        /// values.
        /// </summary>
        string lowerSign;
        string greaterSign;
        string equalSign;
        /// <summary>
        /// Being static, sharedText holds one value for all instances, and readonly allows
        /// assignment only in its declaration or a static constructor; it has no initializer here.
        /// </summary>
        static readonly string sharedText;
    }
}
