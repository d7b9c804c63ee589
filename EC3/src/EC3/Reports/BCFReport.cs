/*
 * Declares only the state of the partial BCFReport class. It holds a BCFResultData and an
 * IssueData reference, twenty-seven boolean flags, fifty-seven strings and twenty-three integers,
 * three strings named after comparison signs, and one static string shared by every instance.
 */
using EC3.Data;

namespace EC3.Reports
{
    public partial class BCFReport
    {
		// Fields
        private BCFResultData resultData;
		private IssueData issueData;
        /// <summary>
        /// option01 through option27 are twenty-seven separate flags, each false by default, so an
        /// unset flag reads the same as one set to false.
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
        private bool option25;
        private bool option26;
        private bool option27;
        /// <summary>
        /// The text and number fields are interleaved, with a run of two to four strings before
        /// each integer. Unassigned strings are null and unassigned integers are zero, so a zero
        /// here cannot be told apart from a value that was never set.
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
        private string text20;
        private int number07;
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
        private string text32;
        private int number11;
        private string text33;
        private string text34;
        private int number12;
        private string text35;
        private string text36;
        private int number13;
        private string text37;
        private string text38;
        private int number14;
        private string text39;
        private string text40;
        private int number15;
        private string text41;
        private string text42;
        private int number16;
        private string text43;
        private string text44;
        private int number17;
        private string text45;
        private string text46;
        private int number18;
        private string text47;
        private string text48;
        private int number19;
        private string text49;
        private string text50;
        private int number20;
        private string text51;
        private string text52;
        private int number21;
        private string text53;
        private string text54;
        private int number22;
        private string text55;
        private string text56;
        private string text57;
        private int number23;
        /// <summary>
        /// lowerSign, greaterSign and equalSign are instance fields, so each report holds its own
        /// copies, and each is null until assigned.
        /// </summary>
        private string lowerSign;
        private string greaterSign;
        private string equalSign;
        /// <summary>
        /// Because it is static readonly, it is one value shared by all BCFReport instances and can
        /// be assigned only in a static initializer or static constructor.
        /// </summary>
        private static readonly string sharedText;
    }
}
