/*
 * Declares the fields of a partial report class built around one RTubeEndplateResultData
 * reference. Alongside it sit one data flag, twenty numbered check flags and two version strings.
 * There are twenty-eight numbered section indices, and each of the first twenty-seven is followed
 * by two to four lettered text fields. Three strings named for lower, greater and equal signs
 * close the list. None of the fields has an initializer, so each holds its type's default until
 * assigned.
 */
namespace EC3.Reports {

    public partial class RTubeEndplateReport {

        /// <summary>
        /// Reference field with no initializer, so it stays null until assigned; any read of its
        /// members before then throws NullReferenceException.
        /// </summary>
        private EC3.Data.RTubeEndplateResultData resultData;

        /// <summary>
        /// As a bool field it starts false.
        /// </summary>
        private bool dataFlag;

        /// <summary>
        /// The check flags run unbroken from 01 to 20 and all start false.
        /// </summary>
        private bool checkFlag01;

        private bool checkFlag02;

        private bool checkFlag03;

        private bool checkFlag04;

        private bool checkFlag05;

        private bool checkFlag06;

        private bool checkFlag07;

        private bool checkFlag08;

        private bool checkFlag09;

        private bool checkFlag10;

        private bool checkFlag11;

        private bool checkFlag12;

        private bool checkFlag13;

        private bool checkFlag14;

        private bool checkFlag15;

        private bool checkFlag16;

        private bool checkFlag17;

        private bool checkFlag18;

        private bool checkFlag19;

        private bool checkFlag20;

        /// <summary>
        /// Both version strings start null, not empty, so code that concatenates or measures them
        /// must allow for null.
        /// </summary>
        private string versionText1;

        private string versionText2;

        /// <summary>
        /// Each sectionIndexNN int starts at zero and heads a group of sectionTextNN fields
        /// lettered from A. Adding a section means adding the index and its text fields together
        /// under the next number.
        /// </summary>
        private int sectionIndex01;

        private string sectionText01A;

        private string sectionText01B;

        private int sectionIndex02;

        private string sectionText02A;

        private string sectionText02B;

        private string sectionText02C;

        private int sectionIndex03;

        private string sectionText03A;

        private string sectionText03B;

        private string sectionText03C;

        private int sectionIndex04;

        private string sectionText04A;

        private string sectionText04B;

        private string sectionText04C;

        private int sectionIndex05;

        private string sectionText05A;

        private string sectionText05B;

        private string sectionText05C;

        /// <summary>
        /// Section 05 carries a fourth text, D. Section 20 is the only other section with four
        /// texts.
        /// </summary>
        private string sectionText05D;

        private int sectionIndex06;

        private string sectionText06A;

        private string sectionText06B;

        private string sectionText06C;

        private int sectionIndex07;

        private string sectionText07A;

        private string sectionText07B;

        private string sectionText07C;

        private int sectionIndex08;

        private string sectionText08A;

        private string sectionText08B;

        private string sectionText08C;

        private int sectionIndex09;

        private string sectionText09A;

        private string sectionText09B;

        private string sectionText09C;

        private int sectionIndex10;

        private string sectionText10A;

        private string sectionText10B;

        private string sectionText10C;

        /// <summary>
        /// Sections 11 to 14 each carry only the A and B texts.
        /// </summary>
        private int sectionIndex11;

        private string sectionText11A;

        private string sectionText11B;

        private int sectionIndex12;

        private string sectionText12A;

        private string sectionText12B;

        private int sectionIndex13;

        private string sectionText13A;

        private string sectionText13B;

        private int sectionIndex14;

        private string sectionText14A;

        private string sectionText14B;

        private int sectionIndex15;

        private string sectionText15A;

        private string sectionText15B;

        private string sectionText15C;

        private int sectionIndex16;

        private string sectionText16A;

        private string sectionText16B;

        private string sectionText16C;

        /// <summary>
        /// Section 17 has two texts, set between sections 15, 16 and 18 to 24, which have three or
        /// four.
        /// </summary>
        private int sectionIndex17;

        private string sectionText17A;

        private string sectionText17B;

        private int sectionIndex18;

        private string sectionText18A;

        private string sectionText18B;

        private string sectionText18C;

        private int sectionIndex19;

        private string sectionText19A;

        private string sectionText19B;

        private string sectionText19C;

        private int sectionIndex20;

        private string sectionText20A;

        private string sectionText20B;

        private string sectionText20C;

        private string sectionText20D;

        private int sectionIndex21;

        private string sectionText21A;

        private string sectionText21B;

        private string sectionText21C;

        private int sectionIndex22;

        private string sectionText22A;

        private string sectionText22B;

        private string sectionText22C;

        private int sectionIndex23;

        private string sectionText23A;

        private string sectionText23B;

        private string sectionText23C;

        private int sectionIndex24;

        private string sectionText24A;

        private string sectionText24B;

        private string sectionText24C;

        /// <summary>
        /// Sections 25 to 27 go back to two texts each.
        /// </summary>
        private int sectionIndex25;

        private string sectionText25A;

        private string sectionText25B;

        private int sectionIndex26;

        private string sectionText26A;

        private string sectionText26B;

        private int sectionIndex27;

        private string sectionText27A;

        private string sectionText27B;

        /// <summary>
        /// The last index, and the only one with no text fields after it.
        /// </summary>
        private int sectionIndex28;

        /// <summary>
        /// Like the other strings here, these three signs start null.
        /// </summary>
        private string lowerSign;

        private string greaterSign;

        private string equalSign;
    }
}
