
/*
 * Declares flat, value-type working records nested in the calculator class: mostly public double
 * fields, plus seven flags in CValues3 and a byte code in CValues8. None has methods, constructors
 * or checks, so a default instance holds 0.0, false and 0 everywhere until fields are assigned. As
 * structs, each one is copied whole on assignment or when passed by value, so edits to a copy
 * never reach the source. Names such as Value3, Value4 and Value12 recur across several structs as
 * separate, unlinked storage.
 */
namespace EC3.Calc
{
    public partial class CTubeBaseCalc : BaseCalc
    {
        private partial class CData
        {
        }

        /// <summary>
        /// Holds seventeen doubles, numbered Value1 to Value17 in order. As in every struct here,
        /// an unset field is 0.0, so dividing by it gives Infinity or NaN rather than throwing.
        /// </summary>
        private struct CValues1
        {
            public double Value1;
            public double Value2;
            public double Value3;
            public double Value4;
            public double Value5;
            public double Value6;
            public double Value7;
            public double Value8;
            public double Value9;
            public double Value10;
            public double Value11;
            public double Value12;
            public double Value13;
            public double Value14;
            public double Value15;
            public double Value16;
            public double Value17;
        }

        /// <summary>
        /// Holds eighteen doubles in an order that does not follow their numbering. Access by name
        /// is unaffected, but sequential memory layout follows the declared order.
        /// </summary>
        private struct CValues2
        {
            public double Value3;
            public double Value18;
            public double Value19;
            public double Value20;
            public double Value21;
            public double Value22;
            public double Value23;
            public double Value12;
            public double Value24;
            public double Value25;
            public double Value26;
            public double Value27;
            public double Value28;
            public double Value4;
            public double Value29;
            public double Value30;
            public double Value31;
            public double Value32;
        }

        /// <summary>
        /// Holds seven doubles and seven bools; nothing ties any flag to any value.
        /// </summary>
        private struct CValues3
        {
            public double Value33;
            public double Value34;
            public double Value35;
            public double Value36;
            public double Value37;
            public double Value38;
            public double Value39;
            /// <summary>
            /// Flags default to false, so a zero-initialized instance reads every flag as false
            /// until it is set.
            /// </summary>
            public bool Flag1;
            public bool Flag2;
            public bool Flag3;
            public bool Flag4;
            public bool Flag5;
            public bool Flag6;
            public bool Flag7;
        }

        /// <summary>
        /// Holds twenty-five doubles. Value19 and Value20 also appear in CValues2, but in the
        /// opposite declared order.
        /// </summary>
        private struct CValues4
        {
            public double Value40;
            public double Value41;
            public double Value42;
            public double Value20;
            public double Value19;
            public double Value43;
            public double Value44;
            public double Value45;
            public double Value46;
            public double Value47;
            public double Value48;
            public double Value49;
            public double Value50;
            public double Value51;
            public double Value52;
            public double Value53;
            public double Value54;
            public double Value55;
            public double Value27;
            public double Value56;
            public double Value57;
            public double Value58;
            public double Value26;
            public double Value59;
            public double Value29;
        }

        /// <summary>
        /// Holds ten doubles.
        /// </summary>
        private struct CValues5
        {
            public double Value3;
            public double Value18;
            public double Value60;
            public double Value61;
            public double Value62;
            public double Value5;
            public double Value8;
            public double Value63;
            public double Value64;
            public double Value12;
        }

        /// <summary>
        /// Holds twelve doubles. Value3, Value4, Value5 and Value62 here are separate from the
        /// same-named fields of other structs.
        /// </summary>
        private struct CValues6
        {
            public double Value3;
            public double Value60;
            public double Value4;
            public double Value10;
            public double Value11;
            public double Value58;
            public double Value65;
            public double Value62;
            public double Value66;
            public double Value5;
            public double Value63;
            public double Value67;
        }

        /// <summary>
        /// Holds five doubles.
        /// </summary>
        private struct CValues7
        {
            public double Value68;
            public double Value25;
            public double Value69;
            public double Value70;
            public double Value71;
        }

        /// <summary>
        /// Holds twenty-four doubles followed by a single byte.
        /// </summary>
        private struct CValues8
        {
            public double Value72;
            public double Value73;
            public double Value74;
            public double Value75;
            public double Value76;
            public double Value77;
            public double Value5;
            public double Value78;
            public double Value11;
            public double Value79;
            public double Value80;
            public double Value81;
            public double Value82;
            public double Value83;
            public double Value84;
            public double Value85;
            public double Value86;
            public double Value87;
            public double Value88;
            public double Value89;
            public double Value90;
            public double Value91;
            public double Value92;
            public double Value93;
            /// <summary>
            /// A byte covers 0 to 255 and defaults to 0. Arithmetic on it produces int, so storing
            /// back needs a cast, and an unchecked cast wraps: 300 becomes 44.
            /// </summary>
            public byte Code;
        }

        /// <summary>
        /// Holds three doubles.
        /// </summary>
        private struct CValues9
        {
            public double Value94;
            public double Value95;
            public double Value96;
        }

        /// <summary>
        /// Holds twenty-two doubles.
        /// </summary>
        private struct CValues10
        {
            public double Value76;
            public double Value97;
            public double Value98;
            public double Value99;
            public double Value100;
            public double Value101;
            public double Value102;
            public double Value103;
            public double Value59;
            public double Value104;
            public double Value105;
            public double Value106;
            public double Value107;
            public double Value108;
            public double Value109;
            public double Value110;
            public double Value111;
            public double Value112;
            public double Value113;
            public double Value114;
            public double Value78;
            public double Value11;
        }
    }
}
