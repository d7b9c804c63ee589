/*
 * Declares the state of one part of a partial report class built around a tube endplate result: a
 * reference to the result data, sixteen numbered boolean options, grouped text and counter fields
 * for sections 1 to 27, and three comparison-sign strings. No methods appear here, and no field
 * has an initializer. Each field therefore begins at the language default (null for the data
 * reference and strings, false for the flags, zero for the counters) until code elsewhere in the
 * class assigns it.
 */
using EC3.Data;

namespace EC3.Reports {
    public partial class CTubeEndplateReport {
        /// <summary>
        /// Declared without an initializer, so it is null until some part of the class assigns it.
        /// </summary>
        private CTubeEndplateResultData m_resultData;
        /// <summary>
        /// The option flags run from 1 to 16 with no gaps, and each starts false, so an option
        /// stays off unless it is explicitly set.
        /// </summary>
        private bool m_option1;
        private bool m_option2;

        private bool m_option3;

        private bool m_option4;

        private bool m_option5;

        private bool m_option6;

        private bool m_option7;

        private bool m_option8;

        private bool m_option9;

        private bool m_option10;

        private bool m_option11;

        private bool m_option12;

        private bool m_option13;

        private bool m_option14;

        private bool m_option15;

        private bool m_option16;

        /// <summary>
        /// Every section from 1 to 26 follows one pattern: a run of numbered TextN strings followed
        /// by a single CountN integer. The number of strings varies from two (sections 1, 2 and 15)
        /// to six (section 14).
        /// </summary>
        private string m_section1Text1;

        private string m_section1Text2;

        /// <summary>
        /// Counters are plain ints that start at zero, and nothing in these declarations ties a
        /// counter's value to the number of text fields in its section.
        /// </summary>
        private int m_section1Count;

        private string m_section2Text1;

        private string m_section2Text2;

        private int m_section2Count;

        private string m_section3Text1;

        private string m_section3Text2;

        private string m_section3Text3;

        private int m_section3Count;

        private string m_section4Text1;

        private string m_section4Text2;

        private string m_section4Text3;

        private int m_section4Count;

        private string m_section5Text1;

        private string m_section5Text2;

        private string m_section5Text3;

        private int m_section5Count;

        private string m_section6Text1;

        private string m_section6Text2;

        private string m_section6Text3;

        /// <summary>
        /// Section 6 carries a fourth text field, as section 19 does. The other three-string
        /// sections stop at Text3.
        /// </summary>
        private string m_section6Text4;

        private int m_section6Count;

        private string m_section7Text1;

        private string m_section7Text2;

        private string m_section7Text3;

        private int m_section7Count;

        private string m_section8Text1;

        private string m_section8Text2;

        private string m_section8Text3;

        private int m_section8Count;

        private string m_section9Text1;

        private string m_section9Text2;

        private string m_section9Text3;

        private int m_section9Count;

        private string m_section10Text1;

        private string m_section10Text2;

        private string m_section10Text3;

        private int m_section10Count;

        private string m_section11Text1;

        private string m_section11Text2;

        private string m_section11Text3;

        private int m_section11Count;

        private string m_section12Text1;

        private string m_section12Text2;

        private string m_section12Text3;

        private int m_section12Count;

        private string m_section13Text1;

        private string m_section13Text2;

        private string m_section13Text3;

        private int m_section13Count;

        /// <summary>
        /// Section 14 is the widest group, with six text fields before its counter.
        /// </summary>
        private string m_section14Text1;

        private string m_section14Text2;

        private string m_section14Text3;

        private string m_section14Text4;

        private string m_section14Text5;

        private string m_section14Text6;

        private int m_section14Count;

        private string m_section15Text1;

        private string m_section15Text2;

        private int m_section15Count;

        private string m_section16Text1;

        private string m_section16Text2;

        private string m_section16Text3;

        private int m_section16Count;

        private string m_section17Text1;

        private string m_section17Text2;

        private string m_section17Text3;

        private int m_section17Count;

        private string m_section18Text1;

        private string m_section18Text2;

        private string m_section18Text3;

        private int m_section18Count;

        private string m_section19Text1;

        private string m_section19Text2;

        private string m_section19Text3;

        /// <summary>
        /// The fourth text field puts section 19 alongside section 6 as the only four-string
        /// sections.
        /// </summary>
        private string m_section19Text4;

        private int m_section19Count;

        private string m_section20Text1;

        private string m_section20Text2;

        private string m_section20Text3;

        private int m_section20Count;

        private string m_section21Text1;

        private string m_section21Text2;

        private string m_section21Text3;

        private int m_section21Count;

        private string m_section22Text1;

        private string m_section22Text2;

        private string m_section22Text3;

        private int m_section22Count;

        private string m_section23Text1;

        private string m_section23Text2;

        private string m_section23Text3;

        private int m_section23Count;

        private string m_section24Text1;

        private string m_section24Text2;

        private string m_section24Text3;

        private int m_section24Count;

        private string m_section25Text1;

        private string m_section25Text2;

        private string m_section25Text3;

        private int m_section25Count;

        private string m_section26Text1;

        private string m_section26Text2;

        private string m_section26Text3;

        private int m_section26Count;

        /// <summary>
        /// The final section holds a single text field, the fewest of any section.
        /// </summary>
        private string m_section27Text1;

        /// <summary>
        /// The lower and greater signs are declared next to the equal sign and, like it, start as
        /// null strings.
        /// </summary>
        private string m_lowerSign;

        private string m_greaterSign;

        /// <summary>
        /// The comparison signs that ReportCheck writes into the arrow column; section 27 has no
        /// counter field, unlike every earlier section.
        /// </summary>
        private string m_equalSign;
    }
}
